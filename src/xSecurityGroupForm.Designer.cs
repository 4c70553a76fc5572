namespace WebOrderModule
{
    partial class xSecurityGroupForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelRole = new DevExpress.XtraEditors.LabelControl();
            this.mRole_LUP = new DevExpress.XtraEditors.LookUpEdit();
            this.mRolesBS = new System.Windows.Forms.BindingSource(this.components);
            this.labelRoleName = new DevExpress.XtraEditors.LabelControl();
            this.mRoleName_TE = new DevExpress.XtraEditors.TextEdit();
            this.buttonNewRole = new DevExpress.XtraEditors.SimpleButton();
            this.buttonRename = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDeleteRole = new DevExpress.XtraEditors.SimpleButton();
            this.labelRights = new DevExpress.XtraEditors.LabelControl();
            this.mRightsGC = new DevExpress.XtraGrid.GridControl();
            this.mRightRowsBS = new System.Windows.Forms.BindingSource(this.components);
            this.mRightsGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGranted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRightName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRightDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelEmployees = new DevExpress.XtraEditors.LabelControl();
            this.mEmployeesGC = new DevExpress.XtraGrid.GridControl();
            this.mEmployeeRowsBS = new System.Windows.Forms.BindingSource(this.components);
            this.mEmployeesGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInRole = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mRole_LUP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRolesBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRoleName_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRightsGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRightRowsBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRightsGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEmployeesGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEmployeeRowsBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEmployeesGV)).BeginInit();
            this.SuspendLayout();
            // 
            // labelRole
            // 
            this.labelRole.Location = new System.Drawing.Point(12, 15);
            this.labelRole.Name = "labelRole";
            this.labelRole.Size = new System.Drawing.Size(24, 13);
            this.labelRole.TabIndex = 0;
            this.labelRole.Text = "Role";
            // 
            // mRole_LUP
            // 
            this.mRole_LUP.Location = new System.Drawing.Point(50, 12);
            this.mRole_LUP.Name = "mRole_LUP";
            this.mRole_LUP.Size = new System.Drawing.Size(200, 20);
            this.mRole_LUP.TabIndex = 1;
            this.mRole_LUP.Properties.DataSource = this.mRolesBS;
            this.mRole_LUP.Properties.DisplayMember = "Name";
            this.mRole_LUP.Properties.ValueMember = "Id";
            this.mRole_LUP.EditValueChanged += new System.EventHandler(this.mRole_LUP_EditValueChanged);
            // 
            // mRolesBS
            // 
            this.mRolesBS.DataSource = typeof(Model.Role);
            // 
            // labelRoleName
            // 
            this.labelRoleName.Location = new System.Drawing.Point(270, 15);
            this.labelRoleName.Name = "labelRoleName";
            this.labelRoleName.Size = new System.Drawing.Size(52, 13);
            this.labelRoleName.TabIndex = 2;
            this.labelRoleName.Text = "Role Name";
            // 
            // mRoleName_TE
            // 
            this.mRoleName_TE.Location = new System.Drawing.Point(330, 12);
            this.mRoleName_TE.Name = "mRoleName_TE";
            this.mRoleName_TE.Size = new System.Drawing.Size(160, 20);
            this.mRoleName_TE.TabIndex = 3;
            // 
            // buttonNewRole
            // 
            this.buttonNewRole.Location = new System.Drawing.Point(496, 10);
            this.buttonNewRole.Name = "buttonNewRole";
            this.buttonNewRole.Size = new System.Drawing.Size(75, 23);
            this.buttonNewRole.TabIndex = 4;
            this.buttonNewRole.Text = "New Role";
            this.buttonNewRole.Click += new System.EventHandler(this.buttonNewRole_Click);
            // 
            // buttonRename
            // 
            this.buttonRename.Location = new System.Drawing.Point(577, 10);
            this.buttonRename.Name = "buttonRename";
            this.buttonRename.Size = new System.Drawing.Size(75, 23);
            this.buttonRename.TabIndex = 5;
            this.buttonRename.Text = "Rename";
            this.buttonRename.Click += new System.EventHandler(this.buttonRename_Click);
            // 
            // buttonDeleteRole
            // 
            this.buttonDeleteRole.Location = new System.Drawing.Point(658, 10);
            this.buttonDeleteRole.Name = "buttonDeleteRole";
            this.buttonDeleteRole.Size = new System.Drawing.Size(75, 23);
            this.buttonDeleteRole.TabIndex = 6;
            this.buttonDeleteRole.Text = "Delete Role";
            this.buttonDeleteRole.Click += new System.EventHandler(this.buttonDeleteRole_Click);
            // 
            // labelRights
            // 
            this.labelRights.Location = new System.Drawing.Point(12, 44);
            this.labelRights.Name = "labelRights";
            this.labelRights.Size = new System.Drawing.Size(90, 13);
            this.labelRights.TabIndex = 7;
            this.labelRights.Text = "Rights of the role";
            // 
            // mRightsGC
            // 
            this.mRightsGC.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.mRightsGC.DataSource = this.mRightRowsBS;
            this.mRightsGC.Location = new System.Drawing.Point(12, 63);
            this.mRightsGC.MainView = this.mRightsGV;
            this.mRightsGC.Name = "mRightsGC";
            this.mRightsGC.Size = new System.Drawing.Size(440, 380);
            this.mRightsGC.TabIndex = 8;
            this.mRightsGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mRightsGV});
            // 
            // mRightRowsBS
            // 
            this.mRightRowsBS.DataSource = typeof(WebOrderModule.xSecurityGroupForm.cRightRow);
            // 
            // mRightsGV
            // 
            this.mRightsGV.Name = "mRightsGV";
            this.mRightsGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGranted,
            this.colRightName,
            this.colRightDescription});
            this.mRightsGV.GridControl = this.mRightsGC;
            this.mRightsGV.OptionsView.ShowGroupPanel = false;
            // 
            // colGranted
            // 
            this.colGranted.Name = "colGranted";
            this.colGranted.Caption = "Granted";
            this.colGranted.FieldName = "Granted";
            this.colGranted.Visible = true;
            this.colGranted.VisibleIndex = 0;
            this.colGranted.Width = 60;
            // 
            // colRightName
            // 
            this.colRightName.Name = "colRightName";
            this.colRightName.Caption = "Right";
            this.colRightName.FieldName = "Name";
            this.colRightName.OptionsColumn.AllowEdit = false;
            this.colRightName.Visible = true;
            this.colRightName.VisibleIndex = 1;
            this.colRightName.Width = 250;
            // 
            // colRightDescription
            // 
            this.colRightDescription.Name = "colRightDescription";
            this.colRightDescription.Caption = "Description";
            this.colRightDescription.FieldName = "Description";
            this.colRightDescription.OptionsColumn.AllowEdit = false;
            this.colRightDescription.Visible = true;
            this.colRightDescription.VisibleIndex = 2;
            this.colRightDescription.Width = 120;
            // 
            // labelEmployees
            // 
            this.labelEmployees.Location = new System.Drawing.Point(460, 44);
            this.labelEmployees.Name = "labelEmployees";
            this.labelEmployees.Size = new System.Drawing.Size(110, 13);
            this.labelEmployees.TabIndex = 9;
            this.labelEmployees.Text = "Employees in the role";
            // 
            // mEmployeesGC
            // 
            this.mEmployeesGC.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.mEmployeesGC.DataSource = this.mEmployeeRowsBS;
            this.mEmployeesGC.Location = new System.Drawing.Point(460, 63);
            this.mEmployeesGC.MainView = this.mEmployeesGV;
            this.mEmployeesGC.Name = "mEmployeesGC";
            this.mEmployeesGC.Size = new System.Drawing.Size(273, 380);
            this.mEmployeesGC.TabIndex = 10;
            this.mEmployeesGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mEmployeesGV});
            // 
            // mEmployeeRowsBS
            // 
            this.mEmployeeRowsBS.DataSource = typeof(WebOrderModule.xSecurityGroupForm.cEmployeeRow);
            // 
            // mEmployeesGV
            // 
            this.mEmployeesGV.Name = "mEmployeesGV";
            this.mEmployeesGV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInRole,
            this.colUserName,
            this.colFullName});
            this.mEmployeesGV.GridControl = this.mEmployeesGC;
            this.mEmployeesGV.OptionsView.ShowGroupPanel = false;
            // 
            // colInRole
            // 
            this.colInRole.Name = "colInRole";
            this.colInRole.Caption = "In Role";
            this.colInRole.FieldName = "InRole";
            this.colInRole.Visible = true;
            this.colInRole.VisibleIndex = 0;
            this.colInRole.Width = 55;
            // 
            // colUserName
            // 
            this.colUserName.Name = "colUserName";
            this.colUserName.Caption = "User";
            this.colUserName.FieldName = "UserName";
            this.colUserName.OptionsColumn.AllowEdit = false;
            this.colUserName.Visible = true;
            this.colUserName.VisibleIndex = 1;
            this.colUserName.Width = 90;
            // 
            // colFullName
            // 
            this.colFullName.Name = "colFullName";
            this.colFullName.Caption = "Name";
            this.colFullName.FieldName = "FullName";
            this.colFullName.OptionsColumn.AllowEdit = false;
            this.colFullName.Visible = true;
            this.colFullName.VisibleIndex = 2;
            this.colFullName.Width = 120;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.buttonSave.Location = new System.Drawing.Point(577, 452);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 11;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.buttonClose.Location = new System.Drawing.Point(658, 452);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 12;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // xSecurityGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(745, 487);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.mEmployeesGC);
            this.Controls.Add(this.labelEmployees);
            this.Controls.Add(this.mRightsGC);
            this.Controls.Add(this.labelRights);
            this.Controls.Add(this.buttonDeleteRole);
            this.Controls.Add(this.buttonRename);
            this.Controls.Add(this.buttonNewRole);
            this.Controls.Add(this.mRoleName_TE);
            this.Controls.Add(this.labelRoleName);
            this.Controls.Add(this.mRole_LUP);
            this.Controls.Add(this.labelRole);
            this.MinimumSize = new System.Drawing.Size(761, 526);
            this.Name = "xSecurityGroupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xSecurityGroupForm";
            this.Load += new System.EventHandler(this.xSecurityGroupForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xSecurityGroupForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.mRole_LUP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRolesBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRoleName_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRightsGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRightRowsBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRightsGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEmployeesGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEmployeeRowsBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEmployeesGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelRole;
        private DevExpress.XtraEditors.LookUpEdit mRole_LUP;
        private System.Windows.Forms.BindingSource mRolesBS;
        private DevExpress.XtraEditors.LabelControl labelRoleName;
        private DevExpress.XtraEditors.TextEdit mRoleName_TE;
        private DevExpress.XtraEditors.SimpleButton buttonNewRole;
        private DevExpress.XtraEditors.SimpleButton buttonRename;
        private DevExpress.XtraEditors.SimpleButton buttonDeleteRole;
        private DevExpress.XtraEditors.LabelControl labelRights;
        private DevExpress.XtraGrid.GridControl mRightsGC;
        private System.Windows.Forms.BindingSource mRightRowsBS;
        private DevExpress.XtraGrid.Views.Grid.GridView mRightsGV;
        private DevExpress.XtraGrid.Columns.GridColumn colGranted;
        private DevExpress.XtraGrid.Columns.GridColumn colRightName;
        private DevExpress.XtraGrid.Columns.GridColumn colRightDescription;
        private DevExpress.XtraEditors.LabelControl labelEmployees;
        private DevExpress.XtraGrid.GridControl mEmployeesGC;
        private System.Windows.Forms.BindingSource mEmployeeRowsBS;
        private DevExpress.XtraGrid.Views.Grid.GridView mEmployeesGV;
        private DevExpress.XtraGrid.Columns.GridColumn colInRole;
        private DevExpress.XtraGrid.Columns.GridColumn colUserName;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
    }
}
