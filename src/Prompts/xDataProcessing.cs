using System.Windows.Forms;

namespace WebOrderModule.Prompts
{
    /// <summary>
    /// A small modeless progress window for long loops on the UI thread (data clean-up, cProgressBox).
    /// Each update repaints it at once, as no message loop runs while the loop works.
    /// </summary>
    public partial class xDataProcessing : DevExpress.XtraEditors.XtraForm
    {
        public xDataProcessing()
        {
            InitializeComponent();
            this.Text = Settings.ProgramSettings.Default.ProgramName;
        }

        public void SetMaxValue(int pMax)
        {
            progressBar1.Maximum = pMax < 1 ? 1 : pMax;
            progressBar1.Value = 0;
            this.Refresh();
        }

        public void SetPosition(int pPosition)
        {
            progressBar1.Value = System.Math.Max(progressBar1.Minimum, System.Math.Min(progressBar1.Maximum, pPosition));
            this.Refresh();
        }

        /// <summary>Used by cProgressBox: the text above the bar.</summary>
        internal void SetCaption(string pCaption)
        {
            labelCaption.Text = pCaption ?? "";
            this.Refresh();
        }
    }
}
