/*
 * Holds three web identity strings as a comma-delimited FileHelpers record. They are filled by
 * copying the matching fields from an Api2CartItemProdId, or set directly through the properties.
 */
using System;
using FileHelpers;

namespace WebOrderModule.Api2Cart
{
    [FileHelpers.DelimitedRecord(",")]
    public class Api2CartItemExportData
    {
        public Api2CartItemExportData()
        {
        }

        public Api2CartItemExportData(Model.InvWebField item)
        {
            
        }

        public Api2CartItemExportData(Api2CartItemProdId id)
        {
            this.WebSku = id.WebSku;
            this.WebName = id.WebName;
            this.WebVariantSku = id.WebVariantSku;
        }

        public String WebSku { get; set; }
        public String WebName { get; set; }
        public String WebVariantSku { get; set; }
    }
}
