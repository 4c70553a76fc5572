// Generated: columns and relations of entity DB_Upgrade (table db_upgrade).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Typed access to one db_upgrade row: a version number, when it was applied and a description,
    /// with no company code and no relations.
    /// </summary>
    public abstract class DB_UpgradeDataRow : Entity
    {
        protected DB_UpgradeDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Id is the only column built with true last.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(DB_Upgrade), "Id", typeof(long), true);
        /// <summary>
        /// VersionNum is an int column, unlike the long ids elsewhere, and it is exposed as int?,
        /// so it can be null.
        /// </summary>
        public static readonly EntityColumn VersionNumEntityColumn = new EntityColumn(typeof(DB_Upgrade), "VersionNum", typeof(int), false);
        /// <summary>
        /// UpgradeDate is this table's own DateTime column; unlike the other tables here, it has no
        /// ModifyDate.
        /// </summary>
        public static readonly EntityColumn UpgradeDateEntityColumn = new EntityColumn(typeof(DB_Upgrade), "UpgradeDate", typeof(DateTime), false);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(DB_Upgrade), "Description", typeof(string), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public int? VersionNum { get => GetColumnValue<int?>(VersionNumEntityColumn); set => SetColumnValue(VersionNumEntityColumn, value); }
        public DateTime? UpgradeDate { get => GetColumnValue<DateTime?>(UpgradeDateEntityColumn); set => SetColumnValue(UpgradeDateEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
    }

    public partial class DB_Upgrade : DB_UpgradeDataRow
    {
        /// <summary>
        /// This is the constructor used by the persistence layer; the partial class adds nothing.
        /// </summary>
        public DB_Upgrade(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
