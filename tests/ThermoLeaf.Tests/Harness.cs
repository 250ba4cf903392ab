// Test helper: runs the program's own Form1 on the test's thread under Xvfb, pumps its messages,
// and answers the modal dialogs it opens, as a user would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ThermoLeaf;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ThermoLeaf.Tests
{
    public sealed class Harness : IDisposable
    {
        public readonly Form1 Form;
        public readonly string Folder;
        // The text of every dialog answered, in order.
        public readonly List<string> Dialogs = new List<string>();
        // What the next dialogs are answered with; when empty, OK (or Yes).
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        // Fills in a dialog as a user would, before it is answered.
        public Action<Form> Fill;
        private readonly Timer m_Watch = new Timer();
        private readonly HashSet<Form> m_Accepted = new HashSet<Form>();

        // Starts Form1 in a fresh working folder, as the program starts from a folder of its own.
        public Harness(Action<string> _prepare = null)
        {
            Folder = Path.Combine(Path.GetTempPath(), "thermoleaf-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
            _prepare?.Invoke(Folder);
            m_Watch.Interval = 50;
            m_Watch.Tick += (s, e) => AnswerDialogs();
            m_Watch.Start();
            Form = new Form1();
            Form.Show();
            Pump(() => Form.Controls.Count > 0 && Field<System.Timers.Timer>("m_SystemTimer").Enabled);
            Pump(300);
        }

        private void AnswerDialogs()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f == Form || !f.Modal || !f.Visible) continue;
                // Mono's message box draws its text itself and keeps it in msgbox_text.
                FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                string text = message != null ? (string)message.GetValue(f)
                    : string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t)));
                Dialogs.Add(f.GetType().Name + ": " + text);
                Fill?.Invoke(f);
                DialogResult answer = Answers.Count > 0 ? Answers.Dequeue() : DefaultAnswer(f);
                // A file dialog (Mono: a CommonDialog form) takes OK through its Open/Save button, with the file name it shows;
                // if that leaves it open, it is closed with the answer as before.
                if (answer == DialogResult.OK && f.GetType().DeclaringType == typeof(CommonDialog) && f.AcceptButton != null && m_Accepted.Add(f)) f.AcceptButton.PerformClick();
                else f.DialogResult = answer;
            }
        }

        private static DialogResult DefaultAnswer(Form _f)
        {
            FieldInfo buttons = _f.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic);
            return buttons != null && (MessageBoxButtons)buttons.GetValue(_f) == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
        }

        // Pumps messages until the condition holds; false when it timed out.
        public bool Pump(Func<bool> _until, int _ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(_ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (_until()) return true;
                System.Threading.Thread.Sleep(10);
            }
            return false;
        }

        public void Pump(int _ms) { Pump(() => false, _ms); }

        public T Field<T>(string _name) { return (T)Find(_name).GetValue(Form); }

        public void Invoke(string _method, params object[] _args)
        {
            typeof(Form1).GetMethod(_method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(Form, _args);
        }

        // Clicks a button or menu item of Form1 by its field name, on its tab as a user does.
        public void Click(string _name)
        {
            object item = Find(_name).GetValue(Form);
            if (item is ToolStripItem t)
            {
                t.PerformClick();
                return;
            }
            for (Control c = (Control)item; c != null; c = c.Parent)
            {
                if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            }
            Application.DoEvents();
            ((Button)item).PerformClick();
        }

        private static FieldInfo Find(string _name)
        {
            return typeof(Form1).GetField(_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        public void Dispose()
        {
            m_Watch.Stop();
            if (!Form.IsDisposed)
            {
                Form.Close();
                Form.Dispose();
            }
            Pump(100);
            Environment.CurrentDirectory = Path.GetTempPath();
        }
    }
}
