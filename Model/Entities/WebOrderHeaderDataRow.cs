// Generated: columns and relations of entity WebOrderHeader (table weborderheader).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Stores nothing itself: each property forwards to the entity's row through a static
    /// EntityColumn, or to a parent or child set through an EntityRelations object. The descriptors
    /// name typeof(WebOrderHeader), the concrete class, not this abstract base.
    /// </summary>
    public abstract class WebOrderHeaderDataRow : Entity
    {
        /// <summary>
        /// Protected, so the DataRowBuilder reaches Entity only through a subclass such as
        /// WebOrderHeader.
        /// </summary>
        protected WebOrderHeaderDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// The descriptors are static and shared by every header. The name string in each one
        /// identifies the column, not the property name. WebOrderHeaderMetadata repeats
        /// "CompanyCode", "IsShipped" and "ReadyToShip" as constants that must stay equal to these.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WebOrderHeader), "Id", typeof(long), true);
        /// <summary>
        /// WebOrderHeader.Create fills this from Validation.LoginClientCore.CompanyCode, so new
        /// headers carry the logged-in company.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WebOrderHeader), "CompanyCode", typeof(long), false);
        /// <summary>
        /// OrderNumber and OrderGUID are strings, so sorting by OrderNumber is text order: "100"
        /// comes before "99".
        /// </summary>
        public static readonly EntityColumn OrderNumberEntityColumn = new EntityColumn(typeof(WebOrderHeader), "OrderNumber", typeof(string), false);
        public static readonly EntityColumn OrderGUIDEntityColumn = new EntityColumn(typeof(WebOrderHeader), "OrderGUID", typeof(string), false);
        public static readonly EntityColumn OrderDateEntityColumn = new EntityColumn(typeof(WebOrderHeader), "OrderDate", typeof(DateTime), false);
        public static readonly EntityColumn WebCustomerIdEntityColumn = new EntityColumn(typeof(WebOrderHeader), "WebCustomerId", typeof(string), false);
        /// <summary>
        /// CustomerCode is text while EmployeeId and InvGroupId are numbers. The Customer, Employee
        /// and InvGroup properties navigate through relations rather than through these values.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(WebOrderHeader), "CustomerCode", typeof(string), false);
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(WebOrderHeader), "EmployeeId", typeof(long), false);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(WebOrderHeader), "InvGroupId", typeof(long), false);
        /// <summary>
        /// IsAssigned, IsShipped and ReadyToShip are independent flags, and nothing here sets one
        /// when another changes. ReadyToShip can therefore stay true after IsShipped turns true.
        /// </summary>
        public static readonly EntityColumn IsAssignedEntityColumn = new EntityColumn(typeof(WebOrderHeader), "IsAssigned", typeof(bool), false);
        public static readonly EntityColumn IsShippedEntityColumn = new EntityColumn(typeof(WebOrderHeader), "IsShipped", typeof(bool), false);
        public static readonly EntityColumn ReadyToShipEntityColumn = new EntityColumn(typeof(WebOrderHeader), "ReadyToShip", typeof(bool), false);
        /// <summary>
        /// ShippedOn and ShippedVia are not tied to IsShipped here. Create sets ShippedVia to an
        /// empty string, so a new header reads "" rather than null.
        /// </summary>
        public static readonly EntityColumn ShippedOnEntityColumn = new EntityColumn(typeof(WebOrderHeader), "ShippedOn", typeof(DateTime), false);
        public static readonly EntityColumn ShippedViaEntityColumn = new EntityColumn(typeof(WebOrderHeader), "ShippedVia", typeof(string), false);
        public static readonly EntityColumn ShippingMethodEntityColumn = new EntityColumn(typeof(WebOrderHeader), "ShippingMethod", typeof(string), false);
        /// <summary>
        /// One tracking number per header. The WebOrderShippings children each carry their own
        /// TrackingNumber and ShippedOn, and nothing here keeps this value in step with them.
        /// </summary>
        public static readonly EntityColumn ShippingTrackingNumberEntityColumn = new EntityColumn(typeof(WebOrderHeader), "ShippingTrackingNumber", typeof(string), false);
        /// <summary>
        /// ShippingCost, SubTotal, Tax and Total are stored separately and none is computed here.
        /// With SubTotal 100, Tax 8 and ShippingCost 5, Total holds whatever was written, not 113
        /// unless a caller stores it.
        /// </summary>
        public static readonly EntityColumn ShippingCostEntityColumn = new EntityColumn(typeof(WebOrderHeader), "ShippingCost", typeof(decimal), false);
        public static readonly EntityColumn SubTotalEntityColumn = new EntityColumn(typeof(WebOrderHeader), "SubTotal", typeof(decimal), false);
        public static readonly EntityColumn TaxEntityColumn = new EntityColumn(typeof(WebOrderHeader), "Tax", typeof(decimal), false);
        public static readonly EntityColumn TotalEntityColumn = new EntityColumn(typeof(WebOrderHeader), "Total", typeof(decimal), false);
        /// <summary>
        /// Customer contact and address are kept as plain text on the header, apart from any
        /// Addresses rows the two Addresses parents point to.
        /// </summary>
        public static readonly EntityColumn CustomerNameEntityColumn = new EntityColumn(typeof(WebOrderHeader), "CustomerName", typeof(string), false);
        public static readonly EntityColumn CustomerPhoneEntityColumn = new EntityColumn(typeof(WebOrderHeader), "CustomerPhone", typeof(string), false);
        public static readonly EntityColumn CustomerEmailEntityColumn = new EntityColumn(typeof(WebOrderHeader), "CustomerEmail", typeof(string), false);
        public static readonly EntityColumn CustomerAddress1EntityColumn = new EntityColumn(typeof(WebOrderHeader), "CustomerAddress1", typeof(string), false);
        public static readonly EntityColumn CustomerAddress2EntityColumn = new EntityColumn(typeof(WebOrderHeader), "CustomerAddress2", typeof(string), false);
        public static readonly EntityColumn CustomerCityEntityColumn = new EntityColumn(typeof(WebOrderHeader), "CustomerCity", typeof(string), false);
        public static readonly EntityColumn CustomerStateEntityColumn = new EntityColumn(typeof(WebOrderHeader), "CustomerState", typeof(string), false);
        public static readonly EntityColumn CustomerZipEntityColumn = new EntityColumn(typeof(WebOrderHeader), "CustomerZip", typeof(string), false);
        public static readonly EntityColumn CustomerCountryEntityColumn = new EntityColumn(typeof(WebOrderHeader), "CustomerCountry", typeof(string), false);
        /// <summary>
        /// Two numeric address keys, shipping and billing. Each Addresses property below follows
        /// its own relation, so the pair can point at different rows.
        /// </summary>
        public static readonly EntityColumn ShippingAddressIdEntityColumn = new EntityColumn(typeof(WebOrderHeader), "ShippingAddressId", typeof(long), false);
        public static readonly EntityColumn BillingAddressIdEntityColumn = new EntityColumn(typeof(WebOrderHeader), "BillingAddressId", typeof(long), false);
        /// <summary>
        /// Per-address name and phone, stored as text beside the address keys.
        /// </summary>
        public static readonly EntityColumn ShippingCustomerNameEntityColumn = new EntityColumn(typeof(WebOrderHeader), "ShippingCustomerName", typeof(string), false);
        public static readonly EntityColumn ShippingPhoneEntityColumn = new EntityColumn(typeof(WebOrderHeader), "ShippingPhone", typeof(string), false);
        public static readonly EntityColumn BillingCustomerNameEntityColumn = new EntityColumn(typeof(WebOrderHeader), "BillingCustomerName", typeof(string), false);
        public static readonly EntityColumn BillingPhoneEntityColumn = new EntityColumn(typeof(WebOrderHeader), "BillingPhone", typeof(string), false);
        public static readonly EntityColumn LocaleEntityColumn = new EntityColumn(typeof(WebOrderHeader), "Locale", typeof(string), false);
        /// <summary>
        /// Payment details are stored only as text. CardNumberLast4 is an ordinary string with no
        /// length rule in this class.
        /// </summary>
        public static readonly EntityColumn PaymentMethodEntityColumn = new EntityColumn(typeof(WebOrderHeader), "PaymentMethod", typeof(string), false);
        public static readonly EntityColumn CardTypeEntityColumn = new EntityColumn(typeof(WebOrderHeader), "CardType", typeof(string), false);
        public static readonly EntityColumn NameOnCardEntityColumn = new EntityColumn(typeof(WebOrderHeader), "NameOnCard", typeof(string), false);
        public static readonly EntityColumn CardNumberLast4EntityColumn = new EntityColumn(typeof(WebOrderHeader), "CardNumberLast4", typeof(string), false);
        public static readonly EntityColumn OrderNotesEntityColumn = new EntityColumn(typeof(WebOrderHeader), "OrderNotes", typeof(string), false);
        /// <summary>
        /// Not updated by any setter here; it changes only when something writes it.
        /// </summary>
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(WebOrderHeader), "ModifyDate", typeof(DateTime), false);
        /// <summary>
        /// Only Id is read as a non-nullable long, and only its descriptor passes true as the last
        /// argument. Create fills it with pm.GenerateId before the header is added to the manager.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        /// <summary>
        /// The descriptors declare non-nullable types (long, bool, decimal, DateTime), but the
        /// properties from here on are nullable, so callers must handle null.
        /// </summary>
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string OrderNumber { get => GetColumnValue<string>(OrderNumberEntityColumn); set => SetColumnValue(OrderNumberEntityColumn, value); }
        public string OrderGUID { get => GetColumnValue<string>(OrderGUIDEntityColumn); set => SetColumnValue(OrderGUIDEntityColumn, value); }
        public DateTime? OrderDate { get => GetColumnValue<DateTime?>(OrderDateEntityColumn); set => SetColumnValue(OrderDateEntityColumn, value); }
        public string WebCustomerId { get => GetColumnValue<string>(WebCustomerIdEntityColumn); set => SetColumnValue(WebCustomerIdEntityColumn, value); }
        public string CustomerCode { get => GetColumnValue<string>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public long? EmployeeId { get => GetColumnValue<long?>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long? InvGroupId { get => GetColumnValue<long?>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        /// <summary>
        /// Create sets these flags to false, but the type allows null. IsAssigned == true is false
        /// for both null and false, while IsAssigned == false is true only for false.
        /// </summary>
        public bool? IsAssigned { get => GetColumnValue<bool?>(IsAssignedEntityColumn); set => SetColumnValue(IsAssignedEntityColumn, value); }
        public bool? IsShipped { get => GetColumnValue<bool?>(IsShippedEntityColumn); set => SetColumnValue(IsShippedEntityColumn, value); }
        public bool? ReadyToShip { get => GetColumnValue<bool?>(ReadyToShipEntityColumn); set => SetColumnValue(ReadyToShipEntityColumn, value); }
        public DateTime? ShippedOn { get => GetColumnValue<DateTime?>(ShippedOnEntityColumn); set => SetColumnValue(ShippedOnEntityColumn, value); }
        public string ShippedVia { get => GetColumnValue<string>(ShippedViaEntityColumn); set => SetColumnValue(ShippedViaEntityColumn, value); }
        public string ShippingMethod { get => GetColumnValue<string>(ShippingMethodEntityColumn); set => SetColumnValue(ShippingMethodEntityColumn, value); }
        public string ShippingTrackingNumber { get => GetColumnValue<string>(ShippingTrackingNumberEntityColumn); set => SetColumnValue(ShippingTrackingNumberEntityColumn, value); }
        /// <summary>
        /// Setting one money value never changes another, because every setter writes only its own
        /// column.
        /// </summary>
        public decimal? ShippingCost { get => GetColumnValue<decimal?>(ShippingCostEntityColumn); set => SetColumnValue(ShippingCostEntityColumn, value); }
        public decimal? SubTotal { get => GetColumnValue<decimal?>(SubTotalEntityColumn); set => SetColumnValue(SubTotalEntityColumn, value); }
        public decimal? Tax { get => GetColumnValue<decimal?>(TaxEntityColumn); set => SetColumnValue(TaxEntityColumn, value); }
        public decimal? Total { get => GetColumnValue<decimal?>(TotalEntityColumn); set => SetColumnValue(TotalEntityColumn, value); }
        public string CustomerName { get => GetColumnValue<string>(CustomerNameEntityColumn); set => SetColumnValue(CustomerNameEntityColumn, value); }
        public string CustomerPhone { get => GetColumnValue<string>(CustomerPhoneEntityColumn); set => SetColumnValue(CustomerPhoneEntityColumn, value); }
        public string CustomerEmail { get => GetColumnValue<string>(CustomerEmailEntityColumn); set => SetColumnValue(CustomerEmailEntityColumn, value); }
        public string CustomerAddress1 { get => GetColumnValue<string>(CustomerAddress1EntityColumn); set => SetColumnValue(CustomerAddress1EntityColumn, value); }
        public string CustomerAddress2 { get => GetColumnValue<string>(CustomerAddress2EntityColumn); set => SetColumnValue(CustomerAddress2EntityColumn, value); }
        public string CustomerCity { get => GetColumnValue<string>(CustomerCityEntityColumn); set => SetColumnValue(CustomerCityEntityColumn, value); }
        public string CustomerState { get => GetColumnValue<string>(CustomerStateEntityColumn); set => SetColumnValue(CustomerStateEntityColumn, value); }
        public string CustomerZip { get => GetColumnValue<string>(CustomerZipEntityColumn); set => SetColumnValue(CustomerZipEntityColumn, value); }
        public string CustomerCountry { get => GetColumnValue<string>(CustomerCountryEntityColumn); set => SetColumnValue(CustomerCountryEntityColumn, value); }
        /// <summary>
        /// Plain numbers; the Addresses and Addresses_1 properties are the way to reach the rows
        /// themselves.
        /// </summary>
        public long? ShippingAddressId { get => GetColumnValue<long?>(ShippingAddressIdEntityColumn); set => SetColumnValue(ShippingAddressIdEntityColumn, value); }
        public long? BillingAddressId { get => GetColumnValue<long?>(BillingAddressIdEntityColumn); set => SetColumnValue(BillingAddressIdEntityColumn, value); }
        public string ShippingCustomerName { get => GetColumnValue<string>(ShippingCustomerNameEntityColumn); set => SetColumnValue(ShippingCustomerNameEntityColumn, value); }
        public string ShippingPhone { get => GetColumnValue<string>(ShippingPhoneEntityColumn); set => SetColumnValue(ShippingPhoneEntityColumn, value); }
        public string BillingCustomerName { get => GetColumnValue<string>(BillingCustomerNameEntityColumn); set => SetColumnValue(BillingCustomerNameEntityColumn, value); }
        public string BillingPhone { get => GetColumnValue<string>(BillingPhoneEntityColumn); set => SetColumnValue(BillingPhoneEntityColumn, value); }
        public string Locale { get => GetColumnValue<string>(LocaleEntityColumn); set => SetColumnValue(LocaleEntityColumn, value); }
        public string PaymentMethod { get => GetColumnValue<string>(PaymentMethodEntityColumn); set => SetColumnValue(PaymentMethodEntityColumn, value); }
        public string CardType { get => GetColumnValue<string>(CardTypeEntityColumn); set => SetColumnValue(CardTypeEntityColumn, value); }
        public string NameOnCard { get => GetColumnValue<string>(NameOnCardEntityColumn); set => SetColumnValue(NameOnCardEntityColumn, value); }
        public string CardNumberLast4 { get => GetColumnValue<string>(CardNumberLast4EntityColumn); set => SetColumnValue(CardNumberLast4EntityColumn, value); }
        public string OrderNotes { get => GetColumnValue<string>(OrderNotesEntityColumn); set => SetColumnValue(OrderNotesEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Parent lookup over Addresses_WebOrderHeader; the setter changes the link through the
        /// same relation.
        /// </summary>
        public Addresses Addresses { get => GetParent<Addresses>(EntityRelations.Addresses_WebOrderHeader); set => SetParent(EntityRelations.Addresses_WebOrderHeader, value); }
        /// <summary>
        /// A second Addresses parent over a different relation, Addresses_WebOrderHeader1, so one
        /// header can link two different Addresses rows. The _1 suffix is the only difference in
        /// the name.
        /// </summary>
        public Addresses Addresses_1 { get => GetParent<Addresses>(EntityRelations.Addresses_WebOrderHeader1); set => SetParent(EntityRelations.Addresses_WebOrderHeader1, value); }
        /// <summary>
        /// Found through Customer_WebOrderHeader; CustomerCode above is a separate text column.
        /// </summary>
        public Customer Customer { get => GetParent<Customer>(EntityRelations.Customer_WebOrderHeader); set => SetParent(EntityRelations.Customer_WebOrderHeader, value); }
        public Employee Employee { get => GetParent<Employee>(EntityRelations.Employee_WebOrderHeader); set => SetParent(EntityRelations.Employee_WebOrderHeader, value); }
        /// <summary>
        /// StoreAssigned in WebOrderHeader.cs reads DisplayName through this property on every
        /// access, so it follows the current link with nothing cached.
        /// </summary>
        public InvGroup InvGroup { get => GetParent<InvGroup>(EntityRelations.InvGroup_WebOrderHeader); set => SetParent(EntityRelations.InvGroup_WebOrderHeader, value); }
        /// <summary>
        /// Child lists have no setter; each get fetches the list from its relation.
        /// </summary>
        public EntityList<TransferHeader> TransferHeaders => GetChildren<TransferHeader>(EntityRelations.WebOrderHeader_TransferHeader);
        /// <summary>
        /// Uses WebOrderHeader_WebOrderDetail, the same relation WebOrderDetail.WebOrderHeader
        /// reads and sets, so a detail belongs to this list through that parent link.
        /// </summary>
        public EntityList<WebOrderDetail> WebOrderDetails => GetChildren<WebOrderDetail>(EntityRelations.WebOrderHeader_WebOrderDetail);
        /// <summary>
        /// WebOrderShipping declares no parent property back to the header, so from a shipping row
        /// only its WebOrderHeaderId column leads here.
        /// </summary>
        public EntityList<WebOrderShipping> WebOrderShippings => GetChildren<WebOrderShipping>(EntityRelations.WebOrderHeader_WebOrderShipping);
    }

    public partial class WebOrderHeader : WebOrderHeaderDataRow
    {
        /// <summary>
        /// The concrete entity type that the column descriptors name; this part only passes the
        /// DataRowBuilder on.
        /// </summary>
        public WebOrderHeader(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
