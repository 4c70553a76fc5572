// Generated: columns and relations of entity RoleRights (table rolerights).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Join row linking one Role to one SecurityRights entry; a role holding several rights has one
    /// such row per right.
    /// </summary>
    public abstract class RoleRightsDataRow : Entity
    {
        protected RoleRightsDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Key column is AssignId, not Id, so code that looks rows up by key must use
        /// AssignIdEntityColumn.
        /// </summary>
        public static readonly EntityColumn AssignIdEntityColumn = new EntityColumn(typeof(RoleRights), "AssignId", typeof(long), true);
        /// <summary>
        /// RoleId and RightId are nullable, so a row with either one unset reads null for it;
        /// nothing in this class checks that both are filled.
        /// </summary>
        public static readonly EntityColumn RoleIdEntityColumn = new EntityColumn(typeof(RoleRights), "RoleId", typeof(long), false);
        public static readonly EntityColumn RightIdEntityColumn = new EntityColumn(typeof(RoleRights), "RightId", typeof(long), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(RoleRights), "ModifyDate", typeof(DateTime), false);
        public long AssignId { get => GetColumnValue<long>(AssignIdEntityColumn); set => SetColumnValue(AssignIdEntityColumn, value); }
        public long? RoleId { get => GetColumnValue<long?>(RoleIdEntityColumn); set => SetColumnValue(RoleIdEntityColumn, value); }
        public long? RightId { get => GetColumnValue<long?>(RightIdEntityColumn); set => SetColumnValue(RightIdEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Role uses the Role_RoleRights relation, the same one Role.RoleRightses lists, so a row
        /// given a role here sits on the child side of that role's list.
        /// </summary>
        public Role Role { get => GetParent<Role>(EntityRelations.Role_RoleRights); set => SetParent(EntityRelations.Role_RoleRights, value); }
        public SecurityRights SecurityRights { get => GetParent<SecurityRights>(EntityRelations.SecurityRights_RoleRights); set => SetParent(EntityRelations.SecurityRights_RoleRights, value); }
    }

    public partial class RoleRights : RoleRightsDataRow
    {
        public RoleRights(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
