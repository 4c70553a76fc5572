using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Model;

namespace WebOrderModule.Helper_Classes
{
    /// <summary>
    /// Keeps quantity updates that could not be sent in an XML file under the data folder, so they
    /// survive a restart. Reading consumes the file: the updates are back in the queue and would
    /// otherwise be sent twice.
    /// </summary>
    public class cQtyXml
    {
        private static string FileName
        {
            get { return Path.Combine(cFolder.DataFolder, "QtyUpdate.xml"); }
        }

        public static IEnumerable<RealTimeQtyUpdate> ReadQtyUpdateFromFile()
        {
            List<RealTimeQtyUpdate> result = new List<RealTimeQtyUpdate>();
            if (!File.Exists(FileName)) return result;
            try
            {
                using (FileStream stream = new FileStream(FileName, FileMode.Open, FileAccess.Read))
                {
                    result.AddRange((List<RealTimeQtyUpdate>)new XmlSerializer(typeof(List<RealTimeQtyUpdate>)).Deserialize(stream));
                }
                File.Delete(FileName);
            }
            catch (System.Exception ex)
            {
                // An unreadable file is left in place for inspection; nothing is queued from it.
                cDebug.log_ExMessage(ex, "cQtyXml.ReadQtyUpdateFromFile");
            }
            return result;
        }

        /// <summary>
        /// Overwrites the file with the whole list.
        /// </summary>
        public static void WriteQtyUpdateToFile(List<RealTimeQtyUpdate> qtyUpdates)
        {
            Directory.CreateDirectory(cFolder.DataFolder);
            using (FileStream stream = new FileStream(FileName, FileMode.Create, FileAccess.Write))
            {
                new XmlSerializer(typeof(List<RealTimeQtyUpdate>)).Serialize(stream, qtyUpdates);
            }
        }
    }
}
