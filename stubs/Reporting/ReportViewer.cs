/*
 * Stand-in for the report viewer control (Microsoft.Reporting.WinForms). No ReportViewer is served
 * for Mono; this holds only the members that the report forms use.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing.Printing;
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
        public string DisplayName { get; set; } = "";
        public string ReportEmbeddedResource { get; set; }
        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();

        public byte[] Render(string _format) { throw new NotSupportedException("report rendering is not written yet"); }
    }

    public class ReportViewer : UserControl
    {
        public LocalReport LocalReport { get; } = new LocalReport();
        public PrinterSettings PrinterSettings { get; } = new PrinterSettings();
        public bool ShowParameterPrompts { get; set; } = true;
        public bool ShowExportButton { get; set; } = true;
        public bool ShowStopButton { get; set; } = true;

        public void SetPageSettings(PageSettings _pageSettings) { }
        public void SetDisplayMode(DisplayMode _mode) { }
        public void RefreshReport() { }
    }
}
