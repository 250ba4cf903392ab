/*
 * Holds the Form1 handlers and helpers for the main window's buttons, menus, tabs and charts.
 * Helpers that touch controls check InvokeRequired and, when called from another thread, re-run
 * themselves through this.Invoke so the real change happens on the form's thread; the message box
 * helpers hand their result back through the shared field m_dResult. Several button handlers only
 * raise an m_Btn... flag, while others do their work directly: choosing a CSV file, opening report
 * windows, saving a panel image or a PDF. Graph selection flows from comboBox1250 to DispGraf,
 * which resets the three charts and calls the matching draw routine. Most methods catch exceptions
 * and write them to CLog under their own name.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;        //リコール対応2017.5.5
using System.Drawing.Printing;


namespace ThermoLeaf
{
    public partial class Form1 : Form
    {
        #region ボタンファンクション

        //フォーム1　フォーム1　フォーム1　
        //フォーム1　フォーム1　フォーム1　
        //フォーム1　フォーム1　フォーム1　

        #region フォーム動作系

        #region フォーム１ 通信

        public void SetGroupBox(GroupBox _Control, bool _enabled)
        {
            try
            {
                // A disposed group box is left alone and the call ends quietly.
                if (_Control.IsDisposed) return;

                // From another thread the method calls itself again through the form's Invoke;
                // that call blocks until the UI thread has run it, and there InvokeRequired is
                // false, so the else branch sets Enabled.
                if (_Control.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        SetGroupBox(_Control, _enabled);
                    }));
                }
                else
                {
                    _Control.Enabled = _enabled;
                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "SetGroupBox");
            }
        }

        public void FormControlEnable(System.Windows.Forms.Control _ControlObject, bool _state)
        {
            //コントロールオブジェクトのEnabledを設定
            //（_state = true:有効 false:無効）
            if (_ControlObject.InvokeRequired)
            {
                // Same self-recursion through Invoke as SetGroupBox, but with no try/catch and no
                // disposed check, so any exception reaches the caller.
                this.Invoke(new MethodInvoker(() =>
                {
                    FormControlEnable(_ControlObject, _state);
                }));
            }
            else
            {
                _ControlObject.Enabled = _state;
            }

        }

        public void FormControlVisibule(System.Windows.Forms.Control _ControlObject, bool _state)
        {
            //コントロールオブジェクトのVisibleを設定
            //（_state = true:表示 false:非表示）
            if (_ControlObject.InvokeRequired)
            {
                // Mirrors FormControlEnable for Visible; the recursive call runs on the UI thread
                // and takes the else branch.
                this.Invoke(new MethodInvoker(() =>
                {
                    FormControlVisibule(_ControlObject, _state);
                }));
            }
            else
            {
                _ControlObject.Visible = _state;
            }
        }
        public void FormControlFocus(System.Windows.Forms.Control _ControlObject)
        {
            //コントロールオブジェクトに　フォーカスを当てる

            if (_ControlObject.InvokeRequired)
            {
                // Focus is moved on the UI thread; Focus() returns false without effect if the
                // control can't take focus, and that result is dropped.
                this.Invoke(new MethodInvoker(() =>
                {
                    FormControlFocus(_ControlObject);
                }));
            }
            else
            {
                _ControlObject.Focus();
            }
        }

        public DialogResult MyMessageBox(string _MessageStr, string _CaptionStr, MessageBoxButtons _BtnState, MessageBoxIcon _Icon, Form _Form = null)
        {
            // Reset first, so a failure before the dialog returns DialogResult.None to the caller.
            m_dResult = DialogResult.None;
            try
            {
                // The thread test uses textBox000, which belongs to this form; from another thread
                // the call re-enters itself via the synchronous Invoke, the inner call stores the
                // user's choice in m_dResult, and the outer call then returns that same field.
                if (textBox000.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MyMessageBox(_MessageStr, _CaptionStr, _BtnState, _Icon, _Form);
                    }));
                }
                else
                {
                    // With _Form given, the box is modal to that form (for example a report
                    // window) instead of Form1.
                    if (_Form != null)
                    {
                        m_dResult = CMessageBox.MsgBox.Show(_Form, _MessageStr, _CaptionStr, _BtnState, _Icon);
                    }
                    else
                    {
                        m_dResult = CMessageBox.MsgBox.Show(this, _MessageStr, _CaptionStr, _BtnState, _Icon);
                    }

                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "MyMessageBox");
            }
            return m_dResult;
        }
        public DialogResult MyErrorMessageBox(int _ErrorLevel, string _MessageStr, string _CaptionStr, MessageBoxButtons _BtnState, MessageBoxIcon _Icon)
        {
            // Same result handling as MyMessageBox: None on failure, otherwise the inner call's
            // choice read back from m_dResult.
            m_dResult = DialogResult.None;
            try
            {
                if (textBox000.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MyErrorMessageBox(_ErrorLevel, _MessageStr, _CaptionStr, _BtnState, _Icon);
                    }));
                }
                else
                {
                    // The message is logged at the given level before the box appears, so the log
                    // holds it even if showing the box throws.
                    CLog.PutLine(_ErrorLevel, _MessageStr, "MyErrorMessageBox");

                    // Always owned by this form; unlike MyMessageBox there is no parameter to pick
                    // another owner.
                    m_dResult = CMessageBox.MsgBox.Show(this, _MessageStr, _CaptionStr, _BtnState, _Icon);
                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "MyErrorMessageBox");
            }
            return m_dResult;
        }

        public void DebugOut(string _text)
        {
            try
            {
                // Any error from the debug form is logged rather than passed to the caller.
                m_Form_Debug.SetListBox1(_text);
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "DebugOut");
            }
        }

        #endregion

        #region フォーム１ tab１

        public void ActionDisp(int _TabNo, string _MessageStr, int _ProgressBarValue = 0, bool _ProgressBarVisibule = false)
        {
            // Called with just a tab and a message, the defaults set the bar to 0 and hide it,
            // e.g. ActionDisp(1, msg) shows msg in textBox1050 with progressBar1051 at 0 and
            // hidden. Any _TabNo other than 1 or 2 changes nothing.
            try
            {
                // The same switch is written twice, once inside the Invoke lambda for other
                // threads and once for the UI thread, so a change to one copy needs the same
                // change in the other.
                if (textBox000.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        //タブ１状態　タブ２状態表示

                        switch (_TabNo)
                        {
                            case 1:
                                // Each property is written only when it differs, so repeated calls
                                // with the same status cause no reassignment.
                                if (textBox1050.Text != _MessageStr)
                                {
                                    textBox1050.Text = _MessageStr;
                                }
                                // ProgressBar.Value outside the bar's Minimum..Maximum throws
                                // ArgumentOutOfRangeException; that lands in the catch below and
                                // is logged, and the visibility step after it is skipped.
                                if (progressBar1051.Value != _ProgressBarValue)
                                {
                                    progressBar1051.Value = _ProgressBarValue;
                                }
                                if (progressBar1051.Visible != _ProgressBarVisibule)
                                {
                                    progressBar1051.Visible = _ProgressBarVisibule;
                                }
                                break;

                            case 2:
                                if (textBox2084.Text != _MessageStr)
                                {
                                    textBox2084.Text = _MessageStr;
                                }
                                if (progressBar2085.Value != _ProgressBarValue)
                                {
                                    progressBar2085.Value = _ProgressBarValue;
                                }
                                if (progressBar2085.Visible != _ProgressBarVisibule)
                                {
                                    progressBar2085.Visible = _ProgressBarVisibule;
                                }
                                break;
                        }
                    }));
                }
                else
                {
                    //タブ１状態　タブ２状態表示

                    switch (_TabNo)
                    {
                        case 1:
                            if (textBox1050.Text != _MessageStr)
                            {
                                textBox1050.Text = _MessageStr;
                            }
                            if (progressBar1051.Value != _ProgressBarValue)
                            {
                                progressBar1051.Value = _ProgressBarValue;
                            }
                            if (progressBar1051.Visible != _ProgressBarVisibule)
                            {
                                progressBar1051.Visible = _ProgressBarVisibule;
                            }

                            break;
                        case 2:
                            if (textBox2084.Text != _MessageStr)
                            {
                                textBox2084.Text = _MessageStr;
                            }
                            // An out-of-range value throws here too and is logged by the catch
                            // below, leaving the text already set.
                            if (progressBar2085.Value != _ProgressBarValue)
                            {
                                progressBar2085.Value = _ProgressBarValue;
                            }
                            if (progressBar2085.Visible != _ProgressBarVisibule)
                            {
                                progressBar2085.Visible = _ProgressBarVisibule;
                            }
                            break;
                    }
                }
            }
            catch(Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "ActionDisp");
            }
        }
        public void DispForm_TabDataClear(int _TabNo)
        {
            // Thread test uses textBox1000; unlike ActionDisp there is no try/catch, so errors
            // propagate to the caller.
            if (textBox1000.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    DispForm_TabDataClear(_TabNo);
                }));
            }
            else
            {
                // Only tabs 1, 2 and 3 are handled; any other number leaves the form unchanged.
                switch (_TabNo)
                {
                    case 1:
                        // Tab 1: the group box is disabled again (button1101_Click enables it
                        // after a CSV is chosen) and all result text boxes are emptied.
                        groupBox1150.Enabled = false;
                        textBox1150.Text = null;
                        textBox1201.Text = null;
                        textBox1202.Text = null;
                        textBox1203.Text = null;
                        textBox1204.Text = null;
                        textBox1205.Text = null;
                        textBox1206.Text = null;
                        textBox1207.Text = null;
                        textBox1208.Text = null;
                        textBox1209.Text = null;

                        textBox1350.Text = null;
                        textBox1351.Text = null;
                        textBox1352.Text = null;
                        textBox1353.Text = null;
                        textBox1354.Text = null;
                        textBox1355.Text = null;
                        textBox1356.Text = null;
                        textBox1357.Text = null;
                        textBox1358.Text = null;
                        textBox1359.Text = null;
                        textBox1360.Text = null;
                        textBox1361.Text = null;
                        textBox1362.Text = null;
                        textBox1363.Text = null;
                        textBox1364.Text = null;
                        textBox1365.Text = null;
                        // Emptying the items leaves comboBox1250 with SelectedIndex -1, which
                        // comboBox1250_SelectedValueChanged treats as nothing to draw.
                        comboBox1250.Items.Clear();
                        break;
                    case 2:
                        textBox2002.Text = null;
                        textBox2050.Text = null;
                        textBox2051.Text = null;
                        textBox2052.Text = null;
                        textBox2053.Text = null;
                        // IME is disabled before the text is cleared, so input into textBox2054
                        // starts without IME composition.
                        textBox2054.ImeMode = ImeMode.Disable;
                        textBox2054.Text = null;
                        // Setting Checked to true puts each of these radio buttons back as the
                        // default choice.
                        radioButton2056.Checked = true;
                        radioButton2057.Checked = true;

                        dateTimePicker2060.Text = null;
                        dateTimePicker2061.Text = null;
                        numericUpDown2062.Text = null;
                        textBox2071.Text = null;
                        radioButton2073.Checked = true;
                        numericUpDown2075.Text = null;
                        numericUpDown2076.Text = null;
                        numericUpDown2078.Text = null;
                        numericUpDown2079.Text = null;
                        numericUpDown2080.Text = null;
                        numericUpDown2081.Text = null;
                        break;
                    case 3:
                        // Tab 3: settings controls are put back to default states; checkBox3008 is
                        // turned on and checkBox3152 off.
                        textBox3000.Text = null;
                        radioButton3003.Checked = true;
                        radioButton3007.Checked = true;
                        checkBox3008.Checked = true;
                        radioButton3050.Checked = true;
                        radioButton3100.Checked = true;
                        textBox3150.Text = null;
                        textBox3151.Text = null;
                        checkBox3152.Checked = false;
                        numericUpDown3200.Text = null;
                        numericUpDown3201.Text = null;
                        numericUpDown3202.Text = null;
                        numericUpDown3203.Text = null;
                        numericUpDown3204.Text = null;

                        break;
                }
            }
        }
        #endregion

        #endregion
        #region フォーム１　ボタン　
        /// <summary>
        /// Calls the ten m_GetBtn... members one after another in a fixed order, from button 1100
        /// through 3000.
        /// </summary>
        public void UserEventClear()
        {
            //本体データ取得
            m_GetBtn1100();
            //外部データ取得
            m_GetBtn1101();
            //外部対話起動
            m_GetBtn1210();
            //外部応答起動
            m_GetBtn1211();
            //レポートボタン
            m_GetBtn1300();
            //印刷ボタン
            m_GetBtn1301();
            //保存ボタン
            m_GetBtn1302();
            //コピーボタン
            m_GetBtn2083();
            //データ削除ボタン
            m_GetBtn2082();
            //データ本体データ削除ボタン
            m_GetBtn3000();
        }


        // 2016.09.13 BugFixed No.29 SetPageSettingsを呼ばないとユーザー設定が引き継がれないため、処理追加。
        public int ReportViewerPageSet(ref ReportViewer _rpv, string _PaperSizeStr)
        {
            // Returns 0 when the settings were applied and -1 when anything threw; the exception
            // is logged.
            int iRet = 0;
            try
            {
                System.Drawing.Printing.PageSettings ps = new System.Drawing.Printing.PageSettings();
                // Takes the first printer paper size whose ToString() contains _PaperSizeStr; this
                // is a substring test, so any name containing the text matches, and if none
                // matches the PageSettings keeps its default paper size.
                foreach (System.Drawing.Printing.PaperSize ps1 in _rpv.PrinterSettings.PaperSizes)
                {
                    if (ps1.ToString().Contains(_PaperSizeStr))
                    {
                        ps.PaperSize = ps1;
                        break;
                    }
                }

                // PageSettings margins are in hundredths of an inch, so 39 gives about 0.39 inch
                // on every side.
                ps.Margins.Left = 39;
                ps.Margins.Right = 39;
                ps.Margins.Top = 39;
                ps.Margins.Bottom = 39;
                ps.Landscape = true;
                // SetPageSettings pushes the result into the viewer, then print-layout mode shows
                // the report paged as for printing.
                _rpv.SetPageSettings(ps);
                _rpv.SetDisplayMode(DisplayMode.PrintLayout);
            }
            catch (Exception ex)
            {
                iRet = -1;
                CLog.PutLine(CLog._ERROR_C, ex.Message, "ReportViewerPageSet");
            }
            return iRet;
        }
        public int ReportViewerToPdf(ReportViewer _rpv, Form _Form = null)
        {
            // Returns -1 only when an exception occurs; cancelling the file choice, answering No,
            // and a successful save all return 0.
            int iRet = 0;
            byte[] bytes = null;
            FileStream fs = null;

            try
            {
                String str = CreateFolder();
                // Default path is the folder from CreateFolder plus the report's DisplayName and
                // .pdf, e.g. DisplayName "Report" gives folder\Report.pdf.
                str = str + @"\" + _rpv.LocalReport.DisplayName + ".pdf";

                str = FileSelect(str, @"pdf", _Form);

                // A null or empty result from FileSelect ends the export without writing anything.
                if (string.IsNullOrEmpty(str) == true) { return iRet; }
                else
                {
                    // Confirmation is asked only for a new file; an existing file is overwritten
                    // without this prompt, since FileMode.Create truncates it.
                    if (File.Exists(str) == false)
                    {
                        System.Windows.Forms.DialogResult sel = MyMessageBox(str + "に保存します。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Information, _Form);
                        if (sel == System.Windows.Forms.DialogResult.No) { return iRet; }
                    }
                    // The whole report is rendered to PDF bytes in memory and written in one call.
                    bytes = _rpv.LocalReport.Render("PDF");
                    fs = new FileStream(str, FileMode.Create, FileAccess.Write);
                    fs.Write(bytes, 0, bytes.Length);
                    MyMessageBox(str + "に保存しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information, _Form);
                }
            }
            catch (Exception ex)
            {
                iRet = -1;
                CLog.PutLine(CLog._ERROR_C, ex.Message, "ReportViewerToPdf");
            }
            finally
            {
                // The stream is closed in finally so the file handle is released even if Write or
                // the message box throws.
                if (fs != null)
                {
                    try
                    {
                        fs.Close();
                        fs.Dispose();
                    }
                    catch (Exception ex)
                    {
                        CLog.PutLine(CLog._ERROR_C, ex.Message, "ReportViewerToPdf");
                    }
                }
            }
            return iRet;
        }

        private void MouseCursorWaitSet(bool _bState)
        {
            try
            {
                // UseWaitCursor applies to all open forms of the application; DoEvents lets
                // pending messages run so the cursor change shows before the caller's long work
                // starts.
                System.Windows.Forms.Application.UseWaitCursor = _bState;
                System.Windows.Forms.Application.DoEvents();
            }
            catch(Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "MouseCursorWaitSet");
            }
        }
        private void 終了XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // KankyouChangeCheck result: 1 keeps the app open with no further prompt, 2 closes
                // it at once, any other value falls through to the Yes/No confirmation.
                int _ret = KankyouChangeCheck();

                if (_ret == 1)
                {
                    return;
                }
                else if (_ret == 2)
                {
                    this.Close();
                    return;
                }

                DialogResult sel =
                    MyMessageBox("終了します。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (sel == System.Windows.Forms.DialogResult.Yes)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "終了XToolStripMenuItem_Click");
            }
        }

        private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Shown modally, so the main form waits until the version window is closed.
                Form_Version version = new Form_Version();
                version.ShowDialog();
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "バージョン情報ToolStripMenuItem_Click");
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // panel1000 is shown only while the second tab (index 1) is selected, and hidden
                // on every other tab.
                if (tabControl1.SelectedIndex == 1)
                {
                    //161111
                    panel1000.Visible = true;
                }
                else
                {
                    panel1000.Visible = false;
                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "tabControl1_SelectedIndexChanged");
            }
        }

        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            try
            {
                // When the tab control's index is 0 or 1, the range check runs with warnings
                // shown, and a non-zero result cancels the tab change.
                if (tabControl1.SelectedIndex == 0 || tabControl1.SelectedIndex == 1)        //  報告書起動以外動作中でそのほかのタブに移動できる箏の対策　20191028
                {
                    if (Kankyou_TempHumi_Check(1) != 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {

                CLog.PutLine(CLog._ERROR_C, ex.Message, "tabControl1_Selecting");
            }
        }

        #endregion

        #region フォーム1   タブ０読み込み条件

        private int Kankyou_TempHumi_Check(int _msg)
        {
            try
            {
                // Checks run in order and stop at the first failure: 1 temperature range, 2
                // humidity range, 3 m_Scorp outside numericUpDown3204's limits; 0 means all
                // passed. A minimum equal to its maximum also fails, e.g. m_TempMin 200 with
                // m_TempMax 200 returns 1.
                if (CIniFile.m_TempMin >= CIniFile.m_TempMax)
                {
                    // _msg 1 shows a warning box; any other value checks silently and only returns
                    // the code.
                    if (_msg == 1)
                    {
                        MyErrorMessageBox(CLog._WARNING_C, "温度の設定範囲が正しくありません。\r\n入力内容を確認してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return 1;
                }
                if (CIniFile.m_HumiMin >= CIniFile.m_HumiMax)
                {
                    if (_msg == 1)
                    {
                        MyErrorMessageBox(CLog._WARNING_C, "湿度の設定範囲が正しくありません。\r\n入力内容を確認してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return 2;
                }

                // The limits come from numericUpDown3204, so changing that control's Minimum or
                // Maximum changes which m_Scorp values pass.
                if (CIniFile.m_Scorp < numericUpDown3204.Minimum || CIniFile.m_Scorp > numericUpDown3204.Maximum)
                {
                    if (_msg == 1)
                    {
                        MyErrorMessageBox(CLog._WARNING_C, "最新のデータより取得する範囲が正しくありません。\r\n入力内容を確認してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return 3;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and the method still returns 0, the same as a passing
                // check.
                CLog.PutLine(CLog._ERROR_C, ex.Message, "Kankyou_TempHumi_Check");
            }
            return 0;
        }

        #endregion
        #region フォーム1   タブ１　ボタン　

        private void button1100_Click(object sender, EventArgs e)
        {
            try
            {
                // Only raises m_Btn1100_Click; the click does no further work here.
                m_Btn1100_Click = true;
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "button1100_Click");
            }
        }

        private void button1101_Click(object sender, EventArgs e)
        {
            //オフライン読み込み
            OpenFileDialog FileDlog = null;
            String extension = ""; //選択ファイルの拡張子

            try
            {
                // Cleared first, so a cancelled dialog or a rejected file leaves no earlier file
                // name behind.
                m_ReadSaveFileName = null;
                FileDlog = new OpenFileDialog();
                FileDlog.Title = "ファイルを選択してください";

                // Starts browsing in the folder typed in textBox3000; RestoreDirectory puts the
                // process's current directory back after the dialog closes.
                FileDlog.InitialDirectory = textBox3000.Text;

                FileDlog.Filter = "CSV ファイル|*.csv";
                FileDlog.FilterIndex = 1;
                FileDlog.RestoreDirectory = true;
                FileDlog.CheckFileExists = true;
                if (FileDlog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The filter and CheckFileExists limit the dialog, but the extension is tested
                    // again; the comparison is exact and case-sensitive, so a name ending in .CSV
                    // goes to the warning branch.
                    extension = Path.GetExtension(FileDlog.FileName);
                    // 選択されたファイル名の拡張子が.csv ならば
                    if (extension == ".csv")
                    {
                        //グループボックスを有効化
                        groupBox1150.Enabled = true;
                        // The path is stored before m_Btn1101_Click is raised, so whatever reads
                        // the flag finds the file name already set.
                        m_ReadSaveFileName = FileDlog.FileName;
                        m_Btn1101_Click = true;
                        panel1000.Visible = true;
                        button1300.Enabled = false;
                    }
                    // 選択されたファイル名の拡張子が.csv 以外ならば
                    else
                    {
                        MyErrorMessageBox(CLog._WARNING_C, "選択されたファイル名は正しくありません。\n\rCSVファイルを選択してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "button1101_Click");
            }
            finally
            {
                if (FileDlog != null)
                {
                    // The dialog is disposed in finally whether or not a file was chosen.
                    FileDlog.Dispose();
                }
            }
        }

        #endregion

        #region フォーム1   タブ２　ボタン　

        private void button1210_Click(object sender, EventArgs e)
        {
            //外部対話起動
            try
            {
                // Only sets the flag; button1211_Click below works the same way.
                m_Btn1210_Click = true;
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "button1210_Click");
            }
        }

        private void button1211_Click(object sender, EventArgs e)
        {
            //外部応答起動
            try
            {
                m_Btn1211_Click = true;
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "button1211_Click");
            }
        }

        #endregion
        #region フォーム1   タブ１００　ボタン等

        private void button1300_Click(object sender, EventArgs e)
        {
            // Raises m_Btn1300_Click and sets m_SelFileDialog to 1 together; nothing else happens
            // in the click.
            m_Btn1300_Click = true;
            m_SelFileDialog = 1;
        }

        private void button1301_Click(object sender, EventArgs e)
        {

            int i;
            string str, s;
            Form_Report1 m_report1 = null;
            Form_Report2 m_report2 = null;
            Form_Report3 m_report3 = null;
            Form_Report m_freport = null;

            bool _measData, _tempHist, _humiHist;

            _measData = false;
            _tempHist = false;
            _humiHist = false;

            try
            {
                // Both timers are stopped while the dialogs are open and restarted in finally,
                // which also runs on the early return when the user declines to close the reports.
                m_SystemTimer.Stop();
                timer1.Enabled = false;

                // The first occupied report slot triggers a single question; Yes closes the
                // reports via PrintfFormClose(1) and stops the scan, No leaves everything open and
                // ends the click.
                for (i = 0; i < m_PrintfFormManageTable.Length; i++)
                {
                    if (m_PrintfFormManageTable[i] != null)
                    {
                        str = "レポートが開かれています。\r\nレポートを閉じます。\r\nよろしいでしょうか？";
                        if (MyMessageBox(str, "確認",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                        {
                            PrintfFormClose(1);
                        }
                        else { return; }
                        break;
                    }
                }


                m_freport = new Form_Report(this);

                if (m_freport.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    s = GetFileName();                      //ファイル名取得  01/28移動
                    // The three check box choices are copied into locals before the selection form
                    // is disposed.
                    _humiHist = m_freport.checkBox3.Checked;          //   20180817
                    _tempHist = m_freport.checkBox2.Checked;
                    _measData = m_freport.checkBox1.Checked;

                    // Set to null after disposal so finally does not dispose it a second time.
                    m_freport.Dispose();
                    m_freport = null;

                    //報告書作成
                    MouseCursorWaitSet(true);

                    // Each chosen report gets a fixed slot in m_PrintfFormManageTable: measurement
                    // data 0, temperature histogram 1, humidity histogram 2. They are created in
                    // reverse slot order, so the measurement window is shown last.
                    if (_humiHist)
                    {
                        m_report3 = new Form_Report3(this, "[湿度 ヒストグラム]-" + s);
                        m_PrintfFormManageTable[2] = m_report3;
                        m_report3.Show();
                    }
                    if (_tempHist)
                    {
                        m_report2 = new Form_Report2(this, "[温度 ヒストグラム]-" + s);
                        m_PrintfFormManageTable[1] = m_report2;
                        m_report2.Show();
                    }
                    if (_measData)
                    {
                        m_report1 = new Form_Report1(this, "[測定 データ]-" + s);
                        m_PrintfFormManageTable[0] = m_report1;
                        m_report1.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "button1301_Click");
            }
            finally
            {
                if (m_freport != null)
                {
                    m_freport.Dispose();
                }

                // finally resets the wait cursor and restarts m_SystemTimer and timer1 whether the
                // click finished, returned early or threw.
                MouseCursorWaitSet(false);
                m_SystemTimer.Start();
                timer1.Enabled = true;
            }
        }

        private void button1302_Click(object sender, EventArgs e)
        {
            string str = null;
            string ext = null;
            string folderStr = null;

            int workingWidth;
            int workingHeight;

            Bitmap bmp = null;
            Rectangle rect;
            System.Drawing.Imaging.ImageFormat _format = null;

            try
            {
                // The path is built from CreateFolder, GetFileName and an extension picked by
                // CIniFile.m_PictureSaveFormat: 0 gives .jpg with JPEG, 1 gives .bmp with BMP.
                folderStr = CreateFolder();
                str = folderStr + @"\" + GetFileName();
                if (CIniFile.m_PictureSaveFormat == 0)
                {
                    ext = "jpg";
                    str = str + @"." + ext;
                    _format = System.Drawing.Imaging.ImageFormat.Jpeg;
                }
                else if (CIniFile.m_PictureSaveFormat == 1)
                {
                    ext = "bmp";
                    str = str + @"." + ext;
                    _format = System.Drawing.Imaging.ImageFormat.Bmp;
                }

                // A null or empty result from FileSelect cancels the save; otherwise the chosen
                // path is kept in m_ImageFileName.
                str = FileSelect(str, ext);
                if (string.IsNullOrEmpty(str) == true) { return; }
                m_ImageFileName = str;

                //表示部全体のサイズを取得
                workingWidth = panel1000.Width;
                workingHeight = panel1000.Height;

                //この大きさのBitmapを作成
                bmp = new Bitmap(workingWidth, workingHeight);
                // The bitmap and rectangle match panel1000's current size, so DrawToBitmap
                // captures the whole panel.
                rect = new Rectangle(0, 0, workingWidth, workingHeight);

                //コントロールを描画する
                panel1000.DrawToBitmap(bmp, rect);

                // Saved in the format chosen above; the bitmap is disposed in finally.
                bmp.Save(m_ImageFileName, _format);
                MyMessageBox(m_ImageFileName + "に\n\r画像を保存しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "button1302_Click");
            }
            finally
            {
                if (bmp != null) bmp.Dispose();
            }
        }

        private void comboBox1250_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex -1 (no item, e.g. after the items are cleared) means nothing to
                // draw, so DispGraf is not called.
                if (comboBox1250.SelectedIndex == -1)
                {
                    return;
                }
                DispGraf();
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "comboBox1250_SelectedValueChanged");
            }
        }

        private int GetOrgIndexNo(string _str)
        {
            try
            {
                // Linear search of the first row of m_GrafSelectItemsTable for an exact text
                // match; returns the position found, or -1 when nothing matches or the lookup
                // throws.
                for (int i = 0; i < m_GrafSelectItemsTable[0].Length; i++)
                {
                    if (m_GrafSelectItemsTable[0][i] == _str)
                    {
                        return i;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "GetOrgIndexNo");
            }
            return -1;
        }

        public void DispGraf()
        {
            try
            {
                // All three charts lose their series and titles and are shrunk to 1x1, so only the
                // charts a draw routine resizes stay visible.
                chart1000.Series.Clear();
                chart1001.Series.Clear();
                chart1002.Series.Clear();
                chart1000.Titles.Clear();
                chart1001.Titles.Clear();
                chart1002.Titles.Clear();
                chart1000.Size = new Size(1, 1);
                chart1001.Size = new Size(1, 1);
                chart1002.Size = new Size(1, 1);

                // With no samples the charts stay collapsed and nothing is drawn.
                if (m_Env_Read.SampleCounter == 0)
                {
                    return;
                }

                int _kind = comboBox1250.SelectedIndex;
                // When Mode is 1 the combo box index is not used; the selected text is looked up
                // in m_GrafSelectItemsTable[0] and its position there picks the graph. For
                // example, if the text sits at position 4 of that row, _kind is 4 and
                // Draw_TempHumi_Hist(4) runs, whatever SelectedIndex says.
                if (m_Env_Read.Mode == 1)
                {
                    //オフラインだと0になっているからデータのインデックス
                    //に置き換える
                    _kind = GetOrgIndexNo(comboBox1250.Text);
                    if (_kind == -1)
                    {
                        CLog.PutLine(CLog._ERROR_C, "グラフ選択 インデックスエラー", "DispGraf");
                        return;
                    }
                }

                // Kinds 0 to 2 have their own draw routines and 3 to 5 share Draw_TempHumi_Hist,
                // which receives the kind; any other value leaves the charts collapsed.
                switch (_kind)
                {
                    case 0:
                        Draw_Temp();                    //温度グラフ
                        break;
                    case 1:
                        Draw_TempHumi();                //温湿度グラフ
                        break;
                    case 2:
                        Draw_Humi();                    //湿度グラフ
                        break;
                    case 3:
                        Draw_TempHumi_Hist(3);          //温度ヒストグラム
                        break;
                    case 4:
                        Draw_TempHumi_Hist(4);          //温湿度ヒストグラム
                        break;
                    case 5:
                        Draw_TempHumi_Hist(5);          //湿度ヒストグラム
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "DispGraf");
            }
        }
        private void Draw_TempHumi_Hist(int _kind)
        {
            //温湿度ヒストグラム 描画
            //ComboBoxの選択に応じた表示で区切った関数
            try
            {
                // Kind 4 stacks the layout: chart1000 across the top at 1240x270, with chart1001
                // and chart1002 side by side beneath it at 625x150 each.
                if (_kind == 4)
                {
                    chart1000.Location = new Point(4, 4);
                    chart1000.Size = new Size(1240, 270);
                    chart1001.Location = new Point(4, 275);
                    chart1001.Size = new Size(625, 150);
                    chart1002.Location = new Point(630, 275);
                    chart1002.Size = new Size(625, 150);

                    // In this branch Draw_Chart1 runs before the Y range is worked out and
                    // applied.
                    Draw_Chart1(_kind);

                    // The Y range takes the lower of the two minimums and the higher of the two
                    // maximums, scaled down by 10. For example, with m_TempMin 100 and m_HumiMin
                    // 200 the temperature minimum is not greater, so the minimum becomes 100 /
                    // 10.0 = 10.0.
                    if (CIniFile.m_TempMin > CIniFile.m_HumiMin)
                    {
                        m_Chart1000MinY_db = CIniFile.m_HumiMin / 10;
                    }
                    else
                    {
                        m_Chart1000MinY_db = CIniFile.m_TempMin / 10.0;

                    }
                    if (CIniFile.m_TempMax < CIniFile.m_HumiMax)
                    {
                        m_Chart1000MaxY_db = CIniFile.m_HumiMax / 10;
                    }
                    else
                    {
                        m_Chart1000MaxY_db = CIniFile.m_TempMax / 10.0;
                    }

                    // The range kept in m_Chart1000MinY_db and m_Chart1000MaxY_db is applied to
                    // chart1000, and only then are the two lower charts drawn.
                    chart1000_SetMaxMin(_kind, 0.0, -1.0, m_Chart1000MinY_db, m_Chart1000MaxY_db);
                    Draw_Chart2(_kind);
                    Draw_Chart3(_kind);
                }
                else
                {
                    // Kinds 3 and 5 split the area: chart1000 on the left at 630x430, and either
                    // chart1001 (kind 3) or chart1002 (other kinds) on the right at the same size.
                    chart1000.Location = new Point(4, 4);
                    chart1000.Size = new Size(630, 430);

                    if (_kind == 3)
                    {
                        chart1001.Location = new Point(630, 4);
                        chart1001.Size = new Size(630, 430);
                        Draw_Chart2(_kind);
                        m_Chart1000MinY_db = CIniFile.m_TempMin / 10.0;
                        m_Chart1000MaxY_db = CIniFile.m_TempMax / 10.0;
                    }
                    else
                    {
                        chart1002.Location = new Point(630, 4);
                        chart1002.Size = new Size(630, 430);
                        // Any kind other than 3 reaching this branch takes the humidity chart and
                        // humidity range.
                        Draw_Chart3(_kind);
                        m_Chart1000MinY_db = CIniFile.m_HumiMin / 10;
                        m_Chart1000MaxY_db = CIniFile.m_HumiMax / 10;
                    }

                    // In this branch the side chart is drawn first, then chart1000, then the
                    // stored minimum and maximum are applied.
                    Draw_Chart1(_kind);

                    chart1000_SetMaxMin(_kind, 0.0, -1.0, m_Chart1000MinY_db, m_Chart1000MaxY_db);
                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "Draw_TempHumi_Hist");
            }
        }
        #endregion

        #endregion
    }
}
