/*
 * A modal dialog that edits one SubCategory's description and parent category inside a persistence
 * checkpoint. ShowForm builds and shows the form. On load, the form binds an empty category list
 * to the lookup, opens a checkpoint, then either creates a new SubCategory or wraps the one passed
 * in. It then fills the categories from the cache and copies the entity's fields into the editors.
 * Save copies the editor values back and hands the manager to
 * cPersistenceHelper.SaveAllChanges_General, while any other way of closing rolls the checkpoint
 * back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using WebOrderModule.Helper_Classes;

namespace WebOrderModule
{
  public class xSubCategoryEditForm : DevExpress.XtraEditors.XtraForm
  {
    //Private Members
    private PersistenceManager mPersMgr;
    private EntityList<SubCategory> mSubCategories;
    private EntityList<Categories> mCategories;
    private SubCategory aSubcategory;
    private Boolean mAddNew = false;
    private int mPosition = -1;
    private long mCompanyCode;
    /// <summary>
    /// True from BeginCheckpoint in Load until a save or an explicit rollback, so OnFormClosed
    /// rolls back at most once.
    /// </summary>
    private Boolean mCheckpointOpen = false;

    private DevExpress.XtraEditors.SimpleButton mCancelButton;
    private DevExpress.XtraEditors.SimpleButton mSaveButton;
    private DevExpress.XtraEditors.LookUpEdit mCategoryLookUpEdit;
    private DevExpress.XtraEditors.LabelControl mDepartmentsLabelControl;
    private DevExpress.XtraEditors.TextEdit mDescriptionTextEdit;
    private DevExpress.XtraEditors.LabelControl mDescriptionLabelControl;
    private System.Windows.Forms.BindingSource mCategoriesBS;
    private System.ComponentModel.IContainer components = null;

    public xSubCategoryEditForm(PersistenceManager passedIn, long company, SubCategory pSubCategory, Boolean isAddNew)
    {
      InitializeComponent();
      mPersMgr = passedIn;
      mAddNew = isAddNew;
      mCompanyCode = company;
      aSubcategory = pSubCategory;
    }
    private void xSubCategoryEditForm_Load(object sender, EventArgs e)
    {
      //Set Program Name
      this.Text = WebOrderModule.Settings.ProgramSettings.Default.ProgramName;
      this.Text = this.Text + " - SubCategory Edit";

      ConfigureDataBinding();
      // The checkpoint is opened before LoadData, so a SubCategory created by AddNewItem falls
      // inside it and is discarded on rollback.
      mPersMgr.BeginCheckpoint();
      mCheckpointOpen = true;
      LoadData();
      LoadUserFields();
    }

    private void ConfigureDataBinding()
    {
      mSubCategories = new EntityList<SubCategory>();
      mCategories = new EntityList<Categories>();
      this.mCategoriesBS.DataSource = mCategories;
      this.mCategoryLookUpEdit.Properties.DataSource = this.mCategoriesBS;
    }

    private void LoadData()
    {
      if (mAddNew)
      {
        AddNewItem();
      }
      else
      {
        mSubCategories.Add(aSubcategory);
      }

      // Retreive Categories
      RdbQuery query = new RdbQuery(typeof(Model.Categories));
      // Add Where Criteria
      query.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
      // The company filter uses CommonUser.CurrentUser.CompanyCode, not the mCompanyCode given to
      // the constructor, so the two can differ.
      query.AddClause("Inactive", EntityQueryOp.EQ, false);
      // With QueryStrategy.CacheOnly, only categories already held in the manager's cache can
      // appear in the lookup.
      mCategories.ReplaceRange(   //Retrieve from Database
          mPersMgr.GetEntities<Categories>(query, IdeaBlade.Persistence.QueryStrategy.CacheOnly)
      );
      mCategories.ApplySort("Description", ListSortDirection.Ascending, false);
    }
    public static Boolean ShowForm(PersistenceManager passedIn, long company, SubCategory pSubCategory, Boolean isAddNew)
    {
      xSubCategoryEditForm form = new xSubCategoryEditForm(passedIn, company, pSubCategory, isAddNew);
      DialogResult result = form.ShowDialog();
      form.Dispose();
      // The dialog result is ignored and true is returned, so callers cannot tell a save from a
      // cancel.
      return true;
    }
    private void LoadUserFields()
    {
      this.mDescriptionTextEdit.Text = aSubcategory.Description;
      // The lookup matches this value against CategoryCode, its ValueMember, and shows that
      // category's Description.
      this.mCategoryLookUpEdit.EditValue = aSubcategory.CategoryCode;
    }
    private void SaveDetail()
    {
      aSubcategory.Description = this.mDescriptionTextEdit.Text;
      // Runs only after CheckCategoryCode has confirmed EditValue is not null, so ToString is not
      // called on null here.
      aSubcategory.CategoryCode = this.mCategoryLookUpEdit.EditValue.ToString();
    }
    private void AddNewItem()
    {
      Categories currentCategory = (Categories)mCategoriesBS.Current;
      // Create a new SubCategory
      SubCategory grp = SubCategory.Create(mPersMgr, "[New SubCategory]", mCompanyCode);
      aSubcategory = grp;
      mSubCategories.Add(aSubcategory);
    }
    private Boolean CheckDescription()
    {
      // Only an empty string fails, so a description of spaces passes.
      if (this.mDescriptionTextEdit.Text == "")
      {
        return false;
      }
      return true;
    }
    private Boolean CheckCategoryCode()
    {
      if (this.mCategoryLookUpEdit.EditValue == null)
      {
        return false;
      }
      return true;
    }
    //Private Methods
    private void mSaveButton_Click(object sender, EventArgs e)
    {
      if (CheckDescription())
      {
        // When no category is chosen, the click does nothing and shows no message.
        if (CheckCategoryCode())
        {
          SaveDetail();
          cPersistenceHelper.SaveAllChanges_General(mPersMgr, 5);
          // Cleared before Close so OnFormClosed does not roll back the changes just saved.
          mCheckpointOpen = false;
          this.Close();
        }
      }
      else
      {
        XtraMessageBox.Show("Description cannot be blank.");
      }
    }
    private void mCancelButton_Click(object sender, EventArgs e)
    {
      mPersMgr.RollbackCheckpoint();
      mCheckpointOpen = false;
      this.Close();
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      // Covers closing by the window's close box or any path other than the two buttons.
      if (mCheckpointOpen)
      {
        mPersMgr.RollbackCheckpoint();
        mCheckpointOpen = false;
      }
      base.OnFormClosed(e);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.mCancelButton = new DevExpress.XtraEditors.SimpleButton();
      this.mSaveButton = new DevExpress.XtraEditors.SimpleButton();
      this.mCategoryLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
      this.mCategoriesBS = new System.Windows.Forms.BindingSource(this.components);
      this.mDepartmentsLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.mDescriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.mDescriptionLabelControl = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.mCategoryLookUpEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mCategoriesBS)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mDescriptionTextEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // mCancelButton
      // 
      this.mCancelButton.Location = new System.Drawing.Point(271, 99);
      this.mCancelButton.Name = "mCancelButton";
      this.mCancelButton.Size = new System.Drawing.Size(75, 23);
      this.mCancelButton.TabIndex = 21;
      this.mCancelButton.Text = "Close";
      this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
      // 
      // mSaveButton
      // 
      this.mSaveButton.Location = new System.Drawing.Point(99, 99);
      this.mSaveButton.Name = "mSaveButton";
      this.mSaveButton.Size = new System.Drawing.Size(87, 23);
      this.mSaveButton.TabIndex = 20;
      this.mSaveButton.Text = "Save";
      this.mSaveButton.Click += new System.EventHandler(this.mSaveButton_Click);
      // 
      // mCategoryLookUpEdit
      // 
      this.mCategoryLookUpEdit.Location = new System.Drawing.Point(146, 57);
      this.mCategoryLookUpEdit.Name = "mCategoryLookUpEdit";
      this.mCategoryLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.mCategoryLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Category Name"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DepartmentName", "Department Name")});
      this.mCategoryLookUpEdit.Properties.DataSource = this.mCategoriesBS;
      this.mCategoryLookUpEdit.Properties.DisplayMember = "Description";
      this.mCategoryLookUpEdit.Properties.ValueMember = "CategoryCode";
      this.mCategoryLookUpEdit.Size = new System.Drawing.Size(266, 20);
      this.mCategoryLookUpEdit.TabIndex = 19;
      // 
      // mCategoriesBS
      // 
      this.mCategoriesBS.DataSource = typeof(Model.Categories);
      // 
      // mDepartmentsLabelControl
      // 
      this.mDepartmentsLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.mDepartmentsLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.mDepartmentsLabelControl.Location = new System.Drawing.Point(42, 57);
      this.mDepartmentsLabelControl.Name = "mDepartmentsLabelControl";
      this.mDepartmentsLabelControl.Size = new System.Drawing.Size(100, 20);
      this.mDepartmentsLabelControl.TabIndex = 18;
      this.mDepartmentsLabelControl.Text = "Category";
      // 
      // mDescriptionTextEdit
      // 
      this.mDescriptionTextEdit.Location = new System.Drawing.Point(146, 33);
      this.mDescriptionTextEdit.Name = "mDescriptionTextEdit";
      this.mDescriptionTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.mDescriptionTextEdit.Properties.Appearance.Options.UseFont = true;
      this.mDescriptionTextEdit.Size = new System.Drawing.Size(266, 20);
      this.mDescriptionTextEdit.TabIndex = 17;
      // 
      // mDescriptionLabelControl
      // 
      this.mDescriptionLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.mDescriptionLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.mDescriptionLabelControl.Location = new System.Drawing.Point(42, 33);
      this.mDescriptionLabelControl.Name = "mDescriptionLabelControl";
      this.mDescriptionLabelControl.Size = new System.Drawing.Size(100, 20);
      this.mDescriptionLabelControl.TabIndex = 16;
      this.mDescriptionLabelControl.Text = "Subcategory:";
      // 
      // xSubCategoryEditForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(465, 156);
      this.Controls.Add(this.mCancelButton);
      this.Controls.Add(this.mSaveButton);
      this.Controls.Add(this.mCategoryLookUpEdit);
      this.Controls.Add(this.mDepartmentsLabelControl);
      this.Controls.Add(this.mDescriptionTextEdit);
      this.Controls.Add(this.mDescriptionLabelControl);
      this.Name = "xSubCategoryEditForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "xSubCategoryEditForm";
      this.Load += new System.EventHandler(this.xSubCategoryEditForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.mCategoryLookUpEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mCategoriesBS)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mDescriptionTextEdit.Properties)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
