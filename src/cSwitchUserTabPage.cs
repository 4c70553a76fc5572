/*
 * Tab page that hosts an xSwitchUserUC, filled to the page, and forwards loading and username
 * focus to it.
 */
using IdeaBlade.Persistence;
using WebOrderModule;

namespace WebOrderModule {
    class cSwitchUserTabPage : DevExpress.XtraTab.XtraTabPage {
        xSwitchUserUC mSwitchUser;

        //constructor
        public cSwitchUserTabPage(PersistenceManager pPersMgr) {
            // An empty string is passed as the control's first argument.
            mSwitchUser = new xSwitchUserUC("", pPersMgr);
            mSwitchUser.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(mSwitchUser);
        }

        public void LoadData() {
            mSwitchUser.LoadData();
        }

        /// <summary>
        /// Forwards so the owner of the tab can put the cursor in the username field.
        /// </summary>
        public void FocusUsername() {
            mSwitchUser.FocusUsername();
        }
    }
}
