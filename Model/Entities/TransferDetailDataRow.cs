// Generated: columns and relations of entity TransferDetail (table transferdetail).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Line of a transfer: an item and quantity under a TransferHeader, with InvSN children.
    /// </summary>
    public abstract class TransferDetailDataRow : Entity
    {
        protected TransferDetailDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Only column built with true; TransferDetail.Create passes it to GenerateId.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransferDetail), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransferDetail), "CompanyCode", typeof(long), false);
        /// <summary>
        /// TransferId is named like TransferHeader's own key column, TransferId, which is not an Id
        /// column.
        /// </summary>
        public static readonly EntityColumn TransferIdEntityColumn = new EntityColumn(typeof(TransferDetail), "TransferId", typeof(long), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(TransferDetail), "ItemNum", typeof(long), false);
        /// <summary>
        /// Declared decimal, though the factory only feeds it whole numbers from a long.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(TransferDetail), "Quantity", typeof(decimal), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(TransferDetail), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? TransferId { get => GetColumnValue<long?>(TransferIdEntityColumn); set => SetColumnValue(TransferIdEntityColumn, value); }
        public long? ItemNum { get => GetColumnValue<long?>(ItemNumEntityColumn); set => SetColumnValue(ItemNumEntityColumn, value); }
        /// <summary>
        /// Nullable; a line with no quantity reads null, so sums over lines need GetValueOrDefault
        /// or a null check.
        /// </summary>
        public decimal? Quantity { get => GetColumnValue<decimal?>(QuantityEntityColumn); set => SetColumnValue(QuantityEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Parent header through TransferHeader_TransferDetail, the same relation that
        /// TransferHeader.TransferDetails lists, so a line set here falls on the child side of that
        /// list.
        /// </summary>
        public TransferHeader TransferHeader { get => GetParent<TransferHeader>(EntityRelations.TransferHeader_TransferDetail); set => SetParent(EntityRelations.TransferHeader_TransferDetail, value); }
        public Inventory Inventory { get => GetParent<Inventory>(EntityRelations.Inventory_TransferDetail); set => SetParent(EntityRelations.Inventory_TransferDetail, value); }
        /// <summary>
        /// InvSN children fetched with GetChildren on each read; there is no setter, so they change
        /// from the InvSN side.
        /// </summary>
        public EntityList<InvSN> InvSNs => GetChildren<InvSN>(EntityRelations.TransferDetail_InvSN);
    }

    public partial class TransferDetail : TransferDetailDataRow
    {
        public TransferDetail(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
