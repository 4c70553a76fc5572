using System.Collections.Generic;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using WebOrderModule.Api2Cart;

namespace WebOrderModule.Helper_Classes
{
    public class cInvGroup
    {
        /// <summary>
        /// The company's inventory groups (stores), from the database while online.
        /// </summary>
        public static IEnumerable<InvGroup> getList(PersistenceManager pPersMgr)
        {
            RdbQuery q = new RdbQuery(typeof(InvGroup));
            q.AddClause(cPersistenceHelper.CompanyCodeClause);
            return pPersMgr.GetEntities<InvGroup>(q, cCompany.StrategyVar(pPersMgr));
        }

        /// <summary>
        /// The null entity when no group has the id.
        /// </summary>
        public static InvGroup getSingle(PersistenceManager pPersMgr, long? invGroupId, QueryStrategy queryStrategy)
        {
            RdbQuery q = new RdbQuery(typeof(InvGroup));
            q.AddClause(InvGroupDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
            return pPersMgr.GetEntity<InvGroup>(q, queryStrategy);
        }

        /// <summary>
        /// The group's Api2Cart sites as stored in Api2CartData ("storeKey,isEnabled,storeName"
        /// entries joined by ';'; the store key is the Api2CartCred id). Sites not yet stored are
        /// added, enabled unless the site is inactive; names are refreshed from the site rows.
        /// </summary>
        public static List<a2cProductId3> Api2CartData_load(PersistenceManager pPersMgr, InvGroup invGroup)
        {
            List<a2cProductId3> result = new List<a2cProductId3>();
            string val = invGroup.Api2CartData;
            if (!string.IsNullOrEmpty(val))
            {
                foreach (string entry in val.Split(';'))
                {
                    result.Add(new a2cProductId3(entry.Split(',')));
                }
            }
            foreach (Api2CartCred site in cApi2CartCred.getList(pPersMgr))
            {
                string storeKey = cConvert.ToString(site.Id);
                a2cProductId3 stored = result.Find(pData => pData.storeKey == storeKey);
                if (stored == null) result.Add(new a2cProductId3(new string[] { storeKey, (!(site.Inactive ?? false)).ToString(), site.Name }));
                else stored.storeName = site.Name;
            }
            return result;
        }

        public static void Api2CartData_set(InvGroup invGroup, List<a2cProductId3> pList)
        {
            string val = "";
            foreach (a2cProductId3 site in pList)
            {
                if (val != "") val += ";";
                val += string.Format("{0},{1},{2}", site.storeKey, site.isEnabled, (site.storeName ?? "").Replace(',', ' ').Replace(';', ' '));
            }
            invGroup.Api2CartData = val;
        }
    }
}
