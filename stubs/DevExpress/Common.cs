// Stand-in for DevExpress WinForms (Utils, Data, LookAndFeel): shared enums, appearance objects and placeholder namespaces.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum HorzAlignment { Default, Near, Center, Far }

    /// <summary>Colours and font of one painted element; the stand-in stores them and applies Font/ForeColor where a control owns it.</summary>
    public class AppearanceObject
    {
        private Font font;
        private Color foreColor;
        internal event EventHandler Changed;
        /// <summary>
        /// Setting Font or ForeColor leaves Options.UseFont and Options.UseForeColor unchanged in
        /// this stub, whereas DevExpress turns the matching Use option on when such a property is
        /// set.
        /// </summary>
        public Font Font { get { return font; } set { font = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public StringFormat GetStringFormat()
        {
            var f = new StringFormat { LineAlignment = StringAlignment.Center };
            f.Alignment = TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center
                : TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            if (TextOptions.WordWrap != WordWrap.Wrap) f.FormatFlags |= StringFormatFlags.NoWrap;
            return f;
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Display format of a column or pivot value: String.Format pattern applied to the value.</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
        internal string Format(object value)
        {
            if (value == null || value is DBNull) return "";
            // FormatString goes straight to the value's ToString, so a composite pattern such as
            // {0:n2} is not unwrapped here; DevExpress accepts that form as well as the bare n2.
            if (FormatType != FormatType.None && FormatString.Length > 0 && value is IFormattable f)
                return f.ToString(FormatString, null);
            return Convert.ToString(value);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Drawing surface handed to custom-draw events.</summary>
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
        public void FillRectangle(Brush brush, Rectangle rect) { Graphics.FillRectangle(brush, rect); }
        public void DrawString(string text, Font font, Brush brush, Rectangle rect, StringFormat format) { Graphics.DrawString(text, font, brush, rect, format); }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Data.PivotGrid
{
    public enum PivotSummaryType { Sum, Count, Average, Max, Min }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public string SkinName { get; set; } = "";
    }
}

// Namespaces the program only imports: one placeholder type each, so the usings resolve.
namespace DevExpress.XtraReports { internal sealed class XtraReportsStandinMarker { } }
namespace DevExpress.XtraReports.UI { internal sealed class XtraReportsUIStandinMarker { } }
namespace DevExpress.XtraPrintingLinks { internal sealed class XtraPrintingLinksStandinMarker { } }
namespace DevExpress.XtraPrinting.Preview { internal sealed class XtraPrintingPreviewStandinMarker { } }
namespace DevExpress.Printing.Preview { internal sealed class PrintingPreviewStandinMarker { } }
namespace DevExpress.Data.Filtering { internal sealed class DataFilteringStandinMarker { } }
namespace DevExpress.Skins { internal sealed class SkinsStandinMarker { } }
namespace DevExpress.XtraBars.Helpers { internal sealed class XtraBarsHelpersStandinMarker { } }
namespace DevExpress.XtraSplashScreen { internal sealed class XtraSplashScreenStandinMarker { } }
namespace DevExpress.XtraPivotGrid.Data { internal sealed class XtraPivotGridDataStandinMarker { } }
namespace DevExpress.XtraGrid.Views.Layout { internal sealed class LayoutViewStandinMarker { } }
namespace DevExpress.XtraGrid.Views.Card { internal sealed class CardViewStandinMarker { } }
namespace DevExpress.XtraGrid.Views.BandedGrid { internal sealed class BandedGridStandinMarker { } }
namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo { internal sealed class BandedGridViewInfoStandinMarker { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal sealed class GridViewInfoStandinMarker { } }
namespace DevExpress.XtraRichEdit.API.Word { internal sealed class RichEditWordApiStandinMarker { } }
