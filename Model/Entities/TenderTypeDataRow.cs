// Generated: columns and relations of entity TenderType (table tendertype).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Tender type row holding a description and a default flag per company.
    /// </summary>
    public abstract class TenderTypeDataRow : Entity
    {
        protected TenderTypeDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Only column built with true, exposed as a non-nullable long while the others read as
        /// nullable.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TenderType), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TenderType), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(TenderType), "Description", typeof(string), false);
        /// <summary>
        /// Declared bool but exposed as bool?, so IsDefault has three states: true, false, and null
        /// when unset. A check like IsDefault == true treats null as not default.
        /// </summary>
        public static readonly EntityColumn IsDefaultEntityColumn = new EntityColumn(typeof(TenderType), "IsDefault", typeof(bool), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(TenderType), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        /// <summary>
        /// CompanyCode reads null when unset; nothing in this class limits a company to one default
        /// tender type, so several rows can carry IsDefault true.
        /// </summary>
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public bool? IsDefault { get => GetColumnValue<bool?>(IsDefaultEntityColumn); set => SetColumnValue(IsDefaultEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
    }

    public partial class TenderType : TenderTypeDataRow
    {
        public TenderType(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
