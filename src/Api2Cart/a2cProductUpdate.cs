/*
 * Carries the fields of a product or product-variant change request, using nullable values so that
 * null means the field is not sent. a2cProductVariant adds quantity, manage_stock and attributes
 * to the query only when they are set, and product_id only when it is also non-empty. For variant
 * calls, id is the variant's own id and product_id is the parent product's id.
 */
using System;
using System.Collections.Generic;

namespace WebOrderModule.Api2Cart
{
    public class a2cProductUpdate
    {
        /// <summary>
        /// This constructor leaves attributes null. a2cProductVariant then throws inside its
        /// attribute loop, and its empty catch sends no attributes, the same outcome as an empty
        /// list.
        /// </summary>
        public a2cProductUpdate() 
        {
            this.cost_price = null;
            this.description = null;
            this.id = null;
            this.increase_quantity = null;
            this.name = null;
            this.price = null;
            this.quantity = null;
            this.reduce_quantity = null;
            this.retail_price = null;
            this.short_description = null;
            this.sku = null;
            this.special_price = null;
            this.weight = null;
            this.model = null;
            this.status = null;
            this.visible = null;
        }

        /// <summary>
        /// Creates an empty attribute list so callers can add to attributes directly. imageBase64,
        /// manufacturer and manufacturer_id are also set here. cartType, inactive, manage_stock and
        /// product_id stay null under both constructors.
        /// </summary>
        public a2cProductUpdate(String pId)
        {
            this.cost_price = null;
            this.description = null;
            this.id = pId;
            this.increase_quantity = null;
            this.name = null;
            this.price = null;
            this.quantity = null;
            this.reduce_quantity = null;
            this.retail_price = null;
            this.short_description = null;
            this.sku = null;
            this.special_price = null;
            this.weight = null;
            this.model = null;
            this.imageBase64 = null;
            this.attributes = new List<a2cAttribute>();
            this.manufacturer = null;
            this.manufacturer_id = null;
            this.status = null;
            this.visible = null;
        }
        public String cartType { get; set; }
        public Decimal? cost_price { get; set; }
        public String description { get; set; }
        public String id { get; set; }
        public Decimal? increase_quantity { get; set; }
        public String name { get; set; }
        public Decimal? price { get; set; }
        public Decimal? quantity { get; set; }
        public Decimal? reduce_quantity { get; set; }
        public Decimal? retail_price { get; set; }
        public String short_description { get; set; }
        public Decimal? sku { get; set; }
        public Decimal? special_price { get; set; }
        public Decimal? weight { get; set; }
        public String model { get; set; }
        
        public String imageBase64 { get; set; }

        public List<a2cAttribute> attributes { get; set; }
        public String manufacturer { get; set; }
        public String manufacturer_id { get; set; }

        public String status { get; set; }

        public String visible { get; set; }

        public Boolean? inactive { get; set; }

        public String manage_stock { get; set; }

        public String product_id { get; set; }
    }
}
