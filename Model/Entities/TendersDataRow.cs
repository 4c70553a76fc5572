// Generated: columns and relations of entity Tenders (table tenders).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Tender row tied to a company, and to a tender type by id.
    /// </summary>
    public abstract class TendersDataRow : Entity
    {
        protected TendersDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Only column built with true; it is exposed as a non-nullable long.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Tenders), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Tenders), "CompanyCode", typeof(long), false);
        /// <summary>
        /// TenderTypeId holds only the raw id; this class exposes no TenderType property, so the
        /// caller has to look up the type row.
        /// </summary>
        public static readonly EntityColumn TenderTypeIdEntityColumn = new EntityColumn(typeof(Tenders), "TenderTypeId", typeof(long), false);
        /// <summary>
        /// Description is a free string of its own, kept apart from the Description column of
        /// TenderType.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Tenders), "Description", typeof(string), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(Tenders), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? TenderTypeId { get => GetColumnValue<long?>(TenderTypeIdEntityColumn); set => SetColumnValue(TenderTypeIdEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        /// <summary>
        /// ModifyDate is nullable; nothing in this class sets it, so it holds whatever was stored
        /// or assigned by a caller.
        /// </summary>
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
    }

    public partial class Tenders : TendersDataRow
    {
        public Tenders(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
