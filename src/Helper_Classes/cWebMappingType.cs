/*
 * Holds the six web mapping kinds as string constants, so callers compare names without typing
 * literals.
 */
namespace WebOrderModule.Helper_Classes
{
    public class cWebMappingType
    {
        public const string Category = "Category";
        public const string Distributor = "Distributor";
        public const string Genre = "Genre";
        public const string Manufacturer = "Manufacturer";
        public const string Section = "Section";
        public const string Vector = "Vector";
    }
}
