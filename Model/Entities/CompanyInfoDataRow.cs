// Generated: columns and relations of entity CompanyInfo (table companyinfo).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Typed access to one companyinfo row; here CompanyCode is the column built with true last and
    /// is a non-nullable long, while the other entities expose their CompanyCode as long?.
    /// </summary>
    public abstract class CompanyInfoDataRow : Entity
    {
        protected CompanyInfoDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(CompanyInfo), "CompanyCode", typeof(long), true);
        public static readonly EntityColumn CompanyNameEntityColumn = new EntityColumn(typeof(CompanyInfo), "CompanyName", typeof(string), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(CompanyInfo), "ModifyDate", typeof(DateTime), false);
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string CompanyName { get => GetColumnValue<string>(CompanyNameEntityColumn); set => SetColumnValue(CompanyNameEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Read-only: on every read it returns the EntityList from GetChildren for the
        /// CompanyInfo_Inventory relation, and it has no setter.
        /// </summary>
        public EntityList<Inventory> Inventories => GetChildren<Inventory>(EntityRelations.CompanyInfo_Inventory);
    }

    public partial class CompanyInfo : CompanyInfoDataRow
    {
        /// <summary>
        /// This is the public constructor the persistence layer calls with a DataRowBuilder.
        /// </summary>
        public CompanyInfo(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
