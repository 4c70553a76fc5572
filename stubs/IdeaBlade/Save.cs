// Stand-in for IdeaBlade DevForce Classic: saving (SaveChanges, id fix-up, SaveResult, SaveOptions, save exception).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;

namespace IdeaBlade.Persistence
{
    public class SaveResult
    {
        internal SaveResult(IList<Entity> errors, Exception ex) { EntitiesWithErrors = errors; Exception = ex; }
        public bool Ok => Exception == null;
        /// <summary>Null on success; the failing entities (RowError set) otherwise.</summary>
        public IList<Entity> EntitiesWithErrors { get; }
        public Exception Exception { get; }
    }

    public class PersistenceManagerSaveException : Exception
    {
        public PersistenceManagerSaveException(SaveResult result) : base(result.Exception.Message, result.Exception) { SaveResult = result; }
        public SaveResult SaveResult { get; }
    }

    public class SaveOptions
    {
        /// <summary>Every entity type, parents before children (from the relations).</summary>
        public IEnumerable<Type> GetDefaultPersistenceOrder(PersistenceManager pm) => EntityMeta.PersistenceOrder();
    }

    public partial class PersistenceManager
    {
        public SaveOptions DefaultSaveOptions { get; } = new SaveOptions();

        public SaveResult SaveChanges()
        {
            List<Entity> rows;
            lock (SyncRoot) rows = tables.Values.SelectMany(t => t.Rows.Cast<Entity>()).ToList();
            return Save(rows);
        }

        public SaveResult SaveChanges(IEnumerable entities) => Save(entities.Cast<object>().OfType<Entity>().ToList());

        SaveResult Save(List<Entity> candidates)
        {
            lock (SyncRoot) {
                var rows = candidates.Where(e => e.PersistenceManager == this && (e.RowState == DataRowState.Added || e.RowState == DataRowState.Modified || e.RowState == DataRowState.Deleted)).Distinct().ToList();
                if (!IsConnected)
                    throw new PersistenceManagerSaveException(new SaveResult(rows, new InvalidOperationException("Save failed - This PersistenceManager is not currently connected - Reconnect before attempting to save")));
                if (rows.Count == 0) return new SaveResult(null, null);
                var order = EntityMeta.PersistenceOrder();
                int Rank(Entity e) { int i = order.IndexOf(e.GetType()); return i < 0 ? order.Count : i; }
                var deletes = rows.Where(e => e.RowState == DataRowState.Deleted).OrderByDescending(Rank).ToList();
                var writes = rows.Where(e => e.RowState != DataRowState.Deleted).OrderBy(Rank).ToList();
                foreach (var e in rows) e.ClearErrors();
                Entity current = null;
                try {
                    using (Internal())
                    using (var cn = OpenConnection()) {
                        FixIds(cn, writes.Where(e => e.RowState == DataRowState.Added));
                        using (var tx = cn.BeginTransaction()) {
                            foreach (var e in deletes.Concat(writes)) { current = e; Write(cn, e); }
                            current = null;
                            tx.Commit();
                        }
                        foreach (var e in rows) e.AcceptChanges();
                        ForgetInCheckpoints(rows);
                    }
                } catch (Exception ex) {
                    var bad = current ?? rows[0];
                    bad.RowError = ex is PostgresException pe ? pe.MessageText : ex.Message;
                    return new SaveResult(new List<Entity> { bad }, ex);
                }
                return new SaveResult(null, null);
            }
        }

        static void Write(NpgsqlConnection cn, Entity e)
        {
            var meta = EntityMeta.For(e.GetType());
            string table = e.GetType().Name.ToLowerInvariant();
            using (var cmd = new NpgsqlCommand { Connection = cn }) {
                int n = 0;
                string P(object v) { string name = "p" + n++; cmd.Parameters.AddWithValue(name, v ?? DBNull.Value); return "@" + name; }
                string KeyWhere() => string.Join(" AND ", meta.Keys.Select(k => k.ColumnName.ToLowerInvariant() + " = " + P(e[k.ColumnName, DataRowVersion.Original])));
                if (e.RowState == DataRowState.Deleted)
                    cmd.CommandText = "DELETE FROM " + table + " WHERE " + KeyWhere();
                else if (e.RowState == DataRowState.Added) {
                    var cols = meta.Columns.Where(c => e[c.ColumnName] != DBNull.Value).ToList();
                    cmd.CommandText = "INSERT INTO " + table + " (" + string.Join(", ", cols.Select(c => c.ColumnName.ToLowerInvariant()))
                        + ") VALUES (" + string.Join(", ", cols.Select(c => P(e[c.ColumnName]))) + ")";
                } else {
                    var cols = meta.Columns.Where(c => !Equals(e[c.ColumnName], e[c.ColumnName, DataRowVersion.Original])).ToList();
                    if (cols.Count == 0) return;
                    string set = string.Join(", ", cols.Select(c => c.ColumnName.ToLowerInvariant() + " = " + P(e[c.ColumnName])));
                    cmd.CommandText = "UPDATE " + table + " SET " + set + " WHERE " + KeyWhere();
                }
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Gives every Added entity with a negative id a real one and fixes the foreign keys that point at it.</summary>
        public void ForceIdFixup()
        {
            if (!IsConnected) throw new InvalidOperationException("This PersistenceManager is not connected");
            lock (SyncRoot) using (Internal()) using (var cn = OpenConnection())
                FixIds(cn, tables.Values.SelectMany(t => t.Rows.Cast<Entity>()).Where(e => e.RowState == DataRowState.Added).ToList());
        }

        void FixIds(NpgsqlConnection cn, IEnumerable<Entity> added)
        {
            foreach (var g in added.GroupBy(e => e.GetType()).ToList()) {
                var keys = EntityMeta.For(g.Key).Keys;
                if (keys.Length != 1 || keys[0].DataType == typeof(string)) continue;
                var key = keys[0];
                var temp = g.Where(e => Util.AsLong(e[key.ColumnName]) < 0).ToList();
                if (temp.Count == 0) continue;
                var ids = new List<object>();
                using (var cmd = new NpgsqlCommand("SELECT nextval(pg_get_serial_sequence(@t, @c)) FROM generate_series(1, @n)", cn)) {
                    cmd.Parameters.AddWithValue("t", g.Key.Name.ToLowerInvariant());
                    cmd.Parameters.AddWithValue("c", key.ColumnName.ToLowerInvariant());
                    cmd.Parameters.AddWithValue("n", temp.Count);
                    using (var rd = cmd.ExecuteReader()) while (rd.Read()) ids.Add(rd.GetValue(0));
                }
                var map = new Dictionary<long, object>();
                for (int i = 0; i < temp.Count; i++) {
                    if (ids[i] == DBNull.Value) continue; // no sequence behind this key
                    object newId = Util.ConvertTo(ids[i], temp[i].Table.Columns[key.ColumnName].DataType);
                    map[Convert.ToInt64(temp[i][key.ColumnName])] = newId;
                    temp[i][key.ColumnName] = newId;
                }
                foreach (var r in EntityMeta.Relations.Where(r => r.ParentEntityType == g.Key && r.ParentColumns.Length == 1 && r.ParentColumns[0].ColumnName == key.ColumnName))
                    if (tables.TryGetValue(r.ChildEntityType, out var ct)) {
                        var col = ct.Columns[r.ChildColumns[0].ColumnName];
                        foreach (Entity c in ct.Rows)
                            if (c.RowState != DataRowState.Deleted && Util.AsLong(c[col]) is long v && map.TryGetValue(v, out var nid))
                                c[col] = Util.ConvertTo(nid, col.DataType);
                    }
            }
        }
    }
}
