using DevExpress.XtraEditors;

namespace WebOrderModule.WebItemForms
{
    /// <summary>
    /// HTML text editor for a web item text (xWebItemEdit: the summary). Text that was not edited
    /// comes back exactly as loaded, null included, so the caller sees no change.
    /// </summary>
    public partial class xWebDescripUC : XtraUserControl
    {
        private string mLoadedHtml;

        public xWebDescripUC()
        {
            InitializeComponent();
        }

        public void LoadHtmlText(string pHtml)
        {
            mLoadedHtml = pHtml;
            mHtmlRTE.HtmlText = pHtml;
        }

        public string RetrieveHtmlText()
        {
            string aHtml = mHtmlRTE.HtmlText;
            return aHtml == (mLoadedHtml ?? "") ? mLoadedHtml : aHtml;
        }
    }
}
