/*
 * A modal dialog shows terminal settings for viewing and editing. The General tab maps to
 * cProgramSetting and Settings.ProgramSettings.Default, and the Debug tab maps to cDebug flags. On
 * Load the stored values are copied into the editors. Save copies the editor values back, persists
 * each group and closes the form. Close leaves the stored settings as they were read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WebOrderModule.Helper_Classes;

namespace WebOrderModule.Technician
{
    public class xTermSetup : XtraForm
    {
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabGeneral;
        private DevExpress.XtraTab.XtraTabPage tabDebug;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
        private CheckEdit checkWsiPushPrices;
        private LabelControl labelControl1;
        private SpinEdit spinPushPricesBatchSize;
        private CheckEdit checkTrackCheckpoints;
        private CheckEdit checkConnection;
        private CheckEdit checkWsiLogRawRequest;
        private CheckEdit checkLoadCacheFile;
        private CheckEdit checkQtyUpdateStoredProc;
        private CheckEdit checkDebugShipOrder;
        private CheckEdit checkMatchOnAssign;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public xTermSetup()
        {
            InitializeComponent();
            this.Text = "Terminal Setup";
        }

        /// <summary>
        /// ShowDialog blocks until the user closes the form. A form shown modally is hidden rather
        /// than disposed when it closes, so Dispose is called explicitly afterwards.
        /// </summary>
        public static void ShowForm()
        {
            xTermSetup window = new xTermSetup();
            window.ShowDialog();
            window.Dispose();
        }

        /// <summary>
        /// Runs after InitializeComponent has set the designer defaults, so the stored values
        /// replace them; for example, the batch spin's default of 100 is overwritten.
        /// </summary>
        private void xTermSetup_Load(object sender, EventArgs e)
        {
            LoadProgramSettings();
            LoadDebug();
        }

        /// <summary>
        /// The General group is written and saved before the Debug group, and the form closes only
        /// after both save calls return.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveProgramSettings();
            SaveDebug();
            this.Close();
        }

        /// <summary>
        /// Nothing is written back, so any edits made since Load are dropped.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LoadProgramSettings()
        {
            // The designer limits this spin editor to values from 2 to 10000.
            spinPushPricesBatchSize.Value = cProgramSetting.PushPricesBatchSize;
            checkLoadCacheFile.Checked = cProgramSetting.LoadCacheFile;
            checkQtyUpdateStoredProc.Checked = cProgramSetting.QtyUpdateStoredProc;
            checkMatchOnAssign.Checked = Settings.ProgramSettings.Default.MatchOnAssign;
        }

        private void SaveProgramSettings()
        {
            // cConvert.ToInt turns the spin editor's decimal Value into the integer setting.
            cProgramSetting.PushPricesBatchSize = cConvert.ToInt(spinPushPricesBatchSize.Value);
            cProgramSetting.LoadCacheFile = checkLoadCacheFile.Checked;
            cProgramSetting.QtyUpdateStoredProc = checkQtyUpdateStoredProc.Checked;
            // Unlike the other three values here, MatchOnAssign lives in
            // Settings.ProgramSettings.Default rather than in cProgramSetting.
            Settings.ProgramSettings.Default.MatchOnAssign = checkMatchOnAssign.Checked;
            // Called after all of the assignments above, so the save sees the edited values.
            cProgramSetting.SaveSettings();
        }

        private void LoadDebug()
        {
            checkConnection.Checked = cDebug.Connection;
            checkTrackCheckpoints.Checked = cDebug.TrackCheckpoints;
            checkWsiPushPrices.Checked = cDebug.WsiPushPrices;
            checkWsiLogRawRequest.Checked = cDebug.WsiLogRawRequest;
            checkDebugShipOrder.Checked = cDebug.ShipOrder;
        }

        private void SaveDebug()
        {
            cDebug.Connection = checkConnection.Checked;
            cDebug.TrackCheckpoints = checkTrackCheckpoints.Checked;
            cDebug.WsiPushPrices = checkWsiPushPrices.Checked;
            cDebug.WsiLogRawRequest = checkWsiLogRawRequest.Checked;
            cDebug.ShipOrder = checkDebugShipOrder.Checked;
            // Persists the debug flags only after all five have been copied from their check
            // boxes.
            cDebug.Save();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.checkMatchOnAssign = new DevExpress.XtraEditors.CheckEdit();
            this.checkQtyUpdateStoredProc = new DevExpress.XtraEditors.CheckEdit();
            this.checkLoadCacheFile = new DevExpress.XtraEditors.CheckEdit();
            this.spinPushPricesBatchSize = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tabDebug = new DevExpress.XtraTab.XtraTabPage();
            this.checkDebugShipOrder = new DevExpress.XtraEditors.CheckEdit();
            this.checkWsiLogRawRequest = new DevExpress.XtraEditors.CheckEdit();
            this.checkTrackCheckpoints = new DevExpress.XtraEditors.CheckEdit();
            this.checkConnection = new DevExpress.XtraEditors.CheckEdit();
            this.checkWsiPushPrices = new DevExpress.XtraEditors.CheckEdit();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkQtyUpdateStoredProc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkLoadCacheFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPushPricesBatchSize.Properties)).BeginInit();
            this.tabDebug.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkDebugShipOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWsiLogRawRequest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkTrackCheckpoints.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkConnection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWsiPushPrices.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkMatchOnAssign.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(12, 12);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabGeneral;
            this.xtraTabControl1.Size = new System.Drawing.Size(399, 233);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneral,
            this.tabDebug});
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.checkMatchOnAssign);
            this.tabGeneral.Controls.Add(this.checkQtyUpdateStoredProc);
            this.tabGeneral.Controls.Add(this.checkLoadCacheFile);
            this.tabGeneral.Controls.Add(this.spinPushPricesBatchSize);
            this.tabGeneral.Controls.Add(this.labelControl1);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(393, 205);
            this.tabGeneral.Text = "General";
            // 
            // checkQtyUpdateStoredProc
            // 
            this.checkQtyUpdateStoredProc.Location = new System.Drawing.Point(3, 54);
            this.checkQtyUpdateStoredProc.Name = "checkQtyUpdateStoredProc";
            this.checkQtyUpdateStoredProc.Properties.Caption = "QtyUpdate Use Stored Proc";
            this.checkQtyUpdateStoredProc.Size = new System.Drawing.Size(198, 19);
            this.checkQtyUpdateStoredProc.TabIndex = 4;
            // 
            // checkLoadCacheFile
            // 
            this.checkLoadCacheFile.Location = new System.Drawing.Point(3, 29);
            this.checkLoadCacheFile.Name = "checkLoadCacheFile";
            this.checkLoadCacheFile.Properties.Caption = "Load Cache File On Start";
            this.checkLoadCacheFile.Size = new System.Drawing.Size(198, 19);
            this.checkLoadCacheFile.TabIndex = 3;
            // 
            // spinPushPricesBatchSize
            // 
            this.spinPushPricesBatchSize.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinPushPricesBatchSize.Location = new System.Drawing.Point(117, 3);
            this.spinPushPricesBatchSize.Name = "spinPushPricesBatchSize";
            this.spinPushPricesBatchSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinPushPricesBatchSize.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinPushPricesBatchSize.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinPushPricesBatchSize.Size = new System.Drawing.Size(100, 20);
            this.spinPushPricesBatchSize.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(106, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Push Prices Batch Size";
            // 
            // tabDebug
            // 
            this.tabDebug.Controls.Add(this.checkDebugShipOrder);
            this.tabDebug.Controls.Add(this.checkWsiLogRawRequest);
            this.tabDebug.Controls.Add(this.checkTrackCheckpoints);
            this.tabDebug.Controls.Add(this.checkConnection);
            this.tabDebug.Controls.Add(this.checkWsiPushPrices);
            this.tabDebug.Name = "tabDebug";
            this.tabDebug.Size = new System.Drawing.Size(393, 205);
            this.tabDebug.Text = "Debug";
            // 
            // checkDebugShipOrder
            // 
            this.checkDebugShipOrder.Location = new System.Drawing.Point(3, 103);
            this.checkDebugShipOrder.Name = "checkDebugShipOrder";
            this.checkDebugShipOrder.Properties.Caption = "ShipOrder";
            this.checkDebugShipOrder.Size = new System.Drawing.Size(135, 19);
            this.checkDebugShipOrder.TabIndex = 5;
            // 
            // checkWsiLogRawRequest
            // 
            this.checkWsiLogRawRequest.Location = new System.Drawing.Point(3, 78);
            this.checkWsiLogRawRequest.Name = "checkWsiLogRawRequest";
            this.checkWsiLogRawRequest.Properties.Caption = "WSI Log Raw Request";
            this.checkWsiLogRawRequest.Size = new System.Drawing.Size(135, 19);
            this.checkWsiLogRawRequest.TabIndex = 3;
            // 
            // checkTrackCheckpoints
            // 
            this.checkTrackCheckpoints.Location = new System.Drawing.Point(3, 28);
            this.checkTrackCheckpoints.Name = "checkTrackCheckpoints";
            this.checkTrackCheckpoints.Properties.Caption = "Track Checkpoints";
            this.checkTrackCheckpoints.Size = new System.Drawing.Size(135, 19);
            this.checkTrackCheckpoints.TabIndex = 2;
            // 
            // checkConnection
            // 
            this.checkConnection.Location = new System.Drawing.Point(3, 3);
            this.checkConnection.Name = "checkConnection";
            this.checkConnection.Properties.Caption = "Connection";
            this.checkConnection.Size = new System.Drawing.Size(135, 19);
            this.checkConnection.TabIndex = 1;
            // 
            // checkWsiPushPrices
            // 
            this.checkWsiPushPrices.Location = new System.Drawing.Point(3, 53);
            this.checkWsiPushPrices.Name = "checkWsiPushPrices";
            this.checkWsiPushPrices.Properties.Caption = "WSI Push Prices";
            this.checkWsiPushPrices.Size = new System.Drawing.Size(135, 19);
            this.checkWsiPushPrices.TabIndex = 0;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(417, 12);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(417, 41);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // checkMatchOnAssign
            // 
            this.checkMatchOnAssign.Location = new System.Drawing.Point(3, 79);
            this.checkMatchOnAssign.Name = "checkMatchOnAssign";
            this.checkMatchOnAssign.Properties.Caption = "Match Unmatched Items On Assign";
            this.checkMatchOnAssign.Size = new System.Drawing.Size(198, 19);
            this.checkMatchOnAssign.TabIndex = 5;
            this.checkMatchOnAssign.ToolTip = "This setting will attempt to match unmatched items on web orders to inventory item" +
                "s when a web order is assigned to a store.\r\nNote**: this will slow down the proce" +
                "ss of assigning an order to a store.";
            // 
            // xTermSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 257);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.xtraTabControl1);
            this.MinimumSize = new System.Drawing.Size(520, 295);
            this.Name = "xTermSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xTermSetup";
            this.Load += new System.EventHandler(this.xTermSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkQtyUpdateStoredProc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkLoadCacheFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPushPricesBatchSize.Properties)).EndInit();
            this.tabDebug.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkDebugShipOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWsiLogRawRequest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkTrackCheckpoints.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkConnection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWsiPushPrices.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkMatchOnAssign.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
