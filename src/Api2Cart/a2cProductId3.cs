/*
 * Holds a store's key, enabled flag and name, either parsed from a three-position string array or
 * copied from an a2cStoreData. The copy form is what a2cStoreData.SaveList uses to write stores
 * back. LoadStoreName looks the key up in the static a2cInterface.siteList, loading it when null
 * or empty, and takes the matching site's credential name.
 */
using System;
using IdeaBlade.Persistence;
using Model;
using WebOrderModule.Helper_Classes.Structures;

namespace WebOrderModule.Api2Cart
{
    public class a2cProductId3
    {
        /// <summary>
        /// Copies SiteName, not StoreName, into storeName, so the group display name held by
        /// a2cStoreData is not carried over.
        /// </summary>
        public a2cProductId3(a2cStoreData storeData)
        {
            this.storeKey  = storeData.storeKey ;
            this.isEnabled = storeData.isEnabled;
            this.storeName = storeData.SiteName ;
        }  

        /// <summary>
        /// Each field is read in its own try, so one bad entry does not clear the others. Missing
        /// positions become an empty string, or false for the flag.
        /// </summary>
        public a2cProductId3(String[] pInput)
        {
            try
            {
                this.storeKey = pInput[0];
            }
            catch { this.storeKey = ""; }
            try
            {
                this.isEnabled = Helper_Classes.cConvert.ToBool(pInput[1]);
            }
            catch { this.isEnabled = false; }
            try
            {
                this.storeName = pInput[2];
            }
            catch { this.storeName = ""; }
        }

        public bool isEnabled { get; set; }
        
        public void LoadStoreName(PersistenceManager pPersMgr)
        {
            if (a2cInterface.siteList == null)      a2cInterface.LoadSiteList(pPersMgr);
            if (a2cInterface.siteList.Count == 0)   a2cInterface.LoadSiteList(pPersMgr);

            Predicate<a2cInterface> searchApiPk = delegate(a2cInterface pItem)
            {
                return pItem.apiPk == this.storeKey;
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

        public String storeKey { get; set; }

        public String storeName { get; set; }
    }   



}
