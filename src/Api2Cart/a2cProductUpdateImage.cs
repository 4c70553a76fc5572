/*
 * Holds the fields of a product image request. The id constructor sets only product_id; position
 * and product_variant_id stay null, and the strings stay null until assigned.
 */
using System;

namespace WebOrderModule.Api2Cart
{
    public class a2cProductUpdateImage
    {
        public a2cProductUpdateImage() { }

        public a2cProductUpdateImage(String pId)
        {
            product_id = pId;
        }

        public String product_id { get; set; }
        public String image_name { get; set; }
        public String url { get; set; }
        public String label { get; set; }
        public Int32? position { get; set; }
        public String content { get; set; }
        public int? product_variant_id { get; set; }
}
}
