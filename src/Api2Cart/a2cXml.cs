using System.Xml.Serialization;

// Reply classes a2cProduct reads as "Xml.*": XmlSerializer reads them from the service's XML format and
// Newtonsoft.Json from its JSON format (a2cInterface.Deserialize picks by the connector's data format).
namespace WebOrderModule.Api2Cart.Xml
{
    [XmlRoot("response")]
    public class response
    {
        public int return_code { get; set; }
        public string return_message { get; set; }
        public Result result { get; set; }
        public Product product { get; set; }   // product.info after the caller renames "result" to "product"
    }

    public class Result
    {
        [XmlElement("product")]
        public Product[] product { get; set; }  // product.find
        public string product_id { get; set; }  // product.add
    }

    public class Product
    {
        public string id { get; set; }
        public string name { get; set; }
        public string u_model { get; set; }
        public string u_sku { get; set; }
        public string price { get; set; }
        public string quantity { get; set; }
    }
}
