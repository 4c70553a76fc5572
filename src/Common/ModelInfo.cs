using System;
using System.Collections.Generic;
using System.Reflection;
using IdeaBlade.Persistence;

namespace WebOrderModule.Common.ModelInfo
{
    /// <summary>
    /// What cSqlBuilder writes for a modified row: every mapped column, or only those whose value
    /// differs from the original.
    /// </summary>
    public enum eSqlBuilderType
    {
        allColumns,
        changesOnly
    }

    /// <summary>
    /// The database side of an entity type: its table, its columns and its key columns (the
    /// entity's EntityColumn statics marked as primary key).
    /// </summary>
    public class cTableInfo
    {
        public cTableInfo(TableMappingInfo mapping)
        {
            SourceTableName = mapping.SourceTableName;
            EntityType = mapping.EntityType;
            ColumnNames = new List<string>(mapping.ColumnNames);
            KeyColumns = new List<EntityColumn>();
            foreach (FieldInfo field in EntityType.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy))
            {
                EntityColumn column = field.GetValue(null) as EntityColumn;
                if (column != null && column.IsPrimaryKey) KeyColumns.Add(column);
            }
        }

        public string SourceTableName { get; private set; }
        public Type EntityType { get; private set; }
        public List<string> ColumnNames { get; private set; }
        public List<EntityColumn> KeyColumns { get; private set; }

        private static readonly Dictionary<Type, cTableInfo> byType = new Dictionary<Type, cTableInfo>();

        /// <summary>
        /// The table info of an entity type, built once from the type's cache table mapping.
        /// </summary>
        internal static cTableInfo Of(Type entityType)
        {
            lock (byType)
            {
                cTableInfo info;
                if (!byType.TryGetValue(entityType, out info))
                {
                    info = new cTableInfo(new MappingTable(entityType).GetMapping());
                    byType.Add(entityType, info);
                }
                return info;
            }
        }

        /// <summary>
        /// Reaches the protected mapping factory of the cache table, like cInvWebField's InvWebFieldDT.
        /// </summary>
        private class MappingTable : EntityTable
        {
            public MappingTable(Type entityType) : base(entityType) { }
            public TableMappingInfo GetMapping() { return CreateTableMappingInfo(); }
        }
    }
}
