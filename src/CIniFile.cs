/*
 * Holds the program's settings in static properties and moves them to and from one INI file
 * through the Win32 private-profile functions. DefaultValueSet must run first, because it gives
 * every setting a default and fixes the INI path that all reads and writes use. loadIniFile then
 * replaces the defaults key by key through ReadString and ReadInt32, and WriteIniFile writes them
 * back through WriteString and WriteInt32. Each public method returns a numbered code for the
 * first key that failed, leaves a text in LastErrorMessage, and logs details through CLog.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

namespace ThermoLeaf
{
    /// <summary>
    /// All members are static, so the settings form one shared set for the whole process. Any
    /// caller that changes a property changes what the next WriteIniFile stores.
    /// </summary>
    class CIniFile
    {
        /// <summary>
        /// Copies the value of a key into the buffer, or the given default when the section or key
        /// is absent. The size is counted in characters, and longer values are cut to fit with room
        /// for the terminating null.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        public static extern uint GetPrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpDefault,
            StringBuilder lpReturnedString,
            uint nSize,
            string lpFileName);

        /// <summary>
        /// Creates or replaces the key in the named section, creating the file if needed. A return
        /// of zero means the write failed.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        public static extern uint WritePrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpString,
            string lpFileName);

        /// <summary>
        /// Path of the INI file. It is set only by DefaultValueSet, so it stays under the default
        /// root even after loadIniFile reads a different FolderRoot.
        /// </summary>
        private static string m_iniFileName = "";
        /// <summary>
        /// Folder that WriteIniFile creates if it is absent and stores under the FolderRoot key.
        /// loadIniFile sets it equal to m_FolderRoot.
        /// </summary>
        public static string m_SaveFolder { set; get; }
        public static string m_FolderRoot { set; get; }
        public static int m_FolderCreateRule { set; get; }
        public static int m_FileNameRule { set; get; }
        public static int m_AutoSave { set; get; }
        public static int m_SavePower { set; get; }
        public static int m_PictureSaveFormat { set; get; }
        public static int m_MeasurementFormat { set; get; }
        public static string m_Title { set; get; }
        public static string m_Comment { set; get; }
        public static int m_TextInfoPrint { set; get; }
        /// <summary>
        /// The graph limits and m_Scorp are stored and read as plain integers with no scaling
        /// applied in this class. The defaults below are written already multiplied.
        /// </summary>
        public static int m_TempMax { set; get; }
        public static int m_TempMin { set; get; }
        public static int m_HumiMax { set; get; }
        public static int m_HumiMin { set; get; }
        public static int m_Scorp { set; get; }

        /// <summary>
        /// Text of the most recent failure. A helper writes a key-level message here, and the
        /// calling load or write method then replaces it with its own summary, so the key-level
        /// text remains only in the log.
        /// </summary>
        public static string LastErrorMessage = "";

        /// <summary>
        /// Resets every setting, including title and comment, and sets the INI path. Call this
        /// before loadIniFile, because a key that fails to load, and every key after it, keeps the
        /// value set here.
        /// </summary>
        public static void DefaultValueSet()
        {
            m_FolderRoot = @"c:\ThermoLeaf";
            m_SaveFolder = m_FolderRoot;
            m_FolderCreateRule = 1;
            m_FileNameRule = 1;
            m_AutoSave = 0;
            m_SavePower = 0;
            m_PictureSaveFormat = 0;
            m_MeasurementFormat = 1;

            m_Title = "";
            m_Comment = "";
            m_TextInfoPrint = 0;

            // Limits are kept multiplied by ten, e.g. 90 is stored as 900 and -30 as -300.
            m_TempMax = 90 * 10;
            m_TempMin = -30 * 10;
            m_HumiMax = 90 * 10;
            m_HumiMin = 20 * 10;
            m_Scorp = 30 * 3;

            // With the default root the path becomes c:\ThermoLeaf\ThermoLeaf.ini. It is built
            // from m_FolderRoot at this moment and is not rebuilt later.
            m_iniFileName = m_FolderRoot + @"\" + "ThermoLeaf.ini";
        }

        //----iniファイル読み込み
        public static int loadIniFile()
        {
            // Zero means every key loaded and -1 means an exception. A positive code names the
            // first key that failed: 1 to 7 or 10 to 15, since Title and Comment never fail the
            // load. Reading stops at the first failure, so that key and all later ones keep the
            // values they had before the call.
            int rtn = 0;
            try
            {
                // Each read is nested in the success branch of the one before it, so the order of
                // keys here is the order in which failures are found.
                if (ReadString("SAVE_FOLDER", "FolderRoot", out string str) != 0)
                {
                    rtn = 1;
                    LastErrorMessage = "測定データ保存フォルダ・情報取得失敗";
                }
                else
                {
                    // m_SaveFolder is reset to the loaded root, discarding any value it held.
                    m_FolderRoot = str;
                    m_SaveFolder = m_FolderRoot;

                    if (ReadInt32("FOLDER_CREATE_RULE", "FolderCreateRule", out int TmpData) != 0)
                    {
                        rtn = 2;
                        LastErrorMessage = "測定データ保存フォルダ作成ルール・情報取得失敗";
                    }
                    else
                    {
                        m_FolderCreateRule = TmpData;

                        if (ReadInt32("FILE_NAME_RULE", "FileNameRule", out TmpData) != 0)
                        {
                            rtn = 3;
                            LastErrorMessage = "測定データファイルの名前ルール・情報取得失敗";
                        }
                        else
                        {
                            m_FileNameRule = TmpData;

                            if (ReadInt32("AUTO_SAVE", "AutoSave", out TmpData) != 0)
                            {
                                rtn = 4;
                                LastErrorMessage = "収集が完了したら「測定データ保存」を実行する・情報取得失敗";
                            }
                            else
                            {
                                m_AutoSave = TmpData;

                                if (ReadInt32("COMMUNICATION_SETUP", "Save_Power", out TmpData) != 0)
                                {
                                    rtn = 5;
                                    LastErrorMessage = "節電のために自動的に通信を停止する・情報取得失敗";
                                }
                                else
                                {
                                    m_SavePower = TmpData;

                                    if (ReadInt32("PICTURE_SAVE", "PictureSaveFormat", out TmpData) != 0)
                                    {
                                        rtn = 6;
                                        LastErrorMessage = "画像保存の種類・情報取得失敗";
                                    }
                                    else
                                    {
                                        m_PictureSaveFormat = TmpData;

                                        if (ReadInt32("MEASUREMENT_FORMAT", "MeasurementFormat", out TmpData) != 0)
                                        {
                                            rtn = 7;
                                            LastErrorMessage = "測定データ保存形式・情報取得失敗";
                                        }
                                        else
                                        {
                                            m_MeasurementFormat = TmpData;

                                            // A missing or empty Title or Comment becomes an empty
                                            // string instead of an error. This matters because
                                            // WriteIniFile stores an empty title as an empty
                                            // value, which ReadString then rejects. ReadString
                                            // still logs a warning and sets LastErrorMessage for
                                            // it, while rtn stays unchanged.
                                            if (ReadString("REPORT", "Title", out str) != 0)
                                            {
                                                m_Title = "";
                                            }
                                            else
                                            {
                                                m_Title = str;
                                            }
                                            if (ReadString("REPORT", "Comment", out str) != 0)
                                            {
                                                m_Comment = "";
                                            }
                                            else
                                            {
                                                m_Comment = str;
                                            }
                                            if (ReadInt32("REPORT", "TextInfoPrint", out TmpData) != 0)
                                            {
                                                rtn = 10;
                                                LastErrorMessage = "レポート設定・サーモリーフに記憶された文字情報を印字する・情報取得失敗";
                                            }
                                            else
                                            {
                                                m_TextInfoPrint = TmpData;

                                                if (ReadInt32("TEMPERATURE", "TempMax", out TmpData) != 0)
                                                {
                                                    rtn = 11;
                                                    LastErrorMessage = "温度グラフ 表示範囲設定・温度最大値・情報取得失敗";
                                                }
                                                else
                                                {
                                                    m_TempMax = TmpData;
                                                    if (ReadInt32("TEMPERATURE", "TempMin", out TmpData) != 0)
                                                    {
                                                        rtn = 12;
                                                        LastErrorMessage = "温度グラフ 表示範囲設定・温度最少値・情報取得失敗";
                                                    }
                                                    else
                                                    {
                                                        m_TempMin = TmpData;

                                                        if (ReadInt32("TEMPERATURE", "HumiMax", out TmpData) != 0)
                                                        {
                                                            rtn = 13;
                                                            LastErrorMessage = "温度グラフ 表示範囲設定・湿度最大値・情報取得失敗";
                                                        }
                                                        else
                                                        {
                                                            m_HumiMax = TmpData;

                                                            if (ReadInt32("TEMPERATURE", "HumiMin", out TmpData) != 0)
                                                            {
                                                                rtn = 14;
                                                                LastErrorMessage = "温度グラフ 表示範囲設定・湿度最少値・情報取得失敗";
                                                            }
                                                            else
                                                            {
                                                                m_HumiMin = TmpData;

                                                                if (ReadInt32("TEMPERATURE", "Scorp", out TmpData) != 0)
                                                                {
                                                                    rtn = 15;
                                                                    LastErrorMessage = "温度グラフ 表示範囲設定・最新のデータより取得する範囲・情報取得失敗";
                                                                }
                                                                else
                                                                {
                                                                    m_Scorp = TmpData;

                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception E)
            {
                // Any exception from a read lands here, except those caught inside ReadInt32. rtn
                // becomes -1 and the message is logged, while LastErrorMessage keeps whatever a
                // helper last wrote.
                rtn = -1;
                CLog.PutLine(CLog._ERROR_C, E.Message);
            }

            return rtn;
        }

        //----INIファイルからの文字列取得
        private static int ReadString(string lpAppName, string lpKeyName, out string dstStr)
        {
            // The 1024-character capacity is passed as the buffer size, so a value longer than
            // 1023 characters comes back truncated.
            StringBuilder sb = new StringBuilder(1024);
            GetPrivateProfileString(lpAppName, lpKeyName, "", sb, (uint)sb.Capacity, m_iniFileName);
            dstStr = sb.ToString();
            // The empty default passed above makes a missing key and a key with an empty value
            // look the same. Both return -1 with dstStr set to null.
            if (String.IsNullOrEmpty(dstStr) == true)
            {
                dstStr = null;
                LastErrorMessage = m_iniFileName + " [" + lpAppName + "] " + lpKeyName + "の記述に間違いがあります。";
                CLog.PutLine(CLog._WARNING_C, LastErrorMessage);
                return -1;
            }
            // Only spaces and tabs at either end are removed; a path followed by a tab, for
            // instance, comes back without the tab.
            dstStr = dstStr.Trim(' ', '\t');
            return 0;
        }

        //----INIファイルから32ビット符号付整数値の取得
        private static int ReadInt32(string lpAppName, string lpKeyName, out int dstData)
        {
            string tmpStr = "";
            int rtn = 0;

            try
            {
                // A failed read returns its -1 at once with dstData set to zero, before any parse
                // is tried.
                if ((rtn = ReadString(lpAppName, lpKeyName, out tmpStr)) != 0)
                {
                    dstData = 0;
                    return rtn;
                }
            }
            catch (Exception)
            {
                rtn = -1;
                LastErrorMessage = m_iniFileName + " [" + lpAppName + "] " + lpKeyName + "の記述に間違いがあります。";
                CLog.PutLine(CLog._ERROR_C, LastErrorMessage);
            }

            // TryParse accepts an optional sign and surrounding whitespace, so "-300" gives -300.
            // "12.5", "abc" or a number beyond the Int32 range give false, leave dstData at zero
            // and set return code 1.
            if (Int32.TryParse(tmpStr, out dstData) == false)
            {
                rtn = 1;
                LastErrorMessage = m_iniFileName + " [" + lpAppName + "] " + lpKeyName + "の記述に間違いがあります。";
                CLog.PutLine(CLog._WARNING_C, LastErrorMessage);
            }

            return rtn;
        }

        //----iniファイル 保存処理
        public static int WriteIniFile()
        {
            int rtn = 0;

            try
            {
                // Creates m_SaveFolder before any key is written, not the folder holding the INI
                // file. A creation failure returns -1 at once with nothing written.
                if (System.IO.Directory.Exists(m_SaveFolder) == false)
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(m_SaveFolder);
                    }
                    catch (Exception E)
                    {
                        rtn = -1;
                        LastErrorMessage = m_SaveFolder + "\n\r" + "フォルダ作成失敗" + "\n\r" + E.Message;
                        CLog.PutLine(CLog._ERROR_C, LastErrorMessage);
                    }

                    if (rtn != 0)
                    {
                        return rtn;
                    }
                }

                // The first failing write stops the chain and sets a code from 1 to 15 that
                // follows the key order. Keys after it are not written, while keys before it are
                // already in the file.
                if (WriteString("SAVE_FOLDER", "FolderRoot", m_SaveFolder) != 0)
                {
                    rtn = 1;
                    LastErrorMessage = "測定データ保存フォルダ・情報保存失敗";
                }
                else if (WriteInt32("FOLDER_CREATE_RULE", "FolderCreateRule", m_FolderCreateRule) != 0)
                {
                    rtn = 2;
                    LastErrorMessage = "測定データ保存フォルダ作成ルール・情報保存失敗";
                }
                else if (WriteInt32("FILE_NAME_RULE", "FileNameRule", m_FileNameRule) != 0)
                {
                    rtn = 3;
                    LastErrorMessage = "測定データファイルの名前ルール・情報保存失敗";
                }
                else if (WriteInt32("AUTO_SAVE", "AutoSave", m_AutoSave) != 0)
                {
                    rtn = 4;
                    LastErrorMessage = "収集が完了したら「測定データ保存」を実行する・情報保存失敗";
                }
                else if (WriteInt32("COMMUNICATION_SETUP", "Save_Power", m_SavePower) != 0)
                {
                    rtn = 5;
                    LastErrorMessage = "節電のために自動的に通信を停止する・情報保存失敗";
                }
                else if (WriteInt32("PICTURE_SAVE", "PictureSaveFormat", m_PictureSaveFormat) != 0)
                {
                    rtn = 6;
                    LastErrorMessage = "画像保存の種類・情報保存失敗";
                }
                else if (WriteInt32("MEASUREMENT_FORMAT", "MeasurementFormat", m_MeasurementFormat) != 0)
                {
                    rtn = 7;
                    LastErrorMessage = "測定データ保存形式・情報保存失敗";
                }
                else if (WriteString("REPORT", "Title", m_Title) != 0)
                {
                    rtn = 8;
                    LastErrorMessage = "レポート設定・共通表紙タイトル・情報保存失敗";
                }
                else if (WriteString("REPORT", "Comment", m_Comment) != 0)
                {
                    rtn = 9;
                    LastErrorMessage = "レポート設定・共通コメント・情報保存失敗";
                }
                else if (WriteInt32("REPORT", "TextInfoPrint", m_TextInfoPrint) != 0)
                {
                    rtn = 10;
                    LastErrorMessage = "レポート設定・サーモリーフに記憶された文字情報を印字する・情報保存失敗";
                }
                else if (WriteInt32("TEMPERATURE", "TempMax", m_TempMax) != 0)
                {
                    rtn = 11;
                    LastErrorMessage = "温度グラフ 表示範囲設定・温度最大値・情報保存失敗";
                }
                else if (WriteInt32("TEMPERATURE", "TempMin", m_TempMin) != 0)
                {
                    rtn = 12;
                    LastErrorMessage = "温度グラフ 表示範囲設定・温度最少値・情報保存失敗";
                }
                else if (WriteInt32("TEMPERATURE", "HumiMax", m_HumiMax) != 0)
                {
                    rtn = 13;
                    LastErrorMessage = "温度グラフ 表示範囲設定・湿度最大値・情報保存失敗";
                }
                else if (WriteInt32("TEMPERATURE", "HumiMin", m_HumiMin) != 0)
                {
                    rtn = 14;
                    LastErrorMessage = "温度グラフ 表示範囲設定・湿度最少値・情報Write失敗";
                }
                else if (WriteInt32("TEMPERATURE", "Scorp", m_Scorp) != 0)
                {
                    rtn = 15;
                    LastErrorMessage = "最新のデータより取得する範囲・情報Write失敗";
                }
            }
            catch (Exception E)
            {
                // Unlike loadIniFile, this copies the exception message into LastErrorMessage as
                // well as logging it.
                rtn = -1;
                CLog.PutLine(CLog._ERROR_C, E.Message);
                LastErrorMessage = E.Message;
            }

            return rtn;
        }

        //----INIファイルへの32ビット整数値の記録
        private static int WriteInt32(string lpAppName, string lpKeyName, int lpData)
        {
            // The integer is written as decimal text, e.g. -300 as "-300", which ReadInt32 parses
            // back to the same value. The method returns 1 when the API reports failure and -1
            // when the call throws; WriteIniFile checks only for nonzero, so it treats both as
            // failure.
            try
            {
                if (WritePrivateProfileString(lpAppName, lpKeyName,
                lpData.ToString(), m_iniFileName) == 0)
                {
                    LastErrorMessage = m_iniFileName + " [" + lpAppName + "] " + lpKeyName + "の記述に間違いがあります。";
                    CLog.PutLine(CLog._WARNING_C, LastErrorMessage);                    
                    return 1;
                }
            }
            catch (Exception)
            {
                LastErrorMessage = m_iniFileName + " [" + lpAppName + "] " + lpKeyName + "の記述に間違いがあります。";
                CLog.PutLine(CLog._ERROR_C, LastErrorMessage);                
                return -1;
            }
            return 0;
        }

        //----INIファイルへの文字列値の記録
        private static int WriteString(string lpAppName, string lpKeyName, string lpString)
        {
            // Works like WriteInt32 but writes the string unchanged. An empty string is stored as
            // an empty value, which ReadString later reports as missing.
            try
            {
                if (WritePrivateProfileString(lpAppName, lpKeyName,
                lpString, m_iniFileName) == 0)
                {
                    LastErrorMessage = m_iniFileName + " [" + lpAppName + "] " + lpKeyName + "の記述に間違いがあります。";
                    CLog.PutLine(CLog._WARNING_C, LastErrorMessage);
                    return 1;
                }
            }
            catch (Exception)
            {
                LastErrorMessage = m_iniFileName + " [" + lpAppName + "] " + lpKeyName + "の記述に間違いがあります。";
                CLog.PutLine(CLog._ERROR_C, LastErrorMessage);
                return -1;
            }
            return 0;
        }
    }
}
