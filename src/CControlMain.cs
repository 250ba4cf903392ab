/*
 * Runs the ThermoLeaf window as a set of polled state machines, one for each button, and none of
 * them advances unless MainLoop is called repeatedly after Init. All progress is kept in the
 * shared static m_Stareg array, with one slot per dispatcher or button routine. In each slot, 0
 * waits for the button, small numbers step through device or file work, 20 and 21 wait on a CTimer
 * slot, 99 reports a failure and 100 releases resources before going back to 0. The routines talk
 * to the device through m_ThermoLeaf, to files through CMeasFile and to saved settings through
 * CIniFile, and they pass every measured value, header and screen update through the Form1
 * instance that Init stores. Failure text is kept in shared static fields, so a 99 state can show
 * it on a later tick, and each call moves a routine through at most one state.
 */
using System;
using System.Windows.Forms;

namespace ThermoLeaf
{
    //**************************************************************
    //**	メインクラス
    //**	CControlMain
    //**************************************************************
    public class CControlMain
    {
        //メインループ
        //メインループステータス　0:待機/1:実行中
        private static int m_MainLoopState = 0;

        /// <summary>
        /// Set by Init and used by every routine without a null check, so Init has to succeed
        /// before MainLoop reaches any button routine.
        /// </summary>
        private static Form1 m_Form1 = null;

        //各デバイス
        public static QUARERALoggerV2 m_ThermoLeaf = null;

        //タイマ
        private static CTimer m_cTimer = null;

        //ステータスレジスタ
        private static int[] m_Stareg = new int[400];
        /// <summary>
        /// These are slot indices into m_Stareg for the dispatchers: MainLoop uses MAIN_C, and
        /// SubMain_1000, SubMain_2000 and SubMain_3000 use MAIN_READ, MAIN_SETUP and MAIN_ENV. Each
        /// of these slots starts at 0 and is bumped to 1 on its first visit. After that the
        /// dispatcher fans out to its buttons on every later call.
        /// </summary>
        private const int MAIN_C = 0;
        private const int MAIN_READ = 1;
        private const int MAIN_SETUP = 2;
        private const int MAIN_ENV = 3;

        /// <summary>
        /// Button slots come in blocks of 100 by tab: 100 to 106 for reading, 200 and 201 for setup
        /// and 300 for environment settings, all inside the 400-entry register. The same value also
        /// picks the CTimer slot a routine uses, so Btn1100 waits on timer 100, Btn1101 on 101,
        /// Btn1211 on 103, Btn1300 on 104 and Btn2083 on 201.
        /// </summary>
        private const int MAIN_READ_BTN1100 = 100;
        private const int MAIN_READ_BTN1101 = 101;
        private const int MAIN_READ_BTN1210 = 102;
        private const int MAIN_READ_BTN1211 = 103;
        private const int MAIN_READ_BTN1300 = 104;
        private const int MAIN_READ_BTN1301 = 105;
        private const int MAIN_READ_BTN1302 = 106;
        private const int MAIN_SETUP_BTN2082 = 200;
        private const int MAIN_SETUP_BTN2083 = 201;
        /// <summary>
        /// This is the highest slot in use. Any new slot must stay below m_Stareg's length of 400.
        /// </summary>
        private const int MAIN_ENV_BTN3000 = 300;

        //デバイス接続状態
        private readonly static System.Drawing.Color m_未接続色 = System.Drawing.Color.Gold;

        /// <summary>
        /// These colours are passed to SetComStatesDisp. m_接続色 marks a live or finished device
        /// session and m_異常色 marks a failure shown from a 99 state. The gold m_未接続色 is shown only
        /// when the user declines Btn2082's final confirmation.
        /// </summary>
        private readonly static System.Drawing.Color m_接続色 = System.Drawing.Color.Lime;

        private readonly static System.Drawing.Color m_異常色 = System.Drawing.Color.Red;

        /// <summary>
        /// Resets the connection indicator when no device session is involved: Btn1101 uses it when
        /// loading a file, and Btn1211 uses it in its cleanup.
        /// </summary>
        private readonly static System.Drawing.Color m_無色 = System.Drawing.Color.LightGray;

        //最終エラーメッセージ保持
        static private string m_LastErrorMessage;

        //最終エラーコード保持
        static private int m_LastErrorNumber = 0;

        //プログレスバー値保存
        static private int m_PGB_Save1 = 0;

        /// <summary>
        /// m_PGB_Save1 and m_PGB_Save2 hold the current and the last drawn progress value during
        /// Btn1100's transfer. Comparing them lets state 2 redraw the text box and bar only when
        /// the device status changes.
        /// </summary>
        static private int m_PGB_Save2 = 0;

        /// <summary>
        /// 各パートの初期化
        /// </summary>
        /// <param name="_form1"></param>
        /// <returns></returns>
        public static int Init(Form1 _form1)
        {
            // Returns 0 on success, 1 when the device wrapper's constructor throws, 2 when the
            // timer's constructor throws and -1 for anything else. The early returns skip the
            // register reset, so the zeroing loop runs only once both objects exist. Calling Init
            // again replaces both objects and puts every routine back in state 0.
            int ret = 0;
            try
            {
                //各種データ初期化
                m_MainLoopState = 0;

                //各クラスの初期化
                m_Form1 = _form1;
                
                // Each constructor has its own try block, so the return code tells which object
                // failed. The exception text is logged at error level before returning.
                try
                {
                    m_ThermoLeaf = new QUARERALoggerV2();
                }
                catch (System.Exception ex)
                {
                    ret = 1;
                    CLog.PutLine(CLog._ERROR_C, ex.Message);
                    return ret;
                }

                try
                {
                    m_cTimer = new CTimer();
                }
                catch (System.Exception ex)
                {
                    ret = 2;
                    CLog.PutLine(CLog._ERROR_C, ex.Message);
                    return ret;
                }

                //	各レジスタを初期化する
                for (int i = 0; i < m_Stareg.Length; i++)
                {
                    m_Stareg[i] = 0;
                }
            }
            catch (System.Exception ex)
            {
                //異常終了
                ret = -1;
                CLog.PutLine(CLog._ERROR_C, ex.Message);
            }
            finally
            {
            }

            return ret;
        }

        //********************************************
        //*******		クラスの終了
        //********************************************
        /// <summary>
        /// UnInit
        /// </summary>
        /// <returns></returns>
        /// <Log>
        //	CMainを終了する
        /// <Log>
        public static int UnInit()
        {
            // Returns 0 in every case as written, because the try block is empty. The device
            // session is not touched here; each button routine calls m_ThermoLeaf.UnInit in its
            // own state 100.
            int ret = 0;
            try
            {
            }
            catch (System.Exception ex)
            {
                //異常終了
                ret = -1;
                CLog.PutLine(CLog._ERROR_C, ex.Message);
            }
            finally
            {
            }
            return ret;
        }

        /// <summary>
        /// MainLoop
        /// </summary>
        /// <Log>
        //	CMainのメインループ
        /// </Log>
        public static void MainLoop()
        {
            // Top-level tick. The guard flag makes a call that arrives while another is in
            // progress return at once, so the button routines never run nested. The first tick
            // after Init only moves slot MAIN_C from 0 to 1. The second lets each dispatcher move
            // its own slot from 0 to 1, and button routines first run on the third tick.
            int wki;
            wki = MAIN_C;

            //***** 処理が重なっていた場合
            if (m_MainLoopState != 0)
            {
                return;
            }
            m_MainLoopState = 1;

            // Only this method and Init write slot MAIN_C, so it never holds anything but 0 or 1.
            switch (m_Stareg[wki])
            {
                case 0:
                    m_Stareg[wki] += 1;
                    break;

                //---------    Main
                case 1:
                    // All three dispatchers run on every tick no matter which tab is visible. A
                    // button routine in state 0 does nothing unless its form query reports a
                    // press.
                    SubMain_1000();     //測定データ読み取り　ボタン
                    SubMain_2000();     //初期設定　ボタン
                    SubMain_3000();     //環境設定　ボタン
                    break;
            }
            // The dispatchers catch their own exceptions, so an error inside a button routine does
            // not leave this guard stuck at 1.
            m_MainLoopState = 0;
        }

        /// <summary>
        /// Dispatcher for the reading tab. Once its slot reaches 1, it calls all seven read-tab
        /// routines on every tick, and each one advances its own slot on its own. Two of them can
        /// therefore be mid-sequence at once if both buttons are reported. Exceptions that escape a
        /// routine's own catch are logged here and swallowed.
        /// </summary>
        public static void SubMain_1000()
        {
            int wki;
            wki = MAIN_READ;
            try
            {
                switch (m_Stareg[wki])
                {
                    case 0:
                        m_Stareg[wki] += 1;
                        break;

                    case 1:
                        Btn1100();  // データ取得
                        Btn1101();  // セーブデータから取得
                        Btn1210();  // 測定中止
                        Btn1211();  // データ消去
                        Btn1300();  // データ保存
                        Btn1301();
                        Btn1302();
                        break;
                }
            }
            catch (System.Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
            }
        }

        /// <summary>
        /// Btn1100   データ取得
        /// </summary>
        private static void Btn1100()
        {
            // Reads the conditions, memo and all samples from the device into the form. State 0
            // waits for the button and opens the device. State 1 reads serial, conditions and memo
            // and starts the transfer, 2 polls the transfer, 3 copies the samples and 4 the
            // histograms. States 20 and 21 wait one second and finish the display, 99 reports
            // failure and 100 releases the device. A device with no samples jumps from 1 straight
            // to 20.
            int ret;
            int wki = MAIN_READ_BTN1100;

            // These buffers are fresh on every tick. Only state 1 fills them through MemoRead, and
            // it stores them on the form in the same call, so nothing has to survive between
            // ticks.
            string titleBuf = "";
            string memoBuf = "";
            try
            {
                switch (m_Stareg[wki])
                {
                    case 0:
                        // Once the button is reported, every path through this routine ends in
                        // state 100, which calls UnInit. This Init is therefore paired with a
                        // release after both success and failure.
                        if (m_Form1.m_GetBtn1100())      //条件取得ボタン
                        {
                            ret = m_ThermoLeaf.Init();
                            if (ret != 0)
                            {
                                // Return codes 1 and 2 get fixed texts, and any other nonzero code
                                // is shown with its number; for example, -1 gives the
                                // interface-creation text followed by [-1].
                                m_LastErrorNumber = ret;
                                switch (ret)
                                {
                                    case 1:
                                        m_LastErrorMessage = "サーモリーフ・インターフェイス作成失敗";
                                        break;

                                    case 2:
                                        m_LastErrorMessage = "サーモリーフ・ポートオープン失敗";
                                        break;

                                    default:
                                        m_LastErrorMessage = "サーモリーフ・インターフェイス作成失敗:[" + ret.ToString() + "]";
                                        break;
                                }
                                CLog.PutLine(CLog._WARNING_C, m_LastErrorMessage);
                                m_Form1.MyErrorMessageBox(CLog._WARNING_C, m_LastErrorMessage, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                m_Stareg[wki] = 99;

                                return;
                            }

                            // The charts are hidden and tabControl1 is disabled for the whole
                            // read. This routine itself never enables tabControl1 again.
                            m_Form1.FormControlVisibule(m_Form1.chart1000, false);
                            m_Form1.FormControlVisibule(m_Form1.chart1001, false);
                            m_Form1.FormControlVisibule(m_Form1.chart1002, false);

                            //デバイス状態遷移
                            m_Form1.SetComStatesDisp(1, "接続中", m_接続色);

                            // Both progress copies start at 10, the bar value the ActionDisp call
                            // below draws. State 2 therefore redraws on its first poll whenever
                            // status+100 differs from 10.
                            m_PGB_Save1 = m_PGB_Save2 = 10;
                            m_Form1.ActionDisp(1, "測定条件 取得中", 10, true);
                            m_Form1.FormControlEnable(m_Form1.tabControl1, false);

                            //タブAllクリア
                            m_Form1.DispForm_TabDataClear(1);

                            // Passes null for textBox1002, the same call state 99 makes. State 21
                            // later writes GetSystemFlg's text there.
                            m_Form1.SetTextBox(m_Form1.textBox1002, null);
                            m_Stareg[wki] += 1;
                        }                  
                        break;

                    case 1://サーモリーフ・シリアル番号取得
                        // Each device call in this state jumps to 99 and returns on failure, so a
                        // later call never runs after an earlier one failed. GetSerial reports
                        // failure as false with the reason in ResultCode, while ConditionRead and
                        // MemoRead return nonzero codes.
                        if (m_ThermoLeaf.m_cFelica.GetSerial() == false)
                        {
                            m_LastErrorNumber = m_ThermoLeaf.m_cFelica.ResultCode;
                            m_LastErrorMessage = "サーモリーフ・シリアル番号取得失敗:[" + m_LastErrorNumber.ToString() + "]";
                            CLog.PutLine(CLog._WARNING_C, m_LastErrorMessage);
                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, m_LastErrorMessage, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;
                            return;
                        }

                        QUARERALoggerV2.C_EnvironmentType envRecd = null;
                        // ConditionRead fills envRecd through the ref parameter. The record is
                        // stored in m_Env_Read only after a zero return, so a failed read leaves
                        // the previous record in place.
                        ret = m_ThermoLeaf.ConditionRead(ref envRecd);
                        if (ret != 0)
                        {
                            m_LastErrorNumber = ret;
                            m_LastErrorMessage = "サーモリーフ・測定条件、動作状態の取得失敗:[" + ret.ToString() + "]";
                            switch (ret)
                            {
                                case -1:
                                    break;

                                case 1:
                                    break;

                                case 2:
                                    break;

                                case 3:
                                    break;
                            }
                            CLog.PutLine(CLog._WARNING_C, m_LastErrorMessage);
                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, m_LastErrorMessage, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;

                            return;
                        }

                        //ステータスレジスタ取得
                        m_Form1.m_Env_Read = envRecd;

                        //メモリ読込
                        ret = m_ThermoLeaf.MemoRead(ref titleBuf, ref memoBuf);
                        // Return code 4 replaces the numbered text with the device-identification
                        // message, and every other code keeps its number. This failure and the
                        // transfer-start failure below use MyMessageBox rather than
                        // MyErrorMessageBox.
                        if (ret != 0)
                        {
                            m_LastErrorNumber = ret;
                            m_LastErrorMessage = "サーモリーフ・メモ取得失敗:[" + ret.ToString() + "]";
                            switch (ret)
                            {
                                case -1:
                                    break;

                                case 1:
                                    break;

                                case 2:
                                    break;

                                case 3:
                                    break;

                                case 4:
                                    m_LastErrorMessage = "サーモリーフ・機器識別エラー";
                                    break;
                            }

                            CLog.PutLine(CLog._WARNING_C, m_LastErrorMessage);
                            m_Form1.MyMessageBox(m_LastErrorMessage, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;

                            return;
                        }

                        // Title and memo are put on the form before the sample transfer starts, so
                        // they are already set even if the transfer then fails.
                        m_Form1.m_ReadTitle = titleBuf;
                        m_Form1.m_ReadMemo = memoBuf;
                        m_Form1.SetProgressBar(m_Form1.progressBar1051, 10, true);

                        // GetDataNoBlock returns right after starting the transfer. Its progress
                        // is then read from m_cFelica.Status and ResultCode on later ticks in
                        // state 2, and the samples from SamplingData in state 3.
                        if (m_ThermoLeaf.m_cFelica.GetDataNoBlock() == false)
                        {
                            m_LastErrorNumber = m_ThermoLeaf.m_cFelica.ResultCode;
                            m_LastErrorMessage = "サーモリーフ・測定データ取得開始失敗:[" + m_LastErrorNumber.ToString() + "]";
                            CLog.PutLine(CLog._WARNING_C, m_LastErrorMessage);
                            m_Form1.MyMessageBox(m_LastErrorMessage, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;
                            return;
                        }
                        // With a sample counter of 0, states 2 to 4 are skipped: no transfer wait,
                        // no sample copy and no histogram copy. The routine goes straight to the
                        // one-second finishing wait.
                        if (m_ThermoLeaf.GetSampleCounter() == 0)
                        {
                            m_Stareg[wki] = 20;
                            break;
                        }

                        m_Form1.ActionDisp(1, "測定データ 取得中", 100, true);
                        //20分でタイムアウト
                        m_cTimer.TimerSet(wki, 1200000);
                        // The 1 200 000 ms timeout on timer slot 100 is armed only after the
                        // transfer has started. State 2 checks it after both completion and device
                        // errors.
                        m_Stareg[wki] += 1;
                        break;

                    case 2:
                        // Shifts the device status by 100, so the transfer uses 100 to 200 of the
                        // shared bar. Elsewhere the bar is set to 10 at start, 250 in state 3 and
                        // 300 after the histograms. For example, status 37 becomes 137, the text
                        // shows 37% and the bar 137. Reaching exactly 200, which is status 100, is
                        // the completion signal.
                        m_PGB_Save1 = m_ThermoLeaf.m_cFelica.Status + 100;
                        if (m_PGB_Save1 != m_PGB_Save2)
                        {
                            m_PGB_Save2 = m_PGB_Save1;
                            m_Form1.SetTextBox(m_Form1.textBox1050, "測定データ 取得中 " + (m_PGB_Save2 - 100) + "%");
                            m_Form1.SetProgressBar(m_Form1.progressBar1051, m_PGB_Save1, true);
                        }
                        if (m_PGB_Save1 == 200)
                        {
                            m_Form1.SetTextBox(m_Form1.textBox1050, "測定データ 取得中 100%");
                            m_Stareg[wki]++;
                            break;
                        }

                        // This is checked only when the status has not reached 100, so a nonzero
                        // ResultCode after completion does not fail the read.
                        if (m_ThermoLeaf.m_cFelica.ResultCode != 0)
                        {
                            m_LastErrorNumber = m_ThermoLeaf.m_cFelica.ResultCode;
                            m_LastErrorMessage = "サーモリーフ・測定データ取得失敗：[" + m_LastErrorNumber.ToString() + "]";
                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, m_LastErrorMessage, "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;
                            return;
                        }

                        //タイムアウト
                        if (m_cTimer.TimerRead(wki) == 0)
                        {
                            // A timeout has no device code, so the error number is set to 0.
                            // Neither failure in this state writes to CLog.
                            m_LastErrorNumber = 0;
                            m_LastErrorMessage = "サーモリーフ・測定データ取得タイムアウト";
                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, m_LastErrorMessage, "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            m_Stareg[wki] = 99;
                            return;
                        }
                        break;

                    case 3:
                        // SamplingData is read through dynamic, so indexing and conversion into
                        // the Time, Temp and Humi fields happen at run time. A type or shape
                        // mismatch throws, and the catch turns that into state 99.
                        m_Form1.SetProgressBar(m_Form1.progressBar1051, 250, true);

                        dynamic samplingData = m_ThermoLeaf.m_cFelica.SamplingData;
                        int sampleCount = m_ThermoLeaf.GetSampleCounter();
                        // The loop bound is the device's sample counter, so m_cMeasTempData must
                        // already hold at least that many entries; the array is not sized here.
                        for (int i = 0; i < sampleCount; i++)
                        {
                            m_Form1.m_cMeasTempData[i].Time = samplingData[i, 0];
                            m_Form1.m_cMeasTempData[i].Temp = samplingData[i, 1];

                            //湿度モード時のみ
                            if (m_Form1.m_Env_Read.Mode == 0)
                            {
                                // Column 2 is read only when m_Env_Read.Mode is 0, and for any
                                // other mode Humi is set to 0. State 4's humidity recount runs
                                // only in mode 0, so it never sees those zeros.
                                m_Form1.m_cMeasTempData[i].Humi = samplingData[i, 2];
                            }
                            else
                            {
                                m_Form1.m_cMeasTempData[i].Humi = 0;
                            }
                        }

                        //履歴格納
                        m_Stareg[wki] += 1;
                        break;

                    // Runs one tick after the sample copy, so the humidity recount below can use
                    // the values state 3 stored in m_cMeasTempData.
                    case 4:
                        //履歴格納
                        //温度
                        if (m_ThermoLeaf.m_cFelica.HistTempData.Length >= 3)
                        {
                            //履歴格納
                            {
                                int EffectiveDataCount;
                                // Rows hold lower bound, upper bound and count. For an n-by-3
                                // array, Length is 3n, so dividing by 3 gives the row count; for
                                // example, a 20-by-3 array has Length 60 and yields 20 bins.
                                // Arrays with fewer than 3 elements leave m_cHistTempData
                                // untouched.
                                EffectiveDataCount = m_ThermoLeaf.m_cFelica.HistTempData.Length / 3;

                                //履歴格納
                                dynamic histTemp = m_ThermoLeaf.m_cFelica.HistTempData;
                                // EffectiveDataCount marks how many of the fixed-size Lower, Upper
                                // and Count entries are valid. Entries beyond it keep older
                                // values, and Btn1300 uses this count when sizing its output.
                                m_Form1.m_cHistTempData.EffectiveDataCount = EffectiveDataCount;
                                for (int i = 0; i < EffectiveDataCount; i++)
                                {
                                    m_Form1.m_cHistTempData.Lower[i] = histTemp[i, 0];
                                    m_Form1.m_cHistTempData.Upper[i] = histTemp[i, 1];
                                    m_Form1.m_cHistTempData.Count[i] = histTemp[i, 2];
                                }
                            }
                        }

                        //湿度
                        if (m_Form1.m_Env_Read.Mode == 0)
                        {
                            if (m_ThermoLeaf.m_cFelica.HistHumiData.Length >= 3)
                            {
                                int EffectiveDataCount;
                                EffectiveDataCount = m_ThermoLeaf.m_cFelica.HistHumiData.Length / 3;                               

                                dynamic histHumi = m_ThermoLeaf.m_cFelica.HistHumiData;
                                // The device's humidity counts are thrown away and recomputed from
                                // the samples copied in state 3. measCount uses the same device
                                // counter as that copy, so both loops cover the same samples.
                                int measCount = m_ThermoLeaf.GetSampleCounter();

                                //度数集計
                                for (int i = 0; i < EffectiveDataCount; i++)
                                {
                                    histHumi[i, 2] = 0;
                                    for (int j = 0; j < measCount; j++)
                                    {
                                        double lower = histHumi[i, 0];
                                        double upper = histHumi[i, 1];
                                        double measValue = m_Form1.m_cMeasTempData[j].Humi;
                                        // Each bin counts the samples with lower <= value < upper.
                                        // Because the range is half-open, a value on a boundary
                                        // lands in only one of two adjacent bins; for example, bin
                                        // [40, 50) counts 40.0 and 49.9 but not 50.0.
                                        if (lower <= measValue && upper > measValue)
                                            histHumi[i, 2]++;
                                    }
                                }

                                //履歴格納
                                m_Form1.m_cHistHumiData.EffectiveDataCount = EffectiveDataCount;
                                for (int i = 0; i < EffectiveDataCount; i++)
                                {
                                    m_Form1.m_cHistHumiData.Lower[i] = histHumi[i, 0];
                                    m_Form1.m_cHistHumiData.Upper[i] = histHumi[i, 1];
                                    if (m_Form1.m_Env_Read.Mode == 0)
                                    {
                                        m_Form1.m_cHistHumiData.Count[i] = histHumi[i, 2];
                                    }
                                    else
                                    {
                                        m_Form1.m_cHistHumiData.Count[i] = 0;
                                    }
                                }
                            }
                        }
                        else
                        {
                            //履歴なし
                            m_Form1.m_cHistHumiData.EffectiveDataCount = 0;
                            // Outside mode 0, the humidity histogram is zeroed for the full
                            // m_MES_DATA_MAX_C length, so Lower, Upper and Count must each have at
                            // least that many entries.
                            for (int i = 0; i < QUARERALoggerV2.m_MES_DATA_MAX_C; i++)
                            {
                                m_Form1.m_cHistHumiData.Lower[i] = 0;
                                m_Form1.m_cHistHumiData.Upper[i] = 0;
                                m_Form1.m_cHistHumiData.Count[i] = 0;
                            }
                        }

                        // 300 is the bar's end value here. State 20 then holds the finished
                        // display for one second before the summary.
                        m_Form1.SetProgressBar(m_Form1.progressBar1051, 300, true);
                        m_Form1.SetTextBox(m_Form1.textBox1050, "描画中");
                        m_Stareg[wki] = 20;
                        break;

                    // Both the normal path and the no-sample path arrive here. TimerSet arms slot
                    // 100 for 1000 ms and state 21 polls it, so the pause spans several ticks
                    // without blocking any of them.
                    case 20:
                        m_cTimer.TimerSet(wki, 1000);
                        m_Stareg[wki] += 1;
                        break;

                    case 21:
                        //待機
                        if (m_cTimer.TimerRead(wki) != 0)
                        {
                            break;
                        }
                        // Reached on the first tick where TimerRead reports 0.
                        m_Form1.ActionDisp(1, "データ取得完了", 100, true);
                        m_Form1.SetComStatesDisp(1, "完了", m_接続色);

                        //システムフラグ取得
                        string wkstr;
                        // GetSystemFlg turns the record read in state 1 into the text shown in
                        // textBox1002.
                        wkstr = m_ThermoLeaf.GetSystemFlg(m_Form1.m_Env_Read);
                        m_Form1.SetTextBox(m_Form1.textBox1002, wkstr);

                        if (m_Form1.m_Env_Read.SampleCounter > 0)
                        {
                            if (CIniFile.m_AutoSave == 1)
                            {
                                // When samples exist and CIniFile.m_AutoSave is 1, this sets
                                // m_Btn1300_Click and sets m_SelFileDialog to 0. Btn1300 shows
                                // FileSelect only when m_SelFileDialog is 1, so a save that
                                // follows writes to the generated path.
                                m_Form1.m_Btn1300_Click = true;
                                m_Form1.m_SelFileDialog = 0;       //SelFileDialog=0:OFF/1:ON
                            }
                        }

                        // Bit 8192 of SystemFlg decides the fifth DispForm_Tab1 argument: 1 when
                        // the bit is set and 0 when it is clear. All other arguments are the same.
                        if ((m_Form1.m_Env_Read.States.SystemFlg & 8192) == 8192)
                        {
                            m_Form1.DispForm_Tab1(1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
                        }
                        else
                        {
                            m_Form1.DispForm_Tab1(1, 1, 1, 1, 0, 1, 1, 1, 1, 1);
                        }

                        m_Stareg[wki] = 100;
                        break;

                    // Failure display for every error in this routine, including exceptions. Each
                    // path that jumps here sets m_LastErrorMessage first. It then moves to 100,
                    // which calls UnInit even when Init failed.
                    case 99:
                        m_Form1.ActionDisp(1, m_LastErrorMessage, 0, false);
                        m_Form1.SetComStatesDisp(1, "失敗", m_異常色);
                        m_Form1.SetTextBox(m_Form1.textBox1002, null);

                        m_Form1.DispForm_Tab1(1, 0, 1, 1, 0, 0, 0, 0, 0, 0);
                        m_Form1.DispForm_TabDataClear(1);
                        m_Stareg[wki] = 100;
                        break;

                    case 100:
                        m_Form1.FormControlEnable(m_Form1.button2083, true);
                        m_Form1.SetProgressBar(m_Form1.progressBar1051, 0, false);

                        // UnInit pairs with the Init call in state 0, and UserEventClear runs
                        // before the slot goes back to 0 for the next press.
                        m_ThermoLeaf.UnInit();

                        m_Form1.UserEventClear();
                        m_Stareg[wki] = 0;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // An exception in any state lands here. The generic text is set so state 99 has a
                // message to show on the next tick.
                m_LastErrorNumber = -1;
                m_LastErrorMessage = "データ取得失敗:[-1]";
                CLog.PutLine(CLog._ERROR_C, ex.Message);
                m_Form1.ActionDisp(1, m_LastErrorMessage, 0, false);

                m_Stareg[wki] = 99;
            }
        }

        /// <summary>
        /// Btn1101  セーブデータから取得
        /// </summary>
        private static void Btn1101()
        {
            // Loads a previously saved file instead of the device. State 0 waits for the button, 1
            // opens the file and reads its header, 2 reads the samples, 3 closes the file, 4 hands
            // the loaded data to the form and 5 waits 700 ms and shows it. State 99 closes the
            // file and reports failure, and 100 re-enables the controls. The open file is held
            // inside CMeasFile from state 1 until the close in state 3 or 99.
            QUARERALoggerV2.C_EnvironmentType envRecd = null;

            int ret;
            int cntV;
            bool loopV;
            string wkbuff;

            int wki;
            wki = MAIN_READ_BTN1101;

            try
            {
                switch (m_Stareg[wki])
                {
                    case 0:
                        //セーブデータから取得ボタン
                        if (m_Form1.m_GetBtn1101())
                        {
                            // tabControl1 stays disabled until state 99 or 100 enables it again.
                            m_Form1.FormControlEnable(m_Form1.tabControl1, false);
                            m_Form1.SetComStatesDisp(1, "", m_無色);

                            m_Form1.SetTextBox(m_Form1.textBox1002, null);
                            m_Form1.SetTextBox(m_Form1.textBox1050, null);
                            m_Form1.SetProgressBar(m_Form1.progressBar1051, 0, true);

                            m_Stareg[wki] += 1;
                        }
                        break;

                    case 1:
                        // 初期化
                        m_Form1.FormControlVisibule(m_Form1.chart1000, false);
                        m_Form1.FormControlVisibule(m_Form1.chart1001, false);
                        m_Form1.FormControlVisibule(m_Form1.chart1002, false);

                        m_Form1.FormControlEnable(m_Form1.tabControl1, false);

                        //タブAllクリア
                        m_Form1.DispForm_TabDataClear(1);

                        // データファイルから取込み
                        m_Form1.SetTextBox(m_Form1.textBox1050, "セーブデータ 読込み中");

                        // The file name comes from m_ReadSaveFileName on the form. The message
                        // shows CMeasFile.LastErrorMessage rather than the return code.
                        ret = CMeasFile.MeasDataReadOpen(m_Form1.m_ReadSaveFileName);
                        if (ret != 0)
                        {
                            wkbuff = "セーブデータ・オープン失敗:[" + CMeasFile.LastErrorMessage + "]";
                            switch (ret)
                            {
                                default:
                                    break;
                            }
                            CLog.PutLine(CLog._WARNING_C, wkbuff);
                            m_Form1.MyMessageBox(wkbuff, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;
                            return;
                        }

                        string titleBuf = "";
                        string memoBuf = "";
                        // A new record is created, so MeasEnvRead writes into a fresh object.
                        // m_Env_Read is replaced only when the header reads back with 0.
                        envRecd = new QUARERALoggerV2.C_EnvironmentType();
                        ret = CMeasFile.MeasEnvRead(ref titleBuf, ref memoBuf, ref envRecd);
                        if (ret != 0)
                        {
                            wkbuff = "セーブデータ・環境設定リード失敗:[" + ret + "]";
                            switch (ret)
                            {
                                case -1:
                                    break;

                                case 1:
                                    break;

                                case 2:
                                    break;

                                case 3:
                                    break;

                                case 4:
                                    break;

                                case 5:
                                    break;

                                case 6:
                                    break;
                            }
                            CLog.PutLine(CLog._WARNING_C, wkbuff);
                            m_Form1.MyMessageBox(wkbuff, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;
                            return;
                        }

                        m_Form1.m_Env_Read = envRecd;

                        m_Form1.m_ReadMemo = memoBuf;
                        m_Form1.m_ReadTitle = titleBuf;

                        m_Stareg[wki] += 1;
                        break;

                    case 2:
                        cntV = 0;
                        loopV = true;
                        // Reuses the record stored in state 1 and passes it by ref to every block
                        // read.
                        envRecd = m_Form1.m_Env_Read;
                        m_Form1.SetProgressBar(m_Form1.progressBar1051, 30, true);
                        do
                        {
                            // Reads the samples in blocks of 1000 within this one tick. The first
                            // call starts at 0, and each return of 0 moves the start by 1000,
                            // while a return of 1 or 2 ends the loop without error. For example,
                            // starts at 0, 1000 and 2000 happen when the first two calls return 0
                            // and the third returns 1. Any other code aborts to 99 from inside the
                            // loop.
                            ret = CMeasFile.MeasDataRead(cntV, 1000, ref envRecd);
                            switch (ret)
                            {
                                case 0:
                                    {
                                        //サンプリング数増やす
                                        cntV += 1000;
                                        break;
                                    }

                                case 1:
                                    {
                                        loopV = false;
                                        break;
                                    }

                                case 2:
                                    {
                                        loopV = false;
                                        break;
                                    }

                                case -1:
                                default:
                                    {
                                        loopV = false;
                                        wkbuff = "サーモリーフ・データリードエラー:[" + CMeasFile.LastErrorMessage + "]";
                                        CLog.PutLine(CLog._WARNING_C, wkbuff);
                                        m_Form1.MyMessageBox(wkbuff, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        m_Stareg[wki] = 99;
                                        return;
                                    }
                            }
                        } while (loopV == true);
                        // Reached only after a 1 or 2 return, because the error branch returns
                        // directly.
                        m_Stareg[wki] += 1;
                        break;

                    case 3:
                        //ファイルクローズ
                        ret = CMeasFile.ReadFileClose();
                        // A failing close is reported with CMeasFile.LastErrorMessage for -1 and
                        // with the raw code for anything else.
                        if (ret != 0)
                        {
                            wkbuff = "サーモリーフ・データ保存エラー:";
                            switch (ret)
                            {
                                case -1:
                                    wkbuff += "[" + CMeasFile.LastErrorMessage + "]";
                                    break;

                                default:
                                    wkbuff += "[" + ret + "]";
                                    break;
                            }

                            CLog.PutLine(CLog._WARNING_C, wkbuff);
                            m_Form1.MyMessageBox(wkbuff, "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;
                            return;
                        }
                        m_Stareg[wki] += 1;
                        break;

                    case 4:
                        // The 700 ms timer on slot 101 is armed before the data is handed over,
                        // and state 5 waits for it, so the completion message comes at least 700
                        // ms after this tick.
                        m_cTimer.TimerSet(wki, 700);

                        // 格納場所のコピー
                        // 再生側設定値
                        m_Form1.m_Env_TmpRead = CMeasFile.m_cEnv;
                        // These assignments take the buffers CMeasFile filled while reading. The
                        // header goes to m_Env_TmpRead here, while m_Env_Read was set from
                        // MeasEnvRead in state 1.
                        m_Form1.m_cMeasTempData = CMeasFile.m_cMeasTempData;
                        m_Form1.m_cHistTempData = CMeasFile.m_cHistTempData;
                        m_Form1.m_cHistHumiData = CMeasFile.m_cHistHumiData;

                        // Title and memo are taken from CMeasFile again, replacing the values
                        // stored in state 1.
                        m_Form1.m_ReadTitle = CMeasFile.m_TitleStr;
                        m_Form1.m_ReadMemo = CMeasFile.m_MemoStr;

                        m_Form1.SetProgressBar(m_Form1.progressBar1051, 300, true);
                        m_Stareg[wki] += 1;
                        break;

                    case 5:
                        if (m_cTimer.TimerRead(wki) == 0)
                        {
                            m_Form1.SetTextBox(m_Form1.textBox1050, "セーブデータ読込み完了");
                            m_Form1.MyMessageBox("セーブデータ読込みが終了しました。", "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);


                            // 各ページへ反映
                            m_Form1.DispForm_Tab1(1, 1, 1, 1, 0, 0, 0, 0, 1, 1);

                            // The charts hidden in state 1 become visible only here, after the
                            // completion message box has been shown.
                            m_Form1.FormControlVisibule(m_Form1.chart1000, true);
                            m_Form1.FormControlVisibule(m_Form1.chart1001, true);
                            m_Form1.FormControlVisibule(m_Form1.chart1002, true);

                            // The loaded file name is shown in textBox1150, and groupBox1150 is
                            // enabled only after a successful load.
                            m_Form1.SetTextBox(m_Form1.textBox1150, m_Form1.m_ReadSaveFileName);
                            m_Form1.FormControlEnable(m_Form1.groupBox1150, true);

                            m_Stareg[wki] = 100;
                        }
                        break;

                    case 99:
                        //ファイルクローズ
                        ret = CMeasFile.ReadFileClose();
                        // ReadFileClose runs for every failure, including a failed open in state
                        // 1. A nonzero close result adds a second message box to the one already
                        // shown.
                        if (ret != 0)
                        {
                            wkbuff = "サーモリーフ・データ保存エラー:";
                            switch (ret)
                            {
                                case -1:
                                    wkbuff += "[" + CMeasFile.LastErrorMessage + "]";
                                    break;

                                default:
                                    wkbuff += "[" + ret + "]";
                                    break;
                            }
                            CLog.PutLine(CLog._WARNING_C, wkbuff);
                            m_Form1.MyMessageBox(wkbuff, "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                        m_Form1.SetTextBox(m_Form1.textBox1050, "セーブデータ読込み失敗");
                        // The return value is discarded. The three controls below are then enabled
                        // directly.
                        m_Form1.m_GetBtn1101();
                        m_Form1.FormControlEnable(m_Form1.tabControl1, true);
                        m_Form1.FormControlEnable(m_Form1.button1100, true);
                        m_Form1.FormControlEnable(m_Form1.button1101, true);

                        m_Stareg[wki] = 100;
                        break;

                    // Shared by success and failure. There is no device session to release in this
                    // routine.
                    case 100:
                        m_Form1.FormControlEnable(m_Form1.button2083, true);
                        m_Form1.FormControlEnable(m_Form1.tabControl1, true);
                        m_Form1.SetProgressBar(m_Form1.progressBar1051, 0, false);
                        m_Stareg[wki] = 0;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
                m_Stareg[wki] = 99;
            }
        }

        /// <summary>
        /// Btn1210    測定中止
        /// </summary>
        private static void Btn1210()
        {
            // Stops a running recording after a Yes/No prompt. State 0 confirms and opens the
            // device, and 1 reads serial and conditions and calls StopRec when bit 8192 of
            // SystemFlg is set. State 99 marks failure and 100 releases the device. Answering No
            // goes straight to 100, which still calls UnInit.
            int wki = MAIN_READ_BTN1210;
            int ret;

            QUARERALoggerV2.C_EnvironmentType envRecd = null;
            try
            {
                switch (m_Stareg[wki])
                {
                    case 0:
                        if (m_Form1.m_GetBtn1210())       //測定中止ボタン
                        {
                            DialogResult dia = m_Form1.MyMessageBox("測定を中止してもよろしいですか？"
                                , "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            // Only a No answer cancels; any other dialog result continues to Init.
                            if (dia == System.Windows.Forms.DialogResult.No)
                            {
                                m_Stareg[wki] = 100;
                                return;
                            }

                            ret = m_ThermoLeaf.Init();
                            if (ret != 0)
                            {
                                m_LastErrorNumber = ret;
                                switch (ret)
                                {
                                    case 1:
                                        m_LastErrorMessage = "サーモリーフ・インターフェイス作成失敗";
                                        break;

                                    case 2:
                                        m_LastErrorMessage = "サーモリーフ・ポートオープン失敗";
                                        break;

                                    default:
                                        m_LastErrorMessage = "サーモリーフ・インターフェイス作成失敗:[" + ret.ToString() + "]";
                                        break;
                                }
                                CLog.PutLine(CLog._WARNING_C, m_LastErrorMessage);
                                m_Form1.MyErrorMessageBox(CLog._WARNING_C, m_LastErrorMessage, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                m_Stareg[wki] = 99;

                                return;
                            }

                            m_Form1.SetComStatesDisp(1, "接続中", m_接続色);
                            // ボタン押した時の状態に戻す
                            m_Form1.ActionDisp(1, "", 100, false);

                            m_Form1.SetTextBox(m_Form1.textBox1002, null);
                            m_Stareg[wki]++;
                        }
                        break;

                    case 1:
                        //サーモリーフ・シリアル番号取得
                        if (m_ThermoLeaf.m_cFelica.GetSerial() == false)
                        {
                            m_LastErrorNumber = m_ThermoLeaf.m_cFelica.ResultCode;
                            m_LastErrorMessage = "サーモリーフ・シリアル番号取得失敗:[" + m_LastErrorNumber.ToString() + "]";
                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, m_LastErrorMessage, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // This failure calls UnInit here, and state 100 calls it again. The
                            // other failures rely on state 100 alone.
                            m_ThermoLeaf.UnInit();
                            // ボタン押した時の状態に戻す
                            m_Stareg[wki] = 99;

                            return;
                        }

                        ret = m_ThermoLeaf.ConditionRead(ref envRecd);
                        if (ret != 0)
                        {
                            m_LastErrorNumber = ret;
                            m_LastErrorMessage = "サーモリーフ・測定条件、動作状態の取得失敗:[" + ret.ToString() + "]";
                            switch (ret)
                            {
                                case -1:
                                    break;

                                case 1:
                                    break;

                                case 2:
                                    break;

                                case 3:
                                    break;
                            }
                            CLog.PutLine(CLog._WARNING_C, m_LastErrorMessage);
                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, m_LastErrorMessage, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;

                            return;
                        }

                        // システムフラグ記録中かどうか
                        if ((envRecd.States.SystemFlg & 8192) == 8192)
                        {
                            //記録中なら測定中止
                            if (m_ThermoLeaf.m_cFelica.StopRec() == false)
                            {
                                // StopRec reports failure as false, and ResultCode is appended
                                // after a comma, so code 5 ends the text with ",5".
                                m_LastErrorMessage = "測定中止が失敗しました。";
                                m_LastErrorMessage = m_LastErrorMessage + "," + m_ThermoLeaf.m_cFelica.ResultCode.ToString();
                                m_Form1.MyErrorMessageBox(CLog._WARNING_C, m_LastErrorMessage, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                m_Stareg[wki] = 99;
                                return;
                            }
                        }

                        // The same success message and textBox1002 text are shown whether StopRec
                        // ran or bit 8192 was already clear.
                        m_LastErrorMessage = "測定を中止しました。";
                        m_Form1.MyErrorMessageBox(CLog._WARNING_C, m_LastErrorMessage, "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        m_Form1.SetTextBox(m_Form1.textBox1002, "記録停止");

                        m_Form1.SetComStatesDisp(1, "完了", m_接続色);
                        m_Stareg[wki] = 100;
                        break;

                    // No message is shown here; each failure path above has already shown its own.
                    case 99:
                        m_Form1.SetComStatesDisp(1, "失敗", m_異常色);
                        m_Form1.SetTextBox(m_Form1.textBox1002, null);

                        m_Stareg[wki] = 100;
                        break;

                    case 100:
                        m_ThermoLeaf.UnInit();
                        m_Stareg[wki] = 0;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
                m_Stareg[wki] = 99;
            }
        }

        /// <summary>
        /// データ消去
        /// </summary>
        private static void Btn1211()
        {
            // Handles the data-clear button by rewriting the device conditions. After the prompt,
            // it opens the device, reads serial and conditions, stops recording when bit 8192 is
            // set, then writes the conditions twice with different times. All of that runs inside
            // state 1 in a single tick. State 99 reports failure, and 100 resets the indicator and
            // releases the device.
            QUARERALoggerV2.C_EnvironmentType envRecd = null;
            int wki = MAIN_READ_BTN1211;
            int ret;

            try
            {
                switch (m_Stareg[wki])
                {
                    case 0:
                        if (m_Form1.m_GetBtn1211())     //データ消去ボタン
                        {
                            DialogResult dia = m_Form1.MyMessageBox("データを消去してもよろしいですか？"
                                , "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            if (dia == System.Windows.Forms.DialogResult.No)
                            {
                                m_Stareg[wki] = 100;
                                return;
                            }

                            ret = m_ThermoLeaf.Init();
                            if (ret != 0)
                            {
                                m_LastErrorNumber = ret;
                                switch (ret)
                                {
                                    case 1:
                                        m_LastErrorMessage = "サーモリーフ・インターフェイス作成失敗";
                                        break;

                                    case 2:
                                        m_LastErrorMessage = "サーモリーフ・ポートオープン失敗";
                                        break;

                                    default:
                                        m_LastErrorMessage = "サーモリーフ・インターフェイス作成失敗:[" + ret.ToString() + "]";
                                        break;
                                }
                                CLog.PutLine(CLog._WARNING_C, m_LastErrorMessage);
                                m_Form1.MyErrorMessageBox(CLog._WARNING_C, m_LastErrorMessage, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                m_Stareg[wki] = 99;

                                return;
                            }

                            m_Form1.SetComStatesDisp(1, "接続中", m_接続色);
                            // ボタン押した時の状態に戻す
                            m_Form1.ActionDisp(1, "", 100, false);
                            m_Form1.SetTextBox(m_Form1.textBox1002, null);
                            m_Stareg[wki]++;
                        }
                        break;

                    case 1:
                        //サーモリーフ・シリアル番号取得
                        if (m_ThermoLeaf.m_cFelica.GetSerial() == false)
                        {
                            m_LastErrorNumber = m_ThermoLeaf.m_cFelica.ResultCode;
                            m_LastErrorMessage = "サーモリーフ・シリアル番号取得失敗:[" + m_LastErrorNumber.ToString() + "]";
                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, m_LastErrorMessage, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_ThermoLeaf.UnInit();
                            // ボタン押した時の状態に戻す
                            m_Stareg[wki] = 99;

                            return;
                        }

                        ret = m_ThermoLeaf.ConditionRead(ref envRecd);
                        if (ret != 0)
                        {
                            m_LastErrorNumber = ret;
                            m_LastErrorMessage = "サーモリーフ・測定条件、動作状態の取得失敗:[" + ret.ToString() + "]";
                            switch (ret)
                            {
                                case -1:
                                    break;

                                case 1:
                                    break;

                                case 2:
                                    break;

                                case 3:
                                    break;
                            }
                            CLog.PutLine(CLog._WARNING_C, m_LastErrorMessage);
                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, m_LastErrorMessage, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;

                            return;
                        }

                        // システムフラグ記録中かどうか
                        if ((envRecd.States.SystemFlg & 8192) == 8192)
                        {
                            // フローがパスしてる前提
                            if (m_ThermoLeaf.m_cFelica.StopRec() == false)
                            {
                                // A StopRec failure here sets no message of its own; state 99
                                // shows the generic failure text.
                                m_Stareg[wki] = 99;
                                return;
                            }
                        }

                        // 時刻初期化
                        TimeSpan ts = new TimeSpan(2, 0, 0);
                        // First write: SettingTime is two hours before the time in textBox1206, so
                        // 10:30 in the box gives 08:30. DateTime.Parse throws on text it cannot
                        // read, and the catch turns that into state 99.
                        envRecd.SettingTime = DateTime.Parse(m_Form1.textBox1206.Text) - ts;

                        // Both writes in this state pass true as the second argument, as Btn2082
                        // does.
                        ret = m_ThermoLeaf.ConditionWrite(envRecd, true);
                        if (ret != 0)
                        {
                            m_Stareg[wki] = 99;
                            return;
                        }
                        //待機
                        m_cTimer.TimerSet(wki, 1000);
                        // This wait spins inside the tick until the 1000 ms on timer slot 103 run
                        // out, so MainLoop is held for at least a second and no other routine
                        // advances meanwhile.
                        while (m_cTimer.TimerRead(wki) != 0)
                        {
                            // do nothing.
                        }
                        // Second write: the same record now carries textBox1206 as StartTime and
                        // textBox1207 as EndTime, and keeps the SettingTime from the first write.
                        envRecd.StartTime = DateTime.Parse(m_Form1.textBox1206.Text);
                        envRecd.EndTime = DateTime.Parse(m_Form1.textBox1207.Text);

                        ret = m_ThermoLeaf.ConditionWrite(envRecd, true);
                        if (ret != 0)
                        {
                            m_Stareg[wki] = 99;
                            return;
                        }

                        m_Form1.MyErrorMessageBox(CLog._WARNING_C, "データ消去しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_Stareg[wki] = 100;
                        break;

                    // Every failure after the prompt ends with this generic message, shown in
                    // addition to any message the failing step already gave.
                    case 99:
                        m_Form1.SetTextBox(m_Form1.textBox1002, null);
                        m_Form1.MyErrorMessageBox(CLog._WARNING_C, "データ消去が失敗しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_Stareg[wki] = 100;
                        break;

                    // Also reached when the user answers No, so the indicator is reset and UnInit
                    // is called even when Init never ran.
                    case 100:
                        m_Form1.SetComStatesDisp(1, "", m_無色);
                        m_ThermoLeaf.UnInit();
                        m_Stareg[wki] = 0;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
                m_Stareg[wki] = 99;
            }
        }

        /// <summary>
        /// Button1300  データ保存
        /// </summary>
        private static void Btn1300()
        {
            //SubRoutine用
            int wki = MAIN_READ_BTN1300;

            // Writes the current form data to a CSV file. State 0 picks and confirms the path and
            // opens the file, 1 writes the header, 2 writes all rows and 3 closes the file. States
            // 4 and 5 wait 700 ms before the completion message, 99 closes the file after a
            // failure and 100 clears the progress display. The locals are reset on every tick;
            // only state 2 uses them, within one call.
            string path = "";
            string strFile;
            string fullPath;
            int i = 0;
            int size = 0;
            int cnt = 0;
            int progress = 0;

            try
            {
                switch (m_Stareg[wki])
                {
                    case 0:
                        if (m_Form1.m_GetBtn1300())      // データ保存ボタン
                        {
                            m_Form1.SetTextBox(m_Form1.textBox1050, "データ保存中");

                            // The default path joins CreateFolder's folder, a backslash,
                            // GetFileName's result and .csv. For example, folder D:\Save and name
                            // run1 give D:\Save\run1.csv.
                            path = m_Form1.CreateFolder();
                            strFile = m_Form1.GetFileName();
                            strFile += ".csv";

                            fullPath = path + "\\" + strFile;
                            // When m_SelFileDialog is 1, FileSelect gets the default path as its
                            // starting point, and a null or empty result cancels the save.
                            // Btn1100's auto-save sets the flag to 0, so its saves skip this
                            // dialog.
                            if (m_Form1.m_SelFileDialog == 1)       //SelFileDialog=0:OFF/1:ON
                            {
                                //戻り＝ファイル選択ダイアログへ
                                fullPath = m_Form1.FileSelect(fullPath, "csv", null);
                                if (string.IsNullOrEmpty(fullPath) == true)
                                {
                                    m_Stareg[wki] = 100;
                                    return;
                                }
                            }

                            // A new file always asks before saving. An existing file asks about
                            // overwriting only when no dialog was used, so a path chosen through
                            // FileSelect is overwritten without this prompt.
                            if (System.IO.File.Exists(fullPath) == false)
                            {
                                DialogResult dia = m_Form1.MyMessageBox(fullPath + "ファイルに保存します。\r\nよろしいですか？"
                                    , "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                if (dia == DialogResult.No)
                                {
                                    m_Stareg[wki] = 100;
                                    return;
                                }
                            }
                            else
                            {
                                if (m_Form1.m_SelFileDialog != 1)       //SelFileDialog=0:OFF/1:ON
                                {
                                    DialogResult dia = m_Form1.MyMessageBox(fullPath + "ファイルは存在します。上書きしてもよろしいですか？"
                                        , "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                    if (dia == DialogResult.No)
                                    {
                                        m_Stareg[wki] = 100;
                                        return;
                                    }
                                }
                            }

                            // m_AutoFileName keeps the chosen path for the open call here and for
                            // the message in state 5.
                            m_Form1.m_AutoFileName = fullPath;

                            // ファイルOPEN
                            if (CMeasFile.MeasDataWriteOpen(m_Form1.m_AutoFileName) == 0)
                            {
                                m_Stareg[wki] += 1;
                            }
                            else
                            {
                                string Messege = "サーモリーフ・データ保存エラー: Create()";
                                CLog.PutLine(CLog._WARNING_C, Messege);
                                m_Form1.MyMessageBox(Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                m_Stareg[wki] = 99;
                                return;
                            }
                        }
                        break;

                    case 1:     // MeasEnvWrite
                        // The header takes title and memo from textBox1201 and textBox1203 and the
                        // conditions from m_Env_Read, so it reflects those boxes at the moment of
                        // saving.
                        if (CMeasFile.MeasEnvWrite(m_Form1.textBox1201.Text, m_Form1.textBox1203.Text, m_Form1.m_Env_Read) == 0)
                        {
                            m_Stareg[wki] += 1;
                        }
                        else
                        {
                            string Messege = "サーモリーフ・データ保存エラー:MeasEnvWrite()";
                            CLog.PutLine(CLog._WARNING_C, Messege);
                            m_Form1.MyMessageBox(Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;
                            return;
                        }
                        break;

                    case 2:     // MeasDataWrite 記録中
                        // The row count is the larger of the sample counter and the temperature
                        // histogram's bin count, so a file with fewer samples than bins still gets
                        // one row per bin. Each MeasDataWrite call writes one row.
                        size = m_Form1.m_Env_Read.SampleCounter;
                        if (m_Form1.m_cHistTempData.EffectiveDataCount > size)
                        {
                            size = m_Form1.m_cHistTempData.EffectiveDataCount;
                        }
                        // cnt spaces the progress updates so the bar gets at most 250 steps, one
                        // at every (cnt + 1)th row. For example, 1000 rows give cnt 4 and an
                        // update every 5th row, 200 in all, while 100 rows give cnt 0 and an
                        // update on every row.
                        cnt = size / 250;

                        for (i = 0; i < size; i++)
                        {
                            if (CMeasFile.MeasDataWrite(i, 1, m_Form1.m_Env_Read, m_Form1.m_cMeasTempData, m_Form1.m_cHistTempData, m_Form1.m_cHistHumiData) != 0)
                            {
                                string Messege = "サーモリーフ・データ保存エラー: MeasDataWrite()";
                                CLog.PutLine(CLog._WARNING_C, Messege);
                                m_Form1.MyMessageBox(Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                m_Stareg[wki] = 99;
                                return;
                            }
                            if ((i % (cnt + 1)) == 0)
                            {
                                m_Form1.SetProgressBar(m_Form1.progressBar1051, ++progress, true);
                            }
                        }

                        // All rows are written within this single tick before moving on to the
                        // close.
                        m_Stareg[wki] += 1;
                        break;

                    case 3:
                        //ファイルクローズ
                        if (CMeasFile.WriteFileClose() != 0)
                        {
                            string Messege = "サーモリーフ・データ保存エラー: WriteFileClose()";
                            CLog.PutLine(CLog._WARNING_C, Messege);
                            m_Form1.MyMessageBox(Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;
                            return;
                        }
                        // The bar jumps to 300 only after a successful close.
                        m_Form1.SetProgressBar(m_Form1.progressBar1051, 300, true);
                        m_Stareg[wki] += 1;
                        break;

                    case 4:
                        m_cTimer.TimerSet(wki, 700);
                        m_Stareg[wki] += 1;
                        break;

                    case 5:
                        //待機後完了表示
                        if (m_cTimer.TimerRead(wki) == 0)
                        {
                            m_Form1.MyMessageBox(m_Form1.m_AutoFileName + "に\n\rデータを保存しました。", "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            m_Form1.SetTextBox(m_Form1.textBox1050, "データ保存完了");
                            m_Stareg[wki] = 100;
                        }
                        break;

                    // WriteFileClose runs on every failure, including a failed open in state 0. A
                    // close failure adds its own message box.
                    case 99:
                        //ファイルクローズ
                        if (CMeasFile.WriteFileClose() != 0)
                        {
                            string Messege = "サーモリーフ・データ保存エラー: WriteFileClose()";
                            CLog.PutLine(CLog._WARNING_C, Messege);
                            m_Form1.MyMessageBox(Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        m_Stareg[wki] = 100;
                        break;

                    // Clears the bar and text box on every exit, including a cancelled prompt or
                    // file dialog.
                    case 100:
                        m_Form1.SetProgressBar(m_Form1.progressBar1051, 0, false);
                        m_Form1.SetTextBox(m_Form1.textBox1050, "");
                        m_Stareg[wki] = 0;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
                m_Stareg[wki] = 99;
            }
        }

        /// <summary>
        /// Btn1301
        /// </summary>
        private static void Btn1301()
        {
            // States 0 and 1 do nothing here. State 99 moves to 100, and 100 stays where it is
            // because this routine never sets its slot back to 0.
            int wki = MAIN_READ_BTN1301;
            try
            {
                switch (m_Stareg[wki])
                {
                    case 0:
                        break;

                    case 1:
                        break;

                    case 99:
                        m_Stareg[wki] = 100;
                        break;

                    case 100:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
                m_Stareg[wki] = 99;
            }
        }

        /// <summary>
        /// Btn1302
        /// </summary>
        private static void Btn1302()
        {
            // Same shape as Btn1301, except that state 100 goes back to 0.
            int wki = MAIN_READ_BTN1302;
            try
            {
                switch (m_Stareg[wki])
                {
                    case 0:
                        break;

                    case 1:
                        break;

                    case 99:
                        m_Stareg[wki] = 100;
                        break;

                    case 100:
                        m_Stareg[wki] = 0;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
                m_Stareg[wki] = 99;
            }
        }

        /// <summary>
        /// SubMain_2000
        /// </summary>
        public static void SubMain_2000()
        {
            // Dispatcher for the setup tab, gated like SubMain_1000. Btn2083 runs before Btn2082
            // on each tick.
            int wki;
            wki = MAIN_SETUP;
            try
            {
                switch (m_Stareg[wki])
                {
                    case 0:
                        m_Stareg[wki] += 1;
                        break;

                    case 1:
                        Btn2083();          //条件取得　ボタン
                        Btn2082();          //サーモリーフ設定　ボタン
                        break;
                }
            }
            catch (System.Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
            }
        }

        /// <summary>
        /// Writes new recording conditions and a memo to the device. State 0 opens the device, and
        /// 1 reads serial, conditions and memo and stops a running recording. State 2 validates the
        /// form, asks for confirmation and writes; 99 reports failure, and 100 releases the device
        /// and calls m_GetBtn2082 once more. The record read in state 1 is kept in m_Env_Write and
        /// edited in place by state 2, so any setting not on the form keeps the device's value.
        /// </summary>
        private static void Btn2082()
        {
            int wki;
            int ret;

            string Title_regist = "";
            string Memo_regist = "";
            string Messege = "";

            wki = MAIN_SETUP_BTN2082;

            try
            {
                switch (m_Stareg[wki])
                {
                    case 0:
                        //サーモリーフ設定ボタン
                        if (m_Form1.m_GetBtn2082())
                        {
                            //初期化
                            ret = m_ThermoLeaf.Init();
                            // On an Init failure, the routine returns while still in state 0.
                            // Neither 99 nor 100 runs for this attempt, so UnInit is not called,
                            // and the -1 case produces the same text as the default.
                            if (ret != 0)
                            {
                                switch (ret)
                                {
                                    case 1:
                                        Messege = "サーモリーフ・インターフェイス作成失敗";
                                        break;

                                    case 2:
                                        Messege = "サーモリーフ・ポートオープン失敗";
                                        break;

                                    case -1:
                                        Messege = "サーモリーフ・インターフェイス作成失敗:[" + ret + "]";
                                        break;

                                    default:
                                        Messege = "サーモリーフ・インターフェイス作成失敗:[" + ret + "]";
                                        break;
                                }

                                CLog.PutLine(CLog._WARNING_C, Messege);

                                m_Form1.MyMessageBox(Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                            // Resets the tab 2 progress bar before the device reads in state 1.
                            m_Form1.SetProgressBar(m_Form1.progressBar2085, 0, true);
                            m_Form1.SetTextBox(m_Form1.textBox2084, "サーモリーフ設定中");
                            m_Stareg[wki] += 1;
                        }
                        break;

                    case 1:
                        //サーモリーフ・シリアル番号取得
                        if (m_ThermoLeaf.m_cFelica.GetSerial() == false)
                        {
                            m_LastErrorNumber = m_ThermoLeaf.m_cFelica.ResultCode;
                            m_LastErrorMessage = "サーモリーフ・シリアル番号取得失敗:[" + m_LastErrorNumber.ToString() + "]";
                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, m_LastErrorMessage, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;
                            return;
                        }

                        QUARERALoggerV2.C_EnvironmentType envRecd1 = null;
                        //測定条件、動作状態読込み
                        ret = m_ThermoLeaf.ConditionRead(ref envRecd1);
                        // These errors use the local Messege rather than m_LastErrorMessage, so
                        // state 99 shows only its fixed failure text afterwards.
                        if (ret != 0)
                        {
                            Messege = "サーモリーフ・測定条件、動作状態の取得エラー:[" + ret + "]";
                            switch (ret)
                            {
                                case -1:
                                    break;

                                case 1:
                                    break;

                                case 2:
                                    break;

                                case 3:
                                    break;
                            }
                            CLog.PutLine(CLog._WARNING_C, Messege);
                            m_Form1.MyMessageBox(Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;
                            return;
                        }

                        //ステータスレジスタ取得
                        m_Form1.m_Env_Write = envRecd1;

                        //メモリ読込
                        ret = m_ThermoLeaf.MemoRead(ref Title_regist, ref Memo_regist);
                        if (ret != 0)
                        {
                            Messege = "サーモリーフ・メモ取得失敗:[" + ret + "]";
                            switch (ret)
                            {
                                case -1:
                                    break;

                                case 1:
                                    break;

                                case 2:
                                    break;

                                case 3:
                                    break;

                                case 4:
                                    Messege = "サーモリーフ・機器識別エラー";
                                    break;
                            }

                            CLog.PutLine(CLog._WARNING_C, Messege);
                            m_Form1.MyMessageBox(Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;

                            return;
                        }

                        // The memo read here goes into m_ReadTitle and m_ReadMemo, the same fields
                        // Btn1100 fills. The memo written later comes from textBox2050 and
                        // textBox2052.
                        m_Form1.m_ReadTitle = Title_regist;
                        m_Form1.m_ReadMemo = Memo_regist;
                        m_Form1.SetProgressBar(m_Form1.progressBar2085, 0, true);

                        //測定中止
                        if ((m_Form1.m_Env_Write.States.SystemFlg & 8192) == 8192)
                        {
                            // Recording is stopped before any new conditions are written, and only
                            // when bit 8192 of the just-read SystemFlg is set. A StopRec failure
                            // shows both ResultMessage and ResultCode.
                            if (m_ThermoLeaf.m_cFelica.StopRec() == false)
                            {
                                Messege = "サーモリーフ・測定中止失敗:[" + m_ThermoLeaf.m_cFelica.ResultMessage + "]";
                                Messege = Messege + "," + m_ThermoLeaf.m_cFelica.ResultCode.ToString();

                                CLog.PutLine(CLog._WARNING_C, Messege);
                                m_Form1.MyMessageBox(Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                m_Stareg[wki] = 99;
                                return;
                            }
                        }

                        // Validation and writing happen on the next tick, after the stop above has
                        // returned.
                        m_Stareg[wki] += 1;
                        break;

                    case 2:
                        // envRecd2 refers to the same object as m_Form1.m_Env_Write, so each
                        // assignment below changes the form's record directly. A validation
                        // failure part way through leaves the fields already set in place.
                        QUARERALoggerV2.C_EnvironmentType envRecd2 = m_Form1.m_Env_Write;

                        //使用場所
                        if (int.TryParse(m_Form1.textBox2051.Text, out envRecd2.UsePlace) == false)
                        {
                            // Reached when the text does not parse as an int, for example "12a".
                            // TryParse writes straight into the record's UsePlace field.
                            Messege = "No.の入力が正しくありません。\n\r半角数字5桁以内を入力してください。";
                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            m_Form1.FormControlFocus(m_Form1.textBox2051);
                            m_Stareg[wki] = 99;
                            return;
                        }

                        //ユーザーID
                        if (IsHexString(m_Form1.textBox2054.Text) == false)
                        {
                            // IsHexString rejects empty text and any non-hex character. On
                            // success, the text is stored unchanged, so case and length stay as
                            // typed.
                            Messege = "ユーザーIDの値が正しくありません。\n\r入力内容を再度確認してください。";
                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            m_Form1.FormControlFocus(m_Form1.textBox2054);
                            m_Stareg[wki] = 99;
                            return;
                        }
                        // Stored only after the hex check passed, so a rejected ID never reaches
                        // the record.
                        envRecd2.UserID = m_Form1.textBox2054.Text;

                        //モード
                        if (m_Form1.radioButton2055.Checked)
                        {
                            // radioButton2055 selects Mode 0, the mode in which Btn1100 reads
                            // humidity; any other choice writes 1.
                            envRecd2.Mode = 0;
                        }
                        else
                        {
                            envRecd2.Mode = 1;
                        }

                        //表示モード
                        if (m_Form1.radioButton2057.Checked)
                        {
                            // The display radios are tested one by one: 2057 maps to 1, 2058 to 2
                            // and 2059 to 0, each with auto-off cleared. When none is checked,
                            // LCDViewMode and LCDAutoOff keep the values read from the device.
                            envRecd2.LCDViewMode = 1;
                            envRecd2.LCDAutoOff = false;
                        }
                        if (m_Form1.radioButton2058.Checked)
                        {
                            envRecd2.LCDViewMode = 2;
                            envRecd2.LCDAutoOff = false;
                        }
                        if (m_Form1.radioButton2059.Checked)
                        {
                            envRecd2.LCDViewMode = 0;
                            envRecd2.LCDAutoOff = false;
                        }
                        if (m_Form1.radioButton2073.Checked)
                        {
                            // RollOver is false only when radioButton2073 is checked, and true
                            // otherwise.
                            envRecd2.RollOver = false;
                        }
                        else
                        {
                            envRecd2.RollOver = true;
                        }

                        //開始時刻
                        envRecd2.StartTime = DateTime.Parse(m_Form1.dateTimePicker2060.Text);

                        //終了時刻
                        envRecd2.EndTime = DateTime.Parse(m_Form1.dateTimePicker2061.Text);

                        //時刻差チェック（本体時刻<->測定開始）

                        DateTime wkdate = DateTime.Parse(m_Form1.textBox000.Text);
                        // GetTimeDiff fills wkdiff for the chosen start time against the time in
                        // textBox000, and the whole minutes of that span must be at least 3. The
                        // cast truncates, so 2.9 minutes becomes 2 and is rejected, as would any
                        // negative span.
                        TimeSpan wkdiff = new TimeSpan(0, 0, 0, 0);

                        m_Form1.GetTimeDiff(envRecd2.StartTime, wkdate, ref wkdiff);

                        long timediff;
                        timediff = (long)wkdiff.TotalMinutes;
                        if (timediff < 3)
                        {
                            Messege = "開始時間の値が正しくありません。\n\r入力内容を再度確認してください。";
                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            m_Form1.FormControlFocus(m_Form1.dateTimePicker2060);
                            m_Stareg[wki] = 99;
                            return;
                        }

                        //開始時刻と終了時刻の比較
                        if (envRecd2.StartTime == envRecd2.EndTime)
                        {
                            // Equal start and end times are rejected here, and reversed ones just
                            // below, with the same message and focus.
                            Messege = "終了時間の値が正しくありません。\n\r入力内容を再度確認してください。";
                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            m_Form1.FormControlFocus(m_Form1.dateTimePicker2061);
                            m_Stareg[wki] = 99;
                            return;
                        }
                        if (envRecd2.StartTime > envRecd2.EndTime)
                        {
                            Messege = "終了時間の値が正しくありません。\n\r入力内容を再度確認してください。";
                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            m_Form1.FormControlFocus(m_Form1.dateTimePicker2061);
                            m_Stareg[wki] = 99;
                            return;
                        }

                        //サンプリング
                        envRecd2.Sampling = int.Parse(m_Form1.numericUpDown2062.Value.ToString());
                        // Sampling is read from the NumericUpDown through its string form, and
                        // SamplingSec is always written as false here.
                        envRecd2.SamplingSec = false;

                        // textBox2072 also feeds the start-time message shown after a successful
                        // write.
                        envRecd2.SettingTime = DateTime.Parse(m_Form1.textBox2072.Text);

                        //温度オーバー　Hi
                        envRecd2.ThresholdTempHigh = double.Parse(m_Form1.numericUpDown2075.Value.ToString());

                        //温度オーバー　Low
                        envRecd2.ThresholdTempLow = double.Parse(m_Form1.numericUpDown2078.Value.ToString());

                        //温度の比較チェック
                        if (envRecd2.ThresholdTempHigh <= envRecd2.ThresholdTempLow)
                        {
                            // Reached when the high temperature threshold is not above the low
                            // one, for example 30 and 30; focus goes to the high field.
                            Messege = "温度許容値の値が正しくありません。\n\r入力内容を再度確認してください。";
                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            m_Form1.FormControlFocus(m_Form1.numericUpDown2075);
                            m_Stareg[wki] = 99;
                            return;
                        }

                        //湿度オーバー　Hi
                        envRecd2.ThresholdHumiHigh = (int)double.Parse(m_Form1.numericUpDown2076.Value.ToString());

                        //湿度オーバー　Low
                        envRecd2.ThresholdHumiLow = (int)double.Parse(m_Form1.numericUpDown2079.Value.ToString());

                        //湿度の比較チェック
                        if ((envRecd2.ThresholdHumiHigh <= envRecd2.ThresholdHumiLow)
                            || (100 <= envRecd2.ThresholdHumiHigh))
                        {
                            // Reached when the high humidity threshold is not above the low one or
                            // is 100 or more. Both values were truncated to int when read, so 80.9
                            // and 80.2 both become 80 and fail the first test.
                            Messege = "湿度許容値の値が正しくありません。\n\r入力内容を再度確認してください。";
                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            m_Form1.FormControlFocus(m_Form1.numericUpDown2076);
                            m_Stareg[wki] = 99;
                            return;
                        }

                        //ThresholdCounterTemp
                        envRecd2.ThresholdCounterTemp = int.Parse(m_Form1.numericUpDown2080.Value.ToString());

                        //ThresholdCounterHumi
                        envRecd2.ThresholdCounterHumi = int.Parse(m_Form1.numericUpDown2081.Value.ToString());

                        // Declining skips both writes and resets the tab 2 indicator to the gold
                        // colour. A recording stopped in state 1 is not restarted.
                        Messege = "設定を完了します。\n\r保存データが削除されます、よろしいですか？";
                        DialogResult dia = m_Form1.MyMessageBox(Messege, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (dia == DialogResult.No)
                        {
                            m_Form1.SetComStatesDisp(2, "", m_未接続色);
                            m_Stareg[wki] = 100;
                            return;
                        }

                        //デバイス状態遷移
                        m_Form1.SetComStatesDisp(2, "接続中", m_接続色);

                        // Bar values 200, 295 and 300 mark the start of the conditions write, the
                        // start of the memo write and completion.
                        m_Form1.SetProgressBar(m_Form1.progressBar2085, 200, true);
                        //測定条件書込み
                        ret = m_ThermoLeaf.ConditionWrite(envRecd2, true);
                        if (ret != 0)
                        {
                            Messege = "サーモリーフ設定、書き込みエラー:[" + ret + "]";
                            switch (ret)
                            {
                                case -1:
                                    break;

                                case 1:
                                    break;

                                case 2:
                                    break;

                                case 3:
                                    break;
                            }

                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;
                            return;
                        }

                        m_Form1.SetProgressBar(m_Form1.progressBar2085, 295, true);

                        //メモ書込
                        ret = m_ThermoLeaf.MemoWrite(m_Form1.textBox2050.Text, m_Form1.textBox2052.Text);
                        // The memo is written only after the conditions write returned 0. A
                        // failure in either step skips the rest, including the success display.
                        if (ret != 0)
                        {
                            Messege = "サーモリーフ設定、メモ書き込みエラー:[" + ret + "]";
                            switch (ret)
                            {
                                case -1:
                                    break;

                                case 1:
                                    break;

                                case 2:
                                    break;

                                case 3:
                                    break;

                                case 4:
                                    break;
                            }

                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;
                            return;
                        }

                        // textBox2053 shows the serial from the record read in state 1.
                        m_Form1.SetTextBox(m_Form1.textBox2053, m_Form1.m_Env_Write.Serial);
                        m_Form1.SetProgressBar(m_Form1.progressBar2085, 300, true);
                        m_Form1.ActionDisp(2, "サーモリーフ設定完了", 0, false);
                        m_Form1.SetComStatesDisp(2, "完了", m_接続色);


                        //メッセージ　開始時間前　分かりやすくする
                        //測定開始時刻
                        DateTime wkStartTime = DateTime.Parse(m_Form1.dateTimePicker2060.Text);

                        //（ユーザー設定）現在時刻
                        DateTime wkSettingTime = DateTime.Parse(m_Form1.textBox2072.Text);

                        TimeSpan wkdiff2 = new TimeSpan(0, 0, 0, 0);

                        // This message measures from textBox2072, while the earlier check used
                        // textBox000, so the two spans can differ.
                        m_Form1.GetTimeDiff(wkStartTime, wkSettingTime, ref wkdiff2);

                        // The text leads with the largest nonzero unit. With days, 1 day 2 hours 5
                        // minutes gives "(1日と2時間05分". With hours only, 3 hours 7 minutes gives
                        // "(3時間07分", and otherwise only minutes, such as "(07分". {2,0:D2} pads the
                        // minutes to two digits, and string.Format ignores the arguments a shorter
                        // format leaves unused.
                        if (wkdiff2.Days != 0)
                        {
                            string wkbuff2 = string.Format("({0}日と{1}時間{2,0:D2}分", wkdiff2.Days, wkdiff2.Hours, wkdiff2.Minutes);
                            Messege = wkStartTime.ToString("開始時間：yyyy年MM月dd日 HH時mm分\n\r")
                                + wkbuff2 + "後に測定を開始します。)";
                            m_Form1.MyMessageBox(Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            if (wkdiff2.Hours != 0)
                            {
                                string wkbuff2 = string.Format("({1}時間{2,0:D2}分", wkdiff2.Days, wkdiff2.Hours, wkdiff2.Minutes);
                                Messege = wkStartTime.ToString("開始時間：yyyy年MM月dd日 HH時mm分\n\r")
                                    + wkbuff2 + "後に測定を開始します。)";
                                m_Form1.MyMessageBox(Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                string wkbuff2 = string.Format("({2,0:D2}分", wkdiff2.Days, wkdiff2.Hours, wkdiff2.Minutes);
                                Messege = wkStartTime.ToString("開始時間：yyyy年MM月dd日 HH時mm分\n\r")
                                    + wkbuff2 + "後に測定を開始します。)";
                                m_Form1.MyMessageBox(Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }

                        m_Stareg[wki] = 100;
                        break;

                    // Shows a fixed failure text; the failing step has already shown the specific
                    // reason.
                    case 99:
                        m_Stareg[wki] = 100;
                        m_Form1.SetTextBox(m_Form1.textBox2053, "");
                        m_Form1.SetComStatesDisp(2, "失敗", m_異常色);
                        m_Form1.ActionDisp(2, "サーモリーフ設定失敗", 0, false);
                        break;

                    case 100:
                        // UnInit runs here even after a cancelled prompt. m_GetBtn2082 is then
                        // called with its result discarded.
                        m_ThermoLeaf.UnInit();
                        m_Stareg[wki] = 0;
                        m_Form1.m_GetBtn2082();
                        m_Form1.SetProgressBar(m_Form1.progressBar2085, 0, false);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
                m_Stareg[wki] = 99;
            }
        }

        /// <summary>
        /// btn2083   サーモリーフ条件取得
        /// </summary>
        ///
        private static void Btn2083()
        {
            // Reads the device conditions into the setup tab. State 0 opens the device, 1 reads
            // serial and conditions into m_Env_Write, and 2 reads the memo and arms a 500 ms wait.
            // State 20 waits, 21 fills the tab and enables its controls, and 99 clears the tab and
            // disables them. State 100 releases the device and re-enables tabControl1.
            int wki = MAIN_SETUP_BTN2083;
            int ret;

            string Title_read = "";
            string Memo_read = "";

            try
            {
                switch (m_Stareg[wki])
                {
                    case 0:
                        if (m_Form1.m_GetBtn2083())  //条件取得ボタン
                        {
                            //初期化
                            ret = m_ThermoLeaf.Init();
                            if (ret != 0)
                            {
                                switch (ret)
                                {
                                    case 1:
                                        m_LastErrorMessage = "サーモリーフ・インターフェイス作成失敗";
                                        break;

                                    case 2:
                                        m_LastErrorMessage = "サーモリーフ・ポートオープン失敗";
                                        break;

                                    default:
                                        // The default text here appends the code after a colon,
                                        // without brackets.
                                        m_LastErrorMessage = "サーモリーフ・インターフェイス作成失敗:" + ret.ToString();
                                        break;
                                }

                                m_Form1.MyErrorMessageBox(CLog._WARNING_C, m_LastErrorMessage, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                m_Stareg[wki] = 99;

                                return;
                            }

                            m_Form1.SetComStatesDisp(2, "接続中", m_接続色);
                            m_Form1.ActionDisp(2, "測定条件 取得中", 10, true);
                            m_Form1.FormControlEnable(m_Form1.tabControl1, false);

                            //タブAllクリア
                            m_Form1.DispForm_TabDataClear(2);

                            m_Stareg[wki] += 1;
                        }
                        break;

                    case 1:
                        //サーモリーフ・シリアル番号取得
                        if (m_ThermoLeaf.m_cFelica.GetSerial() == false)
                        {
                            m_LastErrorNumber = m_ThermoLeaf.m_cFelica.ResultCode;
                            m_LastErrorMessage = "サーモリーフ・シリアル番号取得失敗:[" + m_LastErrorNumber.ToString() + "]";
                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, m_LastErrorMessage, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;
                            return;
                        }

                        // m_Env_Write is replaced only after a zero return. Btn2082 later reads
                        // and edits this same record.
                        QUARERALoggerV2.C_EnvironmentType envRecd = null;
                        ret = m_ThermoLeaf.ConditionRead(ref envRecd);
                        if (ret != 0)
                        {
                            m_LastErrorMessage = "サーモリーフ・測定条件、動作状態の取得エラー:[" + ret + "]";
                            switch (ret)
                            {
                                case -1:
                                    break;

                                case 1:
                                    break;

                                case 2:
                                    break;

                                case 3:
                                    break;
                            }
                            m_Form1.MyErrorMessageBox(CLog._WARNING_C, m_LastErrorMessage, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;
                            return;
                        }
                        m_Form1.ActionDisp(2, "測定条件 取得中", 100, true);
                        m_Form1.m_Env_Write = envRecd;
                        m_Stareg[wki] += 1;
                        break;

                    case 2:
                        //メモリ読込
                        ret = m_ThermoLeaf.MemoRead(ref Title_read, ref Memo_read);
                        if (ret != 0)
                        {
                            m_LastErrorMessage = "サーモリーフ・メモ取得失敗:[" + ret + "]";
                            switch (ret)
                            {
                                case -1:
                                    break;

                                case 1:
                                    break;

                                case 2:
                                    break;

                                case 3:
                                    break;

                                case 4:
                                    m_LastErrorMessage = "サーモリーフ・機器識別エラー";
                                    break;
                            }

                            CLog.PutLine(CLog._WARNING_C, m_LastErrorMessage);
                            m_Form1.MyMessageBox(m_LastErrorMessage, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_Stareg[wki] = 99;

                            return;
                        }

                        m_Form1.m_ReadTitle = Title_read;
                        m_Form1.m_ReadMemo = Memo_read;

                        //500ms待機
                        m_cTimer.TimerSet(wki, 500);
                        // The action display and the bar are both set to 300 before the wait, so
                        // the finished state is visible during the 500 ms.
                        m_Form1.ActionDisp(2, "データ取得完了", 300, true);
                        m_Form1.SetProgressBar(m_Form1.progressBar2085, 300, true);
                        m_Stareg[wki] = 20;
                        break;

                    // Polls timer slot 201 on each tick until it reads 0. The tab is filled one
                    // tick later, in state 21.
                    case 20:
                        //待機
                        if (m_cTimer.TimerRead(wki) != 0)
                        {
                            break;
                        }
                        m_Stareg[wki] += 1;
                        break;

                    // Set_Tab2_Control(true) runs before DispForm_Tab2 fills the tab. The flag
                    // text is then built from m_Env_Write.
                    case 21:
                        //接続状態を完了に
                        m_Form1.SetComStatesDisp(2, "完了", m_接続色);

                        //オンリードコントロール有効化
                        Set_Tab2_Control(true);

                        //データセット
                        m_Form1.DispForm_Tab2();

                        //システムフラグ取得
                        string wkstr;
                        wkstr = m_ThermoLeaf.GetSystemFlg(m_Form1.m_Env_Write);
                        m_Form1.SetTextBox(m_Form1.textBox2002, wkstr);

                        m_Stareg[wki] = 100;
                        break;

                    case 99:
                        m_Stareg[wki] = 100;

                        // The return value is discarded. Set_Tab2_Control(false) below disables
                        // button2082 and the input fields after a failed read.
                        m_Form1.m_GetBtn2083();
                        m_Form1.SetTextBox(m_Form1.textBox2002, "");
                        m_Form1.ActionDisp(2, m_LastErrorMessage, 0, false);
                        m_Form1.SetComStatesDisp(2, "失敗", m_異常色);

                        m_Form1.DispForm_TabDataClear(2);
                        Set_Tab2_Control(false);

                        break;

                    // Shared cleanup: both outcomes end with tabControl1 enabled and the focus on
                    // textBox2050.
                    case 100:
                        m_Form1.SetProgressBar(m_Form1.progressBar2085, 0, false);
                        m_ThermoLeaf.UnInit();

                        m_Stareg[wki] = 0;
                        m_Form1.FormControlEnable(m_Form1.tabControl1, true);
                        m_Form1.FormControlFocus(m_Form1.textBox2050);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // An exception also writes the generic failure text to tab 2's action display
                // before moving to 99, where ActionDisp is called again with m_LastErrorMessage.
                CLog.PutLine(CLog._ERROR_C, ex.Message);
                m_Form1.ActionDisp(2, "データ取得失敗", 0, false);
                m_Stareg[wki] = 99;
            }
        }

        /// <summary>
        /// Enables or disables, as one group, text boxes 2050, 2051, 2052 and 2054, five group
        /// boxes, button2082 and button2084. Btn2083 passes true after a good read and false after
        /// a failure.
        /// </summary>
        public static void Set_Tab2_Control(bool _check)
        {
            m_Form1.FormControlEnable(m_Form1.button2082, _check);
            m_Form1.FormControlEnable(m_Form1.textBox2050, _check);
            m_Form1.FormControlEnable(m_Form1.textBox2051, _check);
            m_Form1.FormControlEnable(m_Form1.textBox2052, _check);
            m_Form1.FormControlEnable(m_Form1.textBox2054, _check);

            m_Form1.FormControlEnable(m_Form1.groupBox6, _check);
            m_Form1.FormControlEnable(m_Form1.groupBox1, _check);
            m_Form1.FormControlEnable(m_Form1.groupBox9, _check);
            m_Form1.FormControlEnable(m_Form1.groupBox8, _check);
            m_Form1.FormControlEnable(m_Form1.groupBox5, _check);

            m_Form1.FormControlEnable(m_Form1.button2084, _check);
        }

        /// <summary>
        /// Returns true only for a non-empty string whose every character is accepted by
        /// Uri.IsHexDigit, that is 0-9, a-f or A-F. For example, "1A3f" passes, while "12G" and an
        /// empty string fail, and "0x1A" fails on the x. Length is not checked.
        /// </summary>
        public static bool IsHexString(string _s)
        {
            if (string.IsNullOrEmpty(_s))
            {
                return false;
            }

            foreach (char c in _s)
            {
                if (!Uri.IsHexDigit(c))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// SubMain_3000
        /// </summary>
        public static void SubMain_3000()
        {
            // Dispatcher for the environment tab, gated like the other two; its only routine is
            // Btn3000.
            int wki = MAIN_ENV;
            try
            {
                switch (m_Stareg[wki])
                {
                    case 0:
                        m_Stareg[wki] += 1;
                        break;

                    case 1:
                        Btn3000();      // 設定

                        break;
                }
            }
            catch (System.Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
            }
        }

        /// <summary>
        /// Btn3000   設定値を保存
        /// </summary>
        private static void Btn3000()
        {
            // Saves the environment settings. State 0 does the whole job in one tick once the
            // button is reported, and 99 and 100 only lead back to 0. GetTab3Data copies the form
            // into CIniFile's static fields before the prompt. Answering No, or failing validation
            // part way, therefore leaves those fields changed in memory without writing the file.
            int ret1;
            int wki = MAIN_ENV_BTN3000;
            try
            {
                switch (m_Stareg[wki])
                {
                    case 0:
                        if (m_Form1.m_GetBtn3000() == true)
                        {
                            // Both -1 (a rejected input) and 1 (an exception) go to 99;
                            // GetTab3Data has already shown its message.
                            switch (GetTab3Data())
                            {
                                case 0:
                                    break;

                                default:
                                    m_Stareg[wki] = 99;
                                    return;
                            }

                            DialogResult dia = m_Form1.MyMessageBox("環境設定の内容を保存します。よろしいですか？"
                                , "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            if (dia == System.Windows.Forms.DialogResult.No)
                            {
                                m_Stareg[wki] = 100;
                                return;
                            }

                            // WriteIniFile stores the CIniFile fields just set. Only on success is
                            // m_KankyouEdit reset to 0.
                            ret1 = CIniFile.WriteIniFile();
                            if (ret1 != 0)
                            {
                                string Messege = "環境設定、保存エラー:[" + ret1 + "]";
                                m_Form1.MyErrorMessageBox(CLog._WARNING_C, Messege, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                m_Stareg[wki] = 99;
                                return;
                            }
                            m_Form1.MyMessageBox("正常に保存されました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            m_Form1.m_KankyouEdit = 0;

                            m_Stareg[wki] = 100;
                        }
                        break;

                    // State 0 goes directly to 99 or 100, so this routine never sets its slot to
                    // 1.
                    case 1:
                        break;

                    case 99:
                        m_Stareg[wki] = 100;
                        break;

                    case 100:
                        m_Stareg[wki] = 0;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
                m_Stareg[wki] = 99;
            }
        }

        /// <summary>
        /// GetTab3Data
        /// </summary>
        /// <returns>0:正常/-1:入力チェックエラー/1:処理エラー</returns>
        private static int GetTab3Data()
        {
            // Copies the environment tab into CIniFile and checks the numeric inputs. Returns 0
            // when everything was copied, -1 at the first failing check with focus moved to that
            // field, and 1 when anything throws. Options and text fields are copied first, so they
            // are already updated when a later numeric check fails.
            string wkstr;
            double wkdouble, wkdouble2;
            int value, Ret;
            try
            {
                // 環境設定
                CIniFile.m_SaveFolder = m_Form1.textBox3000.Text;
                // Each radio group is tested button by button, and when none in a group is checked
                // the previous value stays.
                if (m_Form1.radioButton3002.Checked) CIniFile.m_FolderCreateRule = 0;
                if (m_Form1.radioButton3003.Checked) CIniFile.m_FolderCreateRule = 1;
                if (m_Form1.radioButton3004.Checked) CIniFile.m_FolderCreateRule = 2;
                if (m_Form1.radioButton3005.Checked) CIniFile.m_FolderCreateRule = 3;

                // For the file-name rule, 3006 is tested last, so it wins if both buttons report
                // checked.
                if (m_Form1.radioButton3007.Checked) CIniFile.m_FileNameRule = 1;
                if (m_Form1.radioButton3006.Checked) CIniFile.m_FileNameRule = 0;

                // m_AutoSave is the flag Btn1100's finishing state reads to start a save on its
                // own.
                if (m_Form1.checkBox3008.Checked) CIniFile.m_AutoSave = 1;
                else CIniFile.m_AutoSave = 0;

                if (m_Form1.radioButton3050.Checked) CIniFile.m_PictureSaveFormat = 0;
                if (m_Form1.radioButton3051.Checked) CIniFile.m_PictureSaveFormat = 1;

                if (m_Form1.radioButton3100.Checked) CIniFile.m_MeasurementFormat = 0;
                if (m_Form1.radioButton3101.Checked) CIniFile.m_MeasurementFormat = 1;

                CIniFile.m_Title = m_Form1.textBox3150.Text;
                CIniFile.m_Comment = m_Form1.textBox3151.Text;

                if (m_Form1.checkBox3152.Checked) CIniFile.m_TextInfoPrint = 1;
                else CIniFile.m_TextInfoPrint = 0;

                // 温度  最大値
                wkstr = m_Form1.numericUpDown3200.Value.ToString();
                // NumericUpDown.Value is a decimal, and its string form is parsed back as a
                // double. These TryParse checks cover that conversion only.
                if (double.TryParse(wkstr, out wkdouble) == false)
                {
                    m_Form1.MyMessageBox("「温度 最大値(-40～85)」の値が正しくありません。\n\r入力内容を確認してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_Form1.FormControlFocus(m_Form1.numericUpDown3200);
                    Ret = -1;

                    return Ret;
                }
                // 温度 最小値
                wkstr = m_Form1.numericUpDown3202.Value.ToString();
                if (double.TryParse(wkstr, out wkdouble2) == false)
                {
                    m_Form1.MyMessageBox("「温度 最小値(-40～85)の値が正しくありません。\n\r入力内容を確認してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_Form1.FormControlFocus(m_Form1.numericUpDown3202);
                    Ret = -1;

                    return Ret;
                }
                // 温度 値チェック
                if (wkdouble <= wkdouble2)
                {
                    // The maximum must be strictly greater than the minimum, so equal values are
                    // rejected.
                    m_Form1.MyMessageBox("温度の範囲が正しくありません。\n\r入力内容を確認してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_Form1.FormControlFocus(m_Form1.numericUpDown3200);
                    Ret = -1;

                    return Ret;
                }

                // Stored as tenths in an int: 85.5 becomes 855, and -12.34 becomes -123 because
                // the cast truncates toward zero.
                CIniFile.m_TempMax = (int)(wkdouble * 10);
                CIniFile.m_TempMin = (int)(wkdouble2 * 10);

                // 湿度  最大値
                wkstr = m_Form1.numericUpDown3201.Value.ToString();
                if (double.TryParse(wkstr, out wkdouble) == false)
                {
                    m_Form1.MyMessageBox("「湿度 最大値(0～100)」の値が正しくありません。\n\r入力内容を確認してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_Form1.FormControlFocus(m_Form1.numericUpDown3201);
                    Ret = -1;

                    return Ret;
                }
                // 湿度  最小値
                wkstr = m_Form1.numericUpDown3203.Value.ToString();
                if (double.TryParse(wkstr, out wkdouble2) == false)
                {
                    m_Form1.MyMessageBox("「湿度 最小値(0～100)」の値が正しくありません。\n\r入力内容を確認してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_Form1.FormControlFocus(m_Form1.numericUpDown3203);
                    Ret = -1;

                    return Ret;
                }
                // 湿度 値チェック
                if (wkdouble <= wkdouble2)
                {
                    m_Form1.MyMessageBox("湿度の範囲が正しくありません。\n\r入力内容を確認してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_Form1.FormControlFocus(m_Form1.numericUpDown3201);
                    Ret = -1;

                    return Ret;
                }

                // Humidity uses the same tenths scaling, so 65 becomes 650.
                CIniFile.m_HumiMax = (int)(wkdouble * 10);
                CIniFile.m_HumiMin = (int)(wkdouble2 * 10);

                wkstr = m_Form1.numericUpDown3204.Value.ToString();
                // Parsed as an int, so a string with a fraction, such as "12.5", fails here.
                if (int.TryParse(wkstr, out value) == false)
                {
                    m_Form1.MyMessageBox("「最新のデータより取得する範囲(0～999999)」の値が正しくありません。\n\r入力内容を確認してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_Form1.FormControlFocus(m_Form1.numericUpDown3204);
                    Ret = -1;

                    return Ret;
                }
                CIniFile.m_Scorp = value;

                Ret = 0;
            }
            catch
            {
                // Any exception is reported with a fixed message and returns 1. Btn3000 handles
                // every nonzero result the same way.
                m_Form1.MyMessageBox("不明エラーの発生：GetTab3Data()", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Ret = 1;
            }
            return Ret;
        }
    }
}
