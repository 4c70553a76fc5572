/*
 * Shows a modal pivot grid of store data, with store names as rows, site names as columns and each
 * cell's enabled flag edited through a check box. The list is loaded through the persistence
 * manager when the form loads and bound to the grid. A cell edit writes the new value into the
 * records behind that cell. Save passes the same list back and commits before closing.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FileHelpers;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using WebOrderModule.Helper_Classes;
#endregion


namespace WebOrderModule
{
    public partial class xWebInvSetup2 : Form
    {
        /// <summary>
        /// The window's last message; handling it in WndProc resets the taskbar icon as the window
        /// is destroyed.
        /// </summary>
        private const int WM_NCDESTROY = 0x0082;

        PersistenceManager mPersMgr;

        //----- Store data -----
        List<Api2Cart.a2cStoreData> mStoreData = null;


        public xWebInvSetup2(PersistenceManager pPersMgr)
        {
            InitializeComponent();

            this.Text = WebOrderModule.Settings.ProgramSettings.Default.ProgramName;

            mPersMgr = pPersMgr;
        }

        protected override void WndProc(ref Message msg)
        {
            if (msg.Msg == WM_NCDESTROY)
            {
                TaskbarIconHelper.ResetTaskbarIcon(this);
            }

            base.WndProc(ref msg);
        }

        /// <summary>
        /// Blocks until the dialog closes, then disposes the form.
        /// </summary>
        public static void ShowForm(PersistenceManager pPersMgr)
        {
            xWebInvSetup2 frm = new xWebInvSetup2(pPersMgr);
            frm.ShowDialog();
            frm.Dispose();
        }


        private void xWebInvSetup2_Load(object sender, EventArgs e)
        {
            // The bound list is the same instance Save passes back, so grid edits land on the
            // objects that get saved.
            mStoreData = Api2Cart.a2cStoreData.buildList(mPersMgr);
            mStoreDataBS.DataSource = mStoreData;
        }


        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Close runs only after both save calls return; an exception from either leaves the form
        /// open.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            //----- save store list -----
            Api2Cart.a2cStoreData.SaveList(mPersMgr, mStoreData);

            cPersistenceHelper.SaveAllChanges_General(mPersMgr, 5);


            this.Close();
        }


        /// <summary>
        /// One pivot cell can cover several records. The drill-down source lists each of them, and
        /// each gets the same byte converted from the check editor (1 checked, 0 unchecked).
        /// Exceptions are swallowed without notice.
        /// </summary>
        private void mStoreDataPG_EditValueChanged(object sender, DevExpress.XtraPivotGrid.EditValueChangedEventArgs e)
        {
            // Defining if field changed is the one you want
            if (e.DataField == fieldisEnabledbyte)
            {
                try
                {
                    DevExpress.XtraPivotGrid.PivotDrillDownDataSource mydrill = e.CreateDrillDownDataSource();

                    for (int i = 0; i < mydrill.RowCount; i++)
                    {
                        // Getting the ListSourceRowIndex for the row and the column of this drill through row and column descriptor.
                        int index = mydrill[i].ListSourceRowIndex;
                        // Updating the field to set individual value for each cell.
                        mydrill[i][e.DataField] = cConvert.ToByte(e.Editor.EditValue);
                    }
                }
                catch { }
            }
        
        }


    }
}
