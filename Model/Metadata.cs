// Generated: column-name holders (XxxMetadata.Column.Name) for the entities whose names src reads this way.
namespace Model
{
    /// <summary>
    /// Each nested class holds one compile-time constant equal to a column name string, so code can
    /// write AddressesMetadata.ZipId.Name instead of the literal "ZipId". Changing a column's name
    /// string means changing its constant as well.
    /// </summary>
    public static class AddressesMetadata
    {
        public static class Address1 { public const string Name = "Address1"; }
        public static class Address2 { public const string Name = "Address2"; }
        public static class ZipId { public const string Name = "ZipId"; }
    }
    public static class InvWebFieldMetadata
    {
        public static class WebId { public const string Name = "WebId"; }
        public static class WebColor { public const string Name = "WebColor"; }
        public static class WebSize { public const string Name = "WebSize"; }
    }
    /// <summary>
    /// These three strings equal the names in WebOrderHeaderDataRow's descriptors, for example
    /// "IsShipped" in IsShippedEntityColumn.
    /// </summary>
    public static class WebOrderHeaderMetadata
    {
        public static class CompanyCode { public const string Name = "CompanyCode"; }
        public static class IsShipped { public const string Name = "IsShipped"; }
        public static class ReadyToShip { public const string Name = "ReadyToShip"; }
    }
    public static class WebShippingMethodMetadata
    {
        public static class CompanyCode { public const string Name = "CompanyCode"; }
    }
    public static class ZipCodesMetadata
    {
        public static class Zip { public const string Name = "Zip"; }
    }
}
