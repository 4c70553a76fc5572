using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

namespace WebOrderModule.Helper_Classes {
    /// <summary>
    /// Conversions that never throw: null, DBNull, empty or unreadable input gives the type's
    /// default (false, 0, "", DateTime.MinValue) or null for the ...Var (nullable) forms. Text is
    /// read in the invariant culture first, then in the current one.
    /// </summary>
    public static class cConvert {
        private static bool IsBlank(object pValue) {
            return pValue == null || pValue is DBNull || (pValue is string && ((string)pValue).Trim().Length == 0);
        }

        public static bool ToBool(object pValue) {
            if (IsBlank(pValue)) return false;
            if (pValue is bool) return (bool)pValue;
            if (pValue is string) {
                string s = ((string)pValue).Trim().ToLowerInvariant();
                if (s == "true" || s == "yes" || s == "y") return true;
                if (s == "false" || s == "no" || s == "n") return false;
            }
            decimal? d = ToDecimalVar(pValue);
            return d.HasValue && d.Value != 0;
        }

        public static byte ToByte(object pValue) {
            if (pValue is bool) return (byte)((bool)pValue ? 1 : 0);
            decimal d = ToDecimal(pValue);
            return d < byte.MinValue || d > byte.MaxValue ? (byte)0 : (byte)Math.Round(d);
        }

        public static int ToInt(object pValue) {
            decimal d = ToDecimal(pValue);
            return d < int.MinValue || d > int.MaxValue ? 0 : (int)Math.Round(d);
        }

        public static long ToInt64(object pValue) {
            return ToInt64Var(pValue) ?? 0;
        }

        public static long? ToInt64Var(object pValue) {
            decimal? d = ToDecimalVar(pValue);
            if (!d.HasValue || d.Value < long.MinValue || d.Value > long.MaxValue) return null;
            return (long)Math.Round(d.Value);
        }

        public static decimal ToDecimal(object pValue) {
            return ToDecimalVar(pValue) ?? 0;
        }

        public static decimal? ToDecimalVar(object pValue) {
            if (IsBlank(pValue)) return null;
            if (pValue is bool) return (bool)pValue ? 1 : 0;
            try {
                if (!(pValue is string)) return Convert.ToDecimal(pValue, CultureInfo.InvariantCulture);
            } catch {
                return null;
            }
            string s = ((string)pValue).Trim();
            decimal d;
            if (decimal.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out d)) return d;
            if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) return d;
            return null;
        }

        public static DateTime ToDateTime(object pValue) {
            return ToDateTimeVar(pValue) ?? DateTime.MinValue;
        }

        /// <summary>
        /// Also an extension, for nullable columns: row.ModifyDate.ToDateTime().
        /// </summary>
        public static DateTime ToDateTime(this DateTime? pValue) {
            return pValue ?? DateTime.MinValue;
        }

        public static DateTime? ToDateTimeVar(object pValue) {
            if (IsBlank(pValue)) return null;
            if (pValue is DateTime) return (DateTime)pValue;
            string s = Convert.ToString(pValue, CultureInfo.InvariantCulture).Trim();
            DateTime d;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            return null;
        }

        /// <summary>
        /// "" for null or DBNull; numbers and dates in the invariant culture (so "12.5", not "12,5").
        /// </summary>
        public static string ToString(object pValue) {
            if (pValue == null || pValue is DBNull) return "";
            return Convert.ToString(pValue, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A flag as the web store's XML writes it: "True" or "False" (null is "False").
        /// </summary>
        public static string ToString_UC(object pValue) {
            return ToBool(pValue) ? "True" : "False";
        }

        /// <summary>
        /// Time since pStart, e.g. "1.234 s".
        /// </summary>
        public static string ToTimeDuration(DateTime pStart) {
            return ToTimeDuration(DateTime.Now - pStart);
        }

        public static string ToTimeDuration(TimeSpan pSpan) {
            return pSpan.TotalSeconds.ToString("0.000", CultureInfo.InvariantCulture) + " s";
        }

        private static XmlSerializer wsiReplySerializer;

        /// <summary>
        /// Reads a WSI reply (root element AspDotNetStorefrontImportResult); null when the text is
        /// empty or not such a reply.
        /// </summary>
        public static AspDotNetStorefrontImportResult XmlToWsiReply(string pXml) {
            if (IsBlank(pXml)) return null;
            try {
                if (wsiReplySerializer == null) wsiReplySerializer = new XmlSerializer(typeof(AspDotNetStorefrontImportResult));
                using (StringReader reader = new StringReader(pXml)) return (AspDotNetStorefrontImportResult)wsiReplySerializer.Deserialize(reader);
            } catch {
                return null;
            }
        }
    }
}
