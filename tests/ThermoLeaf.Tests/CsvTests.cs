/*
 * Each case writes a measurement CSV through CMeasFile's static writer with the layout chosen by
 * CIniFile.m_MeasurementFormat, then flips that setting and reads the same file back, so the
 * reader must find the layout from the file itself. It then checks that the title, memo,
 * environment terms, readings and both histograms survive the round trip. Results are read from
 * CMeasFile's static fields rather than from return values.
 */
using System;
using System.IO;
using Xunit;

namespace ThermoLeaf.Tests
{
    // 測定データ保存形式: the CSV that データ保存 writes, read back as セーブデータ読込み reads it.
    public class CsvTests
    {
        [Theory]
        [InlineData(0, false)] // date and time in one cell
        [InlineData(1, false)] // date and time in separate cells
        [InlineData(0, true)] // readings and the histogram rows past them written in one call
        public void WrittenCsvReadsBackTheSameReadingsAndHistograms(int _format, bool _oneCall)
        {
            CMeasFile.Init();
            var env = new QUARERALoggerV2.C_EnvironmentType
            {
                UsePlace = 7, Mode = 0, Sampling = 10, SampleCounter = 3, UserID = "00A1", Serial = "TL1",
                StartTime = new DateTime(2026, 1, 2, 3, 0, 0), EndTime = new DateTime(2026, 1, 3, 3, 0, 0),
                SettingTime = new DateTime(2026, 1, 1, 12, 0, 0), ThresholdTempHigh = 25.5, ThresholdTempLow = -5, ThresholdHumiHigh = 70, ThresholdHumiLow = 30,
            };
            // Three readings ten minutes apart from StartTime: 03:00, 03:10 and 03:20, with
            // temperatures -1.5, -0.5 and 0.5 and humidities 40, 41 and 42.
            var meas = new QUARERALoggerV2.C_MeasTempData[3];
            for (int i = 0; i < 3; i++)
            {
                meas[i] = new QUARERALoggerV2.C_MeasTempData { Time = env.StartTime.AddMinutes(10 * i), Temp = -1.5 + i, Humi = 40 + i };
            }
            // More histogram rows than readings, so rows without a reading are written too.
            var temp = new QUARERALoggerV2.C_HistTempData { EffectiveDataCount = 5 };
            var humi = new QUARERALoggerV2.C_HistHumiData { EffectiveDataCount = 2 };
            // Temperature bins are [-2,-1) up to [2,3). Their counts 0,1,0,1,0 need not match the
            // readings, since they are only compared after the round trip.
            for (int i = 0; i < 5; i++)
            {
                temp.Lower[i] = -2 + i;
                temp.Upper[i] = -1 + i;
                temp.Count[i] = i == 1 || i == 3 ? 1 : 0;
            }
            // All three humidities (40 to 42) fall in the second bin, [40,50), hence its count of
            // 3.
            humi.Lower[0] = 30; humi.Upper[0] = 40; humi.Count[0] = 0;
            humi.Lower[1] = 40; humi.Upper[1] = 50; humi.Count[1] = 3;

            // A GUID in the name keeps concurrent runs from sharing one file.
            string file = Path.Combine(Path.GetTempPath(), "thermoleaf-csv-" + Guid.NewGuid().ToString("N") + ".csv");
            // The format setting is static and shared with other code, so it is restored in
            // finally.
            int saved = CIniFile.m_MeasurementFormat;
            try
            {
                CIniFile.m_MeasurementFormat = _format;
                Assert.Equal(0, CMeasFile.MeasDataWriteOpen(file));
                Assert.Equal(0, CMeasFile.MeasEnvWrite("題", "メモ\r\n二行目", env));
                // Rows 3 and 4 lie past the three readings, so only histogram data can fill them.
                if (_oneCall) Assert.Equal(0, CMeasFile.MeasDataWrite(0, 5, env, meas, temp, humi));
                else for (int i = 0; i < 5; i++) Assert.Equal(0, CMeasFile.MeasDataWrite(i, 1, env, meas, temp, humi));
                Assert.Equal(0, CMeasFile.WriteFileClose());
                CIniFile.m_MeasurementFormat = 1 - _format; // the file's own layout is what counts

                string title = "", memo = "";
                var back = new QUARERALoggerV2.C_EnvironmentType();
                Assert.Equal(0, CMeasFile.MeasDataReadOpen(file));
                Assert.Equal(0, CMeasFile.MeasEnvRead(ref title, ref memo, ref back));
                Assert.Equal(1, CMeasFile.MeasDataRead(0, 1000, ref back));
                Assert.Equal(0, CMeasFile.ReadFileClose());

                // The memo is written with "\r\n" but must come back with "\n" alone.
                Assert.Equal(("題", "メモ\n二行目", 7, "TL1", env.StartTime, 25.5), (title, memo, back.UsePlace, back.Serial, back.StartTime, back.ThresholdTempHigh));
                Assert.Equal(3, back.SampleCounter);
                for (int i = 0; i < 3; i++)
                {
                    // The readings come back in CMeasFile.m_cMeasTempData, not in the environment
                    // passed by ref.
                    var m = CMeasFile.m_cMeasTempData[i];
                    Assert.Equal((meas[i].Time, meas[i].Temp, meas[i].Humi), (m.Time, m.Temp, m.Humi));
                }
                // Both effective counts must come back as written, including the zero-count rows.
                Assert.Equal(5, CMeasFile.m_cHistTempData.EffectiveDataCount);
                Assert.Equal(2, CMeasFile.m_cHistHumiData.EffectiveDataCount);
                for (int i = 0; i < 5; i++)
                {
                    Assert.Equal((temp.Lower[i], temp.Upper[i], temp.Count[i]),
                        (CMeasFile.m_cHistTempData.Lower[i], CMeasFile.m_cHistTempData.Upper[i], CMeasFile.m_cHistTempData.Count[i]));
                }
                for (int i = 0; i < 2; i++)
                {
                    Assert.Equal((humi.Lower[i], humi.Upper[i], humi.Count[i]),
                        (CMeasFile.m_cHistHumiData.Lower[i], CMeasFile.m_cHistHumiData.Upper[i], CMeasFile.m_cHistHumiData.Count[i]));
                }
            }
            finally
            {
                CIniFile.m_MeasurementFormat = saved;
                // Both closes run again here, so a failed assert does not leave the file open when
                // File.Delete runs.
                CMeasFile.WriteFileClose();
                CMeasFile.ReadFileClose();
                File.Delete(file);
            }
        }
    }
}
