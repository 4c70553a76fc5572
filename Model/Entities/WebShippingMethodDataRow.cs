// Generated: columns and relations of entity WebShippingMethod (table webshippingmethod).
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// Holds only an Id, the company, a text column and ModifyDate, with no relations. XmlString is
    /// stored as plain text, and nothing here parses or checks it.
    /// </summary>
    public abstract class WebShippingMethodDataRow : Entity
    {
        protected WebShippingMethodDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WebShippingMethod), "Id", typeof(long), true);
        /// <summary>
        /// Matches WebShippingMethodMetadata.CompanyCode.Name; renaming this string means changing
        /// that constant too.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WebShippingMethod), "CompanyCode", typeof(long), false);
        public static readonly EntityColumn XmlStringEntityColumn = new EntityColumn(typeof(WebShippingMethod), "XmlString", typeof(string), false);
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(WebShippingMethod), "ModifyDate", typeof(DateTime), false);
        /// <summary>
        /// Only Id is non-nullable; CompanyCode and ModifyDate may be null.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? CompanyCode { get => GetColumnValue<long?>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string XmlString { get => GetColumnValue<string>(XmlStringEntityColumn); set => SetColumnValue(XmlStringEntityColumn, value); }
        /// <summary>
        /// Not set by Create or by any setter here.
        /// </summary>
        public DateTime? ModifyDate { get => GetColumnValue<DateTime?>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
    }

    public partial class WebShippingMethod : WebShippingMethodDataRow
    {
        public WebShippingMethod(DataRowBuilder rowBuilder) : base(rowBuilder) { }
    }
}
