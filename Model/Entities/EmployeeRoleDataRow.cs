// Generated: columns and relations of entity EmployeeRole (table employeerole).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Typed access to one employeerole row, pairing an EmployeeId with a RoleId, one pair per row.
    /// </summary>
    public abstract class EmployeeRoleDataRow : Entity
    {
        protected EmployeeRoleDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Id is the only column built with true last; both pair columns pass false.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(EmployeeRole), "Id", typeof(long), true);
        /// <summary>
        /// EmployeeId and RoleId are plain long? values with no navigation properties, so the
        /// linked employee or role can be reached only by looking it up by id.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(EmployeeRole), "EmployeeId", typeof(long), false);
        public static readonly EntityColumn RoleIdEntityColumn = new EntityColumn(typeof(EmployeeRole), "RoleId", typeof(long), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(EmployeeRole), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? EmployeeId { get => GetColumnValue<long?>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long? RoleId { get => GetColumnValue<long?>(RoleIdEntityColumn); set => SetColumnValue(RoleIdEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
    }

    public partial class EmployeeRole : EmployeeRoleDataRow
    {
        /// <summary>
        /// This is the constructor used by the persistence layer; nothing is added.
        /// </summary>
        public EmployeeRole(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
