// Generated: columns and relations of entity DB_Version (table db_version).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Typed access to one db_version row, holding an int version number and a modify date, with no
    /// company code and no relations.
    /// </summary>
    public abstract class DB_VersionDataRow : Entity
    {
        protected DB_VersionDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Id is the only column built with true last, and the only non-nullable property in this
        /// class.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(DB_Version), "Id", typeof(long), true);
        /// <summary>
        /// VersionNum uses int just like DB_Upgrade.VersionNum, so values from the two tables
        /// compare without any conversion.
        /// </summary>
        public static readonly EntityColumn VersionNumEntityColumn = new EntityColumn(typeof(DB_Version), "VersionNum", typeof(int), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(DB_Version), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public int? VersionNum { get => GetColumnValue<int?>(VersionNumEntityColumn); set => SetColumnValue(VersionNumEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
    }

    public partial class DB_Version : DB_VersionDataRow
    {
        /// <summary>
        /// This is the constructor used by the persistence layer.
        /// </summary>
        public DB_Version(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
