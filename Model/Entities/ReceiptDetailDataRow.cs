// Generated: columns and relations of entity ReceiptDetail (table receiptdetail).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// ReceiptDetail rows hold a Quantity and Price under one ReceiptHeaderId, plus category,
    /// employee, serial and return references. Each column is read and written through a static
    /// descriptor, and parents come from relations named in EntityRelations.
    /// </summary>
    public abstract class ReceiptDetailDataRow : Entity
    {
        protected ReceiptDetailDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Id is the only column flagged true and the only property exposed as a non-nullable long.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceiptDetail), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ReceiptDetail), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn ReceiptHeaderIdEntityColumn = new EntityColumn(typeof(ReceiptDetail), "ReceiptHeaderId", typeof(long), false);
        /// <summary>
        /// CategoryCode is stored as a string, while EmployeeId, InvSNId and ReturnDetailId are
        /// long columns exposed as long?.
        /// </summary>
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(ReceiptDetail), "CategoryCode", typeof(string), false);
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(ReceiptDetail), "EmployeeId", typeof(long), false);
        public static readonly EntityColumn InvSNIdEntityColumn = new EntityColumn(typeof(ReceiptDetail), "InvSNId", typeof(long), false);
        public static readonly EntityColumn ReturnDetailIdEntityColumn = new EntityColumn(typeof(ReceiptDetail), "ReturnDetailId", typeof(long), false);
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(ReceiptDetail), "Quantity", typeof(decimal), false);
        /// <summary>
        /// Quantity and Price are decimal columns exposed as decimal?. Each can read back null
        /// independently of the other.
        /// </summary>
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(ReceiptDetail), "Price", typeof(decimal), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(ReceiptDetail), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? ReceiptHeaderId { get => GetColumnValue<long?>(ReceiptHeaderIdEntityColumn); set => SetColumnValue(ReceiptHeaderIdEntityColumn, value); }
        public string CategoryCode { get => GetColumnValue<string>(CategoryCodeEntityColumn); set => SetColumnValue(CategoryCodeEntityColumn, value); }
        public long? EmployeeId { get => GetColumnValue<long?>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long? InvSNId { get => GetColumnValue<long?>(InvSNIdEntityColumn); set => SetColumnValue(InvSNIdEntityColumn, value); }
        public long? ReturnDetailId { get => GetColumnValue<long?>(ReturnDetailIdEntityColumn); set => SetColumnValue(ReturnDetailIdEntityColumn, value); }
        public decimal? Quantity { get => GetColumnValue<decimal?>(QuantityEntityColumn); set => SetColumnValue(QuantityEntityColumn, value); }
        public decimal? Price { get => GetColumnValue<decimal?>(PriceEntityColumn); set => SetColumnValue(PriceEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// There are five parent navigations, each resolved by relation name. The columns each one
        /// joins on are defined in EntityRelations, not here.
        /// </summary>
        public ReceiptHeader ReceiptHeader { get => GetParent<ReceiptHeader>(EntityRelations.ReceiptHeader_ReceiptDetail); set => SetParent(EntityRelations.ReceiptHeader_ReceiptDetail, value); }
        public Categories Categories { get => GetParent<Categories>(EntityRelations.Categories_ReceiptDetail); set => SetParent(EntityRelations.Categories_ReceiptDetail, value); }
        public Employee Employee { get => GetParent<Employee>(EntityRelations.Employee_ReceiptDetail); set => SetParent(EntityRelations.Employee_ReceiptDetail, value); }
        public InvSN InvSN { get => GetParent<InvSN>(EntityRelations.InvSN_ReceiptDetail); set => SetParent(EntityRelations.InvSN_ReceiptDetail, value); }
        /// <summary>
        /// This self relation returns another ReceiptDetail row through
        /// ReceiptDetail_ReceiptDetail, and SetParent changes that link.
        /// </summary>
        public ReceiptDetail ReceiptDetail { get => GetParent<ReceiptDetail>(EntityRelations.ReceiptDetail_ReceiptDetail); set => SetParent(EntityRelations.ReceiptDetail_ReceiptDetail, value); }
    }

    public partial class ReceiptDetail : ReceiptDetailDataRow
    {
        /// <summary>
        /// The public constructor receives the builder from the owning table. The class is partial
        /// so other files can extend it.
        /// </summary>
        public ReceiptDetail(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
