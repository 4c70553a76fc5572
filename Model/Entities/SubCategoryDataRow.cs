// Generated: columns and relations of entity SubCategory (table subcategory).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Subcategory row, child of Categories and parent of Inventory items; SubCategory.Create is
    /// the hand-written way to make one.
    /// </summary>
    public abstract class SubCategoryDataRow : Entity
    {
        protected SubCategoryDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// The only column built with true; SubCategory.Create passes it to GenerateId, so new rows
        /// get their id from the persistence manager.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SubCategory), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(SubCategory), "CompanyCode", typeof(long), false);
        /// <summary>
        /// CategoryCode is a string, not a long id like most references in this model.
        /// </summary>
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(SubCategory), "CategoryCode", typeof(string), false);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(SubCategory), "Description", typeof(string), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(SubCategory), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string CategoryCode { get => GetColumnValue<string>(CategoryCodeEntityColumn); set => SetColumnValue(CategoryCodeEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Parent category through Categories_SubCategory; the setter hands the new parent to
        /// SetParent and does not write CategoryCode in this class.
        /// </summary>
        public Categories Categories { get => GetParent<Categories>(EntityRelations.Categories_SubCategory); set => SetParent(EntityRelations.Categories_SubCategory, value); }
        /// <summary>
        /// Inventory items under this subcategory, fetched with GetChildren on each read; there is
        /// no setter, so items move by changing their own side of SubCategory_Inventory.
        /// </summary>
        public EntityList<Inventory> Inventories => GetChildren<Inventory>(EntityRelations.SubCategory_Inventory);
    }

    public partial class SubCategory : SubCategoryDataRow
    {
        public SubCategory(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
