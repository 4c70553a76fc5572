// Generated: columns and relations of entity InvWebField (table invwebfield).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Abstract base that holds the web-listing columns of an InvWebField row and its two child
    /// collections. The hand-written InvWebField part adds the factory, change flags and working
    /// quantities on top of these members.
    /// </summary>
    public abstract class InvWebFieldDataRow : Entity
    {
        /// <summary>
        /// Protected because only the derived InvWebField constructor calls it.
        /// </summary>
        protected InvWebFieldDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Key column (last argument true), filled by GenerateId in InvWebField.Create. The
        /// InvWebFieldId columns of InvWebMapping and InvWebPriceLevel refer to rows of this table.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(InvWebField), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvWebField), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(InvWebField), "ItemNum", typeof(long), false);
        /// <summary>
        /// Here WebId is a string, while InvWebMapping and InvWebPriceLevel hold their WebId as a
        /// long. A value moved between them has to be converted. WebGUID is a string in all three.
        /// </summary>
        public static readonly EntityColumn WebIdEntityColumn = new EntityColumn(typeof(InvWebField), "WebId", typeof(string), false);
        public static readonly EntityColumn WebGUIDEntityColumn = new EntityColumn(typeof(InvWebField), "WebGUID", typeof(string), false);
        /// <summary>
        /// WebName, WebSku, WebDescription and Summary are free text. No length or format rule is
        /// applied in this class.
        /// </summary>
        public static readonly EntityColumn WebNameEntityColumn = new EntityColumn(typeof(InvWebField), "WebName", typeof(string), false);
        public static readonly EntityColumn WebSkuEntityColumn = new EntityColumn(typeof(InvWebField), "WebSku", typeof(string), false);
        public static readonly EntityColumn WebDescriptionEntityColumn = new EntityColumn(typeof(InvWebField), "WebDescription", typeof(string), false);
        public static readonly EntityColumn SummaryEntityColumn = new EntityColumn(typeof(InvWebField), "Summary", typeof(string), false);
        /// <summary>
        /// WebPrice is a decimal and WebQty a long. WebQty is the only quantity here that is
        /// stored. WebQtyOld, WebQtyOnOrder and TempQty in the other part of the class live only in
        /// memory.
        /// </summary>
        public static readonly EntityColumn WebPriceEntityColumn = new EntityColumn(typeof(InvWebField), "WebPrice", typeof(decimal), false);
        public static readonly EntityColumn WebQtyEntityColumn = new EntityColumn(typeof(InvWebField), "WebQty", typeof(long), false);
        public static readonly EntityColumn WebColorEntityColumn = new EntityColumn(typeof(InvWebField), "WebColor", typeof(string), false);
        public static readonly EntityColumn WebSizeEntityColumn = new EntityColumn(typeof(InvWebField), "WebSize", typeof(string), false);
        /// <summary>
        /// VariantId, ManufacturerId, WebCategoryId and WebDepartmentId are all held as strings,
        /// not as numeric keys.
        /// </summary>
        public static readonly EntityColumn VariantIdEntityColumn = new EntityColumn(typeof(InvWebField), "VariantId", typeof(string), false);
        public static readonly EntityColumn ManufacturerIdEntityColumn = new EntityColumn(typeof(InvWebField), "ManufacturerId", typeof(string), false);
        public static readonly EntityColumn WebCategoryIdEntityColumn = new EntityColumn(typeof(InvWebField), "WebCategoryId", typeof(string), false);
        public static readonly EntityColumn WebDepartmentIdEntityColumn = new EntityColumn(typeof(InvWebField), "WebDepartmentId", typeof(string), false);
        /// <summary>
        /// The flags from here to Inactive are read as bool?, so each can be null as well as true
        /// or false. InvWebField.Create sets only Inactive among them.
        /// </summary>
        public static readonly EntityColumn IsFeaturedEntityColumn = new EntityColumn(typeof(InvWebField), "IsFeatured", typeof(bool), false);
        public static readonly EntityColumn IsPublishedEntityColumn = new EntityColumn(typeof(InvWebField), "IsPublished", typeof(bool), false);
        public static readonly EntityColumn IsShipSeparatelyEntityColumn = new EntityColumn(typeof(InvWebField), "IsShipSeparately", typeof(bool), false);
        public static readonly EntityColumn RequiresRegistrationEntityColumn = new EntityColumn(typeof(InvWebField), "RequiresRegistration", typeof(bool), false);
        public static readonly EntityColumn WebIsTaxableEntityColumn = new EntityColumn(typeof(InvWebField), "WebIsTaxable", typeof(bool), false);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(InvWebField), "Inactive", typeof(bool), false);
        /// <summary>
        /// The three image hash columns are stored as text. This class neither computes nor checks
        /// them.
        /// </summary>
        public static readonly EntityColumn ImageIconHashEntityColumn = new EntityColumn(typeof(InvWebField), "ImageIconHash", typeof(string), false);
        public static readonly EntityColumn ImageMediumHashEntityColumn = new EntityColumn(typeof(InvWebField), "ImageMediumHash", typeof(string), false);
        public static readonly EntityColumn ImageLargeHashEntityColumn = new EntityColumn(typeof(InvWebField), "ImageLargeHash", typeof(string), false);
        public static readonly EntityColumn Api2CartProdIdsEntityColumn = new EntityColumn(typeof(InvWebField), "Api2CartProdIds", typeof(string), false);
        /// <summary>
        /// None of the Create factories sets ModifyDate, here or on the other entities.
        /// </summary>
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(InvWebField), "ModifyDate", typeof(DateTime), false);
        /// <summary>
        /// Every accessor reads and writes the row through its descriptor above. Only Id is read as
        /// a non-nullable value; all other value columns come back through nullable types.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? ItemNum { get => GetColumnValue<long?>(ItemNumEntityColumn); set => SetColumnValue(ItemNumEntityColumn, value); }
        public string WebId { get => GetColumnValue<string>(WebIdEntityColumn); set => SetColumnValue(WebIdEntityColumn, value); }
        public string WebGUID { get => GetColumnValue<string>(WebGUIDEntityColumn); set => SetColumnValue(WebGUIDEntityColumn, value); }
        public string WebName { get => GetColumnValue<string>(WebNameEntityColumn); set => SetColumnValue(WebNameEntityColumn, value); }
        /// <summary>
        /// InvWebField.Create starts WebSku as an empty string rather than null.
        /// </summary>
        public string WebSku { get => GetColumnValue<string>(WebSkuEntityColumn); set => SetColumnValue(WebSkuEntityColumn, value); }
        public string WebDescription { get => GetColumnValue<string>(WebDescriptionEntityColumn); set => SetColumnValue(WebDescriptionEntityColumn, value); }
        public string Summary { get => GetColumnValue<string>(SummaryEntityColumn); set => SetColumnValue(SummaryEntityColumn, value); }
        public decimal? WebPrice { get => GetColumnValue<decimal?>(WebPriceEntityColumn); set => SetColumnValue(WebPriceEntityColumn, value); }
        /// <summary>
        /// Stored web quantity. The in-memory WebQtyOld, WebQtyOnOrder and TempQty are kept apart
        /// from it and are not saved with it.
        /// </summary>
        public long? WebQty { get => GetColumnValue<long?>(WebQtyEntityColumn); set => SetColumnValue(WebQtyEntityColumn, value); }
        public string WebColor { get => GetColumnValue<string>(WebColorEntityColumn); set => SetColumnValue(WebColorEntityColumn, value); }
        public string WebSize { get => GetColumnValue<string>(WebSizeEntityColumn); set => SetColumnValue(WebSizeEntityColumn, value); }
        public string VariantId { get => GetColumnValue<string>(VariantIdEntityColumn); set => SetColumnValue(VariantIdEntityColumn, value); }
        public string ManufacturerId { get => GetColumnValue<string>(ManufacturerIdEntityColumn); set => SetColumnValue(ManufacturerIdEntityColumn, value); }
        public string WebCategoryId { get => GetColumnValue<string>(WebCategoryIdEntityColumn); set => SetColumnValue(WebCategoryIdEntityColumn, value); }
        public string WebDepartmentId { get => GetColumnValue<string>(WebDepartmentIdEntityColumn); set => SetColumnValue(WebDepartmentIdEntityColumn, value); }
        public bool? IsFeatured { get => GetColumnValue<bool?>(IsFeaturedEntityColumn); set => SetColumnValue(IsFeaturedEntityColumn, value); }
        public bool? IsPublished { get => GetColumnValue<bool?>(IsPublishedEntityColumn); set => SetColumnValue(IsPublishedEntityColumn, value); }
        public bool? IsShipSeparately { get => GetColumnValue<bool?>(IsShipSeparatelyEntityColumn); set => SetColumnValue(IsShipSeparatelyEntityColumn, value); }
        public bool? RequiresRegistration { get => GetColumnValue<bool?>(RequiresRegistrationEntityColumn); set => SetColumnValue(RequiresRegistrationEntityColumn, value); }
        public bool? WebIsTaxable { get => GetColumnValue<bool?>(WebIsTaxableEntityColumn); set => SetColumnValue(WebIsTaxableEntityColumn, value); }
        /// <summary>
        /// Inactive is the one flag InvWebField.Create always sets, to false.
        /// </summary>
        public bool? Inactive { get => GetColumnValue<bool?>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public string ImageIconHash { get => GetColumnValue<string>(ImageIconHashEntityColumn); set => SetColumnValue(ImageIconHashEntityColumn, value); }
        public string ImageMediumHash { get => GetColumnValue<string>(ImageMediumHashEntityColumn); set => SetColumnValue(ImageMediumHashEntityColumn, value); }
        public string ImageLargeHash { get => GetColumnValue<string>(ImageLargeHashEntityColumn); set => SetColumnValue(ImageLargeHashEntityColumn, value); }
        public string Api2CartProdIds { get => GetColumnValue<string>(Api2CartProdIdsEntityColumn); set => SetColumnValue(Api2CartProdIdsEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Child rows whose parent relation InvWebField_InvWebMapping points at this field. The
        /// property has no setter, so a mapping is attached from its own side, through
        /// InvWebMapping.InvWebField or its InvWebFieldId, as InvWebMapping.Create does.
        /// </summary>
        public EntityList<InvWebMapping> InvWebMappings => GetChildren<InvWebMapping>(EntityRelations.InvWebField_InvWebMapping);
        /// <summary>
        /// Inventory items linked to this web field through InvWebField_Inventory. It is a list, so
        /// one web field can be shared by several items.
        /// </summary>
        public EntityList<Inventory> Inventories => GetChildren<Inventory>(EntityRelations.InvWebField_Inventory);
    }

    public partial class InvWebField : InvWebFieldDataRow
    {
        /// <summary>
        /// Only passes the builder up through InvWebFieldDataRow to Entity.
        /// </summary>
        public InvWebField(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
