/*
 * Checks how Form1 draws a finished read on its graph tab. ShowReadings writes the read results
 * straight into Form1's fields and calls DispForm_Tab1. Each test then works on chart1000 (the
 * readings), chart1001 (temperature histogram) and chart1002 (humidity histogram) through the
 * Harness. One test drives the mouse handlers by reflection to zoom and reset, and one saves
 * panel1000 as a picture.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace ThermoLeaf.Tests
{
    public class GraphTests
    {
        /// <summary>
        /// Fixed start of the readings; every expected time below is an offset in whole hours from
        /// it.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2026, 12, 1, 0, 0, 0);

        // Gives Form1 three days of hourly readings and their histograms, as a read leaves them,
        // and shows them as the read does (DispForm_Tab1 fills the graph choices and draws).
        // Mode 1 records temperature only, so humidity stays 0.
        private static void ShowReadings(Harness _h, int _mode = 0)
        {
            Form1 f = _h.Form;
            // 72 samples one hour apart, so EndTime is Start plus 71 hours. The thresholds 28/18
            // and 70/50 are the values the Range1 and Range2 bands must carry.
            f.m_Env_Read = new QUARERALoggerV2.C_EnvironmentType
            {
                Mode = _mode, SampleCounter = 72, StartTime = Start, EndTime = Start.AddHours(71), Serial = "1234",
                ThresholdTempHigh = 28, ThresholdTempLow = 18, ThresholdHumiHigh = 70, ThresholdHumiLow = 50,
            };
            // Temperature cycles 20..29 and humidity 40..69 with the sample index. In mode 1,
            // sample 30 gets 0.0 ℃, which the second test expects to be dropped.
            f.m_cMeasTempData = Enumerable.Range(0, 72).Select(i => new QUARERALoggerV2.C_MeasTempData
            {
                Time = Start.AddHours(i), Temp = _mode == 1 && i == 30 ? 0 : 20 + i % 10, Humi = _mode == 1 ? 0 : 40 + i % 30,
            }).ToArray();
            // 125 temperature bins whose lower bound is index − 40, so bin 60 starts at 20; bins
            // 60..69 hold 7 each.
            f.m_cHistTempData = new QUARERALoggerV2.C_HistTempData { EffectiveDataCount = 125 };
            for (int i = 0; i < 125; i++)
            {
                f.m_cHistTempData.Lower[i] = i - 40;
                f.m_cHistTempData.Count[i] = i >= 60 && i < 70 ? 7 : 0;
            }
            // 10 humidity bins of width 10 from 0; bins 4..6 hold 24 each, 72 in all, one per
            // sample.
            f.m_cHistHumiData = new QUARERALoggerV2.C_HistHumiData { EffectiveDataCount = 10 };
            for (int i = 0; i < 10; i++)
            {
                f.m_cHistHumiData.Lower[i] = i * 10;
                f.m_cHistHumiData.Count[i] = i >= 4 && i < 7 ? 24 : 0;
            }
            // Selects the tab page at index 1 before drawing, so the charts are drawn on a shown
            // page rather than a hidden one.
            _h.Field<TabControl>("tabControl1").SelectedIndex = 1;
            f.DispForm_Tab1(1, 1, 1, 1, 0, 0, 0, 0, 1, 1);
            // Lets layout and painting run, so the axes have pixel sizes before the drag test
            // converts values to pixels.
            _h.Pump(300);
        }

        [Fact]
        public void GraphKindDrawsReadingsThresholdBandsAndHistograms()
        {
            using (Harness h = new Harness())
            {
                // CIniFile settings are static, so they stay set for the tests that run after this
                // one in the same process.
                CIniFile.m_Scorp = 1;
                CIniFile.m_TempMin = -100;
                CIniFile.m_HumiMax = 950;
                ShowReadings(h);
                // Changing comboBox1250 redraws chart1000; index 4 is the choice that shows both
                // the temperature and humidity series asserted below.
                h.Field<ComboBox>("comboBox1250").SelectedIndex = 4;

                Chart chart = h.Field<Chart>("chart1000");
                // Each of the 72 points carries 20 + i % 10, in sample order.
                Assert.Equal(Enumerable.Range(0, 72).Select(i => 20.0 + i % 10), chart.Series["温度"].Points.Select(p => p.YValues[0]));
                Assert.Equal(Start.AddHours(71).ToOADate(), chart.Series["湿度"].Points.Last().XValue);
                Assert.Equal(new[] { 28.0, 18.0 }, chart.Series["Range1"].Points[1].YValues);
                Assert.Equal(new[] { 70.0, 50.0 }, chart.Series["Range2"].Points[0].YValues);
                // 最新のデータより取得する範囲 (one day here) and 表示範囲 set the axes.
                Assert.Equal(Start.AddHours(47).ToOADate(), chart.ChartAreas[0].AxisX.Minimum, 6);
                // The expected limits −10 and 95 are a tenth of the m_TempMin −100 and m_HumiMax
                // 950 set above.
                Assert.Equal(-10, chart.ChartAreas[0].AxisY.Minimum);
                Assert.Equal(95, chart.ChartAreas[0].AxisY.Maximum);

                // Point 60 is labelled with its lower bound 60 − 40 = 20 and has height 7.
                Series temp = h.Field<Chart>("chart1001").Series["温度分布"];
                Assert.Equal(125, temp.Points.Count);
                Assert.Equal(new[] { "20", "7" }, new[] { temp.Points[60].AxisLabel, temp.Points[60].YValues[0].ToString() });
                Series humi = h.Field<Chart>("chart1002").Series["湿度分布"];
                Assert.Equal("100", humi.Points.Last().AxisLabel);
                // Bin 5 lies in 4..6, so its height is 24.
                Assert.Equal(24, humi.Points[5].YValues[0]);
            }
        }

        [Fact]
        public void SkippedEmptyRecordKeepsTheCurveInTimeOrder()
        {
            using (Harness h = new Harness())
            {
                // 0.0 ℃ with no humidity counts as an empty record and is left out.
                ShowReadings(h, 1);
                // Index 1 redraws chart1000 with the temperature series checked below.
                h.Field<ComboBox>("comboBox1250").SelectedIndex = 1;

                Series temp = h.Field<Chart>("chart1000").Series["温度"];
                // 72 samples minus the empty one at hour 30 leave 71. The last point is still hour
                // 71, and the X values must stay ascending.
                Assert.Equal(71, temp.Points.Count);
                Assert.Equal(Start.AddHours(71).ToOADate(), temp.Points.Last().XValue);
                Assert.Equal(temp.Points.Select(p => p.XValue).OrderBy(x => x), temp.Points.Select(p => p.XValue));
                // The histogram is still drawn after a record was skipped.
                Assert.NotNull(h.Field<Chart>("chart1001").Series["温度分布"]);
            }
        }

        [Fact]
        public void DragZoomsToTheRectangleAndRightClickShowsAllAgain()
        {
            using (Harness h = new Harness())
            {
                ShowReadings(h);
                Chart chart = h.Field<Chart>("chart1000");
                Axis x = chart.ChartAreas[0].AxisX, y = chart.ChartAreas[0].AxisY;
                double fullMin = x.Minimum, fullMax = x.Maximum;
                // Pixel positions for hours 10..30 and values 40..10. They are converted back to
                // values because whole pixels move them slightly, and the zoom works from the
                // pixels.
                Point from = new Point((int)x.ValueToPixelPosition(Start.AddHours(10).ToOADate()), (int)y.ValueToPixelPosition(40));
                Point to = new Point((int)x.ValueToPixelPosition(Start.AddHours(30).ToOADate()), (int)y.ValueToPixelPosition(10));
                double fromX = x.PixelPositionToValue(from.X), toX = x.PixelPositionToValue(to.X);
                double top = y.PixelPositionToValue(from.Y), bottom = y.PixelPositionToValue(to.Y);

                // Left button down, move and up, invoked on the private handlers in the order a
                // real drag sends them.
                h.Invoke("chart1000_MouseDown", chart, new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
                h.Invoke("chart1000_MouseMove", chart, new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
                h.Invoke("chart1000_MouseUp", chart, new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));

                // X takes the dragged values exactly. Y is widened outward to tenths: a bottom of
                // 9.97 becomes 9.9, and a top of 40.03 becomes 40.1.
                Assert.Equal(fromX, x.Minimum, 6);
                Assert.Equal(toX, x.Maximum, 6);
                Assert.Equal(Math.Floor(bottom * 10) / 10, y.Minimum);
                Assert.Equal(Math.Ceiling(top * 10) / 10, y.Maximum);
                // Guards that the pixel round trip stayed close to the intended value of 10.
                Assert.InRange(bottom, 9.5, 10.5);

                // A right-button press anywhere inside the plot restores the full X range saved
                // before the zoom.
                h.Invoke("chart1000_MouseDown", chart, new MouseEventArgs(MouseButtons.Right, 1, (from.X + to.X) / 2, (from.Y + to.Y) / 2, 0));
                Assert.Equal(fullMin, x.Minimum);
                Assert.Equal(fullMax, x.Maximum);
            }
        }

        [Fact]
        public void SavedPictureShowsTheGraph()
        {
            using (Harness h = new Harness())
            {
                ShowReadings(h);
                // Picture format 1 is expected to give a .bmp file, as asserted below.
                CIniFile.m_PictureSaveFormat = 1;
                h.Click("button1302");
                // The save finishes only when its confirmation dialog appears, so the test pumps
                // until the Harness has answered it.
                h.Pump(() => h.Dialogs.Any(d => d.Contains("画像を保存しました")));

                Assert.EndsWith(".bmp", h.Form.m_ImageFileName);
                using (Bitmap bmp = new Bitmap(h.Form.m_ImageFileName))
                {
                    // The picture has the panel's size, and pure blue pixels, the colour of the
                    // temperature curve, must number over 100.
                    Assert.Equal(h.Field<Panel>("panel1000").Size, bmp.Size);
                    int blue = Enumerable.Range(0, bmp.Width * bmp.Height).Count(i => bmp.GetPixel(i % bmp.Width, i / bmp.Width).ToArgb() == Color.Blue.ToArgb());
                    Assert.True(blue > 100, "the temperature curve is not in the picture");
                }
            }
        }
    }
}
