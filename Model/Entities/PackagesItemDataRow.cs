// Generated: columns and relations of entity PackagesItem (table packagesitem).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// PackagesItem rows record a Quantity of one ItemNum within one PackagesGroupId. Both the
    /// group and the inventory item are reachable as parents.
    /// </summary>
    public abstract class PackagesItemDataRow : Entity
    {
        protected PackagesItemDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Id is flagged true and read as non-nullable, as on every entity in this model. The other
        /// five columns may read back null.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PackagesItem), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(PackagesItem), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn PackagesGroupIdEntityColumn = new EntityColumn(typeof(PackagesItem), "PackagesGroupId", typeof(long), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(PackagesItem), "ItemNum", typeof(long), false);
        /// <summary>
        /// Quantity is a decimal column exposed as decimal?, so fractional quantities are stored as
        /// given and a missing quantity reads as null, not zero.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(PackagesItem), "Quantity", typeof(decimal), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(PackagesItem), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? PackagesGroupId { get => GetColumnValue<long?>(PackagesGroupIdEntityColumn); set => SetColumnValue(PackagesGroupIdEntityColumn, value); }
        public long? ItemNum { get => GetColumnValue<long?>(ItemNumEntityColumn); set => SetColumnValue(ItemNumEntityColumn, value); }
        public decimal? Quantity { get => GetColumnValue<decimal?>(QuantityEntityColumn); set => SetColumnValue(QuantityEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// This parent link goes through PackagesGroup_PackagesItem. Setting it uses SetParent
        /// rather than writing PackagesGroupId directly.
        /// </summary>
        public PackagesGroup PackagesGroup { get => GetParent<PackagesGroup>(EntityRelations.PackagesGroup_PackagesItem); set => SetParent(EntityRelations.PackagesGroup_PackagesItem, value); }
        /// <summary>
        /// This Inventory relation is separate from the one on PackagesGroup. An item's inventory
        /// row and its group's inventory row are looked up independently.
        /// </summary>
        public Inventory Inventory { get => GetParent<Inventory>(EntityRelations.Inventory_PackagesItem); set => SetParent(EntityRelations.Inventory_PackagesItem, value); }
    }

    public partial class PackagesItem : PackagesItemDataRow
    {
        /// <summary>
        /// The concrete partial class is named by typeof(PackagesItem) in the descriptors. Its
        /// constructor takes the table's builder.
        /// </summary>
        public PackagesItem(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
