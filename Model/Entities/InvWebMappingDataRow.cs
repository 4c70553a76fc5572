// Generated: columns and relations of entity InvWebMapping (table invwebmapping).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Abstract base that holds the columns of an InvWebMapping row. Each row belongs to one
    /// InvWebField and records a web id, a GUID, a mapping type and a name.
    /// </summary>
    public abstract class InvWebMappingDataRow : Entity
    {
        protected InvWebMappingDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Key column, the only one with true as its last argument, filled by GenerateId in
        /// InvWebMapping.Create.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(InvWebMapping), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvWebMapping), "CompanyCode", typeof(long), false);
        /// <summary>
        /// Link to the parent InvWebField. The relation InvWebField_InvWebMapping serves both the
        /// InvWebField property below and the parent's InvWebMappings list.
        /// </summary>
        public static readonly EntityColumn InvWebFieldIdEntityColumn = new EntityColumn(typeof(InvWebMapping), "InvWebFieldId", typeof(long), false);
        /// <summary>
        /// WebId is a long here, while InvWebField holds its own WebId as a string.
        /// </summary>
        public static readonly EntityColumn WebIdEntityColumn = new EntityColumn(typeof(InvWebMapping), "WebId", typeof(long), false);
        public static readonly EntityColumn WebGUIDEntityColumn = new EntityColumn(typeof(InvWebMapping), "WebGUID", typeof(string), false);
        /// <summary>
        /// MappingType and Name are plain strings. No set of allowed values is enforced in this
        /// class.
        /// </summary>
        public static readonly EntityColumn MappingTypeEntityColumn = new EntityColumn(typeof(InvWebMapping), "MappingType", typeof(string), false);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(InvWebMapping), "Name", typeof(string), false);
        /// <summary>
        /// Deleted is an ordinary column read as bool?. InvWebMapping.Create starts every new row
        /// at false.
        /// </summary>
        public static readonly EntityColumn DeletedEntityColumn = new EntityColumn(typeof(InvWebMapping), "Deleted", typeof(bool), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(InvWebMapping), "ModifyDate", typeof(DateTime), false);
        /// <summary>
        /// Id is read as a non-nullable long. The other value columns come back through nullable
        /// types.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? InvWebFieldId { get => GetColumnValue<long?>(InvWebFieldIdEntityColumn); set => SetColumnValue(InvWebFieldIdEntityColumn, value); }
        public long? WebId { get => GetColumnValue<long?>(WebIdEntityColumn); set => SetColumnValue(WebIdEntityColumn, value); }
        public string WebGUID { get => GetColumnValue<string>(WebGUIDEntityColumn); set => SetColumnValue(WebGUIDEntityColumn, value); }
        public string MappingType { get => GetColumnValue<string>(MappingTypeEntityColumn); set => SetColumnValue(MappingTypeEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        public bool? Deleted { get => GetColumnValue<bool?>(DeletedEntityColumn); set => SetColumnValue(DeletedEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Setting this parent goes through SetParent on the same relation that fills the parent's
        /// InvWebMappings list.
        /// </summary>
        public InvWebField InvWebField { get => GetParent<InvWebField>(EntityRelations.InvWebField_InvWebMapping); set => SetParent(EntityRelations.InvWebField_InvWebMapping, value); }
    }

    public partial class InvWebMapping : InvWebMappingDataRow
    {
        /// <summary>
        /// Only passes the builder up through InvWebMappingDataRow to Entity.
        /// </summary>
        public InvWebMapping(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
