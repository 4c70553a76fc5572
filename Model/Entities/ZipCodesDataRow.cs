// Generated: columns and relations of entity ZipCodes (table zipcodes).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// A city, state and zip triple for the company, with a parent CompanyInfo and a list of
    /// Addresses children.
    /// </summary>
    public abstract class ZipCodesDataRow : Entity
    {
        protected ZipCodesDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ZipCodes), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ZipCodes), "CompanyCode", typeof(long), false);
        /// <summary>
        /// Zip is a string, so leading zeros survive: "02134" stays five characters instead of
        /// becoming 2134. ZipCodesMetadata.Zip.Name repeats this column name.
        /// </summary>
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(ZipCodes), "City", typeof(string), false);
        public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(ZipCodes), "State", typeof(string), false);
        public static readonly EntityColumn ZipEntityColumn = new EntityColumn(typeof(ZipCodes), "Zip", typeof(string), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(ZipCodes), "ModifyDate", typeof(DateTime), false);
        /// <summary>
        /// Only Id is non-nullable; the others, CompanyCode included, may be null.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string City { get => GetColumnValue<string>(CityEntityColumn); set => SetColumnValue(CityEntityColumn, value); }
        public string State { get => GetColumnValue<string>(StateEntityColumn); set => SetColumnValue(StateEntityColumn, value); }
        public string Zip { get => GetColumnValue<string>(ZipEntityColumn); set => SetColumnValue(ZipEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// Parent CompanyInfo over CompanyInfo_ZipCodes; Create sets CompanyCode but never this
        /// property.
        /// </summary>
        public CompanyInfo CompanyInfo { get => GetParent<CompanyInfo>(EntityRelations.CompanyInfo_ZipCodes); set => SetParent(EntityRelations.CompanyInfo_ZipCodes, value); }
        /// <summary>
        /// Read-only list fetched from the ZipCodes_Addresses relation on each get. There is no
        /// setter, so membership follows each Addresses row's link.
        /// </summary>
        public EntityList<Addresses> Addresseses => GetChildren<Addresses>(EntityRelations.ZipCodes_Addresses);
    }

    public partial class ZipCodes : ZipCodesDataRow
    {
        public ZipCodes(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
