using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using Model;

namespace WebOrderModule.Helper_Classes
{
    partial class cPersistenceHelper
    {
        #region company clause
        /// <summary>
        /// CompanyCode EQ the current company, for RdbQuery.AddClause on any entity type that has
        /// a CompanyCode column. Built on every read, so a switch of user is followed.
        /// </summary>
        public static EntityQueryClause CompanyCodeClause
        {
            get { return new EntityQueryClause("CompanyCode", EntityQueryOp.EQ, cCompany.CompanyCode); }
        }
        #endregion

        #region Generate Primary Keys
        /// <summary>
        /// Gives the row a new key: a temporary negative id from the manager for integer keys (the
        /// save turns it into a real one), or the old code with a short random suffix for code keys.
        /// Cached rows that point at the old key, through any relation of the model, are pointed at
        /// the new one, so children go along with their parent.
        /// </summary>
        private static void GenPrimaryKey(PersistenceManager mPersMgr, Entity aItem, EntityColumn idColumn)
        {
            List<KeyValuePair<Entity, string>> children = CachedChildren(mPersMgr, aItem, idColumn.ColumnName);
            if (idColumn.DataType == typeof(string))
                aItem[idColumn.ColumnName] = Convert.ToString(aItem[idColumn.ColumnName]) + "-" + Guid.NewGuid().ToString("N").Substring(0, 4).ToUpper();
            else
                mPersMgr.GenerateId(aItem, idColumn);
            object newKey = aItem[idColumn.ColumnName];
            foreach (KeyValuePair<Entity, string> child in children)
            {
                child.Key[child.Value] = newKey;
            }
            TraceFns.WriteLineIf(true, "New primary key for " + aItem.GetType().Name + ": " + Convert.ToString(newKey));
        }

        private static List<EntityRelation> _relations;
        /// <summary>
        /// Rows in the manager's cache that refer to aItem through a relation on the given parent
        /// column (every relation when parentColumn is null) and belong to it, with the referring
        /// column.
        /// </summary>
        private static List<KeyValuePair<Entity, string>> CachedChildren(PersistenceManager mPersMgr, Entity aItem, string parentColumn)
        {
            if (_relations == null)
            {
                List<EntityRelation> relations = new List<EntityRelation>();
                foreach (FieldInfo field in typeof(EntityRelations).GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    EntityRelation relation = field.GetValue(null) as EntityRelation;
                    if (relation != null && relation.ParentColumns.Length == 1) relations.Add(relation);
                }
                _relations = relations;
            }
            List<KeyValuePair<Entity, string>> result = new List<KeyValuePair<Entity, string>>();
            foreach (EntityRelation relation in _relations)
            {
                if (relation.ParentEntityType != aItem.GetType()) continue;
                if (parentColumn != null && relation.ParentColumns[0].ColumnName != parentColumn) continue;
                object key = aItem[relation.ParentColumns[0].ColumnName];
                if (key == DBNull.Value) continue;
                RdbQuery q = new RdbQuery(relation.ChildEntityType);
                q.AddClause(relation.ChildColumns[0], EntityQueryOp.EQ, key);
                string fkColumn = relation.ChildColumns[0].ColumnName;
                foreach (Entity child in mPersMgr.GetEntities<Entity>(q, QueryStrategy.CacheOnly))
                {
                    if (child != aItem && BelongsTo(child, fkColumn, aItem)) result.Add(new KeyValuePair<Entity, string>(child, fkColumn));
                }
            }
            return result;
        }

        /// <summary>
        /// A new (Added) row's key can equal the key of a stored row, so unchanged cached rows with
        /// that value belong to the stored row; only rows added or re-pointed in this session
        /// belong to the new one.
        /// </summary>
        private static bool BelongsTo(Entity child, string fkColumn, Entity parent)
        {
            if (parent.RowState != DataRowState.Added || child.RowState == DataRowState.Added) return true;
            return child.RowState == DataRowState.Modified && !Equals(child[fkColumn, DataRowVersion.Original], child[fkColumn, DataRowVersion.Current]);
        }

        private static void GenPrimaryKey_Addresses(PersistenceManager mPersMgr, Model.Addresses aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, AddressesDataRow.AddressIdEntityColumn);
        }
        private static void GenPrimaryKey_Barcodes(PersistenceManager mPersMgr, Model.Barcodes aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, BarcodesDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_Categories(PersistenceManager mPersMgr, Model.Categories aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, CategoriesDataRow.CategoryCodeEntityColumn);
        }
        private static void GenPrimaryKey_Customer(PersistenceManager mPersMgr, Model.Customer aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, CustomerDataRow.CustomerCodeEntityColumn);
        }
        private static void GenPrimaryKey_Departments(PersistenceManager mPersMgr, Model.Departments aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, DepartmentsDataRow.DepartmentCodeEntityColumn);
        }
        private static void GenPrimaryKey_Employee(PersistenceManager mPersMgr, Model.Employee aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, EmployeeDataRow.EmployeeIdEntityColumn);
        }
        private static void GenPrimaryKey_EmployeeRole(PersistenceManager mPersMgr, Model.EmployeeRole aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, EmployeeRoleDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_InvKitItems(PersistenceManager mPersMgr, Model.InvKitItems aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, InvKitItemsDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_InvQtyAudit(PersistenceManager mPersMgr, Model.InvQtyAudit aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, InvQtyAuditDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_InvSN(PersistenceManager mPersMgr, Model.InvSN aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, InvSNDataRow.InvSNIdEntityColumn);
        }
        private static void GenPrimaryKey_InvStoreQuantity(PersistenceManager mPersMgr, Model.InvStoreQuantity aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, InvStoreQuantityDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_InvVend(PersistenceManager mPersMgr, Model.InvVend aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, InvVendDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_InvWebField(PersistenceManager mPersMgr, Model.InvWebField aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, InvWebFieldDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_InvWebMapping(PersistenceManager mPersMgr, Model.InvWebMapping aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, InvWebMappingDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_InvWebPriceLevel(PersistenceManager mPersMgr, Model.InvWebPriceLevel aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, InvWebPriceLevelDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_Inventory(PersistenceManager mPersMgr, Model.Inventory aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, InventoryDataRow.ItemNumEntityColumn);
        }
        private static void GenPrimaryKey_PODetail(PersistenceManager mPersMgr, Model.PODetail aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, PODetailDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_POHeader(PersistenceManager mPersMgr, Model.POHeader aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, POHeaderDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_PackagesGroup(PersistenceManager mPersMgr, Model.PackagesGroup aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, PackagesGroupDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_PackagesItem(PersistenceManager mPersMgr, Model.PackagesItem aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, PackagesItemDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_ReceiptDetail(PersistenceManager mPersMgr, Model.ReceiptDetail aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, ReceiptDetailDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_ReceiptHeader(PersistenceManager mPersMgr, Model.ReceiptHeader aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, ReceiptHeaderDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_ReceivingDetail(PersistenceManager mPersMgr, Model.ReceivingDetail aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, ReceivingDetailDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_ReceivingHeader(PersistenceManager mPersMgr, Model.ReceivingHeader aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, ReceivingHeaderDataRow.IdEntityColumn);
        }
        #endregion

        #region Remove Entities From Manager
        /// <summary>
        /// Takes the row out of its manager's cache (the database is not touched). A row that was
        /// never saved takes its cached dependents with it, as they could not be saved without it.
        /// </summary>
        public static void RemoveEntityFromManager(Entity aItem)
        {
            PersistenceManager mPersMgr = aItem.PersistenceManager;
            if (mPersMgr == null || aItem.RowState == DataRowState.Detached) return;
            if (aItem.RowState == DataRowState.Added)
            {
                foreach (KeyValuePair<Entity, string> child in CachedChildren(mPersMgr, aItem, null))
                {
                    if (child.Key.RowState != DataRowState.Detached) RemoveEntityFromManager(child.Key);
                }
            }
            RemoveEntityFromManager_Basic(aItem);
        }

        /// <summary>
        /// Takes only this row out of its manager's cache.
        /// </summary>
        public static void RemoveEntityFromManager_Basic(Entity aItem)
        {
            PersistenceManager mPersMgr = aItem.PersistenceManager;
            if (mPersMgr == null || aItem.RowState == DataRowState.Detached) return;
            TraceFns.WriteLineIf(true, "Removing from manager: " + aItem.GetType().Name + " " + Convert.ToString(aItem.PrimaryKey));
            mPersMgr.RemoveEntities(new Entity[] { aItem });
        }

        /// <summary>
        /// Takes a batch of rows out of the cache at once (no dependents).
        /// </summary>
        public static void RemoveEntitiesFromManager(PersistenceManager mPersMgr, IEnumerable entities, string typeName, int count)
        {
            TraceFns.WriteLineIf(true, "Removing " + count + " entities of type " + typeName + " from manager");
            List<Entity> toRemove = new List<Entity>();
            foreach (Entity aItem in entities) toRemove.Add(aItem);
            mPersMgr.RemoveEntities(toRemove);
        }
        #endregion

        public static bool RowErrorNotBlank(Entity aItem)
        {
            return !string.IsNullOrEmpty(aItem.RowError);
        }

        #region checkpoints
        public static void BeginCheckpoint(PersistenceManager mPersMgr)
        {
            mPersMgr.BeginCheckpoint();
            TraceFns.WriteLineIf(cDebug.TrackCheckpoints, "Checkpoint begun. Count: " + mPersMgr.CheckpointCount);
        }

        /// <summary>
        /// Undoes the changes since the latest checkpoint; nothing happens without one.
        /// </summary>
        public static void RollbackCheckpoint(PersistenceManager mPersMgr)
        {
            if (mPersMgr.CheckpointCount == 0) return;
            mPersMgr.RollbackCheckpoint();
            TraceFns.WriteLineIf(cDebug.TrackCheckpoints, "Checkpoint rolled back. Count: " + mPersMgr.CheckpointCount);
        }
        #endregion

        /// <summary>
        /// The company's default tender types.
        /// </summary>
        public static IEnumerable<TenderType> GetTenderType_Default(PersistenceManager mPersMgr, QueryStrategy queryStrategy)
        {
            RdbQuery q = new RdbQuery(typeof(TenderType));
            q.AddClause(CompanyCodeClause);
            q.AddClause(TenderTypeDataRow.IsDefaultEntityColumn, EntityQueryOp.EQ, true);
            return mPersMgr.GetEntities<TenderType>(q, queryStrategy);
        }

        #region save with log-out on lost login
        /// <summary>
        /// Saves like SaveAllChanges_General(pm, 5), but a connected manager whose login is gone
        /// saves nothing: logMeOut is called (the caller logs the user out) and false is returned.
        /// </summary>
        public static bool SaveAllChanges_General(PersistenceManager mPersMgr, Action logMeOut)
        {
            if (LoginLost(mPersMgr, logMeOut)) return false;
            return SaveAllChanges_General(mPersMgr, 5);
        }

        public static bool SaveAllChanges_General(PersistenceManager mPersMgr, IEnumerable entityList, Action logMeOut)
        {
            if (LoginLost(mPersMgr, logMeOut)) return false;
            return SaveAllChanges_General(mPersMgr, entityList, 5);
        }

        private static bool LoginLost(PersistenceManager mPersMgr, Action logMeOut)
        {
            if (!mPersMgr.IsConnected || mPersMgr.IsLoggedIn || !mPersMgr.HasChanges()) return false;
            TraceFns.WriteLineIf(true, "Save skipped: not logged in.");
            if (logMeOut != null) logMeOut();
            return true;
        }
        #endregion
    }
}
