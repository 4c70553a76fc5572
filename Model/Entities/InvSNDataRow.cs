// Generated: columns and relations of entity InvSN (table invsn).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Abstract base that holds the column descriptors and accessors of an InvSN row. InvSN's
    /// factory and display texts read and write the row through these members.
    /// </summary>
    public abstract class InvSNDataRow : Entity
    {
        /// <summary>
        /// Protected because only the derived InvSN constructor calls it.
        /// </summary>
        protected InvSNDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Key column (last argument true), and the column InvSN.Create hands to GenerateId. Every
        /// other descriptor in this class passes false.
        /// </summary>
        public static readonly EntityColumn InvSNIdEntityColumn = new EntityColumn(typeof(InvSN), "InvSNId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvSN), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(InvSN), "ItemNum", typeof(long), false);
        public static readonly EntityColumn InvStoreQuantityIdEntityColumn = new EntityColumn(typeof(InvSN), "InvStoreQuantityId", typeof(long), false);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(InvSN), "InvGroupId", typeof(long), false);
        public static readonly EntityColumn SnEntityColumn = new EntityColumn(typeof(InvSN), "Sn", typeof(string), false);
        /// <summary>
        /// CustomerCode is declared as a string, unlike the long ids beside it. The Customer parent
        /// below is found through EntityRelations.Customer_InvSN.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(InvSN), "CustomerCode", typeof(string), false);
        /// <summary>
        /// ReceiptDetailId, ReturnReceiptDetailId, ReceivingDetailId and TransferDetailId are four
        /// separate nullable columns. One serial-number row can therefore point to a receipt, a
        /// return, a receiving and a transfer detail at the same time.
        /// </summary>
        public static readonly EntityColumn ReceiptDetailIdEntityColumn = new EntityColumn(typeof(InvSN), "ReceiptDetailId", typeof(long), false);
        public static readonly EntityColumn ReturnReceiptDetailIdEntityColumn = new EntityColumn(typeof(InvSN), "ReturnReceiptDetailId", typeof(long), false);
        public static readonly EntityColumn ReceivingDetailIdEntityColumn = new EntityColumn(typeof(InvSN), "ReceivingDetailId", typeof(long), false);
        public static readonly EntityColumn TransferDetailIdEntityColumn = new EntityColumn(typeof(InvSN), "TransferDetailId", typeof(long), false);
        /// <summary>
        /// Of the three dates, only ReceiveDate is filled in by InvSN.Create. SaleDate and
        /// ModifyDate are left to other code.
        /// </summary>
        public static readonly EntityColumn ReceiveDateEntityColumn = new EntityColumn(typeof(InvSN), "ReceiveDate", typeof(DateTime), false);
        public static readonly EntityColumn SaleDateEntityColumn = new EntityColumn(typeof(InvSN), "SaleDate", typeof(DateTime), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(InvSN), "ModifyDate", typeof(DateTime), false);
        /// <summary>
        /// Id is read as a non-nullable long. The remaining value columns are read through nullable
        /// types, even though their descriptors name the plain type.
        /// </summary>
        public long InvSNId { get => GetColumnValue<long>(InvSNIdEntityColumn); set => SetColumnValue(InvSNIdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? ItemNum { get => GetColumnValue<long?>(ItemNumEntityColumn); set => SetColumnValue(ItemNumEntityColumn, value); }
        public long? InvStoreQuantityId { get => GetColumnValue<long?>(InvStoreQuantityIdEntityColumn); set => SetColumnValue(InvStoreQuantityIdEntityColumn, value); }
        public long? InvGroupId { get => GetColumnValue<long?>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public string Sn { get => GetColumnValue<string>(SnEntityColumn); set => SetColumnValue(SnEntityColumn, value); }
        public string CustomerCode { get => GetColumnValue<string>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public long? ReceiptDetailId { get => GetColumnValue<long?>(ReceiptDetailIdEntityColumn); set => SetColumnValue(ReceiptDetailIdEntityColumn, value); }
        public long? ReturnReceiptDetailId { get => GetColumnValue<long?>(ReturnReceiptDetailIdEntityColumn); set => SetColumnValue(ReturnReceiptDetailIdEntityColumn, value); }
        public long? ReceivingDetailId { get => GetColumnValue<long?>(ReceivingDetailIdEntityColumn); set => SetColumnValue(ReceivingDetailIdEntityColumn, value); }
        public long? TransferDetailId { get => GetColumnValue<long?>(TransferDetailIdEntityColumn); set => SetColumnValue(TransferDetailIdEntityColumn, value); }
        public DateTime? ReceiveDate { get => GetColumnValue<DateTime?>(ReceiveDateEntityColumn); set => SetColumnValue(ReceiveDateEntityColumn, value); }
        public DateTime? SaleDate { get => GetColumnValue<DateTime?>(SaleDateEntityColumn); set => SetColumnValue(SaleDateEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Each parent getter calls GetParent with a relation named in EntityRelations, and each
        /// setter calls SetParent with the same relation. The display texts in InvSN walk these
        /// properties.
        /// </summary>
        public Inventory Inventory { get => GetParent<Inventory>(EntityRelations.Inventory_InvSN); set => SetParent(EntityRelations.Inventory_InvSN, value); }
        public InvStoreQuantity InvStoreQuantity { get => GetParent<InvStoreQuantity>(EntityRelations.InvStoreQuantity_InvSN); set => SetParent(EntityRelations.InvStoreQuantity_InvSN, value); }
        public Customer Customer { get => GetParent<Customer>(EntityRelations.Customer_InvSN); set => SetParent(EntityRelations.Customer_InvSN, value); }
        /// <summary>
        /// There are two relations to ReceiptDetail. ReceiptDetail uses ReceiptDetail_InvSN and
        /// ReceiptDetail_1 uses ReceiptDetail_InvSN1. Which of the two receipt-detail id columns
        /// each one follows is defined in EntityRelations.
        /// </summary>
        public ReceiptDetail ReceiptDetail { get => GetParent<ReceiptDetail>(EntityRelations.ReceiptDetail_InvSN); set => SetParent(EntityRelations.ReceiptDetail_InvSN, value); }
        public ReceiptDetail ReceiptDetail_1 { get => GetParent<ReceiptDetail>(EntityRelations.ReceiptDetail_InvSN1); set => SetParent(EntityRelations.ReceiptDetail_InvSN1, value); }
        /// <summary>
        /// The receiving-detail parent. InvSN.Create sets its id column, ReceivingDetailId, when a
        /// serial number is created.
        /// </summary>
        public ReceivingDetail ReceivingDetail { get => GetParent<ReceivingDetail>(EntityRelations.ReceivingDetail_InvSN); set => SetParent(EntityRelations.ReceivingDetail_InvSN, value); }
        public TransferDetail TransferDetail { get => GetParent<TransferDetail>(EntityRelations.TransferDetail_InvSN); set => SetParent(EntityRelations.TransferDetail_InvSN, value); }
    }

    public partial class InvSN : InvSNDataRow
    {
        /// <summary>
        /// Only passes the builder up through InvSNDataRow to Entity.
        /// </summary>
        public InvSN(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
