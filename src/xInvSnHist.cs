/*
 * Displays a single InvSN record in a modal form. The caller passes the record in, and the Load
 * handler wraps it in a one-item entity list that becomes the binding source's data. The
 * designer-configured ControlBindingManager then maps each editor to a property path of InvSN,
 * including nested paths through Inventory and ReceivingDetail. ConfigureBindingSources must run
 * before LoadData, because LoadData adds to the list it creates.
 */
namespace WebOrderModule {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using IdeaBlade.Persistence;
    using IdeaBlade.UI.WinForms;
    using IdeaBlade.Util;
    using Model;

    public class xInvSnHist : DevExpress.XtraEditors.XtraForm {

        PersistenceManager mPersMgr;
        /// <summary>
        /// The record supplied by the caller; it is not shown until the Load handler adds it to
        /// mInvSn.
        /// </summary>
        private InvSN bInvSn;

        /// <summary>
        /// Holds only the one record passed in, so the binding source's current item is always that
        /// record.
        /// </summary>
        private EntityList<InvSN> mInvSn;
        private BindingSource mInvSnBS;
        /// <summary>
        /// Pushes values from the current item of mInvSnBS into the editors, using the property
        /// paths set in InitializeComponent.
        /// </summary>
        private ControlBindingManager mInvSnCBM;

        private DevExpress.XtraEditors.TextEdit mItemNumberTextEdit;
        private DevExpress.XtraEditors.TextEdit mInventoryDescriptionTextEdit;
        private DevExpress.XtraEditors.TextEdit mInventorySizeTextEdit;
        private DevExpress.XtraEditors.TextEdit mInventoryAttributeTextEdit;
        private DevExpress.XtraEditors.DateEdit mReceiveDateDateEdit;
        private DevExpress.XtraEditors.TextEdit mReceivingDetailReceivingNumTextEdit;
        private DevExpress.XtraEditors.DateEdit mSaleDateDateEdit;
        private DevExpress.XtraEditors.TextEdit mStoreNameTextEdit;
        private DevExpress.XtraEditors.TextEdit mWkstNameTextEdit;
        private DevExpress.XtraEditors.TextEdit mReceiptNumberTextEdit;
        private DevExpress.XtraEditors.TextEdit mCustomerNameTextEdit;
        private DevExpress.XtraEditors.TextEdit mReceivingDetailInvGroupDisplayNameTextEdit;

        private DevExpress.XtraEditors.LabelControl mItemNumberLabelControl;
        private DevExpress.XtraEditors.LabelControl mInventoryDescriptionLabelControl;
        private DevExpress.XtraEditors.LabelControl mInventorySizeLabelControl;
        private DevExpress.XtraEditors.LabelControl mInventoryAttributeLabelControl;
        private DevExpress.XtraEditors.LabelControl mReceiveDateLabelControl;
        private DevExpress.XtraEditors.LabelControl mReceivingDetailReceivingNumLabelControl;
        private DevExpress.XtraEditors.LabelControl mSaleDateLabelControl;
        private DevExpress.XtraEditors.LabelControl mStoreNameLabelControl;
        private DevExpress.XtraEditors.LabelControl mWkstNameLabelControl;
        private DevExpress.XtraEditors.LabelControl mReceiptNumberLabelControl;
        private DevExpress.XtraEditors.LabelControl mCustomerNameLabelControl;
        private DevExpress.XtraEditors.LabelControl mReceivingDetailInvGroupDisplayNameLabelControl;

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton mCloseButton;
        private DevExpress.XtraEditors.SimpleButton mReceiptButton;

        private System.ComponentModel.IContainer components = null;

        public xInvSnHist(PersistenceManager aPersMgr, InvSN aInvSn) {
            InitializeComponent();
            // This runs after InitializeComponent, so it replaces the designer's placeholder
            // title.
            this.Text = Settings.ProgramSettings.Default.ProgramName;
            this.Text += " - Serial Number History";
            mPersMgr = aPersMgr;
            bInvSn = aInvSn;
        }


        /// <summary>
        /// ShowDialog blocks until the form closes, and a closed modal form is hidden rather than
        /// disposed, so it is disposed here explicitly.
        /// </summary>
        public static bool ShowForm(PersistenceManager aPersMgr, InvSN aInvSn) {
            xInvSnHist newForm = new xInvSnHist(aPersMgr, aInvSn);
            DialogResult c = newForm.ShowDialog();
            newForm.Dispose();
            return true;
        }

        /// <summary>
        /// Load fires before the form first appears, so the editors are filled before the user sees
        /// them.
        /// </summary>
        private void xInvSnHist_Load(object sender, EventArgs e) {
            ConfigureBindingSources();
            LoadData();
        }

        private void ConfigureBindingSources() {
            mInvSn = new EntityList<InvSN>();
            // This replaces the designer's typeof(InvSN) schema source with a live list that the
            // binding manager can read values from.
            mInvSnBS.DataSource = mInvSn;
        }

        private void LoadData() {
            // Adding the record makes it the current item of mInvSnBS, and the bound editors
            // refresh from it.
            mInvSn.Add(bInvSn);
        }

        private void ReprintReceipt() {

        }

        private void PreviewReceipt() {
        }

        private void mCloseButton_Click(object sender, EventArgs e) {
            // Closing ends ShowDialog in ShowForm, which then disposes the form.
            this.Close();
        }

        private void mReceiptButton_Click(object sender, EventArgs e) {
            PreviewReceipt();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components owns the binding source and binding manager created with it, so disposing
            // it releases them too.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.mItemNumberLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.mItemNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mInventoryDescriptionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.mInventoryDescriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mInventorySizeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.mInventorySizeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mInventoryAttributeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.mInventoryAttributeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mReceiveDateLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.mReceiveDateDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.mReceivingDetailReceivingNumLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.mReceivingDetailReceivingNumTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mSaleDateLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.mSaleDateDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.mStoreNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.mStoreNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mWkstNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.mWkstNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mReceiptNumberLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.mReceiptNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mCustomerNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.mCustomerNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mReceivingDetailInvGroupDisplayNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.mReceivingDetailInvGroupDisplayNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.mInvSnBS = new System.Windows.Forms.BindingSource(this.components);
            this.mInvSnCBM = new IdeaBlade.UI.WinForms.ControlBindingManager(this.components);
            this.mCloseButton = new DevExpress.XtraEditors.SimpleButton();
            this.mReceiptButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mItemNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryDescriptionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventorySizeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryAttributeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceiveDateDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceiveDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceivingDetailReceivingNumTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSaleDateDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSaleDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStoreNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWkstNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceiptNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCustomerNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceivingDetailInvGroupDisplayNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mInvSnBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvSnCBM)).BeginInit();
            this.SuspendLayout();
            // 
            // mItemNumberLabelControl
            // 
            this.mItemNumberLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.mItemNumberLabelControl.Location = new System.Drawing.Point(5, 5);
            this.mItemNumberLabelControl.Name = "mItemNumberLabelControl";
            this.mItemNumberLabelControl.Size = new System.Drawing.Size(100, 20);
            this.mItemNumberLabelControl.TabIndex = 0;
            this.mItemNumberLabelControl.Text = "Item Number";
            // 
            // mItemNumberTextEdit
            // 
            this.mItemNumberTextEdit.Location = new System.Drawing.Point(109, 5);
            this.mItemNumberTextEdit.Name = "mItemNumberTextEdit";
            this.mItemNumberTextEdit.Size = new System.Drawing.Size(150, 20);
            this.mItemNumberTextEdit.TabIndex = 1;
            // 
            // mInventoryDescriptionLabelControl
            // 
            this.mInventoryDescriptionLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.mInventoryDescriptionLabelControl.Location = new System.Drawing.Point(5, 29);
            this.mInventoryDescriptionLabelControl.Name = "mInventoryDescriptionLabelControl";
            this.mInventoryDescriptionLabelControl.Size = new System.Drawing.Size(100, 20);
            this.mInventoryDescriptionLabelControl.TabIndex = 2;
            this.mInventoryDescriptionLabelControl.Text = "Description";
            // 
            // mInventoryDescriptionTextEdit
            // 
            this.mInventoryDescriptionTextEdit.Location = new System.Drawing.Point(109, 29);
            this.mInventoryDescriptionTextEdit.Name = "mInventoryDescriptionTextEdit";
            this.mInventoryDescriptionTextEdit.Size = new System.Drawing.Size(150, 20);
            this.mInventoryDescriptionTextEdit.TabIndex = 3;
            // 
            // mInventorySizeLabelControl
            // 
            this.mInventorySizeLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.mInventorySizeLabelControl.Location = new System.Drawing.Point(5, 53);
            this.mInventorySizeLabelControl.Name = "mInventorySizeLabelControl";
            this.mInventorySizeLabelControl.Size = new System.Drawing.Size(100, 20);
            this.mInventorySizeLabelControl.TabIndex = 4;
            this.mInventorySizeLabelControl.Text = "Size";
            // 
            // mInventorySizeTextEdit
            // 
            this.mInventorySizeTextEdit.Location = new System.Drawing.Point(109, 53);
            this.mInventorySizeTextEdit.Name = "mInventorySizeTextEdit";
            this.mInventorySizeTextEdit.Size = new System.Drawing.Size(150, 20);
            this.mInventorySizeTextEdit.TabIndex = 5;
            // 
            // mInventoryAttributeLabelControl
            // 
            this.mInventoryAttributeLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.mInventoryAttributeLabelControl.Location = new System.Drawing.Point(5, 77);
            this.mInventoryAttributeLabelControl.Name = "mInventoryAttributeLabelControl";
            this.mInventoryAttributeLabelControl.Size = new System.Drawing.Size(100, 20);
            this.mInventoryAttributeLabelControl.TabIndex = 6;
            this.mInventoryAttributeLabelControl.Text = "Attribute";
            // 
            // mInventoryAttributeTextEdit
            // 
            this.mInventoryAttributeTextEdit.Location = new System.Drawing.Point(109, 77);
            this.mInventoryAttributeTextEdit.Name = "mInventoryAttributeTextEdit";
            this.mInventoryAttributeTextEdit.Size = new System.Drawing.Size(150, 20);
            this.mInventoryAttributeTextEdit.TabIndex = 7;
            // 
            // mReceiveDateLabelControl
            // 
            this.mReceiveDateLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.mReceiveDateLabelControl.Location = new System.Drawing.Point(5, 5);
            this.mReceiveDateLabelControl.Name = "mReceiveDateLabelControl";
            this.mReceiveDateLabelControl.Size = new System.Drawing.Size(100, 20);
            this.mReceiveDateLabelControl.TabIndex = 8;
            this.mReceiveDateLabelControl.Text = "Receive Date";
            // 
            // mReceiveDateDateEdit
            // 
            this.mReceiveDateDateEdit.EditValue = null;
            this.mReceiveDateDateEdit.Location = new System.Drawing.Point(109, 5);
            this.mReceiveDateDateEdit.Name = "mReceiveDateDateEdit";
            this.mReceiveDateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mReceiveDateDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mReceiveDateDateEdit.Size = new System.Drawing.Size(150, 20);
            this.mReceiveDateDateEdit.TabIndex = 9;
            // 
            // mReceivingDetailReceivingNumLabelControl
            // 
            this.mReceivingDetailReceivingNumLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.mReceivingDetailReceivingNumLabelControl.Location = new System.Drawing.Point(5, 57);
            this.mReceivingDetailReceivingNumLabelControl.Name = "mReceivingDetailReceivingNumLabelControl";
            this.mReceivingDetailReceivingNumLabelControl.Size = new System.Drawing.Size(100, 20);
            this.mReceivingDetailReceivingNumLabelControl.TabIndex = 10;
            this.mReceivingDetailReceivingNumLabelControl.Text = "Receiving Number";
            // 
            // mReceivingDetailReceivingNumTextEdit
            // 
            this.mReceivingDetailReceivingNumTextEdit.Location = new System.Drawing.Point(109, 57);
            this.mReceivingDetailReceivingNumTextEdit.Name = "mReceivingDetailReceivingNumTextEdit";
            this.mReceivingDetailReceivingNumTextEdit.Size = new System.Drawing.Size(150, 20);
            this.mReceivingDetailReceivingNumTextEdit.TabIndex = 11;
            // 
            // mSaleDateLabelControl
            // 
            this.mSaleDateLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.mSaleDateLabelControl.Location = new System.Drawing.Point(5, 5);
            this.mSaleDateLabelControl.Name = "mSaleDateLabelControl";
            this.mSaleDateLabelControl.Size = new System.Drawing.Size(100, 20);
            this.mSaleDateLabelControl.TabIndex = 12;
            this.mSaleDateLabelControl.Text = "Sale Date";
            // 
            // mSaleDateDateEdit
            // 
            this.mSaleDateDateEdit.EditValue = null;
            this.mSaleDateDateEdit.Location = new System.Drawing.Point(109, 5);
            this.mSaleDateDateEdit.Name = "mSaleDateDateEdit";
            this.mSaleDateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mSaleDateDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mSaleDateDateEdit.Size = new System.Drawing.Size(150, 20);
            this.mSaleDateDateEdit.TabIndex = 13;
            // 
            // mStoreNameLabelControl
            // 
            this.mStoreNameLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.mStoreNameLabelControl.Location = new System.Drawing.Point(5, 29);
            this.mStoreNameLabelControl.Name = "mStoreNameLabelControl";
            this.mStoreNameLabelControl.Size = new System.Drawing.Size(100, 20);
            this.mStoreNameLabelControl.TabIndex = 14;
            this.mStoreNameLabelControl.Text = "Store Name";
            // 
            // mStoreNameTextEdit
            // 
            this.mStoreNameTextEdit.Location = new System.Drawing.Point(109, 29);
            this.mStoreNameTextEdit.Name = "mStoreNameTextEdit";
            this.mStoreNameTextEdit.Size = new System.Drawing.Size(150, 20);
            this.mStoreNameTextEdit.TabIndex = 15;
            // 
            // mWkstNameLabelControl
            // 
            this.mWkstNameLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.mWkstNameLabelControl.Location = new System.Drawing.Point(5, 53);
            this.mWkstNameLabelControl.Name = "mWkstNameLabelControl";
            this.mWkstNameLabelControl.Size = new System.Drawing.Size(100, 20);
            this.mWkstNameLabelControl.TabIndex = 16;
            this.mWkstNameLabelControl.Text = "Wkst Name";
            // 
            // mWkstNameTextEdit
            // 
            this.mWkstNameTextEdit.Location = new System.Drawing.Point(109, 53);
            this.mWkstNameTextEdit.Name = "mWkstNameTextEdit";
            this.mWkstNameTextEdit.Size = new System.Drawing.Size(150, 20);
            this.mWkstNameTextEdit.TabIndex = 17;
            // 
            // mReceiptNumberLabelControl
            // 
            this.mReceiptNumberLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.mReceiptNumberLabelControl.Location = new System.Drawing.Point(5, 77);
            this.mReceiptNumberLabelControl.Name = "mReceiptNumberLabelControl";
            this.mReceiptNumberLabelControl.Size = new System.Drawing.Size(100, 20);
            this.mReceiptNumberLabelControl.TabIndex = 18;
            this.mReceiptNumberLabelControl.Text = "Receipt Number";
            // 
            // mReceiptNumberTextEdit
            // 
            this.mReceiptNumberTextEdit.Location = new System.Drawing.Point(109, 77);
            this.mReceiptNumberTextEdit.Name = "mReceiptNumberTextEdit";
            this.mReceiptNumberTextEdit.Size = new System.Drawing.Size(150, 20);
            this.mReceiptNumberTextEdit.TabIndex = 19;
            // 
            // mCustomerNameLabelControl
            // 
            this.mCustomerNameLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.mCustomerNameLabelControl.Location = new System.Drawing.Point(5, 101);
            this.mCustomerNameLabelControl.Name = "mCustomerNameLabelControl";
            this.mCustomerNameLabelControl.Size = new System.Drawing.Size(100, 20);
            this.mCustomerNameLabelControl.TabIndex = 20;
            this.mCustomerNameLabelControl.Text = "Customer Name";
            // 
            // mCustomerNameTextEdit
            // 
            this.mCustomerNameTextEdit.Location = new System.Drawing.Point(109, 101);
            this.mCustomerNameTextEdit.Name = "mCustomerNameTextEdit";
            this.mCustomerNameTextEdit.Size = new System.Drawing.Size(150, 20);
            this.mCustomerNameTextEdit.TabIndex = 21;
            // 
            // mReceivingDetailInvGroupDisplayNameLabelControl
            // 
            this.mReceivingDetailInvGroupDisplayNameLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.mReceivingDetailInvGroupDisplayNameLabelControl.Location = new System.Drawing.Point(5, 31);
            this.mReceivingDetailInvGroupDisplayNameLabelControl.Name = "mReceivingDetailInvGroupDisplayNameLabelControl";
            this.mReceivingDetailInvGroupDisplayNameLabelControl.Size = new System.Drawing.Size(100, 20);
            this.mReceivingDetailInvGroupDisplayNameLabelControl.TabIndex = 22;
            this.mReceivingDetailInvGroupDisplayNameLabelControl.Text = "Store";
            // 
            // mReceivingDetailInvGroupDisplayNameTextEdit
            // 
            this.mReceivingDetailInvGroupDisplayNameTextEdit.Location = new System.Drawing.Point(109, 31);
            this.mReceivingDetailInvGroupDisplayNameTextEdit.Name = "mReceivingDetailInvGroupDisplayNameTextEdit";
            this.mReceivingDetailInvGroupDisplayNameTextEdit.Size = new System.Drawing.Size(150, 20);
            this.mReceivingDetailInvGroupDisplayNameTextEdit.TabIndex = 23;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.mReceiveDateLabelControl);
            this.panelControl1.Controls.Add(this.mReceiveDateDateEdit);
            this.panelControl1.Controls.Add(this.mReceivingDetailReceivingNumLabelControl);
            this.panelControl1.Controls.Add(this.mReceivingDetailInvGroupDisplayNameTextEdit);
            this.panelControl1.Controls.Add(this.mReceivingDetailReceivingNumTextEdit);
            this.panelControl1.Controls.Add(this.mReceivingDetailInvGroupDisplayNameLabelControl);
            this.panelControl1.Location = new System.Drawing.Point(12, 122);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(274, 83);
            this.panelControl1.TabIndex = 24;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.mSaleDateLabelControl);
            this.panelControl2.Controls.Add(this.mSaleDateDateEdit);
            this.panelControl2.Controls.Add(this.mStoreNameLabelControl);
            this.panelControl2.Controls.Add(this.mCustomerNameTextEdit);
            this.panelControl2.Controls.Add(this.mStoreNameTextEdit);
            this.panelControl2.Controls.Add(this.mCustomerNameLabelControl);
            this.panelControl2.Controls.Add(this.mWkstNameLabelControl);
            this.panelControl2.Controls.Add(this.mReceiptNumberTextEdit);
            this.panelControl2.Controls.Add(this.mWkstNameTextEdit);
            this.panelControl2.Controls.Add(this.mReceiptNumberLabelControl);
            this.panelControl2.Location = new System.Drawing.Point(12, 211);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(274, 127);
            this.panelControl2.TabIndex = 25;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.mItemNumberLabelControl);
            this.panelControl3.Controls.Add(this.mItemNumberTextEdit);
            this.panelControl3.Controls.Add(this.mInventoryDescriptionLabelControl);
            this.panelControl3.Controls.Add(this.mInventoryDescriptionTextEdit);
            this.panelControl3.Controls.Add(this.mInventorySizeLabelControl);
            this.panelControl3.Controls.Add(this.mInventorySizeTextEdit);
            this.panelControl3.Controls.Add(this.mInventoryAttributeLabelControl);
            this.panelControl3.Controls.Add(this.mInventoryAttributeTextEdit);
            this.panelControl3.Location = new System.Drawing.Point(12, 12);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(274, 104);
            this.panelControl3.TabIndex = 26;
            // 
            // mInvSnBS
            // 
            this.mInvSnBS.DataSource = typeof(Model.InvSN);
            // 
            // mInvSnCBM
            // 
            this.mInvSnCBM.BindingSource = this.mInvSnBS;
            this.mInvSnCBM.BoundType = typeof(Model.InvSN);
            this.mInvSnCBM.Descriptors.AddRange(new IdeaBlade.UI.WinForms.IControlBindingDescriptor[] {
            new IdeaBlade.UI.WinForms.ControlBindingDescriptor(this.mItemNumberTextEdit, typeof(Model.InvSN), "ItemNumber"),
            new IdeaBlade.UI.WinForms.ControlBindingDescriptor(this.mInventoryDescriptionTextEdit, typeof(Model.InvSN), "Inventory.Description"),
            new IdeaBlade.UI.WinForms.ControlBindingDescriptor(this.mInventorySizeTextEdit, typeof(Model.InvSN), "Inventory.Size"),
            new IdeaBlade.UI.WinForms.ControlBindingDescriptor(this.mInventoryAttributeTextEdit, typeof(Model.InvSN), "Inventory.Attribute"),
            new IdeaBlade.UI.WinForms.ControlBindingDescriptor(this.mReceiveDateDateEdit, typeof(Model.InvSN), "ReceiveDate"),
            new IdeaBlade.UI.WinForms.ControlBindingDescriptor(this.mReceivingDetailReceivingNumTextEdit, typeof(Model.InvSN), "ReceivingDetail.ReceivingNum"),
            new IdeaBlade.UI.WinForms.ControlBindingDescriptor(this.mSaleDateDateEdit, typeof(Model.InvSN), "SaleDate"),
            new IdeaBlade.UI.WinForms.ControlBindingDescriptor(this.mStoreNameTextEdit, typeof(Model.InvSN), "StoreName"),
            new IdeaBlade.UI.WinForms.ControlBindingDescriptor(this.mWkstNameTextEdit, typeof(Model.InvSN), "WkstName"),
            new IdeaBlade.UI.WinForms.ControlBindingDescriptor(this.mReceiptNumberTextEdit, typeof(Model.InvSN), "ReceiptNumber"),
            new IdeaBlade.UI.WinForms.ControlBindingDescriptor(this.mCustomerNameTextEdit, typeof(Model.InvSN), "CustomerName"),
            new IdeaBlade.UI.WinForms.ControlBindingDescriptor(this.mReceivingDetailInvGroupDisplayNameTextEdit, typeof(Model.InvSN), "ReceivingDetail.InvGroup.DisplayName")});
            // 
            // mCloseButton
            // 
            this.mCloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCloseButton.Location = new System.Drawing.Point(297, 12);
            this.mCloseButton.Name = "mCloseButton";
            this.mCloseButton.Size = new System.Drawing.Size(104, 23);
            this.mCloseButton.TabIndex = 27;
            this.mCloseButton.Text = "Close";
            this.mCloseButton.Click += new System.EventHandler(this.mCloseButton_Click);
            // 
            // mReceiptButton
            // 
            this.mReceiptButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mReceiptButton.Location = new System.Drawing.Point(297, 41);
            this.mReceiptButton.Name = "mReceiptButton";
            this.mReceiptButton.Size = new System.Drawing.Size(104, 23);
            this.mReceiptButton.TabIndex = 28;
            this.mReceiptButton.Text = "Reprint Receipt";
            this.mReceiptButton.Click += new System.EventHandler(this.mReceiptButton_Click);
            // 
            // xInvSnHist
            // 
            this.ClientSize = new System.Drawing.Size(413, 351);
            this.ControlBox = false;
            this.Controls.Add(this.mReceiptButton);
            this.Controls.Add(this.mCloseButton);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Name = "xInvSnHist";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xInvSnList";
            this.Load += new System.EventHandler(this.xInvSnHist_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mItemNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryDescriptionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventorySizeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInventoryAttributeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceiveDateDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceiveDateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceivingDetailReceivingNumTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSaleDateDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSaleDateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStoreNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mWkstNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceiptNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCustomerNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReceivingDetailInvGroupDisplayNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mInvSnBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvSnCBM)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
