/*
 * A modal dialog that builds or breaks kits at one store by adjusting per-store on-hand quantities
 * of a kit item and its components. A static entry point creates the form in build or break mode,
 * shows it and disposes it. On load the form fills the store lookup from the persistence manager's
 * cache and reads the kit's component rows. Choosing a store computes the largest allowed kit
 * count, and the action button checks the typed count against it. It then moves stock between the
 * components and the kit, either through a stored-procedure helper or by editing the cached
 * quantity rows directly.
 */
namespace WebOrderModule
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WebOrderModule.Helper_Classes;
    using IdeaBlade.Persistence;
    using IdeaBlade.Persistence.Rdb;
    using Model;
    using IdeaBlade.Util;
    using DevExpress.XtraEditors;
    using System.Collections.Generic;

    public class xInvKitBuildBreak : XtraForm
    {
        private PersistenceManager mPersMgr;
        /// <summary>
        /// The kit item whose components are consumed when building and restored when breaking.
        /// </summary>
        private Inventory mInvItem;
        private EntityList<InvGroup> mInvGroup;
        /// <summary>
        /// Component rows of the kit; each links a component item with the quantity used per kit.
        /// </summary>
        private EntityList<InvKitItems> mInvKitItem;
        /// <summary>
        /// Collects quantity rows created by CreateInvStoreQuantity for stores that had no row for
        /// an item.
        /// </summary>
        private EntityList<InvStoreQuantity> mInvQty;
        private EntityList<Inventory> mKitItems;
        
        /// <summary>
        /// True selects build mode and false selects break mode; it picks the label texts, the
        /// max-count check and the stock operation.
        /// </summary>
        private bool mIsBuild = false;

        public xInvKitBuildBreak(PersistenceManager pPersMgr, Inventory pInvItem, bool isBuild)
        {
            this.InitializeComponent();
            // Replaces the designer's caption with the configured program name, so it must follow
            // InitializeComponent.
            this.Text = Settings.ProgramSettings.Default.ProgramName;
            mPersMgr = pPersMgr;
            mInvItem = pInvItem;
            mIsBuild = isBuild;
        }

        public static bool BuildKits(PersistenceManager pPersMgr, Inventory pInvItem)
        {
            xInvKitBuildBreak lResult = new xInvKitBuildBreak(pPersMgr, pInvItem, true);
            // Blocks until the form closes; the true returned below does not depend on what the
            // user chose.
            lResult.ShowDialog();
            lResult.Dispose();

            return true;
        }

        public static bool BreakKits(PersistenceManager pPersMgr, Inventory pInvItem)
        {
            xInvKitBuildBreak lResult = new xInvKitBuildBreak(pPersMgr, pInvItem, false);
            lResult.ShowDialog();
            lResult.Dispose();

            return true;
        }

        private void xInvKitBuildBreak_Load(object sender, EventArgs e)
        {
            // ConfigureBindingSources must run first because LoadData calls ReplaceRange on the
            // lists it creates.
            this.ConfigureBindingSources();
            this.LoadData();
            if (mIsBuild)
                SetupFormBuild();
            else
                SetupFormBreak();
        }

        private void ConfigureBindingSources()
        {
            mInvGroup = new EntityList<InvGroup>();
            this.mInvGroupBS.DataSource = mInvGroup;

            mInvKitItem = new EntityList<InvKitItems>();
            mInvQty = new EntityList<InvStoreQuantity>();
            mKitItems = new EntityList<Inventory>();
        }

        private void LoadData()
        {
            // CacheOnly queries read only entities already in the persistence manager's cache, so
            // only stores loaded earlier for this company appear.
            RdbQuery lRdbQ = new RdbQuery(typeof(InvGroup));
            lRdbQ.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
            mInvGroup.ReplaceRange(mPersMgr.GetEntities<InvGroup>(lRdbQ, QueryStrategy.CacheOnly));

            // Copies the kit's component rows so later loops do not walk the navigation collection
            // directly.
            mInvKitItem.ReplaceRange(mInvItem.InvKitItemses);

            foreach (InvKitItems lKItem in this.mInvKitItem)
            {
                mKitItems.Add(lKItem.Inventory_1);
            }
        }

        private void SetupFormBuild()
        {
            labelControl1.Text = "Number of Kits this store can build:";
            labelControl2.Text = "Build how many Kits?";
        }

        private void SetupFormBreak()
        {
            labelControl1.Text = "Number of Kits at this store:";
            labelControl2.Text = "Break how many Kits?";
        }

        /// <summary>
        /// Recomputes the maximum kit count each time a different store is selected.
        /// </summary>
        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (mIsBuild)
                this.CheckBuildKits();
            else
                this.CheckBreakKits();
        }

        private void CheckBuildKits()
        {
            if (lookUpEdit1.EditValue != null)
            {
                // No ValueMember is set on the lookup, so EditValue holds the whole InvGroup
                // entity, which makes this cast valid.
                InvGroup lIG = (InvGroup)lookUpEdit1.EditValue;
                // Starts at the largest value so the first component's count always becomes the
                // running minimum; a kit with no components leaves this value and it is shown as
                // is.
                Int64 lNew = Int64.MaxValue;

                foreach (InvKitItems lKItem in mInvKitItem)
                {
                    Inventory lInv = lKItem.Inventory_1;
                    EntityList<InvStoreQuantity> lQty = new EntityList<InvStoreQuantity>();
                    RdbQuery lRDB = new RdbQuery(typeof(InvStoreQuantity));

                    lRDB.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
                    lRDB.AddClause("ItemNum", EntityQueryOp.EQ, lInv.ItemNum);
                    lRDB.AddClause("InvGroupId", EntityQueryOp.EQ, lIG.InvGroupId);
                    lQty.ReplaceRange(mPersMgr.GetEntities<InvStoreQuantity>(lRDB, QueryStrategy.CacheOnly));

                    if (lQty.Count > 0)
                    {
                        // Uses the first matching row's on-hand quantity for this component at
                        // this store.
                        Int64 lMax = cConvert.ToInt64(lQty[0].LocationOHQty);

                        // Integer division gives whole kits only: with 7 on hand and 2 per kit
                        // this component allows 3 kits, and the smallest such value over all
                        // components is the result.
                        Int64 lValue = lMax / cConvert.ToInt64(lKItem.Quantity);
                        
                        if (lValue < lNew)
                            lNew = lValue;
                    }
                    else
                    {
                        // A component with no quantity row at this store means no kits can be
                        // built; the -1 marker stops the loop and the label shows 0.
                        lNew = -1;
                        break;
                    }
                }

                if (lNew >= 0)
                {
                    mMaxCount_Label.Text = lNew.ToString();
                }
                else
                {
                    mMaxCount_Label.Text = "0";
                }
            }
            else
            {
                mMaxCount_Label.Text = "0";
            }
        }

        private void CheckBreakKits()
        {
            // When no store is selected the label keeps its previous text.
            if (lookUpEdit1.EditValue != null)
            {
                InvGroup lIG = (InvGroup)lookUpEdit1.EditValue;
                EntityList<InvStoreQuantity> lQty = new EntityList<InvStoreQuantity>();
                RdbQuery lRDB = new RdbQuery(typeof(InvStoreQuantity));

                lRDB.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
                lRDB.AddClause("ItemNum", EntityQueryOp.EQ, mInvItem.ItemNum);
                lRDB.AddClause("InvGroupId", EntityQueryOp.EQ, lIG.InvGroupId);
                lQty.ReplaceRange(mPersMgr.GetEntities<InvStoreQuantity>(lRDB, QueryStrategy.CacheOnly));

                if (lQty.Count > 0)
                {
                    // In break mode the maximum is the kit item's own on-hand quantity at the
                    // store.
                    mMaxCount_Label.Text = cConvert.ToInt64(lQty[0].LocationOHQty).ToString();
                }
                else
                {
                    mMaxCount_Label.Text = "0";
                }
            }
        }

        private void mCancelButton_Click(object sender, EventArgs e)
        {
           this.Close();
        }

        private void mBuildButton_Click(object sender, EventArgs e)
        {
            // The button reads "Build" in both modes; the mode flag alone chooses the operation.
            if (mIsBuild)
                this.BuildKits();
            else
                this.BreakKits();

           // The form closes after the chosen operation whether or not the typed count passed its
           // check.
           this.Close();
        }

        private void BuildKits()
        {
            if (lookUpEdit1.EditValue != null)
            {
                InvGroup lIG = (InvGroup)lookUpEdit1.EditValue;
                // The maximum is read back from the label set by the last store selection, so it
                // reflects stock at that moment rather than a fresh query.
                Int64 lMax = cConvert.ToInt64(mMaxCount_Label.Text);
                Int64 lQty = cConvert.ToInt64(mKitQty_TE.Text);

                // Accepts counts from 0 up to the shown maximum; any other count only resets the
                // text box and changes no stock.
                if (lQty >= 0 && lQty <= lMax)
                {
                    //First, remove the components from the store
                    foreach (InvKitItems lKItem in mInvKitItem)
                    {
                        Inventory lInv = lKItem.Inventory_1;
                        EntityList<InvStoreQuantity> lInvQty = new EntityList<InvStoreQuantity>();
                        RdbQuery lRDB = new RdbQuery(typeof(InvStoreQuantity));

                        lRDB.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
                        lRDB.AddClause("ItemNum", EntityQueryOp.EQ, lInv.ItemNum);
                        lRDB.AddClause("InvGroupId", EntityQueryOp.EQ, lIG.InvGroupId);
                        lInvQty.ReplaceRange(mPersMgr.GetEntities<InvStoreQuantity>(lRDB, QueryStrategy.CacheOnly));

                        if (lInvQty.Count > 0)
                        {
                            // Stock to remove is the per-kit quantity times the kit count: 2 per
                            // kit and 3 kits removes 6.
                            Int64 lValue = cConvert.ToInt64(lKItem.Quantity) * lQty;
                            if (cProgramSetting.QtyUpdateStoredProc)
                            {
                                // With the stored-procedure setting on, the change is passed as a
                                // negative delta tagged with the operation name instead of editing
                                // the cached row.
                                cQtyUpdate.UpdateQty(mPersMgr, lInv.ItemNum, lIG.InvGroupId, 0 - lValue, "BuildKits", "BuildKits");
                            }
                            else
                            {
                                // Components without a quantity row at this store are skipped
                                // here.
                                lInvQty[0].LocationOHQty = cConvert.ToInt64(lInvQty[0].LocationOHQty) - lValue;
                            }
                        }
                    }
                    //Next, add the item to the store
                    EntityList<InvStoreQuantity> lInvQty2 = new EntityList<InvStoreQuantity>();
                    RdbQuery lRDB2 = new RdbQuery(typeof(InvStoreQuantity));

                    lRDB2.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
                    lRDB2.AddClause("ItemNum", EntityQueryOp.EQ, mInvItem.ItemNum);
                    lRDB2.AddClause("InvGroupId", EntityQueryOp.EQ, lIG.InvGroupId);
                    // After all components are reduced, the kit item's own quantity at the store
                    // is looked up to add the built kits.
                    lInvQty2.ReplaceRange(mPersMgr.GetEntities<InvStoreQuantity>(lRDB2, QueryStrategy.CacheOnly));

                    if (lInvQty2.Count > 0)
                    {
                        if (cProgramSetting.QtyUpdateStoredProc)
                        {
                            cQtyUpdate.UpdateQty(mPersMgr, mInvItem.ItemNum, lIG.InvGroupId, lQty, "BuildKits", "BuildKits");
                        }
                        else
                        {
                            lInvQty2[0].LocationOHQty = cConvert.ToInt64(lInvQty2[0].LocationOHQty) + lQty;
                        }
                    }
                    else
                    {
                        // No existing row for the kit at this store, so a new row starts with the
                        // built count as its quantity.
                        this.CreateInvStoreQuantity(lIG, lQty, mInvItem.ItemNum);
                    }
                }
                else
                {
                    mKitQty_TE.Text = "0";
                }
            }
        }

        private void BreakKits()
        {
            if (lookUpEdit1.EditValue != null)
            {
                InvGroup lIG = (InvGroup)lookUpEdit1.EditValue;
                Int64 lMax = cConvert.ToInt64(mMaxCount_Label.Text);
                Int64 lQty = cConvert.ToInt64(mKitQty_TE.Text);

                if (lQty >= 0 && lQty <= lMax)
                {
                    //First, add the items used to create the Kit back to the store
                    foreach (InvKitItems lKItem in mInvKitItem)
                    {
                        Inventory lInv = lKItem.Inventory_1;
                        EntityList<InvStoreQuantity> lInvQty = new EntityList<InvStoreQuantity>();
                        RdbQuery lRDB = new RdbQuery(typeof(InvStoreQuantity));

                        lRDB.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
                        lRDB.AddClause("ItemNum", EntityQueryOp.EQ, lInv.ItemNum);
                        lRDB.AddClause("InvGroupId", EntityQueryOp.EQ, lIG.InvGroupId);
                        lInvQty.ReplaceRange(mPersMgr.GetEntities<InvStoreQuantity>(lRDB, QueryStrategy.CacheOnly));

                        // Computed before the row check because the same amount is used either to
                        // add to an existing row or to seed a new one.
                        Int64 lValue = cConvert.ToInt64(lKItem.Quantity) * lQty;
                        if (lInvQty.Count > 0)
                        {
                            if (cProgramSetting.QtyUpdateStoredProc)
                            {
                                cQtyUpdate.UpdateQty(mPersMgr, lInv.ItemNum, lIG.InvGroupId, lValue, "BreakKits", "BreakKits");
                            }
                            else
                                lInvQty[0].LocationOHQty = cConvert.ToInt64(lInvQty[0].LocationOHQty) + lValue;
                        }
                        else
                        {
                            // A component with no row at this store gets a new row holding the
                            // returned amount.
                            this.CreateInvStoreQuantity(lIG, lValue, lInv.ItemNum);
                        }
                    }
                    //Next, remove the Kit from the store
                    EntityList<InvStoreQuantity> lInvQty2 = new EntityList<InvStoreQuantity>();
                    RdbQuery lRDB2 = new RdbQuery(typeof(InvStoreQuantity));

                    lRDB2.AddClause("CompanyCode", EntityQueryOp.EQ, CommonUser.CurrentUser.CompanyCode);
                    lRDB2.AddClause("ItemNum", EntityQueryOp.EQ, mInvItem.ItemNum);
                    lRDB2.AddClause("InvGroupId", EntityQueryOp.EQ, lIG.InvGroupId);
                    lInvQty2.ReplaceRange(mPersMgr.GetEntities<InvStoreQuantity>(lRDB2, QueryStrategy.CacheOnly));

                    if (lInvQty2.Count > 0)
                    {
                        if (cProgramSetting.QtyUpdateStoredProc)
                        {
                            // The kit count is passed as a negative delta to take the broken kits
                            // out of the store's stock.
                            cQtyUpdate.UpdateQty(mPersMgr, mInvItem.ItemNum, lIG.InvGroupId, 0 - lQty, "BreakKits", "BreakKits");
                        }
                        else
                            lInvQty2[0].LocationOHQty = cConvert.ToInt64(lInvQty2[0].LocationOHQty) - lQty;
                    }
                    else
                    {
                        this.CreateInvStoreQuantity(lIG, lQty, mInvItem.ItemNum);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new store quantity row for the given item at the group's first company
        /// location, with pKitQty as its starting quantity, and keeps it in mInvQty; the form calls
        /// no save itself, so the new entity is left in the persistence manager.
        /// </summary>
        private void CreateInvStoreQuantity(InvGroup pInvGroup, Int64 pKitQty, Int64 pItemNum)
        {
            // Guards against use before Load has run ConfigureBindingSources, which creates
            // mInvQty.
            if (this.mInvQty == null)
            {
                this.ConfigureBindingSources();
            }
            // The location comes from the first entry of the group's CompanyLocations, so the
            // group needs at least one location.
            InvStoreQuantity lForce = InvStoreQuantity.Create(mPersMgr, pInvGroup.CompanyLocations[0].LocationId, pInvGroup.InvGroupId, pItemNum, pKitQty, cConvert.ToInt64(CommonUser.CurrentUser.CompanyCode), 0, 0, false);
          
            this.mInvQty.Add(lForce);
        }

        // Method overrides
        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components such as the binding source before the base form
            // disposes its controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.mInvGroupBS = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.mMaxCount_Label = new DevExpress.XtraEditors.LabelControl();
            this.mKitQty_TE = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.mCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.mBuildButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvGroupBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mKitQty_TE.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // lookUpEdit1
            //
            this.lookUpEdit1.Location = new System.Drawing.Point(47, 67);
            this.lookUpEdit1.Name = "lookUpEdit1";
            this.lookUpEdit1.Properties.Appearance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lookUpEdit1.Properties.Appearance.Options.UseFont = true;
            this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", 100, "Store Name"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Address1", 100, "Address"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CityStateZip", 100, "City State Zip")});
            this.lookUpEdit1.Properties.DataSource = this.mInvGroupBS;
            this.lookUpEdit1.Properties.DisplayMember = "DisplayName";
            this.lookUpEdit1.Properties.NullText = "[No Store Selected]";
            this.lookUpEdit1.Properties.PopupFormMinSize = new System.Drawing.Size(400, 200);
            this.lookUpEdit1.Size = new System.Drawing.Size(207, 20);
            this.lookUpEdit1.TabIndex = 0;
            this.lookUpEdit1.EditValueChanged += new System.EventHandler(this.lookUpEdit1_EditValueChanged);
            //
            // mInvGroupBS
            //
            this.mInvGroupBS.DataSource = typeof(Model.InvGroup);
            //
            // labelControl1
            //
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl1.Location = new System.Drawing.Point(12, 131);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(182, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Number of Kits this store can build:";
            //
            // mMaxCount_Label
            //
            this.mMaxCount_Label.Appearance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mMaxCount_Label.Appearance.Options.UseFont = true;
            this.mMaxCount_Label.Location = new System.Drawing.Point(200, 131);
            this.mMaxCount_Label.Name = "mMaxCount_Label";
            this.mMaxCount_Label.Size = new System.Drawing.Size(6, 14);
            this.mMaxCount_Label.TabIndex = 2;
            this.mMaxCount_Label.Text = "0";
            //
            // mKitQty_TE
            //
            this.mKitQty_TE.Location = new System.Drawing.Point(154, 179);
            this.mKitQty_TE.Name = "mKitQty_TE";
            this.mKitQty_TE.Properties.Appearance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mKitQty_TE.Properties.Appearance.Options.UseFont = true;
            this.mKitQty_TE.Size = new System.Drawing.Size(100, 20);
            this.mKitQty_TE.TabIndex = 3;
            //
            // labelControl2
            //
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl2.Location = new System.Drawing.Point(12, 182);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(136, 17);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Build how many Kits?";
            //
            // mCancelButton
            //
            this.mCancelButton.Location = new System.Drawing.Point(154, 225);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(100, 47);
            this.mCancelButton.TabIndex = 5;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
            //
            // mBuildButton
            //
            this.mBuildButton.Location = new System.Drawing.Point(48, 225);
            this.mBuildButton.Name = "mBuildButton";
            this.mBuildButton.Size = new System.Drawing.Size(100, 47);
            this.mBuildButton.TabIndex = 6;
            this.mBuildButton.Text = "Build";
            this.mBuildButton.Click += new System.EventHandler(this.mBuildButton_Click);
            //
            // labelControl3
            //
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(48, 47);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(62, 14);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = "Select Store:";
            //
            // xInvKitBuildBreak
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 305);
            this.ControlBox = false;
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.mBuildButton);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.mKitQty_TE);
            this.Controls.Add(this.mMaxCount_Label);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lookUpEdit1);
            this.Name = "xInvKitBuildBreak";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xInvKitBuildBreak";
            this.Load += new System.EventHandler(this.xInvKitBuildBreak_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInvGroupBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mKitQty_TE.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
       
        /// <summary>
        /// Store picker whose list comes from mInvGroupBS and shows name, address and city columns;
        /// its selection drives both the max-count check and the stock changes.
        /// </summary>
        private LookUpEdit lookUpEdit1;
        private LabelControl labelControl1;
        /// <summary>
        /// Holds the computed maximum kit count as text, which BuildKits and BreakKits parse back
        /// to validate the typed count.
        /// </summary>
        private LabelControl mMaxCount_Label;
        private TextEdit mKitQty_TE;
        private LabelControl labelControl2;
        private SimpleButton mCancelButton;
        private SimpleButton mBuildButton;
        private LabelControl labelControl3;
        private IContainer components = null;
        private BindingSource mInvGroupBS;
       
    }
}
