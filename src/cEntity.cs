/*
 * Runs one save pass over several entity helpers in a fixed order, after resetting a shared list
 * of processed primary keys.
 */
using System.Collections.Generic;
using IdeaBlade.Persistence;
using System.Windows.Forms;

namespace WebOrderModule {
    public class cEntity {

        /// <summary>
        /// Static, so one list is shared by every caller in the process.
        /// </summary>
        public static List<PrimaryKey> processedKeys { get; set; } = new List<PrimaryKey>();

        #region SqlUpdate

        public static void SqlUpdating() {
            //Reset the list of already processed 
            processedKeys.Clear();

            // The id fix-up runs before any helper's SqlSave, and the saves then follow this
            // sequence.
            xMainForm.getPersMgr_ForceIdFixUp();
            WebOrderModule.ModelHelpers.cCustomer.SqlSave();
            WebOrderModule.Helper_Classes.cInventory.SqlSave();
            WebOrderModule.Helper_Classes.cInvWebField.SqlSave();
            WebOrderModule.ModelHelpers.cPODetail.SqlSave();
            WebOrderModule.ModelHelpers.cPOHeader.SqlSave();
            WebOrderModule.ModelHelpers.cTransferHeader.SqlSave();
        }

        #endregion
    }

}
