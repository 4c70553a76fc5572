// Stand-in for IdeaBlade DevForce Classic: entity sets (the whole cache, with row states and original values, to and from a stream).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace IdeaBlade.Persistence
{
    public partial class PersistenceManager
    {
        const string EntitySetMagic = "IdeaBlade.Standin.EntitySet/1";

        /// <summary>Writes every cached entity (type, state, original and current values); the stream is left open and never sought.</summary>
        public void SaveEntitySet(Stream stream, bool flag)
        {
            lock (SyncRoot) {
                var w = new BinaryWriter(stream, Encoding.UTF8, true);
                w.Write(EntitySetMagic);
                var ts = tables.Values.Where(t => t.Rows.Count > 0).ToList();
                w.Write(ts.Count);
                foreach (var t in ts) {
                    w.Write(t.Rows[0].GetType().AssemblyQualifiedName);
                    w.Write(t.Columns.Count);
                    foreach (DataColumn c in t.Columns) w.Write(c.ColumnName);
                    w.Write(t.Rows.Count);
                    foreach (DataRow r in t.Rows) {
                        w.Write((int)r.RowState);
                        if (r.RowState != DataRowState.Added) foreach (var v in Values(r, DataRowVersion.Original)) WriteValue(w, v);
                        if (r.RowState != DataRowState.Deleted) foreach (var v in r.ItemArray) WriteValue(w, v);
                    }
                }
                w.Write(EntitySetMagic);
                w.Flush();
            }
        }

        /// <summary>Replaces the cache with the entities of a stream written by SaveEntitySet; throws on anything else.</summary>
        public void RestoreEntitySet(Stream stream, RestoreStrategy strategy, bool flag)
        {
            var r = new BinaryReader(stream, Encoding.UTF8, true);
            var load = new List<Tuple<Type, string[], List<Tuple<DataRowState, object[], object[]>>>>();
            try {
                if (r.ReadString() != EntitySetMagic) throw new InvalidDataException();
                int nt = r.ReadInt32();
                for (int i = 0; i < nt; i++) {
                    var type = Type.GetType(r.ReadString(), true);
                    var cols = new string[r.ReadInt32()];
                    for (int c = 0; c < cols.Length; c++) cols[c] = r.ReadString();
                    var rows = new List<Tuple<DataRowState, object[], object[]>>();
                    int nr = r.ReadInt32();
                    for (int k = 0; k < nr; k++) {
                        var st = (DataRowState)r.ReadInt32();
                        object[] orig = st == DataRowState.Added ? null : cols.Select(_ => ReadValue(r)).ToArray();
                        object[] cur = st == DataRowState.Deleted ? null : cols.Select(_ => ReadValue(r)).ToArray();
                        rows.Add(Tuple.Create(st, orig, cur));
                    }
                    load.Add(Tuple.Create(type, cols, rows));
                }
                if (r.ReadString() != EntitySetMagic) throw new InvalidDataException();
            } catch (Exception e) when (!(e is InvalidDataException)) {
                throw new InvalidDataException("Not an entity set written by this PersistenceManager", e);
            }
            lock (SyncRoot) using (Internal()) {
                foreach (var t in tables.Values) { foreach (var row in t.Rows.Cast<DataRow>().ToList()) Detach(row); t.NextTempId = null; }
                navFetched.Clear();
                checkpoints.Clear();
                foreach (var l in load) {
                    var t = Table(l.Item1);
                    int[] map = t.Columns.Cast<DataColumn>().Select(c => Array.IndexOf(l.Item2, c.ColumnName)).ToArray();
                    object[] Map(object[] v) => v == null ? null : map.Select(i => i < 0 ? DBNull.Value : v[i]).ToArray();
                    foreach (var row in l.Item3) AddCopy(t, row.Item1, Map(row.Item2), Map(row.Item3));
                }
            }
        }

        static readonly Type[] valueTypes = { typeof(DBNull), typeof(string), typeof(long), typeof(int), typeof(bool), typeof(DateTime), typeof(decimal), typeof(double), typeof(Guid), typeof(byte[]), typeof(short), typeof(float), typeof(byte) };

        static void WriteValue(BinaryWriter w, object v)
        {
            int tag = Array.IndexOf(valueTypes, v?.GetType() ?? typeof(DBNull));
            if (tag < 0) throw new NotSupportedException("Cannot store a value of type " + v.GetType());
            w.Write((byte)tag);
            switch (v) {
                case string s: w.Write(s); break;
                case long l: w.Write(l); break;
                case int i: w.Write(i); break;
                case bool b: w.Write(b); break;
                case DateTime d: w.Write(d.ToBinary()); break;
                case decimal m: w.Write(m); break;
                case double d: w.Write(d); break;
                case Guid g: w.Write(g.ToByteArray()); break;
                case byte[] a: w.Write(a.Length); w.Write(a); break;
                case short s: w.Write(s); break;
                case float f: w.Write(f); break;
                case byte b: w.Write(b); break;
            }
        }

        static object ReadValue(BinaryReader r)
        {
            switch (r.ReadByte()) {
                case 0: return DBNull.Value;
                case 1: return r.ReadString();
                case 2: return r.ReadInt64();
                case 3: return r.ReadInt32();
                case 4: return r.ReadBoolean();
                case 5: return DateTime.FromBinary(r.ReadInt64());
                case 6: return r.ReadDecimal();
                case 7: return r.ReadDouble();
                case 8: return new Guid(r.ReadBytes(16));
                case 9: return r.ReadBytes(r.ReadInt32());
                case 10: return r.ReadInt16();
                case 11: return r.ReadSingle();
                case 12: return r.ReadByte();
                default: throw new InvalidDataException("Bad value tag");
            }
        }
    }
}
