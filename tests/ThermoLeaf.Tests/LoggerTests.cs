/*
 * Runs Form1's logger jobs against a logger file built from the README's sample, written into the
 * Harness folder before Form1 starts. The jobs are reading, stopping, checking and writing the
 * setup, refusing bad setup values, and saving and reloading CSV. Most tests click a button and
 * pump until a status text box shows the expected text, then compare other text boxes and
 * controls. One test calls QUARERALoggerV2 directly in the order Init, ConditionRead, MeasRead,
 * HistoryRead, UnInit.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ThermoLeaf.Tests
{
    // The logger jobs, run through Form1 and CControlMain with the README's sample logger file.
    public class LoggerTests
    {
        /// <summary>
        /// Name of the sample file written into the folder that Harness makes the working folder
        /// before Form1 is created.
        /// </summary>
        private const string LoggerFile = "thermoleaf-logger.txt";

        // The README's sample logger file, optionally with its recording period moved around now.
        internal static void PutSample(string _folder, bool _recording = false)
        {
            // Walks up from the test binaries' folder until a folder holding README.md is found.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "README.md"))) dir = Path.GetDirectoryName(dir);
            string readme = File.ReadAllText(Path.Combine(dir, "README.md"));
            int from = readme.IndexOf("    Serial=");
            // The sample is the README's indented block starting at "    Serial=": lines are kept
            // while they begin with four spaces, and that indent is cut off.
            string[] lines = readme.Substring(from).Split('\n').TakeWhile(l => l.StartsWith("    ")).Select(l => l.Substring(4)).ToArray();
            if (_recording)
            {
                // For a recording logger, the period is moved to start an hour ago and end a day
                // from now, written in the file's yyyy/MM/dd HH:mm:ss form.
                lines = lines.Select(l => l.StartsWith("StartTime=") ? "StartTime=" + DateTime.Now.AddHours(-1).ToString("yyyy/MM/dd HH:mm:ss")
                    : l.StartsWith("EndTime=") ? "EndTime=" + DateTime.Now.AddDays(1).ToString("yyyy/MM/dd HH:mm:ss") : l).ToArray();
            }
            File.WriteAllLines(Path.Combine(_folder, LoggerFile), lines);
        }

        internal static string Text(Harness _h, string _name) { return _h.Field<Control>(_name).Text; }

        // Clicks a button and pumps until the given text box shows the text.
        internal static void ClickUntil(Harness _h, string _button, string _box, string _text)
        {
            _h.Click(_button);
            // Allows up to 15 seconds. On failure the message shows the box's current text and
            // every dialog answered so far.
            Assert.True(_h.Pump(() => Text(_h, _box) == _text, 15000), _box + " shows '" + Text(_h, _box) + "'; dialogs: " + string.Join(" | ", _h.Dialogs));
            // Lets the rest of the job finish after the status text has appeared.
            _h.Pump(300);
        }

        [Fact]
        public void ReadingShowsTheSampleAndEnablesStopWhileRecording()
        {
            // The period brackets now, so the read must report 測定中 and enable the stop button
            // button1210. The remaining values are those of the README sample, and the read must
            // open no dialog.
            using (Harness h = new Harness(f => PutSample(f, true)))
            {
                ClickUntil(h, "button1100", "textBox1050", "データ取得完了");
                Assert.Equal("第1倉庫 温湿度", Text(h, "textBox1201"));
                Assert.Equal("出入口そばの棚に設置", Text(h, "textBox1203"));
                Assert.Equal("101", Text(h, "textBox1202"));
                Assert.Equal("60", Text(h, "textBox1208"));
                Assert.Equal("測定中", Text(h, "textBox1002"));
                Assert.Equal("24", Text(h, "textBox1350"));
                Assert.Equal("4件", Text(h, "textBox1352"));
                Assert.Equal("5件", Text(h, "textBox1353"));
                Assert.Equal("23.5℃", Text(h, "textBox1354"));
                Assert.Equal("17.4℃", Text(h, "textBox1355"));
                Assert.Equal("3件", Text(h, "textBox1360"));
                Assert.Equal("61%", Text(h, "textBox1362"));
                Assert.Equal(6, h.Field<ComboBox>("comboBox1250").Items.Count);
                Assert.True(h.Field<Button>("button1210").Enabled);
                Assert.Empty(h.Dialogs);
            }
        }

        [Fact]
        public void ReadingAFreezerShowsItsHighestTemperatureBelowZero()
        {
            using (Harness h = new Harness(f =>
            {
                PutSample(f);
                string file = Path.Combine(f, LoggerFile);
                // Every line that splits into exactly three comma fields gets its second field
                // negated by prepending "-"; all other lines keep only their first field.
                File.WriteAllLines(file, File.ReadAllLines(file).Select(l => l.Split(',')).Select(c => c.Length == 3 ? c[0] + ",-" + c[1] + "," + c[2] : c[0]));
            }))
            {
                ClickUntil(h, "button1100", "textBox1050", "データ取得完了");
                // Negating the values swaps the extremes: the sample's 23.5 and 17.4 become −17.4
                // (highest) and −23.5 (lowest).
                Assert.Equal("-17.4℃", Text(h, "textBox1354"));
                Assert.Equal("-23.5℃", Text(h, "textBox1355"));
            }
        }

        [Fact]
        public void HistoryReadGivesEachBinOfTheLogger()
        {
            // Runs without a Harness, so it makes its own folder and sets the working folder
            // itself before the logger is used.
            string folder = Path.Combine(Path.GetTempPath(), "thermoleaf-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            PutSample(folder);
            Environment.CurrentDirectory = folder;
            QUARERALoggerV2 logger = new QUARERALoggerV2();
            QUARERALoggerV2.C_EnvironmentType env = null;
            QUARERALoggerV2.C_MeasTempData[] meas = null;
            QUARERALoggerV2.C_HistTempData[] temp = null;
            QUARERALoggerV2.C_HistHumiData[] humi = null;
            // Each call must return 0, in this order, with UnInit last.
            Assert.Equal(0, logger.Init());
            Assert.Equal(0, logger.ConditionRead(ref env));
            Assert.Equal(0, logger.MeasRead(ref meas));
            Assert.Equal(0, logger.HistoryRead(ref temp, ref humi));
            logger.UnInit();
            // The bin layout matches the one GraphTests builds: temperature bin 57 covers 57 − 40
            // = 17 to 18, and humidity bin 4 covers 40 to 50.
            Assert.Equal((125, 10), (temp.Length, humi.Length));
            Assert.Equal((17.0, 18.0, 5L), (temp[57].Lower[0], temp[57].Upper[0], temp[57].Count[0]));
            Assert.Equal((40.0, 50.0, 10L), (humi[4].Lower[0], humi[4].Upper[0], humi[4].Count[0]));
        }

        [Fact]
        public void WithoutALoggerReadingSaysTheSerialCouldNotBeRead()
        {
            using (Harness h = new Harness())
            {
                // No sample file is written, so the serial read fails with code −1. It must show a
                // dialog and leave the title box empty.
                ClickUntil(h, "button1100", "textBox1050", "サーモリーフ・シリアル番号取得失敗:[-1]");
                Assert.Contains(h.Dialogs, d => d.Contains("サーモリーフ・シリアル番号取得失敗"));
                Assert.Equal("", Text(h, "textBox1201"));
            }
        }

        [Fact]
        public void StoppingARecordingLoggerShowsStoppedThenFinished()
        {
            using (Harness h = new Harness(f => PutSample(f, true)))
            {
                // The first read must show 測定中 before the stop button is pressed.
                ClickUntil(h, "button1100", "textBox1002", "測定中");
                ClickUntil(h, "button1210", "textBox1002", "記録停止");
                Assert.Contains(h.Dialogs, d => d.Contains("測定を中止しました"));
                // After stopping, a new read reports 測定完了.
                ClickUntil(h, "button1100", "textBox1002", "測定完了");
            }
        }

        [Fact]
        public void CheckFillsTheSetupTab()
        {
            using (Harness h = new Harness(f => PutSample(f)))
            {
                // button2083 reads the logger into the setup tab; the values below come from the
                // README sample.
                ClickUntil(h, "button2083", "textBox2002", "測定完了");
                Assert.Equal("第1倉庫 温湿度", Text(h, "textBox2050"));
                Assert.Equal("出入口そばの棚に設置", Text(h, "textBox2052"));
                Assert.Equal("TL00012345", Text(h, "textBox2053"));
                Assert.Equal("00A1", Text(h, "textBox2054"));
                Assert.Equal("101", Text(h, "textBox2051"));
                Assert.Equal(new DateTime(2026, 12, 1), h.Field<DateTimePicker>("dateTimePicker2060").Value);
                Assert.Equal(new DateTime(2026, 12, 2), h.Field<DateTimePicker>("dateTimePicker2061").Value);
                Assert.Equal(60, h.Field<NumericUpDown>("numericUpDown2062").Value);
                // 25 is consistent with (end − start) / interval + 1, that is 24 hours / 60
                // minutes + 1. With FillSetup's 10 minutes over a day it gives 144 + 1 = 145.
                Assert.Equal("25", Text(h, "textBox2071"));
                Assert.Equal(23, h.Field<NumericUpDown>("numericUpDown2075").Value);
                Assert.Equal(18, h.Field<NumericUpDown>("numericUpDown2078").Value);
                Assert.Equal(60, h.Field<NumericUpDown>("numericUpDown2076").Value);
                Assert.Equal(40, h.Field<NumericUpDown>("numericUpDown2079").Value);
                Assert.True(h.Field<RadioButton>("radioButton2055").Checked);
                Assert.True(h.Field<Button>("button2082").Enabled);
            }
        }

        // Fills the setup tab with values that pass every check of 設定完了.
        private static void FillSetup(Harness _h, DateTime _start)
        {
            // Temperature limits 30/5 and humidity limits 80/20 keep each upper value above its
            // lower one. The user ID is hex digits.
            _h.Field<TextBox>("textBox2050").Text = "第2倉庫";
            // The 12th character's two bytes lie on both sides of a 32-byte memo page's end.
            _h.Field<TextBox>("textBox2052").Text = "a扉の上の棚に温湿度計を設置";
            _h.Field<TextBox>("textBox2051").Text = "202";
            _h.Field<TextBox>("textBox2054").Text = "BEEF";
            _h.Field<RadioButton>("radioButton2056").Checked = true;
            _h.Field<DateTimePicker>("dateTimePicker2060").Value = _start;
            _h.Field<DateTimePicker>("dateTimePicker2061").Value = _start.AddDays(1);
            _h.Field<NumericUpDown>("numericUpDown2062").Value = 10;
            _h.Field<NumericUpDown>("numericUpDown2075").Value = 30;
            _h.Field<NumericUpDown>("numericUpDown2078").Value = 5;
            _h.Field<NumericUpDown>("numericUpDown2076").Value = 80;
            _h.Field<NumericUpDown>("numericUpDown2079").Value = 20;
        }

        /// <summary>
        /// Drops seconds and below, so the start read back from the logger can be compared with
        /// Assert.Equal.
        /// </summary>
        private static DateTime InMinutes(int _minutes)
        {
            DateTime t = DateTime.Now.AddMinutes(_minutes);
            return new DateTime(t.Year, t.Month, t.Day, t.Hour, t.Minute, 0);
        }

        [Fact]
        public void SetupIsWrittenErasesTheReadingsAndComesBackOnTheNextCheck()
        {
            using (Harness h = new Harness(f => PutSample(f)))
            {
                ClickUntil(h, "button2083", "textBox2002", "測定完了");
                // button2084 sets the start picker to the current time; that is checked within two
                // minutes.
                h.Click("button2084");
                Assert.True((DateTime.Now - h.Field<DateTimePicker>("dateTimePicker2060").Value).TotalMinutes < 2);
                DateTime start = InMinutes(10);
                FillSetup(h, start);
                Assert.Equal("145", Text(h, "textBox2071"));

                // Writing asks first that stored data will be erased. The Harness answers that
                // question with its default, and the start notice follows.
                h.Click("button2082");
                Assert.True(h.Pump(() => h.Dialogs.Any(d => d.Contains("後に測定を開始します")), 15000), string.Join(" | ", h.Dialogs));
                Assert.Contains(h.Dialogs, d => d.Contains("保存データが削除されます"));
                h.Pump(300);

                // The start lies ten minutes ahead, so the check shows 測定待機中. Every value written,
                // including the memo split across pages, must come back unchanged.
                ClickUntil(h, "button2083", "textBox2002", "測定待機中");
                Assert.Equal("第2倉庫", Text(h, "textBox2050"));
                Assert.Equal("a扉の上の棚に温湿度計を設置", Text(h, "textBox2052"));
                Assert.Equal("202", Text(h, "textBox2051"));
                Assert.Equal("BEEF", Text(h, "textBox2054"));
                Assert.True(h.Field<RadioButton>("radioButton2056").Checked);
                Assert.Equal(start, h.Field<DateTimePicker>("dateTimePicker2060").Value);
                Assert.Equal(start.AddDays(1), h.Field<DateTimePicker>("dateTimePicker2061").Value);
                Assert.Equal(10, h.Field<NumericUpDown>("numericUpDown2062").Value);
                Assert.Equal(30, h.Field<NumericUpDown>("numericUpDown2075").Value);
                Assert.Equal(5, h.Field<NumericUpDown>("numericUpDown2078").Value);

                ClickUntil(h, "button1100", "textBox1050", "データ取得完了");
                // The readings were erased by the write, so a new read finds 0 samples.
                Assert.Equal("0", Text(h, "textBox1350"));
            }
        }

        [Fact]
        public void SetupRefusesEachBadValueAndWritesNothing()
        {
            // Each case breaks one field of an otherwise valid setup. Rejected values are: a
            // non-digit number; a non-hex or empty user ID; a start one minute ahead (ten minutes
            // passes); an end equal to or before the start; a lower limit equal to its upper one;
            // a humidity upper limit of 100.
            var cases = new (string message, Action<Harness> bad)[]
            {
                ("No.の入力が正しくありません", h => h.Field<TextBox>("textBox2051").Text = "12a"),
                ("ユーザーIDの値が正しくありません", h => h.Field<TextBox>("textBox2054").Text = "BEEG"),
                ("ユーザーIDの値が正しくありません", h => h.Field<TextBox>("textBox2054").Text = ""),
                ("開始時間の値が正しくありません", h => h.Field<DateTimePicker>("dateTimePicker2060").Value = InMinutes(1)),
                ("終了時間の値が正しくありません", h => h.Field<DateTimePicker>("dateTimePicker2061").Value = h.Field<DateTimePicker>("dateTimePicker2060").Value),
                ("終了時間の値が正しくありません", h => h.Field<DateTimePicker>("dateTimePicker2061").Value = h.Field<DateTimePicker>("dateTimePicker2060").Value.AddMinutes(-10)),
                ("温度許容値の値が正しくありません", h => h.Field<NumericUpDown>("numericUpDown2078").Value = 30),
                ("湿度許容値の値が正しくありません", h => h.Field<NumericUpDown>("numericUpDown2079").Value = 80),
                ("湿度許容値の値が正しくありません", h => h.Field<NumericUpDown>("numericUpDown2076").Value = 100),
            };
            using (Harness h = new Harness(f => PutSample(f)))
            {
                string logger = Path.Combine(h.Folder, LoggerFile);
                // The logger file's text before any attempt, compared at the end to prove nothing
                // was written.
                string before = File.ReadAllText(logger);
                ClickUntil(h, "button2083", "textBox2002", "測定完了");
                foreach (var c in cases)
                {
                    // The setup is refilled for each case, so only that case's value is wrong.
                    FillSetup(h, InMinutes(10));
                    c.bad(h);
                    // Only dialogs after this index belong to the current click, and the first of
                    // them must name the case's error.
                    int seen = h.Dialogs.Count;
                    h.Click("button2082");
                    Assert.True(h.Pump(() => h.Dialogs.Count > seen, 15000), c.message);
                    Assert.Contains(c.message, h.Dialogs[seen]);
                    h.Pump(300);
                }
                // No case may reach the erase question, which comes before any write.
                Assert.DoesNotContain(h.Dialogs, d => d.Contains("保存データが削除されます"));
                Assert.Equal(before, File.ReadAllText(logger));
            }
        }

        [Fact]
        public void ReadingWithAutoSaveWritesTheCsvThatLoadsBackTheSame()
        {
            using (Harness h = new Harness(f => PutSample(f)))
            {
                // With checkBox3008 on, the read also saves a CSV and reports it in a dialog.
                h.Field<CheckBox>("checkBox3008").Checked = true;
                h.Click("button1100");
                Assert.True(h.Pump(() => h.Dialogs.Any(d => d.Contains("データを保存しました")), 15000), string.Join(" | ", h.Dialogs));
                // Path.Combine keeps the folder when the backslash path is not rooted, as on the
                // X11 platform the Harness runs under. The file name is built from the serial and
                // the recording start.
                string csv = Path.Combine(h.Folder, @"c:\ThermoLeaf\TL00012345_202612\TL00012345_202612010000.csv");
                Assert.True(File.Exists(csv));
                h.Pump(300);

                // Loading is started by setting the file name and the flag directly, without a
                // file dialog. The test pumps until textBox1150 shows the path.
                h.Form.m_ReadSaveFileName = csv;
                h.Form.m_Btn1101_Click = true;
                Assert.True(h.Pump(() => Text(h, "textBox1150") == csv, 15000), string.Join(" | ", h.Dialogs));
                Assert.Contains(h.Dialogs, d => d.Contains("セーブデータ読込みが終了しました"));
                Assert.Equal("第1倉庫 温湿度", Text(h, "textBox1201"));
                Assert.Equal("出入口そばの棚に設置", Text(h, "textBox1203"));
                Assert.Equal("2026/12/01 0:00", Text(h, "textBox1206"));
                Assert.Equal("24", Text(h, "textBox1350"));
                Assert.Equal("4件", Text(h, "textBox1352"));
                Assert.Equal("23.5℃", Text(h, "textBox1354"));
                Assert.Equal("61%", Text(h, "textBox1362"));
                // The reload must rebuild both histograms with the same 125 and 10 bins the read
                // produced.
                Assert.Equal(125, h.Form.m_cHistTempData.EffectiveDataCount);
                Assert.Equal(10, h.Form.m_cHistHumiData.EffectiveDataCount);
            }
        }
    }
}
