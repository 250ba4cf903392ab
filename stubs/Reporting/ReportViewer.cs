/*
 * Stand-in for the report viewer control (Microsoft.Reporting.WinForms). No ReportViewer is served
 * for Mono, and the .rdlc layouts that the real renderer reads are not here; this holds only the
 * members that the report forms use. The report is shown as plain text: its name, then each data
 * source in order, its name and its rows as "column: value". Render("PDF") draws that same text
 * onto A4 landscape page images and returns them as a PDF with one JPEG image a page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode { Normal, PrintLayout }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class LocalReport
    {
        // A4 landscape: the page image in pixels (150 dpi) and in PDF points.
        private const int PageWidth = 1754, PageHeight = 1240, Margin = 80;
        private const int PointWidth = 842, PointHeight = 595;

        public string DisplayName { get; set; } = "";
        public string ReportEmbeddedResource { get; set; }
        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();

        // The report as lines of text: its name, then each data source's name and rows.
        internal List<string> Lines()
        {
            List<string> lines = new List<string> { DisplayName };
            foreach (ReportDataSource source in DataSources)
            {
                lines.Add("");
                lines.Add("[" + source.Name + "]");
                if (source.Value is DataTable table)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        lines.Add(string.Join("    ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName + ": " + row[c])));
                    }
                }
                else
                {
                    lines.Add(Convert.ToString(source.Value));
                }
            }
            return lines;
        }

        public byte[] Render(string _format)
        {
            if (_format != "PDF") throw new NotSupportedException("the report stand-in renders PDF only");

            List<byte[]> pages = new List<byte[]>();
            using (Bitmap page = new Bitmap(PageWidth, PageHeight))
            using (Graphics g = Graphics.FromImage(page))
            using (Font font = new Font(FontFamily.GenericSansSerif, 20f, GraphicsUnit.Pixel))
            {
                RectangleF area = new RectangleF(Margin, Margin, PageWidth - 2 * Margin, PageHeight - 2 * Margin);
                g.Clear(Color.White);
                float y = area.Top;
                foreach (string line in Lines())
                {
                    float height = g.MeasureString(line.Length == 0 ? " " : line, font, (int)area.Width).Height;
                    if (y + height > area.Bottom && y > area.Top)
                    {
                        pages.Add(Jpeg(page));
                        g.Clear(Color.White);
                        y = area.Top;
                    }
                    g.DrawString(line, font, Brushes.Black, new RectangleF(area.Left, y, area.Width, height));
                    y += height;
                }
                pages.Add(Jpeg(page));
            }
            return Pdf(pages);
        }

        private static byte[] Jpeg(Bitmap _page)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                _page.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        // A PDF whose pages each show one JPEG image over the whole page.
        private static byte[] Pdf(List<byte[]> _jpegs)
        {
            MemoryStream pdf = new MemoryStream();
            List<long> offsets = new List<long>();
            void Write(string _text) { byte[] b = Encoding.ASCII.GetBytes(_text); pdf.Write(b, 0, b.Length); }
            void Object(string _dictionary, byte[] _stream = null)
            {
                offsets.Add(pdf.Position);
                Write(offsets.Count + " 0 obj\n" + _dictionary + "\n");
                if (_stream != null)
                {
                    Write("stream\n");
                    pdf.Write(_stream, 0, _stream.Length);
                    Write("\nendstream\n");
                }
                Write("endobj\n");
            }

            Write("%PDF-1.4\n");
            Object("<< /Type /Catalog /Pages 2 0 R >>");
            Object("<< /Type /Pages /Count " + _jpegs.Count + " /Kids [" + string.Join(" ", _jpegs.Select((j, i) => (5 + 3 * i) + " 0 R")) + "] >>");
            foreach (byte[] jpeg in _jpegs)
            {
                int image = offsets.Count + 1;
                Object("<< /Type /XObject /Subtype /Image /Width " + PageWidth + " /Height " + PageHeight
                    + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpeg.Length + " >>", jpeg);
                byte[] content = Encoding.ASCII.GetBytes("q " + PointWidth + " 0 0 " + PointHeight + " 0 0 cm /Im0 Do Q");
                Object("<< /Length " + content.Length + " >>", content);
                Object("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + PointWidth + " " + PointHeight + "] /Resources << /XObject << /Im0 "
                    + image + " 0 R >> >> /Contents " + (image + 1) + " 0 R >>");
            }
            long xref = pdf.Position;
            Write("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets) Write(offset.ToString("D10") + " 00000 n \n");
            Write("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return pdf.ToArray();
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox m_Page = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };

        public LocalReport LocalReport { get; } = new LocalReport();
        public PrinterSettings PrinterSettings { get; } = new PrinterSettings();
        public bool ShowParameterPrompts { get; set; } = true;
        public bool ShowExportButton { get; set; } = true;
        public bool ShowStopButton { get; set; } = true;

        public ReportViewer()
        {
            Controls.Add(m_Page);
        }

        public void SetPageSettings(PageSettings _pageSettings) { }
        public void SetDisplayMode(DisplayMode _mode) { }

        // Shows the report's text in the control, with the caret at its start and nothing selected.
        public void RefreshReport()
        {
            m_Page.Text = string.Join("\r\n", LocalReport.Lines());
            m_Page.Select(0, 0);
        }
    }
}
