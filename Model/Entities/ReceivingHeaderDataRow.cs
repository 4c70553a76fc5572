// Generated: columns and relations of entity ReceivingHeader (table receivingheader).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Header row that ReceivingDetail rows reference through the ReceivingHeader_ReceivingDetail
    /// relation; from here it links upward to a company location, an employee, a purchase order
    /// header and a vendor.
    /// </summary>
    public abstract class ReceivingHeaderDataRow : Entity
    {
        protected ReceivingHeaderDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceivingHeader), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ReceivingHeader), "CompanyCode", typeof(long), false);
        /// <summary>
        /// ReceivingNum is a string column, so it can carry leading zeros or letters and is
        /// compared as text, not as a number.
        /// </summary>
        public static readonly EntityColumn ReceivingNumEntityColumn = new EntityColumn(typeof(ReceivingHeader), "ReceivingNum", typeof(string), false);
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(ReceivingHeader), "LocationId", typeof(long), false);
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(ReceivingHeader), "EmployeeId", typeof(long), false);
        public static readonly EntityColumn POHeaderIdEntityColumn = new EntityColumn(typeof(ReceivingHeader), "POHeaderId", typeof(long), false);
        /// <summary>
        /// VendorCode is a string, matching the string key of the Vendor table, while location,
        /// employee and purchase order are referenced by long ids.
        /// </summary>
        public static readonly EntityColumn VendorCodeEntityColumn = new EntityColumn(typeof(ReceivingHeader), "VendorCode", typeof(string), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(ReceivingHeader), "ModifyDate", typeof(DateTime), false);
        /// <summary>
        /// Only column constructed with true; it stays a non-nullable long while every other long
        /// here reads as long?.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string ReceivingNum { get => GetColumnValue<string>(ReceivingNumEntityColumn); set => SetColumnValue(ReceivingNumEntityColumn, value); }
        /// <summary>
        /// LocationId, EmployeeId and POHeaderId are nullable, so a header can exist before any of
        /// them is assigned; an unset id reads back as null, not zero.
        /// </summary>
        public long? LocationId { get => GetColumnValue<long?>(LocationIdEntityColumn); set => SetColumnValue(LocationIdEntityColumn, value); }
        public long? EmployeeId { get => GetColumnValue<long?>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long? POHeaderId { get => GetColumnValue<long?>(POHeaderIdEntityColumn); set => SetColumnValue(POHeaderIdEntityColumn, value); }
        public string VendorCode { get => GetColumnValue<string>(VendorCodeEntityColumn); set => SetColumnValue(VendorCodeEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Each of these four parent properties reads and writes through its own named relation in
        /// EntityRelations; assigning one goes through SetParent and does not touch the id columns
        /// directly in this class.
        /// </summary>
        public CompanyLocation CompanyLocation { get => GetParent<CompanyLocation>(EntityRelations.CompanyLocation_ReceivingHeader); set => SetParent(EntityRelations.CompanyLocation_ReceivingHeader, value); }
        public Employee Employee { get => GetParent<Employee>(EntityRelations.Employee_ReceivingHeader); set => SetParent(EntityRelations.Employee_ReceivingHeader, value); }
        public POHeader POHeader { get => GetParent<POHeader>(EntityRelations.POHeader_ReceivingHeader); set => SetParent(EntityRelations.POHeader_ReceivingHeader, value); }
        public Vendor Vendor { get => GetParent<Vendor>(EntityRelations.Vendor_ReceivingHeader); set => SetParent(EntityRelations.Vendor_ReceivingHeader, value); }
    }

    public partial class ReceivingHeader : ReceivingHeaderDataRow
    {
        public ReceivingHeader(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
