// Stand-in for the Api2Cart REST service: answers the program's /v1.0/<method>.json calls from api2cart-data.json (changes kept in memory).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StoreServer {
    public class Api2CartEndpoint {
        readonly JObject data;
        int nextId = 9001;

        public Api2CartEndpoint(string dataFilePath) {
            data = JObject.Parse(File.ReadAllText(dataFilePath));
            // Orders carry no dates in the file: they are stamped a minute apart up to the server's start, so they are new to the program.
            DateTime now = DateTime.Now;
            foreach (JObject store in data["stores"]) {
                var orders = store["orders"].Children<JObject>().ToList();
                for (int i = 0; i < orders.Count; i++) {
                    string stamp = Stamp(now.AddMinutes(i - orders.Count));
                    if (orders[i]["created_at"] == null) orders[i]["created_at"] = stamp;
                    if (orders[i]["modified_at"] == null) orders[i]["modified_at"] = stamp;
                }
            }
        }

        // Returns the reply text of one call: {return_code, return_message, result[, pagination]}.
        public string Handle(string methodWithDotJson, NameValueCollection q) {
            string method = methodWithDotJson.Substring(0, methodWithDotJson.Length - 5).ToLowerInvariant();
            if (q["api_key"] != (string)data["api_key"]) return Reply(1, "Incorrect API Key", null);
            var store = data["stores"].Children<JObject>().FirstOrDefault(s => (string)s["store_key"] == q["store_key"]);
            if (store == null) return Reply(2, "Incorrect Store Key", null);
            try {
                return Call(method, store, q);
            } catch (ApiError e) {
                return Reply(e.Code, e.Message, null);
            }
        }

        string Call(string method, JObject store, NameValueCollection q) {
            var products = (JArray)store["products"];
            switch (method) {
                case "cart.info":
                    return Ok(new JObject { ["name"] = store["name"], ["url"] = store["url"],
                        ["stores_info"] = new JArray(new JObject { ["store_info"] = new JArray(StoreInfo(store)) }) });
                case "cart.list":
                    return Ok(new JObject { ["stores_info"] = new JArray(new JObject {
                        ["store_info"] = new JArray(data["stores"].Select(s => StoreInfo((JObject)s))) }) });
                case "attribute.list":
                    return Ok(new JObject { ["attribute"] = store["attributes"].DeepClone() });
                case "order.list": {
                    // A page cursor carries start|count|modified_from|order_status, because later pages send only the cursor.
                    string[] cur = (q["page_cursor"] ?? "").Split(new[] { '|' }, 4);
                    bool byCursor = cur.Length == 4;
                    string from = byCursor ? cur[2] : q["modified_from"], status = byCursor ? cur[3] : q["order_status"];
                    DateTime fromDate;
                    bool hasFrom = DateTime.TryParse(from, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out fromDate);
                    var list = store["orders"].Children<JObject>().Where(o =>
                        (!hasFrom || (DateTime)o["modified_at"] >= fromDate) &&
                        (string.IsNullOrEmpty(status) || (string)o["status"] == status)).ToList();
                    return Page("order", list, byCursor ? cur : null, q, from + "|" + status);
                }
                case "order.update": {
                    var order = FindOrder(store, Need(q, "order_id"));
                    if (q["order_status"] != null) order["status"] = q["order_status"];
                    order["modified_at"] = Stamp(DateTime.Now);
                    return Ok(new JObject { ["updated_items"] = 1 });
                }
                case "order.shipment.add": {
                    var order = FindOrder(store, Need(q, "order_id"));
                    // Tracking numbers come as tracking_numbers[<carrier>]=T, or as tracking_numbers=tracking_numbers[]=T when
                    // the program's query packs them into one value.
                    var numbers = new JArray();
                    foreach (string key in q.AllKeys.Where(k => k != null && k.StartsWith("tracking_numbers")))
                        foreach (string v in q.GetValues(key)) {
                            string n = v.Substring(v.LastIndexOf('=') + 1);
                            if (n != "" && !numbers.Any(t => (string)t == n)) numbers.Add(n);
                        }
                    string id = NewId();
                    if (order["shipments"] == null) order["shipments"] = new JArray();
                    ((JArray)order["shipments"]).Add(new JObject { ["id"] = id, ["shipment_provider"] = q["shipment_provider"], ["tracking_numbers"] = numbers });
                    order["modified_at"] = Stamp(DateTime.Now);
                    return Ok(new JObject { ["shipment_id"] = id });
                }
                case "product.list": {
                    string[] cur = (q["page_cursor"] ?? "").Split(new[] { '|' }, 2);
                    return Page("product", products.Children<JObject>().ToList(), cur.Length == 2 ? cur : null, q, "");
                }
                case "product.info":
                    return Ok((JObject)FindProduct(store, Need(q, "id")).DeepClone());
                case "product.find": {
                    var found = products.Children<JObject>().Where(p => Matches(p, q) ||
                        p["product_variants"].Children<JObject>().Any(v => Matches(v, q))).ToList();
                    if (found.Count == 0) return Reply(0, "Item not found", new JObject());
                    return Ok(new JObject { ["product"] = new JArray(found.Select(p => p.DeepClone())) });
                }
                case "product.add": {
                    string id = NewId();
                    var p = new JObject { ["id"] = id, ["name"] = Need(q, "name"), ["description"] = q["description"] ?? "", ["short_description"] = "",
                        ["u_model"] = q["model"] ?? "", ["u_sku"] = q["model"] ?? "", ["price"] = Num(q["price"]), ["quantity"] = 0,
                        ["manufacturer"] = "", ["product_variants"] = new JArray() };
                    if (q["type"] != null) p["type"] = q["type"];
                    products.Add(p);
                    return Ok(new JObject { ["product_id"] = id });
                }
                case "product.update": {
                    var p = FindProduct(store, Need(q, "id"));
                    SetFields(p, q, "id");
                    return Ok(new JObject { ["updated_items"] = 1 });
                }
                case "product.variant.add": {
                    var p = FindProduct(store, Need(q, "product_id"));
                    string model = q["model"] ?? "";
                    if (model != "" && p["product_variants"].Any(v => (string)v["u_model"] == model))
                        throw new ApiError(5, "Product variant with model '" + model + "' already exists");
                    string id = NewId();
                    var v2 = new JObject { ["id"] = id, ["product_id"] = p["id"], ["name"] = p["name"], ["u_sku"] = model, ["u_model"] = model,
                        ["price"] = p["price"], ["quantity"] = Num(q["quantity"] ?? "0"), ["combinations"] = new JArray(new JObject { ["combination"] = new JArray() }) };
                    SetOptions(p, v2, q.AllKeys.Where(k => k != null && k.StartsWith("attributes[")).Select(k => k + "=" + q[k]));
                    ((JArray)p["product_variants"]).Add(v2);
                    return Ok(new JObject { ["product_variant_id"] = id });
                }
                case "product.variant.update": {
                    string id = Need(q, "id");
                    var p = products.Children<JObject>().FirstOrDefault(x => (q["product_id"] == null || (string)x["id"] == q["product_id"])
                        && x["product_variants"].Any(y => (string)y["id"] == id));
                    if (p == null) throw new ApiError(4, "Product variant '" + id + "' not found");
                    var v = p["product_variants"].Children<JObject>().First(y => (string)y["id"] == id);
                    SetFields(v, q, "id", "product_id", "options");
                    // options holds "attributes[type][value]=price" entries joined by '&'.
                    if (q["options"] != null) SetOptions(p, v, q["options"].Split('&'));
                    return Ok(new JObject { ["product_variant_id"] = id, ["updated_items"] = 1 });
                }
                case "product.option.add": {
                    var p = FindProduct(store, Need(q, "product_id"));
                    string id = NewId();
                    if (p["options"] == null) p["options"] = new JArray();
                    ((JArray)p["options"]).Add(new JObject { ["id"] = id, ["name"] = q["name"], ["type"] = q["type"] });
                    return Ok(new JObject { ["option_id"] = id });
                }
                case "product.manufacturer.add": {
                    var p = FindProduct(store, Need(q, "product_id"));
                    p["manufacturer"] = q["manufacturer"] ?? "";
                    return Ok(new JObject { ["manufacturer_id"] = NewId() });
                }
                case "product.image.add": {
                    var p = FindProduct(store, Need(q, "product_id"));
                    string id = NewId();
                    if (p["images"] == null) p["images"] = new JArray();
                    ((JArray)p["images"]).Add(new JObject { ["id"] = id, ["image_name"] = q["image_name"], ["type"] = q["type"], ["url"] = q["url"] });
                    return Ok(new JObject { ["image_id"] = id });
                }
                case "product.child_item.list": {
                    var p = FindProduct(store, Need(q, "product_id"));
                    return Ok(new JObject { ["children"] = new JArray(p["product_variants"].Select(v => new JObject {
                        ["id"] = v["id"], ["name"] = v["name"], ["u_sku"] = v["u_sku"], ["quantity"] = v["quantity"] })) });
                }
            }
            return Reply(3, "Method '" + method + "' is unknown", null);
        }

        // One page of a list: by start/count, or by a cursor whose first two parts are start and count.
        string Page(string key, List<JObject> all, string[] cursor, NameValueCollection q, string filter) {
            int start = ToInt(cursor != null ? cursor[0] : q["start"], 0), count = ToInt(cursor != null ? cursor[1] : q["count"], 10);
            if (count < 1) count = 10;
            var page = all.Skip(start).Take(count).Select(o => o.DeepClone());
            string tail = filter == "" ? "" : "|" + filter;
            var reply = new JObject { ["return_code"] = 0, ["return_message"] = "", ["result"] = new JObject { [key + "s_count"] = all.Count, [key] = new JArray(page) } };
            reply["pagination"] = new JObject {
                ["next"] = start + count < all.Count ? (start + count) + "|" + count + tail : null,
                ["previous"] = start > 0 ? Math.Max(0, start - count) + "|" + count + tail : null };
            return reply.ToString(Formatting.None) + "\n";
        }

        static JObject StoreInfo(JObject store) {
            return new JObject { ["name"] = store["name"], ["store_key"] = store["store_key"], ["carrier_info"] = store["carriers"].DeepClone() };
        }

        static JObject FindOrder(JObject store, string id) {
            var o = store["orders"].Children<JObject>().FirstOrDefault(x => (string)x["id"] == id || (string)x["order_number"] == id);
            if (o == null) throw new ApiError(4, "Order '" + id + "' not found");
            return o;
        }

        static JObject FindProduct(JObject store, string id) {
            var p = store["products"].Children<JObject>().FirstOrDefault(x => (string)x["id"] == id);
            if (p == null) throw new ApiError(4, "Product '" + id + "' not found");
            return p;
        }

        // find_where name/model/sku (default name); find_params whole_words, regex, or else a substring match; no case.
        static bool Matches(JObject item, NameValueCollection q) {
            string where = q["find_where"] ?? "name", value = q["find_value"] ?? "";
            string field = (string)item[where == "model" ? "u_model" : where == "sku" ? "u_sku" : where] ?? "";
            switch (q["find_params"]) {
                case "whole_words": return Regex.IsMatch(field, @"(^|\s)" + Regex.Escape(value) + @"($|\s)", RegexOptions.IgnoreCase);
                case "regex": try { return Regex.IsMatch(field, value, RegexOptions.IgnoreCase); } catch (ArgumentException) { return false; }
                default: return field.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
            }
        }

        // Copies the call's parameters onto a product or variant: model/sku go to u_model/u_sku, quantities and
        // prices stay numbers, anything else is kept as sent.
        static void SetFields(JObject item, NameValueCollection q, params string[] skip) {
            foreach (string key in q.AllKeys) {
                if (key == null || key == "api_key" || key == "store_key" || skip.Contains(key)) continue;
                string value = q[key];
                decimal d;
                bool isNum = decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out d);
                string name = key == "model" ? "u_model" : key == "sku" ? "u_sku" : key;
                var old = item[name];
                if (isNum && (old == null || old.Type == JTokenType.Integer || old.Type == JTokenType.Float)) item[name] = Num(d);
                else item[name] = value;
            }
        }

        // Applies "attributes[type][value]=price" entries to a variant's combination list.
        void SetOptions(JObject product, JObject variant, IEnumerable<string> entries) {
            var comb = (JArray)variant["combinations"][0]["combination"];
            var known = product["product_variants"].SelectMany(v => v["combinations"].SelectMany(c => c["combination"])).ToList();
            foreach (string e in entries) {
                var m = Regex.Match(e.Trim(), @"^attributes\[(.+?)\]\[(.*)\]=?(.*)$");
                if (!m.Success) continue;
                string type = m.Groups[1].Value, value = m.Groups[2].Value.Trim();
                var c = comb.Children<JObject>().FirstOrDefault(x => string.Equals((string)x["name"], type, StringComparison.OrdinalIgnoreCase));
                if (c == null) comb.Add(c = new JObject { ["name"] = type });
                var same = known.FirstOrDefault(x => (string)x["name"] == type && (string)x["value"] == value);
                c["value_id"] = same != null ? (string)same["value_id"] : NewId();
                c["value"] = value;
            }
        }

        string NewId() { return (nextId++).ToString(); }

        static string Need(NameValueCollection q, string key) {
            string v = q[key];
            if (string.IsNullOrEmpty(v)) throw new ApiError(3, "Required parameter '" + key + "' is missing");
            return v;
        }

        static int ToInt(string s, int dflt) { int i; return int.TryParse(s, out i) ? i : dflt; }

        static JToken Num(string s) {
            decimal d;
            return Num(decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0);
        }

        // Whole numbers stay integers in the replies (quantities), others keep their decimals (prices).
        static JToken Num(decimal d) { return d == decimal.Truncate(d) ? (JToken)(long)d : d; }

        static string Stamp(DateTime t) { return t.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture); }

        static string Ok(JObject result) { return Reply(0, "", result); }

        static string Reply(int code, string message, JObject result) {
            var r = new JObject { ["return_code"] = code, ["return_message"] = message };
            if (result != null) r["result"] = result;
            return r.ToString(Formatting.None) + "\n";
        }

        class ApiError : Exception {
            public readonly int Code;
            public ApiError(int code, string message) : base(message) { Code = code; }
        }
    }
}
