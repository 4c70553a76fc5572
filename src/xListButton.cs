/*
 * A user control that shows only the fixed label text.
 */
using DevExpress.XtraEditors;

namespace WebOrderModule {
    public partial class xListButton : XtraUserControl {
        public xListButton() {
            InitializeComponent();
        }
    }
}
