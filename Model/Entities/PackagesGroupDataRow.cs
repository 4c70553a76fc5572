// Generated: columns and relations of entity PackagesGroup (table packagesgroup).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// PackagesGroup rows pair a Name with one ItemNum, with Inventory reachable as a parent
    /// through a named relation.
    /// </summary>
    public abstract class PackagesGroupDataRow : Entity
    {
        protected PackagesGroupDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Id is the only column flagged true and the only one read as a non-nullable long.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PackagesGroup), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(PackagesGroup), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(PackagesGroup), "ItemNum", typeof(long), false);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(PackagesGroup), "Name", typeof(string), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(PackagesGroup), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        /// <summary>
        /// ItemNum is long? here, so a group can exist with no item number. The Inventory property
        /// then has nothing to link through.
        /// </summary>
        public long? ItemNum { get => GetColumnValue<long?>(ItemNumEntityColumn); set => SetColumnValue(ItemNumEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// GetParent and SetParent use Inventory_PackagesGroup, so the joining column is whatever
        /// that relation defines.
        /// </summary>
        public Inventory Inventory { get => GetParent<Inventory>(EntityRelations.Inventory_PackagesGroup); set => SetParent(EntityRelations.Inventory_PackagesGroup, value); }
    }

    public partial class PackagesGroup : PackagesGroupDataRow
    {
        /// <summary>
        /// The public constructor lets the table build rows, and the class is partial for
        /// hand-written additions.
        /// </summary>
        public PackagesGroup(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
