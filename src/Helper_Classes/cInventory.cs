using System.Collections.Generic;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace WebOrderModule.Helper_Classes
{
    public class cInventory
    {
        /// <summary>
        /// Null, the null entity and a row without a company code all count as absent.
        /// </summary>
        public static bool isNullEntity(Inventory pItem)
        {
            if (pItem == null) return true;
            else if (pItem.IsNullEntity) return true;
            else if (!pItem.CompanyCode.HasValue) return true;
            else return false;
        }

        /// <summary>
        /// Queues the changed columns of modified inventory rows as SQL, like cInvWebField.SqlSave.
        /// </summary>
        public static void SqlSave()
        {
            WebOrderModule.Common.cSqlBuilder.SqlSaveModified<Inventory>(xMainForm.getPersMgr);
        }

        /// <summary>
        /// The quantity the web stores may sell, per ItemNum: the on-hand quantities of the
        /// company's active store rows in web inventory groups (or in the given groups), summed.
        /// </summary>
        public static Dictionary<long, long> get_WebQty_all(PersistenceManager pPersMgr, List<long> pGroupIds = null)
        {
            Dictionary<long, long> result = new Dictionary<long, long>();
            QueryStrategy strategy = cCompany.StrategyVar(pPersMgr);

            RdbQuery groupQuery = new RdbQuery(typeof(InvGroup));
            groupQuery.AddClause(cPersistenceHelper.CompanyCodeClause);
            groupQuery.AddClause(InvGroupDataRow.IsWebInventoryEntityColumn, EntityQueryOp.EQ, true);
            List<long> groupIds = pGroupIds ?? new List<long>();
            if (pGroupIds == null) foreach (InvGroup group in pPersMgr.GetEntities<InvGroup>(groupQuery, strategy)) groupIds.Add(group.InvGroupId);
            if (groupIds.Count == 0) return result;

            RdbQuery qtyQuery = new RdbQuery(typeof(InvStoreQuantity));
            qtyQuery.AddClause(cPersistenceHelper.CompanyCodeClause);
            qtyQuery.AddClause(InvStoreQuantityDataRow.InvGroupIdEntityColumn, EntityQueryOp.In, groupIds);
            foreach (InvStoreQuantity qty in pPersMgr.GetEntities<InvStoreQuantity>(qtyQuery, strategy))
            {
                if (qty.Inactive == true) continue;
                long onHand;
                result.TryGetValue(qty.ItemNum, out onHand);
                result[qty.ItemNum] = onHand + cConvert.ToInt64(qty.LocationOHQty);
            }
            return result;
        }
    }
}
