/*
 * A modal dialog for adding serial numbers to one inventory quantity record. On load it fetches
 * every InvSN with the current user's company code and the record's item number into a lookup
 * list, fills the item and store labels, and opens a persistence checkpoint. The grid edits only
 * its new-item row. Each value entered there is checked against the lookup list and, if unseen,
 * becomes a new InvSN added to both the grid list and the lookup list. Cancel rolls back to the
 * checkpoint, and a timer hides the duplicate warning after a countdown.
 */
namespace WebOrderModule
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using IdeaBlade.Persistence;
    using IdeaBlade.Persistence.Rdb;
    using Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WebOrderModule.Settings;

    public class xInvSNAdd : XtraForm
    {
        private PersistenceManager mPersMgr;
        /// <summary>
        /// Holds every serial already stored for this company and item, plus those created in this
        /// dialog; it is used only for duplicate lookup through mInvSnFullBS.
        /// </summary>
        private EntityList<InvSN> mInvSnFull;
        /// <summary>
        /// Holds only the serials created in this dialog; it is bound to the grid through mInvSnBS.
        /// </summary>
        private EntityList<InvSN> mInvSn;
        private InvStoreQuantity mInvQty;
        /// <summary>
        /// Static, so it is shared by all instances; the Accept and Cancel handlers set it and
        /// ShowForm reads it after the dialog closes.
        /// </summary>
        private static bool mReturn;
        /// <summary>
        /// The serial most recently entered in the grid, captured by the validation handlers and
        /// consumed by TestForExistingSerialNumber.
        /// </summary>
        private string newSN;
        private bool isNewRow;
        private BindingSource mInvSnBS;
        private BindingSource mInvSnFullBS;
        private int mCount;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn colSn;
        private LabelControl lError;
        private LabelControl xItemAttribute;
        private LabelControl xItemSize;
        private LabelControl xItemName;
        private SimpleButton mAcceptButton;
        private SimpleButton mCancelButton;
        private Timer timer1;
        private SimpleButton mRemoveButton;
        private LabelControl labelControl1;
        private LabelControl lStoreName;
        /// <summary>
        /// Number of timer ticks the duplicate warning stays visible; with the timer's default 100
        /// ms interval, 50 ticks is about five seconds.
        /// </summary>
        private int errorTimerCountStart = 50;
        private int errorTimerCountdown = 50;
        private bool errorLabelShow = false;
        private bool errorTimerRun = false;
        private IContainer components = null;

        public xInvSNAdd(PersistenceManager aPersMgr, InvStoreQuantity aInvQty)
        {
            InitializeComponent();
            this.Text = ProgramSettings.Default.ProgramName;
            this.Text = this.Text + " - Add New Serial Number";
            mPersMgr = aPersMgr;
            mInvQty = aInvQty;
        }

        public static bool ShowForm(PersistenceManager aPersMgr, InvStoreQuantity aInvQty)
        {
            xInvSNAdd form = new xInvSNAdd(aPersMgr, aInvQty);
            DialogResult result = form.ShowDialog();
            form.Dispose();
            // Returns true if the dialog was accepted and false if it was cancelled.
            return mReturn;
        }

        private void xInvSNAdd_Load(object sender, EventArgs e)
        {
            ConfigureBindingSources();
            LoadData();
            SetItemLabels();
            // The checkpoint opens after loading, so a Cancel rollback reverts only changes made
            // after this point, such as serials created or deleted here.
            mPersMgr.BeginCheckpoint();
            timer1.Start();
        }

        private void ConfigureBindingSources()
        {
            mInvSn = new EntityList<InvSN>();
            mInvSnBS.DataSource = mInvSn;
            mInvSnFull = new EntityList<InvSN>();
            mInvSnFullBS.DataSource = mInvSnFull;
        }

        private void LoadData()
        {
            RdbQuery query = new RdbQuery(typeof(InvSN));
            query.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            query.AddClause("ItemNum", EntityQueryOp.EQ, mInvQty.ItemNum);
            mInvSnFull.ReplaceRange(mPersMgr.GetEntities<InvSN>(query));
        }

        private void mAcceptButton_Click(object sender, EventArgs e)
        {
            mReturn = true;
            Close();
        }

        private void mCancelButton_Click(object sender, EventArgs e)
        {
            // Reverts the persistence manager to the checkpoint opened in the Load handler.
            mPersMgr.RollbackCheckpoint();
            mReturn = false;
            Close();
        }

        private void gridView1_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            GridView view = sender as GridView;
            if (!view.IsNewItemRow(view.FocusedRowHandle))
            {
                newSN = (string)gridView1.GetRowCellValue(e.RowHandle, colSn);
            }
        }

        private void gridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // The cast fails for a non-string editor value; newSN then becomes an empty string
                // and is looked up as such.
                newSN = (string)e.Value;
            }
            catch
            {
                newSN = "";
            }
        }

        private void gridView1_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView view = sender as GridView;
            // Existing rows are read-only, so the editor opens only in the new-item row at the
            // bottom of the grid.
            if (!view.IsNewItemRow(view.FocusedRowHandle))
            {
                e.Cancel = true;
            }
        }

        private void gridView1_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == colSn)
            {
                if (e.RowHandle == GridControl.NewItemRowHandle)
                {
                    isNewRow = true;
                }
            }
        }

        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // isNewRow is set by CellValueChanging when the Sn cell of the new-item row changes.
            if (isNewRow)
            {
                TestForExistingSerialNumber();
                gridView1.FocusedRowHandle = GridControl.NewItemRowHandle;
                // BeginInvoke defers this until the grid finishes handling the current value
                // change, so the editor reopens and the user can type the next serial straight
                // away.
                BeginInvoke(new MethodInvoker(() =>
                {
                    gridView1.FocusedColumn = gridView1.VisibleColumns[0];
                    gridView1.ShowEditor();
                }));
            }
        }

        private void TestForExistingSerialNumber()
        {
            // BindingSource.Find returns -1 when no entry's Sn equals newSN; the search covers
            // both the loaded serials and those created earlier in this dialog.
            int index = mInvSnFullBS.Find("Sn", newSN);
            if (index >= 0)
            {
                lError.Text = "Serial Number already exists.";
                // Resetting the countdown restarts the full display time, even if a warning is
                // already showing.
                errorTimerCountdown = errorTimerCountStart;
                errorLabelShow = true;
            }
            else
            {
                CreateNewSerialNumber();
            }
        }

        private void CreateNewSerialNumber()
        {
            if (mInvSn == null)
            {
                ConfigureBindingSources();
            }
            else
            {
                // Commits any pending edit in the grid's list before the new entity is added.
                mInvSnBS.EndEdit();
            }
            // Value throws if the current user's company code is null.
            long companyCode = CommonUser.CurrentUser.CompanyCode.Value;
            long? invQtyId = mInvQty.Id;
            long? noId = null;
            InvSN serial = InvSN.Create(mPersMgr, companyCode, invQtyId, noId, newSN, mInvQty.InvGroupId, mInvQty.ItemNum);
            mInvSn.Add(serial);
            // Adding the serial to the lookup list as well makes a second entry of the same serial
            // in this session fail the duplicate test.
            mInvSnFull.Add(serial);
        }

        private void SetItemLabels()
        {
            xItemName.Text = mInvQty.Description;
            xItemSize.Text = mInvQty.Size;
            xItemAttribute.Text = mInvQty.Attribute;
            lStoreName.Text = mInvQty.InvGroup.DisplayName;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // errorLabelShow is a one-shot request from TestForExistingSerialNumber; the tick
            // turns it into a visible label and a running countdown.
            if (errorLabelShow)
            {
                lError.Visible = true;
                errorTimerRun = true;
                errorLabelShow = false;
            }
            if (errorTimerRun)
            {
                errorTimerCountdown--;
                // Example: the tick that shows the label lowers the countdown from 50 to 49, so
                // the 50th tick reaches 0 and hides it.
                if (errorTimerCountdown <= 0)
                {
                    lError.Visible = false;
                }
            }
        }

        private void mRemoveButton_Click(object sender, EventArgs e)
        {
            // Position is -1 when the grid list is empty, and then nothing is removed.
            if (mInvSnBS.Position >= 0)
            {
                int position = mInvSnBS.Position;
                // Only an entity with a negative InvSNId is deleted; any other selected row is
                // left unchanged.
                if (mInvSn[position].InvSNId < 0L)
                {
                    mInvSn[position].Delete();
                }
            }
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
        /// Timer Interval is not set here, so the WinForms default of 100 ms applies. ControlBox is
        /// false, so the dialog has no title-bar close box and closes through Accept or Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.mInvSnFullBS = new BindingSource(this.components);
            this.mInvSnBS = new BindingSource(this.components);
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.colSn = new GridColumn();
            this.lError = new LabelControl();
            this.xItemAttribute = new LabelControl();
            this.xItemSize = new LabelControl();
            this.xItemName = new LabelControl();
            this.mAcceptButton = new SimpleButton();
            this.mCancelButton = new SimpleButton();
            this.timer1 = new Timer(this.components);
            this.mRemoveButton = new SimpleButton();
            this.labelControl1 = new LabelControl();
            this.lStoreName = new LabelControl();
            ((ISupportInitialize)(this.mInvSnFullBS)).BeginInit();
            ((ISupportInitialize)(this.mInvSnBS)).BeginInit();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // mInvSnFullBS
            // 
            this.mInvSnFullBS.DataSource = typeof(InvSN);
            // 
            // mInvSnBS
            // 
            this.mInvSnBS.DataSource = typeof(InvSN);
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControl1.DataSource = this.mInvSnBS;
            this.gridControl1.Location = new Point(10, 135);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new Size(299, 275);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new GridColumn[] { this.colSn });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.ValidatingEditor += new BaseContainerValidateEditorEventHandler(this.gridView1_ValidatingEditor);
            this.gridView1.CellValueChanged += new CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.CellValueChanging += new CellValueChangedEventHandler(this.gridView1_CellValueChanging);
            this.gridView1.ShowingEditor += new CancelEventHandler(this.gridView1_ShowingEditor);
            this.gridView1.ValidateRow += new ValidateRowEventHandler(this.gridView1_ValidateRow);
            // 
            // colSn
            // 
            this.colSn.Caption = "Sn";
            this.colSn.FieldName = "Sn";
            this.colSn.Name = "colSn";
            this.colSn.Visible = true;
            this.colSn.VisibleIndex = 0;
            // 
            // lError
            // 
            this.lError.Location = new Point(94, 116);
            this.lError.Name = "lError";
            this.lError.Size = new Size(140, 13);
            this.lError.TabIndex = 8;
            this.lError.Text = "Serial Number already exists.";
            this.lError.Visible = false;
            // 
            // xItemAttribute
            // 
            this.xItemAttribute.Location = new Point(12, 52);
            this.xItemAttribute.Name = "xItemAttribute";
            this.xItemAttribute.Size = new Size(71, 13);
            this.xItemAttribute.TabIndex = 7;
            this.xItemAttribute.Text = "xItemAttribute";
            // 
            // xItemSize
            // 
            this.xItemSize.Location = new Point(12, 32);
            this.xItemSize.Name = "xItemSize";
            this.xItemSize.Size = new Size(47, 13);
            this.xItemSize.TabIndex = 6;
            this.xItemSize.Text = "xItemSize";
            // 
            // xItemName
            // 
            this.xItemName.Location = new Point(12, 12);
            this.xItemName.Name = "xItemName";
            this.xItemName.Size = new Size(55, 13);
            this.xItemName.TabIndex = 5;
            this.xItemName.Text = "xItemName";
            // 
            // mAcceptButton
            // 
            this.mAcceptButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.mAcceptButton.Location = new Point(315, 12);
            this.mAcceptButton.Name = "mAcceptButton";
            this.mAcceptButton.Size = new Size(75, 23);
            this.mAcceptButton.TabIndex = 9;
            this.mAcceptButton.Text = "Accept";
            this.mAcceptButton.Click += new EventHandler(this.mAcceptButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.mCancelButton.Location = new Point(315, 42);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new Size(75, 23);
            this.mCancelButton.TabIndex = 10;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.Click += new EventHandler(this.mCancelButton_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // mRemoveButton
            // 
            this.mRemoveButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.mRemoveButton.Location = new Point(315, 71);
            this.mRemoveButton.Name = "mRemoveButton";
            this.mRemoveButton.Size = new Size(75, 23);
            this.mRemoveButton.TabIndex = 11;
            this.mRemoveButton.Text = "Remove SN";
            this.mRemoveButton.Click += new EventHandler(this.mRemoveButton_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(10, 71);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(157, 13);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "Create Serial Numbers for Store:";
            // 
            // lStoreName
            // 
            this.lStoreName.Location = new Point(10, 91);
            this.lStoreName.Name = "lStoreName";
            this.lStoreName.Size = new Size(63, 13);
            this.lStoreName.TabIndex = 13;
            this.lStoreName.Text = "labelControl2";
            // 
            // xInvSNAdd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(402, 422);
            this.ControlBox = false;
            this.Controls.Add(this.lStoreName);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.mRemoveButton);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mAcceptButton);
            this.Controls.Add(this.lError);
            this.Controls.Add(this.xItemAttribute);
            this.Controls.Add(this.xItemSize);
            this.Controls.Add(this.xItemName);
            this.Controls.Add(this.gridControl1);
            this.Name = "xInvSNAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "xInvSNAdd";
            this.Load += new EventHandler(this.xInvSNAdd_Load);
            ((ISupportInitialize)(this.mInvSnFullBS)).EndInit();
            ((ISupportInitialize)(this.mInvSnBS)).EndInit();
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
