// Stand-in for IdeaBlade DevForce Classic: IdeaBlade.Util (TraceFns, CryptoFns), the connection file and value helpers.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace IdeaBlade.Util
{
    public static class TraceFns
    {
        static readonly object gate = new object();
        public static void WriteLine(string message) { lock (gate) Trace.WriteLine(message); }
        public static void WriteLineIf(bool condition, string message) { if (condition) WriteLine(message); }
    }

    public static class CryptoFns
    {
        public static byte[] MD5Hash(string text, Encoding encoding) { using (var md5 = MD5.Create()) return md5.ComputeHash(encoding.GetBytes(text ?? "")); }
        public static string MD5HashToString(byte[] data) => BitConverter.ToString(data).Replace("-", "");
    }
}

// Namespaces the program only imports.
namespace IdeaBlade { internal class NamespacePlaceholder { } }
namespace IdeaBlade.Application { internal class NamespacePlaceholder { } }
namespace IdeaBlade.Persistence.Rdb.Platform.OTM { internal class NamespacePlaceholder { } }

namespace IdeaBlade.Persistence
{
    internal static class Util
    {
        /// <summary>Connection string of a data source key, from IdeaBlade.ibconfig beside the program:
        /// &lt;ibconfig&gt;&lt;dataSource key="Default" connectionString="Host=..." /&gt;&lt;/ibconfig&gt;</summary>
        public static string ConnectionString(string key)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IdeaBlade.ibconfig");
            if (!File.Exists(file)) // shadow-copied (test runners): beside the original assembly
                file = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Util).Assembly.CodeBase).LocalPath), "IdeaBlade.ibconfig");
            if (!File.Exists(file)) throw new FileNotFoundException("IdeaBlade.ibconfig not found beside the program", file);
            var ds = XDocument.Load(file).Root.Elements("dataSource").FirstOrDefault(e => (string)e.Attribute("key") == key);
            if (ds == null) throw new InvalidOperationException("No data source key '" + key + "' in " + file);
            return (string)ds.Attribute("connectionString");
        }

        public static object ConvertTo(object v, Type t)
        {
            if (v == null || v == DBNull.Value || t.IsInstanceOfType(v)) return v;
            try {
                if (t == typeof(string)) return Convert.ToString(v, CultureInfo.InvariantCulture);
                if (t == typeof(Guid)) return Guid.Parse(v.ToString());
                if (t.IsEnum) return Enum.ToObject(t, v);
                if (v is Enum) v = Convert.ToInt64(v);
                if (v is IConvertible) return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
            } catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { }
            return v;
        }

        /// <summary>The value as a long when it is an integer number, else null.</summary>
        public static long? AsLong(object o) => o is long || o is int || o is short || o is byte || o is decimal ? Convert.ToInt64(o) : (long?)null;

        static bool Numeric(object o) => o is byte || o is short || o is int || o is long || o is decimal || o is double || o is float || o is sbyte || o is ushort || o is uint || o is ulong;

        /// <summary>Orders values: nulls first, numbers across types, strings case-insensitively.</summary>
        public static int Compare(object a, object b)
        {
            bool an = a == null || a == DBNull.Value, bn = b == null || b == DBNull.Value;
            if (an || bn) return an && bn ? 0 : an ? -1 : 1;
            if (a is string sa && b is string sb) return string.Compare(sa, sb, StringComparison.OrdinalIgnoreCase);
            if (Numeric(a) && Numeric(b)) {
                if (a is double || a is float || b is double || b is float) return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
                return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            }
            if (a is Enum || b is Enum) return Convert.ToInt64(a).CompareTo(Convert.ToInt64(b));
            if (a.GetType() != b.GetType()) {
                b = ConvertTo(b, a.GetType());
                if (a.GetType() != b.GetType()) return string.Compare(a.ToString(), b.ToString(), StringComparison.OrdinalIgnoreCase);
                if (a is string s1) return string.Compare(s1, (string)b, StringComparison.OrdinalIgnoreCase);
            }
            if (a is byte[] ba) return ((byte[])b).SequenceEqual(ba) ? 0 : 1;
            return a is IComparable c ? c.CompareTo(b) : (a.Equals(b) ? 0 : 1);
        }
    }
}
