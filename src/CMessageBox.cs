/*
 * Shows a standard Windows Forms message box modal to a given owner window and passes back the
 * button the user chose.
 */
using System.Windows.Forms;

namespace ThermoLeaf
{
    // アプリケーション共通メッセージボックス
    static class CMessageBox
    {
        public static class MsgBox
        {
            // オーナーに対してモーダルで表示
            public static DialogResult Show(IWin32Window _owner, string _text, string _caption, MessageBoxButtons _buttons, MessageBoxIcon _icon)
            {
                return MessageBox.Show(_owner, _text, _caption, _buttons, _icon);
            }
        }
    }
}
