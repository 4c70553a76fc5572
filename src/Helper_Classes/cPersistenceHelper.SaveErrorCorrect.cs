/*
 * Repairs entities that failed to save so that they can be saved again. SaveErrorCorrect walks the
 * failed entities and picks a branch from each entity's exact type. It asks cRowErrorType what
 * kind of constraint the RowError names, then matches the constraint's name as a substring of that
 * text. Repairs go through other members of this partial class: GenPrimaryKey_* for new keys,
 * RemoveEntityFromManager for rows that cannot be saved, SaveChanges_Catch to save a parent first,
 * and HandleRowError_* for types handled elsewhere. It writes the shared fields saveErrorMessage
 * and saveErrorPrimaryKey, and it reads the current company and user, so both must be set before
 * it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model;
using Globals;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Application;
using IdeaBlade.Util;
using WebOrderModule.Helper_Classes;
using System.Data.SqlClient;

namespace WebOrderModule.Helper_Classes {
    internal partial class cPersistenceHelper{

        /// <summary>
        /// Tries to repair each entity whose save failed, choosing a repair from its exact runtime
        /// type and the constraint name found in its RowError text. Repairs are made in place on
        /// the entity or the manager: a new primary key, a foreign key pointed back to the current
        /// company or user, a broken link cleared, a parent saved first, or the entity removed from
        /// the manager. The return value tells the caller whether a repair was made, so it can
        /// decide whether to retry the save. An empty list returns false without doing anything.
        /// </summary>
        public static bool SaveErrorCorrect(PersistenceManager mPersMgr, IList<Entity> entitiesWithErrors) {

            // Starts false, so the method reports no repair unless some branch below sets it. A
            // branch that sets it to true is not undone by a later entity that matches nothing, so
            // one repaired entity is enough for the whole call to return true.
            bool result = false;

            // A null list throws here, before anything is logged, because foreach has to enumerate
            // it. Entities are handled one at a time in list order. A parent sent through
            // SaveChanges_Catch for an earlier entity has therefore already been through that save
            // when a later entity in the same list is examined.
            foreach (Entity entityWithError in entitiesWithErrors) {

                // Passing true makes the trace unconditional. Every failed entity is logged with
                // its RowError text, even when no branch below knows its type or its constraint.
                TraceFns.WriteLineIf(true, "Entity Save Error: " + entityWithError.RowError);

                try {
                    // These fields are overwritten on every pass, so after the loop they hold the
                    // message and key of the last entity in the list. Reading them is wrapped in
                    // an empty catch so a failure here cannot stop the repairs below.
                    saveErrorMessage = entityWithError.RowError;
                    // PrimaryKey is read after RowError inside the same try. If reading RowError
                    // throws, this line is skipped and saveErrorPrimaryKey still holds the key of
                    // the previous entity.
                    saveErrorPrimaryKey = entityWithError.PrimaryKey;
                }
                catch { }

                #region Save Errors
                // Types are compared with GetType() == typeof(...), which is an exact match. A
                // subclass of one of these entity types falls through every branch and is left
                // unrepaired.
                if (entityWithError.GetType() == typeof(Addresses)) {
                    // Each type has its own try/catch. If a repair throws, for example when a
                    // navigation property is null, the error is traced and the loop moves on to
                    // the next entity.
                    try {
                        
                        // The cast cannot fail, because the exact type test above has already
                        // matched. The same is true of the cast at the top of every branch below.
                        Addresses _entityWithError = (Addresses)entityWithError;

                        // The cRowErrorType tests form an else-if chain, so an error is handled
                        // only under the first kind that matches. A key error here is never also
                        // treated as a check or foreign key error, even if the text names
                        // constraints of several kinds.
                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            // Only a newly added row gets a fresh key, because its key was made on
                            // the client. A row that already existed in the database is taken out
                            // of the manager instead of being given a new identity. Either way,
                            // result is set because the conflict was dealt with.
                            if (_entityWithError.RowError.Contains("PK_Addresses") && _entityWithError.RowState == System.Data.DataRowState.Added) GenPrimaryKey_Addresses(mPersMgr, _entityWithError);
                            else RemoveEntityFromManager(_entityWithError);
                            result = true;

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {

                            // The constraint name must appear somewhere in the RowError text. A
                            // check error that names any other constraint leaves the address
                            // unchanged and result untouched.
                            if (_entityWithError.RowError.Contains("CK_Addresses_IdIsPositive")) {
                                // The key is regenerated only when it is actually negative. A
                                // matching check error on a non-negative id is left as it is, and
                                // result is not changed.
                                if (_entityWithError.AddressId < 0) {
                                    GenPrimaryKey_Addresses(mPersMgr, _entityWithError);
                                    result = true;
                                }
                            }

                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {
                            // Contains matches the name wherever it appears in the text and with
                            // any quoting around it. Only the spelling of the constraint name
                            // itself has to agree.
                            if (_entityWithError.RowError.Contains("FK_Addresses_CompanyInfo")) {
                                // A CompanyInfo foreign key failure is repaired by pointing the
                                // row at the current company, so every row saved in this session
                                // belongs to the company that is logged in.
                                _entityWithError.CompanyCode = cCompany.CompanyCode;
                                // Setting result here does not depend on the zip code test below.
                                // An address whose only broken link is the company still reports a
                                // repair.
                                result = true;
                            } 
                            // This is a separate if, not an else-if, so a RowError naming both the
                            // company and the zip code constraints gets both repairs in one pass.
                            // The constraint name has a space in it, which is why it is matched
                            // exactly as spelled.
                            if (_entityWithError.RowError.Contains("FK_Addresses_Zip Codes" )) {
                                // The zip code row's state is checked first, so a deleted or
                                // detached zip code drops the whole address instead of trying to
                                // save it again.
                                if (_entityWithError.ZipCodes.RowState == System.Data.DataRowState.Detached || _entityWithError.ZipCodes.RowState == System.Data.DataRowState.Deleted) { // No need to save a zip code if the entity is "Deleted" or "Detached"
                                    // The address is removed instead of being unlinked, so a zip
                                    // code row that will never be saved takes the address with it.
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                } else if (_entityWithError.Zip == "") {
                                    // An address with no zip text does not need the link at all.
                                    // Clearing ZipId lets the address save without a zip code row.
                                    _entityWithError.ZipId = null; // there is no need of having an unsaved zipcodes row. just assign the zip code row to null
                                    result = true;
                                } else if (_entityWithError.ZipCodes.RowState == System.Data.DataRowState.Added) {
                                    // The pending zip code row is saved on its own first, so that
                                    // when the address is saved again the row it refers to is
                                    // already in the database.
                                    EntityList<ZipCodes> _tempZipCodes = new EntityList<ZipCodes>();
                                    // The list handed to SaveChanges_Catch holds only this one zip
                                    // code row. The address itself is not in it.
                                    _tempZipCodes.Add(_entityWithError.ZipCodes);
                                    // SaveChanges_Catch may come back through this method for the
                                    // zip code's own errors, so a parent save can start another
                                    // round of repairs.
                                    SaveChanges_Catch(mPersMgr, _tempZipCodes);
                                    // result is set after the nested save returns, whatever that
                                    // save did, because its outcome is not read here. The address
                                    // is reported as repaired either way.
                                    result = true;
                                }
                            }

                        }

                    } catch (Exception ex) {
                        // A repair made before the exception is kept. Suppose the company code was
                        // fixed and result set to true, and then reading ZipCodes throws: the new
                        // company code stays on the entity and the method still returns true.
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(Barcodes)) {
                    try {

                        Barcodes _entityWithError = (Barcodes)entityWithError;

                        // Barcodes are tested for a key error and then a foreign key error, with
                        // no check-constraint step. A check error on a barcode therefore matches
                        // no branch and is left as it is.
                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {
                            
                            // This follows the same rule as Addresses: only Added rows get a new
                            // key, and any other row with a key conflict is removed from the
                            // manager.
                            if (_entityWithError.RowError.Contains("PK_Barcodes") && _entityWithError.RowState == System.Data.DataRowState.Added) GenPrimaryKey_Barcodes(mPersMgr, _entityWithError);
                            else RemoveEntityFromManager(_entityWithError);
                            result = true;

                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {
                            // As with Addresses, the company test and the inventory test are
                            // separate ifs, so one RowError that names both constraints gets both
                            // repairs in the same pass.
                            if (_entityWithError.RowError.Contains("FK_Barcodes_CompanyInfo")) {
                                _entityWithError.CompanyCode = cCompany.CompanyCode;
                                result = true;
                            }
                            // A barcode whose inventory item has an empty Sku is removed with the
                            // basic removal helper rather than by saving the item. Any other
                            // inventory item is saved first, so the barcode's reference exists
                            // when the barcode is saved again.
                            if (_entityWithError.RowError.Contains("FK_Barcodes_Inventory")) {
                                // Only an exact empty Sku takes the removal branch. A null Sku is
                                // not equal to "" and takes the else branch, so that item is saved
                                // first.
                                if (_entityWithError.Inventory.Sku == "") {
                                    // This is the only place in the method that calls
                                    // RemoveEntityFromManager_Basic. Every other removal goes
                                    // through RemoveEntityFromManager, so any difference in effect
                                    // comes from those two helpers.
                                    RemoveEntityFromManager_Basic(_entityWithError);
                                    result = true;
                                } else {
                                    // The parent inventory item is saved on its own before the
                                    // barcode is retried. That order is needed because the
                                    // barcode's foreign key cannot be satisfied until the item row
                                    // exists.
                                    EntityList<Inventory> _tempInventory = new EntityList<Inventory>();
                                    _tempInventory.Add(_entityWithError.Inventory);
                                    SaveChanges_Catch(mPersMgr, _tempInventory);
                                    // As with the zip code row, result is set after the nested
                                    // save whatever it did, so the barcode is always reported as
                                    // repaired once its item was sent to be saved.
                                    result = true;
                                }
                            }
                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(Categories)) {
                    try {

                        Categories _entityWithError = (Categories)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            // For categories, every matching primary key error gets a new key,
                            // whatever the row state. Unlike Addresses and Barcodes, there is no
                            // check for Added.
                            if (_entityWithError.RowError.Contains("PK_Categories")) {
                                // Nothing but the key changes, so the category keeps all its other
                                // values when it is saved again.
                                GenPrimaryKey_Categories(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("FK_Categories_CompanyInfo")) {
                                // CompanyCode is overwritten without first being compared with the
                                // current company, so this branch reports a repair even when the
                                // code already matched. Inventory is the only type below that
                                // makes the comparison.
                                _entityWithError.CompanyCode = cCompany.CompanyCode;
                                result = true;
                            }

                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(CompanyInfo)) {
                    try {

                        CompanyInfo _entityWithError = (CompanyInfo)entityWithError;

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(CompanyLocation)) {
                    try {

                        CompanyLocation _entityWithError = (CompanyLocation)entityWithError;

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(Customer)) {
                    try {

                        Customer _entityWithError = (Customer)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("PK_Customer")) {
                                // The key is regenerated for every matching key error with no
                                // row-state test. Addresses, Barcodes and InvVend re-key only
                                // Added rows, but customers are re-keyed whatever their state.
                                GenPrimaryKey_Customer(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {

                            // The IdIsPositive check error is repaired the same way as a key
                            // conflict, by generating a new key. No check on the current id's sign
                            // is made here, unlike for Addresses.
                            if (_entityWithError.RowError.Contains("CK_Customer_IdIsPositive")) {
                                GenPrimaryKey_Customer(mPersMgr, _entityWithError);
                                result = true;
                            } 

                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("FK_Customer_Addresses")) {
                                // The checks run from cheapest to most costly. A missing address
                                // or one with an empty first line is unlinked. Only an address
                                // with content is saved ahead of the customer.
                                if (_entityWithError.Addresses.IsNullEntity) {
                                    // Clearing AddressId unlinks the customer from its address, so
                                    // the next save writes the customer with a null AddressId.
                                    _entityWithError.AddressId = null;
                                    result = true;
                                } else if (_entityWithError.Address1 == "") {
                                    _entityWithError.AddressId = null;
                                    result = true;
                                } else {
                                    // The related address is saved first so the customer's
                                    // AddressId points at an existing row when the customer is
                                    // saved again.
                                    EntityList<Addresses> _tempAddress = new EntityList<Addresses>();
                                    _tempAddress.Add(_entityWithError.Addresses);
                                    SaveChanges_Catch(mPersMgr, _tempAddress);
                                    // As for the other parent saves, result is set without reading
                                    // what SaveChanges_Catch did.
                                    result = true;
                                }                                
                            } if (_entityWithError.RowError.Contains("FK_CustomerAddress_Addresses")) {
                            }

                        }
                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(DB_Upgrade)) {
                    // DB_Upgrade, DB_Version and several other types below are classified but no
                    // repair is applied. Errors on them leave result unchanged.
                    try {

                        DB_Upgrade _entityWithError = (DB_Upgrade)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {



                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                        }
                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(DB_Version)) {
                    try {

                        DB_Version _entityWithError = (DB_Version)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {



                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                        }
                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(Departments)) {
                    try {

                        Departments _entityWithError = (Departments)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("PK_Departments")) {
                                // A department gets a new key whenever PK_Departments is named. No
                                // other field is changed and no row-state test is made.
                                GenPrimaryKey_Departments(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(Employee)) {
                    try {

                        Employee _entityWithError = (Employee)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("PK_Employee")) {
                                // Every key generator here is handed the same manager the caller
                                // passed in. The new key is therefore assigned through the manager
                                // that the retried save also uses.
                                GenPrimaryKey_Employee(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(EmployeeRole)) {
                    try {

                        EmployeeRole _entityWithError = (EmployeeRole)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("PK_EmployeeRole")) {
                                // Employee roles follow the employee rule: a new key for any
                                // matching key error, and no repair for any other kind.
                                GenPrimaryKey_EmployeeRole(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(Inventory)) {
                    try {

                        Inventory _entityWithError = (Inventory)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            // For inventory, a primary key conflict always gets a new key. A
                            // unique index error on IX_Inventory is recognized, but nothing is
                            // changed.
                            if (_entityWithError.RowError.Contains("PK_Inventory")) {
                                // The item keeps every other value. Rows that refer to it through
                                // the manager are not changed here.
                                GenPrimaryKey_Inventory(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isUniqueKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("IX_Inventory")) {

                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            // The foreign key tests for inventory form one else-if chain, so a
                            // single pass repairs only the first constraint name that matches. A
                            // second broken link in the same text stays as it is until a later
                            // call.
                            if (_entityWithError.RowError.Contains("FK_Inventory_CompanyInfo")) {
                                // The company code is changed only if it differs from the current
                                // company. If it already matches, the error is not from a company
                                // mismatch and result is left alone.
                                if (_entityWithError.CompanyCode != cCompany.CompanyCode) {
                                    _entityWithError.CompanyCode = cCompany.CompanyCode;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_Inventory_Departments") && !_entityWithError.RowError.Contains("FK_Inventory_Departments1")) {
                                // A null reference is checked before IsNullEntity, so a missing
                                // navigation object does not throw. Only a CategoryCode that is
                                // still set is cleared.
                                if (_entityWithError.Categories == null && _entityWithError.CategoryCode != null) {
                                    _entityWithError.CategoryCode = null;
                                    result = true;
                                } else if (_entityWithError.Categories.IsNullEntity) {
                                    _entityWithError.CategoryCode = null;
                                    result = true;
                                } else if (_entityWithError.Categories.CompanyCode == null) {
                                    _entityWithError.CategoryCode = null;
                                    result = true;
                                } else if (_entityWithError.Categories.RowState == System.Data.DataRowState.Deleted || _entityWithError.Categories.RowState == System.Data.DataRowState.Detached) {
                                    _entityWithError.CategoryCode = null;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_Inventory_Departments1")) {
                                // Department errors reach this branch because the branch above
                                // excluded this name. The tests match the category tests in order
                                // and effect, except that there is no row-state test.
                                if (_entityWithError.Departments == null && _entityWithError.DepartmentCode != null) {
                                    _entityWithError.DepartmentCode = null;
                                    result = true;
                                } else if (_entityWithError.Departments.IsNullEntity) {
                                    _entityWithError.DepartmentCode = null;
                                    result = true;
                                } else if (_entityWithError.Departments.CompanyCode == null) {
                                    _entityWithError.DepartmentCode = null;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_Inventory_Inventory")) {
                                // FK_Inventory_Inventory is the item's link to another item
                                // through StyleParentItemNum. A missing parent, or one with no
                                // company, is cut off and the item itself is kept.
                                if (_entityWithError.Inventory == null && _entityWithError.StyleParentItemNum != null) {
                                    _entityWithError.StyleParentItemNum = null;
                                    result = true;
                                } else if (_entityWithError.Inventory.IsNullEntity) {
                                    _entityWithError.StyleParentItemNum = null;
                                    result = true;
                                } else if (_entityWithError.Inventory.CompanyCode == null) {
                                    _entityWithError.StyleParentItemNum = null;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_Inventory_InvWebField")) {
                                // Null-entity detection for InvWebField goes through
                                // cInvWebField.isNullEntity and not the IsNullEntity property.
                                // Clearing the id here does not change result.
                                if (cInvWebField.isNullEntity(_entityWithError.InvWebField)) {
                                    _entityWithError.InvWebFieldId = null;                                    
                                }
                            } else if (_entityWithError.RowError.Contains("FK_Inventory_SubCategory")) {
                                // Only IsNullEntity is tested here. A subcategory that exists
                                // leaves SubCategoryId as it is and result unchanged.
                                if (_entityWithError.SubCategory.IsNullEntity) {
                                    _entityWithError.SubCategoryId = null;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_Inventory_Vendor")) {
                                // The checks run in order: no vendor object, then the null entity,
                                // then a vendor with no company. Any of them clears VendorCode and
                                // leaves the item itself in place.
                                if (_entityWithError.Vendor == null && _entityWithError.VendorCode == null) {
                                    _entityWithError.VendorCode = null;
                                    result = true;
                                } else if (_entityWithError.Vendor.IsNullEntity) {
                                    _entityWithError.VendorCode = null;
                                    result = true;
                                } else if (_entityWithError.Vendor.CompanyCode == null) {
                                    _entityWithError.VendorCode = null;
                                    result = true;
                                }
                            } 

                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(InvGroup)) {
                    try {

                        InvGroup _entityWithError = (InvGroup)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {



                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                        }
                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(InvKitItems)) {
                    try {

                        InvKitItems _entityWithError = (InvKitItems)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {



                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                        }
                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(InvQtyAudit)) {
                    try {

                        InvQtyAudit _entityWithError = (InvQtyAudit)entityWithError;

                        // Handling is delegated, and the return value is combined with result. A
                        // true from an earlier entity in the list is kept.
                        result = HandleRowError_InvQtyAudit(mPersMgr, _entityWithError) || result;

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(InvSN)) {
                    try {

                        InvSN _entityWithError = (InvSN)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("PK_InvSN")) {
                                // A serial number gets a new key on any PK_InvSN error, with no
                                // row-state test.
                                GenPrimaryKey_InvSN(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            // For serial numbers, a broken link to the company is repointed to the
                            // current company. A broken link to any parent document is repaired by
                            // removing the serial number from the manager, because it has nothing
                            // to belong to.
                            if (_entityWithError.RowError.Contains("FK_InvSN_CompanyInfo")) {
                                // This branch comes first in the chain, so a RowError that names
                                // the company and also a parent document is handled here alone on
                                // this pass.
                                _entityWithError.CompanyCode = cCompany.CompanyCode;
                                result = true;
                            } else if (_entityWithError.RowError.Contains("FK_InvSN_Customer")) {
                                if (_entityWithError.Customer.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_InvSN_InvStoreQuantity")) {
                                if (_entityWithError.InvStoreQuantity.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_InvSN_ReceiptDetail1")) {
                                if (_entityWithError.ReceiptDetail_1.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_InvSN_ReceiptDetail")) {
                                if (_entityWithError.ReceiptDetail.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_InvSN_ReceivingDetail")) {
                                if (_entityWithError.ReceivingDetail.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_InvSN_ServiceObject")) {

                            } else if (_entityWithError.RowError.Contains("FK_InvSN_SODetail")) {

                            } else if (_entityWithError.RowError.Contains("FK_InvSN_TransferDetail")) {
                                // As with the other parent links of a serial number, only the null
                                // entity leads to removal. A transfer detail that exists leaves
                                // the serial number unchanged and result untouched.
                                if (_entityWithError.TransferDetail.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            }

                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(InvStoreQuantity)) {
                    try {

                        InvStoreQuantity _entityWithError = (InvStoreQuantity)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            // Only the constraint named PK_InvStoreQuantity_1 is matched for the
                            // primary key.
                            if (_entityWithError.RowError.Contains("PK_InvStoreQuantity_1")) {
                                // The key error and the IdIsPositive check error below are both
                                // repaired with GenPrimaryKey_InvStoreQuantity, so either one ends
                                // with a new id on the same row.
                                GenPrimaryKey_InvStoreQuantity(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isUniqueKey(_entityWithError)) {

                            // A quantity row that breaks the unique index would duplicate a row
                            // that already exists, so the new row is dropped instead of re-keyed.
                            if (_entityWithError.RowError.Contains("IX_InvStoreQuantity")) {
                                // The unique index test comes after the key test and before the
                                // check test. A unique index error is therefore never given a new
                                // key. The row is only removed.
                                RemoveEntityFromManager(_entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("CK_InvStoreQuantity_IdIsPositive")) {
                                GenPrimaryKey_InvStoreQuantity(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            // A quantity row cannot stand without its item. It is removed when the
                            // item is missing or has no company code.
                            if (_entityWithError.RowError.Contains("FK_InvStoreQuantity_Inventory")) {
                                if (_entityWithError.Inventory.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                } else if (_entityWithError.Inventory.CompanyCode == null) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            }

                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(InvVend)) {
                    try {

                        InvVend _entityWithError = (InvVend)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("PK_InvVend")) {
                                // A new key is generated only for Added rows. A key conflict on an
                                // existing row is left unrepaired, and result stays unchanged.
                                if (_entityWithError.RowState == System.Data.DataRowState.Added) {
                                    GenPrimaryKey_InvVend(mPersMgr, _entityWithError);
                                    result = true;
                                }
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("FK_InvVend_CompanyInfo")) {
                                // The company code is converted through cConvert.ToInt64 before it
                                // is assigned, because this entity stores it as a 64-bit value.
                                _entityWithError.CompanyCode = cConvert.ToInt64(cCompany.CompanyCode);
                                result = true;
                            } else if (_entityWithError.RowError.Contains("FK_InvVend_Inventory")) {
                                if (_entityWithError.Inventory.IsNullEntity) {
                                    // An InvVend row is removed when its item is missing or when
                                    // the item's company differs from the current one. A row tied
                                    // to another company's item is dropped, not repointed.
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                } else if (_entityWithError.Inventory.CompanyCode != cCompany.CompanyCode) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_InvVend_Vendor")) {
                                if (_entityWithError.Vendor.IsNullEntity) {
                                    // The vendor test mirrors the item test: a missing vendor, or
                                    // one that belongs to another company, removes the InvVend
                                    // row.
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                } else if (_entityWithError.Vendor.CompanyCode != cCompany.CompanyCode) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            }

                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(InvWebField)) {
                    try {

                        InvWebField _entityWithError = (InvWebField)entityWithError;

                        // This is delegated like InvQtyAudit, and a true from an earlier entity is
                        // kept.
                        result = HandleRowError_InvWebField(mPersMgr, _entityWithError) || result;

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(InvWebMapping)) {
                    try {

                        InvWebMapping _entityWithError = (InvWebMapping)entityWithError;

                        // HandleRowError_InvWebMapping sits on the left of ||, so it always runs.
                        // With result on the left, the call would be skipped once an earlier
                        // entity had set result to true.
                        result = HandleRowError_InvWebMapping(mPersMgr, _entityWithError) || result;

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(InvWebPriceLevel)) {
                    try {

                        InvWebPriceLevel _entityWithError = (InvWebPriceLevel)entityWithError;

                        // The helper runs for every InvWebPriceLevel entity. Its return can only
                        // turn result on and never off: false || true stays true.
                        result = HandleRowError_InvWebPriceLevel(mPersMgr, _entityWithError) || result;

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(PackagesGroup)) {
                    try {

                        PackagesGroup _entityWithError = (PackagesGroup)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("PK_PackagesGroup")) {
                                // A package group gets a new key for any matching key error,
                                // whatever its row state.
                                GenPrimaryKey_PackagesGroup(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            // The constraint name used here is FK_PackagesGroups_..., with a
                            // plural, as it appears in the database error. It is not the entity's
                            // type name.
                            if (_entityWithError.RowError.Contains("FK_PackagesGroups_CompanyInfo")) {
                                _entityWithError.CompanyCode = cCompany.CompanyCode;
                                result = true;
                            } else if (_entityWithError.RowError.Contains("FK_PackagesGroups_Inventory")) {
                                // The inventory link of a group is tested only for the null
                                // entity. A group whose item exists is left unchanged and result
                                // is not set.
                                if (_entityWithError.Inventory.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            }


                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(PackagesItem)) {
                    try {

                        PackagesItem _entityWithError = (PackagesItem)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            // A package item whose group or inventory item is missing is removed,
                            // because it cannot be saved on its own.
                            if (_entityWithError.RowError.Contains("PK_PackagesItem")) {
                                // A package item gets a new key for any PK_PackagesItem error,
                                // with no row-state test.
                                GenPrimaryKey_PackagesItem(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("FK_PackagesItem_CompanyInfo")) {
                                // This is the same unconditional company repair as for the other
                                // types, so it reports a repair even when the code already
                                // matched.
                                _entityWithError.CompanyCode = cCompany.CompanyCode;
                                result = true;
                            } else if (_entityWithError.RowError.Contains("FK_PackagesItem_Inventory")) {
                                if (_entityWithError.Inventory.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_PackagesItem_PackagesGroup")) {
                                // Only this package item is removed. Its group is not touched by
                                // this branch.
                                if (_entityWithError.PackagesGroup.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            }


                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(PODetail)) {
                    try {

                        PODetail _entityWithError = (PODetail)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {
                            // The database names this key PK_Purchase_order_detail, which is not
                            // the same as the entity name PODetail.
                            if (_entityWithError.RowError.Contains("PK_Purchase_order_detail")) {
                                GenPrimaryKey_PODetail(mPersMgr, _entityWithError);
                                result = true;
                            }
                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("CK_PODetail_IdIsPositive")) {
                                // The check error on the id uses the same generator as the key
                                // error, so either way the line gets a new PODetail key.
                                GenPrimaryKey_PODetail(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("FK_PODetail_Inventory")) {
                                // A purchase order line whose item is missing is removed. No
                                // branch here clears the item link and keeps the line.
                                if (_entityWithError.Inventory.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_PODetail_POHeader1")) {
                                // The constraint is named FK_PODetail_POHeader1, but the test uses
                                // the POHeader navigation property. A line whose header is missing
                                // is removed.
                                if (_entityWithError.POHeader.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            }


                        }
                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(POHeader)) {
                    try {

                        POHeader _entityWithError = (POHeader)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {
                            // The database names this key PK_Purchase_order_header.
                            if (_entityWithError.RowError.Contains("PK_Purchase_order_header")) {
                                // A purchase order header gets a new key for any matching key
                                // error, with no row-state test.
                                GenPrimaryKey_POHeader(mPersMgr, _entityWithError);
                                result = true;
                            }
                        } else if (cRowErrorType.isUniqueKey(_entityWithError)) {
                            // A header that breaks the unique index would duplicate an existing
                            // document, so it is removed instead of being given a new number.
                            if (_entityWithError.RowError.Contains("IX_POHeader")) {
                                RemoveEntityFromManager(_entityWithError);
                                result = true;
                            }


                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("CK_POHeader_IdIsPositive")) {
                                // The IdIsPositive check is repaired with GenPrimaryKey_POHeader,
                                // the same generator used for the key conflict above.
                                GenPrimaryKey_POHeader(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("FK_POHeader_Addresses")) {
                                // An address that cannot be found is unlinked from the purchase
                                // order, but a missing location or vendor removes the whole order,
                                // because the order cannot be saved without them.
                                if (_entityWithError.Addresses.IsNullEntity) {
                                    _entityWithError.AddressId = null;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_POHeader_CompanyAddress")) {
                                // The FK_POHeader_CompanyAddress constraint is tested through the
                                // CompanyLocation property. A header with no location is removed.
                                if (_entityWithError.CompanyLocation.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_POHeader_CompanyInfo")) {
                                // The company link is repointed to the current company without any
                                // test of the present value.
                                _entityWithError.CompanyCode = cCompany.CompanyCode;
                                result = true;
                            } else if (_entityWithError.RowError.Contains("FK_POHeader_Employee")) {
                                // A missing employee is replaced with the logged-in user's
                                // EmployeeId, so the record still has a valid creator.
                                if (_entityWithError.Employee.IsNullEntity) {
                                    _entityWithError.EmployeeId = CommonUser.CurrentUser.EmployeeId;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_POHeader_SOHeader")) {

                            } else if (_entityWithError.RowError.Contains("FK_POHeader_Vendor")) {
                                if (_entityWithError.Vendor.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_POHeader_WebOrderHeader")) {
                                // A purchase order whose web order link points at the null entity
                                // is removed as a whole, not unlinked.
                                if (_entityWithError.WebOrderHeader.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            }


                        }
                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(ReceiptDetail)) {
                    try {

                        ReceiptDetail _entityWithError = (ReceiptDetail)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("PK_ReceiptDetail")) {
                                // A receipt line gets a new key for any PK_ReceiptDetail error,
                                // whatever its row state.
                                GenPrimaryKey_ReceiptDetail(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            // On receipt lines, broken optional links such as category, serial
                            // number and return line are cleared, and the company and employee are
                            // repointed. Only a missing receipt header removes the line.
                            if (_entityWithError.RowError.Contains("FK_ReceiptDetail_Categories")) {
                                if (_entityWithError.Categories.IsNullEntity) {
                                    _entityWithError.CategoryCode = null;
                                    result = true;
                                } 
                            } else if (_entityWithError.RowError.Contains("FK_ReceiptDetail_CompanyInfo")) {
                                // The company code is set from cCompany at the time of the call,
                                // so it takes whichever company is current then.
                                _entityWithError.CompanyCode = cCompany.CompanyCode;
                                result = true;
                            } else if (_entityWithError.RowError.Contains("FK_ReceiptDetail_Employee")) {
                                if (_entityWithError.Employee.IsNullEntity) {
                                    // When the employee is missing, EmployeeId is taken from
                                    // CommonUser.CurrentUser, so the line is credited to whoever
                                    // is logged in when the repair runs.
                                    _entityWithError.EmployeeId = CommonUser.CurrentUser.EmployeeId;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_ReceiptDetail_InvSN")) {
                                if (_entityWithError.InvSN.IsNullEntity) {
                                    // A missing serial number is unlinked, and the receipt line is
                                    // kept with a null InvSNId.
                                    _entityWithError.InvSNId = null;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_ReceiptDetail_ReceiptDetail")) {
                                // ReturnDetailId is the self-reference to the line being returned.
                                // Clearing it keeps the line as a plain sale line.
                                if (_entityWithError.ReceiptDetail.IsNullEntity) {
                                    _entityWithError.ReturnDetailId = null;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_ReceiptDetail_ReceiptHeader1")) {
                                if (_entityWithError.ReceiptHeader.IsNullEntity) {
                                    // This is the only link whose loss removes a receipt line. All
                                    // the other receipt line repairs keep the line.
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_ReceiptDetail_SaleCouponHeader")) {

                            } else if (_entityWithError.RowError.Contains("FK_ReceiptDetail_SODetail")) {

                            }


                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(ReceiptHeader)) {
                    try {

                        ReceiptHeader _entityWithError = (ReceiptHeader)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("PK_ReceiptHeader")) {
                                // A receipt header gets a new key for any PK_ReceiptHeader error.
                                // The IdIsPositive check below leads to the same call.
                                GenPrimaryKey_ReceiptHeader(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isUniqueKey(_entityWithError)) {
                            if (_entityWithError.RowError.Contains("IX_ReceiptHeader")) {
                                // A receipt header that breaks the unique index is removed rather
                                // than renumbered, in the same way as purchase order and receiving
                                // headers.
                                RemoveEntityFromManager(_entityWithError);
                                result = true;
                            }


                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("CK_ReceiptHeader_IdIsPositive")) {
                                // The check error and the key error share
                                // GenPrimaryKey_ReceiptHeader, so both end with a fresh id.
                                GenPrimaryKey_ReceiptHeader(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            // This constraint is named CompanyAddress1, but it is checked against
                            // the CompanyLocation navigation property.
                            if (_entityWithError.RowError.Contains("FK_ReceiptHeader_CompanyAddress1")) {
                                if (_entityWithError.CompanyLocation.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_ReceiptHeader_CompanyInfo")) {
                                _entityWithError.CompanyCode = cCompany.CompanyCode;
                                result = true;
                            } else if (_entityWithError.RowError.Contains("FK_ReceiptHeader_Customer")) {
                                if (_entityWithError.Customer.IsNullEntity) {
                                    // A missing customer leaves the receipt in place with
                                    // CustomerCode cleared, so it saves with no customer.
                                    _entityWithError.CustomerCode = null;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_ReceiptHeader_Employee1")) {
                                // FK_ReceiptHeader_Employee is a prefix of
                                // FK_ReceiptHeader_Employee1, so Employee1 must be tested first,
                                // or the branch below would take its text. Both branches test the
                                // same Employee property. This one writes VoidBy and the next
                                // writes CreatedBy.
                                if (_entityWithError.Employee.IsNullEntity) {
                                    _entityWithError.VoidBy = CommonUser.CurrentUser.EmployeeId;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_ReceiptHeader_Employee")) {
                                if (_entityWithError.Employee.IsNullEntity) {
                                    // CreatedBy is filled from the logged-in user, so the receipt
                                    // is saved with a creator that exists.
                                    _entityWithError.CreatedBy = CommonUser.CurrentUser.EmployeeId;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_ReceiptHeader_EstimateHeader")) {

                            } else if (_entityWithError.RowError.Contains("FK_ReceiptHeader_ReceiptHeader1")) {
                                // OrigRecId is the self-reference to the original receipt. A
                                // missing original is unlinked instead of dropping the receipt.
                                if (_entityWithError.ReceiptHeader.IsNullEntity) {
                                    _entityWithError.OrigRecId = null;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_ReceiptHeader_SaleCouponHeader")) {

                            } else if (_entityWithError.RowError.Contains("FK_ReceiptHeader_SOHeader")) {

                            }




                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(ReceivingDetail)) {
                    try {

                        ReceivingDetail _entityWithError = (ReceivingDetail)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("PK_ReceivingDetail")) {
                                // A receiving line gets a new key for any PK_ReceivingDetail
                                // error, with no row-state test.
                                GenPrimaryKey_ReceivingDetail(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("CK_ReceivingDetail_IdIsPositive")) {
                                // The IdIsPositive check uses the same generator as the key error
                                // above.
                                GenPrimaryKey_ReceivingDetail(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            // A receiving line whose item or header is missing is removed. It
                            // cannot be re-pointed, because there is no replacement to choose.
                            if (_entityWithError.RowError.Contains("FK_ReceivingDetail_Inventory")) {
                                if (_entityWithError.Inventory.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_ReceivingDetail_ReceivingHeader")) {
                                if (_entityWithError.ReceivingHeader.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            }


                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(ReceivingHeader)) {
                    try {

                        ReceivingHeader _entityWithError = (ReceivingHeader)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("PK_ReceivingHeader")) {
                                // A receiving header gets a new key for any PK_ReceivingHeader
                                // error, whatever its row state.
                                GenPrimaryKey_ReceivingHeader(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isUniqueKey(_entityWithError)) {
                            // As with other document headers, a unique index conflict means a
                            // duplicate, so the row is removed.
                            if (_entityWithError.RowError.Contains("IX_ReceivingHeader")) {
                                RemoveEntityFromManager(_entityWithError);
                                result = true;
                            }


                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("CK_ReceivingHeader_IdIsPositive")) {
                                // The check error on the id is repaired with
                                // GenPrimaryKey_ReceivingHeader, as the key error is.
                                GenPrimaryKey_ReceivingHeader(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("FK_ReceivingHeader_CompanyAddress")) {
                                // The FK_ReceivingHeader_CompanyAddress constraint is tested
                                // through CompanyLocation. A header with no location is removed.
                                if (_entityWithError.CompanyLocation.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_ReceivingHeader_Employee")) {
                                if (_entityWithError.Employee.IsNullEntity) {
                                    // A missing employee is replaced with the logged-in user's
                                    // EmployeeId, so the header is kept.
                                    _entityWithError.EmployeeId = CommonUser.CurrentUser.EmployeeId;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_ReceivingHeader_POHeader")) {
                                // A receiving header depends on its purchase order and vendor. If
                                // either is missing, the header is removed.
                                if (_entityWithError.POHeader.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_ReceivingHeader_Vendor")) {
                                if (_entityWithError.Vendor.IsNullEntity) {
                                    // A receiving header whose vendor is missing is removed whole,
                                    // the same as one with no purchase order.
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            }
                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(Role)) {
                    try {

                        Role _entityWithError = (Role)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("PK_Role")) {
                                // A role gets a new key for any PK_Role error, whatever its row
                                // state.
                                GenPrimaryKey_Role(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("FK_Role_CompanyInfo")) {
                                // The role is moved to the current company without checking its
                                // present code.
                                _entityWithError.CompanyCode = cCompany.CompanyCode;
                                result = true;
                            }


                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(RoleRights)) {
                    try {

                        RoleRights _entityWithError = (RoleRights)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("PK_RoleRights")) {
                                // A role right gets a new key for any PK_RoleRights error.
                                GenPrimaryKey_RoleRights(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            // A role right with no role or no security right is a dangling link
                            // row, so it is removed.
                            if (_entityWithError.RowError.Contains("FK_RoleRights_Role")) {
                                if (_entityWithError.Role.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_RoleRights_SecurityRights")) {
                                if (_entityWithError.SecurityRights.IsNullEntity) {
                                    // Losing either side of the link removes the role right. No
                                    // field is cleared on it.
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            }

                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(SecurityRights)) {
                    try {

                        SecurityRights _entityWithError = (SecurityRights)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {



                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                        }
                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(SubCategory)) {
                    try {

                        SubCategory _entityWithError = (SubCategory)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("PK_SubCategory")) {
                                // A subcategory gets a new key for any PK_SubCategory error, with
                                // no row-state test.
                                GenPrimaryKey_SubCategory(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            // A subcategory keeps its place when its category is missing. Only
                            // CategoryCode is cleared.
                            if (_entityWithError.RowError.Contains("FK_SubCategory_Categories")) {
                                if (_entityWithError.Categories.IsNullEntity) {
                                    _entityWithError.CategoryCode = null;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_SubCategory_CompanyInfo")) {
                                // The company link is repointed to the current company without any
                                // test of the present value.
                                _entityWithError.CompanyCode = cCompany.CompanyCode;
                                result = true;
                            }


                        }
                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(Tenders)) {
                    try {

                        Tenders _entityWithError = (Tenders)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {



                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                        }
                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(TenderType)) {
                    try {

                        TenderType _entityWithError = (TenderType)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {



                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                        }
                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(TimeClock)) {
                    try {

                        TimeClock _entityWithError = (TimeClock)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("PK_TimeClock")) {
                                // A time clock entry gets a new key for any PK_TimeClock error.
                                // The IdIsPositive check below makes the same call.
                                GenPrimaryKey_TimeClock(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("CK_TimeClock_IdIsPositive")) {
                                // Both the key error and the check error end with
                                // GenPrimaryKey_TimeClock giving the entry a new id.
                                GenPrimaryKey_TimeClock(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            // A time clock entry with a missing location keeps its entry, with
                            // LocationId cleared. A missing employee removes the entry.
                            if (_entityWithError.RowError.Contains("FK_TimeClock_CompanyAddress")) {
                                if (_entityWithError.CompanyLocation.IsNullEntity) {
                                    _entityWithError.LocationId = null;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_TimeClock_CompanyInfo")) {
                                // The company link is repointed to the current company without any
                                // test.
                                _entityWithError.CompanyCode = cCompany.CompanyCode;
                                result = true;
                            } else if (_entityWithError.RowError.Contains("FK_TimeClock_Employee")) {
                                if (_entityWithError.Employee.IsNullEntity) {
                                    // Only the employee link removes a time clock entry. Every
                                    // other repair for this type keeps the entry.
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            }


                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(TransferDetail)) {
                    try {

                        TransferDetail _entityWithError = (TransferDetail)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("PK_TransferDetail")) {
                                // A transfer line gets a new key for any PK_TransferDetail error,
                                // whatever its row state.
                                GenPrimaryKey_TransferDetail(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("CK_TransferDetail_IdIsPositive")) {
                                // The check error on the id uses the same generator as the key
                                // error.
                                GenPrimaryKey_TransferDetail(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("FK_TransferDetail_CompanyInfo")) {
                                // The company is repointed to the current one without any test.
                                // This test comes first, so a RowError that also names the item or
                                // header is handled here alone.
                                _entityWithError.CompanyCode = cCompany.CompanyCode;
                                result = true;
                            }  else if (_entityWithError.RowError.Contains("FK_TransferDetail_Inventory")) {
                                if (_entityWithError.Inventory.IsNullEntity) {
                                    // Transfer lines are removed when their item or header is
                                    // missing, as receiving and purchase order lines are.
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_TransferDetail_TransferHeader")) {
                                if (_entityWithError.TransferHeader.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            }


                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(TransferHeader)) {
                    try {

                        TransferHeader _entityWithError = (TransferHeader)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("PK_TransferHeader")) {
                                // A transfer header gets a new key for any PK_TransferHeader
                                // error, with no row-state test.
                                GenPrimaryKey_TransferHeader(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("CK_TransferHeader_IdIsPositive")) {
                                // The IdIsPositive check is repaired with the same generator as
                                // the key conflict.
                                GenPrimaryKey_TransferHeader(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("FK_TransferHeader_CompanyAddress")) {
                                if (_entityWithError.CompanyLocation.IsNullEntity) {
                                    _entityWithError.CreatedBy = null;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_TransferHeader_CompanyInfo")) {
                                _entityWithError.CompanyCode = cCompany.CompanyCode;
                                // The company link is repointed to the current company without any
                                // test.
                                result = true;
                            } else if (_entityWithError.RowError.Contains("FK_TransferHeader_Employee")) {
                                if (_entityWithError.Employee.IsNullEntity) {
                                    // A missing employee is replaced with the logged-in user's
                                    // EmployeeId, and the transfer is kept.
                                    _entityWithError.EmployeeId = CommonUser.CurrentUser.EmployeeId;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_TransferHeader_InvGroup1")) {
                                // FK_TransferHeader_InvGroup is a prefix of
                                // FK_TransferHeader_InvGroup1, so the longer name is tested first,
                                // as with Employee1 on receipts. The two constraints are tested
                                // through InvGroup_1 and InvGroup, and a missing group on either
                                // one removes the transfer.
                                if (_entityWithError.InvGroup_1.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_TransferHeader_InvGroup")) {
                                if (_entityWithError.InvGroup.IsNullEntity) {
                                    RemoveEntityFromManager(_entityWithError);
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_TransferHeader_POHeader")) {
                                // The links to the purchase order and the web order are optional.
                                // Missing ones are cleared, and the transfer is kept.
                                if (_entityWithError.POHeader.IsNullEntity) {
                                    _entityWithError.PoHeaderId = null;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_TransferHeader_SOHeader")) {

                            } else if (_entityWithError.RowError.Contains("FK_TransferHeader_WebOrderHeader")) {
                                if (_entityWithError.WebOrderHeader.IsNullEntity) {
                                    // A missing web order is unlinked by clearing WebOrderId, and
                                    // the transfer is kept.
                                    _entityWithError.WebOrderId = null;
                                    result = true;
                                }
                            }


                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(Vendor)) {
                    try {

                        Vendor _entityWithError = (Vendor)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            if (_entityWithError.RowError.Contains("PK_Vendor")) {
                                // A vendor gets a new key for any PK_Vendor error, whatever its
                                // row state.
                                GenPrimaryKey_Vendor(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                            // A vendor keeps its place when its address is missing. Only AddressId
                            // is cleared.
                            if (_entityWithError.RowError.Contains("FK_Vendor_Addresses")) {
                                if (_entityWithError.Addresses.IsNullEntity) {
                                    _entityWithError.AddressId = null;
                                    result = true;
                                }
                            } else if (_entityWithError.RowError.Contains("FK_Vendor_CompanyInfo")) {
                                // The vendor is moved to the current company without checking its
                                // present code.
                                _entityWithError.CompanyCode = cCompany.CompanyCode;
                                result = true;
                            }


                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(WebOrderDetail)) {
                    try {

                        WebOrderDetail _entityWithError = (WebOrderDetail)entityWithError;

                        // The web order detail and header repairs are delegated, and a true from an
                        // earlier entity is kept.
                        result = HandleRowError_WebOrderDetail(mPersMgr, _entityWithError) || result;

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(WebOrderHeader)) {
                    try {

                        WebOrderHeader _entityWithError = (WebOrderHeader)entityWithError;

                        // HandleRowError_WebOrderHeader is on the left of ||, so it runs for every
                        // header even when result is already true. Its false can never clear an
                        // earlier true.
                        result = HandleRowError_WebOrderHeader(mPersMgr, _entityWithError) || result;

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(WebOrderShipping)) {
                    try {

                        WebOrderShipping _entityWithError = (WebOrderShipping)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {



                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                        }
                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(WebShippingMethod)) {
                    try {

                        WebShippingMethod _entityWithError = (WebShippingMethod)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {



                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {



                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {

                        }
                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                } else if (entityWithError.GetType() == typeof(ZipCodes)) {
                    try {

                        ZipCodes _entityWithError = (ZipCodes)entityWithError;

                        if (cRowErrorType.isPrimaryKey(_entityWithError)) {

                            // The error text may quote constraint names in square brackets or in
                            // single quotes, so both forms are matched. The key constraint for
                            // this table is named "PK_ID Codes".
                            if (_entityWithError.RowError.Contains("[PK_ID Codes]") || _entityWithError.RowError.Contains("'PK_ID Codes'")) {
                                // The new key comes from GenPrimaryKey_ZipCodes. A zip code row is
                                // re-keyed whatever its row state.
                                GenPrimaryKey_ZipCodes(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isCheckConstraint(_entityWithError)) {

                            // The check-constraint name also has a space in it and is matched in
                            // both quoted forms. The repair is the same new key as for the key
                            // error.
                            if (_entityWithError.RowError.Contains("[CK_Zip Codes_IdIsPositive]") || _entityWithError.RowError.Contains("'CK_Zip Codes_IdIsPositive'")) {
                                GenPrimaryKey_ZipCodes(mPersMgr, _entityWithError);
                                result = true;
                            }

                        } else if (cRowErrorType.isForeignKeyOrReference(_entityWithError)) {
                            if (_entityWithError.RowError.Contains("[FK_Zip Codes_CompanyInfo]") || _entityWithError.RowError.Contains("'FK_Zip Codes_CompanyInfo'")) {
                                // A null CompanyInfo reference is checked before IsNullEntity.
                                // Either case sets the current company code on the zip code row.
                                if (_entityWithError.CompanyInfo == null) {
                                    // The zip code row is moved to the current company, taken from
                                    // cCompany at the time of the call.
                                    _entityWithError.CompanyCode = cCompany.CompanyCode;
                                    result = true;
                                } if (_entityWithError.CompanyInfo.IsNullEntity) {
                                    _entityWithError.CompanyCode = cCompany.CompanyCode;
                                    result = true;
                                }
                            }
                        }

                    } catch (Exception ex) {
                        TraceFns.WriteLineIf(true, "Could not fix Entity of Type: " + entityWithError.GetType().ToString() + ". Error: " + ex.Message);
                    }
                }

                #endregion

            } // foreach

            // The return value is true when the last branch that set result made a repair. Callers
            // use it to decide whether to save again.
            return result;

        }




    }
}
