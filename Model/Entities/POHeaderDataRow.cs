// Generated: columns and relations of entity POHeader (table poheader).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// POHeader rows hold a purchase-order header as ten columns, each with a static descriptor and
    /// a typed property over the underlying row. Five parent rows are reachable through relations
    /// named in EntityRelations.
    /// </summary>
    public abstract class POHeaderDataRow : Entity
    {
        protected POHeaderDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Id is the only column flagged true and the only property exposed as a non-nullable long.
        /// All other header columns may read back null.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(POHeader), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(POHeader), "CompanyCode", typeof(long), false);
        /// <summary>
        /// PONum and VendorCode are stored as strings. AddressId, LocationId, EmployeeId and
        /// WebOrderId are long columns exposed as long?.
        /// </summary>
        public static readonly EntityColumn PONumEntityColumn = new EntityColumn(typeof(POHeader), "PONum", typeof(string), false);
        public static readonly EntityColumn VendorCodeEntityColumn = new EntityColumn(typeof(POHeader), "VendorCode", typeof(string), false);
        public static readonly EntityColumn AddressIdEntityColumn = new EntityColumn(typeof(POHeader), "AddressId", typeof(long), false);
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(POHeader), "LocationId", typeof(long), false);
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(POHeader), "EmployeeId", typeof(long), false);
        public static readonly EntityColumn WebOrderIdEntityColumn = new EntityColumn(typeof(POHeader), "WebOrderId", typeof(long), false);
        /// <summary>
        /// OrderDateTime and ModifyDate are declared DateTime but exposed as DateTime?, so a header
        /// can have no order date set.
        /// </summary>
        public static readonly EntityColumn OrderDateTimeEntityColumn = new EntityColumn(typeof(POHeader), "OrderDateTime", typeof(DateTime), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(POHeader), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string PONum { get => GetColumnValue<string>(PONumEntityColumn); set => SetColumnValue(PONumEntityColumn, value); }
        public string VendorCode { get => GetColumnValue<string>(VendorCodeEntityColumn); set => SetColumnValue(VendorCodeEntityColumn, value); }
        public long? AddressId { get => GetColumnValue<long?>(AddressIdEntityColumn); set => SetColumnValue(AddressIdEntityColumn, value); }
        public long? LocationId { get => GetColumnValue<long?>(LocationIdEntityColumn); set => SetColumnValue(LocationIdEntityColumn, value); }
        public long? EmployeeId { get => GetColumnValue<long?>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long? WebOrderId { get => GetColumnValue<long?>(WebOrderIdEntityColumn); set => SetColumnValue(WebOrderIdEntityColumn, value); }
        public DateTime? OrderDateTime { get => GetColumnValue<DateTime?>(OrderDateTimeEntityColumn); set => SetColumnValue(OrderDateTimeEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Each parent comes from its own relation, and the columns it joins on are set in
        /// EntityRelations. Addresses returns a single Addresses row, not a list, despite the
        /// plural name.
        /// </summary>
        public Addresses Addresses { get => GetParent<Addresses>(EntityRelations.Addresses_POHeader); set => SetParent(EntityRelations.Addresses_POHeader, value); }
        public CompanyLocation CompanyLocation { get => GetParent<CompanyLocation>(EntityRelations.CompanyLocation_POHeader); set => SetParent(EntityRelations.CompanyLocation_POHeader, value); }
        public Employee Employee { get => GetParent<Employee>(EntityRelations.Employee_POHeader); set => SetParent(EntityRelations.Employee_POHeader, value); }
        public Vendor Vendor { get => GetParent<Vendor>(EntityRelations.Vendor_POHeader); set => SetParent(EntityRelations.Vendor_POHeader, value); }
        /// <summary>
        /// The WebOrderHeader parent works like the others. It returns null or a row depending on
        /// what GetParent finds for WebOrderHeader_POHeader.
        /// </summary>
        public WebOrderHeader WebOrderHeader { get => GetParent<WebOrderHeader>(EntityRelations.WebOrderHeader_POHeader); set => SetParent(EntityRelations.WebOrderHeader_POHeader, value); }
    }

    public partial class POHeader : POHeaderDataRow
    {
        /// <summary>
        /// The concrete partial class is what typeof(POHeader) names in the descriptors. Its public
        /// constructor receives the builder from the table.
        /// </summary>
        public POHeader(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
