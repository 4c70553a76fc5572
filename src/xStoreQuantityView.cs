/*
 * Shows a modal pivot of item quantities per store, colours each quantity cell against the
 * quantity an order line requires, and returns the ID of the store the user picks. ShowForm builds
 * the form from the assigned rows and required lines, shows it modally, disposes it and returns
 * the static storeID. Load binds the rows to the binding source that feeds the pivot and resets
 * storeID to -1. Clicking a store value and confirming writes that store's ID and closes the
 * dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Drawing.Drawing2D;
using System.Drawing;
using DevExpress.XtraPivotGrid;
using WebOrderModule.Helper_Classes;

namespace WebOrderModule
{
    public class xStoreQuantityView : DevExpress.XtraEditors.XtraForm
    {
        #region Variables
        /// <summary>
        /// Static, so ShowForm can still read it after disposing the form. It is shared by every
        /// instance, and -1 means no store was chosen.
        /// </summary>
        private static long                    storeID           = -1;
        private List<cWebOrderAssigned>        listItemData      = null;
        private List<cLineItem>                listRequiredData  = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Only keeps the lists here. They are bound to the grid in the Load handler.
        /// </summary>
        public xStoreQuantityView(List<cWebOrderAssigned> pData, List<cLineItem> pRequired)
        {
            InitializeComponent();
            listItemData     = pData;
            listRequiredData = pRequired;
        }
        #endregion

        #region Events
        #region Form Load
        private void xStoreQuantityView_Load(object sender, EventArgs e)
        {
            this.Text                              = "Item Availability";
            this.mStoreItemBS.DataSource           = listItemData;
            // Clears any pick left by an earlier ShowForm call, so closing without choosing
            // returns -1.
            storeID                                = -1;
        }
        #endregion
        #endregion

        #region Methods
        #region Show Form
        /// <summary>
        /// Blocks until the dialog closes. It returns -1 unless a store was confirmed.
        /// </summary>
        public static long ShowForm(List<cWebOrderAssigned> pData, List<cLineItem> pRequired)
        {
            xStoreQuantityView fStoreQtyView = new xStoreQuantityView(pData, pRequired);
            fStoreQtyView.ShowDialog();
            // The chosen ID survives disposal because it lives in a static field.
            fStoreQtyView.Dispose();
            return storeID;
        }
        #endregion
        #endregion

        #region Control Events

        private void pivotGridControl1_CustomDrawCell(object sender, PivotCustomDrawCellEventArgs e)
        {
            
            // Convert.ToInt64 turns a null cell value into 0, so an empty cell counts as no stock.
            long count = Convert.ToInt64(e.Value);

            // The row's item, found by its name and Sku among the picker rows, gives the required
            // line. Total rows have no item and are always drawn green.
            cWebOrderAssigned rowItem = listItemData.Find(d => Equals(d.ItemName, e.GetFieldValue(fieldItem)) && Equals(d.Sku, e.GetFieldValue(fieldSku)));
            // The first line item with the same ItemNum supplies the required quantity. With no
            // match, required stays null and the cell falls through to green.
            cLineItem required = rowItem == null ? null : listRequiredData.Find(l => l.ItemNum == rowItem.ItemNum);
            if (required != null)
            {
                // With a required Qty of 5, a count of 3 paints red, while 5 or more paints green.
                if (count < required.Qty)
                {
                    e.GraphicsCache.FillRectangle(new LinearGradientBrush(e.Bounds, Color.Red, Color.Red, LinearGradientMode.Vertical), e.Bounds);
                    // The text is drawn into a rectangle inset 3 pixels on every side of the cell.
                    Rectangle rect = Rectangle.Inflate(e.Bounds, -3, -3);
                    e.GraphicsCache.FillRectangle(new LinearGradientBrush(e.Bounds, Color.Red, Color.Red, LinearGradientMode.Vertical), rect);
                    e.GraphicsCache.DrawString(e.DisplayText, e.Appearance.Font, new SolidBrush(Color.White), rect, e.Appearance.GetStringFormat());
                }
                else
                {
                    e.GraphicsCache.FillRectangle(new LinearGradientBrush(e.Bounds, Color.Green, Color.Green, LinearGradientMode.Vertical), e.Bounds);
                    Rectangle rect = Rectangle.Inflate(e.Bounds, -3, -3);
                    e.GraphicsCache.FillRectangle(new LinearGradientBrush(e.Bounds, Color.Green, Color.Green, LinearGradientMode.Vertical), rect);
                    e.GraphicsCache.DrawString(e.DisplayText, e.Appearance.Font, new SolidBrush(Color.White), rect, e.Appearance.GetStringFormat());
                }
            }
            else
            {
                e.GraphicsCache.FillRectangle(new LinearGradientBrush(e.Bounds, Color.Green, Color.Green, LinearGradientMode.Vertical), e.Bounds);
                Rectangle rect = Rectangle.Inflate(e.Bounds, -3, -3);
                e.GraphicsCache.FillRectangle(new LinearGradientBrush(e.Bounds, Color.Green, Color.Green, LinearGradientMode.Vertical), rect);
                e.GraphicsCache.DrawString(e.DisplayText, e.Appearance.Font, new SolidBrush(Color.White), rect, e.Appearance.GetStringFormat());
            }
            // Stops the grid from drawing its default cell over the custom painting.
            e.Handled = true;
        }

        private void pivotGridControl1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                PivotGridControl grid    = sender as PivotGridControl;
                PivotGridHitInfo dataInfo = grid.CalcHitInfo(e.Location);
                // Only clicks on a field value, a row or column heading, go on. Clicks on data
                // cells and empty space are ignored.
                if (dataInfo.HitTest != PivotGridHitTest.Value) return;
                PivotGridField field = dataInfo.ValueInfo.Field;
                // Item and Sku headings are ignored, so only a store column heading can assign
                // orders.
                if (field != fieldStore)
                    return;
                string storeName = dataInfo.ValueInfo.Value.ToString();
                DialogResult res = XtraMessageBox.Show("Are you sure that you want to assign orders to " + storeName + "?", "Confirmation", MessageBoxButtons.OKCancel);
                if (res == System.Windows.Forms.DialogResult.OK)
                {
                    Predicate<cWebOrderAssigned> match = delegate(cWebOrderAssigned pData) { return pData.StoreName == storeName; };
                    List<cWebOrderAssigned> listItemDatatemp = listItemData.FindAll(match);
                    // Takes the ID from the first row with that store name.
                    storeID = listItemDatatemp[0].StoreID;
                    // Setting DialogResult closes the modal dialog, so ShowDialog in ShowForm
                    // returns.
                    this.DialogResult               = System.Windows.Forms.DialogResult.OK;
                }
            }
            catch (System.Exception ex)
            {
                // Any error is shown with its stack trace, and storeID keeps its earlier value.
                XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource mStoreItemBS;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldItem;
        private DevExpress.XtraPivotGrid.PivotGridField fieldStore;
        private DevExpress.XtraPivotGrid.PivotGridField fieldQuantity;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSku;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.fieldItem = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldStore = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldQuantity = new DevExpress.XtraPivotGrid.PivotGridField();
            this.mStoreItemBS = new System.Windows.Forms.BindingSource(this.components);
            this.fieldSku = new DevExpress.XtraPivotGrid.PivotGridField();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStoreItemBS)).BeginInit();
            this.SuspendLayout();
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.DataSource = this.mStoreItemBS;
            this.pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.fieldItem,
            this.fieldStore,
            this.fieldQuantity,
            this.fieldSku});
            this.pivotGridControl1.Location = new System.Drawing.Point(12, 12);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.OptionsView.ShowColumnGrandTotalHeader = false;
            this.pivotGridControl1.OptionsView.ShowColumnGrandTotals = false;
            this.pivotGridControl1.OptionsView.ShowColumnTotals = false;
            this.pivotGridControl1.OptionsView.ShowRowGrandTotalHeader = false;
            this.pivotGridControl1.OptionsView.ShowRowGrandTotals = false;
            this.pivotGridControl1.OptionsView.ShowRowTotals = false;
            this.pivotGridControl1.Size = new System.Drawing.Size(960, 525);
            this.pivotGridControl1.TabIndex = 0;
            this.pivotGridControl1.CustomDrawCell += new DevExpress.XtraPivotGrid.PivotCustomDrawCellEventHandler(this.pivotGridControl1_CustomDrawCell);
            this.pivotGridControl1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pivotGridControl1_MouseClick);
            // 
            // fieldItem
            // 
            this.fieldItem.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldItem.AreaIndex = 1;
            this.fieldItem.Caption = "Item";
            this.fieldItem.FieldName = "ItemName";
            this.fieldItem.Name = "fieldItem";
            // 
            // fieldStore
            // 
            this.fieldStore.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldStore.AreaIndex = 0;
            this.fieldStore.FieldName = "StoreName";
            this.fieldStore.Name = "fieldStore";
            // 
            // fieldQuantity
            // 
            this.fieldQuantity.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldQuantity.AreaIndex = 0;
            this.fieldQuantity.FieldName = "ItemQty";
            this.fieldQuantity.Name = "fieldQuantity";
            // 
            // mStoreItemBS
            // 
            this.mStoreItemBS.DataSource = typeof(WebOrderModule.Helper_Classes.cWebOrderAssigned);
            // 
            // fieldSku
            // 
            this.fieldSku.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldSku.AreaIndex = 0;
            this.fieldSku.FieldName = "Sku";
            this.fieldSku.Name = "fieldSku";
            this.fieldSku.Options.AllowEdit = false;
            // 
            // xStoreQuantityView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 549);
            this.Controls.Add(this.pivotGridControl1);
            this.Name = "xStoreQuantityView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xStoreQuantityView";
            this.Load += new System.EventHandler(this.xStoreQuantityView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStoreItemBS)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
