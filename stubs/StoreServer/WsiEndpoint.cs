// Stand-in for the AspDotNetStorefront WSI import web service (ipx.asmx, SOAP operation DoItUsernamePwd), over wsi-data.xml.
//
// SOAP 1.1: <DoItUsernamePwd xmlns="http://www.aspdotnetstorefront.com/"> with AuthenticationEMail, AuthenticationPassword
// and XmlInputRequestString; the answer is <DoItUsernamePwdResponse><DoItUsernamePwdResult> holding the reply XML. A wrong email
// or password, or an unreadable request, is a SOAP fault (HTTP 500); the wrong pair's faultstring starts "Authentication Failed".
// Request XML: root <AspDotNetStorefrontImport Verbose="false">, its children handled in order; the reply root is
// <AspDotNetStorefrontImportResult> (the program's reply classes). Accepted children:
//  <Get Table="Orders|Manufacturer|ShippingMethod|Category|Section|CustomerLevel" Name="..."> [<Criteria Col="v" .../>]*
//     Every Criteria attribute must hold for a row: Col is an attribute or child element of the row (ProductID = a product's ID).
//     v is compared for equality, or with a leading >=; as true/false (=1/0), number, date (ISO), else text.
//     New orders:     <Get Table="Orders" Name="newOrders"><Criteria IsNew="1"/></Get>
//     Shipped orders: <Get Table="Orders" Name="shippedOrders"><Criteria ShippedOn="&gt;=2026-12-01T00:00:00"/></Get>
//     -> <Get Table Name> with <Order>/<Manufacturer>/... rows.
//  <GetProduct ID="n" [IncludeVariants="true"]/>, or ForEntityType="x": the products with a mapping whose ID or EntityType is x
//     (the program sends the item's category id; blank x = all products)
//     -> <GetProduct ID GUID><Product ID GUID>Name.. Mappings/Entity, [Variants/Variant: Price, Inventory, Colors, Sizes]</Product>
//  <Transaction> with <Product Action="Add|Update" [GUID] ID> (leaf elements set fields; Mappings [AutoCleanup]; Variants/Variant
//     Action ID (empty ID = first variant): Price, Inventory, IsShipSeperately, Sizes, Colors, ExtendedPrices; Images are ignored),
//     and <Set Table="Orders" ID="orderNumber"><IsNew>False</IsNew></Set> (leaf elements set the order's fields)
//     -> <Transaction><Item NodeType ActionTaken="Add|Update|Error" ID GUID/>..</Transaction> (a product's variants before the product)
//  <OrderManagement OrderNumber Action="MarkAsShipped" TrackingNumber ShippedCarrier/> -> <OrderManagement OrderNumber Action Status/>
//  <ResetCache Confirm="true"/> -> nothing.
// Changes stay in memory for the server's lifetime.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace StoreServer {
    public class WsiFault : Exception {
        public string Envelope { get; }
        public WsiFault(string envelope, string message) : base(message) { Envelope = envelope; }
    }

    public class WsiEndpoint {
        const string ServiceNs = "http://www.aspdotnetstorefront.com/";
        const string Soap11 = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        readonly XElement data;

        public WsiEndpoint(string dataFilePath) { data = XElement.Load(dataFilePath); }

        /// <summary>Answers one SOAP request; throws WsiFault (carrying the fault envelope) for a fault.</summary>
        public string Handle(string soapRequest) {
            try {
                XElement env = XElement.Parse(soapRequest);
                // The operation is found by element name anywhere in the envelope, and the
                // SOAPAction header is never read; an ASMX service dispatches a SOAP 1.1 call on
                // that header by default.
                XElement call = env.Descendants().FirstOrDefault(e => e.Name.LocalName == "DoItUsernamePwd");
                if (call == null) throw new InvalidOperationException("Unknown operation: only DoItUsernamePwd is served.");
                string Arg(string n) => (string)call.Elements().FirstOrDefault(e => e.Name.LocalName == n) ?? "";
                if (!data.Elements("User").Any(u => string.Equals((string)u.Attribute("Email"), Arg("AuthenticationEMail"), StringComparison.OrdinalIgnoreCase)
                                                  && (string)u.Attribute("Password") == Arg("AuthenticationPassword")))
                    throw new UnauthorizedAccessException("Authentication Failed: unknown email or wrong password.");
                string reply = Import(XElement.Parse(Arg("XmlInputRequestString"))).ToString();
                XNamespace s = Soap11, w = ServiceNs;
                return new XElement(s + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap11),
                    new XElement(s + "Body", new XElement(w + "DoItUsernamePwdResponse", new XElement(w + "DoItUsernamePwdResult", reply)))).ToString();
            } catch (Exception ex) {
                bool client = ex is UnauthorizedAccessException || ex is FormatException || ex is System.Xml.XmlException || ex is InvalidOperationException;
                throw new WsiFault(Fault(client, ex.Message), ex.Message);
            }
        }

        static string Fault(bool client, string message) {
            XNamespace s = Soap11;
            var fault = new XElement(s + "Fault", new XElement("faultcode", client ? "soap:Client" : "soap:Server"), new XElement("faultstring", message));
            return new XElement(s + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap11), new XElement(s + "Body", fault)).ToString();
        }

        XElement Import(XElement request) {
            if (request.Name.LocalName != "AspDotNetStorefrontImport") throw new FormatException("The request root must be AspDotNetStorefrontImport.");
            var result = new XElement("AspDotNetStorefrontImportResult");
            foreach (XElement node in request.Elements()) {
                switch (node.Name.LocalName) {
                    case "Get": Get(node, result); break;
                    case "GetProduct": GetProduct(node, result); break;
                    case "Transaction": result.Add(Transaction(node)); break;
                    case "OrderManagement": result.Add(OrderManagement(node)); break;
                    case "ResetCache": break;
                    default: throw new FormatException("Unknown request element: " + node.Name.LocalName);
                }
            }
            return result;
        }

        // ---- Get ----------------------------------------------------------------------------------------------------
        static string RowName(string table) {
            if (string.Equals(table, "Orders", StringComparison.OrdinalIgnoreCase)) return "Order";
            return table;
        }

        void Get(XElement get, XElement result) {
            string rowName = RowName((string)get.Attribute("Table") ?? "");
            var criteria = get.Elements("Criteria").SelectMany(c => c.Attributes()).ToList();
            var rows = data.Elements(rowName).Where(r => criteria.All(c => Holds(Field(r, c.Name.LocalName), c.Value)));
            result.Add(new XElement("Get", get.Attribute("Table"), get.Attribute("Name"), rows.Select(r => new XElement(r))));
        }

        static string Field(XElement row, string name) =>
            (string)row.Attributes().FirstOrDefault(a => Same(a.Name.LocalName, name)) ?? (string)row.Elements().FirstOrDefault(e => Same(e.Name.LocalName, name))
            ?? (Same(name, row.Name.LocalName + "ID") ? (string)row.Attribute("ID") : null) ?? "";

        static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        static bool Holds(string value, string test) {
            bool atLeast = test.StartsWith(">=");
            int c = Compare(value, atLeast ? test.Substring(2) : test);
            return atLeast ? c >= 0 : c == 0;
        }

        static int Compare(string a, string b) {
            string Bool(string s) => Same(s.Trim(), "true") ? "1" : Same(s.Trim(), "false") ? "0" : s.Trim();
            a = Bool(a); b = Bool(b);
            if (decimal.TryParse(a, NumberStyles.Number, Inv, out decimal da) && decimal.TryParse(b, NumberStyles.Number, Inv, out decimal db)) return da.CompareTo(db);
            if (ParseDate(a, out DateTime ta) && ParseDate(b, out DateTime tb)) return ta.CompareTo(tb);
            return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
        }

        static bool ParseDate(string s, out DateTime t) =>
            DateTime.TryParse(s, Inv, DateTimeStyles.None, out t) || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out t);

        // ---- GetProduct ---------------------------------------------------------------------------------------------
        void GetProduct(XElement req, XElement result) {
            bool variants = Same((string)req.Attribute("IncludeVariants") ?? "", "true");
            string id = (string)req.Attribute("ID"), forEntity = (string)req.Attribute("ForEntityType");
            IEnumerable<XElement> products = id != null
                ? data.Elements("Product").Where(p => (string)p.Attribute("ID") == id)
                : data.Elements("Product").Where(p => string.IsNullOrEmpty(forEntity) || p.Elements("Mappings").Elements("Entity")
                    .Any(m => (string)m.Attribute("ID") == forEntity || Same((string)m.Attribute("EntityType"), forEntity)));
            foreach (XElement p in products.ToList())
                result.Add(new XElement("GetProduct", p.Attribute("ID"), p.Attribute("GUID"), ProductReply(p, variants)));
        }

        /// <summary>The stored product as the reply shows it: mappings named from the look-up tables, variants on request.</summary>
        XElement ProductReply(XElement product, bool withVariants) {
            var p = new XElement(product);
            XElement maps = p.Element("Mappings");
            if (maps != null) {
                foreach (XElement m in maps.Elements("Entity")) {
                    XElement row = LookupRow((string)m.Attribute("EntityType"), "ID", (string)m.Attribute("ID"));
                    if (row == null) continue;
                    string type = row.Name.LocalName;
                    m.SetAttributeValue("GUID", (string)row.Element(type + "GUID"));
                    m.SetAttributeValue("Name", (string)row.Element("Name"));
                }
                if (!maps.HasElements) maps.Remove();
            }
            XElement vars = p.Element("Variants");
            if (vars != null && (!withVariants || !vars.HasElements)) vars.Remove();
            return p;
        }

        XElement LookupRow(string entityType, string key, string value) =>
            string.IsNullOrEmpty(entityType) || string.IsNullOrEmpty(value) ? null
                : data.Elements(entityType).FirstOrDefault(r => (string)r.Element(entityType + key) == value);

        // ---- Transaction --------------------------------------------------------------------------------------------
        XElement Transaction(XElement tx) {
            var items = new XElement("Transaction");
            foreach (XElement node in tx.Elements()) {
                switch (node.Name.LocalName) {
                    case "Product": Product(node, items); break;
                    case "Set": items.Add(Set(node)); break;
                    default: items.Add(Item(node.Name.LocalName, "Error", "", "", "Unknown transaction element")); break;
                }
            }
            return items;
        }

        static XElement Item(string nodeType, string action, string id, string guid, string message = null) =>
            new XElement("Item", new XAttribute("NodeType", nodeType), new XAttribute("ActionTaken", action),
                new XAttribute("ID", id ?? ""), new XAttribute("GUID", guid ?? ""), message == null ? null : new XAttribute("Message", message));

        int NextId(IEnumerable<XElement> rows, Func<XElement, string> id) =>
            rows.Select(r => int.TryParse(id(r), out int n) ? n : 0).DefaultIfEmpty(0).Max() + 1;

        void Product(XElement node, XElement items) {
            string action = (string)node.Attribute("Action") ?? "", id = (string)node.Attribute("ID") ?? "", guid = (string)node.Attribute("GUID") ?? "";
            XElement product;
            if (Same(action, "Add")) {
                product = new XElement("Product", new XAttribute("ID", NextId(data.Elements("Product"), p => (string)p.Attribute("ID"))),
                    new XAttribute("GUID", Guid.NewGuid().ToString().ToUpperInvariant()), new XElement("Variants"));
                data.Add(product);
                action = "Add";
            } else {
                product = data.Elements("Product").FirstOrDefault(p => id != "" && (string)p.Attribute("ID") == id)
                       ?? data.Elements("Product").FirstOrDefault(p => guid != "" && Same((string)p.Attribute("GUID"), guid));
                if (product == null) { items.Add(Item("Product", "Error", id, guid, "Product not found")); return; }
                action = "Update";
            }
            foreach (XElement child in node.Elements()) {
                switch (child.Name.LocalName) {
                    case "Mappings": Mappings(product, child); break;
                    case "Variants": foreach (XElement v in child.Elements("Variant")) items.Add(Variant(product, v)); break;
                    case "Images": break;
                    default: SetChild(product, child); break;
                }
            }
            items.Add(Item("Product", action, (string)product.Attribute("ID"), (string)product.Attribute("GUID")));
        }

        /// <summary>A leaf element sets the field's value; an element with attributes or children replaces the stored one.</summary>
        static void SetChild(XElement target, XElement child) {
            XElement old = target.Elements().FirstOrDefault(e => Same(e.Name.LocalName, child.Name.LocalName));
            if (child.HasElements || child.HasAttributes) {
                if (old != null) old.ReplaceWith(new XElement(child)); else target.Add(new XElement(child));
            } else if (old != null) old.Value = child.Value;
            else target.Add(new XElement(child.Name.LocalName, child.Value));
        }

        static void Mappings(XElement product, XElement maps) {
            XElement stored = product.Element("Mappings");
            if (stored == null) product.Add(stored = new XElement("Mappings"));
            var given = maps.Elements("Entity").Where(e => !string.IsNullOrEmpty((string)e.Attribute("ID"))
                                                      || Same((string)e.Attribute("EntityType"), "CustomerLevel")).ToList();
            var types = maps.Elements("Entity").Select(e => (string)e.Attribute("EntityType")).ToList();
            // AutoCleanup: the list is the whole mapping set; otherwise it replaces the mappings of the types it names.
            stored.Elements("Entity").Where(e => Same((string)maps.Attribute("AutoCleanup") ?? "", "true")
                                             || types.Any(t => Same(t, (string)e.Attribute("EntityType")))).Remove();
            foreach (XElement e in given) stored.Add(new XElement(e));
        }

        XElement Variant(XElement product, XElement node) {
            XElement vars = product.Element("Variants");
            if (vars == null) product.Add(vars = new XElement("Variants"));
            string id = (string)node.Attribute("ID") ?? "";
            XElement variant;
            string action;
            if (Same((string)node.Attribute("Action") ?? "", "Add")) {
                variant = new XElement("Variant", new XAttribute("ID", NextId(data.Elements("Product").Elements("Variants").Elements("Variant"), v => (string)v.Attribute("ID"))),
                    new XAttribute("GUID", Guid.NewGuid().ToString().ToUpperInvariant()), new XElement("Price", "0"), new XElement("IsShipSeparately", "False"),
                    new XElement("Inventory", "0"), new XElement("Colors"), new XElement("Sizes"));
                vars.Add(variant);
                action = "Add";
            } else {
                variant = id == "" ? vars.Elements("Variant").FirstOrDefault() : vars.Elements("Variant").FirstOrDefault(v => (string)v.Attribute("ID") == id);
                if (variant == null) return Item("Variant", "Error", id, "", "Variant not found");
                action = "Update";
            }
            foreach (XElement child in node.Elements()) {
                switch (child.Name.LocalName) {
                    case "Price": variant.SetElementValue("Price", Money(child.Value)); break;
                    case "Inventory": variant.SetElementValue("Inventory", (int)Math.Round(Money(child.Value))); break;
                    case "IsShipSeperately": case "IsShipSeparately": variant.SetElementValue("IsShipSeparately", child.Value); break;
                    case "Colors": case "Sizes":
                        variant.Element(child.Name.LocalName)?.Remove();
                        variant.Add(new XElement(child.Name.LocalName, child.Elements().Select(e => new XElement(e.Name.LocalName, e.Value.Trim()))));
                        break;
                    case "ExtendedPrices": ExtendedPrices(variant, child); break;
                    default: SetChild(variant, child); break;
                }
            }
            return Item("Variant", action, (string)variant.Attribute("ID"), (string)variant.Attribute("GUID"));
        }

        static void ExtendedPrices(XElement variant, XElement prices) {
            XElement stored = variant.Element("ExtendedPrices");
            if (stored == null || Same((string)prices.Attribute("AutoCleanup") ?? "", "true")) {
                stored?.Remove();
                variant.Add(stored = new XElement("ExtendedPrices"));
            }
            foreach (XElement level in prices.Elements("CustomerLevel")) {
                stored.Elements("CustomerLevel").Where(l => (string)l.Attribute("ID") == (string)level.Attribute("ID")).Remove();
                stored.Add(new XElement("CustomerLevel", new XAttribute("ID", (string)level.Attribute("ID") ?? ""),
                    new XAttribute("GUID", (string)level.Attribute("GUID") ?? ""), new XAttribute("Price", Money((string)level.Attribute("Price") ?? "0"))));
            }
        }

        /// <summary>A money or quantity text as sent (invariant, else the sender's culture) to a decimal; blank is 0.</summary>
        static decimal Money(string s) {
            if (string.IsNullOrWhiteSpace(s)) return 0;
            if (decimal.TryParse(s, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, Inv, out decimal d)) return d;
            return decimal.Parse(s, NumberStyles.Number, CultureInfo.CurrentCulture);
        }

        XElement Set(XElement node) {
            string table = RowName((string)node.Attribute("Table") ?? ""), id = (string)node.Attribute("ID") ?? "";
            XElement order = table == "Order" ? data.Elements("Order").FirstOrDefault(o => (string)o.Element("OrderNumber") == id) : null;
            if (order == null) return Item(table, "Error", id, "", table == "Order" ? "Order not found" : "Only Table=\"Orders\" can be set");
            foreach (XElement child in node.Elements()) SetChild(order, new XElement(child.Name.LocalName, child.Value));
            return Item("Order", "Update", id, (string)order.Element("OrderGUID"));
        }

        // ---- OrderManagement ----------------------------------------------------------------------------------------
        XElement OrderManagement(XElement node) {
            string number = (string)node.Attribute("OrderNumber") ?? "", action = (string)node.Attribute("Action") ?? "";
            XElement order = data.Elements("Order").FirstOrDefault(o => (string)o.Element("OrderNumber") == number);
            bool ok = order != null && Same(action, "MarkAsShipped");
            if (ok) {
                SetChild(order, new XElement("ShippedOn", DateTime.Now.ToString("s", Inv)));
                SetChild(order, new XElement("ShippingTrackingNumber", (string)node.Attribute("TrackingNumber") ?? ""));
                SetChild(order, new XElement("ShippedVIA", (string)node.Attribute("ShippedCarrier") ?? ""));
            }
            return new XElement("OrderManagement", new XAttribute("OrderNumber", number), new XAttribute("Action", action),
                new XAttribute("Status", ok ? "Success" : order == null ? "Failed: order not found" : "Failed: unknown action"));
        }
    }
}
