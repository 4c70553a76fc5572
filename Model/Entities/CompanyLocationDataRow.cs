// Generated: columns and relations of entity CompanyLocation (table companylocation).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Typed access to one companylocation row, tying a store number and a name to a company and an
    /// inventory group.
    /// </summary>
    public abstract class CompanyLocationDataRow : Entity
    {
        protected CompanyLocationDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// LocationId is the only column built with true last, and the only non-nullable numeric
        /// property in this class.
        /// </summary>
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(CompanyLocation), "LocationId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(CompanyLocation), "CompanyCode", typeof(long), false);
        /// <summary>
        /// InvGroupId stores the group as a long? value next to the InvGroup navigation property.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(CompanyLocation), "InvGroupId", typeof(long), false);
        /// <summary>
        /// StoreNum is text and not a number, so leading zeros and letters are kept exactly as
        /// given.
        /// </summary>
        public static readonly EntityColumn StoreNumEntityColumn = new EntityColumn(typeof(CompanyLocation), "StoreNum", typeof(string), false);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(CompanyLocation), "Name", typeof(string), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(CompanyLocation), "ModifyDate", typeof(DateTime), false);
        public long LocationId { get => GetColumnValue<long>(LocationIdEntityColumn); set => SetColumnValue(LocationIdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? InvGroupId { get => GetColumnValue<long?>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public string StoreNum { get => GetColumnValue<string>(StoreNumEntityColumn); set => SetColumnValue(StoreNumEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// This is the parent side of InvGroup_CompanyLocation; InvGroup.CompanyLocations reads the
        /// same relation from the other end, so a group assigned here lists this location among its
        /// children.
        /// </summary>
        public InvGroup InvGroup { get => GetParent<InvGroup>(EntityRelations.InvGroup_CompanyLocation); set => SetParent(EntityRelations.InvGroup_CompanyLocation, value); }
    }

    public partial class CompanyLocation : CompanyLocationDataRow
    {
        /// <summary>
        /// This is the constructor used by the persistence layer; the partial class adds nothing.
        /// </summary>
        public CompanyLocation(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
