/*
 * Adds three web identity strings to the store key, product id and variant id that a2cProductId
 * reads by position. The array constructor leaves these three strings unset.
 */
using System;
using FileHelpers;

namespace WebOrderModule.Api2Cart
{
    [FileHelpers.DelimitedRecord(",")]
    public class Api2CartItemProdId : a2cProductId
    {
        public Api2CartItemProdId() { }

        public Api2CartItemProdId(String[] pInput) : base(pInput) { }
        
        
        public String WebSku { get; set; }
        public String WebName { get; set; }
        public String WebVariantSku { get; set; }
    }
}
