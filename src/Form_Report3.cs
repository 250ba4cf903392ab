using System;
using System.Windows.Forms;

namespace ThermoLeaf
{
    // 湿度ヒストグラム・レポート
    public partial class Form_Report3 : Form
    {
        public Form_Report3(Form1 _form1, string _TitleNameStr)
        {
            throw new NotSupportedException("湿度ヒストグラム・レポートは未実装です");
        }
    }
}
