/*
 * Static helpers around a PersistenceManager: naming the local cache file, rejecting or saving
 * pending changes with message-box feedback, writing and restoring the entity cache as an
 * encrypted file, and making sure a folder exists. Save and restore both use Cache_EComm.bin in
 * cFolder.DataFolder and an MD5 hash of a key string. Save takes the key as an argument, while
 * restore reads it from the static EntitySetEncryptionKey, so both must hold the same string. A
 * setting or a ClearCacheOnStart.txt marker file can skip the restore. A failed restore leaves a
 * timestamped copy of the cache file.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

using System.Drawing.Printing;

using IdeaBlade.Util;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

using WebOrderModule.Utillities;
using WebOrderModule.Utilities;
using WebOrderModule.Settings;
using WebOrderModule.Helper_Classes;

using Model;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraReports;
using DevExpress.XtraRichEdit;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;


namespace WebOrderModule
{
    /// <summary>
    /// Various utility/common procedures needed throughout the application. 
    /// </summary>
    class UiHelper
    {

        #region private procedures
        
        private static string mEntitySetFileNameBase = "WebOrderLocal";     // base name of the file containing the exported PersistenceManager
        private static string mEntitySetFileNameDemo = "DemoData";          // base name of the file containing the demo data
        private static string mEntitySetFileNameExtension = "bin";          // file type of the file containing the exported PersistenceManager

        #endregion

        #region public properties

        /// <summary>
        /// Shared by every caller in the process; the restore path hashes this value, so it must
        /// equal the key string passed in when the cache was saved.
        /// </summary>
        private static string mEntitySetEncryptionKey;
        public static string EntitySetEncryptionKey { set { mEntitySetEncryptionKey = value; } get { return mEntitySetEncryptionKey; } }
        ///<summary>
		/// Get the fileName to save the local cache.
		/// Returns the demo data file name when running the demo version.
        /// </summary>
        public static String GetEntitySetFileName(string pUserName)
        {
            // Only the demo flag picks the name: the demo version gives DemoData.bin, any other
            // run gives WebOrderLocal.bin.
            if(ProgramSettings.Default.isDemoVersion)
                return mEntitySetFileNameDemo + "." + mEntitySetFileNameExtension;

            return mEntitySetFileNameBase + "." + mEntitySetFileNameExtension;
        }
        
        
        private static bool mWorkingOffline;
        public static bool WorkingOffline { set { mWorkingOffline = value; } get { return mWorkingOffline; } }
            
        #endregion

        #region PersistenceManager handling routines

        /// <summary>
        /// Reject changes
        /// </summary>
        internal static void RejectChanges(PersistenceManager pPersistenceManager)
        {
            pPersistenceManager.RejectChanges();
        }

        /// <summary>
        /// Save all changes to the database
        /// </summary>
        internal static void SaveAllChanges(PersistenceManager pPersistenceManager)
        {
            // A save is attempted only when the manager reports pending changes, and each outcome
            // gets its own message box. Exceptions other than PersistenceManagerSaveException are
            // not caught here and reach the caller.
            if (pPersistenceManager.HasChanges())
            {
                try
                {
                    pPersistenceManager.SaveChanges();
                    MessageBox.Show("Changes saved to database");
                }
                catch (PersistenceManagerSaveException e)
                {
                    MessageBox.Show("Errors saving changes to database: \n\n" + e.SaveResult.Exception.ToString());
                }
            }
            else
            {
                MessageBox.Show("No changes to save");
            }
        }

        /// <summary>
        /// Save the user's local copy of all the entities to an encrypted binary file.
        /// </summary>
        internal static void SaveEntitySetToLocalFile(PersistenceManager pPersistenceManager, string pEncryptionKey, string pFileName)
        {
            // The cache is written to Cache_EComm.bin in the data folder, the same path the
            // restore reads.
            var PersisFolder            = cFolder.DataFolder + @"\";
            var localCacheFilePath      = PersisFolder + "Cache_EComm.bin";

            try
            {
                // The key string is MD5-hashed with the system default encoding; restore repeats
                // the same hashing, so an equal key string yields an equal file key.
                var crypkey = CryptoFns.MD5Hash(pEncryptionKey, System.Text.Encoding.Default);

                cPersistenceHelper.StoreLocalCacheFile(pPersistenceManager, crypkey, localCacheFilePath);
                TraceFns.WriteLineIf(true, "Cache File Saved Successfully");
            }
            catch (Exception ss)
            {
                // Failures are only traced, not shown or rethrown, so the caller gets no signal
                // whether the save worked.
                TraceFns.WriteLineIf(true, "Error Saving Cache: " + ss.Message);
            }
        }

        /// <summary>
        /// Restore a previously saved local copy of all the entities (from SaveEntitySetToLocalFile).
        /// </summary>
        /// <remarks>
        /// Current Entities and any pending changes will be lost.
        /// Must be decrypted with the same key/password used to encrypt the file.
        /// </remarks>
        /// <param name="pPersistenceManager"></param>
        /// <param name="pFilePath"></param>
        internal static bool RestoreEntitySetFromLocalFile(PersistenceManager pPersistenceManager, string pFilePath)
        {
            // When the setting turns cache loading off, nothing is restored and the method still
            // returns true, the same value as a successful load.
            if (!cProgramSetting.LoadCacheFile)
                return true;

            var lStrategy = RestoreStrategy.Normal;

            return RestoreEntitySetFromLocalFile(pPersistenceManager, pFilePath, lStrategy);
        }
        internal static bool RestoreEntitySetFromLocalFile(PersistenceManager pPersistenceManager, string pFilePath, RestoreStrategy pRestoreStrategy)
        {
            var lSuccess                = true;

            var PersisFolder            = cFolder.DataFolder + @"\";
            var localCacheFilePath      = PersisFolder + "Cache_EComm.bin";

            /*
             * Test for file in the data folder that 
             *  will bypass the cache loading..
             */
            try
            {
                // A ClearCacheOnStart.txt marker in the data folder skips the load and returns
                // false; an error while checking for it is only traced, and loading continues.
                var clearCachePath = PersisFolder + "ClearCacheOnStart.txt";
                if (File.Exists(clearCachePath))
                {
                    TraceFns.WriteLineIf(true, "Skipping Load Cache File");
                    return false;  
                }

            }
            catch (Exception ww)
            {
                TraceFns.WriteLineIf(true, "Error Loading Cache File: " + ww.Message);
            }


            // Without the cache file the method returns false before touching the manager.
            if (File.Exists(localCacheFilePath) == false)
            {
                var lErrMsg         = "Unable to find the entity set '" + pFilePath + "'. This must first have been created during a connected session. " + Environment.NewLine + "Aborting.";
                lSuccess            = false;

                return lSuccess;
            }


            try
            {
                // A manager that is connected but not logged in is disconnected before the cache
                // is loaded into it.
                if (pPersistenceManager.IsConnected && !pPersistenceManager.IsLoggedIn)
                    pPersistenceManager.Disconnect();


                // EntitySetEncryptionKey is read again after this call, so the hash below uses
                // whatever value it holds by then.
                if (EntitySetEncryptionKey == null)
                    cTools.CreateEncryptionKey();

                var crypkey = CryptoFns.MD5Hash(EntitySetEncryptionKey, System.Text.Encoding.Default);

                cPersistenceHelper.RestoreLocalCacheFile(pPersistenceManager, crypkey, localCacheFilePath);
                lSuccess = true;
            }
            catch (Exception ex)
            {
                // Any failure while restoring makes the result false and triggers a backup copy of
                // the cache file beside the original.
                TraceFns.WriteLineIf(true, ex.Message);
                lSuccess = false;

                try
                {
                    TraceFns.WriteLineIf(true, "Backing up Cache File");

                    // The stamp joins year, month and day, a dash, then hour and minute, none
                    // zero-padded, plus .bak. Replacing .bin in the path with it turns
                    // Cache_EComm.bin into Cache_EComm followed by the stamp. File.Copy throws if
                    // that name already exists, for example after a second failure in the same
                    // minute, and the empty catch discards that error along with any other.
                    String Fname = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString();
                    Fname += "-" + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + ".bak"; 
                    
                    var pFileName = localCacheFilePath;
                    var pFileBak  = localCacheFilePath.Replace(".bin", Fname);

                    File.Copy(pFileName, pFileBak);

                }
                catch { }


            }


            return lSuccess;
        }


        /// <summary>
        /// Returns true when the folder already exists or is created here; any exception is shown
        /// in a message box and gives false.
        /// </summary>
        private static bool IsValidUserAppDataPath(string pFolderPath)
        {
            bool lIsValid = false;

            try
            {
                if (!Directory.Exists(pFolderPath))
                {
                    Directory.CreateDirectory(pFolderPath);
                }
                lIsValid = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                lIsValid = false;
            }
            return lIsValid;
        }

        #endregion

    }
}
