using System.ComponentModel;
using System.Drawing;

namespace WebOrderModule {
    partial class xListButton {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point( 24, 8 );
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size( 95, 13 );
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Add Inventory Item";
            // 
            // xListButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.labelControl1 );
            this.MinimumSize = new System.Drawing.Size( 144, 25 );
            this.Name = "xListButton";
            this.Size = new System.Drawing.Size( 144, 25 );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
