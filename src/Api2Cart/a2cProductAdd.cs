/*
 * Maps an inventory web record onto the field names of a product-add request. name comes from
 * WebName, model from WebSku, description from WebDescription, and price is converted to text
 * through cConvert. Every other property stays null unless the caller sets it. All fields are
 * strings, so numbers and dates must be formatted before they are assigned.
 */
using System;

namespace WebOrderModule.Api2Cart
{
    public class a2cProductAdd
    {
        public a2cProductAdd(Model.InvWebField pItem)
        {
            this.name = pItem.WebName;
            // model carries the SKU. a2cProductFind builds its whole-word lookup from this field,
            // so it must match the site's model value for an existing product to be found.
            this.model = pItem.WebSku;
            this.description = pItem.WebDescription;
            this.price = Helper_Classes.cConvert.ToString(pItem.WebPrice);
        }

        public String name { get; set; }
        public String model { get; set; }
        public String description { get; set; }
        public String price { get; set; }
        public String special_price { get; set; }
        public String sprice_create { get; set; }
        public String sprice_expire { get; set; }
        public String tier_prices { get; set; }
        public String group_prices { get; set; }
        public String available_for_view { get; set; }
        public String available_for_sale { get; set; }
        public String weight { get; set; }
        public String short_description { get; set; }
        public String quantity { get; set; }
        public String downloadable { get; set; }
        public String created_at { get; set; }
        public String manufacturer { get; set; }
        public String categories_ids { get; set; }
        public String tax_class_id { get; set; }
        public String type { get; set; }
        public String meta_title { get; set; }
        public String meta_keywords { get; set; }
        public String meta_description { get; set; }
        public String url { get; set; }
        public String attribute_set_name { get; set; }
        public String attribute_name { get; set; }
        public String viewed_count { get; set; }
    }
}
