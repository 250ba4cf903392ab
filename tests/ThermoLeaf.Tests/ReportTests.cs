/*
 * Checks the three report windows opened from the print dialog, and their PDF export, after a read
 * of the README sample. OpenReports ticks the chosen reports through the Harness's Fill hook and
 * returns the report forms left visible. Viewer and Source take a report's ReportViewer and its
 * named data tables by reflection, so the tests compare table contents with Form1's read results
 * and text boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace ThermoLeaf.Tests
{
    // 結果表示 › データ印刷 and each report's PDF出力, after reading the README's sample logger.
    public class ReportTests
    {
        /// <summary>
        /// Returns a Harness after a complete read; the caller owns it and disposes it.
        /// </summary>
        private static Harness ReadSample()
        {
            Harness h = new Harness(f => LoggerTests.PutSample(f));
            LoggerTests.ClickUntil(h, "button1100", "textBox1050", "データ取得完了");
            return h;
        }

        // Chooses the reports in the データ印刷 dialog and returns the report windows left open.
        private static List<Form> OpenReports(Harness _h, bool _data, bool _temp, bool _humi)
        {
            // Fill runs before the Harness answers a dialog, so the check boxes are set before the
            // selection dialog closes with OK.
            _h.Fill = d =>
            {
                if (d is Form_Report r) { r.checkBox1.Checked = _data; r.checkBox2.Checked = _temp; r.checkBox3.Checked = _humi; }
            };
            _h.Click("button1301");
            _h.Pump(500);
            // Only visible report forms count, so a report that opened and then closed itself is
            // left out.
            return Application.OpenForms.Cast<Form>().Where(f => (f is Form_Report1 || f is Form_Report2 || f is Form_Report3) && f.Visible).ToList();
        }

        private static ReportViewer Viewer(Form _report)
        {
            return (ReportViewer)_report.GetType().GetField("reportViewer1", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(_report);
        }

        private static DataTable Source(Form _report, string _name)
        {
            // Single throws when no data source, or more than one, has the name.
            return (DataTable)Viewer(_report).LocalReport.DataSources.Single(s => s.Name == _name).Value;
        }

        [Fact]
        public void PrintingOpensTheThreeReportsWithTheReadDataAndAsksBeforeOpeningAgain()
        {
            using (Harness h = ReadSample())
            {
                List<Form> reports = OpenReports(h, true, true, true);
                Form report1 = reports.Single(f => f is Form_Report1), report2 = reports.Single(f => f is Form_Report2), report3 = reports.Single(f => f is Form_Report3);

                // Data source names, in the order the report registers them.
                Assert.Equal(new[] { "DataSet3", "DataSet3000", "DataSet3001", "DataSet3002", "DataSet3002D", "DataSet3003" },
                    Viewer(report3).LocalReport.DataSources.Select(s => s.Name));
                Assert.StartsWith("[湿度 ヒストグラム]-", report3.Text);
                Assert.Contains("ユーザーID：00A1    シリアル番号：TL00012345    番号：101", Source(report3, "DataSet3").Rows[0][0].ToString());
                Assert.Equal("第1倉庫 温湿度", Source(report3, "DataSet3000").Rows[0]["タイトル"]);
                DataRow row = Source(report3, "DataSet3001").Rows[4];
                // The row at index 4 pairs label51's text with the highest humidity shown on the
                // form.
                Assert.Equal((h.Field<Label>("label51").Text, "61%"), (row["項目"], row["湿度データ"]));
                QUARERALoggerV2.C_HistHumiData humi = h.Form.m_cHistHumiData;
                DataTable points = Source(report3, "DataSet3002D");
                // Each histogram point is one effective bin: X is its lower bound and Y its count.
                Assert.Equal(Enumerable.Range(0, humi.EffectiveDataCount).Select(i => (humi.Lower[i], humi.Count[i])),
                    points.Rows.Cast<DataRow>().Select(r => ((double)r["Line1_DataX"], (long)r["Line1_DataY"])));
                // The counts add up to 24, the number of samples the read shows.
                Assert.Equal(24L, points.Rows.Cast<DataRow>().Sum(r => (long)r["Line1_DataY"]));
                DataTable ranges = Source(report3, "DataSet3003");
                // The range table holds at most 34 rows, one per bin, each written as lower ～
                // upper with one decimal.
                Assert.Equal(Math.Min(34, humi.EffectiveDataCount), ranges.Rows.Count);
                Assert.Equal(humi.Lower[0].ToString("F1") + " ～ " + humi.Upper[0].ToString("F1"), ranges.Rows[0]["範囲Row1"]);
                Assert.Equal(20.0, Source(report3, "DataSet3002").Rows[0]["X_Axis_Min"]);
                // The viewer shows each data source, its rows as column: value.
                Assert.Contains("[DataSet3001]", Viewer(report3).Controls[0].Text);
                Assert.Contains("湿度データ: 61%", Viewer(report3).Controls[0].Text);

                // Reports 2 and 1 are checked against the same read: 24 samples in all, and a
                // highest temperature of 23.5℃.
                Assert.Equal(24L, Source(report2, "DataSet2002D").Rows.Cast<DataRow>().Sum(r => (long)r["Line1_DataY"]));
                Assert.Equal("23.5℃", Source(report2, "DataSet2001").Rows[4]["温度データ"]);
                Assert.Equal(24, Source(report1, "DataSet1002D").Rows.Count);
                Assert.True((bool)Source(report1, "DataSet1003").Rows[0]["Chart_Visible"]); // the sample records humidity
                Assert.Equal("18.2", Source(report1, "DataSet1004").Rows[0]["温度Row1"]);
                Assert.DoesNotContain(h.Dialogs, d => d.Contains("失敗"));

                // Printing again asks to close the open reports first; Yes closes them.
                h.Answers.Enqueue(DialogResult.Yes);
                // Yes answers the question about open reports, closing them; Cancel then dismisses
                // the selection dialog, so no report stays open.
                h.Answers.Enqueue(DialogResult.Cancel);
                Assert.Empty(OpenReports(h, true, false, false));
                Assert.Contains(h.Dialogs, d => d.Contains("レポートが開かれています。"));
            }
        }

        [Fact]
        public void PdfOutputWritesEachReportAsAPdfNamedAfterIt()
        {
            using (Harness h = ReadSample())
            {
                List<byte[]> pdfs = new List<byte[]>();
                foreach (Form report in OpenReports(h, true, true, true))
                {
                    // The first item of the first menu is the PDF export. Its result is the last
                    // dialog answered.
                    ToolStripMenuItem file = (ToolStripMenuItem)report.MainMenuStrip.Items[0];
                    file.DropDownItems[0].PerformClick();
                    string saved = h.Dialogs.Last();
                    Assert.EndsWith("に保存しました。", saved);
                    // The Harness prefixes each dialog text with the form type and ": ", so the
                    // path follows that prefix.
                    string path = saved.Substring(saved.IndexOf(": ") + 2).Replace("に保存しました。", "");
                    Assert.EndsWith(Viewer(report).LocalReport.DisplayName + ".pdf", path);
                    byte[] pdf = File.ReadAllBytes(path);
                    pdfs.Add(pdf);

                    // A PDF whose cross-reference table points at each of its objects, with JPEG page images.
                    string text = Encoding.ASCII.GetString(pdf);
                    Assert.StartsWith("%PDF-1.4\n", text);
                    Assert.EndsWith("%%EOF\n", text);
                    // The number after the last startxref is the byte offset of the
                    // cross-reference table.
                    int xref = int.Parse(text.Substring(text.LastIndexOf("startxref\n") + 10).Split('\n')[0]);
                    // Skips the xref header, the subsection line and the free entry 0, then keeps
                    // the in-use entries that end in " n ".
                    string[] entries = text.Substring(xref).Split('\n').Skip(3).TakeWhile(l => l.EndsWith(" n ")).ToArray();
                    for (int i = 0; i < entries.Length; i++)
                    {
                        // Each entry's first ten digits are the offset where object i + 1 begins.
                        Assert.StartsWith((i + 1) + " 0 obj", text.Substring(int.Parse(entries[i].Substring(0, 10))));
                    }
                    int pages = int.Parse(text.Substring(text.IndexOf("/Count ") + 7).Split(' ')[0]);
                    // The object count must be two plus three per page.
                    Assert.Equal(2 + 3 * pages, entries.Length);
                    Assert.Contains("/Filter /DCTDecode", text);
                }
                Assert.Equal(3, pdfs.Count);
                // The three files must differ from one another byte for byte.
                Assert.Equal(3, pdfs.Select(p => Convert.ToBase64String(p)).Distinct().Count());
            }
        }

        [Fact]
        public void AHistogramReportWithoutBinsWarnsAndCloses()
        {
            using (Harness h = ReadSample())
            {
                // With no effective bins, both histogram reports must warn and close; the data
                // report is not chosen.
                h.Form.m_cHistTempData.EffectiveDataCount = 0;
                h.Form.m_cHistHumiData.EffectiveDataCount = 0;
                Assert.Empty(OpenReports(h, false, true, true));
                Assert.Contains(h.Dialogs, d => d.Contains("温度ヒストグラム・レポート起動に失敗しました。"));
                Assert.Contains(h.Dialogs, d => d.Contains("湿度ヒストグラム・レポート起動に失敗しました。"));
            }
        }
    }
}
