using System;

// Reply classes for the cart service's JSON format, read with Newtonsoft.Json. Member names are the JSON keys.
namespace WebOrderModule.Api2Cart.Json
{
    /// <summary>Every reply: return_code 0 means success, otherwise return_message says why.
    /// product is filled only when the caller renames product.info's "result" key to "product".</summary>
    public class response
    {
        public int return_code { get; set; }
        public string return_message { get; set; }
        public Result result { get; set; }
        public Pagination pagination { get; set; }
        public Product product { get; set; }
    }

    /// <summary>The result part; each method fills only its own members.</summary>
    public class Result
    {
        public Stores_Info[] stores_info { get; set; }   // cart.info, cart.list
        public Order[] order { get; set; }               // order.list
        public Product[] product { get; set; }           // product.list, product.find
        public Attributes[] attribute { get; set; }      // attribute.list
        public Children[] children { get; set; }         // product.child_item.list
        public string product_id { get; set; }           // product.add
        public string product_variant_id { get; set; }   // product.variant.add / update
        public string option_id { get; set; }            // product.option.add
        public string manufacturer_id { get; set; }      // product.manufacturer.add
        public string shipment_id { get; set; }          // order.shipment.add
        public string updated_items { get; set; }        // order.update, product.update, product.variant.update
    }

    /// <summary>Cursors for the next and previous page; null or empty when there is none.</summary>
    public class Pagination
    {
        public string next { get; set; }
        public string previous { get; set; }
    }

    public class Stores_Info
    {
        public Store_Info[] store_info { get; set; }
    }

    public class Store_Info
    {
        public string name { get; set; }
        public Carrier_Info[] carrier_info { get; set; }
    }

    /// <summary>A shipping carrier of the store.</summary>
    public class Carrier_Info
    {
        public string id { get; set; }
        public string name { get; set; }
    }

    public class Order
    {
        public string id { get; set; }                  // order_id of order.shipment.add
        public string order_number { get; set; }        // order_id of order.update (the service also accepts id)
        public string status { get; set; }
        public DateTime? created_at { get; set; }
        public DateTime? modified_at { get; set; }
        public Customer customer { get; set; }
        public Address billing_address { get; set; }
        public Address shipping_address { get; set; }
        public string payment_method { get; set; }
        public string shipping_method { get; set; }
        public string notes { get; set; }
        public decimal? subtotal { get; set; }
        public decimal? shipping { get; set; }
        public decimal? tax { get; set; }
        public decimal? total { get; set; }
        public Order_Product[] order_products { get; set; }

        // Set by the program after reading (a2cOrder.list_json), not sent by the service.
        public string store_Key { get; set; }
        public string apiStoreName { get; set; }
    }

    public class Customer
    {
        public string id { get; set; }
        public string email { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
    }

    public class Address
    {
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string postcode { get; set; }
        public string country { get; set; }
        public string phone { get; set; }
    }

    /// <summary>An order line. name reads like "Shirt - Color : Red, Size : L" (a2cProduct.parseOrderProductName);
    /// model is the variant's (or product's) model/SKU.</summary>
    public class Order_Product
    {
        public string product_id { get; set; }
        public string variant_id { get; set; }
        public string model { get; set; }
        public string name { get; set; }
        public decimal? quantity { get; set; }
        public decimal? price { get; set; }
    }

    public class Product
    {
        public string id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string short_description { get; set; }
        public string u_model { get; set; }
        public string u_sku { get; set; }
        public decimal? price { get; set; }
        public decimal? quantity { get; set; }
        public string manufacturer { get; set; }
        public Product_Variant[] product_variants { get; set; }

        // Set by the program after reading (a2cProduct.list_json): the site the product came from.
        public string apiPk { get; set; }
    }

    public class Product_Variant
    {
        public string id { get; set; }
        public string product_id { get; set; }
        public string name { get; set; }
        public string u_sku { get; set; }
        public string u_model { get; set; }
        public decimal? price { get; set; }
        public decimal? quantity { get; set; }
        public Combinations[] combinations { get; set; }
    }

    public class Combinations
    {
        public Combination[] combination { get; set; }
    }

    /// <summary>One option of a variant: name is the option ("Color", "Size"), value its text.</summary>
    public class Combination
    {
        public string name { get; set; }
        public string value_id { get; set; }
        public string value { get; set; }
    }

    /// <summary>An attribute of the store (attribute.list).</summary>
    public class Attributes
    {
        public string id { get; set; }
        public string name { get; set; }
    }

    /// <summary>A child item of a product (product.child_item.list).</summary>
    public class Children
    {
        public string id { get; set; }
        public string name { get; set; }
        public string u_sku { get; set; }
        public decimal? quantity { get; set; }
    }
}
