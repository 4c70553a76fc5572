/*
 * A modal dialog lets the user either accept a system-generated item number or type their own, and
 * returns the outcome through a static field. CreateItemNum builds the form, shows it modally,
 * disposes it and then returns mNewSku. The constructor loads every Inventory row for the given
 * company code into mInventory, which is bound to mInventoryBS. The OK handler pads and
 * upper-cases a typed number and searches the loaded rows' Sku values for it. A blank or duplicate
 * entry keeps the dialog open; otherwise it closes with "*" for the generated option, "**" for
 * cancel, or the padded number.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using Model;
using SplashScreen;
using WebOrderModule.Settings;

namespace WebOrderModule
{
    public class xNewItemNum : XtraForm
    {
        private PersistenceManager mPersMgr;
        private EntityList<Inventory> mInventory;
        private Inventory mSample;
        private CompanyInfo mCompany;
        private int mPosition;
        private Int64 mCompanyCode;
        private Boolean mInEdit;
        private Boolean mViewInactive;
        /// <summary>
        /// Static, so the value is shared by all instances and outlives the disposed form, which is
        /// how CreateItemNum can read it after ShowDialog returns.
        /// </summary>
        private static String mNewSku;
        private BindingSource mInventoryBS;
        private TextEdit mSkuTextBox;
        private CheckEdit mDefaultChoiceRB;
        private CheckEdit mUserChoiceRB;
        private LabelControl mWarningTBL1;
        private LabelControl mWarningTBL2;
        private LabelControl mWarningTBL3;
        private SimpleButton mOkButton;
        private SimpleButton mCancelButton;
        private IContainer components = null;
		    
		// Constructor
		public xNewItemNum(PersistenceManager passedin, Int64 mCompany, Boolean mVInactive, Boolean mFromEditItem)
        {
            this.InitializeComponent();
            this.mPersMgr = passedin;
            this.mCompanyCode = mCompany;
            this.mViewInactive = mVInactive;
            // Starts read-only to match the default radio option, which the designer checks by
            // setting its EditValue to true.
            mSkuTextBox.Properties.ReadOnly = true;
            this.InitializePersistanceManager();
            // Must run before LoadData, because LoadData fills mInventory and this call is what
            // creates it.
            this.ConfigureBindingSources();
            this.LoadData();
            mInEdit = mFromEditItem;
        }
		
		private void xNewItemNum_Load(object sender, EventArgs e)
		{
                        this.Text = ProgramSettings.Default.ProgramName;
            this.Text += " - Create New Item Number" ;
            mDefaultChoiceRB.Focus();
		}
		
        // Configures the entity manager
        private void InitializePersistanceManager()
        {
        }

        // Configures the binding source
        private void ConfigureBindingSources()
        {
            mInventory = new EntityList<Inventory>();
            mInventoryBS.DataSource = mInventory;
        }

        // Loads this sample's data
        private void LoadData()
        {
            RdbQuery pQry = new RdbQuery(typeof(Inventory));
            String pPropertyName = "CompanyCode";
                pQry.AddClause(pPropertyName, EntityQueryOp.EQ, mCompanyCode);
            // The query keeps only rows whose CompanyCode equals mCompanyCode, and the result
            // replaces the list's contents.
            mInventory.ReplaceRange(mPersMgr.GetEntities<Inventory>(pQry));

        }
        private void LoadDataAlt()
        {
            mCompany = ((EmployeeDataRow)CommonUser.CurrentUser).CompanyInfo;
        }

        public static String CreateItemNum(PersistenceManager passedin, Int64 mCompany, Boolean mVInactive, Boolean mFromEditItem)
		{
                xNewItemNum dlg = new xNewItemNum(passedin, mCompany, mVInactive, mFromEditItem);
                DialogResult result = dlg.ShowDialog();
                dlg.Dispose();
				return mNewSku;
        }
		
        private void mDefaultChoiceRB_CheckedChanged(object sender, EventArgs e)
        {
            if (mDefaultChoiceRB.Checked)
                mSkuTextBox.Properties.ReadOnly = true;
        }

        private void mUserChoiceRB_CheckedChanged(object sender, EventArgs e)
        {
            if (mUserChoiceRB.Checked)
            {
                mSkuTextBox.Properties.ReadOnly = false;
                                 mSkuTextBox.Focus();
            }
        }
        
		/// <summary>
		/// "**" marks a cancel so it cannot be confused with "*" or with a real padded number.
		/// </summary>
		private void mCancelButton_Click(object sender, EventArgs e)
        {
			//Pressing the Cancel button
			mNewSku = "**";
            this.Close();
        }
        
		/// <summary>
		/// The text box's ReadOnly flag stands in for which radio option is selected: false means
		/// the user chose to type a number.
		/// </summary>
		private void mOKButton_Click(object sender, EventArgs e)
        {
			//Pressing the OK button
			if (mSkuTextBox.Properties.ReadOnly == false) {
                long hold = ((CompanyInfoDataRow)((EmployeeDataRow)CommonUser.CurrentUser).CompanyInfo).Inventories.Count;
                mSample = (Inventory)mInventoryBS.Current;
                if (mSkuTextBox.Text.Trim().Length == 0)
                {
                    // Returning without Close leaves the dialog open so the user can correct the
                    // entry.
                    MessageBox.Show("Item number cannot be blank");
                    mNewSku = "";
                    return;
                }
                String spaceHolder = "";
                // Pads to 15 characters. For example, "ab12" has 4 characters and gets 11 spaces,
                // while text of 15 or more characters gets none.
                for (int i = 0; i < 15 - mSkuTextBox.Text.Length; i++)
                    {
                        spaceHolder = spaceHolder + " ";
                    }
                String create = mSkuTextBox.Text + spaceHolder;
            create = create.ToUpperInvariant();
            
                // A typed number counts as taken only if it equals a loaded Sku after this padding
                // and upper-casing.
                mPosition = mInventoryBS.Find("Sku", create);

                // Find returns -1 when nothing matches, so any in-range index means a duplicate.
                if (mPosition >= 0 && mPosition < mInventoryBS.Count)
                {
                        MessageBox.Show("Item number already in use");
                        mNewSku = "";
                    
                } else
                {
                    mNewSku = create;
                this.Close();
                }
            }
            else
            {
                // "*" signals that the system-generated option was chosen.
                mNewSku = "*";
                this.Close();
            }

        }
		
		private String GenerateNewSku() {
            // Create an empty item number
            return "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both CheckEdits share RadioGroupIndex 1, so checking one unchecks the other and both
        /// CheckedChanged handlers fire.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.mSkuTextBox = new TextEdit();
            this.mInventoryBS = new BindingSource(this.components);
            this.mDefaultChoiceRB = new CheckEdit();
            this.mUserChoiceRB = new CheckEdit();
            this.mWarningTBL1 = new LabelControl();
            this.mWarningTBL2 = new LabelControl();
            this.mWarningTBL3 = new LabelControl();
            this.mOkButton = new SimpleButton();
            this.mCancelButton = new SimpleButton();
            ((ISupportInitialize)(this.mSkuTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.mInventoryBS)).BeginInit();
            ((ISupportInitialize)(this.mDefaultChoiceRB.Properties)).BeginInit();
            ((ISupportInitialize)(this.mUserChoiceRB.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mSkuTextBox
            // 
            this.mSkuTextBox.Location = new Point(94, 89);
            this.mSkuTextBox.Name = "mSkuTextBox";
            this.mSkuTextBox.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.mSkuTextBox.Properties.Appearance.Options.UseFont = true;
            this.mSkuTextBox.Size = new Size(100, 20);
            this.mSkuTextBox.TabIndex = 0;
            // 
            // mInventoryBS
            // 
            this.mInventoryBS.DataSource = typeof(Inventory);
            // 
            // mDefaultChoiceRB
            // 
            this.mDefaultChoiceRB.EditValue = true;
            this.mDefaultChoiceRB.Location = new Point(57, 42);
            this.mDefaultChoiceRB.Name = "mDefaultChoiceRB";
            this.mDefaultChoiceRB.Properties.Caption = "Use system generated item number";
            this.mDefaultChoiceRB.Properties.CheckStyle = CheckStyles.Radio;
            this.mDefaultChoiceRB.Properties.RadioGroupIndex = 1;
            this.mDefaultChoiceRB.Size = new Size(198, 19);
            this.mDefaultChoiceRB.TabIndex = 1;
            this.mDefaultChoiceRB.CheckedChanged += new EventHandler(this.mDefaultChoiceRB_CheckedChanged);
            // 
            // mUserChoiceRB
            // 
            this.mUserChoiceRB.Location = new Point(57, 66);
            this.mUserChoiceRB.Name = "mUserChoiceRB";
            this.mUserChoiceRB.Properties.Caption = "Use user specified item number";
            this.mUserChoiceRB.Properties.CheckStyle = CheckStyles.Radio;
            this.mUserChoiceRB.Properties.RadioGroupIndex = 1;
            this.mUserChoiceRB.Size = new Size(183, 19);
            this.mUserChoiceRB.TabIndex = 2;
            this.mUserChoiceRB.TabStop = false;
            this.mUserChoiceRB.CheckedChanged += new EventHandler(this.mUserChoiceRB_CheckedChanged);
            // 
            // mWarningTBL1
            // 
            this.mWarningTBL1.Location = new Point(120, 151);
            this.mWarningTBL1.Name = "mWarningTBL1";
            this.mWarningTBL1.Size = new Size(52, 13);
            this.mWarningTBL1.TabIndex = 3;
            this.mWarningTBL1.Text = "Warning!!!";
            // 
            // mWarningTBL2
            // 
            this.mWarningTBL2.Location = new Point(65, 164);
            this.mWarningTBL2.Name = "mWarningTBL2";
            this.mWarningTBL2.Size = new Size(159, 13);
            this.mWarningTBL2.TabIndex = 4;
            this.mWarningTBL2.Text = "Item number cannot be changed ";
            // 
            // mWarningTBL3
            // 
            this.mWarningTBL3.Location = new Point(85, 177);
            this.mWarningTBL3.Name = "mWarningTBL3";
            this.mWarningTBL3.Size = new Size(115, 13);
            this.mWarningTBL3.TabIndex = 5;
            this.mWarningTBL3.Text = "once the item is created";
            // 
            // mOkButton
            // 
            this.mOkButton.Location = new Point(46, 208);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new Size(75, 23);
            this.mOkButton.TabIndex = 6;
            this.mOkButton.Text = "Ok";
            this.mOkButton.Click += new EventHandler(this.mOKButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Location = new Point(178, 208);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new Size(75, 23);
            this.mCancelButton.TabIndex = 7;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.Click += new EventHandler(this.mCancelButton_Click);
            // 
            // xNewItemNum
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 266);
            this.ControlBox = false;
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOkButton);
            this.Controls.Add(this.mWarningTBL3);
            this.Controls.Add(this.mWarningTBL2);
            this.Controls.Add(this.mWarningTBL1);
            this.Controls.Add(this.mUserChoiceRB);
            this.Controls.Add(this.mDefaultChoiceRB);
            this.Controls.Add(this.mSkuTextBox);
            this.MaximumSize = new Size(308, 304);
            this.MinimumSize = new Size(308, 304);
            this.Name = "xNewItemNum";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "xNewItemNum";
            this.Load += new EventHandler(this.xNewItemNum_Load);
            ((ISupportInitialize)(this.mSkuTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.mInventoryBS)).EndInit();
            ((ISupportInitialize)(this.mDefaultChoiceRB.Properties)).EndInit();
            ((ISupportInitialize)(this.mUserChoiceRB.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
