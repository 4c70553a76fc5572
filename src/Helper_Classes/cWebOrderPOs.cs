using System;
using System.Collections;
using System.Collections.Generic;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace WebOrderModule.Helper_Classes
{
    public class cWebOrderPOs
    {
        /// <summary>
        /// Orders what a store is short of: one purchase order per vendor, delivered to the
        /// store's location, with a line per needed item (cNeededItem) at the item's cost. The
        /// rows are left in the manager for the caller's save.
        /// </summary>
        public static void CreatePurchaseOrders(PersistenceManager pPersMgr, ArrayList neededItems, InvGroup invGroup)
        {
            CompanyLocation location = invGroup.CompanyLocations.Count > 0 ? invGroup.CompanyLocations[0] : cCompany.CurrentWkst(pPersMgr);
            Dictionary<string, POHeader> headers = new Dictionary<string, POHeader>();
            foreach (cNeededItem item in neededItems)
            {
                if (item.ItemNum == null || item.Quantity <= 0) continue;
                string vendorCode = item.VendorCode ?? "";
                POHeader header;
                if (!headers.TryGetValue(vendorCode, out header))
                {
                    header = pPersMgr.CreateEntity<POHeader>();
                    pPersMgr.GenerateId(header, POHeaderDataRow.IdEntityColumn);
                    header.CompanyCode = cCompany.CompanyCode;
                    header.VendorCode = item.VendorCode;
                    header.LocationId = location.IsNullEntity ? (long?)null : location.LocationId;
                    header.EmployeeId = cEmployee.EmployeeId;
                    header.OrderDateTime = DateTime.Now;
                    header.AddToManager();
                    header.PONum = GetNewPONum(pPersMgr, location);
                    headers.Add(vendorCode, header);
                }
                RdbQuery q = new RdbQuery(typeof(Inventory));
                q.AddClause(InventoryDataRow.ItemNumEntityColumn, EntityQueryOp.EQ, item.ItemNum);
                Inventory inv = pPersMgr.GetEntity<Inventory>(q, cCompany.StrategyVar(pPersMgr));

                PODetail detail = pPersMgr.CreateEntity<PODetail>();
                pPersMgr.GenerateId(detail, PODetailDataRow.IdEntityColumn);
                detail.CompanyCode = cCompany.CompanyCode;
                detail.POHeaderId = header.Id;
                detail.ItemNum = item.ItemNum;
                detail.Quantity = item.Quantity;
                detail.Cost = inv.IsNullEntity ? (decimal?)null : inv.Cost;
                detail.AddToManager();
            }
        }

        /// <summary>
        /// StoreNum + (1000 + count of the store's purchase orders), raised above the highest
        /// number in use, like transfer numbers. Headers made earlier in the same run are in the
        /// cache, so each vendor's order gets its own number.
        /// </summary>
        private static string GetNewPONum(PersistenceManager pPersMgr, CompanyLocation location)
        {
            string prefix = (location.IsNullEntity ? "" : location.StoreNum ?? "").Trim();
            RdbQuery q = new RdbQuery(typeof(POHeader));
            q.AddClause(cPersistenceHelper.CompanyCodeClause);
            q.AddClause(POHeaderDataRow.PONumEntityColumn, EntityQueryOp.StartsWith, prefix);
            EntityList<POHeader> existing = pPersMgr.GetEntities<POHeader>(q, cCompany.StrategyVar(pPersMgr));
            long next = existing.Count + 1000;
            foreach (POHeader po in existing)
            {
                long num = cConvert.ToInt64((po.PONum ?? "").Substring(prefix.Length));
                if (num >= next) next = num + 1;
            }
            return prefix + next.ToString();
        }
    }
}
