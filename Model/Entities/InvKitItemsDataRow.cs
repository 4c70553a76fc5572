// Generated: columns and relations of entity InvKitItems (table invkititems).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Typed access to one invkititems row: an ItemNum, a ComponentItemNum and a decimal Quantity,
    /// all within a company.
    /// </summary>
    public abstract class InvKitItemsDataRow : Entity
    {
        protected InvKitItemsDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Id is the only column built with true last.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(InvKitItems), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvKitItems), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(InvKitItems), "ItemNum", typeof(long), false);
        /// <summary>
        /// ItemNum and ComponentItemNum are both long? values, and the class declares two Inventory
        /// navigation properties below, one for each relation.
        /// </summary>
        public static readonly EntityColumn ComponentItemNumEntityColumn = new EntityColumn(typeof(InvKitItems), "ComponentItemNum", typeof(long), false);
        /// <summary>
        /// Quantity is decimal, so fractional amounts are kept exactly; it is exposed as decimal?
        /// and can be null.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(InvKitItems), "Quantity", typeof(decimal), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(InvKitItems), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? ItemNum { get => GetColumnValue<long?>(ItemNumEntityColumn); set => SetColumnValue(ItemNumEntityColumn, value); }
        public long? ComponentItemNum { get => GetColumnValue<long?>(ComponentItemNumEntityColumn); set => SetColumnValue(ComponentItemNumEntityColumn, value); }
        public decimal? Quantity { get => GetColumnValue<decimal?>(QuantityEntityColumn); set => SetColumnValue(QuantityEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// This is the first Inventory parent, reached through Inventory_InvKitItems.
        /// </summary>
        public Inventory Inventory { get => GetParent<Inventory>(EntityRelations.Inventory_InvKitItems); set => SetParent(EntityRelations.Inventory_InvKitItems, value); }
        /// <summary>
        /// This is the second Inventory parent, reached through the separate Inventory_InvKitItems1
        /// relation; with two relations the same row can point to two different Inventory rows, and
        /// the relation decides which column each one follows.
        /// </summary>
        public Inventory Inventory_1 { get => GetParent<Inventory>(EntityRelations.Inventory_InvKitItems1); set => SetParent(EntityRelations.Inventory_InvKitItems1, value); }
    }

    public partial class InvKitItems : InvKitItemsDataRow
    {
        /// <summary>
        /// This is the constructor used by the persistence layer.
        /// </summary>
        public InvKitItems(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
