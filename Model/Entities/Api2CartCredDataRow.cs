// Generated: columns and relations of entity Api2CartCred (table api2cartcred).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Typed access to one api2cartcred row; unlike most entities here, it declares only scalar
    /// columns and no parent or child navigation properties.
    /// </summary>
    public abstract class Api2CartCredDataRow : Entity
    {
        protected Api2CartCredDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        /// <summary>
        /// This is the only column built with true as the last argument, and it matches the
        /// non-nullable long Id property.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Api2CartCred), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Api2CartCred), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(Api2CartCred), "Name", typeof(string), false);
        /// <summary>
        /// ApiKey and StoreKey are plain string columns, read and written through the same column
        /// accessors as every other field.
        /// </summary>
        public static readonly EntityColumn ApiKeyEntityColumn = new EntityColumn(typeof(Api2CartCred), "ApiKey", typeof(string), false);
        public static readonly EntityColumn StoreKeyEntityColumn = new EntityColumn(typeof(Api2CartCred), "StoreKey", typeof(string), false);
        public static readonly EntityColumn CartTypeEntityColumn = new EntityColumn(typeof(Api2CartCred), "CartType", typeof(string), false);
        /// <summary>
        /// Declared as bool but exposed as bool?, so Inactive can be true, false or null, and a
        /// caller testing it has to decide how null counts.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Api2CartCred), "Inactive", typeof(bool), false);
        /// <summary>
        /// LastTimeStamp is a separate column from ModifyDate; both are exposed as DateTime?, so
        /// either one can be unset on its own.
        /// </summary>
        public static readonly EntityColumn LastTimeStampEntityColumn = new EntityColumn(typeof(Api2CartCred), "LastTimeStamp", typeof(DateTime), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(Api2CartCred), "ModifyDate", typeof(DateTime), false);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        public string ApiKey { get => GetColumnValue<string>(ApiKeyEntityColumn); set => SetColumnValue(ApiKeyEntityColumn, value); }
        public string StoreKey { get => GetColumnValue<string>(StoreKeyEntityColumn); set => SetColumnValue(StoreKeyEntityColumn, value); }
        public string CartType { get => GetColumnValue<string>(CartTypeEntityColumn); set => SetColumnValue(CartTypeEntityColumn, value); }
        public bool? Inactive { get => GetColumnValue<bool?>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public DateTime? LastTimeStamp { get => GetColumnValue<DateTime?>(LastTimeStampEntityColumn); set => SetColumnValue(LastTimeStampEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
    }

    public partial class Api2CartCred : Api2CartCredDataRow
    {
        /// <summary>
        /// This is the public constructor for the DataRowBuilder the persistence layer passes in;
        /// the partial class adds nothing beyond the columns above.
        /// </summary>
        public Api2CartCred(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
