/*
 * Pairs each inventory group with the store records saved on it, and writes edited pairs back
 * group by group. buildList loads every group and turns each a2cProductId3 entry from
 * cInvGroup.Api2CartData_load into an a2cStoreData. Each one keeps the group id, the site's
 * enabled flag, key and name, and the group's display name. SaveList reverses this, matching the
 * list to groups by InvGroupId and rebuilding each group's entries.
 */
using System;
using System.Collections.Generic;

namespace WebOrderModule.Api2Cart
{
    public class a2cStoreData
    {
        /// <summary>
        /// SiteName comes from the store record and StoreName from the group, so the two names have
        /// different sources.
        /// </summary>
        public a2cStoreData(Model.InvGroup invGroup, a2cProductId3 siteInfo)
        {
            this.InvGroupId = invGroup.InvGroupId;
            this.isEnabled = siteInfo.isEnabled;
            this.SiteName = siteInfo.storeName;
            this.storeKey = siteInfo.storeKey;
            this.StoreName = invGroup.DisplayName;
        }

        /// <summary>
        /// Groups with no stores add nothing, so the result may be empty.
        /// </summary>
        public static List<a2cStoreData> buildList(IdeaBlade.Persistence.PersistenceManager pPersMgr)  //this one loops through all
        {
            List<a2cStoreData> result = new List<a2cStoreData>();

            //load groups
            IdeaBlade.Persistence.EntityList<Model.InvGroup> groupList = new IdeaBlade.Persistence.EntityList<Model.InvGroup>();
            groupList.ReplaceRange(Helper_Classes.cInvGroup.getList(pPersMgr));
          
            //for each groups - load the stores
            foreach (Model.InvGroup invGroup in groupList)
            {
                List<a2cStoreData> store = a2cStoreData.buildList(pPersMgr, invGroup);
                if(store.Count > 0)
                    result.AddRange(store);
                
            }
            return result;
        }

        public static List<a2cStoreData> buildList(IdeaBlade.Persistence.PersistenceManager pPersMgr, Model.InvGroup invGroup)  //this on is specific to one set
        {
            List<a2cStoreData> result = new List<a2cStoreData>();

            List<a2cProductId3> siteInfo = Helper_Classes.cInvGroup.Api2CartData_load(pPersMgr, invGroup);
            foreach (a2cProductId3 siteInfoRow in siteInfo)
            {
                result.Add(new a2cStoreData(invGroup, siteInfoRow));
            }
            return result;
        }

        public Nullable<Int64> InvGroupId { get; set; }
        
        /// <summary>
        /// isenabled holds the stored value. isEnabled and isEnabled_byte both read and write it,
        /// the byte form converting through cConvert.
        /// </summary>
        public Boolean isenabled { get; set; }
        public Boolean isEnabled 
        {get {return isenabled;} set {this.isenabled = value;}}
        
        public Byte isEnabled_byte
        {
            get { return Helper_Classes.cConvert.ToByte(this.isEnabled); }
            set { this.isEnabled = Helper_Classes.cConvert.ToBool(value); }
        }

        /// <summary>
        /// Every group is written. A group with no matching entries in pList receives an empty
        /// list, and entries whose InvGroupId matches no group are not saved.
        /// </summary>
        public static void SaveList(IdeaBlade.Persistence.PersistenceManager pPersMgr, List<a2cStoreData> pList)
        {
            List<a2cProductId3> api2CartList = new List<a2cProductId3>();

            IdeaBlade.Persistence.EntityList<Model.InvGroup> groupList = new IdeaBlade.Persistence.EntityList<Model.InvGroup>();
            groupList.ReplaceRange(Helper_Classes.cInvGroup.getList(pPersMgr));

            Nullable<Int64> invGroupId = null;
            // The predicate reads invGroupId when it is called, so reassigning it in the loop
            // filters for the current group.
            Predicate<a2cStoreData> filterStoreData = delegate(a2cStoreData pData)
            {
                return pData.InvGroupId == invGroupId;
            };

            foreach (Model.InvGroup invGroup in groupList)
            {
                invGroupId = invGroup.InvGroupId;
                // The same list object is cleared and refilled for each group before it is passed
                // to Api2CartData_set.
                api2CartList.Clear();
                List<a2cStoreData> matchingStoreData = pList.FindAll(filterStoreData);
                foreach (a2cStoreData item in matchingStoreData)
                {
                    api2CartList.Add(new a2cProductId3(item));
                }
                
                Helper_Classes.cInvGroup.Api2CartData_set(invGroup, api2CartList);
            }
        }

        public String SiteName { get; set; }
        public String storeKey { get; set; }
        public String StoreName { get; set; }
    }
}
