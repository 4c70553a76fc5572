/*
 * Shows a modal dialog that loads the stored API key and store key into two text boxes, and writes
 * them back to the shared Api2CartSettings only when Save is clicked. Load fills the boxes, Save
 * copies and persists them, and Cancel just closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WebOrderModule.Api2Cart
{
    public class xApi2CartSetup : XtraForm
    {
        LabelControl labelUsername;
        LabelControl labelWebAddress;
        TextEdit textStoreKey;        
        TextEdit textApiKey;
        SimpleButton mCancelButton;
        SimpleButton mSaveButton;
        private IContainer components = null;

        public xApi2CartSetup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Blocks until the dialog closes, then disposes it, since ShowDialog does not dispose the
        /// form itself.
        /// </summary>
        public static void ShowForm()
        {
            xApi2CartSetup form = new xApi2CartSetup();
            form.ShowDialog();
            form.Dispose();
        }

        private void xApi2CartSetup_Load(object sender, EventArgs e)
        {
            this.textApiKey.Text = WebOrderModule.Api2Cart.Api2CartSettings.Default.api_Key;
            this.textStoreKey.Text = WebOrderModule.Api2Cart.Api2CartSettings.Default.store_Key;
        }

        /// <summary>
        /// Both keys are assigned before Save is called, so one Save persists the pair together.
        /// </summary>
        private void mSaveButton_Click(object sender, EventArgs e)
        {
            WebOrderModule.Api2Cart.Api2CartSettings.Default.api_Key = this.textApiKey.Text;
            WebOrderModule.Api2Cart.Api2CartSettings.Default.store_Key = this.textStoreKey.Text;
            WebOrderModule.Api2Cart.Api2CartSettings.Default.Save();

            this.Close();
        }

        /// <summary>
        /// Closes without touching the settings, so any edits are dropped.
        /// </summary>
        private void mCancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelUsername = new DevExpress.XtraEditors.LabelControl();
            this.labelWebAddress = new DevExpress.XtraEditors.LabelControl();
            this.textStoreKey = new DevExpress.XtraEditors.TextEdit();
            this.textApiKey = new DevExpress.XtraEditors.TextEdit();
            this.mCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.mSaveButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textStoreKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textApiKey.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelUsername
            // 
            this.labelUsername.Location = new System.Drawing.Point(35, 41);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(47, 13);
            this.labelUsername.TabIndex = 10;
            this.labelUsername.Text = "Store Key";
            // 
            // labelWebAddress
            // 
            this.labelWebAddress.Location = new System.Drawing.Point(46, 15);
            this.labelWebAddress.Name = "labelWebAddress";
            this.labelWebAddress.Size = new System.Drawing.Size(36, 13);
            this.labelWebAddress.TabIndex = 9;
            this.labelWebAddress.Text = "Api Key";
            // 
            // textStoreKey
            // 
            this.textStoreKey.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.textStoreKey.Location = new System.Drawing.Point(88, 38);
            this.textStoreKey.Name = "textStoreKey";
            this.textStoreKey.Size = new System.Drawing.Size(249, 20);
            this.textStoreKey.TabIndex = 8;
            // 
            // textApiKey
            // 
            this.textApiKey.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.textApiKey.Location = new System.Drawing.Point(88, 12);
            this.textApiKey.Name = "textApiKey";
            this.textApiKey.Size = new System.Drawing.Size(249, 20);
            this.textApiKey.TabIndex = 7;
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.mCancelButton.Location = new System.Drawing.Point(343, 42);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mCancelButton.TabIndex = 12;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
            // 
            // mSaveButton
            // 
            this.mSaveButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.mSaveButton.Location = new System.Drawing.Point(343, 12);
            this.mSaveButton.Name = "mSaveButton";
            this.mSaveButton.Size = new System.Drawing.Size(75, 23);
            this.mSaveButton.TabIndex = 11;
            this.mSaveButton.Text = "Save";
            this.mSaveButton.Click += new System.EventHandler(this.mSaveButton_Click);
            // 
            // xApi2CartSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 145);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mSaveButton);            
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.labelWebAddress);
            this.Controls.Add(this.textStoreKey);
            this.Controls.Add(this.textApiKey);
            this.Name = "xApi2CartSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xApi2CartSetup";            
            this.Load += new System.EventHandler(this.xApi2CartSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textStoreKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textApiKey.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
