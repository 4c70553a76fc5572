// Generated: columns and relations of entity Employee (table employee).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Typed access to one employee row: a login name, password text, first and last names, an
    /// inactive flag and the owning company.
    /// </summary>
    public abstract class EmployeeDataRow : Entity
    {
        protected EmployeeDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// EmployeeId is the only column built with true last; EmployeeRole rows hold an EmployeeId
        /// of the same long type.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(Employee), "EmployeeId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Employee), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(Employee), "UserName", typeof(string), false);
        /// <summary>
        /// Password is an ordinary string column, read and written through the same accessors as
        /// the name fields, with nothing applied on the way.
        /// </summary>
        public static readonly EntityColumn PasswordEntityColumn = new EntityColumn(typeof(Employee), "Password", typeof(string), false);
        public static readonly EntityColumn FirstNameEntityColumn = new EntityColumn(typeof(Employee), "FirstName", typeof(string), false);
        public static readonly EntityColumn LastNameEntityColumn = new EntityColumn(typeof(Employee), "LastName", typeof(string), false);
        /// <summary>
        /// Inactive is bool?, so code that filters for active employees has to choose how a null
        /// flag counts.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Employee), "Inactive", typeof(bool), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(Employee), "ModifyDate", typeof(DateTime), false);
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        /// <summary>
        /// CompanyCode is long? here, while CompanyInfo.CompanyCode is a non-nullable long.
        /// </summary>
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string UserName { get => GetColumnValue<string>(UserNameEntityColumn); set => SetColumnValue(UserNameEntityColumn, value); }
        public string Password { get => GetColumnValue<string>(PasswordEntityColumn); set => SetColumnValue(PasswordEntityColumn, value); }
        public string FirstName { get => GetColumnValue<string>(FirstNameEntityColumn); set => SetColumnValue(FirstNameEntityColumn, value); }
        public string LastName { get => GetColumnValue<string>(LastNameEntityColumn); set => SetColumnValue(LastNameEntityColumn, value); }
        public bool? Inactive { get => GetColumnValue<bool?>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Gets the parent CompanyInfo row through CompanyInfo_Employee; CompanyInfo itself
        /// declares only the Inventories child list, so employees are reached from this side.
        /// </summary>
        public CompanyInfo CompanyInfo { get => GetParent<CompanyInfo>(EntityRelations.CompanyInfo_Employee); set => SetParent(EntityRelations.CompanyInfo_Employee, value); }
    }

    public partial class Employee : EmployeeDataRow
    {
        /// <summary>
        /// This is the constructor used by the persistence layer.
        /// </summary>
        public Employee(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
