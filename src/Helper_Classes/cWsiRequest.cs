using System;
using System.Globalization;
using System.Xml.Linq;

namespace WebOrderModule.Helper_Classes
{
    /// <summary>
    /// Request XML for the WSI order queries: the new orders, and the orders shipped on or after a date.
    /// </summary>
    public static class cWsiRequest
    {
        /// <summary>
        /// &lt;AspDotNetStorefrontImport Verbose="false"&gt;&lt;Get Table="Orders" Name="newOrders"&gt;&lt;Criteria IsNew="1"/&gt;&lt;/Get&gt;...
        /// </summary>
        public static string NewOrdersXmlString()
        {
            return OrdersRequest("newOrders", new XAttribute("IsNew", "1"));
        }

        /// <summary>
        /// The orders whose ShippedOn is at or after the given time, e.g. Criteria ShippedOn="&gt;=2026-12-01T00:00:00".
        /// </summary>
        public static string OrderShippedOn(DateTime shippedOn)
        {
            return OrdersRequest("shippedOrders", new XAttribute("ShippedOn", ">=" + shippedOn.ToString("s", CultureInfo.InvariantCulture)));
        }

        private static string OrdersRequest(string name, XAttribute criteria)
        {
            XElement root = new XElement("AspDotNetStorefrontImport", new XAttribute("Verbose", "false"),
                new XElement("Get", new XAttribute("Table", "Orders"), new XAttribute("Name", name),
                    new XElement("Criteria", criteria)));
            return root.ToString(SaveOptions.DisableFormatting);
        }
    }
}
