/*
 * Reads store key, product id and variant id from positions 0 to 2 of a string array. A short or
 * null array leaves each missing field as an empty string instead of throwing.
 */
using System;

namespace WebOrderModule.Api2Cart
{
    public class a2cProductId
    {
        public a2cProductId() { }

        public a2cProductId(String[] pInput)
        {
            try
            {
                this.store_key = pInput[0];
            }
            catch { this.store_key = ""; }
            try
            {
                this.Id = pInput[1];
            }
            catch { this.Id = ""; }
            try
            {
                this.variant_id = pInput[2];
            }
            catch { this.variant_id = ""; }
        }
        public String store_key { get; set; }
        public String Id { get; set; }
        public String variant_id { get; set; }
    }
}
