using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Newtonsoft.Json;

using WebOrderModule.Helper_Classes;
using WebOrderModule.Settings;
using Selteza.ShipWorks.Stores.WebServices.AspDotNetStorefront;

namespace WebOrderModule.Api2Cart
{
    /// <summary>
    /// The program's side of the Api2Cart sites: one instance per Api2CartCred row (siteList), and the
    /// jobs that run through them: new orders, shipped orders, quantities, product fields and shipping methods.
    /// </summary>
    public class a2cInterface
    {
        public a2cInterface(Model.Api2CartCred siteCredentials)
        {
            this.siteCredentials = siteCredentials;
        }

        public Model.Api2CartCred siteCredentials { get; private set; }

        /// <summary>The site's key in Api2CartProdIds and Api2CartData: the credential id as text.</summary>
        public string apiPk { get { return cConvert.ToString(siteCredentials.Id); } }

        public bool Inactive { get { return siteCredentials.Inactive == true; } }

        /// <summary>A connector with the site's keys (stray spaces trimmed), json format.</summary>
        public a2cSimpleConnector api
        {
            get { return new a2cSimpleConnector((siteCredentials.StoreKey ?? "").Trim(), (siteCredentials.ApiKey ?? "").Trim(), "json"); }
        }

        /// <summary>The sites of the company, loaded by LoadSiteList.</summary>
        public static List<a2cInterface> siteList;

        /// <summary>Web quantities per ItemNum of all web-inventory stores (cInventory.get_WebQty_all), set before a full push.</summary>
        public static Dictionary<long, long> webQtys;

        // Timing totals of the quantity push, logged by xWebInvQtyUpdate.
        public static TimeSpan span001 { get; set; }   // variant quantities sent
        public static TimeSpan span002 { get; set; }   // requests to the site
        public static TimeSpan span003 { get; set; }   // product (non-variant) quantities sent
        public static TimeSpan span004 { get; set; }   // per-item quantities read
        public static TimeSpan span005 { get; set; }   // consolidated quantities read

        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        public static void LoadSiteList(PersistenceManager pPersMgr)
        {
            siteList = Sites(pPersMgr);
        }

        /// <summary>The company's sites as held in the manager, unsaved ones included.</summary>
        private static List<a2cInterface> Sites(PersistenceManager pPersMgr)
        {
            return cApi2CartCred.getList(pPersMgr).Select(c => new a2cInterface(c)).ToList();
        }

        private static List<a2cInterface> ActiveSites(PersistenceManager pPersMgr)
        {
            if (siteList == null || siteList.Count == 0) LoadSiteList(pPersMgr);
            return siteList.Where(s => !s.Inactive).ToList();
        }

        /// <summary>
        /// Reads a reply: XmlSerializer for the xml format, Newtonsoft.Json otherwise. Null (default) for an empty body.
        /// </summary>
        public static T Deserialize<T>(string body, a2cSimpleConnector api)
        {
            if (string.IsNullOrWhiteSpace(body)) return default(T);
            if (api != null && api.getDataFormat == "xml")
            {
                using (StringReader reader = new StringReader(body))
                    return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
            return JsonConvert.DeserializeObject<T>(body);
        }

        #region Setup: keys test and shipping methods

        /// <summary>
        /// The carriers of every active site (cart.info), as the sites stand in the manager (unsaved rows too).
        /// A site whose keys are wrong adds nothing and leaves its error in the error list.
        /// </summary>
        public static List<Json.Carrier_Info> cart_info(PersistenceManager pPersMgr)
        {
            List<Json.Carrier_Info> result = new List<Json.Carrier_Info>();
            foreach (a2cInterface site in Sites(pPersMgr).Where(s => !s.Inactive))
            {
                try
                {
                    result.AddRange(a2cCart.info(site.api));
                }
                catch (Exception ex)
                {
                    a2cError.RecordError(ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Fills the shipping-method list (CustomSettings.WsiShippingMethods and the company's WebShippingMethod row)
        /// from the carriers of the active sites; returns the number of methods.
        /// </summary>
        public static int getShippingMethods(PersistenceManager pPersMgr)
        {
            System.Collections.ArrayList methods = new System.Collections.ArrayList();
            foreach (Json.Carrier_Info carrier in cart_info(pPersMgr))
            {
                if (methods.Cast<cWebShippingMethod>().Any(m => m.Id == carrier.id && m.Name == carrier.name)) continue;
                methods.Add(new cWebShippingMethod { Id = carrier.id, GUID = carrier.id, Name = carrier.name });
            }
            if (methods.Count == 0) return 0;

            CustomSettings.Default.WsiShippingMethods = methods;
            CustomSettings.Default.Save();

            string xml = new cWsiXmlBuilder().BuildWebShippingMethodXml(methods);
            RdbQuery query = new RdbQuery(typeof(Model.WebShippingMethod));
            query.AddClause(cPersistenceHelper.CompanyCodeClause);
            Model.WebShippingMethod row = pPersMgr.GetEntity<Model.WebShippingMethod>(query, cCompany.StrategyVar(pPersMgr));
            if (row.IsNullEntity) row = Model.WebShippingMethod.Create(pPersMgr);
            if (row.XmlString != xml)
            {
                row.XmlString = xml;
                cPersistenceHelper.SaveAllChanges_General(pPersMgr, new List<Model.WebShippingMethod> { row }, 5);
            }
            return methods.Count;
        }

        #endregion

        #region New orders

        /// <summary>
        /// The orders of every active site modified since the site's LastTimeStamp (the last 30 days at first).
        /// Runs on a background worker; each order carries its site (store_Key = apiPk, apiStoreName = site name).
        /// </summary>
        public static List<Json.Order> getNewOrders(PersistenceManager pPersMgr)
        {
            List<Json.Order> result = new List<Json.Order>();
            LoadSiteList(pPersMgr);
            foreach (a2cInterface site in siteList.Where(s => !s.Inactive))
            {
                DateTime from = site.siteCredentials.LastTimeStamp ?? DateTime.Now.AddDays(-30);
                try
                {
                    List<Json.Order> orders = a2cOrder.list_json(site.api, 100, from.ToString(DateFormat, CultureInfo.InvariantCulture), site.siteCredentials);
                    foreach (Json.Order order in orders)
                    {
                        order.store_Key = site.apiPk;
                        order.apiStoreName = site.siteCredentials.Name;
                    }
                    result.AddRange(orders);
                }
                catch (Exception ex)
                {
                    a2cError.RecordError(ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Makes a WebOrderHeader with its WebOrderDetail lines for each order not imported yet (same OrderGUID
        /// and site). Locale holds the site's name. The site's LastTimeStamp moves to the newest order read.
        /// The shipping and billing addresses are found or made by the caller's address matching.
        /// Returns the new headers; the caller saves.
        /// </summary>
        public static List<Model.WebOrderHeader> ConvertToWebOrder(PersistenceManager pPersMgr, List<Json.Order> orders,
            Func<AspDotNetStorefrontImportResultGetOrder, long?> findShipping, Func<AspDotNetStorefrontImportResultGetOrder, long?> findBilling)
        {
            List<Model.WebOrderHeader> created = new List<Model.WebOrderHeader>();
            QueryStrategy strategy = cCompany.StrategyVar(pPersMgr);
            foreach (Json.Order order in orders)
            {
                if (order == null || string.IsNullOrEmpty(order.id)) continue;
                AdvanceTimeStamp(pPersMgr, order, strategy);

                RdbQuery query = new RdbQuery(typeof(Model.WebOrderHeader));
                query.AddClause(cPersistenceHelper.CompanyCodeClause);
                query.AddClause(Model.WebOrderHeader.OrderGUIDEntityColumn, EntityQueryOp.EQ, order.id);
                query.AddClause(Model.WebOrderHeader.LocaleEntityColumn, EntityQueryOp.EQ, order.apiStoreName);
                if (!pPersMgr.GetEntity<Model.WebOrderHeader>(query, strategy).IsNullEntity) continue;
                if (created.Any(h => h.OrderGUID == order.id && h.Locale == order.apiStoreName)) continue;

                created.Add(CreateHeader(pPersMgr, order, strategy, findShipping, findBilling));
            }
            return created;
        }

        private static void AdvanceTimeStamp(PersistenceManager pPersMgr, Json.Order order, QueryStrategy strategy)
        {
            DateTime? stamp = order.modified_at ?? order.created_at;
            long siteId = cConvert.ToInt64(order.store_Key);
            if (!stamp.HasValue || siteId == 0) return;
            RdbQuery query = new RdbQuery(typeof(Model.Api2CartCred));
            query.AddClause(Model.Api2CartCred.IdEntityColumn, EntityQueryOp.EQ, siteId);
            Model.Api2CartCred cred = pPersMgr.GetEntity<Model.Api2CartCred>(query, strategy);
            if (!cred.IsNullEntity && (!cred.LastTimeStamp.HasValue || cred.LastTimeStamp < stamp)) cred.LastTimeStamp = stamp;
        }

        private static Model.WebOrderHeader CreateHeader(PersistenceManager pPersMgr, Json.Order order, QueryStrategy strategy,
            Func<AspDotNetStorefrontImportResultGetOrder, long?> findShipping, Func<AspDotNetStorefrontImportResultGetOrder, long?> findBilling)
        {
            Json.Customer customer = order.customer ?? new Json.Customer();
            Json.Address billing = order.billing_address ?? new Json.Address();
            Json.Address shipping = order.shipping_address ?? billing;

            Model.WebOrderHeader header = Model.WebOrderHeader.Create(pPersMgr);
            header.OrderNumber = order.order_number;
            header.OrderGUID = order.id;
            header.OrderDate = order.created_at;
            header.Locale = order.apiStoreName;
            header.WebCustomerId = customer.id;
            header.CustomerName = FullName(customer.first_name, customer.last_name) ?? FullName(billing.first_name, billing.last_name);
            header.CustomerEmail = customer.email;
            header.CustomerPhone = billing.phone ?? shipping.phone;
            header.BillingCustomerName = FullName(billing.first_name, billing.last_name);
            header.BillingPhone = billing.phone;
            header.ShippingCustomerName = FullName(shipping.first_name, shipping.last_name);
            header.ShippingPhone = shipping.phone;
            header.CustomerAddress1 = shipping.address1;
            header.CustomerAddress2 = shipping.address2;
            header.CustomerCity = shipping.city;
            header.CustomerState = shipping.state;
            header.CustomerZip = shipping.postcode;
            header.CustomerCountry = shipping.country;
            AspDotNetStorefrontImportResultGetOrder addresses = new AspDotNetStorefrontImportResultGetOrder {
                ShippingAddress1 = shipping.address1, ShippingAddress2 = shipping.address2, ShippingCity = shipping.city, ShippingState = shipping.state, ShippingZip = shipping.postcode,
                BillingAddress1 = billing.address1, BillingAddress2 = billing.address2, BillingCity = billing.city, BillingState = billing.state, BillingZip = billing.postcode };
            header.ShippingAddressId = findShipping(addresses);
            header.BillingAddressId = findBilling(addresses);
            header.PaymentMethod = order.payment_method;
            header.ShippingMethod = order.shipping_method;
            header.OrderNotes = order.notes;
            header.SubTotal = order.subtotal;
            header.ShippingCost = order.shipping;
            header.Tax = order.tax;
            header.Total = order.total;

            foreach (Json.Order_Product line in order.order_products ?? new Json.Order_Product[0])
            {
                Model.Inventory inventory = FindInventory(pPersMgr, line.model, strategy);
                Model.InvWebField webField = inventory.IsNullEntity ? FindWebField(pPersMgr, line.model, strategy) : null;
                long? itemNum = !inventory.IsNullEntity ? inventory.ItemNum : (webField.IsNullEntity ? null : webField.ItemNum);

                a2cOrderProduct parsed = a2cProduct.parseOrderProductName(line.name ?? "");
                Model.WebOrderDetail detail = Model.WebOrderDetail.Create(pPersMgr, header.Id, itemNum);
                detail.InvWebFieldId = !inventory.IsNullEntity ? inventory.InvWebFieldId : (webField.IsNullEntity ? (long?)null : webField.Id);
                detail.ProductId = line.product_id;
                detail.ProductSku = line.model;
                detail.WebName = line.name;
                detail.Description = parsed.Name;
                detail.ChosenColor = parsed.Color;
                detail.ChosenSize = parsed.Size;
                detail.Price = line.price;
                detail.Quantity = line.quantity;
                detail.ShippedQty = 0;
                detail.ExtPrice = line.price * line.quantity;
            }
            return header;
        }

        private static string FullName(string first, string last)
        {
            string name = ((first ?? "") + " " + (last ?? "")).Trim();
            return name == "" ? null : name;
        }

        private static Model.Inventory FindInventory(PersistenceManager pPersMgr, string sku, QueryStrategy strategy)
        {
            if (string.IsNullOrEmpty(sku)) return pPersMgr.GetNullEntity<Model.Inventory>();
            RdbQuery query = new RdbQuery(typeof(Model.Inventory));
            query.AddClause(cPersistenceHelper.CompanyCodeClause);
            query.AddClause(Model.Inventory.SkuEntityColumn, EntityQueryOp.EQ, sku);
            return pPersMgr.GetEntity<Model.Inventory>(query, strategy);
        }

        private static Model.InvWebField FindWebField(PersistenceManager pPersMgr, string sku, QueryStrategy strategy)
        {
            if (string.IsNullOrEmpty(sku)) return pPersMgr.GetNullEntity<Model.InvWebField>();
            RdbQuery query = new RdbQuery(typeof(Model.InvWebField));
            query.AddClause(cPersistenceHelper.CompanyCodeClause);
            query.AddClause(Model.InvWebField.WebSkuEntityColumn, EntityQueryOp.EQ, sku);
            return pPersMgr.GetEntity<Model.InvWebField>(query, strategy);
        }

        #endregion

        #region Shipped orders

        /// <summary>
        /// Sends a ready-to-ship order to its site (the site named in Locale, or the only active site):
        /// order.shipment.add, which marks the header shipped, then order.update with the shipped status.
        /// The header is saved when it was marked shipped.
        /// </summary>
        public static void UpdateOrder(PersistenceManager pPersMgr, Model.WebOrderHeader header)
        {
            if (WsiSettings.Default.a2cPullFromWebsiteOnly) return;
            List<a2cInterface> sites = ActiveSites(pPersMgr);
            a2cInterface site = sites.FirstOrDefault(s => s.siteCredentials.Name == header.Locale);
            if (site == null && sites.Count == 1) site = sites[0];
            if (site == null) return;
            try
            {
                a2cSimpleConnector api = site.api;
                a2cOrder.shipment_add(api, header);
                if (header.IsShipped != true) return;
                if (!header.ShippedOn.HasValue) header.ShippedOn = DateTime.Now;
                a2cOrder.update(api, header, site.siteCredentials);
                cPersistenceHelper.SaveAllChanges_General(pPersMgr, new List<Model.WebOrderHeader> { header }, 5);
            }
            catch (Exception ex)
            {
                a2cError.RecordError(ex);
            }
        }

        #endregion

        #region Quantities and product fields

        /// <summary>
        /// Pushes the quantities of the web item the inventory item belongs to (all its inventory items) to
        /// every enabled site. False when the item has no web item, so another item of it may try again.
        /// </summary>
        public static bool UpdateItemQty(PersistenceManager pPersMgr, Model.Inventory inventory, bool showProgress)
        {
            if (WsiSettings.Default.a2cPullFromWebsiteOnly) return false;
            if (!inventory.InvWebFieldId.HasValue) return false;
            Model.InvWebField webField = cInvWebField.getSingle(pPersMgr, inventory.InvWebFieldId.Value);
            if (webField == null) return false;
            UpdateItemQty(pPersMgr, webField, WebFieldInventory(pPersMgr, webField), showProgress);
            return true;
        }

        /// <summary>
        /// Pushes the quantities of the given inventory items of a web item to every site it is enabled on:
        /// a variant whose model/SKU is an item's Sku gets that item's quantity (product.variant.update);
        /// the product gets the rest, or the sum of all when the site is consolidated (product.update).
        /// Progress is shown by the callers.
        /// </summary>
        public static void UpdateItemQty(PersistenceManager pPersMgr, Model.InvWebField webField, EntityList<Model.Inventory> inventories, bool showProgress)
        {
            if (WsiSettings.Default.a2cPullFromWebsiteOnly) return;
            foreach (a2cInterface site in ActiveSites(pPersMgr))
            {
                if (!cInvWebField.Api2Cart_storeEnabled(pPersMgr, webField, site.apiPk)) continue;
                try
                {
                    site.PushQty(pPersMgr, webField, inventories, false);
                }
                catch (Exception ex)
                {
                    a2cError.RecordError(ex);
                }
            }
        }

        /// <summary>
        /// Sends the set fields of pRow to the web item's product on each site it is enabled on (adding the
        /// product where the site has none), then pushes its
        /// quantities, so a re-enabled product is for sale again. On a site switched off for the item (its
        /// Api2CartProdIds entry), or on every site when pRow marks the item inactive, the quantities go to 0.
        /// </summary>
        public static void UpdateProduct(PersistenceManager pPersMgr, Model.InvWebField webField, a2cProductUpdate pRow, bool showProgress)
        {
            if (WsiSettings.Default.a2cPullFromWebsiteOnly) return;
            EntityList<Model.Inventory> inventories = WebFieldInventory(pPersMgr, webField);
            foreach (a2cInterface site in ActiveSites(pPersMgr))
            {
                try
                {
                    a2cProductId2 entry = cInvWebField.Api2CartProdIds_get(webField).Find(p => p.store_key == site.apiPk);
                    bool switchedOff = siteList.Count > 1 && entry != null && !entry.isEnabled;
                    if (pRow.inactive == true || switchedOff)
                    {
                        site.PushQty(pPersMgr, webField, inventories, true);
                        continue;
                    }
                    if (!cInvWebField.Api2Cart_storeEnabled(pPersMgr, webField, site.apiPk)) continue;
                    Json.Product product = site.FindProduct(pPersMgr, webField, inventories, pRow.id) ?? site.AddProduct(pPersMgr, webField, inventories, entry);
                    if (product == null) continue;
                    a2cProductUpdate row = new a2cProductUpdate(product.id)
                    {
                        cartType = site.siteCredentials.CartType,
                        name = pRow.name,
                        price = pRow.price,
                        description = pRow.description,
                        short_description = pRow.short_description,
                        manufacturer = pRow.manufacturer,
                    };
                    if (row.name != null || row.price != null || row.description != null || row.short_description != null || row.manufacturer != null)
                        a2cProduct.update(site.api, row, false);
                    site.PushQty(pPersMgr, webField, inventories, false, product);
                }
                catch (Exception ex)
                {
                    a2cError.RecordError(ex);
                }
            }
        }

        private static EntityList<Model.Inventory> WebFieldInventory(PersistenceManager pPersMgr, Model.InvWebField webField)
        {
            RdbQuery query = new RdbQuery(typeof(Model.Inventory));
            query.AddClause(cPersistenceHelper.CompanyCodeClause);
            query.AddClause(Model.Inventory.InvWebFieldIdEntityColumn, EntityQueryOp.EQ, webField.Id);
            EntityList<Model.Inventory> result = new EntityList<Model.Inventory>();
            result.ReplaceRange(pPersMgr.GetEntities<Model.Inventory>(query, cCompany.StrategyVar(pPersMgr)));
            return result;
        }

        /// <summary>
        /// The web item's product on this site, with its variants: by the product id stored for the site
        /// (or the web id / given id with a single site), else by the web SKU, else by an inventory item's Sku
        /// as a variant model. Null when the site has none.
        /// </summary>
        internal Json.Product FindProduct(PersistenceManager pPersMgr, Model.InvWebField webField, IList<Model.Inventory> inventories, string givenId = null)
        {
            a2cSimpleConnector connector = api;
            a2cProductId2 stored = cInvWebField.Api2CartProdIds_get(webField).Find(p => p.store_key == apiPk);
            string id = stored != null ? stored.productId : null;
            if (string.IsNullOrEmpty(id) && siteList.Count <= 1) id = string.IsNullOrEmpty(givenId) ? webField.WebId : givenId;
            if (!string.IsNullOrEmpty(id))
            {
                Json.Product byId = a2cProduct.info_json(connector, new a2cProductUpdate(id), false).FirstOrDefault();
                if (byId != null) return byId;
            }
            if (!string.IsNullOrEmpty(webField.WebSku))
            {
                Json.Product bySku = a2cProduct.find_json(connector, webField, siteCredentials, false).FirstOrDefault();
                if (bySku != null) return bySku;
            }
            foreach (Model.Inventory inventory in inventories)
            {
                if (string.IsNullOrEmpty(inventory.Sku)) continue;
                a2cProductFind find = new a2cProductFind(inventory.Sku) { find_where = "model", find_params = "whole_words" };
                Json.Product byVariant = a2cProduct.find_json(connector, find, false).FirstOrDefault();
                if (byVariant != null) return byVariant;
            }
            return null;
        }

        /// <summary>
        /// Adds the web item to this site (product.add) and keeps the new product id in its Api2CartProdIds
        /// entry for the site (a new enabled entry when it has none), so FindProduct reads it. Null when the
        /// site gives no product id.
        /// </summary>
        private Json.Product AddProduct(PersistenceManager pPersMgr, Model.InvWebField webField, IList<Model.Inventory> inventories, a2cProductId2 entry)
        {
            string reply = a2cProduct.add(api, webField, siteCredentials);
            if (!reply.StartsWith("product_id:")) return null;
            a2cProductId2 kept = entry ?? new a2cProductId2(new[] { apiPk, "True", siteCredentials.Name });
            kept.productId = reply.Substring("product_id:".Length);
            cInvWebField.Api2CartProdIds_update(webField, kept);
            return FindProduct(pPersMgr, webField, inventories);
        }

        /// <summary>
        /// Sends the quantities of the inventory items to this site's product (0 when zero is set).
        /// </summary>
        private void PushQty(PersistenceManager pPersMgr, Model.InvWebField webField, IList<Model.Inventory> inventories, bool zero, Json.Product product = null)
        {
            if (product == null) product = FindProduct(pPersMgr, webField, inventories);
            if (product == null) return;
            a2cSimpleConnector connector = api;
            bool consolidated = cInvWebField.Api2Cart_storeConsolidated(pPersMgr, webField, apiPk);
            Json.Product_Variant[] variants = product.product_variants ?? new Json.Product_Variant[0];

            DateTime start = DateTime.Now;
            Dictionary<long, long> quantities = zero ? new Dictionary<long, long>() : SiteQuantities(pPersMgr, inventories);
            if (consolidated) span005 += DateTime.Now - start; else span004 += DateTime.Now - start;

            decimal productQty = 0;
            bool sendProduct = consolidated || variants.Length == 0;
            foreach (Model.Inventory inventory in inventories)
            {
                long qty;
                quantities.TryGetValue(inventory.ItemNum, out qty);
                Json.Product_Variant variant = consolidated ? null : variants.FirstOrDefault(v => SameSku(v.u_model, inventory.Sku) || SameSku(v.u_sku, inventory.Sku));
                if (variant == null)
                {
                    productQty += qty;
                    if (SameSku(product.u_model, inventory.Sku) || SameSku(product.u_sku, inventory.Sku)) sendProduct = true;
                    continue;
                }
                DateTime variantStart = DateTime.Now;
                a2cProductUpdate row = new a2cProductUpdate(variant.id) { product_id = product.id, quantity = qty };
                a2cProductVariant.update(connector, row, false);
                span001 += DateTime.Now - variantStart;
                span002 += DateTime.Now - variantStart;
            }
            if (sendProduct)
            {
                DateTime productStart = DateTime.Now;
                a2cProductUpdate row = new a2cProductUpdate(product.id) { quantity = productQty, cartType = siteCredentials.CartType };
                a2cProduct.update(connector, row, false);
                span003 += DateTime.Now - productStart;
                span002 += DateTime.Now - productStart;
            }
        }

        private static bool SameSku(string a, string b)
        {
            return !string.IsNullOrEmpty(a) && string.Equals(a.Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The on-hand quantity per ItemNum this site may sell: summed over the web-inventory stores
        /// whose Api2Cart data enables the site (a store without an entry for the site feeds it).
        /// </summary>
        private Dictionary<long, long> SiteQuantities(PersistenceManager pPersMgr, IList<Model.Inventory> inventories)
        {
            List<Model.InvGroup> groups = cInvGroup.getList(pPersMgr).Where(g => g.IsWebInventory == true).ToList();
            List<long> feeding = groups.Where(g => FeedsSite(g)).Select(g => g.InvGroupId).ToList();
            Dictionary<long, long> result = new Dictionary<long, long>();
            if (feeding.Count == 0) return result;
            Dictionary<long, long> all = webQtys != null && feeding.Count == groups.Count ? webQtys : cInventory.get_WebQty_all(pPersMgr, feeding);
            foreach (Model.Inventory inventory in inventories)
            {
                long qty;
                if (all.TryGetValue(inventory.ItemNum, out qty)) result[inventory.ItemNum] = qty;
            }
            return result;
        }

        /// <summary>The store's Api2CartData entry for this site ("storeKey,isEnabled,storeName"; none = enabled).</summary>
        private bool FeedsSite(Model.InvGroup group)
        {
            a2cProductId3 entry = (group.Api2CartData ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(e => new a2cProductId3(e.Split(','))).FirstOrDefault(e => e.storeKey == apiPk);
            return entry == null || entry.isEnabled;
        }

        #endregion
    }
}
