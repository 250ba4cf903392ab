/*
 * Wraps a data-logger handle (m_cFelica). It opens and closes the port and copies the temperature,
 * humidity and vibration settings to and from a flat C_EnvironmentType snapshot. It packs a title
 * and memo into eight 32-byte info pages and pulls measurement and histogram tables into plain
 * arrays. Init must succeed first: the read and write methods return 1 when the handle is null and
 * 2 when the port is not open, give small positive codes when a device call fails, and log any
 * exception through CLog and return -1. ConditionWrite compares the snapshot with the values the
 * handle currently holds, so calling ConditionRead first gives it the device's own values to
 * compare against.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Fujita.FJTLoggerV2;

namespace ThermoLeaf
{
    public class QUARERALoggerV2
    {
        /// <summary>
        /// Four-byte marker that MemoWrite puts at the head of page 0 and that MemoRead requires
        /// before it parses the rest of the block; a mismatch makes MemoRead return 4 with empty
        /// strings.
        /// </summary>
        private byte[] m_MemoTopByte = new byte[] { 1, 2, 17, 18 };

        /// <summary>
        /// Byte 0x03 serves both as filler in the unused parts of the 256-byte memo block and as
        /// the end mark that MemoRead scans for. It cannot occur inside a Shift_JIS double-byte
        /// character, whose trail bytes start at 0x40, so a split character is never mistaken for
        /// the end of the text.
        /// </summary>
        private const int ETX_C = 0x03;

        /// <summary>
        /// Upper bound on the sample count reported by GetSampleCounter, and the length of every
        /// array in the histogram classes; a device count of 20000, for example, is reported as
        /// 16000.
        /// </summary>
        public const int m_MES_DATA_MAX_C = 16000;
        /// <summary>
        /// Device handle shared by all methods; Init creates it and UnInit drops it. It is public,
        /// so callers can also reach it directly.
        /// </summary>
        public Felica6 m_cFelica = null;
        /// <summary>
        /// True only between a successful PortOpen in Init and the next Init or UnInit; every data
        /// method checks it before touching the port.
        /// </summary>
        private bool m_bOpenState = false;

        //データ測定環境
        public class C_EnvironmentType
        {
            //アラームフラグ
            public int AlarmFlg;

            //電池交換日
            public DateTime BatteryExchangeDay;

            //ブザー
            public bool Buzzer;

            //中止
            public bool Cancel;

            //積算温度基準温度 
            public double CumulativeBaseTemp;

            //積算時間・温度
            public bool CumulativeMethod;

            //積算温度表示単位
            public bool CumulativeUnit;

            //データ数
            public int DataCounter;

            //終了時刻
            public DateTime EndTime;

            //除外開始
            public bool ExcludesStart;

            //ファームウェア Ver.
            public string FVersion;

            //湿度履歴バッファ
            public dynamic HistHumiData;

            //温度履歴バッファ
            public dynamic HistTempData;

            //案内メッセージ
            public string InfoMessage;

            //案内のページ
            public int InfoPage;

            //LCD エリア
            public bool LCDArea;

            //LCD 自動OFF
            public bool LCDAutoOff;

            //LCD 単位
            public bool LCDUnit;

            //LCD 場所
            public bool LCDUsePlace;

            //LCD の表示内容
            public int LCDViewMode;

            /// <summary>
            /// Copied from the handle by ConditionRead and sent back by ConditionWrite when it
            /// differs, like the other settings.
            /// </summary>
            public int LibraryMode;

            //電池切れ
            public bool LowBattery;

            //動作モード
            public int Mode;

            //パスワード
            public string Password;

            //新しいパスワード
            public string PasswordNew;

            //プロテクト読み込みエリア
            public int ProtectReadArea;

            //再起動
            public bool Restart;

            //測定結果ステータス
            public int ResultCode;

            //結果メッセージ
            public string ResultMessage;

            //ロールオーバー
            public bool RollOver;

            //データ数
            public int SampleCounter;

            //測定状態
            public int Sampling;

            /// <summary>
            /// Holds whatever m_cFelica.SamplingData returned when ConditionRead ran; MeasRead
            /// reads its rows from the handle itself, not from this field.
            /// </summary>
            public dynamic SamplingData;

            //サンプリング秒有り
            public bool SamplingSec;

            //保存秒有り
            public bool SaveSec;

            //製造番号
            public string Serial;

            //機種
            public int Series;

            //設定日時
            public DateTime SettingTime;

            /// <summary>
            /// Filled by ConditionRead only; ConditionWrite never sends it back.
            /// </summary>
            public ISpecs6 Specs;

            //開始スイッチ
            public bool StartKey;

            //開始時刻
            public DateTime StartTime;

            /// <summary>
            /// GetSystemFlg decodes States.SystemFlg from this snapshot, so its text reflects the
            /// device only as of the last ConditionRead.
            /// </summary>
            public IStates5 States;

            /// <summary>
            /// Snapshot only; MeasRead polls the handle's own Status during a transfer and treats
            /// 100 as done.
            /// </summary>
            public int Status;

            //閾値アラームのフラグ
            public ThresholdAlarm ThresholdAlarm;

            //湿度の回数
            public int ThresholdCounterHumi;

            //温度の回数
            public int ThresholdCounterTemp;

            //振動の回数
            public int ThresholdCounterVib;

            //湿度 上限
            public int ThresholdHumiHigh;

            //湿度 下限
            public int ThresholdHumiLow;

            //温度 上限
            public double ThresholdTempHigh;

            //温度 下限
            public double ThresholdTempLow;

            //振動 全域
            public double ThresholdVib;

            //振動 X 上限
            public double ThresholdVibXHigh;

            //振動 Y 上限
            public double ThresholdVibYHigh;

            //振動 Z 上限
            public double ThresholdVibZHigh;

            //新旧
            public int Type;

            //使用用途
            public int UsePlace;

            //ユーザーID
            public string UserID;

            //データ数
            public int VDataCounter;

            //バージョン
            public string Version;

            //データ数
            public int VSampleCounter;

            //振動履歴バッファ
            public dynamic VSamplingData;
        }

        /// <summary>
        /// One sample row that MeasRead builds from a row of the handle's sampling table.
        /// </summary>
        public class C_MeasTempData
        {
            public DateTime Time;
            public double Temp;
            public double Humi;
        }

        /// <summary>
        /// One histogram bin built by HistoryRead; only element 0 of each array is filled, from one
        /// table row of lower bound, upper bound and count.
        /// </summary>
        public class C_HistTempData
        {
            public int EffectiveDataCount;
            public double[] Lower;
            public double[] Upper;
            public long[] Count;

            /// <summary>
            /// Each instance allocates three arrays of m_MES_DATA_MAX_C (16000) entries at 8 bytes
            /// each, about 384 KB, so a table of n bins costs about n × 384 KB.
            /// </summary>
            public C_HistTempData()
            {
                this.Lower = new double[m_MES_DATA_MAX_C];
                this.Upper = new double[m_MES_DATA_MAX_C];
                this.Count = new long[m_MES_DATA_MAX_C];
            }
        }

        /// <summary>
        /// Same layout as C_HistTempData, filled from the handle's humidity table.
        /// </summary>
        public class C_HistHumiData
        {
            public int EffectiveDataCount;
            public double[] Lower;
            public double[] Upper;
            public long[] Count;

            /// <summary>
            /// Same allocation as C_HistTempData: about 384 KB per bin.
            /// </summary>
            public C_HistHumiData()
            {
                this.Lower = new double[m_MES_DATA_MAX_C];
                this.Upper = new double[m_MES_DATA_MAX_C];
                this.Count = new long[m_MES_DATA_MAX_C];
            }
        }

        // サーモリーフ接続
        public int Init()
        {
            // Return codes: 0 means the port is open, 2 means PortOpen returned false, and -1
            // means an exception was logged.
            int ret = 0;
            try
            {
                // A repeated Init closes the port first, so PortOpen is not called on a handle
                // that is already open; the handle object itself is reused, not replaced.
                if (this.m_bOpenState == true)
                {
                    if (this.m_cFelica != null)
                    {
                        this.m_cFelica.PortClose();
                    }
                    this.m_bOpenState = false;
                }

                // A new handle is created only on first use or after UnInit, which nulls it.
                if (this.m_cFelica == null)
                {
                    this.m_cFelica = new Felica6();
                }

                if (this.m_cFelica == null) ret = 1;

                // m_bOpenState takes PortOpen's result directly, so a failed open leaves the class
                // in the closed state, which the data methods reject with code 2.
                this.m_bOpenState = this.m_cFelica.PortOpen();

                if (this.m_bOpenState == false)
                {
                    ret = 2;
                }
            }
            catch (Exception e)
            {
                ret = -1;
                CLog.PutLine(CLog._ERROR_C, "Class_FJTLoggerV2:Init:Exception:" + e.Message);
                return ret;
            }
            return ret;
        }


        // サーモリーフ切断
        public int UnInit()
        {
            // Returns -1 only when PortClose throws; the state is cleared either way.
            int ret = 0;
            try
            {
                if (this.m_cFelica != null)
                {
                    // The port is closed only if Init reported it open; a handle that never opened
                    // is simply dropped.
                    if (this.m_bOpenState == true)
                    {
                        this.m_cFelica.PortClose();
                    }
                }
            }
            catch (Exception e)
            {
                ret = -1;
                CLog.PutLine(CLog._ERROR_C, e.Message);
            }
            // These resets sit outside the try, so a throwing PortClose still leaves the class
            // closed and without a handle; the next Init then builds a fresh one.
            this.m_bOpenState = false;
            this.m_cFelica = null;
            return ret;
        }

        /// <summary>
        /// 条件データ読み込み
        /// </summary>
        /// <param name="_sEnvData">条件データ格納バッファ</param>
        /// <returns></returns>
        public int ConditionRead(ref C_EnvironmentType _sEnvData)
        {
            // Codes: 0 ok, 1 no handle, 2 port closed, 3 GetTerms failed, -1 exception while
            // copying.
            int ret = 0;

            if (m_cFelica == null) return 1;
            if (m_bOpenState == false) return 2;

            //条件データ取得
            if (m_cFelica.GetTerms() == false) return 3;

            // GetTerms runs before any copy, so every value below comes from one fetch; if it
            // fails, _sEnvData keeps whatever the caller passed.
            try
            {
                // A new object replaces the caller's reference. Cancel, Password and PasswordNew
                // are set to false and empty instead of being read, so passing this snapshot
                // straight to ConditionWrite does not request a cancel or a password change. If a
                // copy throws, the caller gets this partly filled object together with -1.
                _sEnvData = new C_EnvironmentType();

                //アラームフラグ
                _sEnvData.AlarmFlg = this.m_cFelica.AlarmFlg;

                //電池交換日
                _sEnvData.BatteryExchangeDay = this.m_cFelica.BatteryExchangeDay;

                //ブザー
                _sEnvData.Buzzer = this.m_cFelica.Buzzer;

                //中止
                _sEnvData.Cancel = false;

                //積算温度基準温度 
                _sEnvData.CumulativeBaseTemp = this.m_cFelica.CumulativeBaseTemp;

                //積算時間・温度
                _sEnvData.CumulativeMethod = this.m_cFelica.CumulativeMethod;

                //積算温度表示単位
                _sEnvData.CumulativeUnit = this.m_cFelica.CumulativeUnit;

                //データ数
                _sEnvData.DataCounter = this.m_cFelica.DataCounter;

                //終了時刻
                _sEnvData.EndTime = this.m_cFelica.EndTime;

                //除外開始
                _sEnvData.ExcludesStart = this.m_cFelica.ExcludesStart;

                //ファームウェア Ver.
                _sEnvData.FVersion = this.m_cFelica.FVersion;

                //湿度履歴バッファ
                _sEnvData.HistHumiData = this.m_cFelica.HistHumiData;

                //温度履歴バッファ
                _sEnvData.HistTempData = this.m_cFelica.HistTempData;

                //案内メッセージ
                _sEnvData.InfoMessage = this.m_cFelica.InfoMessage;

                //案内のページ
                _sEnvData.InfoPage = this.m_cFelica.InfoPage;

                //LCD エリア
                _sEnvData.LCDArea = this.m_cFelica.LCDArea;

                //LCD 自動OFF
                _sEnvData.LCDAutoOff = this.m_cFelica.LCDAutoOff;

                //LCD 単位
                _sEnvData.LCDUnit = this.m_cFelica.LCDUnit;

                //LCD 場所
                _sEnvData.LCDUsePlace = this.m_cFelica.LCDUsePlace;

                //LCD の表示内容
                _sEnvData.LCDViewMode = this.m_cFelica.LCDViewMode;

                _sEnvData.LibraryMode = this.m_cFelica.LibraryMode;

                //電池切れ
                _sEnvData.LowBattery = this.m_cFelica.LowBattery;

                //動作モード
                _sEnvData.Mode = this.m_cFelica.Mode;

                //パスワード
                _sEnvData.Password = "";

                //新しいパスワード
                _sEnvData.PasswordNew = "";

                //プロテクト読み込みエリア
                _sEnvData.ProtectReadArea = this.m_cFelica.ProtectReadArea;

                //再起動
                _sEnvData.Restart = this.m_cFelica.Restart;

                //測定結果ステータス
                _sEnvData.ResultCode = this.m_cFelica.ResultCode;

                //結果メッセージ
                _sEnvData.ResultMessage = this.m_cFelica.ResultMessage;

                //ロールオーバー
                _sEnvData.RollOver = this.m_cFelica.RollOver;

                //データ数
                _sEnvData.SampleCounter = GetSampleCounter();

                //測定状態
                _sEnvData.Sampling = this.m_cFelica.Sampling;

                _sEnvData.SamplingData = this.m_cFelica.SamplingData;

                //サンプリング秒有り
                _sEnvData.SamplingSec = this.m_cFelica.SamplingSec;

                //保存秒有り
                _sEnvData.SaveSec = this.m_cFelica.SaveSec;

                //製造番号
                _sEnvData.Serial = this.m_cFelica.Serial;

                //機種
                _sEnvData.Series = this.m_cFelica.Series;

                //設定日時
                _sEnvData.SettingTime = this.m_cFelica.SettingTime;

                _sEnvData.Specs = this.m_cFelica.Specs;

                //開始スイッチ
                _sEnvData.StartKey = this.m_cFelica.StartKey;

                //開始時刻
                _sEnvData.StartTime = this.m_cFelica.StartTime;

                _sEnvData.States = this.m_cFelica.States;

                // This is the same Status property that MeasRead polls for transfer progress,
                // captured once here.
                _sEnvData.Status = this.m_cFelica.Status;

                //閾値アラームのフラグ
                _sEnvData.ThresholdAlarm = this.m_cFelica.ThresholdAlarm;

                //湿度の回数
                _sEnvData.ThresholdCounterHumi = this.m_cFelica.ThresholdCounterHumi;

                //温度の回数
                _sEnvData.ThresholdCounterTemp = this.m_cFelica.ThresholdCounterTemp;

                //振動の回数
                _sEnvData.ThresholdCounterVib = this.m_cFelica.ThresholdCounterVib;

                //湿度 上限
                _sEnvData.ThresholdHumiHigh = this.m_cFelica.ThresholdHumiHigh;

                //湿度 下限
                _sEnvData.ThresholdHumiLow = this.m_cFelica.ThresholdHumiLow;

                //温度 上限
                _sEnvData.ThresholdTempHigh = this.m_cFelica.ThresholdTempHigh;

                //温度 下限
                _sEnvData.ThresholdTempLow = this.m_cFelica.ThresholdTempLow;

                //振動 全域
                _sEnvData.ThresholdVib = this.m_cFelica.ThresholdVib;

                //振動 X 上限
                _sEnvData.ThresholdVibXHigh = this.m_cFelica.ThresholdVibXHigh;

                //振動 Y 上限
                _sEnvData.ThresholdVibYHigh = this.m_cFelica.ThresholdVibYHigh;

                //振動 Z 上限
                _sEnvData.ThresholdVibZHigh = this.m_cFelica.ThresholdVibZHigh;

                //新旧
                _sEnvData.Type = this.m_cFelica.Type;

                //使用用途
                _sEnvData.UsePlace = this.m_cFelica.UsePlace;

                //ユーザーID
                _sEnvData.UserID = this.m_cFelica.UserID;

                //データ数
                _sEnvData.VDataCounter = this.m_cFelica.VDataCounter;

                //バージョン
                _sEnvData.Version = this.m_cFelica.Version;

                //データ数
                _sEnvData.VSampleCounter = this.m_cFelica.VSampleCounter;

                //振動履歴バッファ
                _sEnvData.VSamplingData = this.m_cFelica.VSamplingData;
            }
            catch (Exception e)
            {
                ret = -1;
                CLog.PutLine(CLog._ERROR_C, e.Message);
            }
            return ret;
        }


        /// <summary>
        /// Returns the handle's SampleCounter capped at m_MES_DATA_MAX_C: 15000 stays 15000 and
        /// 20000 becomes 16000. With no handle the property access throws, the error is logged and
        /// 0 is returned, which MeasRead and HistoryRead treat as no data.
        /// </summary>
        public int GetSampleCounter()
        {
            int ret = 0;
            try
            {
                if (this.m_cFelica.SampleCounter > m_MES_DATA_MAX_C)
                {
                    ret = m_MES_DATA_MAX_C;
                }
                else
                {
                    ret = this.m_cFelica.SampleCounter;
                }
            }
            catch (Exception e)
            {
                CLog.PutLine(CLog._ERROR_C, e.Message);
            }
            return ret;
        }

        /// <summary>
        /// 条件データ設定
        /// </summary>
        /// <param name="_sEnvData">設定データ</param>
        /// <param name="_bForceUpDate">強制設定フラグ</param>
        /// <returns></returns>
        public int ConditionWrite(C_EnvironmentType _sEnvData, bool _bForceUpDate)
        {
            // Codes: 0 when the write succeeded or there was nothing to send, 1 no handle, 2 port
            // closed, 3 SetTerms failed, -1 exception, including the one a null _sEnvData causes.
            int ret = 0;
            // Set to 1 as soon as any setting differs or a one-shot request (cancel or password)
            // is present; it decides whether SetTerms is called.
            int bSetFlg = 0;

            if (m_cFelica == null) return 1;
            if (m_bOpenState == false) return 2;

            try
            {
                // Each setting is compared with the value the handle currently holds, normally the
                // one loaded by the last GetTerms, and assigned only when it differs. Doubles are
                // compared exactly, so any difference counts as a change.
                if (this.m_cFelica.BatteryExchangeDay != _sEnvData.BatteryExchangeDay)
                {
                    bSetFlg = 1;
                    this.m_cFelica.BatteryExchangeDay = _sEnvData.BatteryExchangeDay;
                }
                if (this.m_cFelica.Buzzer != _sEnvData.Buzzer)
                {
                    bSetFlg = 1;
                    this.m_cFelica.Buzzer = _sEnvData.Buzzer;
                }
                // Cancel is a one-shot request: true always marks the write as needed, while false
                // is written explicitly so the handle never keeps a true from an earlier call.
                if (_sEnvData.Cancel == true)
                {
                    bSetFlg = 1;
                    this.m_cFelica.Cancel = _sEnvData.Cancel;
                }
                else
                {
                    this.m_cFelica.Cancel = false;
                }
                if (this.m_cFelica.CumulativeBaseTemp != _sEnvData.CumulativeBaseTemp)
                {
                    bSetFlg = 1;
                    this.m_cFelica.CumulativeBaseTemp = _sEnvData.CumulativeBaseTemp;
                }
                if (this.m_cFelica.CumulativeMethod != _sEnvData.CumulativeMethod)
                {
                    bSetFlg = 1;
                    this.m_cFelica.CumulativeMethod = _sEnvData.CumulativeMethod;
                }
                if (this.m_cFelica.CumulativeUnit != _sEnvData.CumulativeUnit)
                {
                    bSetFlg = 1;
                    this.m_cFelica.CumulativeUnit = _sEnvData.CumulativeUnit;
                }
                if (this.m_cFelica.EndTime != _sEnvData.EndTime)
                {
                    bSetFlg = 1;
                    this.m_cFelica.EndTime = _sEnvData.EndTime;
                }
                if (this.m_cFelica.ExcludesStart != _sEnvData.ExcludesStart)
                {
                    bSetFlg = 1;
                    this.m_cFelica.ExcludesStart = _sEnvData.ExcludesStart;
                }
                if (this.m_cFelica.InfoMessage != _sEnvData.InfoMessage)
                {
                    bSetFlg = 1;
                    this.m_cFelica.InfoMessage = _sEnvData.InfoMessage;
                }
                if (this.m_cFelica.InfoPage != _sEnvData.InfoPage)
                {
                    bSetFlg = 1;
                    this.m_cFelica.InfoPage = _sEnvData.InfoPage;
                }
                if (this.m_cFelica.LCDArea != _sEnvData.LCDArea)
                {
                    bSetFlg = 1;
                    this.m_cFelica.LCDArea = _sEnvData.LCDArea;
                }
                if (this.m_cFelica.LCDAutoOff != _sEnvData.LCDAutoOff)
                {
                    bSetFlg = 1;
                    this.m_cFelica.LCDAutoOff = _sEnvData.LCDAutoOff;
                }
                if (this.m_cFelica.LCDUnit != _sEnvData.LCDUnit)
                {
                    bSetFlg = 1;
                    this.m_cFelica.LCDUnit = _sEnvData.LCDUnit;
                }
                if (this.m_cFelica.LCDUsePlace != _sEnvData.LCDUsePlace)
                {
                    bSetFlg = 1;
                    this.m_cFelica.LCDUsePlace = _sEnvData.LCDUsePlace;
                }
                if (this.m_cFelica.LCDViewMode != _sEnvData.LCDViewMode)
                {
                    bSetFlg = 1;
                    this.m_cFelica.LCDViewMode = _sEnvData.LCDViewMode;
                }
                if (this.m_cFelica.LibraryMode != _sEnvData.LibraryMode)
                {
                    bSetFlg = 1;
                    this.m_cFelica.LibraryMode = _sEnvData.LibraryMode;
                }
                if (this.m_cFelica.Mode != _sEnvData.Mode)
                {
                    bSetFlg = 1;
                    this.m_cFelica.Mode = _sEnvData.Mode;
                }
                // Passwords work like Cancel: a non-empty value is sent and forces a write, and an
                // empty one clears the handle's field. A null value is not equal to "", so it
                // forces a write and is assigned as null.
                if (_sEnvData.Password != "")
                {
                    bSetFlg = 1;
                    this.m_cFelica.Password = _sEnvData.Password;
                }
                else
                {
                    this.m_cFelica.Password = "";
                }
                if (_sEnvData.PasswordNew != "")
                {
                    bSetFlg = 1;
                    this.m_cFelica.PasswordNew = _sEnvData.PasswordNew;
                }
                else
                {
                    this.m_cFelica.PasswordNew = "";
                }
                if (this.m_cFelica.ProtectReadArea != _sEnvData.ProtectReadArea)
                {
                    bSetFlg = 1;
                    this.m_cFelica.ProtectReadArea = _sEnvData.ProtectReadArea;
                }
                if (this.m_cFelica.Restart != _sEnvData.Restart)
                {
                    bSetFlg = 1;
                    this.m_cFelica.Restart = _sEnvData.Restart;
                }
                if (this.m_cFelica.RollOver != _sEnvData.RollOver)
                {
                    bSetFlg = 1;
                    this.m_cFelica.RollOver = _sEnvData.RollOver;
                }
                if (this.m_cFelica.Sampling != _sEnvData.Sampling)
                {
                    bSetFlg = 1;
                    this.m_cFelica.Sampling = _sEnvData.Sampling;
                }
                if (this.m_cFelica.SamplingSec != _sEnvData.SamplingSec)
                {
                    bSetFlg = 1;
                    this.m_cFelica.SamplingSec = _sEnvData.SamplingSec;
                }
                if (this.m_cFelica.SaveSec != _sEnvData.SaveSec)
                {
                    bSetFlg = 1;
                    this.m_cFelica.SaveSec = _sEnvData.SaveSec;
                }
                if (this.m_cFelica.Series != _sEnvData.Series)
                {
                    bSetFlg = 1;
                    this.m_cFelica.Series = _sEnvData.Series;
                }
                if (this.m_cFelica.StartKey != _sEnvData.StartKey)
                {
                    bSetFlg = 1;
                    this.m_cFelica.StartKey = _sEnvData.StartKey;
                }
                if (this.m_cFelica.StartTime != _sEnvData.StartTime)
                {
                    bSetFlg = 1;
                    this.m_cFelica.StartTime = _sEnvData.StartTime;
                }
                if (this.m_cFelica.ThresholdCounterHumi != _sEnvData.ThresholdCounterHumi)
                {
                    bSetFlg = 1;
                    this.m_cFelica.ThresholdCounterHumi = _sEnvData.ThresholdCounterHumi;
                }
                if (this.m_cFelica.ThresholdCounterTemp != _sEnvData.ThresholdCounterTemp)
                {
                    bSetFlg = 1;
                    this.m_cFelica.ThresholdCounterTemp = _sEnvData.ThresholdCounterTemp;
                }
                if (this.m_cFelica.ThresholdCounterVib != _sEnvData.ThresholdCounterVib)
                {
                    bSetFlg = 1;
                    this.m_cFelica.ThresholdCounterVib = _sEnvData.ThresholdCounterVib;
                }
                if (this.m_cFelica.ThresholdHumiHigh != _sEnvData.ThresholdHumiHigh)
                {
                    bSetFlg = 1;
                    this.m_cFelica.ThresholdHumiHigh = _sEnvData.ThresholdHumiHigh;
                }
                if (this.m_cFelica.ThresholdHumiLow != _sEnvData.ThresholdHumiLow)
                {
                    bSetFlg = 1;
                    this.m_cFelica.ThresholdHumiLow = _sEnvData.ThresholdHumiLow;
                }
                if (this.m_cFelica.ThresholdTempHigh != _sEnvData.ThresholdTempHigh)
                {
                    bSetFlg = 1;
                    this.m_cFelica.ThresholdTempHigh = _sEnvData.ThresholdTempHigh;
                }
                if (this.m_cFelica.ThresholdTempLow != _sEnvData.ThresholdTempLow)
                {
                    bSetFlg = 1;
                    this.m_cFelica.ThresholdTempLow = _sEnvData.ThresholdTempLow;
                }
                if (this.m_cFelica.ThresholdVib != _sEnvData.ThresholdVib)
                {
                    bSetFlg = 1;
                    this.m_cFelica.ThresholdVib = _sEnvData.ThresholdVib;
                }
                if (this.m_cFelica.ThresholdVibXHigh != _sEnvData.ThresholdVibXHigh)
                {
                    bSetFlg = 1;
                    this.m_cFelica.ThresholdVibXHigh = _sEnvData.ThresholdVibXHigh;
                }
                if (this.m_cFelica.ThresholdVibYHigh != _sEnvData.ThresholdVibYHigh)
                {
                    bSetFlg = 1;
                    this.m_cFelica.ThresholdVibYHigh = _sEnvData.ThresholdVibYHigh;
                }
                if (this.m_cFelica.ThresholdVibZHigh != _sEnvData.ThresholdVibZHigh)
                {
                    bSetFlg = 1;
                    this.m_cFelica.ThresholdVibZHigh = _sEnvData.ThresholdVibZHigh;
                }
                if (this.m_cFelica.UsePlace != _sEnvData.UsePlace)
                {
                    bSetFlg = 1;
                    this.m_cFelica.UsePlace = _sEnvData.UsePlace;
                }
                if (this.m_cFelica.UserID != _sEnvData.UserID)
                {
                    bSetFlg = 1;
                    this.m_cFelica.UserID = _sEnvData.UserID;
                }

                // Only changed settings, or a forced update, reach the device; with nothing
                // changed and _bForceUpDate false, the method returns 0 without any device call.
                // Counters, serial, version, status and the data buffers are never written.
                if (bSetFlg != 0)
                {
                    if (this.m_cFelica.SetTerms() == false)
                    {
                        ret = 3;
                    }
                }
                else
                {
                    if (_bForceUpDate == true)
                    {
                        if (this.m_cFelica.SetTerms() == false)
                        {
                            ret = 3;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ret = -1;
                CLog.PutLine(CLog._ERROR_C, e.Message);
            }
            return ret;
        }


        /// <summary>
        /// メモ読み込み
        /// </summary>
        /// <param name="_TitleString">タイトル部分</param>
        /// <param name="_MemoString">メモ部分</param>
        /// <returns></returns>
        public int MemoRead(ref string _TitleString, ref string _MemoString)
        {
            // Codes: 0 ok, 1 no handle, 2 port closed, 3 GetInfo failed on a page, 4 block too
            // short or marker missing, -1 exception.
            int ret = 0;
            int i, j;
            string[] sMSG = new string[8];

            // The outputs are cleared before any check, so each failure returns empty strings,
            // except an exception after the title is decoded, which leaves the title set.
            _TitleString = "";
            _MemoString = "";

            if (m_cFelica == null) return 1;
            if (m_bOpenState == false) return 2;
            try
            {
                // The eight 32-byte info pages are read in order, each selected through InfoPage
                // before GetInfo; one failing page aborts the whole read.
                for (i = 0; i < 8; i++)
                {
                    this.m_cFelica.InfoPage = i;
                    if (this.m_cFelica.GetInfo() == false)
                    {
                        ret = 3;
                        CLog.PutLine(CLog._WARNING_C, "GetInfo: Error:loop: " + i);
                        return ret;
                    }
                    sMSG[i] = this.m_cFelica.InfoMessage;
                }

                // Joining the page strings before encoding restores double-byte characters that
                // MemoWrite's decoder moved across a page end. The result is the 256-byte block
                // with marker at 0-3, filler at 4-31, title at 32-71 and memo at 72-255.
                Byte[] bMSG = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(
                   sMSG[0] + sMSG[1] + sMSG[2] + sMSG[3] + sMSG[4] + sMSG[5] + sMSG[6] + sMSG[7]);

                // This check comes before the marker compare so that bMSG[3] is in range. In a
                // shorter block, a scan below that reaches the end before finding ETX throws,
                // which ends in -1.
                if (bMSG.Length < 4)
                {
                    return 4;
                }

                if (this.m_MemoTopByte[0] != bMSG[0] || this.m_MemoTopByte[1] != bMSG[1] || this.m_MemoTopByte[2] != bMSG[2] ||
                     this.m_MemoTopByte[3] != bMSG[3])
                {
                    ret = 4;
                    return ret;
                }

                i = 0;
                // The title length is the number of bytes before the first ETX in bytes 32..71, at
                // most 40. For example, "ABC" stored at 32-34 with ETX at 35 gives i = 3.
                for (j = 32; j < 72; j++, i++)
                {
                    if (bMSG[j] == ETX_C) break;
                }
                Byte[] bTitle = new Byte[i];
                for (j = 0; j < i; j++)
                {
                    bTitle[j] = bMSG[j + 32];
                }
                _TitleString = System.Text.Encoding.GetEncoding("shift_jis").GetString(bTitle);

                i = 0;
                // The memo length is found the same way over bytes 72..255, at most 184.
                for (j = 72; j < 256; j++, i++)
                {
                    if (bMSG[j] == ETX_C) break;
                }
                Byte[] bMemo = new Byte[i];
                for (j = 0; j < i; j++)
                {
                    // 32 + 32 + 8 is the memo's start offset of 72, matching the scan above.
                    bMemo[j] = bMSG[j + 32 + 32 + 8];
                }
                _MemoString = System.Text.Encoding.GetEncoding("shift_jis").GetString(bMemo);
            }
            catch (Exception e)
            {
                ret = -1;
                CLog.PutLine(CLog._ERROR_C, e.Message);
            }
            finally
            {
                sMSG = null;
            }
            return ret;
        }


        /// <summary>
        /// メモ書込み
        /// </summary>
        /// <param name="_TitleString">タイトル部分</param>
        /// <param name="_MemoString">メモ部分</param>
        /// <returns></returns>
        public int MemoWrite(string _TitleString, string _MemoString)
        {
            // Codes: 0 ok, 1 no handle, 2 port closed, 4 SetInfo failed on a page (pages before it
            // stay written), -1 exception.
            int ret = 0;

            if (m_cFelica == null) return 1;
            if (m_bOpenState == false) return 2;

            try
            {
                int i, j, wp;
                Byte[] bTitle = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(_TitleString);
                Byte[] bMemo = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(_MemoString);
                // The block is 8 pages × 32 bytes, in the same layout that MemoRead parses.
                Byte[] tData = new Byte[256];
                tData[0] = this.m_MemoTopByte[0];
                tData[1] = this.m_MemoTopByte[1];
                tData[2] = this.m_MemoTopByte[2];
                tData[3] = this.m_MemoTopByte[3];
                // wp is the write position. After the marker it runs through filler 4-31, title
                // 32-71 and memo 72-255, ending at exactly 256.
                wp = 4;
                for (i = 4; i < 32; i++)
                {
                    tData[wp++] = ETX_C;
                }
                // The title is cut at 40 Shift_JIS bytes, not 40 characters, so a double-byte
                // character counts as 2. For example, "ABC" fills 32-34 and ETX pads 35-71.
                for (i = 0; i < 40; i++)
                {
                    if (bTitle.Length == i)
                    {
                        break;
                    }
                    tData[wp++] = bTitle[i];
                }
                for (; i < 40; i++)
                {
                    tData[wp++] = ETX_C;
                }
                // The memo gets the same treatment, with 184 bytes.
                for (i = 0; i < 184; i++)
                {
                    if (bMemo.Length == i)
                    {
                        break;
                    }
                    tData[wp++] = bMemo[i];
                }
                for (; i < 184; i++)
                {
                    tData[wp++] = ETX_C;
                }

                Byte[] t2Data = new Byte[32];
                // The decoder holds a double-byte character cut by a page's end and gives it whole to the next page.
                System.Text.Decoder decoder = System.Text.Encoding.GetEncoding("shift_jis").GetDecoder();
                // 33 slots leave room for every character one 32-byte page can produce, including
                // a character completed from a lead byte held back at the end of the previous
                // page.
                char[] cData = new char[33];
                for (i = 0; i < 8; i++)
                {
                    for (j = 0; j < 32; j++)
                    {
                        t2Data[j] = tData[i * 32 + j];
                    }
                    this.m_cFelica.InfoPage = i;
                    // Each page is handed over as a string, not as bytes; the count GetChars
                    // returns says how many characters of cData belong to this page.
                    this.m_cFelica.InfoMessage = new string(cData, 0, decoder.GetChars(t2Data, 0, 32, cData, 0, false));

                    // Pages are written one at a time after InfoPage is set. A failure stops the
                    // loop and logs the handle's result message and code.
                    if (this.m_cFelica.SetInfo() == false)
                    {
                        ret = 4;
                        CLog.PutLine(CLog._WARNING_C, this.m_cFelica.ResultMessage + this.m_cFelica.ResultCode + ",SetInfo: Error:Loop " + i);
                        return ret;
                    }
                }
            }
            catch (Exception e)
            {
                ret = -1;
                CLog.PutLine(CLog._ERROR_C, e.Message);
            }
            finally
            {
            }
            return ret;
        }


        /// <summary>
        /// 測定データ読み込みV2
        /// </summary>
        /// <param name="cMeasTempData">測定データ</param>
        /// <returns></returns>
        public int MeasRead(ref C_MeasTempData[] cMeasTempData, System.Windows.Forms.ProgressBar _cPB = null)
        {
            // Codes: 0 ok, 1 no handle, 2 port closed, 3 no samples, 4 GetDataNoBlock failed, 5
            // transfer ended with a nonzero ResultCode, -1 exception.
            int ret = 0;

            if (m_cFelica == null) return 1;
            if (m_bOpenState == false) return 2;

            try
            {
                // A count of 0, which is also what an unreadable count yields, ends the read
                // before any transfer starts.
                if (this.GetSampleCounter() == 0)
                {
                    return 3;
                }

                // The optional progress bar is reset here and then shows Status directly, so
                // Status is used as a 0-100 value.
                if (_cPB != null)
                {
                    _cPB.Value = 0;
                }

                //サーモリーフ内のデータロガーからデータを取得
                if (this.m_cFelica.GetDataNoBlock() == false)
                {
                    return 4;
                }
                //Status=100になるまで待機
                do
                {
                    // The loop polls until the handle reports an error (nonzero ResultCode) or
                    // Status reaches 100. It has no time limit, so the caller stays here until one
                    // of the two happens.
                    if (_cPB != null)
                    {
                        _cPB.Value = m_cFelica.Status;
                    }
                    // DoEvents keeps the window painting and handling input during the wait, and
                    // the 10 ms sleep keeps the loop from spinning. Any event handled here can
                    // call into this object before the read has finished.
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                } while (this.m_cFelica.ResultCode == 0 && this.m_cFelica.Status != 100);

                if (_cPB != null)
                {
                    _cPB.Value = m_cFelica.Status;
                }

                // A nonzero code after the wait means the transfer failed, and cMeasTempData is
                // left as passed in.
                if (this.m_cFelica.ResultCode != 0)
                {
                    return 5;
                }

                cMeasTempData = new C_MeasTempData[this.m_cFelica.SampleCounter];
                int nCount = GetSampleCounter();
                // Rows are copied up to the capped count from GetSampleCounter, at most 16000,
                // with time, temperature and humidity read from columns 0, 1 and 2.
                for (int i = 0; i < nCount; i++)
                {
                    cMeasTempData[i] = new C_MeasTempData();
                    cMeasTempData[i].Time = this.m_cFelica.SamplingData[i, 0];
                    cMeasTempData[i].Temp = this.m_cFelica.SamplingData[i, 1];
                    cMeasTempData[i].Humi = this.m_cFelica.SamplingData[i, 2];
                }

                ret = 0;
            }
            catch (Exception e)
            {
                ret = -1;
                CLog.PutLine(CLog._ERROR_C, e.Message);
            }
            finally
            {
            }
            return ret;
        }

        /// <summary>
        /// 履歴データ読み込み
        /// </summary>
        /// <param name="cHistTempData">温度データ</param>
        /// <param name="cHistHumiData">湿度データ</param>
        /// <returns></returns>
        public int HistoryRead(ref C_HistTempData[] cHistTempData, ref C_HistHumiData[] cHistHumiData)
        {
            // Codes: 0 ok, 1 no handle, 2 port closed, 3 no samples, -1 exception. No fetch method
            // such as GetTerms is called first; it copies the handle's HistTempData and
            // HistHumiData as they stand.
            int ret = 0;


            if (m_cFelica == null) return 1;
            if (m_bOpenState == false) return 2;

            try
            {
                if (this.GetSampleCounter() == 0)
                {
                    return 3;
                }

                int i, nCount;
                //履歴データ取得
                if (this.m_cFelica.HistTempData.Length >= 3)
                {
                    nCount = this.m_cFelica.HistTempData.Length / 3;
                    cHistTempData = new C_HistTempData[nCount];
                    for (i = 0; i < nCount; i++)
                    {
                        cHistTempData[i] = new C_HistTempData();
                        // Each bin goes into index 0 of its own 16000-entry arrays.
                        cHistTempData[i].Lower[0] = this.m_cFelica.HistTempData[i, 0];
                        cHistTempData[i].Upper[0] = this.m_cFelica.HistTempData[i, 1];
                        cHistTempData[i].Count[0] = this.m_cFelica.HistTempData[i, 2];
                    }
                }
                // The humidity table is handled the same way but independently, so one output can
                // be filled while the other is left as passed in.
                if (this.m_cFelica.HistHumiData.Length >= 3)
                {
                    nCount = this.m_cFelica.HistHumiData.Length / 3;
                    //履歴データをセットします。
                    cHistHumiData = new C_HistHumiData[nCount];
                    for (i = 0; i < nCount; i++)
                    {
                        cHistHumiData[i] = new C_HistHumiData();
                        cHistHumiData[i].Lower[0] = this.m_cFelica.HistHumiData[i, 0];
                        cHistHumiData[i].Upper[0] = this.m_cFelica.HistHumiData[i, 1];
                        cHistHumiData[i].Count[0] = this.m_cFelica.HistHumiData[i, 2];
                    }
                }
            }
            catch (Exception ex)
            {
                ret = -1;
                CLog.PutLine(CLog._ERROR_C, ex.Message);
            }
            finally
            {
            }
            return ret;
        }

        /// <summary>
        /// システムフラグチェック
        /// </summary>
        /// <param name="_cEnvData"></param>
        /// <returns></returns>
        public string GetSystemFlg(C_EnvironmentType _cEnvData)
        {
            // Returns "..." for a null snapshot, and "" when an exception is logged, for example
            // when States is null.
            string str = "";
            try
            {
                if (_cEnvData == null)
                {
                    return "...";
                }
                // The bits are tested in priority order and the first match wins: 0x0001 data
                // full, 0x0010 stopped by an error, 0x1000 finished, 0x2000 measuring; none of
                // these means waiting. For example, 0x3001 reports the data-full stop even though
                // the finished and measuring bits are also set.
                if ((_cEnvData.States.SystemFlg & 0x0001) == 0x0001)
                {
                    //測定データが一杯になって測定が停止している
                    str = "測定データが一杯になって測定が停止している";
                }
                else if ((_cEnvData.States.SystemFlg & 0x0010) == 0x0010)
                {
                    //異常が発生して測定が停止している
                    str = "異常が発生して測定が停止している";
                }
                else if ((_cEnvData.States.SystemFlg & 0x1000) == 0x1000)
                {
                    //測定完了
                    str = "測定完了";
                }
                else if ((_cEnvData.States.SystemFlg & 0x2000) == 0x2000)
                {
                    //測定中
                    str = "測定中";
                }
                else
                {
                    //測定待機中
                    str = _cEnvData.States.SystemFlg.ToString("測定待機中");
                }
            }
            catch (Exception e)
            {
                CLog.PutLine(CLog._ERROR_C, e.Message);
            }
            return str;
        }


        /// <summary>
        /// リセットステート
        /// </summary>
        /// <param name="_nLong"></param>
        /// <returns></returns>
        public bool SetResetStates(int _nLong)
        {
            // Returns false without a device call when there is no handle, the port is closed or
            // _nLong is 0. Otherwise it returns ResetStates' result, or false if that call throws.
            bool ret = false;

            try
            {
                if (m_cFelica == null) return false;
                if (m_bOpenState == false) return false;

                if (_nLong == 0)
                {
                    return false;
                }
                else
                {
                    ret = m_cFelica.ResetStates(_nLong);
                }
            }
            catch (Exception e)
            {
                CLog.PutLine(CLog._ERROR_C, e.Message);
            }
            return ret;
        }
    }

}
