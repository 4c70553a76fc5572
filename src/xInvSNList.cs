/*
 * Shows the serial numbers of one inventory item in a modal grid. ShowForm creates the form, shows
 * it as a dialog and disposes it. On Load, an entity list is created and bound, InvSN rows for the
 * current user's company and this item are loaded into it, and header labels are filled from the
 * item. The button handlers act on the grid's current row, opening either an add dialog or a
 * history dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using WebOrderModule.Helper_Classes;
using DevExpress.XtraEditors;

namespace WebOrderModule
{
    public partial class xInvSNList : XtraForm
    {
        PersistenceManager mPersMgr;
        EntityList<InvSN> mInvSn;
        Inventory mInv;

        public xInvSNList(PersistenceManager aPersMgr, Inventory aInv)
        {
            InitializeComponent();

            this.Text = WebOrderModule.Settings.ProgramSettings.Default.ProgramName;
            this.Text += " - Item Serial Numbers";
            
            mPersMgr = aPersMgr;

            mInv = aInv;
        }
        public static bool ShowForm(PersistenceManager aPersMgr, Inventory aInv)
        {
            xInvSNList lForm = new xInvSNList(aPersMgr, aInv);

            System.Windows.Forms.DialogResult lResult = lForm.ShowDialog();

            lForm.Dispose();

            // The caller always gets true; the dialog result is not checked.
            return true;
        }
        private void xInvSNList_Load(object sender, EventArgs e)
        {
            // The list must be created and bound before LoadData, because LoadData fills mInvSn
            // through ReplaceRange.
            ConfigureBindingSources();
            LoadData();

            SetupItemLabels();
        }
        private void ConfigureBindingSources()
        {
            mInvSn = new EntityList<InvSN>();

            // Replaces the design-time InvSN type with this live list, so the grid shows whatever
            // the list holds.
            mInvSnBS.DataSource = mInvSn;
        }
        private void LoadData()
        {
            RdbQuery lQuery = new RdbQuery(typeof(InvSN));

            // Both clauses narrow the query, so only rows matching the user's company code and the
            // item number come back.
            lQuery.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            lQuery.AddClause("ItemNum", EntityQueryOp.EQ, mInv.ItemNum);

            mInvSn.ReplaceRange(mPersMgr.GetEntities<InvSN>(lQuery));
        }
        private void SetupItemLabels()
        {
            lItemNum.Text = mInv.Sku;
            lDescription.Text = mInv.Description;
            lDescription2.Text = mInv.Description2;
            lSize.Text = mInv.Size;
            lAttribute.Text = mInv.Attribute;
        }
        private void mCloseButton_Click(object sender, EventArgs e)
        {            
                this.Close();
        }

        private void mViewButton_Click(object sender, EventArgs e)
        {
            //First let's check the position of the binding sourece for anything invalid
            if (!(mInvSnBS.Position < 0))
            {
                InvSN lInvSn = (InvSN)mInvSnBS.Current;
                InvStoreQuantity lItemQty = lInvSn.InvStoreQuantity;

                // Changes are saved only when the add dialog returns true.
                if (xInvSNAdd.ShowForm(mPersMgr, lItemQty))
                {
                    //ok is cliked!
                    cPersistenceHelper.SaveAllChanges_General(mPersMgr, 5);
                }
            }
        }

        private void mHistoryButton_Click(object sender, EventArgs e)
        {
            //First let's check the position of the binding sourece for anything invalid
            if (!(mInvSnBS.Position < 0))
            {
                InvSN lInvSn = (InvSN)mInvSnBS.Current;

                // No save follows, unlike the add path.
                xInvSnHist.ShowForm(mPersMgr, lInvSn);
            }
        }
    }
}
