// Generated: columns and relations of entity InvWebPriceLevel (table invwebpricelevel).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Abstract base that holds the columns of an InvWebPriceLevel row. Each row gives one named
    /// price level for a single InvWebField.
    /// </summary>
    public abstract class InvWebPriceLevelDataRow : Entity
    {
        protected InvWebPriceLevelDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// Key column, the only one with true as its last argument, filled by GenerateId in
        /// InvWebPriceLevel.Create.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(InvWebPriceLevel), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvWebPriceLevel), "CompanyCode", typeof(long), false);
        /// <summary>
        /// Link to the parent InvWebField. The relation InvWebField_InvWebPriceLevel serves the
        /// InvWebField property at the end of this class.
        /// </summary>
        public static readonly EntityColumn InvWebFieldIdEntityColumn = new EntityColumn(typeof(InvWebPriceLevel), "InvWebFieldId", typeof(long), false);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(InvWebPriceLevel), "Name", typeof(string), false);
        /// <summary>
        /// PriceLevel is an int and is read as a non-nullable value, unlike Price and the other
        /// value columns. InvWebPriceLevel.Create does not set it.
        /// </summary>
        public static readonly EntityColumn PriceLevelEntityColumn = new EntityColumn(typeof(InvWebPriceLevel), "PriceLevel", typeof(int), false);
        /// <summary>
        /// Price is a decimal read as decimal?, so it may be null. InvWebPriceLevel.Create does not
        /// set it.
        /// </summary>
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(InvWebPriceLevel), "Price", typeof(decimal), false);
        /// <summary>
        /// WebId is a long and WebGUID a string, the same as in InvWebMapping. InvWebField holds
        /// its WebId as a string.
        /// </summary>
        public static readonly EntityColumn WebIdEntityColumn = new EntityColumn(typeof(InvWebPriceLevel), "WebId", typeof(long), false);
        public static readonly EntityColumn WebGUIDEntityColumn = new EntityColumn(typeof(InvWebPriceLevel), "WebGUID", typeof(string), false);
        /// <summary>
        /// Deleted is an ordinary column read as bool?. InvWebPriceLevel.Create starts it at false.
        /// </summary>
        public static readonly EntityColumn DeletedEntityColumn = new EntityColumn(typeof(InvWebPriceLevel), "Deleted", typeof(bool), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(InvWebPriceLevel), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? InvWebFieldId { get => GetColumnValue<long?>(InvWebFieldIdEntityColumn); set => SetColumnValue(InvWebFieldIdEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        /// <summary>
        /// This is the accessor the bool? flag PriceLevelChanged in the other part of the class
        /// sits beside. The accessor itself always yields an int.
        /// </summary>
        public int PriceLevel { get => GetColumnValue<int>(PriceLevelEntityColumn); set => SetColumnValue(PriceLevelEntityColumn, value); }
        public decimal? Price { get => GetColumnValue<decimal?>(PriceEntityColumn); set => SetColumnValue(PriceEntityColumn, value); }
        public long? WebId { get => GetColumnValue<long?>(WebIdEntityColumn); set => SetColumnValue(WebIdEntityColumn, value); }
        public string WebGUID { get => GetColumnValue<string>(WebGUIDEntityColumn); set => SetColumnValue(WebGUIDEntityColumn, value); }
        public bool? Deleted { get => GetColumnValue<bool?>(DeletedEntityColumn); set => SetColumnValue(DeletedEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// The getter looks up the parent through InvWebField_InvWebPriceLevel, and the setter
        /// links a new parent through SetParent on the same relation.
        /// </summary>
        public InvWebField InvWebField { get => GetParent<InvWebField>(EntityRelations.InvWebField_InvWebPriceLevel); set => SetParent(EntityRelations.InvWebField_InvWebPriceLevel, value); }
    }

    public partial class InvWebPriceLevel : InvWebPriceLevelDataRow
    {
        /// <summary>
        /// Only passes the builder up through InvWebPriceLevelDataRow to Entity.
        /// </summary>
        public InvWebPriceLevel(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
