// Generated: columns and relations of entity ReceivingDetail (table receivingdetail).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Abstract row type for receiving detail lines; the concrete ReceivingDetail below adds only
    /// the public constructor, and because it is partial, other partial files can extend it.
    /// </summary>
    public abstract class ReceivingDetailDataRow : Entity
    {
        protected ReceivingDetailDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Static and shared by every row; the property accessors pass it to GetColumnValue and
        /// SetColumnValue to find the column. It is the only column built with true as its last
        /// argument, and the only one exposed as a non-nullable long.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceivingDetail), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ReceivingDetail), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn ReceivingHeaderIdEntityColumn = new EntityColumn(typeof(ReceivingDetail), "ReceivingHeaderId", typeof(long), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(ReceivingDetail), "ItemNum", typeof(long), false);
        /// <summary>
        /// Declared as decimal, so a quantity can hold fractions, unlike the long item and header
        /// ids.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(ReceivingDetail), "Quantity", typeof(decimal), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(ReceivingDetail), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        /// <summary>
        /// Nullable, so a row with no company code reads as null; callers must check HasValue
        /// before using the number.
        /// </summary>
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? ReceivingHeaderId { get => GetColumnValue<long?>(ReceivingHeaderIdEntityColumn); set => SetColumnValue(ReceivingHeaderIdEntityColumn, value); }
        public long? ItemNum { get => GetColumnValue<long?>(ItemNumEntityColumn); set => SetColumnValue(ItemNumEntityColumn, value); }
        public decimal? Quantity { get => GetColumnValue<decimal?>(QuantityEntityColumn); set => SetColumnValue(QuantityEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Navigation to the owning receiving header through the ReceivingHeader_ReceivingDetail
        /// relation; the setter hands the new parent to SetParent and does not write
        /// ReceivingHeaderId in this class.
        /// </summary>
        public ReceivingHeader ReceivingHeader { get => GetParent<ReceivingHeader>(EntityRelations.ReceivingHeader_ReceivingDetail); set => SetParent(EntityRelations.ReceivingHeader_ReceivingDetail, value); }
        public Inventory Inventory { get => GetParent<Inventory>(EntityRelations.Inventory_ReceivingDetail); set => SetParent(EntityRelations.Inventory_ReceivingDetail, value); }
    }

    public partial class ReceivingDetail : ReceivingDetailDataRow
    {
        public ReceivingDetail(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
