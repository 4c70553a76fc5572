/*
 * Static trace helpers. Each log_ method adds a category prefix, and the timed overloads add an
 * elapsed-time suffix, before writing through TraceFns.WriteLineIf with a DebugSettings flag as
 * the condition. The bool properties read and write those same flags on DebugSettings.Default, so
 * toggling a property changes which log_ calls write from then on. Save persists the flags. Timed
 * overloads that take a DateTime return DateTime.Now so a caller can chain one step's timing into
 * the next.
 */
using System;
using System.Diagnostics;
using System.Text;
using IdeaBlade.Util;
using WebOrderModule.Helper_Classes;

namespace WebOrderModule {
    public partial class cDebug {
        /// <summary>
        /// Base gate: trigger is passed as the WriteLineIf condition; log_ShipOrder and
        /// log_WebOrder route through here with their own flags.
        /// </summary>
        public static void log(string comment, bool trigger) {
            IdeaBlade.Util.TraceFns.WriteLineIf(trigger, comment);
        }
        public static void log_Api2Cart(string comment) {
            comment = "Api2Cart - " + comment;
            TraceFns.WriteLineIf(Settings.DebugSettings.Default.Api2Cart, comment);
        }
        /// <summary>
        /// Returns the current time so a caller can write t = log_Api2Cart("Step", t) to time each
        /// step from the previous one; the line reads "Api2Cart - Step Time: " followed by the
        /// duration from cString.ToTimeDuration.
        /// </summary>
        public static DateTime log_Api2Cart(string comment, DateTime aStart) {
            log_Api2Cart(cString.ToTimeDuration(comment, aStart));
            return DateTime.Now;
        }
        public static void log_Api2Cart(string comment, TimeSpan timeSpan) {
            log_Api2Cart(cString.ToTimeDuration(comment, timeSpan));
        }
        public static void log_ExMessage(Exception ex, string source) {
            log_ExMessage(ex, source, true);
        }
        /// <summary>
        /// source becomes part of the format string before String.Format runs, so a brace in source
        /// is read as format syntax; the message fills {0} and the stack trace {1}, each on its own
        /// line.
        /// </summary>
        public static void log_ExMessage(Exception ex, string source, bool trigger) {
            string comment = source;
            comment += Environment.NewLine + "Message: {0}";
            comment += Environment.NewLine + "StackTrace: {1}";
            comment = String.Format(comment, ex.Message, ex.StackTrace);
            TraceFns.WriteLineIf(trigger, comment);
        }
        public static void log_General(string comment) {
            TraceFns.WriteLineIf(Settings.DebugSettings.Default.General, comment);
        }
        /// <summary>
        /// Same gating as the plain overload, but without a category prefix, and it returns the
        /// current time for chaining.
        /// </summary>
        public static DateTime log_General(string comment, DateTime startTime) {
            TraceFns.WriteLineIf(Settings.DebugSettings.Default.General, cString.ToTimeDuration(comment, startTime));
            return DateTime.Now;
        }
        public static void log_ShipOrder(string comment) {
            comment = "Ship Order - " + comment;
            log(comment, Settings.DebugSettings.Default.ShipOrder);
        }
        /// <summary>
        /// Passes a constant true, so it writes whatever the debug flags say.
        /// </summary>
        public static void log_True(string comment) {
            TraceFns.WriteLineIf(true, comment);
        }
        public static void log_True(string comment, DateTime startTime) {
            log_True(cString.ToTimeDuration(comment, startTime));
        }
        /// <summary>
        /// Gated by the General flag rather than a flag of its own, so it is on or off together
        /// with log_General.
        /// </summary>
        public static void log_WebOrder(string comment) {
            comment = "WebOrder - " + comment;
            log(comment, Settings.DebugSettings.Default.General);
        }
        public static void log_WebOrder(string comment, DateTime aStart) {
            log_WebOrder(cString.ToTimeDuration(comment, aStart));
        }
        public static void log_WebOrder(string comment, TimeSpan timeSpan) {
            log_WebOrder(cString.ToTimeDuration(comment, timeSpan));
        }
        /// <summary>
        /// The prefix is applied twice through log_WebOrder, so "x" is written as "WebOrder -
        /// Assign - x".
        /// </summary>
        internal static void log_WebOrderAssign(string comment) {
            comment = "Assign - " + comment;
            log_WebOrder(comment);
        }
        /// <summary>
        /// The request text follows the comment after a colon; the WsiLogRawRequest property below
        /// supplies the condition.
        /// </summary>
        public static void log_WsiLogRawRequest(string comment, string request) {
            comment = String.Format("{0}: {1}", comment, request);
            TraceFns.WriteLineIf(WsiLogRawRequest, comment);
        }
        public static void log_WsiLogRawRequest(string comment, StringBuilder request) {
            log_WsiLogRawRequest(comment, request.ToString());
        }
        public static void Save() {
            Settings.DebugSettings.Default.Save();
        }

        /// <summary>
        /// Each setter changes the flag on DebugSettings.Default at once, so later log_ calls that
        /// read it follow the new value; Save is what persists it.
        /// </summary>
        public static bool ShipOrder {
            get { return Settings.DebugSettings.Default.ShipOrder; }
            set { Settings.DebugSettings.Default.ShipOrder = value; }
        }
        public static bool Connection {
            get { return Settings.DebugSettings.Default.Connection; }
            set { Settings.DebugSettings.Default.Connection = value; }
        }
        public static bool TrackCheckpoints {
            get { return Settings.DebugSettings.Default.TrackCheckpoints; }
            set { Settings.DebugSettings.Default.TrackCheckpoints = value; }
        }
        public static bool ValidationInternal {
            get { return Settings.DebugSettings.Default.ValidationInternal; }
            set { Settings.DebugSettings.Default.ValidationInternal = value; }
        }
        public static bool WsiLogRawRequest {
            get { return Settings.DebugSettings.Default.WsiLogRawRequest; }
            set { Settings.DebugSettings.Default.WsiLogRawRequest = value; }
        }
        public static bool WsiPushPrices {
            get { return Settings.DebugSettings.Default.WsiPushPrices; }
            set { Settings.DebugSettings.Default.WsiPushPrices = value; }
        }
    }
}
