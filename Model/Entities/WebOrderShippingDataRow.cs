// Generated: columns and relations of entity WebOrderShipping (table webordershipping).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// A shipping record stored as a row. As in the other data rows, each property forwards to the
    /// row through a static EntityColumn, and this class declares no relation properties.
    /// </summary>
    public abstract class WebOrderShippingDataRow : Entity
    {
        protected WebOrderShippingDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WebOrderShipping), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WebOrderShipping), "CompanyCode", typeof(long), false);
        /// <summary>
        /// The only link to WebOrderHeader in this class; the header sees these rows through its
        /// WebOrderShippings list.
        /// </summary>
        public static readonly EntityColumn WebOrderHeaderIdEntityColumn = new EntityColumn(typeof(WebOrderShipping), "WebOrderHeaderId", typeof(long), false);
        /// <summary>
        /// Each row has its own TrackingNumber and ShippedOn, so one header can have several,
        /// independent of the header's single ShippingTrackingNumber.
        /// </summary>
        public static readonly EntityColumn TrackingNumberEntityColumn = new EntityColumn(typeof(WebOrderShipping), "TrackingNumber", typeof(string), false);
        public static readonly EntityColumn ShippedOnEntityColumn = new EntityColumn(typeof(WebOrderShipping), "ShippedOn", typeof(DateTime), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(WebOrderShipping), "ModifyDate", typeof(DateTime), false);
        /// <summary>
        /// Id is the only non-nullable property; the others are nullable even though their
        /// descriptors declare long or DateTime.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? WebOrderHeaderId { get => GetColumnValue<long?>(WebOrderHeaderIdEntityColumn); set => SetColumnValue(WebOrderHeaderIdEntityColumn, value); }
        public string TrackingNumber { get => GetColumnValue<string>(TrackingNumberEntityColumn); set => SetColumnValue(TrackingNumberEntityColumn, value); }
        public DateTime? ShippedOn { get => GetColumnValue<DateTime?>(ShippedOnEntityColumn); set => SetColumnValue(ShippedOnEntityColumn, value); }
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
    }

    public partial class WebOrderShipping : WebOrderShippingDataRow
    {
        /// <summary>
        /// Concrete type named in the descriptors; it adds nothing but the constructor.
        /// </summary>
        public WebOrderShipping(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
