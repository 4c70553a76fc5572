// Generated: columns and relations of entity InvStoreQuantity (table invstorequantity).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Abstract base that holds the column descriptors and accessors of an InvStoreQuantity row.
    /// Each row ties one item (ItemNum) to one inventory group and location.
    /// </summary>
    public abstract class InvStoreQuantityDataRow : Entity
    {
        protected InvStoreQuantityDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Key column (last argument true), filled by GenerateId in InvStoreQuantity.Create.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(InvStoreQuantity), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvStoreQuantity), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(InvStoreQuantity), "ItemNum", typeof(long), false);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(InvStoreQuantity), "InvGroupId", typeof(long), false);
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(InvStoreQuantity), "LocationId", typeof(long), false);
        /// <summary>
        /// LocationOHQty holds a whole count (long), while MinQty and MaxQty below are decimals.
        /// Nothing in this class keeps MinQty at or below MaxQty, or keeps the count between them.
        /// </summary>
        public static readonly EntityColumn LocationOHQtyEntityColumn = new EntityColumn(typeof(InvStoreQuantity), "LocationOHQty", typeof(long), false);
        public static readonly EntityColumn MinQtyEntityColumn = new EntityColumn(typeof(InvStoreQuantity), "MinQty", typeof(decimal), false);
        public static readonly EntityColumn MaxQtyEntityColumn = new EntityColumn(typeof(InvStoreQuantity), "MaxQty", typeof(decimal), false);
        /// <summary>
        /// Inactive is read as bool?, so it can be null as well as true or false.
        /// InvStoreQuantity.Create always assigns it.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(InvStoreQuantity), "Inactive", typeof(bool), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(InvStoreQuantity), "ModifyDate", typeof(DateTime), false);
        /// <summary>
        /// Id is read as a non-nullable long, like ItemNum below. The other value columns here are
        /// read as nullable.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        /// <summary>
        /// ItemNum is read as a non-nullable long here, while InvSN and InvVend read their ItemNum
        /// as long?.
        /// </summary>
        public long ItemNum { get => GetColumnValue<long>(ItemNumEntityColumn); set => SetColumnValue(ItemNumEntityColumn, value); }
        public long? InvGroupId { get => GetColumnValue<long?>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long? LocationId { get => GetColumnValue<long?>(LocationIdEntityColumn); set => SetColumnValue(LocationIdEntityColumn, value); }
        public long? LocationOHQty { get => GetColumnValue<long?>(LocationOHQtyEntityColumn); set => SetColumnValue(LocationOHQtyEntityColumn, value); }
        public decimal? MinQty { get => GetColumnValue<decimal?>(MinQtyEntityColumn); set => SetColumnValue(MinQtyEntityColumn, value); }
        public decimal? MaxQty { get => GetColumnValue<decimal?>(MaxQtyEntityColumn); set => SetColumnValue(MaxQtyEntityColumn, value); }
        public bool? Inactive { get => GetColumnValue<bool?>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// The Inventory parent is what the Attribute, Description, Size and ItemNumber texts in
        /// InvStoreQuantity read through.
        /// </summary>
        public Inventory Inventory { get => GetParent<Inventory>(EntityRelations.Inventory_InvStoreQuantity); set => SetParent(EntityRelations.Inventory_InvStoreQuantity, value); }
        /// <summary>
        /// The InvGroup parent is what InvName reads through, and InvSN's group and store texts
        /// reach it through this property.
        /// </summary>
        public InvGroup InvGroup { get => GetParent<InvGroup>(EntityRelations.InvGroup_InvStoreQuantity); set => SetParent(EntityRelations.InvGroup_InvStoreQuantity, value); }
    }

    public partial class InvStoreQuantity : InvStoreQuantityDataRow
    {
        /// <summary>
        /// Only passes the builder up through InvStoreQuantityDataRow to Entity.
        /// </summary>
        public InvStoreQuantity(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
