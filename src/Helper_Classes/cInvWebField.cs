/*
 * Keeps an item's per-store web product mapping as one delimited string in
 * InvWebField.Api2CartProdIds, with ';' between entries and ',' between fields.
 * Api2CartProdIds_get parses that string into a2cProductId2 objects, and Api2CartProdIds_set
 * writes a list back. The load, update and store lookup methods sit between those two, and most of
 * them first make sure a2cInterface.siteList is loaded. The remaining helpers find related
 * inventory in the cache, fetch one record by Id, and queue SQL for modified records.
 */
using Model;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using WebOrderModule.Api2Cart;

using System;
using System.Collections.Generic;
using System.Linq;

namespace WebOrderModule.Helper_Classes {
    /// <summary>
    /// Pairs an InvWebField entity with an optional item number.
    /// </summary>
    public class cInvWebField {
        /// <summary>
        /// ItemNum starts out null until a caller sets it.
        /// </summary>
        public cInvWebField(Model.InvWebField invWebField) {
            this.InvWebField = invWebField;
            this.ItemNum = null;
        } // constructor
        public Model.InvWebField InvWebField { get; set; }
        public Int64? ItemNum { get; set; }

        /// <summary>
        /// Splits the stored string on ';' into entries and each entry on ',' into fields, and
        /// builds one a2cProductId2 from each field array. For example,
        /// "5,True,Shop,12,False;7,False,Other,,False" gives two entries. Any exception is
        /// swallowed, so a null item or a null string gives an empty list, and a failure part way
        /// through keeps the entries parsed so far.
        /// </summary>
        public static List<a2cProductId2> Api2CartProdIds_get(Model.InvWebField invWebField) {
            List<a2cProductId2> returnVal = new List<a2cProductId2>();
            try {
                //'use invWebField.Api2CartProdIds value
                string val = invWebField.Api2CartProdIds;
                string[] arrstoreInfo = val.Split(';');
                System.Collections.ArrayList arrInfo = new System.Collections.ArrayList();
                foreach (string strKey in arrstoreInfo) {
                    string[] arrstring = strKey.Split(',');
                    arrInfo.Add(arrstring);
                    returnVal.Add(new a2cProductId2(arrstring));
                }
            } catch {
            }
            return returnVal;
        }

        //'use this one to load default values
        public static List<a2cProductId2> Api2CartProdIds_load(PersistenceManager pPersMgr) {
            // A null site list is loaded, and an empty one is loaded again, before the count is
            // read.
            if (a2cInterface.siteList == null) a2cInterface.LoadSiteList(pPersMgr);
            if (a2cInterface.siteList.Count == 0) a2cInterface.LoadSiteList(pPersMgr);
            // A count of zero also counts as a single cart.
            bool isSingleCart = a2cInterface.siteList.Count <= 1;


            List<a2cProductId2> returnVal = new List<a2cProductId2>();
            foreach (a2cInterface storeInfo in a2cInterface.siteList) {
                string store_Key = cConvert.ToString(storeInfo.siteCredentials.Id);
                string storeName = storeInfo.siteCredentials.Name;
                // The second field sits where _set writes isEnabled. It gets "True" only when
                // there is at most one site. The third field is null, and the name is set
                // afterwards on the object.
                string[] arrInfo = { store_Key, isSingleCart.ToString(), null };
                a2cProductId2 currInfo = new a2cProductId2(arrInfo);
                currInfo.storeName = storeName;
                returnVal.Add(currInfo);
            }
            return returnVal;
        } // default load

        //'use this one to initialize an invitem
        public static List<a2cProductId2> Api2CartProdIds_load(PersistenceManager pPersMgr, Model.InvWebField invItem) {
            if (a2cInterface.siteList == null) a2cInterface.LoadSiteList(pPersMgr);
            if (a2cInterface.siteList.Count == 0) a2cInterface.LoadSiteList(pPersMgr);
            bool isSingleCart = a2cInterface.siteList.Count <= 1;

            //parse invitem
            List<a2cProductId2> returnVal = Api2CartProdIds_get(invItem);

            foreach (a2cInterface storeInfo in a2cInterface.siteList) {
                string store_Key = cConvert.ToString(storeInfo.siteCredentials.Id);
                string storeName = storeInfo.siteCredentials.Name;

                // Matching is an exact string comparison between the stored key and the site Id
                // after cConvert.ToString.
                a2cProductId2 currInfo = returnVal.Find(pData => { if (pData.store_key == store_Key) return true; else return false; });
                if (currInfo == null) {
                    //add blank entry for store-product mapping
                    string[] arrInfo = { store_Key, (!storeInfo.Inactive).ToString(), storeName };
                    returnVal.Add(new a2cProductId2(arrInfo));
                }
            }
            //load store names from database
            foreach (a2cProductId2 arrInfo in returnVal) {
                // Store names are refreshed for every entry, including ones already parsed from
                // the item.
                arrInfo.LoadStoreName(pPersMgr);
            }
            Api2CartProdIds_set(invItem, returnVal);
            return returnVal;
        } // modifying of existing arr

        /// <summary>
        /// Each entry becomes "key,enabled,name,productId,consolidated". Entries are joined with
        /// ';', and an empty list gives "". Commas and semicolons in the store name become spaces
        /// so that _get can split the string again; for example "Shop, East" is written as "Shop
        /// East". A null name is written empty.
        /// </summary>
        public static void Api2CartProdIds_set(Model.InvWebField pItem, List<a2cProductId2> pList) {
            string val = "";
            foreach (a2cProductId2 storeInfo in pList) {
                string strVal = string.Format("{0},{1},{2},{3},{4}", storeInfo.store_key, storeInfo.isEnabled, (storeInfo.storeName ?? "").Replace(',', ' ').Replace(';', ' '), storeInfo.productId, storeInfo.isConsolidated);
                if (val != "") val += ";";
                val += strVal;
            }
            pItem.Api2CartProdIds = val;
        }
        /// <summary>
        /// Removes every entry whose key matches the given entry and appends the given entry at the
        /// end, so the entry order can change after an update.
        /// </summary>
        public static void Api2CartProdIds_update(Model.InvWebField invItem, a2cProductId2 storeInfo) {
            List<a2cProductId2> arrStoreInfo = cInvWebField.Api2CartProdIds_get(invItem);
            string store_Key = storeInfo.store_key;
            var storeList = arrStoreInfo.FindAll(pData => { if (pData.store_key == store_Key) return true; else return false; });
            if (storeList.Count > 0) {
                foreach (var storeInfo2 in storeList) {
                    arrStoreInfo.Remove(storeInfo2);
                }
            }
            arrStoreInfo.Add(storeInfo);
            Api2CartProdIds_set(invItem, arrStoreInfo);
        }
        /// <summary>
        /// Rebuilds the entry for store_Key from the given flag and product id and saves the list
        /// back into the item.
        /// </summary>
        public static void Api2CartProdIds_update(Model.InvWebField invItem, bool isEnabled, string store_Key, string productId) {
            List<a2cProductId2> arrStoreInfo = cInvWebField.Api2CartProdIds_get(invItem);
            //in case invItem is corrupted, use default value
            if(arrStoreInfo.Count == 0){
                string[] strVal = { store_Key, "true", invItem.WebId, "false" };
                arrStoreInfo.Add(new a2cProductId2(strVal));
            }
            var storeList = arrStoreInfo.FindAll(pData => { if (pData.store_key == store_Key) return true; else return false; });
            if (storeList.Count > 0) {
                foreach (var storeInfo2 in storeList) {
                    arrStoreInfo.Remove(storeInfo2);
                }
            }
            // This entry has four fields, and its store-name position is empty, so the name is
            // written as empty until Api2CartProdIds_load refreshes it.
            string[] strVal2 = { store_Key, isEnabled.ToString(), "", productId };
            arrStoreInfo.Add(new a2cProductId2(strVal2));
            Api2CartProdIds_set(invItem, arrStoreInfo);
        }

        /// <summary>
        /// With at most one site, the first stored entry is returned whatever the key. An item with
        /// no entries then gets the default entry.
        /// </summary>
        public static a2cProductId2 Api2Cart_store(PersistenceManager pPersMgr, Model.InvWebField invItem, string store_Key) {
            string[] strVal2 = { store_Key, "false", "" };
            // The fallback entry is disabled and has an empty third field. It is built before the
            // site list is checked.
            a2cProductId2 storeInfo = new a2cProductId2(strVal2);

            if (a2cInterface.siteList == null) a2cInterface.LoadSiteList(pPersMgr);
            if (a2cInterface.siteList.Count == 0) a2cInterface.LoadSiteList(pPersMgr);
            //if only 1 store, no need for mapping from store to webid
            if (a2cInterface.siteList.Count <= 1) {
                List<a2cProductId2> arrStoreInfo = cInvWebField.Api2CartProdIds_get(invItem);
                return arrStoreInfo.Count > 0 ? arrStoreInfo[0] : storeInfo;
            } else {
                List<a2cProductId2> arrStoreInfo = cInvWebField.Api2CartProdIds_get(invItem);

                // With several sites the key must match exactly; otherwise the fallback is
                // returned, and nothing is written to the item.
                a2cProductId2 currInfo = arrStoreInfo.Find(pData => { if (pData.store_key == store_Key) return true; else return false; });
                if (currInfo != null) return currInfo;
                else {
                    //return default value
                    return storeInfo;
                }
            }
        }
        /// <summary>
        /// Returns the entry's isConsolidated value through cConvert.ToBool, or false when the item
        /// has no entry for the key. Unlike the enabled check, the site count is not used to
        /// short-cut the answer.
        /// </summary>
        public static bool Api2Cart_storeConsolidated(PersistenceManager pPersMgr, Model.InvWebField invItem, string store_Key) {
            if (a2cInterface.siteList == null) a2cInterface.LoadSiteList(pPersMgr);
            if (a2cInterface.siteList.Count == 0) a2cInterface.LoadSiteList(pPersMgr);

            //parse invitem
            List<a2cProductId2> arrStoreInfo = cInvWebField.Api2CartProdIds_get(invItem);
            //search if store is already part of array, if not, return default value
            a2cProductId2 _storeInfo = arrStoreInfo.Find(pData => { if (pData.store_key == store_Key) return true; else return false; });
            if (_storeInfo != null) return cConvert.ToBool(_storeInfo.isConsolidated);
            else {
                return false;
            }
        }
        /// <summary>
        /// Gives false when the inventory row has no InvWebFieldId. Any exception from the lookup,
        /// including while the related entity is reached, is also turned into false.
        /// </summary>
        public static bool Api2Cart_storeEnabled(PersistenceManager pPersMgr, Model.Inventory invItem, string store_Key) {
            if(invItem.InvWebFieldId.HasValue) {
                try {
                    return Api2Cart_storeEnabled(pPersMgr, invItem.InvWebField, store_Key);
                } catch{}
            }
            return false;
        }
        /// <summary>
        /// With at most one site every store counts as enabled, whatever the item holds. With more
        /// sites only a stored entry whose isEnabled converts to true gives true, and a missing
        /// entry gives false.
        /// </summary>
        public static bool Api2Cart_storeEnabled(PersistenceManager pPersMgr, Model.InvWebField invItem, string store_Key) {
            if (a2cInterface.siteList == null) a2cInterface.LoadSiteList(pPersMgr);
            if (a2cInterface.siteList.Count == 0) a2cInterface.LoadSiteList(pPersMgr);
            //if only 1 store, will always be shown
            if (a2cInterface.siteList.Count <= 1) return true;
            else {
                //parse invitem
                List<a2cProductId2> arrStoreInfo = cInvWebField.Api2CartProdIds_get(invItem);
                //search if store is already part of array, if not, return default enabled value
                a2cProductId2 _storeInfo = arrStoreInfo.Find(pData => { if (pData.store_key == store_Key) return true; else return false; });
                if (_storeInfo != null) return cConvert.ToBool(_storeInfo.isEnabled);
                else {
                    return false;
                }
            }
        }


        /// <summary>
        /// A null reference, an IdeaBlade null entity, and a record without a CompanyCode are all
        /// treated as no record.
        /// </summary>
        public static bool isNullEntity(Model.InvWebField pItem) {
            if(pItem == null) return true;
            else if(pItem.IsNullEntity) return true;
            else if(!pItem.CompanyCode.HasValue) return true;
            else return false;
        }

        /// <summary>
        /// Uses QueryStrategy.CacheOnly, so only Inventory rows already loaded in pPersMgr are
        /// searched. Matches are filtered by the company clause and the InvWebFieldId.
        /// </summary>
        public static EntityList<Model.Inventory> getInvItems(PersistenceManager pPersMgr, Model.InvWebField invWebField) {
            EntityList<Model.Inventory> returnVal = new EntityList<Model.Inventory>();
            RdbQuery q = new RdbQuery(typeof(Model.Inventory));
            q.AddClause(cPersistenceHelper.CompanyCodeClause);
            q.AddClause(Model.InventoryDataRow.InvWebFieldIdEntityColumn, EntityQueryOp.EQ, invWebField.Id);
            returnVal.ReplaceRange(pPersMgr.GetEntities<Model.Inventory>(q, IdeaBlade.Persistence.QueryStrategy.CacheOnly));
            return returnVal;
        }
        /// <summary>
        /// Builds SQL for the changed columns only and then rejects the pending changes on a
        /// Modified entity. After the call the entity shows its original values, and the change
        /// survives only in the returned SQL. The SQL must therefore be built before RejectChanges
        /// runs.
        /// </summary>
        public static string SqlConvert(Model.InvWebField invWebField) {
            string sqlCmdInsUpd = WebOrderModule.Common.cSqlBuilder.ConvertEntity(invWebField, _tableInfo, WebOrderModule.Common.ModelInfo.eSqlBuilderType.changesOnly);
            if (invWebField.RowState == System.Data.DataRowState.Modified) invWebField.RejectChanges();
            return sqlCmdInsUpd;
        }
        /// <summary>
        /// Items whose conversion yields null or "" add no command.
        /// </summary>
        public static List<string> SqlConvert(List<Model.InvWebField> invWebFields) {
            List<string> returnList = new List<string>();
            foreach (var item in invWebFields) {
                string sqlStr = SqlConvert(item);
                if (sqlStr != "" && sqlStr != null) {
                    returnList.Add(sqlStr);
                }
            }
            return returnList;
        }
        /// <summary>
        /// Collects only Modified InvWebField entities from the main form's persistence manager, so
        /// Added rows are not picked up here.
        /// </summary>
        public static void SqlSave() {
            List<Model.InvWebField> c = new List<Model.InvWebField>();
            c.AddRange(xMainForm.getPersMgr.GetEntities<Model.InvWebField>(System.Data.DataRowState.Modified));

            if (c.Count > 0) { SqlSave(c); }
        }
        public static void SqlSave(List<Model.InvWebField> invWebFields) {
            List<string> sqlCmdInsUpdList = SqlConvert(invWebFields);
            if (sqlCmdInsUpdList != null) {
                if (invWebFields.Count > 0) {
                    // The commands are queued under the mapped source table name instead of being
                    // run at once.
                    WebOrderModule.Common.cSqlQueue.AddToQueue(_tableInfo.SourceTableName, sqlCmdInsUpdList);
                }
            }
        }

        /// <summary>
        /// Built once from the table mapping and shared by every SqlConvert call and by SqlSave for
        /// the queue's table name.
        /// </summary>
        private static WebOrderModule.Common.ModelInfo.cTableInfo _tableInfo = new WebOrderModule.Common.ModelInfo.cTableInfo(InvWebFieldDT.GetMapping());

        /// <summary>
        /// Queries by Id with a one-row page, using the query strategy from cCompany.StrategyVar. A
        /// null entity or a record without a company is returned as null.
        /// </summary>
        public static Model.InvWebField getSingle(IdeaBlade.Persistence.PersistenceManager mPersMgr, Int64 id) {
            var q = new RdbQuery(typeof(Model.InvWebField));
            q.AddClause(Model.InvWebFieldDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
            var pq = new PagedRdbQuery(q) { PageSize = 1, PagesShouldOverlap = false };
            var returnVal = mPersMgr.GetEntity<Model.InvWebField>(pq, cCompany.StrategyVar(mPersMgr));
            if (isNullEntity(returnVal)) return null;else return returnVal;
        }
    }
    /// <summary>
    /// GetMapping creates a throwaway table instance only to obtain its table mapping info.
    /// </summary>
    public class InvWebFieldDT : InvWebFieldDataTable {
        public static TableMappingInfo GetMapping() {
            InvWebFieldDT dt = new InvWebFieldDT();
            return dt.CreateTableMappingInfo();
        } //function GetMapping
    }
} //code
