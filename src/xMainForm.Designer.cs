namespace WebOrderModule
{
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraBars;
    using DevExpress.XtraTab;
    using DevExpress.Utils;
    using Model;

    public partial class xMainForm : XtraForm
    {
        /// <summary>
        /// Public static flags, so other code can raise a fetch request and report completion
        /// without holding a reference to this form.
        /// </summary>
        public static bool WsiGetOrdersTrigger = false;
        public static bool WsiGetOrdersComplete = false;

        /// <summary>
        /// Static LED state and change trigger for the red and green indicator items.
        /// </summary>
        public static bool _changeLedStatus = true;
        public static bool _changeLedTrigger = false;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xMainForm));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.mRoleBS = new System.Windows.Forms.BindingSource(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barWebOrderButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barInventoryButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.buttonWebItems = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barVendorButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barCategoryButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSetupButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.popSetupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popSecurityGroupEdit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.popPrinterSetup = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mWsiSetup = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barWebInvSetup = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barPriceLevelSetup = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barTerminalSetup = new DevExpress.XtraBars.BarButtonItem();
            this.barReports = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barNewWebItems = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mTimeLabel = new DevExpress.XtraBars.BarStaticItem();
            this.barSwitchUser = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barExitButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mLED_Green = new DevExpress.XtraBars.BarStaticItem();
            this.mLED_Red = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.scModelUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.mBlankTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.pageLoading = new DevExpress.XtraTab.XtraTabPage();
            this.labelLoading = new DevExpress.XtraEditors.LabelControl();
            this.mQueryLabel = new DevExpress.XtraEditors.LabelControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.mWebOrderHeaderBS = new System.Windows.Forms.BindingSource(this.components);
            this.mInvWebFieldBS = new System.Windows.Forms.BindingSource(this.components);
            this.labelWsiSetupWarning = new DevExpress.XtraEditors.LabelControl();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mRoleBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popSetupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mWebOrderHeaderBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebFieldBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // mRoleBS
            // 
            this.mRoleBS.DataSource = typeof(Model.Role);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barInventoryButton,
            this.barExitButton,
            this.barCategoryButton,
            this.barVendorButton,
            this.barSetupButton,
            this.popSecurityGroupEdit,
            this.barWebOrderButton,
            this.popPrinterSetup,
            this.mWsiSetup,
            this.mLED_Green,
            this.mLED_Red,
            this.mTimeLabel,
            this.barNewWebItems,
            this.barWebInvSetup,
            this.barSwitchUser,
            this.barReports,
            this.buttonWebItems,
            this.barPriceLevelSetup,
            this.scModelUpdate,
            this.barTerminalSetup});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 24;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barWebOrderButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.barInventoryButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonWebItems),
            new DevExpress.XtraBars.LinkPersistInfo(this.barVendorButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCategoryButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSetupButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.barReports),
            new DevExpress.XtraBars.LinkPersistInfo(this.barNewWebItems),
            new DevExpress.XtraBars.LinkPersistInfo(this.mTimeLabel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSwitchUser),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExitButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.mLED_Green),
            new DevExpress.XtraBars.LinkPersistInfo(this.mLED_Red)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barWebOrderButton
            // 
            this.barWebOrderButton.Caption = "Web Orders";
            this.barWebOrderButton.Id = 8;
            this.barWebOrderButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barWebOrderButton.LargeGlyph")));
            this.barWebOrderButton.Name = "barWebOrderButton";
            this.barWebOrderButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barWebOrderButton_ItemClick);
            // 
            // barInventoryButton
            // 
            this.barInventoryButton.Caption = "Inventory";
            this.barInventoryButton.Id = 0;
            this.barInventoryButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barInventoryButton.LargeGlyph")));
            this.barInventoryButton.Name = "barInventoryButton";
            this.barInventoryButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barInventoryButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItem1_ItemClick);
            // 
            // buttonWebItems
            // 
            this.buttonWebItems.Caption = "Web Items";
            this.buttonWebItems.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonWebItems.Glyph")));
            this.buttonWebItems.Id = 19;
            this.buttonWebItems.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("buttonWebItems.LargeGlyph")));
            this.buttonWebItems.Name = "buttonWebItems";
            this.buttonWebItems.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonWebItems_ItemClick);
            // 
            // barVendorButton
            // 
            this.barVendorButton.Caption = "Vendors";
            this.barVendorButton.Id = 5;
            this.barVendorButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barVendorButton.LargeGlyph")));
            this.barVendorButton.Name = "barVendorButton";
            this.barVendorButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barVendorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barVendorButton_ItemClick);
            // 
            // barCategoryButton
            // 
            this.barCategoryButton.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barCategoryButton.Caption = "Categories";
            this.barCategoryButton.Id = 3;
            this.barCategoryButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barCategoryButton.LargeGlyph")));
            this.barCategoryButton.Name = "barCategoryButton";
            this.barCategoryButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barCategoryButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCategoryButton_ItemClick);
            // 
            // barSetupButton
            // 
            this.barSetupButton.ActAsDropDown = true;
            this.barSetupButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barSetupButton.Caption = "Setup";
            this.barSetupButton.DropDownControl = this.popSetupMenu;
            this.barSetupButton.Id = 6;
            this.barSetupButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barSetupButton.LargeGlyph")));
            this.barSetupButton.Name = "barSetupButton";
            // 
            // popSetupMenu
            // 
            this.popSetupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popSecurityGroupEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPrinterSetup),
            new DevExpress.XtraBars.LinkPersistInfo(this.mWsiSetup),
            new DevExpress.XtraBars.LinkPersistInfo(this.barWebInvSetup),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPriceLevelSetup),
            new DevExpress.XtraBars.LinkPersistInfo(this.barTerminalSetup)});
            this.popSetupMenu.Manager = this.barManager1;
            this.popSetupMenu.Name = "popSetupMenu";
            // 
            // popSecurityGroupEdit
            // 
            this.popSecurityGroupEdit.Caption = "Edit Security Groups";
            this.popSecurityGroupEdit.Id = 7;
            this.popSecurityGroupEdit.Name = "popSecurityGroupEdit";
            this.popSecurityGroupEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSecurityGroupEdit_ItemClick);
            // 
            // popPrinterSetup
            // 
            this.popPrinterSetup.Caption = "Printer Setup";
            this.popPrinterSetup.Id = 9;
            this.popPrinterSetup.Name = "popPrinterSetup";
            this.popPrinterSetup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPrinterSetup_ItemClick);
            // 
            // mWsiSetup
            // 
            this.mWsiSetup.Caption = "WSI Setup";
            this.mWsiSetup.Id = 10;
            this.mWsiSetup.Name = "mWsiSetup";
            this.mWsiSetup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mWsiSetup_ItemClick);
            // 
            // barWebInvSetup
            // 
            this.barWebInvSetup.Caption = "Web Inventory Setup";
            this.barWebInvSetup.Id = 16;
            this.barWebInvSetup.Name = "barWebInvSetup";
            this.barWebInvSetup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barWebInvSetup_ItemClick);
            // 
            // barPriceLevelSetup
            // 
            this.barPriceLevelSetup.Caption = "Price Level Setup";
            this.barPriceLevelSetup.Id = 21;
            this.barPriceLevelSetup.Name = "barPriceLevelSetup";
            this.barPriceLevelSetup.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barPriceLevelSetup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPriceLevelSetup_ItemClick);
            // 
            // barTerminalSetup
            // 
            this.barTerminalSetup.Caption = "Terminal Setup";
            this.barTerminalSetup.Id = 23;
            this.barTerminalSetup.Name = "barTerminalSetup";
            this.barTerminalSetup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barTerminalSetup_ItemClick);
            // 
            // barReports
            // 
            this.barReports.Caption = "Reports";
            this.barReports.Id = 18;
            this.barReports.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barReports.LargeGlyph")));
            this.barReports.Name = "barReports";
            this.barReports.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barReports_ItemClick);
            // 
            // barNewWebItems
            // 
            this.barNewWebItems.Caption = "New Items!!";
            this.barNewWebItems.Id = 15;
            this.barNewWebItems.Name = "barNewWebItems";
            this.barNewWebItems.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barNewWebItems.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barNewWebItems_ItemClick);
            // 
            // mTimeLabel
            // 
            this.mTimeLabel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.mTimeLabel.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.mTimeLabel.Caption = "mTimeLabel";
            this.mTimeLabel.Id = 13;
            this.mTimeLabel.Name = "mTimeLabel";
            this.mTimeLabel.TextAlignment = System.Drawing.StringAlignment.Near;
            this.mTimeLabel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barSwitchUser
            // 
            this.barSwitchUser.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barSwitchUser.Caption = "Logout";
            this.barSwitchUser.Id = 17;
            this.barSwitchUser.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barSwitchUser.LargeGlyph")));
            this.barSwitchUser.Name = "barSwitchUser";
            this.barSwitchUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItem1_ItemClick_1);
            // 
            // barExitButton
            // 
            this.barExitButton.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barExitButton.Caption = "Exit";
            this.barExitButton.Id = 1;
            this.barExitButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barExitButton.LargeGlyph")));
            this.barExitButton.Name = "barExitButton";
            this.barExitButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barExitButton_ItemClick);
            // 
            // mLED_Green
            // 
            this.mLED_Green.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.mLED_Green.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.mLED_Green.Caption = "green led";
            this.mLED_Green.Glyph = ((System.Drawing.Image)(resources.GetObject("mLED_Green.Glyph")));
            this.mLED_Green.Id = 11;
            this.mLED_Green.Name = "mLED_Green";
            this.mLED_Green.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.mLED_Green.TextAlignment = System.Drawing.StringAlignment.Near;
            this.mLED_Green.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // mLED_Red
            // 
            this.mLED_Red.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.mLED_Red.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.mLED_Red.Caption = "red led";
            this.mLED_Red.Glyph = ((System.Drawing.Image)(resources.GetObject("mLED_Red.Glyph")));
            this.mLED_Red.Id = 12;
            this.mLED_Red.Name = "mLED_Red";
            this.mLED_Red.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.mLED_Red.TextAlignment = System.Drawing.StringAlignment.Near;
            this.mLED_Red.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(966, 74);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 662);
            this.barDockControlBottom.Size = new System.Drawing.Size(966, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 74);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 588);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(966, 74);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 588);
            // 
            // scModelUpdate
            // 
            this.scModelUpdate.Caption = "scModelUpdate";
            this.scModelUpdate.Id = 22;
            this.scModelUpdate.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.T));
            this.scModelUpdate.Name = "scModelUpdate";
            this.scModelUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.scModelUpdate_ItemClick);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.xtraTabControl1.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 74);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.mBlankTabPage;
            this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl1.Size = new System.Drawing.Size(966, 588);
            this.xtraTabControl1.TabIndex = 4;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.mBlankTabPage,
            this.pageLoading});
            this.xtraTabControl1.Visible = false;
            // 
            // mBlankTabPage
            // 
            this.mBlankTabPage.Name = "mBlankTabPage";
            this.mBlankTabPage.Size = new System.Drawing.Size(960, 582);
            this.mBlankTabPage.Text = "xtraTabPage1";
            // 
            // pageLoading
            // 
            this.pageLoading.Name = "pageLoading";
            this.pageLoading.Size = new System.Drawing.Size(960, 582);
            this.pageLoading.Text = "xtraTabPage2";
            // 
            // labelLoading
            // 
            this.labelLoading.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLoading.Location = new System.Drawing.Point(347, 269);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(284, 50);
            this.labelLoading.TabIndex = 0;
            this.labelLoading.Text = "Connecting to Data Center.\r\nPlease Wait........";
            // 
            // mQueryLabel
            // 
            this.mQueryLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mQueryLabel.Location = new System.Drawing.Point(12, 637);
            this.mQueryLabel.Name = "mQueryLabel";
            this.mQueryLabel.Size = new System.Drawing.Size(63, 13);
            this.mQueryLabel.TabIndex = 5;
            this.mQueryLabel.Text = "labelControl1";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // mWebOrderHeaderBS
            // 
            this.mWebOrderHeaderBS.DataSource = typeof(Model.WebOrderHeader);
            // 
            // mInvWebFieldBS
            // 
            this.mInvWebFieldBS.DataSource = typeof(Model.InvWebField);
            // 
            // labelWsiSetupWarning
            // 
            this.labelWsiSetupWarning.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWsiSetupWarning.Location = new System.Drawing.Point(12, 82);
            this.labelWsiSetupWarning.Name = "labelWsiSetupWarning";
            this.labelWsiSetupWarning.Size = new System.Drawing.Size(353, 48);
            this.labelWsiSetupWarning.TabIndex = 6;
            this.labelWsiSetupWarning.Text = "Wsi Settings are blank.  No connection to the Store front can\r\nbe made until these settings are set.  You can change these \r\nsettings under Setup -> Wsi Setup.";
            this.labelWsiSetupWarning.Visible = false;
            // 
            // popupMenu1
            // 
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // xMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayoutStore = System.Windows.Forms.ImageLayout.Center;
            this.BackgroundImageStore = global::WebOrderModule.Properties.Resources.ProgramLogo784;
            this.ClientSize = new System.Drawing.Size(966, 662);
            this.Controls.Add(this.labelLoading);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.mQueryLabel);
            this.Controls.Add(this.labelWsiSetupWarning);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "Money Twins";
            this.MinimumSize = new System.Drawing.Size(931, 625);
            this.Name = "xMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xMainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xMainForm_FormClosing);
            this.Load += new System.EventHandler(this.xMainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mRoleBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popSetupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mWebOrderHeaderBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvWebFieldBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
