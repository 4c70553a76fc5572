/*
 * A modal dialog that adds one barcode entity for an item of a company. On load it fills a bound
 * list with that company's existing barcodes. In auto-add mode it then creates a barcode from the
 * SKU at once. Otherwise it opens a checkpoint and waits for the Add button, which uses the text
 * box, or for Cancel, which rolls the checkpoint back. A new value is padded to 20 characters and
 * upper-cased, then checked against the loaded list. The entity is created only when no match is
 * found, and the dialog then closes.
 */
using System;
using System.Windows.Forms;

using IdeaBlade.Util;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.LookAndFeel;

using WebOrderModule.Utillities;
using WebOrderModule.OrderSaver;
using WebOrderModule.Settings;
using WebOrderModule.Helper_Classes;
using Model;

namespace WebOrderModule
{
    public partial class xBarcodeAdd : XtraForm
    {
        #region Fields (9) 

        private PersistenceManager  mPersMgr;
        private EntityList<Barcodes> mBarcodes;

        /// <summary>
        /// mNewBarcode holds the raw input, from the SKU or the text box; mNewBarcode2 holds the
        /// padded, upper-cased form that is checked and stored.
        /// </summary>
        private string mNewBarcode;
        private string mNewBarcode2;

        private int mPosition;

        private long mCompanyCode;
        private long mItemNum;

        private string mSku;
        /// <summary>
        /// When true, the barcode comes from mSku and is created as soon as the form loads, with no
        /// checkpoint opened.
        /// </summary>
        private bool mAutoAdd;

        #endregion Fields 

        #region Constructors (1) 

        public xBarcodeAdd(PersistenceManager passedin, long mSelectedItemNum, long mCompany, string Sku, bool AutoAdd)
        {
            InitializeComponent();
            mPersMgr = passedin;
            mItemNum = mSelectedItemNum;
            mCompanyCode = mCompany;

            mSku = Sku;
            mAutoAdd = AutoAdd;
        }

        #endregion Constructors 

        #region Methods (8) 

        // Public Methods (2) 

        public static bool AddBarcode(PersistenceManager passedin, long mSelectedItemNum, long mCompany, string Sku, bool AutoAdd)
        {
            var frm = new xBarcodeAdd(passedin, mSelectedItemNum, mCompany, Sku, AutoAdd);

            var result = frm.ShowDialog();

            frm.Dispose();

            return false;
        }

        /// <summary>
        /// The order matters: the list must exist before LoadData fills it, and it must be filled
        /// before CreateBarcode checks for duplicates.
        /// </summary>
        private void xBarcodeAdd_Load(object sender, EventArgs e)
        {
            Text = ProgramSettings.Default.ProgramName;
            Text = Text + " - Add Barcode";

            this.InitializePersistanceManager();
            this.ConfigureBindingSources();
            this.LoadData();

            // A checkpoint is opened only for a manual add, so Cancel rolls back only in that
            // mode.
            if (!mAutoAdd)
            {
                mPersMgr.BeginCheckpoint();
            }

            if (mAutoAdd)
            {
                this.CreateBarcode();
            }
        }

        // Private Methods (6) 

        private void InitializePersistanceManager()
        {

        }

        private void ConfigureBindingSources()
        {
            mBarcodes = new EntityList<Barcodes>();
            mBarcodesBS.DataSource = mBarcodes;
        }

        private void LoadData()
        {
            // Only this company's barcodes are loaded, so the duplicate check covers that company
            // alone; ReplaceRange swaps out any earlier contents of the list.
            var q = new RdbQuery(typeof(Barcodes));
            const string qs = "CompanyCode";
            q.AddClause(qs, EntityQueryOp.EQ, mCompanyCode);

            mBarcodes.ReplaceRange(mPersMgr.GetEntities<Barcodes>(q));
        }

        private void mAddButton_Click(object sender, EventArgs e)
        {
            this.CreateBarcode();
        }

        private void CreateBarcode()
        {
            if (mAutoAdd)
                mNewBarcode = mSku;
            else
                mNewBarcode = mBarcodeTB.Text;

            // Pads with spaces up to 20 characters: "abc12" (5 chars) gets 15 spaces and becomes
            // "ABC12" plus 15 spaces. Input of 20 or more characters gets no padding, and an empty
            // text box gives 20 spaces.
            var blanks = "";
            for (int i = 0; i < 20 - mNewBarcode.Length; i++)
            {
                blanks = blanks + " ";
            }
            mNewBarcode2 = mNewBarcode + blanks;

            mNewBarcode2 = mNewBarcode2.ToUpperInvariant();

            // Find compares the Barcode property with the exact padded string and returns -1 when
            // there is no match; a duplicate shows a message and leaves the dialog open.
            mPosition = mBarcodesBS.Find("Barcode", mNewBarcode2);
            if (mPosition >= 0)
            {
                XtraMessageBox.Show("Barcode already in use");
                return;
            }
            else
            {
                // In both modes the barcode is stored in the same padded, upper-cased form that
                // the duplicate check above used.
                this.AddNewItem(mNewBarcode2);

                if (mAutoAdd)
                {
                    return;
                }
            }
        }

        private void AddNewItem(string NewBarcode)
        {
            if (mBarcodes == null)
            {
                this.ConfigureBindingSources();
            }
            else
            {
                // EndEdit commits any pending edit on the current row before the new entity is
                // added to the list.
                mBarcodesBS.EndEdit();
            }

            var count = mBarcodes.Count;
            var newBarcode = Barcodes.Create(mPersMgr, NewBarcode, mCompanyCode, mItemNum);
            mBarcodes.Add(newBarcode);
            // MoveLast makes the new barcode the current row; the dialog then closes after this
            // single add.
            mBarcodesBS.MoveLast();

            Close();
        }

        private void mCancelButton_Click(object sender, EventArgs e)
        {
            if (!mAutoAdd)
            {
                // Undoes the checkpoint opened in Load; in auto-add mode none was opened, so
                // nothing is rolled back.
                mPersMgr.RollbackCheckpoint();
            }

            Close();
        }

        #endregion Methods 
    }
}
