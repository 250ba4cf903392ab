/*
 * Stand-in for the card-reader COM library Fujita.FJTLoggerV2 (the logger reached through the
 * FeliCa reader). The real library and its device cannot be had here. This declares the members
 * that QUARERALoggerV2 and CControlMain use, in the shape that type-library import produces
 * (interface with CoClass, so that `new Felica6()` creates Felica6Class under Mono), and behaves
 * as one logger lying on the reader: its state is one plain text file, named by the environment
 * variable THERMOLEAF_LOGGER (default thermoleaf-logger.txt in the working folder). No file means
 * no logger on the reader.
 *
 * The file: `Name=value` lines for the terms, `InfoPage0`..`InfoPage7=` for the memo pages and
 * `Stopped=1` once recording was stopped; every other line is one reading,
 * `yyyy/MM/dd HH:mm,temperature,humidity`. Values escape `\` as `\\` and control characters as
 * `\uXXXX`, so any page string comes back unchanged. Lines starting with # are comments.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Fujita.FJTLoggerV2
{
    public interface IStates5
    {
        int SystemFlg { get; }
    }

    public class States5Class : IStates5
    {
        public States5Class(int _flg) { SystemFlg = _flg; }
        public int SystemFlg { get; }
    }

    public interface ISpecs6
    {
    }

    public interface ThresholdAlarm
    {
    }

    [ComImport, Guid("EE52CB63-B690-4266-8441-49825BF86AFB"), CoClass(typeof(Felica6Class))]
    public interface Felica6
    {
        int AlarmFlg { get; set; }
        DateTime BatteryExchangeDay { get; set; }
        bool Buzzer { get; set; }
        bool Cancel { get; set; }
        double CumulativeBaseTemp { get; set; }
        bool CumulativeMethod { get; set; }
        bool CumulativeUnit { get; set; }
        int DataCounter { get; set; }
        DateTime EndTime { get; set; }
        bool ExcludesStart { get; set; }
        string FVersion { get; set; }
        dynamic HistHumiData { get; set; }
        dynamic HistTempData { get; set; }
        string InfoMessage { get; set; }
        int InfoPage { get; set; }
        bool LCDArea { get; set; }
        bool LCDAutoOff { get; set; }
        bool LCDUnit { get; set; }
        bool LCDUsePlace { get; set; }
        int LCDViewMode { get; set; }
        int LibraryMode { get; set; }
        bool LowBattery { get; set; }
        int Mode { get; set; }
        string Password { get; set; }
        string PasswordNew { get; set; }
        int ProtectReadArea { get; set; }
        bool Restart { get; set; }
        int ResultCode { get; set; }
        string ResultMessage { get; set; }
        bool RollOver { get; set; }
        int SampleCounter { get; set; }
        int Sampling { get; set; }
        dynamic SamplingData { get; set; }
        bool SamplingSec { get; set; }
        bool SaveSec { get; set; }
        string Serial { get; set; }
        int Series { get; set; }
        DateTime SettingTime { get; set; }
        ISpecs6 Specs { get; set; }
        bool StartKey { get; set; }
        DateTime StartTime { get; set; }
        IStates5 States { get; set; }
        int Status { get; set; }
        ThresholdAlarm ThresholdAlarm { get; set; }
        int ThresholdCounterHumi { get; set; }
        int ThresholdCounterTemp { get; set; }
        int ThresholdCounterVib { get; set; }
        int ThresholdHumiHigh { get; set; }
        int ThresholdHumiLow { get; set; }
        double ThresholdTempHigh { get; set; }
        double ThresholdTempLow { get; set; }
        double ThresholdVib { get; set; }
        double ThresholdVibXHigh { get; set; }
        double ThresholdVibYHigh { get; set; }
        double ThresholdVibZHigh { get; set; }
        int Type { get; set; }
        int UsePlace { get; set; }
        string UserID { get; set; }
        int VDataCounter { get; set; }
        string Version { get; set; }
        int VSampleCounter { get; set; }
        dynamic VSamplingData { get; set; }

        bool PortOpen();
        void PortClose();
        bool GetSerial();
        bool GetTerms();
        bool SetTerms();
        bool GetInfo();
        bool SetInfo();
        bool GetDataNoBlock();
        bool StopRec();
        bool ResetStates(int _nLong);
    }

    public class Felica6Class : Felica6
    {
        public int AlarmFlg { get; set; }
        public DateTime BatteryExchangeDay { get; set; }
        public bool Buzzer { get; set; }
        public bool Cancel { get; set; }
        public double CumulativeBaseTemp { get; set; }
        public bool CumulativeMethod { get; set; }
        public bool CumulativeUnit { get; set; }
        public int DataCounter { get; set; }
        public DateTime EndTime { get; set; }
        public bool ExcludesStart { get; set; }
        public string FVersion { get; set; }
        public dynamic HistHumiData { get; set; }
        public dynamic HistTempData { get; set; }
        public string InfoMessage { get; set; }
        public int InfoPage { get; set; }
        public bool LCDArea { get; set; }
        public bool LCDAutoOff { get; set; }
        public bool LCDUnit { get; set; }
        public bool LCDUsePlace { get; set; }
        public int LCDViewMode { get; set; }
        public int LibraryMode { get; set; }
        public bool LowBattery { get; set; }
        public int Mode { get; set; }
        public string Password { get; set; }
        public string PasswordNew { get; set; }
        public int ProtectReadArea { get; set; }
        public bool Restart { get; set; }
        public int ResultCode { get; set; }
        public string ResultMessage { get; set; }
        public bool RollOver { get; set; }
        public int SampleCounter { get; set; }
        public int Sampling { get; set; }
        public dynamic SamplingData { get; set; }
        public bool SamplingSec { get; set; }
        public bool SaveSec { get; set; }
        public string Serial { get; set; }
        public int Series { get; set; }
        public DateTime SettingTime { get; set; }
        public ISpecs6 Specs { get; set; }
        public bool StartKey { get; set; }
        public DateTime StartTime { get; set; }
        public IStates5 States { get; set; }
        public int Status { get; set; }
        public ThresholdAlarm ThresholdAlarm { get; set; }
        public int ThresholdCounterHumi { get; set; }
        public int ThresholdCounterTemp { get; set; }
        public int ThresholdCounterVib { get; set; }
        public int ThresholdHumiHigh { get; set; }
        public int ThresholdHumiLow { get; set; }
        public double ThresholdTempHigh { get; set; }
        public double ThresholdTempLow { get; set; }
        public double ThresholdVib { get; set; }
        public double ThresholdVibXHigh { get; set; }
        public double ThresholdVibYHigh { get; set; }
        public double ThresholdVibZHigh { get; set; }
        public int Type { get; set; }
        public int UsePlace { get; set; }
        public string UserID { get; set; }
        public int VDataCounter { get; set; }
        public string Version { get; set; }
        public int VSampleCounter { get; set; }
        public dynamic VSamplingData { get; set; }

        // The terms that GetTerms and SetTerms carry, in the order the file lists them.
        private static readonly string[] m_Terms = {
            "Serial", "UserID", "UsePlace", "Mode", "StartTime", "EndTime", "SettingTime", "Sampling", "SamplingSec", "SaveSec",
            "RollOver", "StartKey", "Restart", "ExcludesStart", "ThresholdTempHigh", "ThresholdTempLow", "ThresholdHumiHigh",
            "ThresholdHumiLow", "ThresholdCounterTemp", "ThresholdCounterHumi", "ThresholdCounterVib", "ThresholdVib",
            "ThresholdVibXHigh", "ThresholdVibYHigh", "ThresholdVibZHigh", "LCDViewMode", "LCDAutoOff", "LCDArea", "LCDUnit",
            "LCDUsePlace", "Buzzer", "AlarmFlg", "CumulativeBaseTemp", "CumulativeMethod", "CumulativeUnit", "BatteryExchangeDay",
            "LowBattery", "ProtectReadArea", "LibraryMode", "Series", "Type", "Version", "FVersion" };
        private const string DateFormat = "yyyy/MM/dd HH:mm:ss";

        private Dictionary<string, string> m_Values;
        private List<string> m_Readings;

        public static string StatePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("THERMOLEAF_LOGGER");
                return string.IsNullOrEmpty(path) ? "thermoleaf-logger.txt" : path;
            }
        }

        public bool PortOpen() { return true; }
        public void PortClose() { }

        public bool GetSerial()
        {
            if (!Load()) return false;
            Serial = Value("Serial");
            return Done();
        }

        public bool GetTerms()
        {
            if (!Load()) return false;
            try
            {
                foreach (string name in m_Terms)
                {
                    var p = GetType().GetProperty(name);
                    string text = Value(name);
                    if (p.PropertyType == typeof(DateTime)) p.SetValue(this, text == "" ? DateTime.MinValue : DateTime.Parse(text, CultureInfo.InvariantCulture));
                    else if (p.PropertyType == typeof(string)) p.SetValue(this, text);
                    else p.SetValue(this, text == "" ? Activator.CreateInstance(p.PropertyType) : Convert.ChangeType(text, p.PropertyType, CultureInfo.InvariantCulture));
                }
            }
            catch (Exception e)
            {
                return Fail("terms unreadable: " + e.Message);
            }
            SampleCounter = DataCounter = m_Readings.Count;
            DateTime now = DateTime.Now;
            int flg = 0;
            if (Value("Stopped") == "1" || now >= EndTime) flg = 0x1000;
            else if (now >= StartTime) flg = 0x2000;
            States = new States5Class(flg);
            return Done();
        }

        public bool SetTerms()
        {
            if (!Load()) return false;
            SettingTime = DateTime.Now; // the logger notes when it was set
            foreach (string name in m_Terms)
            {
                object v = GetType().GetProperty(name).GetValue(this);
                m_Values[name] = v is DateTime d ? d.ToString(DateFormat, CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);
            }
            m_Values.Remove("Stopped");
            m_Readings.Clear();
            SampleCounter = DataCounter = 0;
            return Save();
        }

        public bool GetInfo()
        {
            if (!Load()) return false;
            InfoMessage = Value("InfoPage" + InfoPage);
            return Done();
        }

        public bool SetInfo()
        {
            if (!Load()) return false;
            m_Values["InfoPage" + InfoPage] = InfoMessage ?? "";
            return Save();
        }

        public bool StopRec()
        {
            if (!Load()) return false;
            m_Values["Stopped"] = "1";
            return Save();
        }

        public bool GetDataNoBlock()
        {
            if (!Load()) return false;
            try
            {
                object[,] data = new object[m_Readings.Count, 3];
                for (int i = 0; i < m_Readings.Count; i++)
                {
                    string[] cells = m_Readings[i].Split(',');
                    data[i, 0] = DateTime.Parse(cells[0], CultureInfo.InvariantCulture);
                    data[i, 1] = double.Parse(cells[1], CultureInfo.InvariantCulture);
                    data[i, 2] = int.Parse(cells[2], CultureInfo.InvariantCulture);
                }
                SamplingData = data;
                SampleCounter = DataCounter = m_Readings.Count;
                HistTempData = Histogram(data, 1, -40, 85, 1);
                HistHumiData = Histogram(data, 2, 0, 100, 10);
            }
            catch (Exception e)
            {
                return Fail("readings unreadable: " + e.Message);
            }
            Status = 100;
            return Done();
        }

        public bool ResetStates(int _nLong) { return Fail("no job resets the states here"); }

        // Bins [lower, upper) of the given width over the range, each with the number of readings in it.
        private static object[,] Histogram(object[,] _data, int _column, int _from, int _to, int _width)
        {
            int bins = (_to - _from) / _width;
            object[,] hist = new object[bins, 3];
            for (int b = 0; b < bins; b++)
            {
                double lower = _from + b * _width, upper = lower + _width;
                int count = 0;
                for (int i = 0; i < _data.GetLength(0); i++)
                {
                    double v = Convert.ToDouble(_data[i, _column]);
                    if (lower <= v && v < upper) count++;
                }
                hist[b, 0] = lower;
                hist[b, 1] = upper;
                hist[b, 2] = count;
            }
            return hist;
        }

        private string Value(string _name)
        {
            return m_Values.TryGetValue(_name, out string v) ? v : "";
        }

        private bool Load()
        {
            if (!File.Exists(StatePath)) return Fail("no logger on the reader");
            try
            {
                m_Values = new Dictionary<string, string>();
                m_Readings = new List<string>();
                foreach (string line in File.ReadAllLines(StatePath, Encoding.UTF8))
                {
                    if (line.Trim() == "" || line.StartsWith("#")) continue;
                    int eq = line.IndexOf('=');
                    if (eq < 0) m_Readings.Add(line.Trim());
                    else m_Values[line.Substring(0, eq).Trim()] = Unescape(line.Substring(eq + 1));
                }
            }
            catch (Exception e)
            {
                return Fail(e.Message);
            }
            return true;
        }

        private bool Save()
        {
            try
            {
                var lines = m_Values.Select(kv => kv.Key + "=" + Escape(kv.Value)).Concat(m_Readings);
                File.WriteAllLines(StatePath, lines, new UTF8Encoding(false));
            }
            catch (Exception e)
            {
                return Fail(e.Message);
            }
            return Done();
        }

        private static string Escape(string _s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in _s)
            {
                if (c == '\\') sb.Append("\\\\");
                else if (char.IsControl(c) || char.IsSurrogate(c)) sb.Append("\\u").Append(((int)c).ToString("X4"));
                else sb.Append(c);
            }
            return sb.ToString();
        }

        private static string Unescape(string _s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < _s.Length; i++)
            {
                if (_s[i] != '\\' || i + 1 >= _s.Length) sb.Append(_s[i]);
                else if (_s[i + 1] == 'u' && i + 5 < _s.Length)
                {
                    sb.Append((char)int.Parse(_s.Substring(i + 2, 4), NumberStyles.HexNumber));
                    i += 5;
                }
                else sb.Append(_s[++i]);
            }
            return sb.ToString();
        }

        private bool Done()
        {
            ResultCode = 0;
            ResultMessage = "";
            return true;
        }

        private bool Fail(string _message)
        {
            ResultCode = -1;
            ResultMessage = _message;
            return false;
        }
    }
}
