using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;

using WebOrderModule.Api2Cart;
using WebOrderModule.Settings;

namespace WebOrderModule.Helper_Classes
{
    /// <summary>
    /// Calls to the AspDotNetStorefront WSI service, and the web-item checks against the web store
    /// (WSI or Api2Cart, by the WebApiName setting).
    /// </summary>
    public static class cWsi
    {
        public const string WsiAuthenticationError = "Web store login failed: check the user name and password in Setup > WSI Setup.";
        public const string WsiSetupWarning = "Web store not set up: enter the web address, user name and password in Setup > WSI Setup.";

        /// <summary>
        /// Sends one request XML to the WSI address of the settings (with the TLS version chosen there) and
        /// returns the reply XML. Errors reach the caller: a wrong login is a SOAP fault whose message starts
        /// "Authentication Failed".
        /// </summary>
        public static string DoItUsernamePwd(WSI.AspDotNetStorefrontImportWebService svc, string user, string pwd, string xml)
        {
            svc.Url = WsiSettings.Default.WebAddress;
            switch (WsiSettings.Default.aspdnsSecurity)
            {
                case "TLS 1.0": ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls; break;
                case "TLS 1.1": ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11; break;
                case "TLS 1.2": ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; break;
            }
            cDebug.log_WsiLogRawRequest("WSI Raw Request:", xml);
            string reply = svc.DoItUsernamePwd(user, pwd, xml);
            cDebug.log_WsiLogRawRequest("WSI Raw Reply:", reply);
            return reply;
        }

        /// <summary>
        /// Reads the web item again from the web store and copies the store's fields onto it (name, SKU,
        /// descriptions, flags, price, first variant). With Api2Cart the product found on each enabled site is
        /// recorded as the item's product id there. Failures are logged; the item is returned either way.
        /// </summary>
        public static Model.InvWebField VerifyWebItem(PersistenceManager pPersMgr, Model.InvWebField webItem, string includeVariants)
        {
            try
            {
                if (cProgramSetting.WebApiName == "Api2Cart") VerifyWebItem_Api2Cart(pPersMgr, webItem);
                else if (cProgramSetting.WebApiName != "---None") VerifyWebItem_Wsi(webItem, includeVariants);
            }
            catch (Exception ex)
            {
                cDebug.log_ExMessage(ex, "cWsi.VerifyWebItem");
            }
            return webItem;
        }

        private static void VerifyWebItem_Wsi(Model.InvWebField webItem, string includeVariants)
        {
            if (string.IsNullOrEmpty(webItem.WebId)) return;
            string xml = new cWsiXmlBuilder().BuildGetProductVerifyWebItem(webItem, includeVariants);
            string reply = DoItUsernamePwd(new WSI.AspDotNetStorefrontImportWebService(), WsiSettings.Default.Username, WsiSettings.Default.HashedPassword, xml);
            AspDotNetStorefrontImportResult result = cConvert.XmlToWsiReply(reply);
            if (result == null || result.GetProduct == null) return;
            AspDotNetStorefrontImportResultGetProduct getProduct = result.GetProduct.FirstOrDefault(p => p.ID == webItem.WebId);
            if (getProduct == null || getProduct.Product == null) return;

            if (!string.IsNullOrEmpty(getProduct.GUID)) webItem.WebGUID = getProduct.GUID;
            foreach (AspDotNetStorefrontImportResultGetProductProduct product in getProduct.Product)
            {
                webItem.WebName = product.Name;
                webItem.WebDescription = product.Description;
                webItem.Summary = product.Summary;
                webItem.WebSku = product.SKU;
                webItem.IsPublished = cConvert.ToBool(product.Published);
                webItem.IsFeatured = cConvert.ToBool(product.IsFeatured);
                webItem.RequiresRegistration = cConvert.ToBool(product.RequiresRegistration);
                if (product.Mappings != null && product.Mappings.Entity != null)
                {
                    foreach (AspDotNetStorefrontImportResultGetProductProductMappingsEntity entity in product.Mappings.Entity)
                        if (entity.EntityType == "Manufacturer") webItem.ManufacturerId = entity.ID;
                }
                if (product.Variants != null && product.Variants.Variant != null && product.Variants.Variant.Length > 0)
                {
                    AspDotNetStorefrontImportResultGetProductProductVariantsVariant variant = product.Variants.Variant[0];
                    webItem.VariantId = variant.ID;
                    webItem.WebPrice = variant.Price;
                    webItem.IsShipSeparately = cConvert.ToBool(variant.IsShipSeparately);
                    webItem.WebQty = cConvert.ToInt64Var(variant.Inventory);
                    if (variant.Colors != null) webItem.WebColor = string.Join(", ", variant.Colors.Select(c => c.Value));
                    if (variant.Sizes != null) webItem.WebSize = string.Join(", ", variant.Sizes.Select(s => s.Value));
                }
            }
        }

        private static void VerifyWebItem_Api2Cart(PersistenceManager pPersMgr, Model.InvWebField webItem)
        {
            a2cInterface.LoadSiteList(pPersMgr);
            EntityList<Model.Inventory> inventories = cInvWebField.getInvItems(pPersMgr, webItem);
            List<a2cProductId2> siteIds = cInvWebField.Api2CartProdIds_load(pPersMgr, webItem);
            bool fieldsCopied = false;
            foreach (a2cInterface site in a2cInterface.siteList.Where(s => !s.Inactive))
            {
                if (!cInvWebField.Api2Cart_storeEnabled(pPersMgr, webItem, site.apiPk)) continue;
                Api2Cart.Json.Product product = site.FindProduct(pPersMgr, webItem, inventories);
                if (product == null) continue;

                a2cProductId2 entry = siteIds.Find(s => s.store_key == site.apiPk);
                if (entry != null) entry.productId = product.id;
                if (fieldsCopied) continue;
                fieldsCopied = true;
                if (a2cInterface.siteList.Count <= 1) webItem.WebId = product.id;
                webItem.WebName = product.name;
                webItem.WebDescription = product.description;
                webItem.Summary = product.short_description;
                webItem.WebPrice = product.price;
                webItem.WebQty = product.quantity.HasValue ? (long?)decimal.ToInt64(product.quantity.Value) : null;
            }
            cInvWebField.Api2CartProdIds_set(webItem, siteIds);
        }

        /// <summary>
        /// Links to the web item the company's inventory items whose Sku is the given web SKU or starts with
        /// it followed by a non-alphanumeric character (e.g. "TEE-100" takes "TEE-100-RED-M"). Items linked to
        /// another web item stay there. The caller saves.
        /// </summary>
        public static void FindMatchingInventoryItems(PersistenceManager pPersMgr, Model.InvWebField webItem, string webSku)
        {
            if (string.IsNullOrWhiteSpace(webSku)) return;
            webSku = webSku.Trim();
            RdbQuery query = new RdbQuery(typeof(Model.Inventory));
            query.AddClause(cPersistenceHelper.CompanyCodeClause);
            query.AddClause(Model.InventoryDataRow.SkuEntityColumn, EntityQueryOp.StartsWith, webSku);
            foreach (Model.Inventory inventory in pPersMgr.GetEntities<Model.Inventory>(query, cCompany.StrategyVar(pPersMgr)))
            {
                string sku = inventory.Sku ?? "";
                bool match = sku.Length >= webSku.Length && (sku.Length == webSku.Length || !char.IsLetterOrDigit(sku[webSku.Length]));
                if (!match || inventory.Inactive == true) continue;
                if (inventory.InvWebFieldId.HasValue && inventory.InvWebFieldId != webItem.Id) continue;
                inventory.InvWebFieldId = webItem.Id;
                inventory.IsWebItem = true;
                if (!webItem.ItemNum.HasValue) webItem.ItemNum = inventory.ItemNum;
            }
        }
    }
}
