/*
 * Binds the settings tab to the static CIniFile fields in both directions. DispForm_Tab3 copies
 * the stored values into the controls, and it first switches to the UI thread when it is called
 * from another thread. Each change handler then writes its control's value back into the matching
 * CIniFile field and sets m_KankyouEdit to 1. Temperature and humidity limits are kept in CIniFile
 * as integers in tenths and are shown divided by ten. KankyouChangeCheck reads m_KankyouEdit
 * before exit to ask whether unsaved settings may be dropped, while the save button itself only
 * sets m_Btn3000_Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;

namespace ThermoLeaf
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 閃光点温度計算式ラジオボタンクリック
        /// </summary>
        private void radioButton2057_2059_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // While radioButton2058 is checked, radioButton2056 cannot be chosen; any other
                // state of the group enables it again.
                if (radioButton2058.Checked)
                {
                    radioButton2056.Enabled = false;
                }
                else
                {
                    radioButton2056.Enabled = true;
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        /// <summary>
        /// 保存ボタンをクリック(セーブボタン)
        /// </summary>
        private void button3000_Click(object sender, EventArgs e)
        {
            try
            {
                // The click writes nothing to disk here; it only records the click in this flag,
                // which nothing in this handler clears.
                m_Btn3000_Click = true;
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        /// <summary>
        /// =================================================
        /// 環境設定
        /// DispForm_Tab3作成
        /// CIniFileからFormに初期値代入をしている
        /// =================================================
        /// </summary>
        public void DispForm_Tab3()
        {
            try
            {
                // Controls may only be touched on the thread that created them, so a call from a
                // worker thread re-enters this method through Invoke on the UI thread, and the
                // outer call returns without touching any control.
                if (textBox3000.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        DispForm_Tab3();
                    });

                    return;
                }

                SetTextBox(textBox3000, CIniFile.m_SaveFolder);  //保存場所
                // Rules 0 to 3 map to radioButton3002 through 3005 in order; any other stored
                // value leaves all four buttons as they were.
                if (CIniFile.m_FolderCreateRule == 0) SetRadioButton(radioButton3002, true);  //ルール1
                else if (CIniFile.m_FolderCreateRule == 1) SetRadioButton(radioButton3003, true);  //ルール1
                else if (CIniFile.m_FolderCreateRule == 2) SetRadioButton(radioButton3004, true);  //ルール1
                else if (CIniFile.m_FolderCreateRule == 3) SetRadioButton(radioButton3005, true);  //ルール1
                // Only 0 and 1 are mapped; another value selects neither file-name button.
                if (CIniFile.m_FileNameRule == 0) SetRadioButton(radioButton3006, true); //ファイル名配置
                else if (CIniFile.m_FileNameRule == 1) SetRadioButton(radioButton3007, true); //ファイル名配置

                // Only 1 counts as enabled; every other stored value, including an unset 0, clears
                // the box.
                if (CIniFile.m_AutoSave == 1) SetCheckBox(checkBox3008, true);  //自動保存有効
                else SetCheckBox(checkBox3008, false);  //自動保存有効

                // Only 0 selects radioButton3050; every other value falls through to
                // radioButton3051, and the measurement layout below follows the same rule.
                if (CIniFile.m_PictureSaveFormat == 0) SetRadioButton(radioButton3050, true);  //jpg
                else SetRadioButton(radioButton3051, true);  //bmp

                if (CIniFile.m_MeasurementFormat == 0) SetRadioButton(radioButton3100, true);  //表順
                else SetRadioButton(radioButton3101, true);  //左右表示

                SetTextBox(textBox3150, CIniFile.m_Title);  //タイトル
                SetTextBox(textBox3151, CIniFile.m_Comment);  //コメント
                if (CIniFile.m_TextInfoPrint == 1) SetCheckBox(checkBox3152, true);  //オプション文字情報付加
                else SetCheckBox(checkBox3152, false);  //オプション文字情報付加

                //温度上下限
                double wk = CIniFile.m_TempMax;
                // CIniFile holds temperatures in tenths of a degree, so 255 is shown as "25.5" and
                // -50 as "-5.0", always with one decimal place.
                SetnumericUpDown(numericUpDown3200, (wk / 10).ToString("0.0"));

                wk = CIniFile.m_TempMin;
                SetnumericUpDown(numericUpDown3202, (wk / 10).ToString("0.0"));

                //湿度上下限
                wk = CIniFile.m_HumiMax;
                // Humidity uses the same tenths scale, but in general formatting, so 650 appears as
                // "65" and 655 as "65.5".
                SetnumericUpDown(numericUpDown3201, (wk / 10).ToString());

                wk = CIniFile.m_HumiMin;
                SetnumericUpDown(numericUpDown3203, (wk / 10).ToString());

                // m_Scorp is passed through unscaled, unlike the four limits above.
                SetnumericUpDown(numericUpDown3204, CIniFile.m_Scorp.ToString());  //Scorp
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        /// <summary>
        /// ファイル保存先参照ボタン
        /// </summary>

        private void button3001_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog whether or not the user confirms, and even when
            // an exception is logged inside it.
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                try
                {
                    //上部に表示する説明テキストを指定する
                    fbd.Description = "フォルダを選択してください。";

                    //ルートフォルダを指定する
                    //デフォルトでDesktop
                    fbd.RootFolder = Environment.SpecialFolder.Desktop;

                    //最初に選択するフォルダを指定する
                    fbd.SelectedPath = CIniFile.m_SaveFolder;

                    //ユーザーが新しいフォルダを作成できるようにする
                    //デフォルトでTrue
                    fbd.ShowNewFolderButton = true;

                    //ダイアログを表示する
                    if (fbd.ShowDialog(this) == DialogResult.OK)
                    {
                        // Only an OK result changes anything; the text box and
                        // CIniFile.m_SaveFolder are set to the same path, so the later Validated
                        // comparison finds them equal.
                        SetTextBox(textBox3000, fbd.SelectedPath);
                        CIniFile.m_SaveFolder = fbd.SelectedPath;
                    }
                }
                catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
            }
        }

        private void textBox3000_Validated(object sender, EventArgs e)
        {
            try
            {
                // Validated runs only once focus leaves the box and validation passes, so typing
                // alone stores nothing; comparing first keeps an untouched field from marking the
                // settings as edited.
                if (CIniFile.m_SaveFolder != textBox3000.Text)
                {
                    CIniFile.m_SaveFolder = textBox3000.Text;
                    m_KankyouEdit = 1;
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        private void radioButton3002_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // CheckedChanged fires both for the button being cleared and for the one being
                // set, so the Checked test lets only the newly selected button write its rule
                // number.
                if (radioButton3002.Checked)
                {
                    CIniFile.m_FolderCreateRule = 0;
                    m_KankyouEdit = 1;
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        private void radioButton3003_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButton3003.Checked)
                {
                    CIniFile.m_FolderCreateRule = 1;
                    m_KankyouEdit = 1;
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        private void radioButton3004_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButton3004.Checked)
                {
                    CIniFile.m_FolderCreateRule = 2;
                    m_KankyouEdit = 1;
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        private void radioButton3005_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButton3005.Checked)
                {
                    CIniFile.m_FolderCreateRule = 3;
                    m_KankyouEdit = 1;
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        private void radioButton3006_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButton3006.Checked)
                {
                    CIniFile.m_FileNameRule = 0;
                    m_KankyouEdit = 1;
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        private void radioButton3007_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButton3007.Checked)
                {
                    CIniFile.m_FileNameRule = 1;
                    m_KankyouEdit = 1;
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        private void checkBox3008_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checked stores 1 and cleared stores 0, the same values DispForm_Tab3 reads back
                // when it fills the box.
                if (checkBox3008.Checked)
                {
                    CIniFile.m_AutoSave = 1;
                    m_KankyouEdit = 1;
                }
                else
                {
                    CIniFile.m_AutoSave = 0;
                    m_KankyouEdit = 1;
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        private void radioButton3050_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButton3050.Checked)
                {
                    CIniFile.m_PictureSaveFormat = 0;
                    m_KankyouEdit = 1;
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        private void radioButton3051_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButton3051.Checked)
                {
                    CIniFile.m_PictureSaveFormat = 1;
                    m_KankyouEdit = 1;
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        private void radioButton3101_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButton3101.Checked)
                {
                    CIniFile.m_MeasurementFormat = 1;
                    m_KankyouEdit = 1;
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        private void radioButton3100_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButton3100.Checked)
                {
                    CIniFile.m_MeasurementFormat = 0;
                    m_KankyouEdit = 1;
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        private void textBox3150_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // TextChanged fires on every keystroke, so the title is copied on each edit; the
                // comparison keeps a reload of identical text from setting m_KankyouEdit.
                if (CIniFile.m_Title != textBox3150.Text)
                {
                    CIniFile.m_Title = textBox3150.Text;
                    m_KankyouEdit = 1;
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        private void textBox3151_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same keystroke-by-keystroke copy as the title, with the same comparison guarding
                // the edit flag.
                if (CIniFile.m_Comment != textBox3151.Text)
                {
                    CIniFile.m_Comment = textBox3151.Text;
                    m_KankyouEdit = 1;
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        private void checkBox3152_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkBox3152.Checked) CIniFile.m_TextInfoPrint = 1;
                else CIniFile.m_TextInfoPrint = 0;
                // This handler marks the settings edited on every toggle, with no comparison to
                // the stored value.
                m_KankyouEdit = 1;
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }


        /// <summary>
        /// 上下限温度
        /// </summary>
        private void numericUpDown3200_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                double value;
                // The decimal value is turned into text and parsed back as a double, both under
                // the current culture, then scaled to tenths; the int cast drops any fraction, so
                // 25.5 becomes 255 and -5.0 becomes -50.
                string valueStr = numericUpDown3200.Value.ToString();
                if (double.TryParse(valueStr, out value))
                {
                    value *= 10;
                    // Comparing the scaled integer, not the shown text, means a value that rounds
                    // to the stored tenths leaves m_KankyouEdit untouched.
                    if (CIniFile.m_TempMax != (int)value)
                    {
                        CIniFile.m_TempMax = (int)value;
                        m_KankyouEdit = 1;
                    }
                }

                // Negative limits are shown in red, zero and positive ones in black, and the
                // colour is reset on every value change.
                if (numericUpDown3200.Value < 0)
                {
                    numericUpDown3200.ForeColor = Color.Red;
                }
                else
                {
                    numericUpDown3200.ForeColor = Color.Black;
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        private void numericUpDown3202_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                double value;
                // Same tenths conversion and comparison as the upper temperature limit, stored
                // into m_TempMin.
                string valueStr = numericUpDown3202.Value.ToString();
                if (double.TryParse(valueStr, out value))
                {
                    value *= 10;
                    if (CIniFile.m_TempMin != (int)value)
                    {
                        CIniFile.m_TempMin = (int)value;
                        m_KankyouEdit = 1;
                    }
                }

                if (numericUpDown3202.Value < 0)
                {
                    numericUpDown3202.ForeColor = Color.Red;
                }
                else
                {
                    numericUpDown3202.ForeColor = Color.Black;
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        /// <summary>
        /// 上下限湿度
        /// </summary>
        private void numericUpDown3201_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                double value;
                // Humidity limits get the same tenths conversion into m_HumiMax, but no colour
                // change for negative values.
                string valueStr = numericUpDown3201.Value.ToString();
                if (double.TryParse(valueStr, out value))
                {
                    value *= 10;
                    if (CIniFile.m_HumiMax != (int)value)
                    {
                        CIniFile.m_HumiMax = (int)value;
                        m_KankyouEdit = 1;
                    }
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        private void numericUpDown3203_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                double value;
                // Same conversion as the upper humidity limit, stored into m_HumiMin.
                string valueStr = numericUpDown3203.Value.ToString();
                if (double.TryParse(valueStr, out value))
                {
                    value *= 10;
                    if (CIniFile.m_HumiMin != (int)value)
                    {
                        CIniFile.m_HumiMin = (int)value;
                        m_KankyouEdit = 1;
                    }
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        /// <summary>
        /// Min3204
        /// </summary>
        private void numericUpDown3204_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int value;
                string valueStr = numericUpDown3204.Value.ToString();
                // The value's text must parse as a whole number; text with a decimal part fails
                // int.TryParse, and m_Scorp then keeps its previous value.
                if (int.TryParse(valueStr, out value))
                {
                    if (CIniFile.m_Scorp != value)
                    {
                        CIniFile.m_Scorp = value;
                        m_KankyouEdit = 1;
                    }
                }
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        /// <summary>
        /// =================================================
        /// アプリ終了する前に確認事項
        /// =================================================
        /// </summary>
        /// <returns></returns>
        private int KankyouChangeCheck()
        {
            // Return codes: 0 means nothing was changed or the check failed, 1 means the user
            // declined to exit and was sent back to the settings tab, and 2 means the user
            // accepted losing the changes.
            try
            {
                //環境設定を変更している
                if (m_KankyouEdit == 1)
                {
                    DialogResult result = MyMessageBox("終了します。\r\n環境設定の内容が変更されています。\r\n設定保存をしていませんがよろしいですか？",
                                                        "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    // Only an explicit No keeps the application open; Yes leads to 2.
                    if (result == DialogResult.No)
                    {
                        tabControl1.SelectedIndex = 2;  //環境設定タブにする
                        // Switching the tab before returning 1 leaves the user looking at the
                        // unsaved settings.
                        return 1;
                    }
                    else
                    {
                        return 2;
                    }
                }

                //環境設定の内容を変更していなければ、リターンコードは０で・・・
                return 0;
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }

            // Reached only after an exception has been logged, so a failure here reports the same
            // code as an unchanged configuration.
            return 0;
        }

        /// <summary>
        /// =========================================
        /// Downキークリック時に541が出た時の回避策
        /// =========================================
        /// </summary>
        private void numericUpDown3201_Leave(object sender, EventArgs e)
        {
            try
            {
                // Adding 0.5, scaling by ten, truncating to int and then integer-dividing by ten
                // rounds to the nearest whole number: 54.2 gives (int)547 = 547 and 547 / 10 = 54,
                // while 54.5 gives 550 / 10 = 55. Writing Value back raises ValueChanged, which
                // stores the rounded limit; a result outside the control's range throws and is
                // only logged.
                numericUpDown3201.Value = (int)(((double)numericUpDown3201.Value + 0.5) * 10) / 10;
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        private void numericUpDown3203_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same whole-number rounding for the lower humidity limit, which in turn updates
                // m_HumiMin through its ValueChanged handler.
                numericUpDown3203.Value = (int)(((double)numericUpDown3203.Value + 0.5) * 10) / 10;
            }
            catch (Exception ex) { CLog.PutLine(CLog._ERROR_C, ex.Message); }
        }

        /// <summary>========================================
        /// 
        /// ここからは動作には関係しない
        /// 
        /// Designで作成されるがプログラムには、一見関係ない
        /// Disposeメソッドがあるので実は関係している
        /// 
        /// ========================================/// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components; they are disposed only on an
            // explicit Dispose, before the base Form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
