/*
 * Drives the settings tab through the shared harness: Save enters two limits and a title, clicks
 * save and waits for the result dialog, then each test checks either the reloaded values or the
 * unchanged file.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ThermoLeaf.Tests
{
    public class SettingsTests
    {
        private static void Save(Harness _h, decimal _tempMax, decimal _tempMin, string _title)
        {
            _h.Field<NumericUpDown>("numericUpDown3200").Value = _tempMax;
            _h.Field<NumericUpDown>("numericUpDown3202").Value = _tempMin;
            _h.Field<TextBox>("textBox3150").Text = _title;
            int seen = _h.Dialogs.Count;
            _h.Click("button3000");
            // Waits for a dialog newer than the pre-click count that is not the よろしいですか prompt, so
            // the result message, not the confirmation, ends the wait.
            _h.Pump(() => _h.Dialogs.Count > seen && !_h.Dialogs[_h.Dialogs.Count - 1].Contains("よろしいですか"));
        }

        [Fact]
        public void SavedSettingsComeBackOnTheNextLoad()
        {
            using (Harness h = new Harness())
            {
                Save(h, 50, -10, "倉庫 A");
                Assert.Contains(h.Dialogs, d => d.Contains("正常に保存されました"));

                // Resetting to defaults first means the asserts can only pass on values read from
                // the file, and those read back at ten times the entered numbers: 50 becomes 500,
                // -10 becomes -100.
                CIniFile.DefaultValueSet();
                Assert.Equal(0, CIniFile.loadIniFile());
                Assert.Equal(500, CIniFile.m_TempMax);
                Assert.Equal(-100, CIniFile.m_TempMin);
                Assert.Equal("倉庫 A", CIniFile.m_Title);
            }
        }

        [Fact]
        public void RefusedRangeIsNotWritten()
        {
            using (Harness h = new Harness())
            {
                string ini = Path.Combine(h.Folder, @"c:\ThermoLeaf\ThermoLeaf.ini");
                string before = File.ReadAllText(ini);
                // A maximum of 10 below a minimum of 20 is refused, so the file text must match
                // what was read before.
                Save(h, 10, 20, "x");
                Assert.Contains(h.Dialogs, d => d.Contains("温度の範囲が正しくありません"));
                Assert.Equal(before, File.ReadAllText(ini));
            }
        }
    }
}
