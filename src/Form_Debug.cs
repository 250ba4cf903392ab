using System.Windows.Forms;

namespace ThermoLeaf
{
    // デバッグ出力表示
    public class Form_Debug : Form
    {
        private ListBox listBox1 = new ListBox();

        public Form_Debug()
        {
            listBox1.Dock = DockStyle.Fill;
            Controls.Add(listBox1);
            Text = "Debug";
        }

        public void SetListBox1(string _text)
        {
            if (listBox1.InvokeRequired)
            {
                Invoke(new MethodInvoker(() => SetListBox1(_text)));
                return;
            }
            listBox1.Items.Add(_text);
            listBox1.TopIndex = listBox1.Items.Count - 1;
        }
    }
}
