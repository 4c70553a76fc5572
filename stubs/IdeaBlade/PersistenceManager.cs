// Stand-in for IdeaBlade DevForce Classic: PersistenceManager (cache, connection, login, queries, import/remove, checkpoints).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using IdeaBlade.Persistence.Rdb;
using Npgsql;

namespace IdeaBlade.Persistence
{
    public delegate object ServerMethodDelegate(IPrincipal principal, PersistenceManager pm, params object[] args);

    public interface ILoginCredential { string UserName { get; } string Password { get; } string Domain { get; } }

    public class LoginCredential : ILoginCredential
    {
        public LoginCredential(string userName, string password, string domain) { UserName = userName; Password = password; Domain = domain; }
        public string UserName { get; }
        public string Password { get; }
        public string Domain { get; }
    }

    public interface IPersistenceLoginManager { IPrincipal Login(ILoginCredential credential, PersistenceManager pm); }

    public class PersistenceSecurityException : Exception { public PersistenceSecurityException(string message) : base(message) { } }

    public partial class PersistenceManager
    {
        internal readonly object SyncRoot = new object();
        readonly Dictionary<Type, EntityTable> tables = new Dictionary<Type, EntityTable>();
        readonly HashSet<string> navFetched = new HashSet<string>();
        readonly string dataSourceKey;
        string connectionString;
        [ThreadStatic] static int internalOps; // >0 while the stand-in itself changes rows (not recorded by checkpoints)

        public PersistenceManager(bool shouldConnect) : this(shouldConnect, null) { }

        public PersistenceManager(bool shouldConnect, string dataSourceExtension)
        {
            dataSourceKey = string.IsNullOrEmpty(dataSourceExtension) ? "Default" : "Default_" + dataSourceExtension;
            if (shouldConnect) Connect();
        }

        /// <summary>Same data source, connection and login state; an empty cache of its own.</summary>
        public PersistenceManager(PersistenceManager source)
        {
            dataSourceKey = source.dataSourceKey; connectionString = source.connectionString;
            IsConnected = source.IsConnected; IsLoggedIn = source.IsLoggedIn; Principal = source.Principal;
        }

        public bool IsConnected { get; private set; }
        public bool IsLoggedIn { get; private set; }
        internal IPrincipal Principal { get; private set; }
        public QueryStrategy DefaultQueryStrategy { get; set; } = QueryStrategy.Normal;

        /// <summary>An open connection to this manager's database (the caller disposes it).</summary>
        public NpgsqlConnection OpenConnection()
        {
            if (connectionString == null) connectionString = Util.ConnectionString(dataSourceKey);
            var c = new NpgsqlConnection(connectionString);
            c.Open();
            return c;
        }

        public bool Connect() { using (OpenConnection()) { } IsConnected = true; return true; }
        public void Disconnect() { IsConnected = false; }

        /// <summary>Calls the one IPersistenceLoginManager found in the loaded assemblies; it throws PersistenceSecurityException on a wrong pair.</summary>
        public void Login(ILoginCredential credential)
        {
            if (!IsConnected) Connect();
            var type = EntityMeta.ModelAssemblies().SelectMany(EntityMeta.TypesOf).FirstOrDefault(t => typeof(IPersistenceLoginManager).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract)
                ?? throw new PersistenceSecurityException("No IPersistenceLoginManager found");
            var principal = ((IPersistenceLoginManager)Activator.CreateInstance(type, true)).Login(credential, this);
            Principal = principal; IsLoggedIn = true;
        }

        public void Logout() { IsLoggedIn = false; Principal = null; }

        public object InvokeServerMethod(ServerMethodDelegate method, params object[] args)
        {
            if (!IsConnected) throw new InvalidOperationException("This PersistenceManager is not connected");
            return method(Principal ?? Thread.CurrentPrincipal, new PersistenceManager(this), args);
        }

        internal struct InternalScope : IDisposable { public void Dispose() => internalOps--; }
        internal static InternalScope Internal() { internalOps++; return new InternalScope(); }

        internal EntityTable Table(Type t)
        {
            lock (SyncRoot) {
                if (tables.TryGetValue(t, out var table)) return table;
                table = new EntityTable(t) { Manager = this };
                table.ColumnChanging += (s, e) => Capture((Entity)e.Row);
                table.RowChanging += (s, e) => { if (e.Action == DataRowAction.Add) Capture((Entity)e.Row); };
                table.RowDeleting += (s, e) => Capture((Entity)e.Row);
                return tables[t] = table;
            }
        }

        public T CreateEntity<T>() where T : Entity { lock (SyncRoot) return (T)Table(typeof(T)).NewRow(); }
        public T GetNullEntity<T>() where T : Entity { lock (SyncRoot) return (T)Table(typeof(T)).NullEntity; }

        /// <summary>Temporary negative id (-1, -2, ...) below every key already in the cache.</summary>
        public void GenerateId(Entity entity, EntityColumn keyColumn)
        {
            lock (SyncRoot) {
                var t = Table(entity.GetType());
                if (t.NextTempId == null) {
                    long min = 0;
                    foreach (Entity r in t.Rows) min = Math.Min(min, Util.AsLong(r.Value(keyColumn.ColumnName)) ?? 0);
                    t.NextTempId = min - 1;
                }
                long id = t.NextTempId.Value; t.NextTempId = id - 1;
                entity[keyColumn.ColumnName] = Util.ConvertTo(id, t.Columns[keyColumn.ColumnName].DataType);
            }
        }

        // ---------------- queries ----------------

        public EntityList<T> GetEntities<T>(QueryStrategy strategy) where T : Entity => ToList<T>(Execute(new RdbQuery(typeof(T)), strategy));
        public EntityList<T> GetEntities<T>(EntityQuery query) where T : Entity => ToList<T>(Execute(query, DefaultQueryStrategy));
        public EntityList<T> GetEntities<T>(EntityQuery query, QueryStrategy strategy) where T : Entity => ToList<T>(Execute(query, strategy));
        public EntityList<T> GetEntities<T>(DataRowState state) where T : Entity { lock (SyncRoot) return ToList<T>(Table(typeof(T)).Rows.Cast<Entity>().Where(r => r.RowState == state)); }
        public EntityList<Entity> GetEntities(Type entityType, DataRowState state) { lock (SyncRoot) return ToList<Entity>(Table(entityType).Rows.Cast<Entity>().Where(r => r.RowState == state)); }

        public T GetEntity<T>(EntityQuery query) where T : Entity => GetEntity<T>(query, DefaultQueryStrategy);
        public T GetEntity<T>(EntityQuery query, QueryStrategy strategy) where T : Entity => Execute(query, strategy).OfType<T>().FirstOrDefault() ?? GetNullEntity<T>();

        static EntityList<T> ToList<T>(IEnumerable<Entity> rows) { var l = new EntityList<T>(); l.ReplaceRange(rows.OfType<T>()); return l; }

        internal List<Entity> Execute(EntityQuery q, QueryStrategy s)
        {
            var p = q as PagedRdbQuery;
            if (s.FetchStrategy == FetchStrategy.CacheOnly || !IsConnected) {
                lock (SyncRoot) {
                    var r = QuerySql.Evaluate(this, q);
                    if (p != null) p.IsLastPage = r.Count < p.PageSize;
                    return r;
                }
            }
            var f = Fetch(q);
            lock (SyncRoot) {
                var prim = MergeFetched(f, s.MergeStrategy);
                if (p == null) return QuerySql.Evaluate(this, q);
                p.IsLastPage = f.Rows.Count < p.PageSize;
                return prim.Where(EntityTable.IsLive).ToList();
            }
        }

        /// <summary>Rows read from the database (primary rows and span rows), not yet in the cache.</summary>
        internal class Fetched { public Type Type; public List<object[]> Rows; public List<Fetched> Spans = new List<Fetched>(); }

        internal Fetched Fetch(EntityQuery q)
        {
            var sql = new QuerySql();
            string main = sql.Select(q);
            using (var cn = OpenConnection()) {
                var f = new Fetched { Type = q.EntityType, Rows = Read(cn, main, sql.Params, q.EntityType) };
                foreach (var rel in q.Spans) {
                    bool down = rel.ParentEntityType == q.EntityType;
                    if (!down && rel.ChildEntityType != q.EntityType) continue;
                    var other = down ? rel.ChildEntityType : rel.ParentEntityType;
                    var otherCols = down ? rel.ChildColumns : rel.ParentColumns;
                    var myCols = down ? rel.ParentColumns : rel.ChildColumns;
                    string s = "SELECT " + QuerySql.Cols(EntityMeta.For(other), "s") + " FROM " + other.Name.ToLowerInvariant() + " s WHERE ("
                        + string.Join(", ", otherCols.Select(c => "s." + c.ColumnName.ToLowerInvariant())) + ") IN (SELECT "
                        + string.Join(", ", myCols.Select(c => "q." + c.ColumnName.ToLowerInvariant())) + " FROM (" + main + ") q)";
                    f.Spans.Add(new Fetched { Type = other, Rows = Read(cn, s, sql.Params, other) });
                }
                return f;
            }
        }

        static List<object[]> Read(NpgsqlConnection cn, string sql, List<KeyValuePair<string, object>> ps, Type type)
        {
            var cols = EntityMeta.For(type).Columns;
            var rows = new List<object[]>();
            using (var cmd = new NpgsqlCommand(sql, cn)) {
                foreach (var p in ps) cmd.Parameters.AddWithValue(p.Key.Substring(1), p.Value ?? DBNull.Value);
                using (var rd = cmd.ExecuteReader())
                    while (rd.Read()) {
                        var v = new object[cols.Length];
                        for (int i = 0; i < v.Length; i++) v[i] = Util.ConvertTo(rd.GetValue(i), cols[i].DataType);
                        rows.Add(v);
                    }
            }
            return rows;
        }

        internal List<Entity> MergeFetched(Fetched f, MergeStrategy ms)
        {
            using (Internal()) {
                foreach (var s in f.Spans) Merge(s, ms);
                return Merge(f, ms);
            }
        }

        List<Entity> Merge(Fetched f, MergeStrategy ms)
        {
            var t = Table(f.Type);
            var meta = EntityMeta.For(f.Type);
            var keyIdx = meta.Keys.Select(k => Array.IndexOf(meta.Columns, k)).ToArray();
            bool anyDeleted = t.Rows.Cast<DataRow>().Any(r => r.RowState == DataRowState.Deleted);
            var result = new List<Entity>(f.Rows.Count);
            foreach (var vals in f.Rows) {
                var e = t.FindKey(keyIdx.Select(i => vals[i]).ToArray(), anyDeleted);
                if (e == null) {
                    e = (Entity)t.NewRow(); e.ItemArray = vals; t.Rows.Add(e); e.AcceptChanges();
                } else if (ms != MergeStrategy.PreserveChanges || e.RowState == DataRowState.Unchanged) {
                    if (e.RowState == DataRowState.Deleted) e.RejectChanges();
                    for (int i = 0; i < vals.Length; i++) if (!Equals(e[i], vals[i])) e[i] = vals[i];
                    if (e.RowState != DataRowState.Unchanged) e.AcceptChanges();
                }
                result.Add(e);
            }
            return result;
        }

        /// <summary>Rows of type whose columns equal vals: the cache, and once per key the data source when the default strategy reads it.</summary>
        internal IEnumerable<Entity> FindRelated(Type type, EntityColumn[] cols, object[] vals)
        {
            var meta = EntityMeta.For(type);
            bool byKey = meta.Keys.Length == cols.Length && cols.All(c => meta.Keys.Any(k => k.ColumnName == c.ColumnName));
            var q = new RdbQuery(type);
            for (int i = 0; i < cols.Length; i++) q.AddClause(cols[i], EntityQueryOp.EQ, vals[i]);
            lock (SyncRoot) {
                if (byKey) {
                    var hit = Table(type).FindKey(meta.Keys.Select(k => vals[Array.FindIndex(cols, c => c.ColumnName == k.ColumnName)]).ToArray(), false);
                    if (hit != null) return new[] { hit };
                }
                bool temp = vals.Any(v => Util.AsLong(v) < 0);
                if (DefaultQueryStrategy.FetchStrategy == FetchStrategy.CacheOnly || !IsConnected || temp
                    || !navFetched.Add(type.Name + "|" + string.Join("|", cols.Select(c => c.ColumnName)) + "|" + string.Join("|", vals)))
                    return QuerySql.Evaluate(this, q);
            }
            return Execute(q, DefaultQueryStrategy);
        }

        /// <summary>Runs pass-through SQL; each result row becomes an entity of the query's DynamicEntity type (not cached).</summary>
        public EntityList<T> GetEntities<T>(PassthruRdbQuery query) where T : Entity
        {
            if (!IsConnected) throw new InvalidOperationException("This PersistenceManager is not connected");
            DataTable schema;
            lock (DynamicEntityTypeBuilder.Schemas) DynamicEntityTypeBuilder.Schemas.TryGetValue(query.EntityType, out schema);
            using (var cn = OpenConnection())
            using (var cmd = new NpgsqlCommand(query.Sql, cn)) {
                using (var rd = cmd.ExecuteReader()) {
                    if (schema == null) {
                        schema = new DataTable();
                        for (int i = 0; i < rd.FieldCount; i++) {
                            string n = rd.GetName(i), u = n;
                            for (int k = 2; schema.Columns.Contains(u); k++) u = n + k;
                            schema.Columns.Add(u, rd.GetFieldType(i));
                        }
                    }
                    var t = new EntityTable(query.EntityType, schema) { Manager = this };
                    var types = t.Columns.Cast<DataColumn>().Select(c => c.DataType).ToArray();
                    while (rd.Read()) {
                        var r = t.NewRow();
                        r.ItemArray = types.Select((ty, i) => i < rd.FieldCount ? Util.ConvertTo(rd.GetValue(i), ty) : DBNull.Value).ToArray();
                        t.Rows.Add(r);
                    }
                    t.AcceptChanges();
                    return ToList<T>(t.Rows.Cast<Entity>());
                }
            }
        }

        // ---------------- moving entities between managers ----------------

        /// <summary>Copies entities of other managers into this cache; an existing key is updated in place.</summary>
        public void ImportEntities(IEnumerable entities, MergeStrategy mergeStrategy)
        {
            var src = entities.Cast<object>().OfType<Entity>().Where(e => e.PersistenceManager != this && e.RowState != DataRowState.Detached && e.RowState != DataRowState.Deleted).ToList();
            lock (SyncRoot) using (Internal()) {
                foreach (var e in src) {
                    var t = Table(e.GetType());
                    t.NextTempId = null;
                    var meta = EntityMeta.For(e.GetType());
                    var existing = t.FindKey(meta.Keys.Select(k => e[k.ColumnName]).ToArray(), false);
                    if (existing == null) AddCopy(t, e.RowState, e.RowState == DataRowState.Added ? null : Values(e, DataRowVersion.Original), e.ItemArray);
                    else if (mergeStrategy != MergeStrategy.PreserveChanges || existing.RowState == DataRowState.Unchanged) {
                        var vals = e.ItemArray;
                        for (int i = 0; i < vals.Length; i++) if (!Equals(existing[i], vals[i])) existing[i] = vals[i];
                        if (e.RowState == DataRowState.Unchanged && existing.RowState != DataRowState.Unchanged) existing.AcceptChanges();
                    }
                }
            }
        }

        internal static object[] Values(DataRow r, DataRowVersion v) => r.Table.Columns.Cast<DataColumn>().Select(c => r[c, v]).ToArray();

        /// <summary>Adds a row with the given state: orig is the original version (null for Added), cur the current one (null for Deleted).</summary>
        internal static Entity AddCopy(EntityTable t, DataRowState state, object[] orig, object[] cur)
        {
            var n = (Entity)t.NewRow();
            n.ItemArray = state == DataRowState.Added ? cur : orig;
            t.Rows.Add(n);
            if (state == DataRowState.Added) return n;
            n.AcceptChanges();
            if (state == DataRowState.Modified) n.ItemArray = cur;
            else if (state == DataRowState.Deleted) n.Delete();
            return n;
        }

        /// <summary>Detaches entities from this cache (nothing happens in the database).</summary>
        public void RemoveEntities(IEnumerable entities)
        {
            var list = entities.Cast<object>().OfType<Entity>().Where(e => e.PersistenceManager == this).ToList();
            lock (SyncRoot) using (Internal()) {
                foreach (var e in list) {
                    foreach (var cp in checkpoints) cp.Remove(e);
                    Detach(e);
                }
                navFetched.Clear();
            }
        }

        // Takes a row out of its table; it keeps its values (readable, as a Detached entity).
        internal static void Detach(DataRow r)
        {
            if (r.RowState == DataRowState.Detached) return;
            var vals = r.RowState == DataRowState.Deleted ? Values(r, DataRowVersion.Original) : r.ItemArray;
            if (r.RowState == DataRowState.Deleted) r.AcceptChanges(); else r.Table.Rows.Remove(r);
            r.ItemArray = vals;
        }

        // ---------------- changes and checkpoints ----------------

        public bool HasChanges() { lock (SyncRoot) return tables.Values.Any(t => t.Rows.Cast<DataRow>().Any(r => r.RowState != DataRowState.Unchanged)); }

        public void RejectChanges()
        {
            lock (SyncRoot) using (Internal()) {
                foreach (var t in tables.Values) {
                    foreach (var r in t.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added).ToList()) t.Rows.Remove(r);
                    t.RejectChanges();
                }
            }
        }

        class Snapshot { public DataRowState State; public object[] Orig, Cur; }
        readonly List<Dictionary<Entity, Snapshot>> checkpoints = new List<Dictionary<Entity, Snapshot>>();

        public int CheckpointCount { get { lock (SyncRoot) return checkpoints.Count; } }
        public void BeginCheckpoint() { lock (SyncRoot) checkpoints.Add(new Dictionary<Entity, Snapshot>()); }

        // Records an entity's state the first time it changes after the latest checkpoint.
        void Capture(Entity e)
        {
            if (internalOps > 0 || e.isNull) return;
            lock (SyncRoot) {
                if (checkpoints.Count == 0) return;
                var cp = checkpoints[checkpoints.Count - 1];
                if (cp.ContainsKey(e)) return;
                var st = e.RowState;
                cp[e] = new Snapshot {
                    State = st,
                    Orig = st == DataRowState.Detached || st == DataRowState.Added ? null : Values(e, DataRowVersion.Original),
                    Cur = st == DataRowState.Detached || st == DataRowState.Deleted ? null : e.ItemArray
                };
            }
        }

        /// <summary>Puts back every entity changed since the latest checkpoint and drops that checkpoint.</summary>
        public void RollbackCheckpoint()
        {
            lock (SyncRoot) using (Internal()) {
                if (checkpoints.Count == 0) throw new InvalidOperationException("No checkpoint");
                var cp = checkpoints[checkpoints.Count - 1];
                checkpoints.RemoveAt(checkpoints.Count - 1);
                foreach (var kv in cp) {
                    Entity e = kv.Key; var s = kv.Value; var t = (EntityTable)e.Table;
                    if (e.RowState == DataRowState.Deleted) e.RejectChanges();
                    if (s.State == DataRowState.Detached) {
                        if (e.RowState != DataRowState.Detached) t.Rows.Remove(e);
                        continue;
                    }
                    bool add = e.RowState == DataRowState.Detached;
                    e.ItemArray = s.State == DataRowState.Added ? s.Cur : s.Orig;
                    if (add) t.Rows.Add(e);
                    if (s.State == DataRowState.Added) continue;
                    e.AcceptChanges();
                    if (s.State == DataRowState.Modified) e.ItemArray = s.Cur;
                    else if (s.State == DataRowState.Deleted) e.Delete();
                }
            }
        }

        internal void ForgetInCheckpoints(IEnumerable<Entity> saved) { foreach (var cp in checkpoints) foreach (var e in saved) cp.Remove(e); }
    }
}
