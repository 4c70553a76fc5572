using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;

namespace WebOrderModule
{
    /// <summary>
    /// Writes the main manager's cache to the encrypted local entity-set file when the program
    /// closes (the next start reads it back, and works from it offline), showing a "saving" window
    /// meanwhile.
    /// </summary>
    public class SaveCacheToEntitySetForm : XtraForm
    {
        private readonly PersistenceManager mPersMgr;

        public SaveCacheToEntitySetForm(PersistenceManager pPersMgr)
        {
            mPersMgr = pPersMgr;

            LabelControl aLabel = new LabelControl();
            aLabel.Text = "Saving local data, please wait...";
            aLabel.Location = new Point(20, 24);
            Controls.Add(aLabel);

            Text = Settings.ProgramSettings.Default.ProgramName;
            ClientSize = new Size(260, 64);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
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
