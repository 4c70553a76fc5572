// Generated: column-name holders (XxxMetadata.Column.Name) for the entities whose names src reads this way.
namespace Model
{
    public static class AddressesMetadata
    {
        public static class AddressId { public const string Name = "AddressId"; }
        public static class CompanyCode { public const string Name = "CompanyCode"; }
        public static class Address1 { public const string Name = "Address1"; }
        public static class Address2 { public const string Name = "Address2"; }
        public static class ZipId { public const string Name = "ZipId"; }
        public static class ModifyDate { public const string Name = "ModifyDate"; }
    }
    public static class InvWebFieldMetadata
    {
        public static class Id { public const string Name = "Id"; }
        public static class CompanyCode { public const string Name = "CompanyCode"; }
        public static class ItemNum { public const string Name = "ItemNum"; }
        public static class WebId { public const string Name = "WebId"; }
        public static class WebGUID { public const string Name = "WebGUID"; }
        public static class WebName { public const string Name = "WebName"; }
        public static class WebSku { public const string Name = "WebSku"; }
        public static class WebDescription { public const string Name = "WebDescription"; }
        public static class Summary { public const string Name = "Summary"; }
        public static class WebPrice { public const string Name = "WebPrice"; }
        public static class WebQty { public const string Name = "WebQty"; }
        public static class WebColor { public const string Name = "WebColor"; }
        public static class WebSize { public const string Name = "WebSize"; }
        public static class VariantId { public const string Name = "VariantId"; }
        public static class ManufacturerId { public const string Name = "ManufacturerId"; }
        public static class WebCategoryId { public const string Name = "WebCategoryId"; }
        public static class WebDepartmentId { public const string Name = "WebDepartmentId"; }
        public static class IsFeatured { public const string Name = "IsFeatured"; }
        public static class IsPublished { public const string Name = "IsPublished"; }
        public static class IsShipSeparately { public const string Name = "IsShipSeparately"; }
        public static class RequiresRegistration { public const string Name = "RequiresRegistration"; }
        public static class WebIsTaxable { public const string Name = "WebIsTaxable"; }
        public static class Inactive { public const string Name = "Inactive"; }
        public static class ImageIconHash { public const string Name = "ImageIconHash"; }
        public static class ImageMediumHash { public const string Name = "ImageMediumHash"; }
        public static class ImageLargeHash { public const string Name = "ImageLargeHash"; }
        public static class Api2CartProdIds { public const string Name = "Api2CartProdIds"; }
        public static class ModifyDate { public const string Name = "ModifyDate"; }
    }
    public static class WebOrderHeaderMetadata
    {
        public static class Id { public const string Name = "Id"; }
        public static class CompanyCode { public const string Name = "CompanyCode"; }
        public static class OrderNumber { public const string Name = "OrderNumber"; }
        public static class OrderGUID { public const string Name = "OrderGUID"; }
        public static class OrderDate { public const string Name = "OrderDate"; }
        public static class WebCustomerId { public const string Name = "WebCustomerId"; }
        public static class CustomerCode { public const string Name = "CustomerCode"; }
        public static class EmployeeId { public const string Name = "EmployeeId"; }
        public static class InvGroupId { public const string Name = "InvGroupId"; }
        public static class IsAssigned { public const string Name = "IsAssigned"; }
        public static class IsShipped { public const string Name = "IsShipped"; }
        public static class ReadyToShip { public const string Name = "ReadyToShip"; }
        public static class ShippedOn { public const string Name = "ShippedOn"; }
        public static class ShippedVia { public const string Name = "ShippedVia"; }
        public static class ShippingMethod { public const string Name = "ShippingMethod"; }
        public static class ShippingTrackingNumber { public const string Name = "ShippingTrackingNumber"; }
        public static class ShippingCost { public const string Name = "ShippingCost"; }
        public static class SubTotal { public const string Name = "SubTotal"; }
        public static class Tax { public const string Name = "Tax"; }
        public static class Total { public const string Name = "Total"; }
        public static class CustomerName { public const string Name = "CustomerName"; }
        public static class CustomerPhone { public const string Name = "CustomerPhone"; }
        public static class CustomerEmail { public const string Name = "CustomerEmail"; }
        public static class CustomerAddress1 { public const string Name = "CustomerAddress1"; }
        public static class CustomerAddress2 { public const string Name = "CustomerAddress2"; }
        public static class CustomerCity { public const string Name = "CustomerCity"; }
        public static class CustomerState { public const string Name = "CustomerState"; }
        public static class CustomerZip { public const string Name = "CustomerZip"; }
        public static class CustomerCountry { public const string Name = "CustomerCountry"; }
        public static class ShippingAddressId { public const string Name = "ShippingAddressId"; }
        public static class BillingAddressId { public const string Name = "BillingAddressId"; }
        public static class ShippingCustomerName { public const string Name = "ShippingCustomerName"; }
        public static class ShippingPhone { public const string Name = "ShippingPhone"; }
        public static class BillingCustomerName { public const string Name = "BillingCustomerName"; }
        public static class BillingPhone { public const string Name = "BillingPhone"; }
        public static class Locale { public const string Name = "Locale"; }
        public static class PaymentMethod { public const string Name = "PaymentMethod"; }
        public static class CardType { public const string Name = "CardType"; }
        public static class NameOnCard { public const string Name = "NameOnCard"; }
        public static class CardNumberLast4 { public const string Name = "CardNumberLast4"; }
        public static class OrderNotes { public const string Name = "OrderNotes"; }
        public static class ModifyDate { public const string Name = "ModifyDate"; }
    }
    public static class WebShippingMethodMetadata
    {
        public static class Id { public const string Name = "Id"; }
        public static class CompanyCode { public const string Name = "CompanyCode"; }
        public static class XmlString { public const string Name = "XmlString"; }
        public static class ModifyDate { public const string Name = "ModifyDate"; }
    }
    public static class ZipCodesMetadata
    {
        public static class Id { public const string Name = "Id"; }
        public static class CompanyCode { public const string Name = "CompanyCode"; }
        public static class City { public const string Name = "City"; }
        public static class State { public const string Name = "State"; }
        public static class Zip { public const string Name = "Zip"; }
        public static class ModifyDate { public const string Name = "ModifyDate"; }
    }
}
