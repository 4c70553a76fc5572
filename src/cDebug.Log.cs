using System;
using System.Text;
using IdeaBlade.Util;

namespace WebOrderModule {
    public partial class cDebug {
        /// <summary>
        /// Always writes, like log_ExMessage(ex, source), with the exception's source as the heading.
        /// </summary>
        public static void log_ExMessage(Exception ex) {
            log_ExMessage(ex, ex.Source, true);
        }
        /// <summary>
        /// Raw Api2Cart requests and replies, written only while the Api2Cart switch is on.
        /// </summary>
        public static void log_WelvoliaLogRawRequest(string comment, string request) {
            TraceFns.WriteLineIf(Settings.DebugSettings.Default.Api2Cart, String.Format("{0}: {1}", comment, request));
        }
        public static void log_WelvoliaLogRawRequest(string comment, StringBuilder request) {
            log_WelvoliaLogRawRequest(comment, request.ToString());
        }
    }
}
