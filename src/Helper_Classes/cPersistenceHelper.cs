/*
 * Wraps saves on an IdeaBlade PersistenceManager, caches its entity set to a local file, and
 * retries failed saves. Each save goes through SaveChanges_Basic, which calls
 * cInvStoreQuantity.UpdateFields before the manager's SaveChanges, for either every change or a
 * given list. SaveAllChanges_General calls itself again after a failed save when SaveErrorCorrect
 * reports the errors handled. It counts attempts down and uses the static error fields to give an
 * attempt back when the error differs from the one seen on the previous pass.
 * SaveAllChanges_ByType feeds it one entity type at a time. The storage pair chains a file, an AES
 * crypto stream and a GZip stream so the cache is compressed and then encrypted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using DevExpress.XtraEditors;
using WebOrderModule.ModelHelpers;
using WebOrderModule.Helper_Classes;
using WebOrderModule.Settings;

namespace WebOrderModule.Helper_Classes
{
    /// <summary>
    /// Purpose: Collect the standard (base) persistence functions.
    /// </summary>
    partial class cPersistenceHelper
    {
        #region declare local variables
        /// <summary>
        /// saveErrorMessage and saveErrorPrimaryKey describe the current save error, and this class
        /// only reads them. The _Last pair holds the values from the previous retry check, so a
        /// repeated identical error can be told apart from a new one. Being static, the fields are
        /// shared by every manager and every call.
        /// </summary>
        public static string saveErrorMessage;
        public static string saveErrorMessage_Last;
        public static IdeaBlade.Persistence.PrimaryKey saveErrorPrimaryKey;
        public static IdeaBlade.Persistence.PrimaryKey saveErrorPrimaryKey_Last;
        #endregion

        #region save changes
        /// <summary>
        /// Rethrows any exception from SaveChanges_Basic to the caller and, on success, returns the
        /// manager's SaveResult. The list overload below behaves the same way for a subset of
        /// entities.
        /// </summary>
        public static SaveResult SaveChanges(PersistenceManager pPersMgr)
        {
            SaveResult pSaveResult = null;
            try
            {
                pSaveResult = SaveChanges_Basic(pPersMgr);
            }
            catch (PersistenceManagerSaveException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return pSaveResult;
        }

        public static SaveResult SaveChanges(PersistenceManager pPersMgr, IEnumerable aList)
        {
            SaveResult pSaveResult = null;
            try
            {
                pSaveResult = SaveChanges_Basic(pPersMgr,aList);
            }
            catch (PersistenceManagerSaveException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return pSaveResult;
        }
        /// <summary>
        /// UpdateFields runs first so that any field changes it makes to tracked entities are
        /// pending when SaveChanges runs. The list overload saves only the entities in aList, so
        /// changes made by UpdateFields outside that list stay pending.
        /// </summary>
        public static SaveResult SaveChanges_Basic(PersistenceManager pPersMgr)
        {
            SaveResult pSaveResult = null;
            cInvStoreQuantity.UpdateFields(pPersMgr);
            pSaveResult = pPersMgr.SaveChanges();
            return pSaveResult;
        }
        public static SaveResult SaveChanges_Basic(PersistenceManager pPersMgr, IEnumerable aList)
        {
            SaveResult pSaveResult = null;
            cInvStoreQuantity.UpdateFields(pPersMgr);
            pSaveResult = pPersMgr.SaveChanges(aList);
            return pSaveResult;
        }
        /// <summary>
        /// Any exception is swallowed and null is returned, so callers must test the result for
        /// null rather than catching.
        /// </summary>
        public static SaveResult SaveChanges_Catch(PersistenceManager pPersMgr, IEnumerable aList)
        {
            SaveResult pSaveResult = null;
            try
            {
                pSaveResult = SaveChanges_Basic(pPersMgr,aList);
            }
            catch { }
            return pSaveResult;
        }
        #endregion

        #region storage
        /// <summary>
        /// Stores the entity set to an encrypted, compressed local cache file.
        /// </summary>
        /// <param name="pPersMgr"></param>
        /// <param name="key"></param>
        /// <param name="filename"></param>
        public static void StoreLocalCacheFile(PersistenceManager pPersMgr, byte[] key, string filename)
        {
            // The same array is assigned as both Key and IV. Because an AES IV must be 16 bytes,
            // only a 16-byte key gets past these setters.
            var alg = new AesManaged();
            alg.Key = key;
            alg.IV = key;

            // FileMode.Create replaces an existing file. The streams dispose innermost first, so
            // GZip flushes its compressed tail into the encryptor and the encryptor writes its
            // final padded block before the file closes.
            using (var stream = new FileStream(filename, FileMode.Create))
            {
                using (var cryptoStream = new CryptoStream(stream, alg.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    using (var gzipStream = new GZipStream(cryptoStream, CompressionMode.Compress))
                    {
                        pPersMgr.SaveEntitySet(gzipStream, true);
                    }
                }
            }
        }
        /// <summary>
        /// Reads what StoreLocalCacheFile wrote and needs the same key. FileMode.Open throws if the
        /// file is absent, and a wrong key or damaged file fails while the entity set is read from
        /// the decompressed stream.
        /// </summary>
        public static void RestoreLocalCacheFile(PersistenceManager pPersMgr, byte[] key, string filename)
        {
            var alg = new AesManaged();
            alg.Key = key;
            alg.IV = key;

            using (var stream = new FileStream(filename, FileMode.Open))
            {
                using (var cryptoStream = new CryptoStream(stream, alg.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    using (var gzipStream = new GZipStream(cryptoStream, CompressionMode.Decompress))
                    {
                        pPersMgr.RestoreEntitySet(gzipStream, RestoreStrategy.Normal, true);
                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// Acts only when the Connected setting is on. It connects the manager if needed, then
        /// calls ForceIdFixup so temporary ids on new entities are resolved. Any failure is only
        /// traced and never reaches the caller.
        /// </summary>
        public static void FixTempIds(PersistenceManager mPersMgr){
            try{
                TraceFns.WriteLineIf(true, "Attempting Fixup of Temp Ids");
                if (ProgramSettings.Default.Connected)
                {
                    if (mPersMgr.IsConnected == false) mPersMgr.Connect();
                    mPersMgr.ForceIdFixup();
                }
            }
            catch (Exception ex)
            {
                TraceFns.WriteLineIf(true, "Cannot fix temp ids. Error message: " + ex.Message);
            }
        }
        /// <summary>
        /// Uses 5 as the number of passes that may check for a repeated error.
        /// </summary>
        public static bool SaveAllChanges_General(PersistenceManager mPersMgr, int attemptCount)
        {
            return SaveAllChanges_General(mPersMgr, attemptCount,5);
        }

        /// <summary>
        /// Returns true when there is nothing to save, the save succeeds, the manager is
        /// disconnected, or the demo setting is on. It returns false when attempts run out, when
        /// SaveErrorCorrect reports it could not handle the errors, or when a
        /// PersistenceManagerSaveException is caught. Other exceptions propagate.
        /// </summary>
        public static bool SaveAllChanges_General(PersistenceManager mPersMgr,int attemptCount, int dupCheckCount)
        {
            bool lResult = false;
            if (mPersMgr.HasChanges() == true)
            {
                if (mPersMgr.IsConnected == true)
                {
                    // In the demo setting no database save happens: the manager takes a checkpoint
                    // and the method reports success.
                    if (ProgramSettings.Default.isDemoVersion)
                    {
                        mPersMgr.BeginCheckpoint();
                        return true;
                    }
                    else
                    {
                        try
                        {
                            Boolean finished = false;
                            // Each pass uses up one attempt before saving; the refund below may
                            // give it back.
                            attemptCount -= 1;
                            SaveResult sr = SaveChanges(mPersMgr);
                            // A non-null EntitiesWithErrors is treated as a failed save. A null
                            // value means every change was saved.
                            if (sr.EntitiesWithErrors != null)
                            {
                                if (sr.Exception != null)
                                {
                                    String sDebug_Message = "Exception while Saving. Message: " + sr.Exception.Message;
                                    TraceFns.WriteLineIf(true, sDebug_Message);
                                }
                                TraceFns.WriteLineIf(true, "Entities With Errors. Count : " + sr.EntitiesWithErrors.Count);
                                // If SaveErrorCorrect returns false, lResult stays false and the
                                // method returns without retrying or showing a message.
                                finished = SaveErrorCorrect(mPersMgr, sr.EntitiesWithErrors);

                                if (finished)
                                {
                                    try
                                    {
                                        // While dupCheckCount lasts, a pass whose error message
                                        // and key differ from the previous pass gets its attempt
                                        // refunded. Example with attemptCount 2: pass one goes
                                        // 2→1, the error is new, so it returns to 2. If the same
                                        // error repeats, there is no refund, 2→1 and then 1→0, and
                                        // the loop stops. Once dupCheckCount reaches 0, every pass
                                        // costs an attempt.
                                        if (dupCheckCount > 0) // this is a duplicate save check... set to zero if no longer needed.
                                        {
                                            dupCheckCount -= 1;
                                            Boolean isDup = false;
                                            if (saveErrorMessage == saveErrorMessage_Last)
                                            {
                                                if (saveErrorPrimaryKey == saveErrorPrimaryKey_Last)
                                                {
                                                    TraceFns.WriteLineIf(true, "Repeat Save Error Found");
                                                    isDup = true;
                                                }
                                            }
                                            if (isDup == false) attemptCount += 1;
                                            saveErrorMessage_Last = saveErrorMessage;
                                            saveErrorPrimaryKey_Last = saveErrorPrimaryKey;
                                        }
                                    }
                                    catch
                                    { }

                                    // Zero remaining attempts ends the recursion with a message
                                    // box and false. Otherwise the method calls itself with the
                                    // updated counters, and that call's result becomes this call's
                                    // result.
                                    if (attemptCount == 0)
                                    {
                                        String aMessage;
                                        aMessage = "Problems saving reciept to database.";
                                        aMessage += System.Environment.NewLine + "Contact your system administrator for assistance.";
                                        DevExpress.XtraEditors.XtraMessageBox.Show(aMessage);
                                        lResult = false;
                                    }
                                    else lResult = SaveAllChanges_General(mPersMgr,attemptCount, dupCheckCount);
                                }
                            }
                            else
                            {
                                TraceFns.WriteLineIf(true, "Save Completed Without Error.");
                                lResult = true;
                            }
                        }
                        catch (PersistenceManagerSaveException ex)
                        {
                            // Either branch only informs the user, and lResult stays false. A
                            // message matching the not-connected text gets a short notice, and
                            // anything else shows the full exception text.
                            String exMessage = "Save failed - This PersistenceManager is not currently connected - Reconnect before attempting to save";
                            String aExtra = ex.SaveResult.Exception.ToString();
                            if (ex.SaveResult.Exception.ToString() == exMessage)
                            {
                                XtraMessageBox.Show("Exception Caught");
                            }
                            else
                            {
                                XtraMessageBox.Show("Errors saving changes to database: \n\n" + ex.SaveResult.Exception.ToString());
                            }
                        }
                    }
                }
                else
                {
                    // Without a connection the changes are only checkpointed locally, and true is
                    // returned even though nothing reached the database.
                    BeginCheckpoint(mPersMgr);
                    lResult = true;
                }
            }
            else
            {
                lResult = true;
            }
            return lResult;
        }
        /// <summary>
        /// Same default of 5 repeat checks as the overload without a list.
        /// </summary>
        public static bool SaveAllChanges_General(PersistenceManager mPersMgr, IEnumerable entityList, int attemptCount)
        {
            return SaveAllChanges_General(mPersMgr, entityList, attemptCount, 5);
        }

        /// <summary>
        /// Mirrors the overload without a list, but saves only entityList and logs through cDebug.
        /// HasChanges still looks at the whole manager, so this method can run even when nothing in
        /// entityList is changed. Each retry passes the same list.
        /// </summary>
        public static bool SaveAllChanges_General(PersistenceManager mPersMgr, IEnumerable entityList,int attemptCount, int dupCheckCount)
        {
            bool lResult = false;
            if (mPersMgr.HasChanges() == true)
            {
                if (mPersMgr.IsConnected == true)
                {
                    if (ProgramSettings.Default.isDemoVersion)
                    {
                        mPersMgr.BeginCheckpoint();
                        return true;
                    }
                    else
                    {

                        try
                        {
                            Boolean finished = false;
                            attemptCount -= 1;
                            SaveResult sr = SaveChanges(mPersMgr, entityList);
                            if (sr.EntitiesWithErrors != null)
                            {
                                if (sr.Exception != null)
                                {
                                    string sDebug_Message = "Exception while Saving. Message: " + sr.Exception.Message;
                                    cDebug.log(sDebug_Message, true);
                                }
                                cDebug.log("Entities With Errors. Count: " + sr.EntitiesWithErrors.Count.ToString(), true);
                                finished = SaveErrorCorrect(mPersMgr, sr.EntitiesWithErrors);

                                if (finished)
                                {
                                    try
                                    {
                                        if (dupCheckCount > 0) // this is a duplicate save check... set to zero if no longer needed.
                                        {
                                            dupCheckCount -= 1;
                                            Boolean isDup = false;
                                            if (saveErrorMessage == saveErrorMessage_Last)
                                            {
                                                
                                                if (saveErrorPrimaryKey == saveErrorPrimaryKey_Last)
                                                {
                                                    TraceFns.WriteLineIf(true, "Repeat Save Error Found");
                                                    isDup = true;
                                                }
                                            }
                                            if (isDup == false) attemptCount += 1;
                                            saveErrorMessage_Last = saveErrorMessage;
                                            saveErrorPrimaryKey_Last = saveErrorPrimaryKey;
                                        }
                                    }
                                    catch
                                    { }

                                    if (attemptCount == 0)
                                    {
                                        String aMessage;
                                        aMessage = "Problems saving reciept to database.";
                                        aMessage += System.Environment.NewLine + "Contact your system administrator for assistance.";
                                        XtraMessageBox.Show(aMessage);
                                        lResult = false;
                                    }
                                    else lResult = SaveAllChanges_General(mPersMgr,entityList, attemptCount,dupCheckCount);
                                }
                            }
                            else
                            {
                                cDebug.log("Save Completed Without Error.", true);
                                lResult = true;
                            }
                        }
                        catch (PersistenceManagerSaveException ex)
                        {
                            // The exception is logged before the message box so the details
                            // survive after the user closes it.
                            cDebug.log_ExMessage(ex, "SaveAllChanges_General");

                            String exMessage = "Save failed - This PersistenceManager is not currently connected - Reconnect before attempting to save";
                            String aExtra = ex.SaveResult.Exception.ToString();
                            if (ex.SaveResult.Exception.ToString() == exMessage)
                            {
                                XtraMessageBox.Show("Exception Caught");
                            }
                            else
                            {
                                XtraMessageBox.Show("Errors saving changes to database: \n\n" + ex.SaveResult.Exception.ToString());
                            }
                        }
                    }
                }
                else
                {
                    BeginCheckpoint(mPersMgr);
                    lResult = true;
                }
            }
            else
            {
                lResult = true;
            }
            return lResult;
        }

        /// <summary>
        /// Saves changes one entity type at a time so a failure in one type does not block the
        /// others. Each type goes through the list overload of SaveAllChanges_General with the same
        /// attemptCount, and its result is ignored.
        /// </summary>
        public static void SaveAllChanges_ByType(PersistenceManager mPersMgr,int attemptCount)
        {
            List<Type> persOrderList = new List<Type>();
            IdeaBlade.Persistence.SaveOptions saveOptions = new IdeaBlade.Persistence.SaveOptions();
            saveOptions = mPersMgr.DefaultSaveOptions;
            // Takes the manager's default persistence order, so types are saved in the order the
            // manager would use for a full save.
            persOrderList.AddRange(saveOptions.GetDefaultPersistenceOrder(mPersMgr));
            foreach (Type entityType in persOrderList)
            {
                EntityList<Entity> listToSave = new EntityList<Entity>();
                // The new list is filled with added entities and then modified ones; entities in
                // the deleted state are not collected here.
                listToSave.ReplaceRange(mPersMgr.GetEntities(entityType, DataRowState.Added));
                listToSave.AddRange(mPersMgr.GetEntities(entityType, DataRowState.Modified));
                SaveAllChanges_General(mPersMgr, listToSave, attemptCount);
            }
        }
    }
}
