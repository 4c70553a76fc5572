// Stand-in for DevExpress WinForms (XtraPrinting and export): print/preview of a grid's table and XLS/XLSX/PDF files written by hand.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Text;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraPrinting
{
    /// <summary>A control whose shown content can be exported or printed as a table of texts (first row: headers).</summary>
    internal interface ITableSource
    {
        List<string[]> GetTable();
    }

    /// <summary>Writes a table of texts as .xls (HTML table, which spreadsheets open), .xlsx (minimal Office Open XML) or .pdf (one monospaced text line per row).</summary>
    internal static class TableExport
    {
        /// <summary>
        /// Unlike DevExpress, whose XLS export writes a binary Excel 97-2003 workbook, this file is
        /// UTF-8 HTML saved under the given name, so Excel can warn that the content does not match
        /// the .xls extension.
        /// </summary>
        public static void WriteXls(string path, List<string[]> table)
        {
            var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\">\n");
            for (int r = 0; r < table.Count; r++)
            {
                string tag = r == 0 ? "th" : "td";
                sb.Append("<tr>").Append(string.Concat(table[r].Select(c => "<" + tag + ">" + SecurityElement.Escape(c) + "</" + tag + ">"))).Append("</tr>\n");
            }
            File.WriteAllText(path, sb.Append("</table></body></html>").ToString(), Encoding.UTF8);
        }

        public static void WriteXlsx(string path, List<string[]> table)
        {
            var sheet = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            for (int r = 0; r < table.Count; r++)
            {
                sheet.Append("<row r=\"" + (r + 1) + "\">");
                foreach (string cell in table[r])
                {
                    if (double.TryParse(cell, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d) && r > 0)
                        sheet.Append("<c><v>" + d.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</v></c>");
                    else
                        sheet.Append("<c t=\"inlineStr\"><is><t>" + SecurityElement.Escape(cell) + "</t></is></c>");
                }
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData></worksheet>");
            var parts = new Dictionary<string, string>
            {
                ["[Content_Types].xml"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
                ["_rels/.rels"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                ["xl/workbook.xml"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                ["xl/_rels/workbook.xml.rels"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                ["xl/worksheets/sheet1.xml"] = sheet.ToString(),
            };
            if (File.Exists(path)) File.Delete(path);
            using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
                foreach (var part in parts)
                    using (var w = new StreamWriter(zip.CreateEntry(part.Key).Open(), new UTF8Encoding(false)))
                        w.Write(part.Value);
        }

        /// <summary>The table as lines of text with padded columns (for PDF and printing).</summary>
        public static List<string> Lines(List<string[]> table)
        {
            int columns = table.Count == 0 ? 0 : table.Max(r => r.Length);
            var widths = Enumerable.Range(0, columns).Select(c => Math.Min(40, table.Max(r => c < r.Length ? (r[c] ?? "").Length : 0))).ToArray();
            return table.Select(r => string.Join("  ", Enumerable.Range(0, columns).Select(c =>
            {
                string t = c < r.Length ? r[c] ?? "" : "";
                return (t.Length > widths[c] ? t.Substring(0, widths[c]) : t).PadRight(widths[c]);
            })).TrimEnd()).ToList();
        }

        /// <summary>
        /// Pages here are always landscape A4 (842 by 595 points), with Courier text in code page
        /// 1252, whatever the link's Landscape or printer settings; DevExpress lays out its PDF
        /// export with the document's own fonts and page settings.
        /// </summary>
        public static void WritePdf(string path, List<string[]> table)
        {
            var lines = Lines(table);
            int longest = lines.Count == 0 ? 0 : lines.Max(l => l.Length);
            const float pageW = 842, pageH = 595, margin = 36;
            float fontSize = Math.Max(4f, Math.Min(9f, (pageW - 2 * margin) / Math.Max(1, longest) / 0.6f));
            int perPage = (int)((pageH - 2 * margin) / (fontSize * 1.2f));
            var pages = new List<string>();
            for (int start = 0; start < Math.Max(1, lines.Count); start += perPage)
            {
                var sb = new StringBuilder($"BT /F1 {Num(fontSize)} Tf {Num(fontSize * 1.2f)} TL {margin} {Num(pageH - margin - fontSize)} Td\n");
                foreach (var line in lines.Skip(start).Take(perPage))
                    sb.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                pages.Add(sb.Append("ET").ToString());
            }
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>",
            };
            for (int i = 0; i < pages.Count; i++)
            {
                objects.Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {pageW} {pageH}] /Resources << /Font << /F1 3 0 R >> >> /Contents {5 + 2 * i} 0 R >>");
                objects.Add("<< /Length " + Latin1.GetByteCount(pages[i]) + " >>\nstream\n" + pages[i] + "\nendstream");
            }
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(Latin1.GetByteCount(pdf.ToString()));
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = Latin1.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int o in offsets) pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(path, Latin1.GetBytes(pdf.ToString()));
        }

        private static readonly Encoding Latin1 = Encoding.GetEncoding(1252);
        private static string Num(float f) { return f.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture); }
    }

    public class PrintingSystem : Component, ISupportInitialize
    {
        public PrintingSystem(IContainer container) { container?.Add(this); }
        public ArrayList Links { get; } = new ArrayList();
        public XtraPageSettings PageSettings { get; } = new XtraPageSettings();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Holds only the printer name here, while DevExpress page settings also carry paper kind,
    /// margins and orientation.
    /// </summary>
    public class XtraPageSettings
    {
        /// <summary>The printer to print on; empty is the system's default printer.</summary>
        public string PrinterName { get; set; } = "";
    }

    /// <summary>Prints the table shown by its Component (a PivotGridControl or grid) in a monospaced font, page after page.</summary>
    public class PrintableComponentLink : Component
    {
        private List<string> lines = new List<string>();
        private int nextLine;

        public PrintableComponentLink(IContainer container) { container?.Add(this); }
        public object Component { get; set; }
        public bool Landscape { get; set; }
        public PrintingSystem PrintingSystemBase { get; set; }

        /// <summary>
        /// Only an ITableSource component gives content, as plain text rows, and any other
        /// Component gives an empty document; DevExpress prints the component through its own
        /// printable implementation, keeping its appearance.
        /// </summary>
        public void CreateDocument()
        {
            lines = TableExport.Lines((Component as ITableSource)?.GetTable() ?? new List<string[]>());
        }

        /// <summary>
        /// Shows the standard WinForms print dialog, not the DevExpress print dialog.
        /// </summary>
        public void PrintDlg()
        {
            var document = CreatePrintDocument();
            using (var dialog = new PrintDialog { Document = document, UseEXDialog = true })
            {
                // Mono's dialog starts on the system's default printer: start it on the document's.
                var printers = typeof(PrintDialog).GetField("printer_combo", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog) as ComboBox;
                if (printers != null && printers.Items.Contains(document.PrinterSettings.PrinterName)) printers.SelectedItem = document.PrinterSettings.PrinterName;
                if (dialog.ShowDialog() == DialogResult.OK) document.Print();
            }
        }

        /// <summary>
        /// The lookAndFeel argument is ignored and a plain WinForms preview is shown, unlike
        /// DevExpress, which opens its ribbon preview form skinned by that look and feel.
        /// </summary>
        public void ShowRibbonPreviewDialog(UserLookAndFeel lookAndFeel)
        {
            using (var dialog = new PrintPreviewDialog { Document = CreatePrintDocument(), Width = 900, Height = 700 })
            {
                // Mono's preview gives its Print button (tag 0) no action: it opens the print dialog.
                foreach (var bar in dialog.Controls.OfType<ToolBar>()) bar.ButtonClick += (s, e) => { if (Equals(e.Button.Tag, 0)) PrintDlg(); };
                dialog.ShowDialog();
            }
        }

        private PrintDocument CreatePrintDocument()
        {
            var document = new PrintDocument();
            if (!string.IsNullOrEmpty(PrintingSystemBase?.PageSettings.PrinterName)) document.PrinterSettings.PrinterName = PrintingSystemBase.PageSettings.PrinterName;
            document.DefaultPageSettings.Landscape = Landscape;
            document.BeginPrint += (s, e) => nextLine = 0;
            document.PrintPage += (s, e) =>
            {
                using (var font = new Font(FontFamily.GenericMonospace, 8f))
                {
                    float y = e.MarginBounds.Top, step = font.GetHeight(e.Graphics);
                    while (nextLine < lines.Count && y + step <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[nextLine++], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += step;
                    }
                }
                e.HasMorePages = nextLine < lines.Count;
            };
            return document;
        }
    }
}
