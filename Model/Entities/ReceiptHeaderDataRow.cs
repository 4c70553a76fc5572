// Generated: columns and relations of entity ReceiptHeader (table receiptheader).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// ReceiptHeader rows hold a receipt's number, location, customer, people and dates as ten
    /// columns behind static descriptors. Five parents are reachable through named relations,
    /// including two separate Employee links and one to another ReceiptHeader.
    /// </summary>
    public abstract class ReceiptHeaderDataRow : Entity
    {
        protected ReceiptHeaderDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Id is flagged true and read as a non-nullable long. Every other header column may read
        /// back null.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceiptHeader), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ReceiptHeader), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn ReceiptNumEntityColumn = new EntityColumn(typeof(ReceiptHeader), "ReceiptNum", typeof(string), false);
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(ReceiptHeader), "LocationId", typeof(long), false);
        /// <summary>
        /// CustomerCode is a string column, unlike LocationId, CreatedBy, VoidBy and OrigRecId,
        /// which are long columns exposed as long?.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(ReceiptHeader), "CustomerCode", typeof(string), false);
        /// <summary>
        /// CreatedBy and VoidBy are separate long columns. A row can have one, both or neither set.
        /// </summary>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ReceiptHeader), "CreatedBy", typeof(long), false);
        public static readonly EntityColumn VoidByEntityColumn = new EntityColumn(typeof(ReceiptHeader), "VoidBy", typeof(long), false);
        public static readonly EntityColumn OrigRecIdEntityColumn = new EntityColumn(typeof(ReceiptHeader), "OrigRecId", typeof(long), false);
        /// <summary>
        /// ReceiptDate and ModifyDate are declared DateTime and exposed as DateTime?, so neither is
        /// guaranteed to hold a value.
        /// </summary>
        public static readonly EntityColumn ReceiptDateEntityColumn = new EntityColumn(typeof(ReceiptHeader), "ReceiptDate", typeof(DateTime), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(ReceiptHeader), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string ReceiptNum { get => GetColumnValue<string>(ReceiptNumEntityColumn); set => SetColumnValue(ReceiptNumEntityColumn, value); }
        public long? LocationId { get => GetColumnValue<long?>(LocationIdEntityColumn); set => SetColumnValue(LocationIdEntityColumn, value); }
        public string CustomerCode { get => GetColumnValue<string>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public long? CreatedBy { get => GetColumnValue<long?>(CreatedByEntityColumn); set => SetColumnValue(CreatedByEntityColumn, value); }
        public long? VoidBy { get => GetColumnValue<long?>(VoidByEntityColumn); set => SetColumnValue(VoidByEntityColumn, value); }
        public long? OrigRecId { get => GetColumnValue<long?>(OrigRecIdEntityColumn); set => SetColumnValue(OrigRecIdEntityColumn, value); }
        public DateTime? ReceiptDate { get => GetColumnValue<DateTime?>(ReceiptDateEntityColumn); set => SetColumnValue(ReceiptDateEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// CompanyLocation, Customer and the other parents are each looked up through GetParent
        /// with their own relation name.
        /// </summary>
        public CompanyLocation CompanyLocation { get => GetParent<CompanyLocation>(EntityRelations.CompanyLocation_ReceiptHeader); set => SetParent(EntityRelations.CompanyLocation_ReceiptHeader, value); }
        public Customer Customer { get => GetParent<Customer>(EntityRelations.Customer_ReceiptHeader); set => SetParent(EntityRelations.Customer_ReceiptHeader, value); }
        public Employee Employee { get => GetParent<Employee>(EntityRelations.Employee_ReceiptHeader); set => SetParent(EntityRelations.Employee_ReceiptHeader, value); }
        /// <summary>
        /// Employee and Employee_1 both return Employee rows, but through two different relations,
        /// Employee_ReceiptHeader and Employee_ReceiptHeader1. Setting one does not change the
        /// other, and which column each relation uses is fixed in EntityRelations.
        /// </summary>
        public Employee Employee_1 { get => GetParent<Employee>(EntityRelations.Employee_ReceiptHeader1); set => SetParent(EntityRelations.Employee_ReceiptHeader1, value); }
        /// <summary>
        /// This self relation returns another ReceiptHeader row through
        /// ReceiptHeader_ReceiptHeader, not this row.
        /// </summary>
        public ReceiptHeader ReceiptHeader { get => GetParent<ReceiptHeader>(EntityRelations.ReceiptHeader_ReceiptHeader); set => SetParent(EntityRelations.ReceiptHeader_ReceiptHeader, value); }
    }

    public partial class ReceiptHeader : ReceiptHeaderDataRow
    {
        /// <summary>
        /// The concrete partial class is the type typeof(ReceiptHeader) names. Its public
        /// constructor takes the builder supplied by the table.
        /// </summary>
        public ReceiptHeader(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
