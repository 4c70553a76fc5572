/*
 * Parses a five-position store record (store key, enabled flag, store name, product id,
 * consolidated flag), and can replace the name with the one from the matching loaded site. Each
 * position is read in its own try, so a short array or a flag that fails to convert affects only
 * that field, which becomes an empty string or false. LoadStoreName uses the static
 * a2cInterface.siteList, loading it when needed, and matches sites by apiPk against store_key.
 */
using System;
using IdeaBlade.Persistence;
using Model;
using WebOrderModule.Helper_Classes.Structures;

namespace WebOrderModule.Api2Cart
{
    public class a2cProductId2 
    {
        public a2cProductId2(String[] pInput)
        {
            try
            {
                this.store_key = pInput[0];
            }
            catch { this.store_key = ""; }
            try
            {
                // Conversion goes through cConvert.ToBool. Any exception, from the conversion or
                // from a missing position, leaves isEnabled false.
                this.isEnabled = Helper_Classes.cConvert.ToBool(pInput[1]);
            }
            catch { this.isEnabled = false; }
            try
            {
                this.storeName = pInput[2];
            }
            catch { this.storeName = ""; }
            try
            {
                this.productId = pInput[3];
            }
            catch { this.productId = ""; }
            try
            {
                this.isConsolidated = Helper_Classes.cConvert.ToBool(pInput[4]);
            }
            catch { this.isConsolidated = false; }

        }  

        public String productId { get; set; }

        public String storeName { get; set; }
        
        public String store_key { get; set; }
        
        public bool isConsolidated { get; set; }

        public bool isEnabled { get; set; }

        /// <summary>
        /// When no site matches, storeName keeps the value parsed from the array. When a site
        /// matches but reading its credential name throws, storeName becomes empty.
        /// </summary>
        public void LoadStoreName(PersistenceManager pPersMgr)
        {
            // A null list is loaded here, and an empty one is loaded again on the next line, so
            // every call that finds the list empty repeats the load.
            if (a2cInterface.siteList == null)  a2cInterface.LoadSiteList(pPersMgr);
            if (a2cInterface.siteList.Count == 0) a2cInterface.LoadSiteList(pPersMgr);

            Predicate<a2cInterface> searchApiPk = delegate(a2cInterface pItem)
            {
                return pItem.apiPk == this.store_key;
            };
            a2cInterface item = a2cInterface.siteList.Find(searchApiPk);
            if (item != null) 
            {
                try
                {
                    this.storeName = item.siteCredentials.Name; 
                }
                catch { this.storeName = ""; }
            }
            
        }
    }   
}
