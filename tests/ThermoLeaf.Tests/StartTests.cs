/*
 * Checks startup and the menus through the harness: a first launch writes the settings file and
 * starts the clock, the version item opens its dialog, and exiting with unsaved settings prompts,
 * then leaves the form open when answered No.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ThermoLeaf.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartCreatesTheSettingsFileAndRunsTheMainLoop()
        {
            using (Harness h = new Harness())
            {
                string ini = Path.Combine(h.Folder, @"c:\ThermoLeaf\ThermoLeaf.ini");
                Assert.True(File.Exists(ini));
                Assert.Contains("TempMax=900", File.ReadAllText(ini));
                Assert.Equal(3, h.Field<TabControl>("tabControl1").TabCount);
                string clock = h.Field<TextBox>("textBox000").Text;
                // The clock text must change within the 3000 limit passed to Pump, otherwise the
                // test fails with the given message.
                Assert.True(h.Pump(() => h.Field<TextBox>("textBox000").Text != clock, 3000), "the clock does not tick");
                Assert.Empty(h.Dialogs);
            }
        }

        [Fact]
        public void VersionMenuOpensTheVersionDialog()
        {
            using (Harness h = new Harness())
            {
                h.Click("バージョン情報ToolStripMenuItem");
                Assert.Contains(h.Dialogs, d => d.StartsWith("Form_Version") && d.Contains("ThermoLeaf"));
            }
        }

        [Fact]
        public void ExitWithUnsavedSettingsAsksFirstAndNoKeepsTheWindow()
        {
            using (Harness h = new Harness())
            {
                // 自動保存 turned on and saved, then turned off again.
                h.Field<CheckBox>("checkBox3008").Checked = true;
                // Zeroing m_KankyouEdit plays the part of that save, so the uncheck that follows
                // is the unsaved change the exit prompt must catch.
                h.Form.m_KankyouEdit = 0;
                h.Field<CheckBox>("checkBox3008").Checked = false;
                // The queued No answers the exit prompt, after which the form must stay visible
                // and not be disposed.
                h.Answers.Enqueue(DialogResult.No);
                h.Click("終了XToolStripMenuItem");
                h.Pump(200);
                Assert.Contains(h.Dialogs, d => d.Contains("設定保存をしていません"));
                Assert.True(h.Form.Visible);
                Assert.False(h.Form.IsDisposed);
            }
        }
    }
}
