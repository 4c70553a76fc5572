using System.IO;

namespace WebOrderModule.Helper_Classes {
    /// <summary>
    /// Writes diagnostic text (request XML, encoded images) to a file.
    /// </summary>
    public class cXmlOutput {
        public static void OutputXmlSlim(string pText, string pFileName, bool pAppend) {
            if (pAppend) File.AppendAllText(pFileName, pText);
            else File.WriteAllText(pFileName, pText);
        }
    }
}
