// Generated: columns and relations of entity SecurityRights (table securityrights).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Catalogue of rights that RoleRights rows point to through the SecurityRights_RoleRights
    /// relation.
    /// </summary>
    public abstract class SecurityRightsDataRow : Entity
    {
        protected SecurityRightsDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Unlike the other tables here, it has no CompanyCode or ModifyDate column, so its rows
        /// are not tied to a company by a column of their own.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SecurityRights), "Id", typeof(long), true);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(SecurityRights), "Name", typeof(string), false);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(SecurityRights), "Description", typeof(string), false);
        /// <summary>
        /// Non-nullable key; Name and Description are free strings and read null when unset.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
    }

    public partial class SecurityRights : SecurityRightsDataRow
    {
        public SecurityRights(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
