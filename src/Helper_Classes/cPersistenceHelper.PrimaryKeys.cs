/*
 * Gives entities new primary keys, repairs rows whose save failed, and renumbers or drops
 * InvWebMapping rows that share an Id. Each GenPrimaryKey_ method gathers the row's child
 * collections into EntityLists, calls the shared GenPrimaryKey for the key column, and then writes
 * the new key into every gathered child. The HandleRowError_ methods first sort the failure with
 * cRowErrorType, then look for constraint names in RowError. They return true only when they
 * changed or removed the row. The duplicate handlers walk cached mappings and query each Id. They
 * renumber Added duplicates, call FixTempIds every 9900 renumbers, and remove all other duplicates
 * in one batch at the end.
 */
using System;
using System.Collections.Generic;
using Model;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using System.Data;
using System.Windows.Forms;

namespace WebOrderModule.Helper_Classes
{
    partial class cPersistenceHelper
    {
        #region Generate Primary Keys
        private static void GenPrimaryKey_Role(PersistenceManager mPersMgr, Model.Role aItem)
        {
            // The children are gathered into separate lists before the key changes, while they
            // still match the old Id, so they can be repointed afterwards.
            EntityList<EmployeeRole> lChildren_EmployeeRole = new EntityList<EmployeeRole>();
            lChildren_EmployeeRole.ReplaceRange(aItem.EmployeeRoles);
            EntityList<RoleRights> lChildren_RoleRights = new EntityList<RoleRights>();
            lChildren_RoleRights.ReplaceRange(aItem.RoleRightses);
            
            // Role is keyed on Id, and both child kinds take that Id as RoleId.
            GenPrimaryKey(mPersMgr, aItem, RoleDataRow.IdEntityColumn);
                        
            // Every gathered child gets the new Id, so its RoleId keeps matching the renumbered
            // role.
            foreach (EmployeeRole looping_EmployeeRole in lChildren_EmployeeRole)
            {
                looping_EmployeeRole.RoleId = aItem.Id;
            }
            foreach (RoleRights looping_RoleRights in lChildren_RoleRights)
            {
                looping_RoleRights.RoleId = aItem.Id;
            }
        }
        private static void GenPrimaryKey_RoleRights(PersistenceManager mPersMgr, Model.RoleRights aItem)
        {
            // RoleRights is keyed on AssignId rather than Id, and it has no child collection to
            // repoint.
            GenPrimaryKey(mPersMgr, aItem, RoleRightsDataRow.AssignIdEntityColumn);
        }
        private static void GenPrimaryKey_SubCategory(PersistenceManager mPersMgr, Model.SubCategory aItem)
        {
            EntityList<Inventory> lChildren_Inventory = new EntityList<Inventory>();
            // Inventory rows point to their sub-category by SubCategoryId, so they are gathered
            // now and updated after the key changes.
            lChildren_Inventory.ReplaceRange(aItem.Inventories);
            
            GenPrimaryKey(mPersMgr, aItem, SubCategoryDataRow.IdEntityColumn);
                        
            foreach (Inventory looping_Inventory in lChildren_Inventory)
            {
                looping_Inventory.SubCategoryId = aItem.Id;
            }
        }
        private static void GenPrimaryKey_TimeClock(PersistenceManager mPersMgr, Model.TimeClock aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, TimeClockDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_TransferDetail(PersistenceManager mPersMgr, Model.TransferDetail aItem)
        {
            EntityList<InvSN> lChildren_InvSN = new EntityList<InvSN>();
            // Serial rows hang off a transfer detail through TransferDetailId.
            lChildren_InvSN.ReplaceRange(aItem.InvSNs);
            
            GenPrimaryKey(mPersMgr, aItem, TransferDetailDataRow.IdEntityColumn);
                        
            foreach (InvSN looping_InvSN in lChildren_InvSN)
            {
                looping_InvSN.TransferDetailId = aItem.Id;
            }
        }
        private static void GenPrimaryKey_TransferHeader(PersistenceManager mPersMgr, Model.TransferHeader aItem)
        {
            EntityList<TransferDetail> lChildren_TransferDetail = new EntityList<TransferDetail>();
            lChildren_TransferDetail.ReplaceRange(aItem.TransferDetails);
            
            // TransferHeader's key column is TransferId, so details are repointed through
            // TransferId and not Id.
            GenPrimaryKey(mPersMgr, aItem, TransferHeaderDataRow.TransferIdEntityColumn);
                        
            foreach (TransferDetail looping_TransferDetail in lChildren_TransferDetail)
            {
                looping_TransferDetail.TransferId = aItem.TransferId;
            }
        }
        private static void GenPrimaryKey_Vendor(PersistenceManager mPersMgr, Model.Vendor aItem)
        {
            EntityList<Inventory> lChildren_Inventory = new EntityList<Inventory>();
            lChildren_Inventory.ReplaceRange(aItem.Inventories);
            
            // Vendor's key is VendorCode, so Inventory children are repointed by VendorCode
            // instead of a numeric Id.
            GenPrimaryKey(mPersMgr, aItem, VendorDataRow.VendorCodeEntityColumn);
                        
            foreach (Inventory looping_Inventory in lChildren_Inventory)
            {
                looping_Inventory.VendorCode = aItem.VendorCode;
            }
        }
        private static void GenPrimaryKey_WebOrderDetail(PersistenceManager mPersMgr, Model.WebOrderDetail aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, WebOrderDetailDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_WebOrderHeader(PersistenceManager mPersMgr, Model.WebOrderHeader aItem)
        {
            // A web order header has three child kinds, and each must be gathered before
            // GenPrimaryKey runs.
            EntityList<WebOrderDetail> lChildren_WebOrderDetail = new EntityList<WebOrderDetail>();
            lChildren_WebOrderDetail.ReplaceRange(aItem.WebOrderDetails);
            EntityList<WebOrderShipping> lChildren_WebOrderShipping = new EntityList<WebOrderShipping>();
            lChildren_WebOrderShipping.ReplaceRange(aItem.WebOrderShippings);
            EntityList<TransferHeader> lChildren_TransferHeader = new EntityList<TransferHeader>();
            lChildren_TransferHeader.ReplaceRange(aItem.TransferHeaders);
            
            GenPrimaryKey(mPersMgr, aItem, WebOrderHeaderDataRow.IdEntityColumn);
                        
            foreach (WebOrderDetail looping_WebOrderDetail in lChildren_WebOrderDetail)
            {
                looping_WebOrderDetail.WebOrderHeaderId = aItem.Id;
            }
            foreach (WebOrderShipping looping_WebOrderShipping in lChildren_WebOrderShipping)
            {
                looping_WebOrderShipping.WebOrderHeaderId = aItem.Id;
            }
            // Transfer headers refer to the web order through WebOrderId, not WebOrderHeaderId.
            foreach (TransferHeader looping_TransferHeader in lChildren_TransferHeader)
            {
                looping_TransferHeader.WebOrderId = aItem.Id;
            }
        }
        private static void GenPrimaryKey_WebOrderShipping(PersistenceManager mPersMgr, Model.WebOrderShipping aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, WebOrderShippingDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_WebShippingMethod(PersistenceManager mPersMgr, Model.WebShippingMethod aItem)
        {
            GenPrimaryKey(mPersMgr, aItem, WebShippingMethodDataRow.IdEntityColumn);
        }
        private static void GenPrimaryKey_ZipCodes(PersistenceManager mPersMgr, Model.ZipCodes aItem)
        {
            EntityList<Addresses> lChildren_Addresses = new EntityList<Addresses>();
            // Addresses refer to the zip code row through ZipId.
            lChildren_Addresses.ReplaceRange(aItem.Addresseses);
            
            GenPrimaryKey(mPersMgr, aItem, ZipCodesDataRow.IdEntityColumn);
                        
            foreach (Addresses looping_Addresses in lChildren_Addresses)
            {
                looping_Addresses.ZipId = aItem.Id;
            }
        }
        #endregion
        #region Custom Error Handling
        /// <summary>
        /// A primary-key clash and a failed IdIsPositive check are both fixed by giving the row a
        /// new key. A company reference failure resets CompanyCode to the current company. An
        /// employee reference failure sets ModifiedBy to the current user, but only when the linked
        /// employee is the null entity.
        /// </summary>
        private static bool HandleRowError_InvQtyAudit(PersistenceManager mPersMgr, Model.InvQtyAudit aItem)
        {
            bool lReturnValue = false;
            // The error kinds form an else-if chain, so only one kind is handled per call, even if
            // RowError names several constraints.
            if (cRowErrorType.isPrimaryKey((Entity)aItem))
            {
                if (((Entity)aItem).RowError.Contains("PK_InvQtyAudit"))
                {
                    GenPrimaryKey_InvQtyAudit(mPersMgr, aItem);
                    lReturnValue = true;
                }
            }
            else if (cRowErrorType.isCheckConstraint((Entity)aItem))
            {
                if (((Entity)aItem).RowError.Contains("CK_InvQtyAudit_IdIsPositive"))
                {
                    GenPrimaryKey_InvQtyAudit(mPersMgr, aItem);
                    lReturnValue = true;
                }
            }
            else if (cRowErrorType.isForeignKeyOrReference((Entity)aItem))
            {
                if (((Entity)aItem).RowError.Contains("FK_InvQtyAudit_CompanyInfo"))
                {
                    ((InvQtyAuditDataRow)aItem).CompanyCode = cCompany.CompanyCode;
                    lReturnValue = true;
                }

                // This is a separate if, not else-if, so one call can fix both the company code
                // and the employee.
                if (((Entity)aItem).RowError.Contains("FK_InvQtyAudit_Employee"))
                {
                    if (((InvQtyAuditDataRow)aItem).Employee.IsNullEntity)
                    {
                        ((InvQtyAuditDataRow)aItem).ModifiedBy = ((EmployeeDataRow)CommonUser.CurrentUser).EmployeeId;
                        lReturnValue = true;
                    }
                }

                if (((Entity)aItem).RowError.Contains("FK_InvQtyAudit_InvStoreQuantity"))
                {
                }

            }

            return lReturnValue;
        }

        /// <summary>
        /// Only a primary-key clash or a company reference failure is repaired; any other error
        /// leaves the result false.
        /// </summary>
        private static bool HandleRowError_InvWebField(PersistenceManager mPersMgr, Model.InvWebField aItem)
        {
            bool lReturnValue = false;
            if (cRowErrorType.isPrimaryKey((Entity)aItem))
            {
                if (((Entity)aItem).RowError.Contains("PK_InvWebField"))
                {
                    GenPrimaryKey_InvWebField(mPersMgr, aItem);
                    lReturnValue = true;
                }
            }
            else if (cRowErrorType.isCheckConstraint((Entity)aItem))
            {

            }
            else if (cRowErrorType.isForeignKeyOrReference((Entity)aItem))
            {
                if (((Entity)aItem).RowError.Contains("FK_InvWebField_CompanyInfo"))
                {
                    ((InvWebFieldDataRow)aItem).CompanyCode = cCompany.CompanyCode;
                    lReturnValue = true;
                }

            }

            return lReturnValue;
        }

        /// <summary>
        /// Key errors are fixed the same way as for InvQtyAudit. When the mapping's InvWebField is
        /// missing, the mapping is removed from the manager rather than repaired.
        /// </summary>
        private static bool HandleRowError_InvWebMapping(PersistenceManager mPersMgr, Model.InvWebMapping aItem)
        {
            bool lReturnValue = false;
            if (cRowErrorType.isPrimaryKey((Entity)aItem))
            {
                if (((Entity)aItem).RowError.Contains("PK_InvWebMapping"))
                {
                    GenPrimaryKey_InvWebMapping(mPersMgr, aItem);
                    lReturnValue = true;
                }
            }
            else if (cRowErrorType.isCheckConstraint((Entity)aItem))
            {
                if (((Entity)aItem).RowError.Contains("CK_InvWebMapping_IdIsPositive"))
                {
                    GenPrimaryKey_InvWebMapping(mPersMgr, aItem);
                    lReturnValue = true;
                }
            }
            else if (cRowErrorType.isForeignKeyOrReference((Entity)aItem))
            {
                if (((Entity)aItem).RowError.Contains("FK_InvWebMapping_CompanyInfo"))
                {
                    ((InvWebMappingDataRow)aItem).CompanyCode = cCompany.CompanyCode;
                    lReturnValue = true;
                }
                else if (((Entity)aItem).RowError.Contains("FK_InvWebMapping_InvWebField"))
                {
                    // If the field entity exists, the error is left alone and the result stays
                    // false.
                    if (((InvWebMappingDataRow)aItem).InvWebField.IsNullEntity)
                    {
                        RemoveEntityFromManager(aItem);
                        lReturnValue = true;
                    }
                }

            }

            return lReturnValue;
        }

        /// <summary>
        /// Follows the same pattern as InvWebMapping: renumber on key or IdIsPositive failures,
        /// reset the company code, and remove the price level when its web field is missing.
        /// </summary>
        private static bool HandleRowError_InvWebPriceLevel(PersistenceManager mPersMgr, Model.InvWebPriceLevel aItem)
        {
            bool lReturnValue = false;
            if (cRowErrorType.isPrimaryKey((Entity)aItem))
            {
                if (((Entity)aItem).RowError.Contains("PK_InvWebPriceLevel"))
                {
                    GenPrimaryKey_InvWebPriceLevel(mPersMgr, aItem);
                    lReturnValue = true;
                }
            }
            else if (cRowErrorType.isCheckConstraint((Entity)aItem))
            {
                if (((Entity)aItem).RowError.Contains("CK_InvWebPriceLevel_IdIsPositive"))
                {
                    GenPrimaryKey_InvWebPriceLevel(mPersMgr, aItem);
                    lReturnValue = true;
                }
            }
            else if (cRowErrorType.isForeignKeyOrReference((Entity)aItem))
            {
                if (((Entity)aItem).RowError.Contains("FK_InvWebPriceLevel_CompanyInfo"))
                {
                    ((InvWebPriceLevelDataRow)aItem).CompanyCode = cCompany.CompanyCode;
                    lReturnValue = true;
                }
                else if (((Entity)aItem).RowError.Contains("FK_InvWebPriceLevel_InvWebField"))
                {
                    if (((InvWebPriceLevelDataRow)aItem).InvWebField.IsNullEntity)
                    {
                        RemoveEntityFromManager(aItem);
                        lReturnValue = true;
                    }
                }

            }

            return lReturnValue;
        }

        /// <summary>
        /// A missing Inventory or InvWebField drops the detail from the manager. A missing header
        /// only clears WebOrderHeaderId, so the detail is kept.
        /// </summary>
        private static bool HandleRowError_WebOrderDetail(PersistenceManager mPersMgr, Model.WebOrderDetail aItem)
        {
            bool lReturnValue = false;
            if (cRowErrorType.isPrimaryKey((Entity)aItem))
            {
                if (((Entity)aItem).RowError.Contains("PK_WebOrderDetail"))
                {
                    GenPrimaryKey_WebOrderDetail(mPersMgr, aItem);
                    lReturnValue = true;
                }
            }
            else if (cRowErrorType.isCheckConstraint((Entity)aItem))
            {

            }
            else if (cRowErrorType.isForeignKeyOrReference((Entity)aItem))
            {
                if (((Entity)aItem).RowError.Contains("FK_WebOrderDetail_CompanyInfo"))
                {
                    ((WebOrderDetailDataRow)aItem).CompanyCode = cCompany.CompanyCode;
                    lReturnValue = true;
                }
                else if (((Entity)aItem).RowError.Contains("FK_WebOrderDetail_Inventory"))
                {
                    if (((WebOrderDetailDataRow)aItem).Inventory.IsNullEntity)
                    {
                        RemoveEntityFromManager(aItem);
                        lReturnValue = true;
                    }
                }
                else if (((Entity)aItem).RowError.Contains("FK_WebOrderDetail_InvWebField"))
                {
                    if (((WebOrderDetailDataRow)aItem).InvWebField.IsNullEntity)
                    {
                        RemoveEntityFromManager(aItem);
                        lReturnValue = true;
                    }
                }
                else if (((Entity)aItem).RowError.Contains("FK_WebOrderDetail_WebOrderHeader"))
                {
                    // The header is tested for null as well as for the null entity before the
                    // reference is cleared.
                    if (((WebOrderDetailDataRow)aItem).WebOrderHeader == null || ((WebOrderDetailDataRow)aItem).WebOrderHeader.IsNullEntity)
                    {
                        ((WebOrderDetailDataRow)aItem).WebOrderHeaderId = null;
                        lReturnValue = true;
                    }
                }

            }

            return lReturnValue;
        }

        private static bool HandleRowError_WebOrderHeader(PersistenceManager mPersMgr, Model.WebOrderHeader aItem)
        {
            bool lReturnValue = false;
            if (cRowErrorType.isPrimaryKey((Entity)aItem))
            {
                if (((Entity)aItem).RowError.Contains("PK_WebOrderHeader"))
                {
                }
            }
            else if (cRowErrorType.isCheckConstraint((Entity)aItem))
            {

            }
            else if (cRowErrorType.isForeignKeyOrReference((Entity)aItem))
            {
                // "FK_WebOrderHeader_Addresses" is a prefix of "FK_WebOrderHeader_Addresses1". A
                // billing error would also pass Contains on its own, so it is excluded here and
                // sent to the next branch.
                if (((Entity)aItem).RowError.Contains("FK_WebOrderHeader_Addresses") && !((Entity)aItem).RowError.Contains("FK_WebOrderHeader_Addresses1"))
                {
                    // The Addresses relation is cleared through ShippingAddressId, and Addresses_1
                    // through BillingAddressId.
                    if (((WebOrderHeaderDataRow)aItem).Addresses.IsNullEntity)
                    {
                        ((WebOrderHeaderDataRow)aItem).ShippingAddressId = null;
                        lReturnValue = true;
                    }
                }
                else if (((Entity)aItem).RowError.Contains("FK_WebOrderHeader_Addresses1"))
                {
                    if (((WebOrderHeaderDataRow)aItem).Addresses_1.IsNullEntity)
                    {
                        ((WebOrderHeaderDataRow)aItem).BillingAddressId = null;
                        lReturnValue = true;
                    }
                }
                else if (((Entity)aItem).RowError.Contains("FK_WebOrderHeader_CompanyInfo"))
                {
                    ((WebOrderHeaderDataRow)aItem).CompanyCode = cCompany.CompanyCode;
                    lReturnValue = true;
                }
                else if (((Entity)aItem).RowError.Contains("FK_WebOrderHeader_Customer"))
                {
                    if (((WebOrderHeaderDataRow)aItem).Customer.IsNullEntity)
                    {
                        ((WebOrderHeaderDataRow)aItem).CustomerCode = null;
                        lReturnValue = true;
                    }
                }
                else if (((Entity)aItem).RowError.Contains("FK_WebOrderHeader_Employee"))
                {
                    // A missing employee is replaced by the current user's EmployeeId, not cleared
                    // to null.
                    if (((WebOrderHeaderDataRow)aItem).Employee.IsNullEntity)
                    {
                        ((WebOrderHeaderDataRow)aItem).EmployeeId = ((EmployeeDataRow)CommonUser.CurrentUser).EmployeeId;
                        lReturnValue = true;
                    }
                }
                else if (((Entity)aItem).RowError.Contains("FK_WebOrderHeader_InvGroup"))
                {
                    // When the group is missing, the group Id is cleared and IsAssigned is reset
                    // to false together.
                    if (((WebOrderHeaderDataRow)aItem).InvGroup.IsNullEntity)
                    {
                        ((WebOrderHeaderDataRow)aItem).InvGroupId = null;
                        ((WebOrderHeaderDataRow)aItem).IsAssigned = false;
                        lReturnValue = true;
                    }
                }

            }

            return lReturnValue;
        }
        #endregion
        #region Handle Dup PK
        /// <summary>
        /// Checks the current company's cached mappings in pages for Ids that appear on more than
        /// one row.
        /// </summary>
        private static void HandleDuplicatePK_InvWebMapping(PersistenceManager mPersMgr)
        {
            int c_TempCount = 0;
            EntityList<InvWebMapping> LtrCleanupQueue = new EntityList<InvWebMapping>();
            EntityList<InvWebMapping> lInvWebMapping = new EntityList<InvWebMapping>();
            RdbQuery lMappingQuery = new RdbQuery(typeof(InvWebMapping));
            lMappingQuery.AddClause(CompanyCodeClause);
            PagedRdbQuery lPageInvWebMapping = new PagedRdbQuery(lMappingQuery);
            // Pages hold 10000 rows and do not overlap, so each cached mapping is checked in
            // exactly one pass.
            lPageInvWebMapping.PageSize = 10000;
            lPageInvWebMapping.PagesShouldOverlap = false;
            // CacheOnly reads only entities already held by the manager; the page scan itself
            // issues no database query.
            lInvWebMapping.ReplaceRange(mPersMgr.GetEntities<InvWebMapping>(lPageInvWebMapping, QueryStrategy.CacheOnly));
            // The first page is loaded before the loop and the next page is loaded at its end.
            // The pass that starts on the last page processes it and then ends the loop.
            bool bLastPageReached = false;
            while (!bLastPageReached)
            {
                // The pager is advanced before the current list is worked through, which is safe
                // because that list was already read.
                bLastPageReached = lPageInvWebMapping.IsLastPage;
                if (!bLastPageReached)
                {
                    lPageInvWebMapping.NextPage();
                }
                if (lInvWebMapping.Count > 0)
                {
                    while (lInvWebMapping.Count > 0)
                    {
                        // Taking item 0 and removing it drains the list, so the inner loop ends
                        // when the page is empty.
                        InvWebMapping looping_InvWebMapping = lInvWebMapping[0];
                        lInvWebMapping.Remove(looping_InvWebMapping);
                        bool bIsDirty = false;
                        EntityList<InvWebMapping> lValidateList = new EntityList<InvWebMapping>();
                        RdbQuery lSameIdQuery = new RdbQuery(typeof(InvWebMapping));
                        lSameIdQuery.AddClause(CompanyCodeClause);
                        lSameIdQuery.AddClause(InvWebMappingDataRow.IdEntityColumn, EntityQueryOp.EQ, looping_InvWebMapping.Id);
                        // This per-Id check uses QueryStrategy.Normal instead of CacheOnly, so it
                        // is not limited to the cache.
                        lValidateList.ReplaceRange(mPersMgr.GetEntities<InvWebMapping>(lSameIdQuery, QueryStrategy.Normal));
                        // A count above 1 means another row shares this Id. If the row is Added it
                        // gets a new key; in any other state it is queued for removal.
                        if (lValidateList.Count > 1)
                        {
                            switch (looping_InvWebMapping.RowState)
                            {
                                case DataRowState.Added:
                                    GenPrimaryKey_InvWebMapping(mPersMgr, looping_InvWebMapping);
                                    c_TempCount++;
                                    break; 
                                default:
                                    bIsDirty = true;
                                    break;
                            }
                        }
                        if (bIsDirty)
                        {
                            LtrCleanupQueue.Add(looping_InvWebMapping);
                        }
                        // FixTempIds runs after every 9900 renumbered rows and the counter
                        // restarts. For example, the 9900th renumber triggers it, and the next
                        // batch counts from 0 again.
                        if (c_TempCount >= 9900)
                        {
                            c_TempCount = 0;
                            FixTempIds(mPersMgr);
                        }
                    }
                }
                // This refills the list from the page the pager now points to. On the last pass no
                // NextPage was called, but the loop ends anyway.
                lInvWebMapping.ReplaceRange(mPersMgr.GetEntities<InvWebMapping>(lPageInvWebMapping, QueryStrategy.CacheOnly));
            }
            // Removals wait until the whole scan is done, so rows are not taken out of the cache
            // while it is being paged.
            if (LtrCleanupQueue.Count > 0)
            {
                RemoveEntitiesFromManager(mPersMgr, LtrCleanupQueue, typeof(InvWebMapping).Name, LtrCleanupQueue.Count);
            }

        }
        /// <summary>
        /// Runs the same duplicate check over all cached mappings in one list, without paging,
        /// while showing a progress window.
        /// </summary>
        private static void HandleDuplicatePK_InvWebMappingAlt(PersistenceManager mPersMgr)
        {
            WebOrderModule.Prompts.xDataProcessing lxInfomation = new WebOrderModule.Prompts.xDataProcessing();
            lxInfomation.Show();
            int c_TempCount = 0;
            EntityList<InvWebMapping> LtrCleanupQueue = new EntityList<InvWebMapping>();
            EntityList<InvWebMapping> lInvWebMapping = new EntityList<InvWebMapping>();
            RdbQuery lMappingQuery = new RdbQuery(typeof(InvWebMapping));
            lMappingQuery.AddClause(CompanyCodeClause);
            lInvWebMapping.ReplaceRange(mPersMgr.GetEntities<InvWebMapping>(lMappingQuery, QueryStrategy.CacheOnly));
            if (lInvWebMapping.Count > 0)
            {
                int tmpTotal = lInvWebMapping.Count;
                // The progress maximum is the starting count, because the list shrinks as rows are
                // taken.
                lxInfomation.SetMaxValue(tmpTotal);
                while (lInvWebMapping.Count > 0)
                {
                    InvWebMapping looping_InvWebMapping = lInvWebMapping[0];
                    lInvWebMapping.Remove(looping_InvWebMapping);
                    // The position is the number of rows taken so far. For example, with a total
                    // of 100 and 99 left after the first removal, the position is 1.
                    int currPosition = tmpTotal - lInvWebMapping.Count;
                    lxInfomation.SetPosition(currPosition);
                    bool bIsDirty = false;
                    EntityList<InvWebMapping> lValidateList = new EntityList<InvWebMapping>();
                    RdbQuery lSameIdQuery = new RdbQuery(typeof(InvWebMapping));
                    lSameIdQuery.AddClause(CompanyCodeClause);
                    lSameIdQuery.AddClause(InvWebMappingDataRow.IdEntityColumn, EntityQueryOp.EQ, looping_InvWebMapping.Id);
                    lValidateList.ReplaceRange(mPersMgr.GetEntities<InvWebMapping>(lSameIdQuery, QueryStrategy.Normal));
                    if (lValidateList.Count > 1)
                    {
                        switch (looping_InvWebMapping.RowState)
                        {
                            case DataRowState.Added:
                                GenPrimaryKey_InvWebMapping(mPersMgr, looping_InvWebMapping);
                                c_TempCount++;
                                break;
                            default:
                                bIsDirty = true;
                                break;
                        }
                    }
                    if (bIsDirty)
                    {
                        LtrCleanupQueue.Add(looping_InvWebMapping);
                    }
                    if (c_TempCount >= 9900)
                    {
                        c_TempCount = 0;
                        FixTempIds(mPersMgr);
                    }
                }
            }
            if (LtrCleanupQueue.Count > 0)
            {
                RemoveEntitiesFromManager(mPersMgr, LtrCleanupQueue, typeof(InvWebMapping).Name, LtrCleanupQueue.Count);
            }
            // The window is closed and disposed only after the batch removal has finished.
            lxInfomation.Close();
            lxInfomation.Dispose();

        }
        #endregion
    }
}
