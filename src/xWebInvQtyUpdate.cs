/*
 * Asks the user to confirm, then pushes on-hand inventory quantities to the configured web store.
 * Loading the form reads the company's web-related inventory records from the persistence
 * manager's cache into entity lists. Continue dispatches on the configured web API name. For
 * Api2Cart, each item is sent through the shared a2cInterface, with timing logged. For
 * AspDotNetStorefront, store quantities are summed per web field and sent in XML batches to the
 * import web service. The batch buffer is a form field shared by the fill loops and the send
 * methods, so each batch must be sent before the buffer is cleared.
 */
namespace WebOrderModule {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using IdeaBlade.Persistence;
    using IdeaBlade.Persistence.Rdb;
    using IdeaBlade.Util;

    using DevExpress.XtraEditors;
    using DevExpress.XtraRichEdit.API.Word;

    using Model;

    using WebOrderModule.Api2Cart;
    using WebOrderModule.Helper_Classes;
    using WebOrderModule.Settings;

    public class xWebInvQtyUpdate : DevExpress.XtraEditors.XtraForm {
        #region private variables
        /// <summary>
        /// Supplied by the caller; every query in this form runs against it.
        /// </summary>
        private PersistenceManager mPersMgr;

        /// <summary>
        /// Inventory groups flagged as web inventory; used only to choose which store quantity rows
        /// are loaded.
        /// </summary>
        private EntityList<InvGroup> mWebInvs;
        private EntityList<Inventory> mInventory;
        private EntityList<InvWebField> mInvWebField;

        /// <summary>
        /// Distinct web fields whose summed quantities are to be sent, each added once.
        /// </summary>
        private EntityList<InvWebField> mInvWebTemp;
        /// <summary>
        /// Current outgoing batch; the XML send methods read it directly rather than taking a
        /// parameter.
        /// </summary>
        private EntityList<InvWebField> mInvWebBuffer;

        /// <summary>
        /// Store quantity rows for the web inventory groups only, so only those locations count
        /// toward a web total.
        /// </summary>
        private EntityList<InvStoreQuantity> mInvStoreQty;

        private DevExpress.XtraEditors.SimpleButton mContinueButton;
        private DevExpress.XtraEditors.SimpleButton mCancelButton;
        private LabelControl labelControl1;
        private System.ComponentModel.IContainer components = null;

        #endregion private variables
        #region constructors/destructors
        public xWebInvQtyUpdate(PersistenceManager pPersMgr) {
            this.InitializeComponent();

            // Set after InitializeComponent so it replaces the designer's caption.
            this.Text = ProgramSettings.Default.ProgramName;

            this.mPersMgr = pPersMgr;
        }
        #endregion constructors/destructors

        public static void ShowForm(PersistenceManager pPersMgr) {
            // Both operands are plain booleans, so the dialog opens when either setting is on;
            // otherwise nothing is shown.
            if (WsiSettings.Default.EnableUpdateQtyQuery | WsiSettings.Default.a2cUpdateQty) {
                xWebInvQtyUpdate Form = new xWebInvQtyUpdate(pPersMgr);
                Form.ShowDialog();
                Form.Dispose();
            }
        }

        private void xWebInvQtyUpdate_Load(object sender, EventArgs e) {
            // The lists must exist before LoadData, which fills them with ReplaceRange and
            // AddRange.
            this.ConfigureBindingSources();
            this.LoadData();
        }

        private void ConfigureBindingSources() {
            this.mWebInvs = new EntityList<InvGroup>();
            this.mInventory = new EntityList<Inventory>();
            this.mInvWebField = new EntityList<InvWebField>();

            this.mInvWebTemp = new EntityList<InvWebField>();
            this.mInvWebBuffer = new EntityList<InvWebField>();

            this.mInvStoreQty = new EntityList<InvStoreQuantity>();
        }

        /// <summary>
        /// Every query uses QueryStrategy.CacheOnly, so only entities already held in the
        /// persistence manager's cache are returned.
        /// </summary>
        private void LoadData() {
            RdbQuery WebInvQuery = new RdbQuery(typeof(InvGroup));
            WebInvQuery.AddClause("CompanyCode", EntityQueryOp.EQ, ((EmployeeDataRow)WebOrderModule.CommonUser.CurrentUser).CompanyCode);
            WebInvQuery.AddClause(InvGroupDataRow.IsWebInventoryEntityColumn, EntityQueryOp.EQ, true);
            this.mWebInvs.ReplaceRange(this.mPersMgr.GetEntities<InvGroup>(WebInvQuery, QueryStrategy.CacheOnly));

            // Cleared first because the loop below appends one group's rows at a time.
            this.mInvStoreQty.Clear();
            foreach (var WebInv in this.mWebInvs) {
                RdbQuery InvStoreQuery = new RdbQuery(typeof(InvStoreQuantity));
                InvStoreQuery.AddClause("CompanyCode", EntityQueryOp.EQ, ((EmployeeDataRow)WebOrderModule.CommonUser.CurrentUser).CompanyCode);
                InvStoreQuery.AddClause("InvGroupId", EntityQueryOp.EQ, WebInv.InvGroupId);
                this.mInvStoreQty.AddRange(this.mPersMgr.GetEntities<InvStoreQuantity>(InvStoreQuery, QueryStrategy.CacheOnly));
            }

            RdbQuery InvQuery = new RdbQuery(typeof(Inventory));
            InvQuery.AddClause("CompanyCode", EntityQueryOp.EQ, ((EmployeeDataRow)WebOrderModule.CommonUser.CurrentUser).CompanyCode);
            InvQuery.AddClause("Inactive", EntityQueryOp.EQ, false);
            InvQuery.AddClause("IsWebItem", EntityQueryOp.EQ, true);
            this.mInventory.ReplaceRange(this.mPersMgr.GetEntities<Inventory>(InvQuery, QueryStrategy.CacheOnly));
        
            RdbQuery InvWebQuery = new RdbQuery(typeof(InvWebField));
            InvWebQuery.AddClause("CompanyCode", EntityQueryOp.EQ, ((EmployeeDataRow)WebOrderModule.CommonUser.CurrentUser).CompanyCode);
            this.mInvWebField.ReplaceRange(this.mPersMgr.GetEntities<InvWebField>(InvWebQuery, QueryStrategy.CacheOnly));
        }

        /// <summary>
        /// The form closes once the update returns, whether or not any send succeeded.
        /// </summary>
        private void mContinueButton_Click(object sender, EventArgs e) {
            UpdateWebInvQty();
            this.Close();
        }

        private void mCancelButton_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void UpdateWebInvQty() {
            // Any API name other than the two handled cases falls through and sends nothing.
            switch (cProgramSetting.WebApiName) {
                case "Api2Cart":
                    SendWebQtyUpdate_Api2Cart();
                    break;
                case "AspDotNetStorefront":
                    this.UpdateWebInvQty2();
                    break;
                case "---None":
                    break;
            }

        }

        /// <summary>
        /// Runs only when the Api2Cart quantity setting is on, even if the form was opened because
        /// of the other setting.
        /// </summary>
        private void SendWebQtyUpdate_Api2Cart () {

            if (WsiSettings.Default.a2cUpdateQty) {
                DateTime Start = DateTime.Now;
                DateTime LastLoopTime = DateTime.Now;
                // Resets these two accumulated timing spans so that their logged totals cover this
                // run.
                Api2Cart.a2cInterface.span001 = new TimeSpan();
                Api2Cart.a2cInterface.span002 = new TimeSpan();

                WebOrderModule.Prompts.cProgressBox.Show();
                WebOrderModule.Prompts.cProgressBox.UpdateProgress(0, 1, "Loading Items");

                EntityList<Inventory> ItemList = new EntityList<Inventory>();
                RdbQuery InvQuery = new RdbQuery(typeof(Inventory));
                InvQuery.AddClause("CompanyCode", EntityQueryOp.EQ, ((EmployeeDataRow)WebOrderModule.CommonUser.CurrentUser).CompanyCode);
                // Selects active items that are linked to a web field, without the IsWebItem
                // filter used in LoadData.
                InvQuery.AddClause(InventoryDataRow.InvWebFieldIdEntityColumn, EntityQueryOp.NE, null); 
                InvQuery.AddClause("Inactive", EntityQueryOp.EQ, false); 
                ItemList.ReplaceRange(this.mPersMgr.GetEntities<Inventory>(InvQuery, QueryStrategy.CacheOnly));
                // Each logging call returns a time that becomes the start of the next measured
                // step.
                LastLoopTime = cDebug.log_Api2Cart("Send Qtys To Api2Cart Retrieve Inventory Items", LastLoopTime);

                // Loads web quantities once into the shared interface before the per-item loop,
                // which then uses them.
                Api2Cart.a2cInterface.webQtys = cInventory.get_WebQty_all(mPersMgr);
                LastLoopTime = cDebug.log_Api2Cart("Send Qtys To Api2Cart Retrieve Web Quantities", LastLoopTime);

                int count = 0;
                int queryCount = ItemList.Count;
                int debug_count = 0;

                // Several inventory items can share one web field. A field is recorded only after
                // UpdateItemQty reports success, so a failed send is attempted again when a later
                // item with the same field comes up.
                List<long?> ProcessedItems = new List<long?>();

                foreach (var item in ItemList) {
                    count++;
                    debug_count++;

                    WebOrderModule.Prompts.cProgressBox.UpdateProgress(count, queryCount, "Updating Items");

                    if (!ProcessedItems.Contains(((InventoryDataRow)item).InvWebFieldId)) {
                        var update = Api2Cart.a2cInterface.UpdateItemQty(mPersMgr, item, false);
                        if (update) {
                            ProcessedItems.Add(((InventoryDataRow)item).InvWebFieldId);
                        }
                    }

                    // Logs timing after every tenth item; with 25 items, stats are written after
                    // items 10 and 20, and the final totals below cover all 25.
                    int DebugBatchSize = 10;
                    if (debug_count >= DebugBatchSize) {
                        debug_count = 0;

                        cDebug.log_Api2Cart(String.Format(@"Timing Stats After {0} Items Processed", count));
                        cDebug.log_Api2Cart(@"Send Qtys To Api2Cart get Variant Qty", WebOrderModule.Api2Cart.a2cInterface.span004);
                        cDebug.log_Api2Cart(@"Send Qtys To Api2Cart get Consolidated Qty", WebOrderModule.Api2Cart.a2cInterface.span005);
                        cDebug.log_Api2Cart(@"Send Qtys To Api2Cart VariantId not null", WebOrderModule.Api2Cart.a2cInterface.span001);
                        cDebug.log_Api2Cart(@"Send Qtys To Api2Cart send Qtys to Site", WebOrderModule.Api2Cart.a2cInterface.span002);
                        cDebug.log_Api2Cart(@"Send Qtys To Api2Cart VariantId null", WebOrderModule.Api2Cart.a2cInterface.span003);
                    }
                }

                WebOrderModule.Prompts.cProgressBox.Close();

                cDebug.log_Api2Cart(@"Send Qtys To Api2Cart get Variant Qty", WebOrderModule.Api2Cart.a2cInterface.span004);
                cDebug.log_Api2Cart(@"Send Qtys To Api2Cart get Consolidated Qty", WebOrderModule.Api2Cart.a2cInterface.span005);
                cDebug.log_Api2Cart(@"Send Qtys To Api2Cart VariantId not null", WebOrderModule.Api2Cart.a2cInterface.span001);
                cDebug.log_Api2Cart(@"Send Qtys To Api2Cart send Qtys to Site", WebOrderModule.Api2Cart.a2cInterface.span002);
                cDebug.log_Api2Cart(@"Send Qtys To Api2Cart VariantId null", WebOrderModule.Api2Cart.a2cInterface.span003);
                // Total elapsed time, measured from Start.
                cDebug.log_Api2Cart(@"Send Qtys To Api2Cart Total", Start);
            }
        }

        /// <summary>
        /// Unlike LoadData, QueryStrategy.Normal is used here, so active web fields are fetched
        /// together with their mappings and price levels rather than taken only from the cache.
        /// </summary>
        private void SendWebQtyUpdate_AspDotNet () {
            if (WsiSettings.Default.EnableUpdateQtyQuery) {
                try {
                    // This local list hides the form's mInventory field inside this method.
                    EntityList<InvWebField> mInventory = new EntityList<InvWebField>();
                    RdbQuery queryWebInv = new RdbQuery(typeof(InvWebField));
                    queryWebInv.AddClause("CompanyCode", EntityQueryOp.EQ, ((EmployeeDataRow)WebOrderModule.CommonUser.CurrentUser).CompanyCode);
                    queryWebInv.AddClause(InvWebFieldDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                    queryWebInv.AddSpan(EntityRelations.InvWebField_InvWebMapping);
                    queryWebInv.AddSpan(EntityRelations.InvWebField_InvWebPriceLevel);
                    mInventory.ReplaceRange(this.mPersMgr.GetEntities<InvWebField>(queryWebInv, QueryStrategy.Normal));
                    foreach (InvWebField vInvWeb in mInventory) {
                        if (this.SendWebQtyUpdate_Check(vInvWeb)) {
                            this.mInvWebBuffer.Add(vInvWeb);
                            // Both copies are taken from the current WebQty before the batch is
                            // sent.
                            vInvWeb.WebQtyOld = vInvWeb.WebQty;
                            vInvWeb.TempQty = vInvWeb.WebQty;

                            // Sends each full batch as soon as it is reached; with a batch size of
                            // 50 and 120 qualifying fields, batches of 50, 50 and 20 are sent.
                            if (this.mInvWebBuffer.Count >= cProgramSetting.PushPricesBatchSize) {
                                this.WsiUpdateWebInvQtySendXml();
                                this.mInvWebBuffer.Clear();
                            }
                        }
                    }

                    // Sends the remaining partial batch.
                    if (this.mInvWebBuffer.Count > 0) {
                        this.WsiUpdateWebInvQtySendXml();
                        this.mInvWebBuffer.Clear();
                    }
                }
                catch (Exception) {
                }
            }
        }

        private bool SendWebQtyUpdate_Check(InvWebField vField) {
            try {
                return true;
            }
            catch {
                return false;
            }
        }

        private void WsiUpdateWebInvQtySendXml() {
            try {
                WebOrderModule.Helper_Classes.cWsiXmlBuilder vWsiXmlBuilder = new WebOrderModule.Helper_Classes.cWsiXmlBuilder();
                // Builds the update XML from whatever mInvWebBuffer holds at this moment.
                string vXmlProductUpdate = vWsiXmlBuilder.BuildProductInvUpdateXml(this.mInvWebBuffer);

                WebOrderModule.WSI.AspDotNetStorefrontImportWebService vService = new WebOrderModule.WSI.AspDotNetStorefrontImportWebService();
                string vReplyString = cWsi.DoItUsernamePwd(vService, WsiSettings.Default.Username, WsiSettings.Default.HashedPassword, vXmlProductUpdate);
                AspDotNetStorefrontImportResult vResult = cConvert.XmlToWsiReply(vReplyString);
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Recomputes each web field's quantity as the sum of on-hand stock across every inventory
        /// item linked to it.
        /// </summary>
        private void UpdateWebInvQty2 () {
            // TempQty is accumulated with additions below, so it is zeroed first; otherwise totals
            // from an earlier run would be added again.
            foreach (InvWebField webField in this.mInvWebField) {
                webField.TempQty = 0;
            }
            this.mInvWebTemp.Clear();

            Predicate<Inventory> vInvMatch = delegate(Inventory pInv) {
                return pInv.IsWebItem.Equals(true);
            };

            List<Inventory> vInventory = this.mInventory.FindAll(vInvMatch);
            foreach (Inventory vInv in vInventory) {
                // Items with no linked web field are skipped.
                if (vInv.InvWebFieldId.HasValue) {
                    long vItemQty = 0;

                    Predicate<InvStoreQuantity> vInvQtyMatch = delegate(InvStoreQuantity pInvQty) {
                        return pInvQty.ItemNum.Equals(vInv.ItemNum);
                    };

                    // Matches rows by item number against the store quantities loaded for web
                    // inventory groups.
                    List<InvStoreQuantity> vQtys = this.mInvStoreQty.FindAll(vInvQtyMatch);

                    foreach (InvStoreQuantity vQty in vQtys) {
                        vItemQty = vItemQty + cConvert.ToInt64(vQty.LocationOHQty);
                    }


                    // Adds to the linked field's running total. For example, if items A (3 and 2
                    // on hand) and B (4) both link to field F, F.TempQty ends at 9.
                    vInv.InvWebField.TempQty = vInv.InvWebField.TempQty + vItemQty;

                    // Each field is added once, and only when its WebId is not the empty string;
                    // its total still accumulates from every linked item.
                    if (!this.mInvWebTemp.Contains(vInv.InvWebField)) {
                        if (vInv.InvWebField.WebId != "") this.mInvWebTemp.Add(vInv.InvWebField);
                    }
                }
            }

            // Cleared before refilling, since mInvWebBuffer is shared with the other send path.
            this.mInvWebBuffer.Clear();
            foreach (InvWebField vWebItem in this.mInvWebTemp) {
                this.mInvWebBuffer.Add(vWebItem);

                // Same batching as in the other send path: each full batch is sent, then cleared.
                if (this.mInvWebBuffer.Count >= cProgramSetting.PushPricesBatchSize) {
                    this.UpdateWebInvQtySendXml();
                    this.mInvWebBuffer.Clear();
                }
            }
            // Sends the final partial batch.
            if (this.mInvWebBuffer.Count > 0) {
                this.UpdateWebInvQtySendXml();

                this.mInvWebBuffer.Clear();
            }
        }

        /// <summary>
        /// Packs the current batch into product update XML and sends it to the import service using
        /// the stored username and hashed password. The reply is converted into an import result.
        /// </summary>
        private void UpdateWebInvQtySendXml() {
            try {
                WebOrderModule.Helper_Classes.cWsiXmlBuilder vWsiXmlBuilder = new WebOrderModule.Helper_Classes.cWsiXmlBuilder();
                string vXmlProductUpdate = vWsiXmlBuilder.BuildProductInvUpdateXml(this.mInvWebBuffer);

                WebOrderModule.WSI.AspDotNetStorefrontImportWebService vService = new WebOrderModule.WSI.AspDotNetStorefrontImportWebService();
                string vReplyString = Helper_Classes.cWsi.DoItUsernamePwd(vService, WsiSettings.Default.Username, WsiSettings.Default.HashedPassword, vXmlProductUpdate);
                AspDotNetStorefrontImportResult vResult = Helper_Classes.cConvert.XmlToWsiReply(vReplyString);
            }
            catch {
                DevExpress.XtraEditors.XtraMessageBox.Show("Error connecting to Web Service.");
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Only the designer container is disposed here; the entity lists are not.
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
            this.mContinueButton = new DevExpress.XtraEditors.SimpleButton();
            this.mCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // mContinueButton
            // 
            this.mContinueButton.Location = new System.Drawing.Point(80, 57);
            this.mContinueButton.Name = "mContinueButton";
            this.mContinueButton.Size = new System.Drawing.Size(75, 54);
            this.mContinueButton.TabIndex = 0;
            this.mContinueButton.Text = "Continue";
            this.mContinueButton.Click += new System.EventHandler(this.mContinueButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Location = new System.Drawing.Point(161, 57);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 54);
            this.mCancelButton.TabIndex = 1;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(320, 39);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "This will update the quantities of items in the store front.\r\nThis could take a f" +
    "ew minutes (depending on the number of items).\r\nDo you want to continue?";
            // 
            // xWebInvQtyUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 132);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mContinueButton);
            this.Name = "xWebInvQtyUpdate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xWebInvQtyUpdate";
            this.Load += new System.EventHandler(this.xWebInvQtyUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
    }
}
