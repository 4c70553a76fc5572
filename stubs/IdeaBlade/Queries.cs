// Stand-in for IdeaBlade DevForce Classic: queries (RdbQuery, PagedRdbQuery, clauses, strategies), their SQL and their cache evaluation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;

namespace IdeaBlade.Persistence
{
    public enum EntityQueryOp { EQ, NE, GT, GE, Contains, StartsWith, In, Between }
    public enum FetchStrategy { CacheOnly, DataSourceThenCache, BackgroundOperation }
    public enum MergeStrategy { PreserveChanges, OverwriteChanges, OverwriteChangedWithCacheAndCancel }
    public enum RestoreStrategy { Normal }
    public enum DataSourceKeyStatus { Unknown, Valid, Invalid }

    public class QueryStrategy
    {
        public QueryStrategy(FetchStrategy fetchStrategy, MergeStrategy mergeStrategy) { FetchStrategy = fetchStrategy; MergeStrategy = mergeStrategy; }
        public FetchStrategy FetchStrategy { get; }
        public MergeStrategy MergeStrategy { get; }
        public static readonly QueryStrategy Normal = new QueryStrategy(FetchStrategy.DataSourceThenCache, MergeStrategy.PreserveChanges);
        public static readonly QueryStrategy CacheOnly = new QueryStrategy(FetchStrategy.CacheOnly, MergeStrategy.PreserveChanges);
        public static readonly QueryStrategy DataSourceThenCache = new QueryStrategy(FetchStrategy.DataSourceThenCache, MergeStrategy.PreserveChanges);
    }

    /// <summary>One condition "column op value"; several clauses are ANDed.</summary>
    public class EntityQueryClause
    {
        public EntityQueryClause(string column, EntityQueryOp op, object value) { ColumnName = column; Op = op; Value = value; }
        public EntityQueryClause(EntityColumn column, EntityQueryOp op, object value) : this(column.ColumnName, op, value) { }
        public string ColumnName { get; }
        public EntityQueryOp Op { get; }
        public object Value { get; set; }
    }

    public abstract class EntityQuery
    {
        protected EntityQuery(Type entityType) { EntityType = entityType; }
        public Type EntityType { get; }
        internal List<EntityQueryClause> Clauses = new List<EntityQueryClause>();
        internal List<KeyValuePair<EntityColumn, ListSortDirection>> OrderBys = new List<KeyValuePair<EntityColumn, ListSortDirection>>();
        internal List<EntityRelation> Spans = new List<EntityRelation>();
        internal List<KeyValuePair<EntityRelation, EntityQuery>> Subqueries = new List<KeyValuePair<EntityRelation, EntityQuery>>();

        public void AddClause(EntityColumn column, EntityQueryOp op, object value) => Clauses.Add(new EntityQueryClause(column, op, value));
        public void AddClause(string propertyName, EntityQueryOp op, object value) => Clauses.Add(new EntityQueryClause(propertyName, op, value));
        public void AddClause(EntityQueryClause clause) => Clauses.Add(clause);
        public void AddOrderBy(EntityColumn column, ListSortDirection direction) => OrderBys.Add(new KeyValuePair<EntityColumn, ListSortDirection>(column, direction));
        public void AddSpan(EntityRelation relation) => Spans.Add(relation);

        /// <summary>A query over the other end of the relation; outer rows are kept when a related row matches all its clauses.</summary>
        public EntityQuery AddSubquery(EntityRelation relation)
        {
            var sub = new Rdb.RdbQuery(relation.ChildEntityType == EntityType ? relation.ParentEntityType : relation.ChildEntityType);
            Subqueries.Add(new KeyValuePair<EntityRelation, EntityQuery>(relation, sub));
            return sub;
        }
    }
}

namespace IdeaBlade.Persistence.Rdb
{
    public class RdbQuery : EntityQuery
    {
        public RdbQuery(Type entityType) : base(entityType) { }
    }

    /// <summary>Pages over a query (shares its clauses); order by the key when no order is given.</summary>
    public class PagedRdbQuery : RdbQuery
    {
        public PagedRdbQuery(RdbQuery query) : base(query.EntityType)
        { Clauses = query.Clauses; OrderBys = query.OrderBys; Spans = query.Spans; Subqueries = query.Subqueries; }
        public int PageSize { get; set; } = 100;
        public bool PagesShouldOverlap { get; set; }
        public bool IsLastPage { get; internal set; }
        internal int Offset;
        public void NextPage() { Offset += PageSize; }
    }

    /// <summary>Pass-through SQL; rows become entities of the given DynamicEntity type.</summary>
    public class PassthruRdbQuery
    {
        public PassthruRdbQuery(Type entityType, string sql) { EntityType = entityType; Sql = sql; }
        public Type EntityType { get; }
        public string Sql { get; }
    }
}

namespace IdeaBlade.Persistence
{
    using IdeaBlade.Persistence.Rdb;

    /// <summary>Turns a query into SQL, and evaluates it against a manager's cache.</summary>
    internal class QuerySql
    {
        public readonly List<KeyValuePair<string, object>> Params = new List<KeyValuePair<string, object>>();
        int alias;

        public static string Cols(EntityMeta m, string a) => string.Join(", ", m.Columns.Select(c => a + "." + c.ColumnName.ToLowerInvariant()));

        public string Select(EntityQuery q)
        {
            var m = EntityMeta.For(q.EntityType);
            string a = "t" + alias++;
            var sb = new StringBuilder("SELECT " + Cols(m, a) + " FROM " + m.Type.Name.ToLowerInvariant() + " " + a);
            string where = Where(q, a);
            if (where.Length > 0) sb.Append(" WHERE " + where);
            var order = q.OrderBys.Select(o => a + "." + o.Key.ColumnName.ToLowerInvariant() + (o.Value == ListSortDirection.Ascending ? " ASC NULLS FIRST" : " DESC NULLS LAST")).ToList();
            if (q is PagedRdbQuery || order.Count > 0) order.AddRange(m.Keys.Select(k => a + "." + k.ColumnName.ToLowerInvariant()));
            if (order.Count > 0) sb.Append(" ORDER BY " + string.Join(", ", order));
            if (q is PagedRdbQuery p) sb.Append(" LIMIT " + p.PageSize + " OFFSET " + p.Offset);
            return sb.ToString();
        }

        string Where(EntityQuery q, string a)
        {
            var m = EntityMeta.For(q.EntityType);
            var parts = q.Clauses.Select(c => Clause(m.Column(c.ColumnName), c, a)).ToList();
            foreach (var sq in q.Subqueries) {
                var r = sq.Key;
                bool outerIsChild = r.ChildEntityType == q.EntityType;
                var outerCols = outerIsChild ? r.ChildColumns : r.ParentColumns;
                var subCols = outerIsChild ? r.ParentColumns : r.ChildColumns;
                string b = "t" + alias++;
                var conds = subCols.Select((c, i) => b + "." + c.ColumnName.ToLowerInvariant() + " = " + a + "." + outerCols[i].ColumnName.ToLowerInvariant()).ToList();
                string w = Where(sq.Value, b);
                if (w.Length > 0) conds.Add(w);
                parts.Add("EXISTS (SELECT 1 FROM " + sq.Value.EntityType.Name.ToLowerInvariant() + " " + b + " WHERE " + string.Join(" AND ", conds) + ")");
            }
            return string.Join(" AND ", parts);
        }

        string P(object v) { string n = "@p" + Params.Count; Params.Add(new KeyValuePair<string, object>(n, v)); return n; }

        static string Like(object v) => v.ToString().Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");

        string Clause(EntityColumn col, EntityQueryClause c, string a)
        {
            string x = a + "." + col.ColumnName.ToLowerInvariant();
            bool str = col.DataType == typeof(string);
            object v = c.Value == DBNull.Value ? null : c.Value;
            if (c.Op == EntityQueryOp.In) {
                var items = ((IEnumerable)v ?? new object[0]).Cast<object>().Where(i => i != null && i != DBNull.Value).ToList();
                if (items.Count == 0) return "FALSE";
                return (str ? "lower(" + x + ")" : x) + " IN (" + string.Join(", ", items.Select(i => P(str ? i.ToString().ToLowerInvariant() : Util.ConvertTo(i, col.DataType)))) + ")";
            }
            if (v == null) return c.Op == EntityQueryOp.EQ ? x + " IS NULL" : c.Op == EntityQueryOp.NE ? x + " IS NOT NULL" : "FALSE";
            switch (c.Op) {
                case EntityQueryOp.Contains: return x + "::text ILIKE " + P("%" + Like(v) + "%");
                case EntityQueryOp.StartsWith: return x + "::text ILIKE " + P(Like(v) + "%");
                case EntityQueryOp.Between:
                    var b = ((IEnumerable)v).Cast<object>().ToArray();
                    return x + " BETWEEN " + P(Util.ConvertTo(b[0], col.DataType)) + " AND " + P(Util.ConvertTo(b[1], col.DataType));
            }
            string op = c.Op == EntityQueryOp.EQ ? "=" : c.Op == EntityQueryOp.NE ? "<>" : c.Op == EntityQueryOp.GT ? ">" : ">=";
            return str ? "lower(" + x + ") " + op + " lower(" + P(v.ToString()) + ")" : x + " " + op + " " + P(Util.ConvertTo(v, col.DataType));
        }

        // ---- cache evaluation (SQL NULL rules, strings case-insensitive) ----

        public static List<Entity> Evaluate(PersistenceManager pm, EntityQuery q)
        {
            var m = EntityMeta.For(q.EntityType);
            var rows = pm.Table(q.EntityType).Live().Where(r => Matches(pm, q, r)).ToList();
            var order = q.OrderBys.Select(o => new KeyValuePair<string, int>(o.Key.ColumnName, o.Value == ListSortDirection.Ascending ? 1 : -1))
                .Concat(m.Keys.Select(k => new KeyValuePair<string, int>(k.ColumnName, 1))).ToList();
            if (q.OrderBys.Count > 0 || q is PagedRdbQuery)
                rows = rows.OrderBy(r => r, Comparer<Entity>.Create((x, y) => {
                    foreach (var o in order) { int c = Util.Compare(x[o.Key], y[o.Key]); if (c != 0) return c * o.Value; }
                    return 0;
                })).ToList();
            if (q is PagedRdbQuery p) rows = rows.Skip(p.Offset).Take(p.PageSize).ToList();
            return rows;
        }

        static bool Matches(PersistenceManager pm, EntityQuery q, Entity r)
        {
            var m = EntityMeta.For(q.EntityType);
            foreach (var c in q.Clauses) if (!Test(r[m.Column(c.ColumnName).ColumnName], c)) return false;
            foreach (var sq in q.Subqueries) {
                var rel = sq.Key;
                bool outerIsChild = rel.ChildEntityType == q.EntityType;
                var outerCols = outerIsChild ? rel.ChildColumns : rel.ParentColumns;
                var subCols = outerIsChild ? rel.ParentColumns : rel.ChildColumns;
                var vals = outerCols.Select(c => r[c.ColumnName]).ToArray();
                if (vals.Any(v => v == DBNull.Value)) return false;
                if (!pm.Table(sq.Value.EntityType).Live().Any(s => subCols.Select((c, i) => Util.Compare(s[c.ColumnName], vals[i]) == 0).All(b => b) && Matches(pm, sq.Value, s)))
                    return false;
            }
            return true;
        }

        static bool Test(object x, EntityQueryClause c)
        {
            object v = c.Value == DBNull.Value ? null : c.Value;
            bool isNull = x == DBNull.Value || x == null;
            if (c.Op == EntityQueryOp.In) return !isNull && v != null && ((IEnumerable)v).Cast<object>().Any(i => i != null && i != DBNull.Value && Util.Compare(x, i) == 0);
            if (v == null) return c.Op == EntityQueryOp.EQ ? isNull : c.Op == EntityQueryOp.NE && !isNull;
            if (isNull) return false;
            switch (c.Op) {
                case EntityQueryOp.EQ: return Util.Compare(x, v) == 0;
                case EntityQueryOp.NE: return Util.Compare(x, v) != 0;
                case EntityQueryOp.GT: return Util.Compare(x, v) > 0;
                case EntityQueryOp.GE: return Util.Compare(x, v) >= 0;
                case EntityQueryOp.Contains: return x.ToString().IndexOf(v.ToString(), StringComparison.OrdinalIgnoreCase) >= 0;
                case EntityQueryOp.StartsWith: return x.ToString().StartsWith(v.ToString(), StringComparison.OrdinalIgnoreCase);
                case EntityQueryOp.Between:
                    var b = ((IEnumerable)v).Cast<object>().ToArray();
                    return Util.Compare(x, b[0]) >= 0 && Util.Compare(x, b[1]) <= 0;
            }
            return false;
        }
    }
}
