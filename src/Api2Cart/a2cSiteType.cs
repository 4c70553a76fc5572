using System;
using System.Collections.Generic;

namespace WebOrderModule.Api2Cart
{
    /// <summary>
    /// Pairs the cart service's cart identifiers with display names for the supported shop
    /// platforms.
    /// </summary>
    public class a2cSiteType
    {
        //SITE TYPE MAP
        //3dcart	3DCartApi
        //ACE Shop	AceShop
        //AspDotNetStorefront	AspDotNetStorefront
        //BigCommerce	BigcommerceApi
        //CS-Cart	Cscart
        //CubeCart	Cubecart
        //Demandware	Demandware
        //Interspire	Intespire
        //JooCart	JooCart
        //LemonStand	LemonStand
        //Loaded Commerce	CreLoaded
        //Magento (v1.x)	Magento1212
        //MagentoGo	MagentoGo
        //MijoShop	MijoShop
        //MobiCart	MobicartApi
        //OpenCart	Opencart14
        //osCMax	Oscmax2
        //osCommerce	Oscommerce22ms2
        //PinnacleCart	Pinnacle
        //PrestaShop	Prestashop
        //Shop-Secret Premium	SSPremium
        //Shopify	Shopify
        //Shopware	Shopware
        //TomatoCart	Tomatocart
        //Ubercart	Ubercart
        //Virtuemart	Virtuemart
        //Volusion	Volusion
        //WebAsyst Shop-Script	WebAsyst
        //WooCommerce	Woocommerce
        //X-Cart	Xcart
        //xt:Commerce	Xtcommerce
        //xt:Commerce Veyton	XtcommerceVeyton
        //Zen Cart	Zencart137

        public a2cSiteType(String cartId, String siteType)
        {
            // Arguments come as identifier first, then display name: the reverse of the map above.
            this.CartId = cartId;
            this.SiteType = siteType;
        }

        /// <summary>
        /// Returns a new list on every call, in the order of the map, so callers may sort or edit
        /// it without affecting others. CartId values are kept exactly as in the map. Some display
        /// names differ from it, such as "Magento" and "Pinnacle Cart".
        /// </summary>
        public static List<a2cSiteType> BuildList()
        {
            List<a2cSiteType> result = new List<a2cSiteType>();
            result.Add(new a2cSiteType("3DCartApi", "3DCart"));
            result.Add(new a2cSiteType("AceShop", "ACEShop"));
            result.Add(new a2cSiteType("AspDotNetStorefront", "AspDotNetStorefront"));
            result.Add(new a2cSiteType("BigcommerceApi", "Bigcommerce"));
            result.Add(new a2cSiteType("Cscart", "CS-Cart"));
                result.Add(new a2cSiteType("Cubecart", "CubeCart"));
            result.Add(new a2cSiteType("Demandware", "Demandware"));
            result.Add(new a2cSiteType("Intespire", "Interspire"));
            result.Add(new a2cSiteType("JooCart", "JooCart"));
            result.Add(new a2cSiteType("LemonStand", "LemonStand"));
            result.Add(new a2cSiteType("CreLoaded", "Loaded Commerce"));
            result.Add(new a2cSiteType("Magento1212", "Magento"));
            result.Add(new a2cSiteType("MagentoGo", "MagentoGo"));
            result.Add(new a2cSiteType("MijoShop", "MijoShop"));
            result.Add(new a2cSiteType("MobicartApi", "MobiCart"));
            result.Add(new a2cSiteType("Opencart14", "OpenCart"));
            result.Add(new a2cSiteType("Oscmax2", "osCMax"));
            result.Add(new a2cSiteType("Oscommerce22ms2", "osCommerce"));
            result.Add(new a2cSiteType("Pinnacle", "Pinnacle Cart"));
            result.Add(new a2cSiteType("Prestashop", "PrestaShop"));
            result.Add(new a2cSiteType("SSPremium", "Shop-Secret Premium"));
            result.Add(new a2cSiteType("Shopify", "Shopify"));
            result.Add(new a2cSiteType("Shopware", "Shopware"));
            result.Add(new a2cSiteType("Tomatocart", "TomatoCart"));
            result.Add(new a2cSiteType("Ubercart", "Ubercart"));
            result.Add(new a2cSiteType("Virtuemart", "VirtueMart"));
            result.Add(new a2cSiteType("Volusion", "Volusion"));
            result.Add(new a2cSiteType("WebAsyst", "WebAsyst Shop-Script"));
            result.Add(new a2cSiteType("Woocommerce", "WooCommerce"));
            result.Add(new a2cSiteType("Xcart", "X-Cart"));
            result.Add(new a2cSiteType("Xtcommerce", "xt:Commerce"));
            result.Add(new a2cSiteType("XtcommerceVeyton", "xt:Commerce Veyton"));
            result.Add(new a2cSiteType("Zencart137", "Zen Cart"));

            return result;
        }
        

        /// <summary>
        /// CartId holds the identifier; SiteType holds the display name.
        /// </summary>
        public String CartId { get; set; }
        public String SiteType { get; set; }
    }
}
