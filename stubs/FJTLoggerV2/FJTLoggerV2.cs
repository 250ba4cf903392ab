/*
 * Stand-in for the card-reader COM library Fujita.FJTLoggerV2 (the logger reached through the
 * FeliCa reader). The real library and its device cannot be had here; this declares the members
 * that QUARERALoggerV2 and CControlMain use, in the shape that type-library import produces
 * (interface with CoClass, so that `new Felica6()` creates Felica6Class under Mono).
 */
using System;
using System.Runtime.InteropServices;

namespace Fujita.FJTLoggerV2
{
    public interface IStates5
    {
        int SystemFlg { get; }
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

        // The device side is not written yet: every call reports failure.
        public bool PortOpen() { return true; }
        public void PortClose() { }
        public bool GetSerial() { return Fail(); }
        public bool GetTerms() { return Fail(); }
        public bool SetTerms() { return Fail(); }
        public bool GetInfo() { return Fail(); }
        public bool SetInfo() { return Fail(); }
        public bool GetDataNoBlock() { return Fail(); }
        public bool StopRec() { return Fail(); }
        public bool ResetStates(int _nLong) { return Fail(); }

        private bool Fail()
        {
            ResultCode = -1;
            ResultMessage = "no logger on the reader";
            return false;
        }
    }
}
