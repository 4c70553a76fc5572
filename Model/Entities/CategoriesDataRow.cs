// Generated: columns and relations of entity Categories (table categories).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Typed access to one categories row, keyed by a text code rather than a numeric id.
    /// </summary>
    public abstract class CategoriesDataRow : Entity
    {
        protected CategoriesDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// CategoryCode, a string, is the only column created with true last, so this key is never
        /// produced by GenerateId in the factories shown.
        /// </summary>
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(Categories), "CategoryCode", typeof(string), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Categories), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Categories), "Description", typeof(string), false);
        /// <summary>
        /// DepartmentCode holds the department as text, alongside the Departments navigation
        /// property below.
        /// </summary>
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(Categories), "DepartmentCode", typeof(string), false);
        /// <summary>
        /// Inactive is exposed as bool?, so it can be null as well as true or false, and any filter
        /// on it has to choose how null counts.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Categories), "Inactive", typeof(bool), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(Categories), "ModifyDate", typeof(DateTime), false);
        public string CategoryCode { get => GetColumnValue<string>(CategoryCodeEntityColumn); set => SetColumnValue(CategoryCodeEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string DepartmentCode { get => GetColumnValue<string>(DepartmentCodeEntityColumn); set => SetColumnValue(DepartmentCodeEntityColumn, value); }
        public bool? Inactive { get => GetColumnValue<bool?>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Resolves the parent Departments row through the Departments_Categories relation;
        /// assigning it goes through SetParent.
        /// </summary>
        public Departments Departments { get => GetParent<Departments>(EntityRelations.Departments_Categories); set => SetParent(EntityRelations.Departments_Categories, value); }
    }

    public partial class Categories : CategoriesDataRow
    {
        /// <summary>
        /// This constructor takes the DataRowBuilder supplied by the persistence layer; the partial
        /// class adds no members of its own.
        /// </summary>
        public Categories(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
