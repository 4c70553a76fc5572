// Generated: columns and relations of entity Role (table role).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Role row; employees are tied to it through EmployeeRole children and security rights through
    /// RoleRights children.
    /// </summary>
    public abstract class RoleDataRow : Entity
    {
        protected RoleDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Role), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Role), "CompanyCode", typeof(long), false);
        /// <summary>
        /// Name is a plain string column; nothing in this class enforces uniqueness per company.
        /// </summary>
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(Role), "Name", typeof(string), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(Role), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        /// <summary>
        /// CompanyCode scopes the role by company and reads as null when unset.
        /// </summary>
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Read-only child lists fetched with GetChildren on each access; there is no setter, so
        /// membership is changed from the child side, for example by assigning RoleRights.Role,
        /// which uses the same Role_RoleRights relation.
        /// </summary>
        public EntityList<EmployeeRole> EmployeeRoles => GetChildren<EmployeeRole>(EntityRelations.Role_EmployeeRole);
        public EntityList<RoleRights> RoleRightses => GetChildren<RoleRights>(EntityRelations.Role_RoleRights);
    }

    public partial class Role : RoleDataRow
    {
        public Role(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
