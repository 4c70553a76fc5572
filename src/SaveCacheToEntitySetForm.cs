using IdeaBlade.Persistence;

namespace WebOrderModule
{
    /// <summary>
    /// Writes the main manager's cache to the encrypted local entity-set file when the program
    /// closes (the next start reads it back, and works from it offline), showing a "saving" window
    /// meanwhile.
    /// </summary>
    public class SaveCacheToEntitySetForm : SplashScreen.xLoginWait
    {
        private readonly PersistenceManager mPersMgr;

        public SaveCacheToEntitySetForm(PersistenceManager pPersMgr) : base("Saving local data, please wait...")
        {
            mPersMgr = pPersMgr;
        }

        /// <summary>
        /// The start-up load ends by setting the manager to CacheOnly; before that (no sign-in, or
        /// the load never ran) the cache is incomplete and the file of the last session is kept.
        /// </summary>
        public void SaveEntitySet()
        {
            if (mPersMgr == null || CommonUser.CurrentUser == null
                || mPersMgr.DefaultQueryStrategy.FetchStrategy != FetchStrategy.CacheOnly)
            {
                Dispose();
                return;
            }

            Show();
            Refresh();
            try
            {
                if (UiHelper.EntitySetEncryptionKey == null) cTools.CreateEncryptionKey();
                UiHelper.SaveEntitySetToLocalFile(mPersMgr, UiHelper.EntitySetEncryptionKey,
                    UiHelper.GetEntitySetFileName(CommonUser.CurrentUser.UserName));
            }
            finally
            {
                Close();
                Dispose();
            }
        }
    }
}
