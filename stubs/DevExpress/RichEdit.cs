// Stand-in for DevExpress WinForms (XtraRichEdit): a rich-text editor that edits and returns its HTML source unchanged, and its toolbar item types.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraRichEdit
{
    /// <summary>Shows HtmlText as editable source; HtmlText reads back exactly what was set until the user edits it.</summary>
    public class RichEditControl : TextBox
    {
        private string htmlText = "";
        private bool settingText;

        public RichEditControl()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Both;
            WordWrap = true;
        }

        /// <summary>
        /// DevExpress parses HtmlText into a document and regenerates the HTML when it is read, so
        /// markup comes back rewritten; here the string that was set is kept and shown as source
        /// text, not rendered.
        /// </summary>
        public string HtmlText
        {
            get { return htmlText; }
            set
            {
                htmlText = value ?? "";
                settingText = true;
                try { Text = htmlText; }
                finally { settingText = false; }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!settingText) htmlText = Text;
            base.OnTextChanged(e);
        }
    }
}

namespace DevExpress.XtraRichEdit.Design
{
    public class RepositoryItemRichEditFontSizeEdit : RepositoryItemTextEdit { }
    public class RepositoryItemRichEditStyleEdit : RepositoryItemTextEdit { }
}

namespace DevExpress.XtraRichEdit.UI
{
    /// <summary>
    /// Empty here, so the toolbar items below run no command; in DevExpress this controller binds
    /// each item to the rich edit control's commands.
    /// </summary>
    public class RichEditBarController : Component { }

    public class FontBar : Bar { }
    public class ParagraphBar : Bar { }
    public class ClipboardBar : Bar { }

    public class ChangeFontNameItem : BarButtonItem { }
    public class ChangeFontSizeItem : BarButtonItem { }
    public class ChangeFontColorItem : BarButtonItem { }
    public class ChangeFontBackColorItem : BarButtonItem { }
    public class ToggleFontBoldItem : BarButtonItem { }
    public class ToggleFontItalicItem : BarButtonItem { }
    public class ToggleFontUnderlineItem : BarButtonItem { }
    public class ToggleFontDoubleUnderlineItem : BarButtonItem { }
    public class ToggleFontStrikeoutItem : BarButtonItem { }
    public class ToggleFontDoubleStrikeoutItem : BarButtonItem { }
    public class ToggleFontSuperscriptItem : BarButtonItem { }
    public class ToggleFontSubscriptItem : BarButtonItem { }
    public class FontSizeIncreaseItem : BarButtonItem { }
    public class FontSizeDecreaseItem : BarButtonItem { }
    public class ShowFontFormItem : BarButtonItem { }
    public class ToggleParagraphAlignmentLeftItem : BarButtonItem { }
    public class ToggleParagraphAlignmentCenterItem : BarButtonItem { }
    public class ToggleParagraphAlignmentRightItem : BarButtonItem { }
    public class ToggleParagraphAlignmentJustifyItem : BarButtonItem { }
    public class ToggleNumberingListItem : BarButtonItem { }
    public class ToggleBulletedListItem : BarButtonItem { }
    public class ToggleMultiLevelListItem : BarButtonItem { }
    public class DecreaseIndentItem : BarButtonItem { }
    public class IncreaseIndentItem : BarButtonItem { }
    public class ToggleShowWhitespaceItem : BarButtonItem { }
    public class ShowParagraphFormItem : BarButtonItem { }
    public class CutItem : BarButtonItem { }
    public class CopyItem : BarButtonItem { }
    public class PasteItem : BarButtonItem { }
    public class FileNewItem : BarButtonItem { }
    public class FileOpenItem : BarButtonItem { }
    public class FileSaveItem : BarButtonItem { }
    public class FileSaveAsItem : BarButtonItem { }
    public class QuickPrintItem : BarButtonItem { }
    public class PrintItem : BarButtonItem { }
    public class PrintPreviewItem : BarButtonItem { }
    public class UndoItem : BarButtonItem { }
    public class RedoItem : BarButtonItem { }
    public class FindItem : BarButtonItem { }
    public class ReplaceItem : BarButtonItem { }
    public class ChangeStyleItem : BarButtonItem { }
}
