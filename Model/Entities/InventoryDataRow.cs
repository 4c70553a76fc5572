// Generated: columns and relations of entity Inventory (table inventory).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Each inventory column gets a static EntityColumn descriptor and a typed property that reads
    /// and writes through it. The properties therefore hold no state of their own, and every value
    /// lives in the underlying row. Parent properties follow relations named in EntityRelations.
    /// The concrete Inventory subclass below supplies the public constructor.
    /// </summary>
    public abstract class InventoryDataRow : Entity
    {
        /// <summary>
        /// The constructor is protected because the class is abstract. The DataRowBuilder comes
        /// from the owning data table and is passed unchanged to Entity.
        /// </summary>
        protected InventoryDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Descriptors are static readonly, so one instance per column is shared by every Inventory
        /// row and is ready before any property uses it. The last argument is true here and false
        /// on every other column, and ItemNum is the only property below that is not nullable.
        /// </summary>
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(Inventory), "ItemNum", typeof(long), true);
        /// <summary>
        /// Descriptors name the plain CLR type, typeof(long) here, while the matching property
        /// reads long?. So apart from ItemNum, a read can return null.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Inventory), "CompanyCode", typeof(long), false);
        /// <summary>
        /// The string argument is what GetColumnValue and SetColumnValue look up, not the property
        /// name. Renaming a table column means changing this string, and renaming the property
        /// alone changes nothing in storage.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(Inventory), "Sku", typeof(string), false);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Inventory), "Description", typeof(string), false);
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(Inventory), "Description2", typeof(string), false);
        public static readonly EntityColumn AttributeEntityColumn = new EntityColumn(typeof(Inventory), "Attribute", typeof(string), false);
        public static readonly EntityColumn SizeEntityColumn = new EntityColumn(typeof(Inventory), "Size", typeof(string), false);
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(Inventory), "CategoryCode", typeof(string), false);
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(Inventory), "DepartmentCode", typeof(string), false);
        /// <summary>
        /// SubCategoryId is a long, while CategoryCode, DepartmentCode and VendorCode are strings.
        /// If a descriptor's type changes, the type argument in the matching property's
        /// GetColumnValue call must change with it.
        /// </summary>
        public static readonly EntityColumn SubCategoryIdEntityColumn = new EntityColumn(typeof(Inventory), "SubCategoryId", typeof(long), false);
        public static readonly EntityColumn VendorCodeEntityColumn = new EntityColumn(typeof(Inventory), "VendorCode", typeof(string), false);
        public static readonly EntityColumn StyleParentItemNumEntityColumn = new EntityColumn(typeof(Inventory), "StyleParentItemNum", typeof(long), false);
        /// <summary>
        /// The four flag columns are declared bool but exposed as bool?, so each flag has three
        /// states: true, false or no value.
        /// </summary>
        public static readonly EntityColumn IsStyleMainItemEntityColumn = new EntityColumn(typeof(Inventory), "IsStyleMainItem", typeof(bool), false);
        public static readonly EntityColumn IsWebItemEntityColumn = new EntityColumn(typeof(Inventory), "IsWebItem", typeof(bool), false);
        public static readonly EntityColumn IsWebOnlyEntityColumn = new EntityColumn(typeof(Inventory), "IsWebOnly", typeof(bool), false);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Inventory), "Inactive", typeof(bool), false);
        public static readonly EntityColumn InvWebFieldIdEntityColumn = new EntityColumn(typeof(Inventory), "InvWebFieldId", typeof(long), false);
        /// <summary>
        /// Cost, Price and the five PriceLevel columns are separate decimal columns, not a
        /// collection. Adding a level takes a new descriptor, a new property and a new table
        /// column.
        /// </summary>
        public static readonly EntityColumn CostEntityColumn = new EntityColumn(typeof(Inventory), "Cost", typeof(decimal), false);
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(Inventory), "Price", typeof(decimal), false);
        public static readonly EntityColumn PriceLevel1EntityColumn = new EntityColumn(typeof(Inventory), "PriceLevel1", typeof(decimal), false);
        public static readonly EntityColumn PriceLevel2EntityColumn = new EntityColumn(typeof(Inventory), "PriceLevel2", typeof(decimal), false);
        public static readonly EntityColumn PriceLevel3EntityColumn = new EntityColumn(typeof(Inventory), "PriceLevel3", typeof(decimal), false);
        public static readonly EntityColumn PriceLevel4EntityColumn = new EntityColumn(typeof(Inventory), "PriceLevel4", typeof(decimal), false);
        public static readonly EntityColumn PriceLevel5EntityColumn = new EntityColumn(typeof(Inventory), "PriceLevel5", typeof(decimal), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(Inventory), "ModifyDate", typeof(DateTime), false);
        /// <summary>
        /// Every property passes its static descriptor to both the getter and setter. A property
        /// wired to the wrong descriptor reads and writes another column without any error at
        /// compile time.
        /// </summary>
        public long ItemNum { get => GetColumnValue<long>(ItemNumEntityColumn); set => SetColumnValue(ItemNumEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Description2 { get => GetColumnValue<string>(Description2EntityColumn); set => SetColumnValue(Description2EntityColumn, value); }
        public string Attribute { get => GetColumnValue<string>(AttributeEntityColumn); set => SetColumnValue(AttributeEntityColumn, value); }
        public string Size { get => GetColumnValue<string>(SizeEntityColumn); set => SetColumnValue(SizeEntityColumn, value); }
        public string CategoryCode { get => GetColumnValue<string>(CategoryCodeEntityColumn); set => SetColumnValue(CategoryCodeEntityColumn, value); }
        public string DepartmentCode { get => GetColumnValue<string>(DepartmentCodeEntityColumn); set => SetColumnValue(DepartmentCodeEntityColumn, value); }
        public long? SubCategoryId { get => GetColumnValue<long?>(SubCategoryIdEntityColumn); set => SetColumnValue(SubCategoryIdEntityColumn, value); }
        public string VendorCode { get => GetColumnValue<string>(VendorCodeEntityColumn); set => SetColumnValue(VendorCodeEntityColumn, value); }
        public long? StyleParentItemNum { get => GetColumnValue<long?>(StyleParentItemNumEntityColumn); set => SetColumnValue(StyleParentItemNumEntityColumn, value); }
        public bool? IsStyleMainItem { get => GetColumnValue<bool?>(IsStyleMainItemEntityColumn); set => SetColumnValue(IsStyleMainItemEntityColumn, value); }
        public bool? IsWebItem { get => GetColumnValue<bool?>(IsWebItemEntityColumn); set => SetColumnValue(IsWebItemEntityColumn, value); }
        public bool? IsWebOnly { get => GetColumnValue<bool?>(IsWebOnlyEntityColumn); set => SetColumnValue(IsWebOnlyEntityColumn, value); }
        public bool? Inactive { get => GetColumnValue<bool?>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public long? InvWebFieldId { get => GetColumnValue<long?>(InvWebFieldIdEntityColumn); set => SetColumnValue(InvWebFieldIdEntityColumn, value); }
        public decimal? Cost { get => GetColumnValue<decimal?>(CostEntityColumn); set => SetColumnValue(CostEntityColumn, value); }
        public decimal? Price { get => GetColumnValue<decimal?>(PriceEntityColumn); set => SetColumnValue(PriceEntityColumn, value); }
        public decimal? PriceLevel1 { get => GetColumnValue<decimal?>(PriceLevel1EntityColumn); set => SetColumnValue(PriceLevel1EntityColumn, value); }
        public decimal? PriceLevel2 { get => GetColumnValue<decimal?>(PriceLevel2EntityColumn); set => SetColumnValue(PriceLevel2EntityColumn, value); }
        public decimal? PriceLevel3 { get => GetColumnValue<decimal?>(PriceLevel3EntityColumn); set => SetColumnValue(PriceLevel3EntityColumn, value); }
        public decimal? PriceLevel4 { get => GetColumnValue<decimal?>(PriceLevel4EntityColumn); set => SetColumnValue(PriceLevel4EntityColumn, value); }
        public decimal? PriceLevel5 { get => GetColumnValue<decimal?>(PriceLevel5EntityColumn); set => SetColumnValue(PriceLevel5EntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// GetParent returns the InvWebField row linked through the named relation, and SetParent
        /// attaches a different one. The key columns the relation joins on are defined in
        /// EntityRelations, not here.
        /// </summary>
        public InvWebField InvWebField { get => GetParent<InvWebField>(EntityRelations.InvWebField_Inventory); set => SetParent(EntityRelations.InvWebField_Inventory, value); }
        /// <summary>
        /// Categories, Departments, SubCategory and Vendor follow the same pattern. Each returns a
        /// single parent row, even where the type name is plural.
        /// </summary>
        public Categories Categories { get => GetParent<Categories>(EntityRelations.Categories_Inventory); set => SetParent(EntityRelations.Categories_Inventory, value); }
        public Departments Departments { get => GetParent<Departments>(EntityRelations.Departments_Inventory); set => SetParent(EntityRelations.Departments_Inventory, value); }
        /// <summary>
        /// This self relation returns another Inventory row through Inventory_Inventory. Which
        /// column carries the link is fixed by that relation.
        /// </summary>
        public Inventory Inventory { get => GetParent<Inventory>(EntityRelations.Inventory_Inventory); set => SetParent(EntityRelations.Inventory_Inventory, value); }
        public SubCategory SubCategory { get => GetParent<SubCategory>(EntityRelations.SubCategory_Inventory); set => SetParent(EntityRelations.SubCategory_Inventory, value); }
        public Vendor Vendor { get => GetParent<Vendor>(EntityRelations.Vendor_Inventory); set => SetParent(EntityRelations.Vendor_Inventory, value); }
        /// <summary>
        /// There is no setter, and the list is fetched through Inventory_InvKitItems on each read.
        /// Callers work with what GetChildren returns and cannot replace the list.
        /// </summary>
        public EntityList<InvKitItems> InvKitItemses => GetChildren<InvKitItems>(EntityRelations.Inventory_InvKitItems);
    }

    public partial class Inventory : InventoryDataRow
    {
        /// <summary>
        /// The class is partial so hand-written members can live in another file. It is the type
        /// named by typeof(Inventory) in every descriptor, and its public constructor lets the
        /// table create rows of it.
        /// </summary>
        public Inventory(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
