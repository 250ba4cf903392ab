/*
 * Main window of a temperature/humidity logger program: it sets up logging, settings and
 * measurement storage, and hands device work to CControlMain. Form1_Load prepares these in order
 * and starts two 20 ms timers only after CControlMain.Init succeeds. A System.Timers.Timer calls
 * CControlMain.MainLoop on a pool thread, and the UI-thread timer1 refreshes the clock and calls
 * PrintfFormClose. Code running off the UI thread updates controls through the Set helpers, which
 * re-run themselves on the UI thread via Invoke. Button clicks are kept as latched flags that the
 * m_GetBtn methods read and clear, and WndProc asks for confirmation before the window closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Timers;

namespace ThermoLeaf
{
    public partial class Form1 : Form
    {
        #region private member
        /// <summary>
        /// Raises Elapsed on a thread-pool thread, not the UI thread, so whatever OnElapsedTimer
        /// reaches must not touch controls directly. It is also why the Set helpers below marshal
        /// with Invoke.
        /// </summary>
        private System.Timers.Timer m_SystemTimer = new System.Timers.Timer();
        /// <summary>
        /// timer1_Tick clears this whenever the left mouse button is no longer held.
        /// Control.MouseButtons is global state, so the flag resets even if the button is released
        /// outside the chart.
        /// </summary>
        private bool m_GraphIsDown = false;
        private Point m_PosStart;
        private Point m_PosEnd;
        /// <summary>
        /// Last clock string written to the two time boxes. It starts null, so the first tick never
        /// equals it and writes the time at once.
        /// </summary>
        private string m_SaveTimeStr = null;
        #endregion
        #region public member
        public QUARERALoggerV2.C_EnvironmentType m_Env_Read = null;
        public QUARERALoggerV2.C_EnvironmentType m_Env_TmpRead = null;
        public QUARERALoggerV2.C_EnvironmentType m_Env_Write = null;
        public string m_ReadMemo = "";
        public string m_ReadTitle = "";
        /// <summary>
        /// Allocated in Form1_Load with QUARERALoggerV2.m_MES_DATA_MAX_C entries, and each entry is
        /// constructed there. Code running after Load can index any slot without a null check.
        /// </summary>
        public QUARERALoggerV2.C_MeasTempData[] m_cMeasTempData = null;
        public QUARERALoggerV2.C_HistTempData m_cHistTempData = null;
        public QUARERALoggerV2.C_HistHumiData m_cHistHumiData = null;
        public const double CHART_ADJ_C = 0.00000000001;
        public int m_SelFileDialog;
        public Form_Debug m_Form_Debug = null;

        private double m_Chart1000MinY_db = 0;
        private double m_Chart1000MaxY_db = 100;

        /// <summary>
        /// SetTab1Tab2Control stops at the first null slot, so controls must be packed from index 0
        /// with no gaps. Form1_Load fills the first eight slots, and a control placed after a null
        /// slot would never be enabled or disabled.
        /// </summary>
        private Control[] m_TabBtnMaskFcont = new Control[100];           //0:ボタンマスクリセット設定 0以外:ボタンマスク設定コントロール配列格納先 -1:ボタンマスク解除
        //通知用フォームアドレス管理テーブル
        public Form[] m_PrintfFormManageTable = new Form[3] { null, null, null };

        /// <summary>
        /// Jagged table of graph-type captions: the first row has six entries and the second has
        /// two.
        /// </summary>
        private string[][] m_GrafSelectItemsTable = new string[][]{
                            new string[]{ "温度履歴グラフ","温湿度履歴グラフ","湿度履歴グラフ" ,"温度履歴グラフ+ヒストグラム","温湿度履歴グラフ+ヒストグラム","湿度履歴グラフ+ヒストグラム"}
                            ,new string[]{ "温度履歴グラフ","温度履歴グラフ+ヒストグラム" } };
        public string m_SelFileName = "";
        public string m_AutoFolderName = null;
        public string m_AutoFileName = null;
        public string m_ImageFileName = null;
        /// <summary>
        /// Form1_Load resets this to 0 before it runs the environment check.
        /// </summary>
        public int m_KankyouEdit = 0;
        /// <summary>
        /// Reentrancy guard for timer1_Tick: 1 while the tick body runs, 0 otherwise. The catch
        /// block also resets it to 0, so one failed tick cannot block every later tick.
        /// </summary>
        private int m_Timer1Execute = 0;
        #endregion

        #region controls
        private System.ComponentModel.IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem ファイルToolStripMenuItem;
        private ToolStripMenuItem 終了XToolStripMenuItem;
        private ToolStripMenuItem ヘルプHToolStripMenuItem;
        private TabPage tabPage3;
        private Panel panel14;
        private GroupBox groupBox3100;
        private GroupBox groupBox3050;
        private GroupBox groupBox20;
        private GroupBox groupBox13;
        private GroupBox groupBox12;
        private GroupBox groupBox3150;
        private Label label33;
        private Label label34;
        private GroupBox groupBox3000;
        private Label label64;
        private Button button3001;
        private Label label65;
        private TabPage tabPage2;
        private GroupBox groupBox2000;
        private TextBox textBox2000;
        private Label label2;
        private Label label2001;
        private Label label4;
        private Panel panel8;
        private Label label45;
        private Label label96;
        private Label label95;
        private Label label88;
        private Label label83;
        private Label label86;
        private TextBox textBox2071;
        private Label label84;
        private Label label21;
        private Label label17;
        private Label label14;
        private Label label16;
        private Label label15;
        private Label label87;
        private Label label72;
        private Label label5;
        private Label label82;
        private Label label81;
        private TabPage tabPage1;
        private GroupBox groupBox1350;
        private Label label41;
        private Label label40;
        private GroupBox groupBox1000;
        private Label label28;
        private Label label47;
        private GroupBox groupBox1100;
        private GroupBox groupBox1300;
        private Label label18;
        private GroupBox groupBox1250;
        private Label label8;
        private Label label67;
        private ComboBox comboBox1250;
        private GroupBox groupBox1200;
        private TextBox textBox1205;
        private Label label6;
        private TextBox textBox1204;
        private Label label75;
        private Label label19;
        private Label label1;
        private Label label22;
        private Label label10;
        private Label label74;
        private Label label11;
        /// <summary>
        /// Controls declared public can be reached from outside the form. A caller on the MainLoop
        /// thread should change them through the Set helpers, not by setting properties directly.
        /// </summary>
        public ProgressBar progressBar1051;
        public TextBox textBox1000;
        public TextBox textBox1002;
        public Label label1001;
        public TextBox textBox000;
        private System.Windows.Forms.Timer timer1;
        public TextBox textBox2050;
        public TextBox textBox2002;
        public TextBox textBox2052;
        public RadioButton radioButton3101;
        public RadioButton radioButton3100;
        public RadioButton radioButton3051;
        public RadioButton radioButton3050;
        public RadioButton radioButton3006;
        public RadioButton radioButton3007;
        public RadioButton radioButton3005;
        public RadioButton radioButton3002;
        public RadioButton radioButton3003;
        public RadioButton radioButton3004;
        public CheckBox checkBox3152;
        public TextBox textBox3151;
        public TextBox textBox3150;
        public TextBox textBox3000;
        public CheckBox checkBox3008;
        public GroupBox groupBox1150;
        public TextBox textBox1150;
        public GroupBox groupBox2050;
        public TextBox textBox1201;
        private Label label3;
        public TextBox textBox1203;
        private GroupBox groupBox1050;
        public TextBox textBox1050;
        public Button button2083;
        public Button button2082;
        public TabControl tabControl1;
        public Panel panel1000;
        public Button button1101;
        public Button button1100;
        public Button button1300;
        public Button button1302;
        public Button button1301;
        public Button button1210;
        public System.Windows.Forms.DataVisualization.Charting.Chart chart1000;
        public System.Windows.Forms.DataVisualization.Charting.Chart chart1002;
        public System.Windows.Forms.DataVisualization.Charting.Chart chart1001;
        private GroupBox groupBox2;
        public TextBox textBox2084;
        public ProgressBar progressBar2085;
        public TextBox textBox2053;
        public RadioButton radioButton2055;
        public RadioButton radioButton2056;
        public RadioButton radioButton2058;
        public RadioButton radioButton2057;
        public RadioButton radioButton2059;
        public RadioButton radioButton2074;
        public RadioButton radioButton2073;
        public TextBox textBox2051;
        public TextBox textBox2054;
        public TextBox textBox2072;
        public GroupBox groupBox9;
        public GroupBox groupBox5;
        public GroupBox groupBox6;
        public GroupBox groupBox1;
        public GroupBox groupBox8;
        private Label label9;
        private Label label12;
        public Button button3000;
        public TextBox textBox1208;
        public TextBox textBox1206;
        public TextBox textBox1209;
        public TextBox textBox1207;
        public TextBox textBox1365;
        public TextBox textBox1357;
        public TextBox textBox1364;
        public TextBox textBox1356;
        public TextBox textBox1363;
        public TextBox textBox1355;
        public TextBox textBox1362;
        public TextBox textBox1354;
        public TextBox textBox1361;
        public TextBox textBox1353;
        public TextBox textBox1360;
        public TextBox textBox1352;
        public TextBox textBox1359;
        public TextBox textBox1351;
        public TextBox textBox1358;
        public TextBox textBox1350;
        public Label label54;
        public Label label53;
        public Label label52;
        public Label label51;
        public Label label50;
        public Label label49;
        public Label label48;
        public Label label39;
        public DateTimePicker dateTimePicker2061;
        public DateTimePicker dateTimePicker2060;
        private Label label20;
        private Label label13;
        private GroupBox groupBox3200;
        private Label label7;
        private Label label44;
        private Label label57;
        private Label label58;
        private Label label59;
        private Label label60;
        private Label label61;
        public NumericUpDown numericUpDown3204;
        public NumericUpDown numericUpDown3203;
        public NumericUpDown numericUpDown3201;
        public NumericUpDown numericUpDown3202;
        public NumericUpDown numericUpDown3200;
        public NumericUpDown numericUpDown2062;
        public NumericUpDown numericUpDown2081;
        public NumericUpDown numericUpDown2079;
        public NumericUpDown numericUpDown2076;
        public NumericUpDown numericUpDown2080;
        public NumericUpDown numericUpDown2078;
        public NumericUpDown numericUpDown2075;
        public TextBox textBox1202;
        private ToolStripMenuItem バージョン情報ToolStripMenuItem;
        public Button button1211;
        public TextBox textBox1251;
        public Button button2084;
        #endregion

        #region public member access
        public string m_ReadSaveFileName = "";
        public DialogResult m_dResult = DialogResult.None;
        #region private member access
        /// <summary>
        /// Latched click flag. m_GetBtn1100 returns the current value and resets it to false, so a
        /// single true is seen by one read only. Each flag and getter pair below works the same way
        /// for its own button.
        /// </summary>
        public bool m_Btn1100_Click { get; set; }
        /// <summary>
        /// Example: after m_Btn1100_Click is set true, the first call returns true and a second
        /// call returns false until the flag is set again.
        /// </summary>
        public bool m_GetBtn1100()
        {
            bool lret_bool;
            lret_bool = m_Btn1100_Click;
            m_Btn1100_Click = false;
            return lret_bool;
        }
        public bool m_Btn1101_Click { get; set; }
        public bool m_GetBtn1101()
        {
            bool lret_bool;
            lret_bool = m_Btn1101_Click;
            m_Btn1101_Click = false;
            return lret_bool;
        }

        public bool m_Btn1210_Click { get; set; }
        public bool m_GetBtn1210()
        {
            bool lret_bool;
            lret_bool = m_Btn1210_Click;
            m_Btn1210_Click = false;
            return lret_bool;
        }
        public bool m_Btn1211_Click { get; set; }
        public bool m_GetBtn1211()
        {
            bool lret_bool;
            lret_bool = m_Btn1211_Click;
            m_Btn1211_Click = false;
            return lret_bool;
        }

        public bool m_Btn1300_Click { get; set; }
        public bool m_GetBtn1300()
        {
            bool lret_bool;
            lret_bool = m_Btn1300_Click;
            m_Btn1300_Click = false;
            return lret_bool;
        }
        public bool m_Btn1301_Click { get; set; }
        public bool m_GetBtn1301()
        {
            bool lret_bool;
            lret_bool = m_Btn1301_Click;
            m_Btn1301_Click = false;
            return lret_bool;
        }
        public bool m_Btn1302_Click { get; set; }
        public bool m_GetBtn1302()
        {
            bool lret_bool;
            lret_bool = m_Btn1302_Click;
            m_Btn1302_Click = false;
            return lret_bool;
        }

        public bool m_Btn2082_Click { get; set; }
        public bool m_GetBtn2082()
        {
            bool lret_bool;
            lret_bool = m_Btn2082_Click;
            m_Btn2082_Click = false;
            return lret_bool;
        }
        public bool m_Btn2083_Click { get; set; }
        public bool m_GetBtn2083()
        {
            bool lret_bool;
            lret_bool = m_Btn2083_Click;
            m_Btn2083_Click = false;
            return lret_bool;
        }

        public bool m_Btn3000_Click { get; set; }
        public bool m_GetBtn3000()
        {
            bool lret_bool;
            lret_bool = m_Btn3000_Click;
            m_Btn3000_Click = false;
            return lret_bool;
        }
        #endregion
        #endregion
        /// <summary>
        /// InitializeComponent creates every control field. It must run before Form1_Load, because
        /// Load fills the mask array and timers from those fields.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        #region Form event
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // Clears the timer1_Tick guard before timer1 is enabled further down.
                m_Timer1Execute = 0;

                // The log is started first so that failures in the later steps can be written with
                // CLog.PutLine.
                CLog.Init(this);

                // Defaults are set before loading, so any value the INI file does not supply keeps
                // its default. If loading returns nonzero, the defaults are written out as a new
                // file, and only a failed write stops the program.
                CIniFile.DefaultValueSet();
                if (CIniFile.loadIniFile() != 0)
                {
                    if (CIniFile.WriteIniFile() != 0)
                    {
                        MyMessageBox("サーモリーフ・初期化ファイル生成エラー", "確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Application.Exit does not end this method, so the return is what stops
                        // the remaining initialization.
                        Application.Exit();
                        return;
                    }
                }

                if (CMeasFile.Init() != 0)
                {
                    MyMessageBox("サーモリーフ・メモリ確保エラー", "確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return;
                }

                Int32 i;

                // i is used as a packing cursor that starts at 0. The eight buttons fill slots 0
                // to 7, and slot 8 stays null, which is where SetTab1Tab2Control stops.
                i = 0;
                //1100コントロールマスク設定
                m_TabBtnMaskFcont[i++] = button1100;
                m_TabBtnMaskFcont[i++] = button1101;
                m_TabBtnMaskFcont[i++] = button1210;
                m_TabBtnMaskFcont[i++] = button1300;
                m_TabBtnMaskFcont[i++] = button1301;
                m_TabBtnMaskFcont[i++] = button1302;
                m_TabBtnMaskFcont[i++] = button2082;
                m_TabBtnMaskFcont[i++] = button2083;

                DispForm_TabDataClear(2);

                // The array is created and every element constructed before DispForm_Tab3 and
                // CControlMain.Init run.
                m_cMeasTempData = new QUARERALoggerV2.C_MeasTempData[QUARERALoggerV2.m_MES_DATA_MAX_C];
                m_cHistTempData = new QUARERALoggerV2.C_HistTempData();
                m_cHistHumiData = new QUARERALoggerV2.C_HistHumiData();

                i = 0;
                for (; i < QUARERALoggerV2.m_MES_DATA_MAX_C; i++)
                {
                    m_cMeasTempData[i] = new QUARERALoggerV2.C_MeasTempData();
                }
                DispForm_Tab3();

                // Every return code other than 0 shows a message and exits: 1 and 2 have their own
                // messages, -1 and any unknown value get the generic message, and an unknown value
                // also shows its number.
                Int32 ret = CControlMain.Init(this);
                switch (ret)
                {
                    case 0: break;
                    case 1:
                        MyMessageBox("サーモリーフ・インターフェイス初期化エラー", "確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                        return;
                    case 2:
                        MyMessageBox("タイマクラス初期化エラー", "確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                        return;
                    case -1:
                        MyMessageBox("予期しないエラー", "確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                        return;
                    default:
                        MyMessageBox("予期しないエラー：" + ret.ToString(), "確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                        return;
                }

                // Resets every notification-form slot to null before the timers start calling
                // PrintfFormClose.
                i = 0;
                for (; i < m_PrintfFormManageTable.Length; i++)
                {
                    m_PrintfFormManageTable[i] = null;
                }

                // The timers start only after CControlMain.Init has returned 0, so MainLoop is
                // never invoked from here before that. Elapsed fires every 20 ms whether or not
                // the previous MainLoop call has finished.
                m_SystemTimer.Elapsed += new ElapsedEventHandler(OnElapsedTimer);
                m_SystemTimer.Interval = 20;
                m_SystemTimer.Start();

                // A Windows Forms timer that ticks on the UI thread, about 50 times a second at
                // this interval.
                timer1.Interval = 20;
                timer1.Enabled = true;

                m_KankyouEdit = 0;
                // A nonzero result from the environment check only warns the user and selects tab
                // index 2, the third tab. Loading still completes.
                if (Kankyou_TempHumi_Check(0) != 0)
                {
                    MyMessageBox("環境設定に誤りがあります。内容を確認後設定保存してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tabControl1.SelectedIndex = 2;
                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "Form1_Load");
            }
        }
        #endregion
        #region WndProc event
        protected override void WndProc(ref Message m)
        {
            int callret;

            try
            {

                // 0x112 is WM_SYSCOMMAND. Only closes that arrive as a system command, such as the
                // title-bar close button or Alt+F4, pass through this check.
                if (m.Msg == 0x112)
                {
                    // The low four bits of wParam are used internally by Windows, so they are
                    // masked off before comparing with SC_CLOSE (0xF060).
                    if (((int)m.WParam & 0xFFF0) == 0xF060)
                    {
                        //closeが選択された
                        callret = KankyouChangeCheck();

                        // KankyouChangeCheck result 1 returns without calling base.WndProc, so the
                        // close is swallowed and the window stays open. Result 2 closes without
                        // asking, and any other value asks Yes/No.
                        if (callret == 1)
                        {
                            //中断
                            return;
                        }
                        else if (callret == 2)
                        {
                            //未変更なので、確認せず終了
                        }
                        else
                        {
                            if (MyMessageBox("終了します。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                            {
                                return;
                            }
                        }
                        // Notification forms are closed with mode 1 before the message reaches
                        // base.WndProc and the form starts closing.
                        PrintfFormClose(1);
                    }
                }

                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "WndProc");
            }
        }
        #endregion
        #region Form_FormClosingd event
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Teardown runs on the UI thread while m_SystemTimer may still be firing, because
                // the timer is stopped only after CControlMain.UnInit and CLog.UnInit.
                CControlMain.UnInit();
                CLog.UnInit();
                m_SystemTimer.Stop();
                timer1.Enabled = false;
                PrintfFormClose(1);
                // Blocks the UI thread for half a second before the handler is detached. A
                // pool-thread MainLoop that calls a Set helper during this pause waits in Invoke
                // until the sleep ends.
                System.Threading.Thread.Sleep(500);
                m_SystemTimer.Elapsed -= new ElapsedEventHandler(OnElapsedTimer);
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "Form1_FormClosing");
            }
        }
        #endregion
        #region Form Timer event
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // timer1 ticks on the UI thread, so the guard only matters if the body lets
                // another tick run before it finishes.
                if (m_Timer1Execute == 0)
                {
                    m_Timer1Execute = 1;

                    // The "G" format follows the current culture and has one-second resolution.
                    // With 20 ms ticks, about one tick in 50 sees a new string and writes the two
                    // boxes.
                    String SaveTimeStr = DateTime.Now.ToString("G");
                    if (m_SaveTimeStr != SaveTimeStr)
                    {
                        m_SaveTimeStr = SaveTimeStr;
                        SetTextBox(textBox000, m_SaveTimeStr);
                        SetTextBox(textBox2072, m_SaveTimeStr);
                    }

                    // Once the left button is released, any pending graph drag state is dropped.
                    if ((Control.MouseButtons & MouseButtons.Left) != MouseButtons.Left)
                    {
                        if (m_GraphIsDown == true)
                        {
                            m_GraphIsDown = false;
                        }
                    }

                    // Called with mode 0 on every tick, whereas the close paths use mode 1.
                    PrintfFormClose(0);

                    m_Timer1Execute = 0;
                }
            }
            catch (Exception ex)
            {
                m_Timer1Execute = 0;
                CLog.PutLine(CLog._ERROR_C, ex.Message, "timer1_Tick");
            }
        }
        private void OnElapsedTimer(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Runs on a thread-pool thread every 20 ms. Exceptions are logged here so that a
                // failing loop is recorded and the next Elapsed still runs.
                CControlMain.MainLoop();
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "OnElapsedTimer");
            }
        }
        #endregion
        #region Tab1 event
        #region Tab1 method


        #region Tab1 GUICallBack
        #endregion

        #region  Tab1 method


        #endregion
        #endregion
        #endregion
        #region Tab2 event
        #region Tab2 method

        #region Tab2 Access method
        public void SetTab1Tab2Control(bool _enabled)
        {
            try
            {
                // Walks at most the 100 slots of m_TabBtnMaskFcont and breaks at the first null.
                // With the eight buttons Form1_Load stores, exactly those eight are passed to
                // FormControlEnable.
                for (int i = 0; i < 100; i++)
                {
                    if (m_TabBtnMaskFcont[i] != null)
                    {
                        FormControlEnable(m_TabBtnMaskFcont[i], _enabled);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "SetTab1Tab2Control");
            }
        }

        public void SetComStatesDisp(int _TabNo, string _ComMessageStr)
        {
            try
            {
                // Tab number 1 writes textBox1000 and 2 writes textBox2000; any other number is
                // ignored.
                switch (_TabNo)
                {
                    case 1:
                        if (textBox1000.IsDisposed) return;
                        // Every control here belongs to the form's UI thread, so testing the label
                        // gives the same answer as testing the text box. Invoke is synchronous:
                        // the caller waits while the UI thread re-enters this method, where the
                        // else branch then runs.
                        if (label1001.InvokeRequired)
                        {
                            this.Invoke((MethodInvoker)delegate() { SetComStatesDisp(_TabNo, _ComMessageStr); });
                        }
                        else { textBox1000.Text = _ComMessageStr; }
                        break;
                    case 2:
                        if (textBox2000.IsDisposed) return;
                        if (label2001.InvokeRequired)
                        {
                            this.Invoke((MethodInvoker)delegate() { SetComStatesDisp(_TabNo, _ComMessageStr); });
                        }
                        else { textBox2000.Text = _ComMessageStr; }
                        break;
                    default : break;
                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "SetComStatesDisp");
            }
        }
        public void SetComStatesDisp(int _TabNo, string _ComMessageStr, System.Drawing.Color _color)
        {
            try
            {
                switch (_TabNo)
                {
                    case 1:
                        // Same routing as above, and the label's back colour is also set as a
                        // status indicator.
                        if (label1001.IsDisposed) return;
                        if (label1001.InvokeRequired)
                        {
                            this.Invoke((MethodInvoker)delegate() { SetComStatesDisp(_TabNo, _ComMessageStr,_color); });
                        }
                        else {
                            textBox1000.Text = _ComMessageStr;
                            label1001.BackColor = _color;
                        }
                        break;
                    case 2:
                        if (label2001.IsDisposed) return;
                        if (label2001.InvokeRequired)
                        {
                            this.Invoke((MethodInvoker)delegate() { SetComStatesDisp(_TabNo, _ComMessageStr, _color); });
                        }
                        else {
                            textBox2000.Text = _ComMessageStr;
                            label2001.BackColor = _color; 
                        }
                        break;
                    default: break;
                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "SetComStatesDisp");
            }
        }
        public void SetComStatesDisp(int _TabNo, string _ComMessageStr, System.Drawing.Color _color, string _StaMessageStr)
        {
            try
            {
                switch (_TabNo)
                {
                    case 1:
                        // Adds a third text: the status box textBox1002 on tab 1 or textBox2002 on
                        // tab 2, set together with the message and colour.
                        if (label1001.IsDisposed) return;
                        if (label1001.InvokeRequired)
                        {
                            this.Invoke((MethodInvoker)delegate() { SetComStatesDisp(_TabNo, _ComMessageStr, _color,_StaMessageStr); });
                        }
                        else
                        {
                            textBox1000.Text = _ComMessageStr;
                            label1001.BackColor = _color;
                            textBox1002.Text = _StaMessageStr;
                        }
                        break;
                    case 2:
                        if (label2001.IsDisposed) return;
                        if (label2001.InvokeRequired)
                        {
                            this.Invoke((MethodInvoker)delegate() { SetComStatesDisp(_TabNo, _ComMessageStr, _color, _StaMessageStr); });
                        }
                        else
                        {
                            textBox2000.Text = _ComMessageStr;
                            label2001.BackColor = _color;
                            textBox2002.Text = _StaMessageStr;
                        }
                        break;
                    default: break;
                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "SetComStatesDisp");
            }
        }

        /// <summary>
        /// Generic cross-thread text setter. A disposed box is skipped silently, and a call from
        /// another thread blocks until the UI thread has applied the text.
        /// </summary>
        public void SetTextBox(TextBox _txtbox, string _text)
        {
            try
            {
                if (_txtbox.IsDisposed) return;
                if (_txtbox.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate() { SetTextBox(_txtbox, _text); });
                }
                else { _txtbox.Text = _text; }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "SetTextBox");
            }
        }
        public void SetDateTimePicker(DateTimePicker _DateTimePicker, string _text)
        {
            try
            {
                // The picker parses the given text itself, and a string it cannot parse raises an
                // exception that is logged here.
                if (_DateTimePicker.IsDisposed) return;
                if (_DateTimePicker.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate() { SetDateTimePicker(_DateTimePicker, _text); });
                }
                else { _DateTimePicker.Text = _text; }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "SetDateTimePicker");
            }
        }
        public void SetLabelCol(Label _lbl, System.Drawing.Color _colr)
        {
            try
            {
                // Only BackColor is changed; the label's text stays as it is.
                if (_lbl.IsDisposed) return;
                if (_lbl.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate() { SetLabelCol(_lbl, _colr); });
                }
                else { _lbl.BackColor = _colr; }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "SetLabelCol");
            }
        }
        public void SetnumericUpDown(NumericUpDown _numericUpDown, string _text)
        {
            try
            {
                if (_numericUpDown.IsDisposed) return;
                if (_numericUpDown.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate() { SetnumericUpDown(_numericUpDown, _text); });
                }
                else
                {
                    // Text is set first, then Value is clamped into Minimum..Maximum. For example,
                    // with a range of 0..100, "150" gives Value 100 and "-5" gives 0.
                    // decimal.Parse uses the current culture, and a non-numeric string throws and
                    // is logged after Text has already changed.
                    _numericUpDown.Text = _text;
                    // Mono's NumericUpDown does not take Value from Text until the user edits it.
                    _numericUpDown.Value = Math.Min(_numericUpDown.Maximum, Math.Max(_numericUpDown.Minimum, decimal.Parse(_text)));
                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "SetnumericUpDown");
            }
        }
        public void SetRadioButton(RadioButton _radiobutton, bool _checked)
        {
            try
            {
                if (_radiobutton.IsDisposed) return;
                if (_radiobutton.InvokeRequired)
                {
                    // The check state is applied on the UI thread, where the control's own check
                    // logic for its group runs.
                    this.Invoke((MethodInvoker)delegate() { SetRadioButton(_radiobutton, _checked); });
                }
                else { _radiobutton.Checked = _checked; }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "SetRadioButton");
            }
        }
        public void SetCheckBox(CheckBox _checkbox, bool _checked)
        {
            try
            {
                // Same pattern as SetRadioButton; only Checked is changed.
                if (_checkbox.IsDisposed) return;
                if (_checkbox.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate() { SetCheckBox(_checkbox, _checked); });
                }
                else { _checkbox.Checked = _checked; }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "SetCheckBox");
            }
        }
        public void SetProgressBar(ProgressBar _Control, Int32 _value, bool _visible)
        {
            try
            {
                // The handle check uses the form rather than the bar; see the existing note.
                if (_Control.IsDisposed) return;
                // A hidden bar has no handle yet, and Mono's InvokeRequired then says false on any thread.
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate() { SetProgressBar(_Control, _value, _visible); });
                }
                else { 
                    // Visibility is applied before Value. A value outside the bar's
                    // Minimum..Maximum throws, which is logged, and by then the visibility change
                    // has already been made.
                    _Control.Visible = _visible;
                    _Control.Value = _value;
                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message, "SetProgressBar");
            }
        }


        #endregion

        #endregion
        
        #endregion
    }
}
