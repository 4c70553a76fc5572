/*
 * Lists categories in gridView1 and subcategories in gridView2, each fed through a binding source
 * from an entity list this control owns. LoadData fills both lists from queries limited by
 * cPersistenceHelper.CompanyCodeClause. The add and edit buttons open xSubCategoryEditForm, then
 * call LoadData to reread what the form saved.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using DevExpress.XtraEditors;
using Model;

namespace WebOrderModule
{
    /// <summary>
    /// Categories tab: the company's categories, and their subcategories grouped by category;
    /// subcategories are added and edited through xSubCategoryEditForm.
    /// </summary>
    public partial class xCategoryUC : XtraUserControl
    {
        private PersistenceManager mPersMgr;
        private EntityList<Categories> mCategories;
        private EntityList<SubCategory> mSubCategories;

        public xCategoryUC(PersistenceManager pPersMgr)
        {
            InitializeComponent();
            mPersMgr = pPersMgr;
            mCategories = new EntityList<Categories>();
            mSubCategories = new EntityList<SubCategory>();
            // The binding sources are set once here, and LoadData refills these same list objects,
            // so the bindings never need resetting.
            mCategoriesBS.DataSource = mCategories;
            mSubCategoryBS.DataSource = mSubCategories;
        }

        public void LoadData()
        {
            RdbQuery q = new RdbQuery(typeof(Categories));
            q.AddClause(Helper_Classes.cPersistenceHelper.CompanyCodeClause);
            mCategories.ReplaceRange(mPersMgr.GetEntities<Categories>(q));

            RdbQuery qs = new RdbQuery(typeof(SubCategory));
            qs.AddClause(Helper_Classes.cPersistenceHelper.CompanyCodeClause);
            mSubCategories.ReplaceRange(mPersMgr.GetEntities<SubCategory>(qs));
            gridView1.RefreshData();
            gridView2.RefreshData();
        }

        private void mAddSubButton_Click(object sender, EventArgs e)
        {
            // Passes no subcategory and true, where the edit button passes the focused one and
            // false; a null company code is sent as 0.
            xSubCategoryEditForm.ShowForm(mPersMgr, CommonUser.CurrentUser.CompanyCode ?? 0, null, true);
            LoadData();
        }

        private void mEditSubButton_Click(object sender, EventArgs e)
        {
            int i = gridView2.GetDataSourceRowIndex(gridView2.FocusedRowHandle);
            // A focused row that maps outside mSubCategories, such as index -1 when the grid is
            // empty, makes the click do nothing.
            if (i < 0 || i >= mSubCategories.Count) return;
            xSubCategoryEditForm.ShowForm(mPersMgr, CommonUser.CurrentUser.CompanyCode ?? 0, mSubCategories[i], false);
            LoadData();
        }
    }
}
