// Stand-in for IdeaBlade DevForce Classic: entities (DataRow), entity tables, columns, relations, keys, dynamic entities.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace IdeaBlade.Persistence
{
    public abstract class Entity : DataRow
    {
        internal bool isNull;
        protected Entity(DataRowBuilder rowBuilder) : base(rowBuilder) { }

        public PersistenceManager PersistenceManager => (Table as EntityTable)?.Manager;
        public bool IsNullEntity => isNull;
        public PrimaryKey PrimaryKey => new PrimaryKey(GetType(), EntityMeta.For(GetType()).Keys.Select(c => Value(c.ColumnName)).ToArray());

        public void AddToManager()
        {
            var t = (EntityTable)Table;
            lock (t.Manager.SyncRoot) t.Rows.Add(this);
        }

        // Current value, or the original one for a deleted row.
        internal object Value(string column) =>
            RowState == DataRowState.Deleted ? this[column, DataRowVersion.Original] : this[column];

        protected T GetColumnValue<T>(EntityColumn column)
        {
            object v = Value(column.ColumnName);
            if (v == DBNull.Value || v == null) return default(T);
            if (v is T t) return t;
            return (T)Util.ConvertTo(v, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
        }

        protected void SetColumnValue(EntityColumn column, object value)
        {
            object v = value ?? DBNull.Value;
            if (v != DBNull.Value) v = Util.ConvertTo(v, Table.Columns[column.ColumnName].DataType);
            if (!Equals(this[column.ColumnName], v)) this[column.ColumnName] = v;
        }

        protected T GetParent<T>(EntityRelation relation) where T : Entity
        {
            var pm = PersistenceManager;
            var vals = relation.ChildColumns.Select(c => Value(c.ColumnName)).ToArray();
            if (isNull || vals.Any(v => v == DBNull.Value)) return pm.GetNullEntity<T>();
            return (T)pm.FindRelated(relation.ParentEntityType, relation.ParentColumns, vals).FirstOrDefault() ?? pm.GetNullEntity<T>();
        }

        protected void SetParent(EntityRelation relation, Entity parent)
        {
            for (int i = 0; i < relation.ChildColumns.Length; i++)
                SetColumnValue(relation.ChildColumns[i], parent == null || parent.IsNullEntity ? null : parent.Value(relation.ParentColumns[i].ColumnName));
        }

        protected EntityList<T> GetChildren<T>(EntityRelation relation) where T : Entity
        {
            var list = new EntityList<T>();
            if (isNull) return list;
            var vals = relation.ParentColumns.Select(c => Value(c.ColumnName)).ToArray();
            if (vals.Any(v => v == DBNull.Value)) return list;
            list.ReplaceRange(PersistenceManager.FindRelated(relation.ChildEntityType, relation.ChildColumns, vals).Cast<T>());
            return list;
        }
    }

    /// <summary>Row of a pass-through SQL query; columns in the order of the SELECT list.</summary>
    public class DynamicEntity : Entity
    {
        public DynamicEntity(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }

    public static class DynamicEntityTypeBuilder
    {
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static ModuleBuilder module;
        internal static readonly Dictionary<Type, DataTable> Schemas = new Dictionary<Type, DataTable>();

        /// <summary>
        /// dataSourceKeyName is not used in either overload here; in DevForce it names the data
        /// source that the dynamic type's queries run against.
        /// </summary>
        public static Type CreateType(string typeName, string dataSourceKeyName) => CreateType(typeName, dataSourceKeyName, null);

        /// <summary>A DynamicEntity subtype; with a schema its rows get the schema's column names and types (by position).</summary>
        public static Type CreateType(string typeName, string dataSourceKeyName, DataTable schema)
        {
            lock (types) {
                if (!types.TryGetValue(typeName, out var t)) {
                    if (module == null)
                        module = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("IdeaBlade.DynamicEntities"), AssemblyBuilderAccess.Run).DefineDynamicModule("m");
                    var tb = module.DefineType("IdeaBlade.DynamicEntities." + typeName, TypeAttributes.Public | TypeAttributes.Class, typeof(DynamicEntity));
                    var ctor = tb.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, new[] { typeof(DataRowBuilder) });
                    var il = ctor.GetILGenerator();
                    il.Emit(OpCodes.Ldarg_0); il.Emit(OpCodes.Ldarg_1);
                    il.Emit(OpCodes.Call, typeof(DynamicEntity).GetConstructor(new[] { typeof(DataRowBuilder) }));
                    il.Emit(OpCodes.Ret);
                    types[typeName] = t = tb.CreateType();
                }
                if (schema != null) Schemas[t] = schema.Clone();
                return t;
            }
        }
    }

    public class EntityColumn
    {
        public EntityColumn(Type entityType, string columnName, Type dataType, bool isPrimaryKey)
        { EntityType = entityType; ColumnName = columnName; DataType = dataType; IsPrimaryKey = isPrimaryKey; }
        public Type EntityType { get; }
        public string ColumnName { get; }
        public Type DataType { get; }
        public bool IsPrimaryKey { get; }
        public override string ToString() => EntityType.Name + "." + ColumnName;
    }

    public class EntityRelation
    {
        public EntityRelation(string name, EntityColumn[] parentColumns, EntityColumn[] childColumns)
        { Name = name; ParentColumns = parentColumns; ChildColumns = childColumns; }
        public string Name { get; }
        public Type ParentEntityType => ParentColumns[0].EntityType;
        public Type ChildEntityType => ChildColumns[0].EntityType;
        public EntityColumn[] ParentColumns { get; }
        public EntityColumn[] ChildColumns { get; }
        public override string ToString() => Name;
    }

    public class TableMappingInfo
    {
        public string SourceTableName { get; set; }
        public Type EntityType { get; set; }
        public List<string> ColumnNames { get; } = new List<string>();
    }

    /// <summary>Entity type plus key values, compared by value.</summary>
    public sealed class PrimaryKey : IEquatable<PrimaryKey>
    {
        public PrimaryKey(Type entityType, object[] values) { EntityType = entityType; Values = values; }
        public Type EntityType { get; }
        public object[] Values { get; }
        public bool Equals(PrimaryKey o) => !(o is null) && o.EntityType == EntityType && Values.SequenceEqual(o.Values);
        public override bool Equals(object obj) => Equals(obj as PrimaryKey);
        public override int GetHashCode() => Values.Aggregate(EntityType.GetHashCode(), (h, v) => h * 31 + (v?.GetHashCode() ?? 0));
        public static bool operator ==(PrimaryKey a, PrimaryKey b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(PrimaryKey a, PrimaryKey b) => !(a == b);
        public override string ToString() => EntityType.Name + ":" + string.Join(",", Values);
    }

    /// <summary>The per-type cache table; columns come from the type's EntityColumn statics.</summary>
    public class EntityTable : DataTable
    {
        readonly Type entityType;
        internal PersistenceManager Manager;
        internal long? NextTempId;
        readonly List<WeakReference> lists = new List<WeakReference>();
        int prune = 64;
        Entity nullEntity;

        public EntityTable(Type entityType) : base(entityType.Name)
        {
            this.entityType = entityType;
            var meta = EntityMeta.For(entityType);
            foreach (var c in meta.Columns) Columns.Add(c.ColumnName, c.DataType);
            if (meta.Keys.Length > 0) PrimaryKey = meta.Keys.Select(k => Columns[k.ColumnName]).ToArray();
            RowDeleted += (s, e) => DropFromLists(e.Row);
        }

        internal EntityTable(Type entityType, DataTable schema) : base(entityType.Name)
        {
            this.entityType = entityType;
            foreach (DataColumn c in schema.Columns) Columns.Add(c.ColumnName, c.DataType);
        }

        protected override Type GetRowType() => entityType;
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => (DataRow)EntityMeta.For(entityType).Create(builder);

        protected TableMappingInfo CreateTableMappingInfo()
        {
            var m = new TableMappingInfo { SourceTableName = entityType.Name, EntityType = entityType };
            m.ColumnNames.AddRange(EntityMeta.For(entityType).Columns.Select(c => c.ColumnName));
            return m;
        }

        internal Entity NullEntity
        {
            get {
                if (nullEntity == null) { nullEntity = (Entity)NewRow(); nullEntity.isNull = true; }
                return nullEntity;
            }
        }

        internal void Track(object list)
        {
            lock (lists) {
                if (lists.Count >= prune) { lists.RemoveAll(w => !w.IsAlive); prune = Math.Max(64, lists.Count * 2); }
                lists.Add(new WeakReference(list));
            }
        }

        void DropFromLists(DataRow row)
        {
            object[] live;
            lock (lists) live = lists.Select(w => w.Target).Where(t => t != null).ToArray();
            foreach (System.Collections.IList l in live) if (l.Contains(row)) l.Remove(row);
        }

        // Current rows (not deleted or detached) in table order.
        internal IEnumerable<Entity> Live() => Rows.Cast<Entity>().Where(IsLive);
        internal static bool IsLive(Entity r) => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached;

        internal Entity FindKey(object[] key, bool withDeleted)
        {
            var r = (Entity)Rows.Find(key);
            if (r != null || !withDeleted) return r;
            var keys = EntityMeta.For(entityType).Keys;
            foreach (DataRow d in Select(null, null, DataViewRowState.Deleted))
                if (keys.Select((k, i) => Equals(d[k.ColumnName, DataRowVersion.Original], key[i])).All(b => b)) return (Entity)d;
            return null;
        }
    }

    /// <summary>Reflection over entity types: columns, key, constructor; all relations of the entity assemblies.</summary>
    internal class EntityMeta
    {
        static readonly Dictionary<Type, EntityMeta> metas = new Dictionary<Type, EntityMeta>();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();
        static readonly List<EntityRelation> relations = new List<EntityRelation>();
        static readonly List<Type> entityTypes = new List<Type>();

        public Type Type;
        public EntityColumn[] Columns, Keys;
        public Func<DataRowBuilder, object> Create;

        public static EntityMeta For(Type t)
        {
            lock (metas) {
                if (metas.TryGetValue(t, out var m)) return m;
                var cols = new List<EntityColumn>();
                for (var bt = t; bt != null && bt != typeof(Entity); bt = bt.BaseType)
                    foreach (var f in bt.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
                        if (f.FieldType == typeof(EntityColumn) && f.GetValue(null) is EntityColumn c && !cols.Any(x => x.ColumnName == c.ColumnName))
                            cols.Add(c);
                var ctor = t.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(DataRowBuilder) }, null);
                m = new EntityMeta {
                    Type = t, Columns = cols.ToArray(), Keys = cols.Where(c => c.IsPrimaryKey).ToArray(),
                    Create = ctor == null ? (Func<DataRowBuilder, object>)null : b => ctor.Invoke(new object[] { b })
                };
                metas[t] = m;
                Scan(t.Assembly);
                return m;
            }
        }

        public EntityColumn Column(string name) =>
            Columns.FirstOrDefault(c => string.Equals(c.ColumnName, name, StringComparison.OrdinalIgnoreCase))
            ?? throw new ArgumentException("Unknown column " + name + " of " + Type.Name);

        static void Scan(Assembly a)
        {
            if (a.IsDynamic || !scanned.Add(a)) return;
            foreach (var t in TypesOf(a)) {
                if (typeof(Entity).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(DynamicEntity) && !typeof(DynamicEntity).IsAssignableFrom(t)) entityTypes.Add(t);
                foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
                    if (f.FieldType == typeof(EntityRelation) && f.DeclaringType == t && f.GetValue(null) is EntityRelation r) relations.Add(r);
            }
        }

        public static EntityRelation[] Relations { get { lock (metas) return relations.ToArray(); } }

        /// <summary>Loaded assemblies that reference this stand-in (where entities, relations and the login manager live).</summary>
        public static IEnumerable<Assembly> ModelAssemblies() => AppDomain.CurrentDomain.GetAssemblies()
            .Where(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(n => n.Name == typeof(Entity).Assembly.GetName().Name));

        public static Type[] TypesOf(Assembly a)
        {
            try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); }
        }

        /// <summary>All known entity types, parents before children.</summary>
        public static List<Type> PersistenceOrder()
        {
            Type[] all; EntityRelation[] rels;
            lock (metas) { foreach (var a in ModelAssemblies()) Scan(a); all = entityTypes.ToArray(); rels = relations.ToArray(); }
            var order = new List<Type>();
            var left = new List<Type>(all.OrderBy(t => t.Name));
            while (left.Count > 0) {
                var next = left.FirstOrDefault(t => !rels.Any(r => r.ChildEntityType == t && r.ParentEntityType != t && left.Contains(r.ParentEntityType))) ?? left[0];
                order.Add(next); left.Remove(next);
            }
            return order;
        }
    }
}
