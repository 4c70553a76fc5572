// Generated: columns and relations of entity Departments (table departments).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Typed access to one departments row, keyed by a text DepartmentCode that Categories rows
    /// also carry as a column.
    /// </summary>
    public abstract class DepartmentsDataRow : Entity
    {
        protected DepartmentsDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// DepartmentCode is the only column built with true last; Categories.Departments resolves
        /// to rows of this type through the Departments_Categories relation.
        /// </summary>
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(Departments), "DepartmentCode", typeof(string), true);
        /// <summary>
        /// Only scalar columns are declared here; this side has no child list of Categories.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Departments), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Departments), "Description", typeof(string), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(Departments), "ModifyDate", typeof(DateTime), false);
        public string DepartmentCode { get => GetColumnValue<string>(DepartmentCodeEntityColumn); set => SetColumnValue(DepartmentCodeEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
    }

    public partial class Departments : DepartmentsDataRow
    {
        /// <summary>
        /// This is the constructor used by the persistence layer; no members are added.
        /// </summary>
        public Departments(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
