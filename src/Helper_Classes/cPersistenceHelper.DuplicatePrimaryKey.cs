/*
 * Routes one entity that has a primary-key problem to a repair step for its exact Model type,
 * tested against a fixed list of entity classes. For a newly added row of most types, it runs a
 * query that combines the shared CompanyCodeClause with the entity's own key value. It traces a
 * message when more than one row comes back, then hands the entity to that type's GenPrimaryKey_
 * method. For rows in any other state it calls RowErrorNotBlank, and for many types it calls
 * RemoveEntityFromManager when that returns true. Each type's block catches and traces its own
 * exceptions, so a failed repair inside a block does not reach the caller.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using Model;
using System.Data;


namespace WebOrderModule.Helper_Classes
{
    partial class cPersistenceHelper
    {
        /// <summary>
        /// Handles one entity per call. Every if below is tested in turn, but GetType() yields a
        /// single exact type, so at most one block body runs. A subclass of a listed type matches
        /// none of them. mPersMgr and queryStrategy are passed straight to GetEntities, so which
        /// store the duplicate count reflects is decided by the caller's strategy. If vEntity is
        /// null, the first GetType() call throws NullReferenceException outside every try, and that
        /// exception goes to the caller.
        /// </summary>
        public static void HandleDuplicatePrimaryKey(PersistenceManager mPersMgr, Entity vEntity, String idString, QueryStrategy queryStrategy)
        {
            // The test is exact type equality, not an "is" check, so only Model.Addresses itself
            // enters here. For this type the key compared is AddressId.
            if (vEntity.GetType() == typeof(Model.Addresses))
            {
                // The try covers the whole repair for this type. A failure in the query, the trace
                // or any helper ends only this block and is logged at the catch below.
                try
                {
                    // This cast cannot fail, because the enclosing test has already proved the
                    // exact runtime type.
                    Model.Addresses vvEntity = (Model.Addresses)vEntity;

                    // Only rows still in the Added state take the query path. Modified, Unchanged,
                    // Deleted and Detached rows fall through to the else branch, where no query is
                    // made.
                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        // A fresh, empty list is created for each call, so its Count afterwards is
                        // exactly the number of rows the query returned for this key.
                        EntityList<Model.Addresses> vTestEntities = new EntityList<Model.Addresses>();
                        // The query targets the Addresses entity type. The shared company clause
                        // is added first and the key equality second.
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.Addresses));
                        // CompanyCodeClause is a member of this partial class, and every block
                        // reuses it. The duplicate search therefore only sees rows that clause
                        // lets through.
                        vTestQuery.AddClause(CompanyCodeClause);
                        // This clause matches rows whose AddressId equals the new entity's. For
                        // example, an added address with AddressId 42 is counted together with
                        // every returned row that also has 42.
                        vTestQuery.AddClause(Model.AddressesDataRow.AddressIdEntityColumn, EntityQueryOp.EQ, vvEntity.AddressId);
                        // ReplaceRange loads the GetEntities result into the list. Since the list
                        // was just created empty, this simply fills it with the matches.
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.Addresses>(vTestQuery, queryStrategy));
                        // Two or more matches mean the AddressId is shared. With zero or one match
                        // the else branch runs instead.
                        if (vTestEntities.Count > 1)
                        {
                            // WriteLineIf gets a constant true, so this line is written whenever
                            // the branch is reached. With AddressId 42 it reads "Duplicate PK
                            // found. EntityType: Addresses. PK: 42".
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: Addresses. PK: " + vvEntity.AddressId.ToString());
                            // This branch and the else branch make the same call. Writing the
                            // trace line above is the only difference between them.
                            GenPrimaryKey_Addresses(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // Reached with zero or one match. The entity still goes to
                            // GenPrimaryKey_Addresses, so an added Addresses row is handed on
                            // whatever the count, as long as the query did not throw first.
                            GenPrimaryKey_Addresses(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        // For a row not in the Added state, no duplicate query runs.
                        // RowErrorNotBlank alone decides whether anything further happens.
                        if (RowErrorNotBlank(vvEntity))
                        {
                            // RemoveEntityFromManager is given only the entity; mPersMgr is not
                            // passed to it.
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is traced with the runtime type name and its message, then
                    // swallowed. The method continues to the remaining type checks, none of which
                    // can match this entity.
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }
   
            // The Barcodes block follows the same pattern as Addresses, but matches on the Id
            // column.
            if (vEntity.GetType() == typeof(Model.Barcodes))
            {
                try
                {
                    Model.Barcodes vvEntity = (Model.Barcodes)vEntity;

                    // As above, the Added state selects the duplicate query path, and every other
                    // state goes to the RowErrorNotBlank check.
                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.Barcodes> vTestEntities = new EntityList<Model.Barcodes>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.Barcodes));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // For example, an added barcode with Id 7 is tested against every row the
                        // query returns that also carries Id 7.
                        vTestQuery.AddClause(Model.BarcodesDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.Barcodes>(vTestQuery, queryStrategy));
                        // Two or more returned rows mean this Id is not unique under the company
                        // clause.
                        if (vTestEntities.Count > 1)
                        {
                            // Id.ToString() turns the key into text for the message. The whole
                            // string is built before WriteLineIf receives it.
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: Barcodes. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_Barcodes(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // If the GetEntities call throws, control jumps to the catch and
                            // GenPrimaryKey_Barcodes is never reached for this entity.
                            GenPrimaryKey_Barcodes(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        // A non-added barcode is removed only when RowErrorNotBlank returns true.
                        // Otherwise it is left in place unchanged.
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Because the exception is caught here, a query failure for one Barcodes row
                    // produces only a trace line and never an exception to the caller.
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // Categories are matched on CategoryCode rather than on an Id column.
            if (vEntity.GetType() == typeof(Model.Categories))
            {
                try
                {
                    Model.Categories vvEntity = (Model.Categories)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.Categories> vTestEntities = new EntityList<Model.Categories>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.Categories));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // The equality clause uses the entity's current CategoryCode, so the check
                        // reflects whatever code was set on the added row before this call.
                        vTestQuery.AddClause(Model.CategoriesDataRow.CategoryCodeEntityColumn, EntityQueryOp.EQ, vvEntity.CategoryCode);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.Categories>(vTestQuery, queryStrategy));
                        if (vTestEntities.Count > 1)
                        {
                            // If CategoryCode holds a null reference, ToString throws
                            // NullReferenceException here. The catch below then traces it, and
                            // GenPrimaryKey_Categories is not called.
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: Categories. PK: " + vvEntity.CategoryCode.ToString());
                            GenPrimaryKey_Categories(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // With at most one match, no trace is written, but the entity is
                            // passed on exactly as in the duplicate branch.
                            GenPrimaryKey_Categories(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        // A Categories row in any state other than Added is examined only through
                        // RowErrorNotBlank.
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The message names the actual runtime type, which here is always
                    // Model.Categories.
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // Customer rows are matched on CustomerCode.
            if (vEntity.GetType() == typeof(Model.Customer))
            {
                try
                {
                    Model.Customer vvEntity = (Model.Customer)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.Customer> vTestEntities = new EntityList<Model.Customer>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.Customer));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // For example, an added customer with CustomerCode C100 is counted
                        // together with every row in the query result whose CustomerCode is also
                        // C100.
                        vTestQuery.AddClause(Model.CustomerDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, vvEntity.CustomerCode);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.Customer>(vTestQuery, queryStrategy));
                        // Suppose the result holds the new C100 row and one more C100 row. The
                        // count is then 2, the trace is written, and then GenPrimaryKey_Customer
                        // is called.
                        if (vTestEntities.Count > 1)
                        {
                            // With CustomerCode C100 this writes "Duplicate PK found. EntityType:
                            // Customer. PK: C100".
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: Customer. PK: " + vvEntity.CustomerCode.ToString());
                            GenPrimaryKey_Customer(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // A count of 0 or 1 reaches this call without any trace being written.
                            GenPrimaryKey_Customer(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        // Non-added customers skip the query. Only RowErrorNotBlank decides
                        // whether the entity is removed.
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed, so the caller gets no signal that this
                    // customer was not repaired.
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // Departments are matched on DepartmentCode.
            if (vEntity.GetType() == typeof(Model.Departments))
            {
                try
                {
                    Model.Departments vvEntity = (Model.Departments)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.Departments> vTestEntities = new EntityList<Model.Departments>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.Departments));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // The key equality clause is combined with the company clause added just
                        // before it, on the same query object.
                        vTestQuery.AddClause(Model.DepartmentsDataRow.DepartmentCodeEntityColumn, EntityQueryOp.EQ, vvEntity.DepartmentCode);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.Departments>(vTestQuery, queryStrategy));
                        // Only a count above one triggers the trace; a count of exactly one does
                        // not.
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: Departments. PK: " + vvEntity.DepartmentCode.ToString());
                            GenPrimaryKey_Departments(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // GenPrimaryKey_Departments receives both the manager and the typed
                            // entity, as in the duplicate branch.
                            GenPrimaryKey_Departments(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        // RowErrorNotBlank is checked only for rows that are not newly added.
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The catch also covers the cast, the RowState read and the removal call, not
                    // just the query.
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // Employee rows are matched on EmployeeId.
            if (vEntity.GetType() == typeof(Model.Employee))
            {
                try
                {
                    Model.Employee vvEntity = (Model.Employee)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.Employee> vTestEntities = new EntityList<Model.Employee>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.Employee));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // For example, an added employee with EmployeeId 15 is counted together
                        // with every returned row whose EmployeeId is 15.
                        vTestQuery.AddClause(Model.EmployeeDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, vvEntity.EmployeeId);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.Employee>(vTestQuery, queryStrategy));
                        // Zero matches also lead to the else branch, so an EmployeeId the query
                        // did not find still goes to GenPrimaryKey_Employee.
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: Employee. PK: " + vvEntity.EmployeeId.ToString());
                            GenPrimaryKey_Employee(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // Both outcomes of the count end in this same call with the same two
                            // arguments.
                            GenPrimaryKey_Employee(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        // For a Modified or Unchanged employee, the only possible action is
                        // removal, and only when RowErrorNotBlank returns true.
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // EmployeeRole rows are matched on their Id column.
            if (vEntity.GetType() == typeof(Model.EmployeeRole))
            {
                try
                {
                    Model.EmployeeRole vvEntity = (Model.EmployeeRole)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.EmployeeRole> vTestEntities = new EntityList<Model.EmployeeRole>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.EmployeeRole));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // The value compared is the Id currently held by the added EmployeeRole
                        // entity.
                        vTestQuery.AddClause(Model.EmployeeRoleDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.EmployeeRole>(vTestQuery, queryStrategy));
                        // More than one returned row with this Id triggers the trace before the
                        // call.
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: EmployeeRole. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_EmployeeRole(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // This call is reached with zero or one match.
                            GenPrimaryKey_EmployeeRole(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        // Non-added EmployeeRole rows are removed only when RowErrorNotBlank
                        // returns true.
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // Inventory rows are matched on ItemNum rather than on an Id.
            if (vEntity.GetType() == typeof(Model.Inventory))
            {
                try
                {
                    Model.Inventory vvEntity = (Model.Inventory)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.Inventory> vTestEntities = new EntityList<Model.Inventory>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.Inventory));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // For example, an added item with ItemNum 1001 is counted together with
                        // every row in the result that also has ItemNum 1001.
                        vTestQuery.AddClause(Model.InventoryDataRow.ItemNumEntityColumn, EntityQueryOp.EQ, vvEntity.ItemNum);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.Inventory>(vTestQuery, queryStrategy));
                        // A count of 2 or more for that ItemNum writes the trace; either way the
                        // row then goes to GenPrimaryKey_Inventory.
                        if (vTestEntities.Count > 1)
                        {
                            // If ItemNum holds a null reference, ToString throws here, and the
                            // catch logs "Could not fix Entity of Type" instead.
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: Inventory. PK: " + vvEntity.ItemNum.ToString());
                            GenPrimaryKey_Inventory(mPersMgr, vvEntity);
                        }
                        else
                        {
                            GenPrimaryKey_Inventory(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        // An Inventory row that is not newly added skips the query entirely.
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // InvKitItems rows are matched on Id.
            if (vEntity.GetType() == typeof(Model.InvKitItems))
            {
                try
                {
                    Model.InvKitItems vvEntity = (Model.InvKitItems)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.InvKitItems> vTestEntities = new EntityList<Model.InvKitItems>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.InvKitItems));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // The Id comparison uses the added row's current value, checked against
                        // rows the company clause lets through.
                        vTestQuery.AddClause(Model.InvKitItemsDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.InvKitItems>(vTestQuery, queryStrategy));
                        // More than one match is traced before the same call that the else branch
                        // makes.
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: InvKitItems. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_InvKitItems(mPersMgr, vvEntity);
                        }
                        else
                        {
                            GenPrimaryKey_InvKitItems(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        // Non-added InvKitItems rows are removed only when RowErrorNotBlank
                        // returns true.
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // InvQtyAudit rows use the same added-row query, matched on Id.
            if (vEntity.GetType() == typeof(Model.InvQtyAudit))
            {
                try
                {
                    Model.InvQtyAudit vvEntity = (Model.InvQtyAudit)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.InvQtyAudit> vTestEntities = new EntityList<Model.InvQtyAudit>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.InvQtyAudit));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // For example, an added audit row with Id 300 is compared with every
                        // returned row that also has Id 300.
                        vTestQuery.AddClause(Model.InvQtyAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.InvQtyAudit>(vTestQuery, queryStrategy));
                        // A count of 2 or more writes the trace; a count of 0 or 1 does not.
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: InvQtyAudit. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_InvQtyAudit(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // The added row reaches GenPrimaryKey_InvQtyAudit whatever the count.
                            GenPrimaryKey_InvQtyAudit(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // InvSN rows are matched on InvSNId.
            if (vEntity.GetType() == typeof(Model.InvSN))
            {
                try
                {
                    Model.InvSN vvEntity = (Model.InvSN)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.InvSN> vTestEntities = new EntityList<Model.InvSN>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.InvSN));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // The value compared is the InvSNId held by the added InvSN entity when
                        // this call is made.
                        vTestQuery.AddClause(Model.InvSNDataRow.InvSNIdEntityColumn, EntityQueryOp.EQ, vvEntity.InvSNId);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.InvSN>(vTestQuery, queryStrategy));
                        // Two or more rows with that InvSNId cause the duplicate trace.
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: InvSN. PK: " + vvEntity.InvSNId.ToString());
                            GenPrimaryKey_InvSN(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // The same call as in the duplicate branch, reached without a trace
                            // line.
                            GenPrimaryKey_InvSN(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        // A non-added InvSN row is removed when RowErrorNotBlank returns true.
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // InvStoreQuantity rows are matched on Id.
            if (vEntity.GetType() == typeof(Model.InvStoreQuantity))
            {
                try
                {
                    Model.InvStoreQuantity vvEntity = (Model.InvStoreQuantity)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.InvStoreQuantity> vTestEntities = new EntityList<Model.InvStoreQuantity>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.InvStoreQuantity));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // For example, an added row with Id 9 is counted together with every
                        // returned row that also has Id 9.
                        vTestQuery.AddClause(Model.InvStoreQuantityDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.InvStoreQuantity>(vTestQuery, queryStrategy));
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: InvStoreQuantity. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_InvStoreQuantity(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // Zero or one match leads here, and the entity still goes to
                            // GenPrimaryKey_InvStoreQuantity.
                            GenPrimaryKey_InvStoreQuantity(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        // For non-added InvStoreQuantity rows, removal depends only on
                        // RowErrorNotBlank.
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // InvVend rows are matched on Id.
            if (vEntity.GetType() == typeof(Model.InvVend))
            {
                try
                {
                    Model.InvVend vvEntity = (Model.InvVend)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.InvVend> vTestEntities = new EntityList<Model.InvVend>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.InvVend));
                        vTestQuery.AddClause(CompanyCodeClause);
                        vTestQuery.AddClause(Model.InvVendDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.InvVend>(vTestQuery, queryStrategy));
                        // A count above one means at least two rows share this Id under the
                        // company clause.
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: InvVend. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_InvVend(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // Both branches hand the entity to GenPrimaryKey_InvVend with the same
                            // manager.
                            GenPrimaryKey_InvVend(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        // Non-added InvVend rows are removed only when RowErrorNotBlank returns
                        // true.
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // InvWebField rows take the added-row query on their Id column.
            if (vEntity.GetType() == typeof(Model.InvWebField))
            {
                try
                {
                    Model.InvWebField vvEntity = (Model.InvWebField)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.InvWebField> vTestEntities = new EntityList<Model.InvWebField>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.InvWebField));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // For example, an added field with Id 12 is compared with every returned
                        // row that also has Id 12.
                        vTestQuery.AddClause(Model.InvWebFieldDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.InvWebField>(vTestQuery, queryStrategy));
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: InvWebField. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_InvWebField(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // The entity goes to GenPrimaryKey_InvWebField whether or not a
                            // duplicate was counted.
                            GenPrimaryKey_InvWebField(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // For InvWebMapping there is no cast, no RowState test and no key query in this
            // method.
            if (vEntity.GetType() == typeof(Model.InvWebMapping))
            {
                try
                {
                    // Only the manager is passed on; neither vEntity nor queryStrategy reaches
                    // HandleDuplicatePK_InvWebMappingAlt, so this entity's own key plays no part
                    // here.
                    HandleDuplicatePK_InvWebMappingAlt(mPersMgr);
                }
                catch (Exception ex)
                {
                    // Any exception from HandleDuplicatePK_InvWebMappingAlt is traced with the
                    // InvWebMapping type name and then swallowed.
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // InvWebPriceLevel rows are matched on Id.
            if (vEntity.GetType() == typeof(Model.InvWebPriceLevel))
            {
                try
                {
                    Model.InvWebPriceLevel vvEntity = (Model.InvWebPriceLevel)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.InvWebPriceLevel> vTestEntities = new EntityList<Model.InvWebPriceLevel>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.InvWebPriceLevel));
                        vTestQuery.AddClause(CompanyCodeClause);
                        vTestQuery.AddClause(Model.InvWebPriceLevelDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.InvWebPriceLevel>(vTestQuery, queryStrategy));
                        // Two or more matches for the Id write the trace first.
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: InvWebPriceLevel. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_InvWebPriceLevel(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // The entity is passed to GenPrimaryKey_InvWebPriceLevel whatever the
                            // count.
                            GenPrimaryKey_InvWebPriceLevel(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // PackagesGroup rows are matched on Id.
            if (vEntity.GetType() == typeof(Model.PackagesGroup))
            {
                try
                {
                    Model.PackagesGroup vvEntity = (Model.PackagesGroup)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.PackagesGroup> vTestEntities = new EntityList<Model.PackagesGroup>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.PackagesGroup));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // For example, an added group with Id 4 is counted together with every
                        // returned group that also has Id 4.
                        vTestQuery.AddClause(Model.PackagesGroupDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.PackagesGroup>(vTestQuery, queryStrategy));
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: PackagesGroup. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_PackagesGroup(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // The call is reached with zero or one match, and no trace is written.
                            GenPrimaryKey_PackagesGroup(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        // A non-added PackagesGroup row is removed when RowErrorNotBlank returns
                        // true.
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // PackagesItem rows are matched on Id.
            if (vEntity.GetType() == typeof(Model.PackagesItem))
            {
                try
                {
                    Model.PackagesItem vvEntity = (Model.PackagesItem)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.PackagesItem> vTestEntities = new EntityList<Model.PackagesItem>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.PackagesItem));
                        vTestQuery.AddClause(CompanyCodeClause);
                        vTestQuery.AddClause(Model.PackagesItemDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.PackagesItem>(vTestQuery, queryStrategy));
                        // A count of 2 or more writes the duplicate trace line.
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: PackagesItem. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_PackagesItem(mPersMgr, vvEntity);
                        }
                        else
                        {
                            GenPrimaryKey_PackagesItem(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                            // Only non-added PackagesItem rows can be removed here. Added rows are
                            // always sent on to key generation unless an exception intervenes.
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // PODetail rows are matched on Id.
            if (vEntity.GetType() == typeof(Model.PODetail))
            {
                try
                {
                    Model.PODetail vvEntity = (Model.PODetail)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.PODetail> vTestEntities = new EntityList<Model.PODetail>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.PODetail));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // The Id of the added detail row is compared under the shared company
                        // clause.
                        vTestQuery.AddClause(Model.PODetailDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.PODetail>(vTestQuery, queryStrategy));
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: PODetail. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_PODetail(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // PODetail rows reach GenPrimaryKey_PODetail whatever the match count.
                            GenPrimaryKey_PODetail(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        // Non-added PODetail rows are removed only when RowErrorNotBlank returns
                        // true.
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // POHeader rows are matched on Id.
            if (vEntity.GetType() == typeof(Model.POHeader))
            {
                try
                {
                    Model.POHeader vvEntity = (Model.POHeader)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.POHeader> vTestEntities = new EntityList<Model.POHeader>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.POHeader));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // For example, an added header with Id 500 is counted together with every
                        // returned header that also has Id 500.
                        vTestQuery.AddClause(Model.POHeaderDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.POHeader>(vTestQuery, queryStrategy));
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: POHeader. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_POHeader(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // The same call as the duplicate branch, reached without a trace line.
                            GenPrimaryKey_POHeader(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        // A non-added POHeader row is removed when RowErrorNotBlank returns true.
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // ReceiptDetail rows are matched on Id.
            if (vEntity.GetType() == typeof(Model.ReceiptDetail))
            {
                try
                {
                    Model.ReceiptDetail vvEntity = (Model.ReceiptDetail)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.ReceiptDetail> vTestEntities = new EntityList<Model.ReceiptDetail>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.ReceiptDetail));
                        vTestQuery.AddClause(CompanyCodeClause);
                        vTestQuery.AddClause(Model.ReceiptDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.ReceiptDetail>(vTestQuery, queryStrategy));
                        // More than one row with this Id writes the trace before the call.
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: ReceiptDetail. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_ReceiptDetail(mPersMgr, vvEntity);
                        }
                        else
                        {
                            GenPrimaryKey_ReceiptDetail(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                            // RemoveEntityFromManager runs for a non-added ReceiptDetail row only
                            // after RowErrorNotBlank returns true.
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // ReceiptHeader rows are matched on Id.
            if (vEntity.GetType() == typeof(Model.ReceiptHeader))
            {
                try
                {
                    Model.ReceiptHeader vvEntity = (Model.ReceiptHeader)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.ReceiptHeader> vTestEntities = new EntityList<Model.ReceiptHeader>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.ReceiptHeader));
                        vTestQuery.AddClause(CompanyCodeClause);
                        vTestQuery.AddClause(Model.ReceiptHeaderDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.ReceiptHeader>(vTestQuery, queryStrategy));
                        // The duplicate trace needs at least two matching rows in the query
                        // result.
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: ReceiptHeader. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_ReceiptHeader(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // Zero or one match leads to the same call without the trace.
                            GenPrimaryKey_ReceiptHeader(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // ReceivingDetail rows are matched on Id.
            if (vEntity.GetType() == typeof(Model.ReceivingDetail))
            {
                try
                {
                    Model.ReceivingDetail vvEntity = (Model.ReceivingDetail)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.ReceivingDetail> vTestEntities = new EntityList<Model.ReceivingDetail>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.ReceivingDetail));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // The Id of the added receiving detail is the value compared.
                        vTestQuery.AddClause(Model.ReceivingDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.ReceivingDetail>(vTestQuery, queryStrategy));
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: ReceivingDetail. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_ReceivingDetail(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // The added row reaches GenPrimaryKey_ReceivingDetail whatever the
                            // count.
                            GenPrimaryKey_ReceivingDetail(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // ReceivingHeader rows are matched on Id.
            if (vEntity.GetType() == typeof(Model.ReceivingHeader))
            {
                try
                {
                    Model.ReceivingHeader vvEntity = (Model.ReceivingHeader)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.ReceivingHeader> vTestEntities = new EntityList<Model.ReceivingHeader>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.ReceivingHeader));
                        vTestQuery.AddClause(CompanyCodeClause);
                        vTestQuery.AddClause(Model.ReceivingHeaderDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.ReceivingHeader>(vTestQuery, queryStrategy));
                        // Two or more matches for this Id write the duplicate trace.
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: ReceivingHeader. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_ReceivingHeader(mPersMgr, vvEntity);
                        }
                        else
                        {
                            GenPrimaryKey_ReceivingHeader(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                            // A non-added ReceivingHeader row is removed when RowErrorNotBlank
                            // returns true.
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // Role rows are matched on Id.
            if (vEntity.GetType() == typeof(Model.Role))
            {
                try
                {
                    Model.Role vvEntity = (Model.Role)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.Role> vTestEntities = new EntityList<Model.Role>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.Role));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // For example, an added role with Id 3 is counted together with every
                        // returned role that also has Id 3.
                        vTestQuery.AddClause(Model.RoleDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.Role>(vTestQuery, queryStrategy));
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: Role. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_Role(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // The call is made with zero or one match as well.
                            GenPrimaryKey_Role(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // RoleRights rows are matched on AssignId rather than on Id.
            if (vEntity.GetType() == typeof(Model.RoleRights))
            {
                try
                {
                    Model.RoleRights vvEntity = (Model.RoleRights)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.RoleRights> vTestEntities = new EntityList<Model.RoleRights>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.RoleRights));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // The value compared is the added row's AssignId, checked against rows the
                        // company clause lets through.
                        vTestQuery.AddClause(Model.RoleRightsDataRow.AssignIdEntityColumn, EntityQueryOp.EQ, vvEntity.AssignId);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.RoleRights>(vTestQuery, queryStrategy));
                        if (vTestEntities.Count > 1)
                        {
                            // The message prints the AssignId, since that is the key this block
                            // queries on.
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: RoleRights. PK: " + vvEntity.AssignId.ToString());
                            GenPrimaryKey_RoleRights(mPersMgr, vvEntity);
                        }
                        else
                        {
                            GenPrimaryKey_RoleRights(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                            // A non-added RoleRights row is removed when RowErrorNotBlank returns
                            // true.
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // SubCategory rows are matched on Id.
            if (vEntity.GetType() == typeof(Model.SubCategory))
            {
                try
                {
                    Model.SubCategory vvEntity = (Model.SubCategory)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.SubCategory> vTestEntities = new EntityList<Model.SubCategory>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.SubCategory));
                        vTestQuery.AddClause(CompanyCodeClause);
                        vTestQuery.AddClause(Model.SubCategoryDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.SubCategory>(vTestQuery, queryStrategy));
                        // A count above one for this Id writes the trace before the call.
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: SubCategory. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_SubCategory(mPersMgr, vvEntity);
                        }
                        else
                        {
                            GenPrimaryKey_SubCategory(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                            // Non-added SubCategory rows are removed only when RowErrorNotBlank
                            // returns true.
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // TimeClock rows are matched on Id.
            if (vEntity.GetType() == typeof(Model.TimeClock))
            {
                try
                {
                    Model.TimeClock vvEntity = (Model.TimeClock)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.TimeClock> vTestEntities = new EntityList<Model.TimeClock>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.TimeClock));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // For example, an added time entry with Id 88 is compared with every
                        // returned entry that also has Id 88.
                        vTestQuery.AddClause(Model.TimeClockDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.TimeClock>(vTestQuery, queryStrategy));
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: TimeClock. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_TimeClock(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // The added entry reaches GenPrimaryKey_TimeClock whatever the count.
                            GenPrimaryKey_TimeClock(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // TransferDetail rows are matched on Id.
            if (vEntity.GetType() == typeof(Model.TransferDetail))
            {
                try
                {
                    Model.TransferDetail vvEntity = (Model.TransferDetail)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.TransferDetail> vTestEntities = new EntityList<Model.TransferDetail>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.TransferDetail));
                        vTestQuery.AddClause(CompanyCodeClause);
                        vTestQuery.AddClause(Model.TransferDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.TransferDetail>(vTestQuery, queryStrategy));
                        // Two or more matches write the duplicate trace line.
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: TransferDetail. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_TransferDetail(mPersMgr, vvEntity);
                        }
                        else
                        {
                            GenPrimaryKey_TransferDetail(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                            // A non-added TransferDetail row is removed when RowErrorNotBlank
                            // returns true.
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // TransferHeader rows are matched on TransferId rather than on Id.
            if (vEntity.GetType() == typeof(Model.TransferHeader))
            {
                try
                {
                    Model.TransferHeader vvEntity = (Model.TransferHeader)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.TransferHeader> vTestEntities = new EntityList<Model.TransferHeader>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.TransferHeader));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // The added header's TransferId is the value compared under the company
                        // clause.
                        vTestQuery.AddClause(Model.TransferHeaderDataRow.TransferIdEntityColumn, EntityQueryOp.EQ, vvEntity.TransferId);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.TransferHeader>(vTestQuery, queryStrategy));
                        if (vTestEntities.Count > 1)
                        {
                            // The trace prints the TransferId, since that is the key this block
                            // queries on.
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: TransferHeader. PK: " + vvEntity.TransferId.ToString());
                            GenPrimaryKey_TransferHeader(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // Zero or one match leads to the same key-generation call without a
                            // trace.
                            GenPrimaryKey_TransferHeader(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // Vendor rows are matched on VendorCode.
            if (vEntity.GetType() == typeof(Model.Vendor))
            {
                try
                {
                    Model.Vendor vvEntity = (Model.Vendor)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.Vendor> vTestEntities = new EntityList<Model.Vendor>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.Vendor));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // For example, an added vendor with VendorCode V01 is counted together
                        // with every returned vendor whose code is also V01.
                        vTestQuery.AddClause(Model.VendorDataRow.VendorCodeEntityColumn, EntityQueryOp.EQ, vvEntity.VendorCode);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.Vendor>(vTestQuery, queryStrategy));
                        if (vTestEntities.Count > 1)
                        {
                            // If VendorCode holds a null reference, ToString throws here, and the
                            // catch logs the failure instead of calling GenPrimaryKey_Vendor.
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: Vendor. PK: " + vvEntity.VendorCode.ToString());
                            GenPrimaryKey_Vendor(mPersMgr, vvEntity);
                        }
                        else
                        {
                            GenPrimaryKey_Vendor(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                            // A non-added vendor is removed when RowErrorNotBlank returns true.
                            RemoveEntityFromManager(vvEntity);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // WebOrderDetail rows are matched on Id.
            if (vEntity.GetType() == typeof(Model.WebOrderDetail))
            {
                try
                {
                    Model.WebOrderDetail vvEntity = (Model.WebOrderDetail)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.WebOrderDetail> vTestEntities = new EntityList<Model.WebOrderDetail>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.WebOrderDetail));
                        vTestQuery.AddClause(CompanyCodeClause);
                        vTestQuery.AddClause(Model.WebOrderDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.WebOrderDetail>(vTestQuery, queryStrategy));
                        // Two or more rows with this Id write the duplicate trace.
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: WebOrderDetail. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_WebOrderDetail(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // The entity goes to GenPrimaryKey_WebOrderDetail whatever the count.
                            GenPrimaryKey_WebOrderDetail(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // WebOrderHeader rows are matched on Id.
            if (vEntity.GetType() == typeof(Model.WebOrderHeader))
            {
                try
                {
                    Model.WebOrderHeader vvEntity = (Model.WebOrderHeader)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        EntityList<Model.WebOrderHeader> vTestEntities = new EntityList<Model.WebOrderHeader>();
                        RdbQuery vTestQuery = new RdbQuery(typeof(Model.WebOrderHeader));
                        vTestQuery.AddClause(CompanyCodeClause);
                        // For example, an added order header with Id 2001 is counted together with
                        // every returned header that also has Id 2001.
                        vTestQuery.AddClause(Model.WebOrderHeaderDataRow.IdEntityColumn, EntityQueryOp.EQ, vvEntity.Id);
                        vTestEntities.ReplaceRange(mPersMgr.GetEntities<Model.WebOrderHeader>(vTestQuery, queryStrategy));
                        if (vTestEntities.Count > 1)
                        {
                            TraceFns.WriteLineIf(true, "Duplicate PK found. EntityType: WebOrderHeader. PK: " + vvEntity.Id.ToString());
                            GenPrimaryKey_WebOrderHeader(mPersMgr, vvEntity);
                        }
                        else
                        {
                            // The call is reached with zero or one match, without a trace line.
                            GenPrimaryKey_WebOrderHeader(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            if (vEntity.GetType() == typeof(Model.WebShippingMethod))
            {
                try
                {
                    Model.WebShippingMethod vvEntity = (Model.WebShippingMethod)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

            // ZipCodes takes a different path. No duplicate query runs, and key generation depends
            // on RowErrorNotBlank rather than on a match count.
            if (vEntity.GetType() == typeof(Model.ZipCodes))
            {
                try
                {
                    Model.ZipCodes vvEntity = (Model.ZipCodes)vEntity;

                    if (vvEntity.RowState == System.Data.DataRowState.Added)
                    {
                        // Only an added ZipCodes row for which RowErrorNotBlank returns true is
                        // passed on. An added row for which it returns false is left untouched.
                        if (RowErrorNotBlank(vvEntity))
                        {
                            // Unlike the query-based blocks, queryStrategy plays no part here;
                            // only the manager and the entity are passed.
                            GenPrimaryKey_ZipCodes(mPersMgr, vvEntity);
                        }
                    }
                    else
                    {
                        if (RowErrorNotBlank(vvEntity))
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    // As in every block, the exception is traced and swallowed. This is the last
                    // type check, so the method then returns normally.
                    TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + vEntity.GetType().ToString() + ". Error: " + ex.Message);
                }
            }

        }

    }
}
