// Generated: columns and relations of entity PODetail (table podetail).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// PODetail rows hold a Quantity and Cost for one ItemNum under one POHeaderId, read and
    /// written through static column descriptors. POHeader and Inventory are reachable as parents
    /// through named relations.
    /// </summary>
    public abstract class PODetailDataRow : Entity
    {
        protected PODetailDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Only Id is flagged true in its descriptor and exposed as a non-nullable long. Every
        /// other PODetail column can read back null.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PODetail), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(PODetail), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn POHeaderIdEntityColumn = new EntityColumn(typeof(PODetail), "POHeaderId", typeof(long), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(PODetail), "ItemNum", typeof(long), false);
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(PODetail), "Quantity", typeof(decimal), false);
        public static readonly EntityColumn CostEntityColumn = new EntityColumn(typeof(PODetail), "Cost", typeof(decimal), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(PODetail), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? POHeaderId { get => GetColumnValue<long?>(POHeaderIdEntityColumn); set => SetColumnValue(POHeaderIdEntityColumn, value); }
        /// <summary>
        /// ItemNum is long? here, although it is the non-nullable flagged column on Inventory. So a
        /// detail row can hold no item number.
        /// </summary>
        public long? ItemNum { get => GetColumnValue<long?>(ItemNumEntityColumn); set => SetColumnValue(ItemNumEntityColumn, value); }
        public decimal? Quantity { get => GetColumnValue<decimal?>(QuantityEntityColumn); set => SetColumnValue(QuantityEntityColumn, value); }
        public decimal? Cost { get => GetColumnValue<decimal?>(CostEntityColumn); set => SetColumnValue(CostEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public POHeader POHeader { get => GetParent<POHeader>(EntityRelations.POHeader_PODetail); set => SetParent(EntityRelations.POHeader_PODetail, value); }
        /// <summary>
        /// Both parents are resolved by relation name through GetParent. Assigning one goes through
        /// SetParent and the relation defined in EntityRelations.
        /// </summary>
        public Inventory Inventory { get => GetParent<Inventory>(EntityRelations.Inventory_PODetail); set => SetParent(EntityRelations.Inventory_PODetail, value); }
    }

    public partial class PODetail : PODetailDataRow
    {
        /// <summary>
        /// The public constructor takes the builder from the owning table, and the class is partial
        /// so other files can add members.
        /// </summary>
        public PODetail(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
