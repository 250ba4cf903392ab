/*
 * Writes and reads the logger CSV through one static StreamWriter and one static StreamReader held
 * in class fields, so only one file of each kind is open at a time. Writing runs
 * MeasDataWriteOpen, then MeasEnvWrite for the title, memo, settings and heading rows, then
 * MeasDataWrite for one or more blocks of reading and histogram rows, then WriteFileClose. Reading
 * mirrors it: MeasDataReadOpen clears the shared buffers, MeasEnvRead walks the header with a
 * small state machine and records whether date and time are split, and MeasDataRead fills the
 * static 16000-slot arrays, which callers then read from the public fields. Every method reports
 * its outcome as an integer code, with LastErrorMessage set and logged through CLog on exceptions,
 * and Init must run first so the array slots exist.
 */
using System;
using System.IO;
using System.Text;

namespace ThermoLeaf
{
    internal class CMeasFile
    {

        #region Methodsの定義
        #region 初期化

        /// 初期化
        public static int Init(){
            // Creates all 16000 record objects and fresh histogram objects. MeasDataInit and
            // MeasDataRead write into these slots directly, so they end in their catch blocks with
            // -1 if Init has not run. Returns 0, or -1 with the message logged.
            int iRet = 0;
            try{
                for (int i = 0; i < QUARERALoggerV2.m_MES_DATA_MAX_C; i++){
                    m_cMeasTempData[i] = new QUARERALoggerV2.C_MeasTempData();
                }
                m_cHistTempData = new QUARERALoggerV2.C_HistTempData();
                m_cHistHumiData = new QUARERALoggerV2.C_HistHumiData();
            }
            catch (Exception e){
                iRet = -1;
                LastErrorMessage = e.Message;
                CLog.PutLine(CLog._ERROR_C, LastErrorMessage);
            }
            return iRet;
        }

        #endregion
        #region ファイルライト
        /// 記録データファイル作成
        /// File名
        public static int MeasDataWriteOpen(String _FileNameStr)
        {
            // Returns 0 when opened, 1 when a writer is already open, and -1 when the file cannot
            // be created, with the file name put in front of the logged message.
            int iRet = 0;
            try{
                // An open writer is left untouched, so WriteFileClose must run before another file
                // is written. Otherwise the file is created or overwritten in Shift_JIS, the
                // encoding MeasDataReadOpen also uses, so the Japanese labels read back as
                // written.
                if (m_sw != null) return 1;
                //上書きで開く
                m_sw = new StreamWriter(_FileNameStr, false, Encoding.GetEncoding("shift_jis"));
            }
            catch (Exception e){
                iRet = -1;
                LastErrorMessage = _FileNameStr + " オープンエラー," + e.Message;
                CLog.PutLine(CLog._ERROR_C, LastErrorMessage);
            }
            return iRet;
        }

        /// ライト 環境設定データ
        /// タイトル
        /// メモ
        /// 環境設定
        /// 環境設定書き込み成功 = 0
        /// 引数 _cEnv null = 1
        /// Write先ファイル非オープン = 2
        /// 例外処理 = -1
        public static int MeasEnvWrite(String _TitleStr, String _MemoStr, QUARERALoggerV2.C_EnvironmentType _cEnv)
        {
            // Writes four header rows in the order MeasEnvRead expects: title, memo, settings,
            // then column headings. Each row ends with an explicit CRLF rather than WriteLine.
            int iRet = 0;
            int i;
            try{
                // The settings argument is checked before the writer, so a null _cEnv returns 1
                // even when no file is open.
                if (_cEnv == null) return 1;
                if (m_sw == null) return 2;

                //タイトル
                var WriteStr = _TitleStr;
                // The title goes out as one raw cell; a comma inside it starts a new cell, and
                // MeasEnvRead keeps only the text before it.
                m_sw.Write("タイトル," + WriteStr + m_NewLineStr_C);

                //コメント
                WriteStr = "メモ";
                // An empty or null memo still writes the label plus one empty cell, which
                // MeasEnvRead accepts as a two-cell row and turns into an empty memo.
                if (String.IsNullOrEmpty(_MemoStr)){
                    m_sw.Write(WriteStr + "," + m_NewLineStr_C);
                }
                else{
                    // Each memo line becomes its own cell, so "a\nb" or "a\r\nb" gives the cells a and b
                    // after the label, and MeasEnvRead joins them back with '\n'.
                    var split = _MemoStr.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
                    for (i = 0; i < split.Length; i++){
                        WriteStr += "," + split[i];
                    }
                    m_sw.Write(WriteStr + m_NewLineStr_C);
                }

                //環境設定
                WriteStr = "環境設定";
                WriteStr += "," + _cEnv.UsePlace;
                WriteStr += "," + _cEnv.Mode;
                if (_cEnv.RollOver){
                    WriteStr += ",1";
                }
                else{
                    WriteStr += ",0";
                }
                // Times carry seconds only when SamplingSec is set, and the same pattern serves
                // all three times on the row. The '/' in a .NET custom format is the current
                // culture's date separator.
                StringBuilder sbMongon = new StringBuilder();
                if (_cEnv.SamplingSec) sbMongon.Append("yyyy/MM/dd HH:mm:ss");
                else sbMongon.Append("yyyy/MM/dd HH:mm");
                WriteStr += "," + _cEnv.StartTime.ToString(sbMongon.ToString());
                WriteStr += "," + _cEnv.EndTime.ToString(sbMongon.ToString());
                WriteStr += "," + _cEnv.Sampling;
                WriteStr += "," + _cEnv.SettingTime.ToString(sbMongon.ToString());
                if (_cEnv.SamplingSec){
                    WriteStr += ",1";
                }
                else{
                    WriteStr += ",0";
                }
                WriteStr += "," + _cEnv.ThresholdTempHigh;
                WriteStr += "," + _cEnv.ThresholdTempLow;
                WriteStr += "," + _cEnv.ThresholdHumiHigh;
                WriteStr += "," + _cEnv.ThresholdHumiLow;
                WriteStr += "," + _cEnv.UserID;
                WriteStr += "," + _cEnv.Serial;
                // The last cell stores CIniFile.m_MeasurementFormat. MeasEnvRead puts it in
                // m_SelSeparate, where 0 means one date-time cell and 1 means separate date and
                // time cells.
                WriteStr += "," + CIniFile.m_MeasurementFormat;
                m_sw.Write(WriteStr + m_NewLineStr_C);

                //見出し
                if (CIniFile.m_MeasurementFormat == 1){//年月日と時刻が分離する書き方
                    WriteStr = "年月日,時刻,温度,湿度,," +
                        "温度ヒストグラム範囲（以上）,温度ヒストグラム範囲（未満）,回数," +
                        "湿度ヒストグラム範囲（以上）,湿度ヒストグラム範囲（未満）,回数";
                }
                else{
                    WriteStr = "年月日 時刻,温度,湿度,," +
                        "温度ヒストグラム範囲（以上）,温度ヒストグラム範囲（未満）,回数," +
                        "湿度ヒストグラム範囲（以上）,湿度ヒストグラム範囲（未満）,回数";
                }
                m_sw.Write(WriteStr + m_NewLineStr_C);
            }
            catch (Exception e){
                iRet = -1;
                LastErrorMessage = e.Message;
                CLog.PutLine(CLog._ERROR_C, LastErrorMessage);
            }
            return iRet;
        }

        /// ライト 記録データ
        /// 書き込みデータの先頭オフセット
        /// 記録データ数
        /// 環境設定
        /// 記録データ
        /// ヒストグラム温度
        /// ヒストグラム湿度
        /// 記録データ書き込み成功　= 0
        /// 引数 _cMeasTempData　null = 1
        /// 記録データ数がオーバー = 2
        /// 例外処理 = -1
        public static int MeasDataWrite(int _offset, int _number, QUARERALoggerV2.C_EnvironmentType _cEnv, 
            QUARERALoggerV2.C_MeasTempData[] _cMeasTempData, QUARERALoggerV2.C_HistTempData _cHistTempData, 
            QUARERALoggerV2.C_HistHumiData _cHistHumiData)
        {
            // Writes rows _offset through _offset+_number-1 as one CSV line each: reading cells,
            // then temperature and humidity histogram cells from the same index. Rows within
            // _cEnv.SampleCounter carry their readings. Rows past it carry only histogram cells
            // with blank readings, provided the temperature histogram has enough entries. A null
            // _cEnv or an unopened writer ends in the catch with -1.
            int iRet = 0;
            int i, iEndNo;
            int iEnvDataNo = 0;
            try{
                if (_cMeasTempData == null) return 1;
                // iEndNo is one past the last row. For example, _offset 100 and _number 50 give
                // 150, so all 50 rows need a SampleCounter of at least 150.
                iEndNo = _offset + _number;
                if (_cEnv.SampleCounter >= iEndNo){

                    // iEnvDataNo starts at 1 and gains 2 and 4 for each histogram supplied. Only 2
                    // and 4 are tested, so a null histogram yields blank cells in its columns.
                    iEnvDataNo = 1;
                    if (_cHistTempData != null){
                        iEnvDataNo |= 2;
                    }
                    if (_cHistHumiData != null){
                        iEnvDataNo |= 4;
                    }

                    for (i = _offset; i < (_offset + _number); i++){
                        string WriteStr;
                        // Format 0 puts date and time in one cell. Any other value embeds the
                        // comma in the date pattern, producing the extra column of the split
                        // heading.
                        if (CIniFile.m_MeasurementFormat == 0){
                            if (_cEnv.SamplingSec){
                                WriteStr = _cMeasTempData[i].Time.ToString("yyyy/MM/dd HH:mm:ss") + ",";
                            }
                            else{
                                WriteStr = _cMeasTempData[i].Time.ToString("yyyy/MM/dd HH:mm") + ",";
                            }
                        }
                        else{//年月日と時刻が分離する書き方
                            if (_cEnv.SamplingSec){
                                WriteStr = _cMeasTempData[i].Time.ToString("yyyy/MM/dd,HH:mm:ss") + ",";
                            }
                            else{
                                WriteStr = _cMeasTempData[i].Time.ToString("yyyy/MM/dd,HH:mm") + ",";
                            }
                        }
                        WriteStr += _cMeasTempData[i].Temp + ",";
                        // Humidity is written only when Mode is 0; otherwise its cell is left
                        // blank. Either way the empty spacer cell under the heading's blank column
                        // follows.
                        if (_cEnv.Mode == 0){
                            WriteStr += _cMeasTempData[i].Humi + ",,";
                        }else{
                            WriteStr += ",,";
                        }

                        if ((iEnvDataNo & 2) == 2){
                            // Histogram entry i is written only while i is below
                            // EffectiveDataCount, so histogram rows pair with reading rows by
                            // index. For example, with 10 entries, rows 10 and later get three
                            // empty cells, keeping the cell count unchanged.
                            if (_cHistTempData.EffectiveDataCount > i){
                                WriteStr += _cHistTempData.Lower[i] + ",";
                                WriteStr += _cHistTempData.Upper[i] + ",";
                                WriteStr += _cHistTempData.Count[i] + ",";
                            }else{
                                WriteStr += ",,,";
                            }
                        }
                        else{
                            WriteStr += ",,,";
                        }

                        if ((iEnvDataNo & 4) == 4){
                            if (_cHistHumiData.EffectiveDataCount > i){
                                WriteStr += _cHistHumiData.Lower[i] + ",";
                                WriteStr += _cHistHumiData.Upper[i] + ",";
                                WriteStr += _cHistHumiData.Count[i];
                            }
                            else{
                                WriteStr += ",,";
                            }
                        }
                        else{
                            WriteStr += ",,";
                        }
                        m_sw.Write(WriteStr + m_NewLineStr_C);
                    }
                }
                else{
                    // Past SampleCounter only histogram rows remain, so the range is accepted when
                    // the temperature histogram alone covers it. A shorter humidity histogram pads
                    // with blanks. Rows of the range that still have readings are written first.
                    if (_cHistTempData != null && _cHistTempData.EffectiveDataCount >= iEndNo){
                        if (_offset < _cEnv.SampleCounter){
                            iRet = MeasDataWrite(_offset, _cEnv.SampleCounter - _offset, _cEnv, _cMeasTempData, _cHistTempData, _cHistHumiData);
                            if (iRet != 0) return iRet;
                            return MeasDataWrite(_cEnv.SampleCounter, iEndNo - _cEnv.SampleCounter, _cEnv, _cMeasTempData, _cHistTempData, _cHistHumiData);
                        }
                        iEnvDataNo = 1;
                        if (_cHistTempData != null){
                            iEnvDataNo |= 2;
                        }
                        if (_cHistHumiData != null){
                            iEnvDataNo |= 4;
                        }

                        for (i = _offset; i < (_offset + _number); i++){
                            string WriteStr;
                            if (CIniFile.m_MeasurementFormat == 0){
                                if (_cEnv.SamplingSec){
                                    // Blank date cells (one joined, two split) plus blank
                                    // temperature, humidity and spacer cells keep the histogram
                                    // columns where reading rows have them. MeasDataRead loads
                                    // such rows with a MinValue time and leaves them out of
                                    // SampleCounter.
                                    WriteStr = ",";
                                }else{
                                    WriteStr = ",";
                                }
                            }else{//年月日と時刻が分離する書き方
                                if (_cEnv.SamplingSec){
                                    WriteStr = ",,";
                                }else{
                                    WriteStr = ",,";
                                }
                            }
                            WriteStr += ",";
                            WriteStr += ",,";
                            if ((iEnvDataNo & 2) == 2){
                                if (_cHistTempData.EffectiveDataCount > i){
                                    WriteStr += _cHistTempData.Lower[i] + ",";
                                    WriteStr += _cHistTempData.Upper[i] + ",";
                                    WriteStr += _cHistTempData.Count[i] + ",";
                                }else{
                                    WriteStr += ",,,";
                                }
                            }
                            else{
                                WriteStr += ",,,";
                            }

                            if ((iEnvDataNo & 4) == 4){
                                if (_cHistHumiData.EffectiveDataCount > i){
                                    WriteStr += _cHistHumiData.Lower[i] + ",";
                                    WriteStr += _cHistHumiData.Upper[i] + ",";
                                    WriteStr += _cHistHumiData.Count[i];
                                }
                                else{
                                    WriteStr += ",,";
                                }
                            }
                            else{
                                WriteStr += ",,";
                            }
                            m_sw.Write(WriteStr + m_NewLineStr_C);
                        }
                    }else{
                        // Neither the sample count nor a temperature histogram reaches iEndNo,
                        // so nothing is written and 2 is returned.
                        iRet = 2;
                    }
                }
            }
            catch (Exception e){
                iRet = -1;
                LastErrorMessage = e.Message;
                CLog.PutLine(CLog._ERROR_C, LastErrorMessage);
            }
            return iRet;
        }

        /// セーブファイル書き込みClose
        public static int WriteFileClose()
        {
            // Closes and drops the writer so MeasDataWriteOpen can open again; with no writer open
            // it just returns 0. StreamWriter buffers its output, so rows written earlier are only
            // certain to be on disk after this runs.
            int iRet = 0;
            try{
                if (m_sw != null){
                    m_sw.Close();
                    m_sw.Dispose();
                }
                m_sw = null;
            }
            catch (Exception e){
                iRet = -1;
                LastErrorMessage = e.Message;
                CLog.PutLine(CLog._ERROR_C, LastErrorMessage);
            }
            return iRet;
        }

        #endregion

        #region ファイルリード

        /// 記録データファイル読込オープン
        /// File名
        public static int MeasDataReadOpen(String _FileNameStr)
        {
            // Resets the line counter, the sample count and both histogram counts, and clears all
            // shared buffers before opening, so data from a previously read file does not carry
            // over. Opens in Shift_JIS like the writer.
            int iRet = 0;
            try{
                m_ReadLineNumber = 0;
                m_SampleCounter = 0;
                m_cHistTempData.EffectiveDataCount = 0;
                m_cHistHumiData.EffectiveDataCount = 0;
                // MeasDataInit writes into every array slot, so Init must have run; otherwise the
                // exception lands in the catch and -1 is returned before the file is opened.
                MeasDataInit(); //読込前の初期化
                //読込オープン
                m_sr = new StreamReader(_FileNameStr, Encoding.GetEncoding("shift_jis"));
            }
            catch (Exception e){
                iRet = -1;
                LastErrorMessage = e.Message;
                CLog.PutLine(CLog._ERROR_C, LastErrorMessage);
            }
            return iRet;
        }

        /// リード 環境設定データ
        ///  タイトル
        /// メモ
        /// 環境設定
        ///　環境設定読込完了 = 0
        /// 読込ファイル非オープン = 1
        /// 引数_cEnv null = 2
        /// ファイル終端 = 3
        /// 規定の行数で読込出来ない = 4
        /// 状態異常 = 5
        /// "環境設定"フォーマットエラー = 6
        /// 例外発生 = -1
        public static int MeasEnvRead(ref String _TitleStr, ref String _MemoStr, ref QUARERALoggerV2.C_EnvironmentType _cEnv)
        {
            // Reads header lines through states 1 title, 2 memo, 3 settings and 4 heading. Each
            // state skips lines that do not start with its label, and the loop ends when the
            // heading line sets the state to 0. Results go both to the static copies (m_TitleStr,
            // m_MemoStr, m_cEnv, m_SelSeparate) and to the ref arguments.
            int iRet = 0;
            int i, j;
            int iState = 1;
            string sBuf;
            String[] sBufs = null;
            try{
                if (m_sr == null) return 1;
                if (_cEnv == null) return 2;

                //環境設定記録データない初期値
                m_TitleStr = "";
                m_MemoStr = "";
                _TitleStr = "";
                _MemoStr = "";
                m_cEnv.UsePlace = 0; //使用場所
                m_cEnv.Mode = 0; //温度
                m_cEnv.RollOver = false; //上昇時間
                m_cEnv.StartTime = DateTime.MinValue; //記録運転開始時刻
                _cEnv.EndTime = DateTime.MinValue; //記録運転終了時刻
                _cEnv.Sampling = 0; //サンプリング
                _cEnv.SettingTime = DateTime.MinValue; //設定時刻
                m_cEnv.SamplingSec = false; //秒単位
                m_cEnv.UserID = ""; //ID
                m_cEnv.Serial = ""; //Serial
                m_SelSeparate = 1;

                i = 0;
                do{
                    if (iRet != 0) break;
                    // At most 10 lines are read, because the counter is checked before each read
                    // and the 11th attempt returns 4. Besides the four header rows MeasEnvWrite
                    // produces, up to six other lines may appear before the heading.
                    if (i++ == 10){ //10行で読込めない場合は規格違反とする
                        iRet = 4;
                        break;
                    }

                    // m_ReadLineNumber counts every line consumed, header included, so later error
                    // messages can report a line number.
                    sBuf = m_sr.ReadLine();
                    m_ReadLineNumber++;
                    //最終行だったら終了
                    if (sBuf == null){
                        iRet = 3;
                        break;
                    }
                    //文字区切りで文字列に分割する
                    sBufs = sBuf.Split(',');
                    //状態遷移
                    switch (iState){
                        case 1:
                            // IndexOf(...) == 0 means the line starts with the label. A title row
                            // with no comma stays in state 1, so a later title row can still be
                            // taken.
                            if (sBuf.IndexOf("タイトル") == 0){ //タイトル行ならば
                                if (sBufs.Length < 2){ //タイトルの読込がデータなしならば
                                    break; //読込みを継続する
                                }
                                m_TitleStr = sBufs[1]; //タイトル文字にする
                                _TitleStr = m_TitleStr;
                                iState++;
                            }
                            break; //読込みを継続する
                        case 2:
                            // A memo row without a comma is skipped and the state stays at 2.
                            // Cells from index 2 on are joined with '\n', stopping before cell
                            // 100, so at most 99 memo lines are restored.
                            if (sBuf.IndexOf("メモ") == 0){ //"メモ"ならば
                                if (sBufs.Length >= 2){ //メモの項目があれば
                                    m_MemoStr = sBufs[1]; //メモの文字に変更する
                                    for (j = 2; j < sBufs.Length; j++){
                                        if (j == 100) break;
                                        m_MemoStr += '\n';
                                        m_MemoStr += sBufs[j];
                                    }
                                    _MemoStr = m_MemoStr;
                                    iState++;
                                }
                            }
                            break;//読込みを継続する
                        case 3:
                            if (sBuf.IndexOf("環境設定") == 0){ //"環境設定"ならば
                                // Any cell count other than 16 returns 6 at once. Empty cells get
                                // defaults, while a non-empty cell that fails int, double or
                                // DateTime parsing throws and returns -1.
                                if (sBufs.Length != 16){
                                    LastErrorMessage = (m_ReadLineNumber - 1).ToString() + "行 環境設定フォーマットエラー";
                                    return 6;
                                }
                                //セルに何も記載されなければ初期値填入
                                if (String.IsNullOrEmpty(sBufs[1])){
                                    m_cEnv.UsePlace = 0; //使用場所
                                }
                                else{
                                    m_cEnv.UsePlace = int.Parse(sBufs[1]); //使用場所
                                }
                                _cEnv.UsePlace = m_cEnv.UsePlace;

                                if (String.IsNullOrEmpty(sBufs[2])){
                                    m_cEnv.Mode = 0; //温度
                                }
                                else{
                                    m_cEnv.Mode = int.Parse(sBufs[2]); //温度
                                }
                                _cEnv.Mode = m_cEnv.Mode;
                                //上昇時間(セルに何も記載されなければ初期値填入)
                                if (String.IsNullOrEmpty(sBufs[3])){
                                    m_cEnv.RollOver = false;
                                }else{
                                    if (int.Parse(sBufs[3]) == 1){
                                        m_cEnv.RollOver = true;
                                    }else{
                                        m_cEnv.RollOver = false;
                                    }
                                }
                                _cEnv.RollOver = m_cEnv.RollOver;
                                // The seconds flag in cell 8 is true only for the exact text "1".
                                // The times are parsed with DateTime.Parse, which accepts them
                                // with or without seconds.
                                if (sBufs[8] == "1"){
                                    m_cEnv.SamplingSec = true;
                                }else{
                                    m_cEnv.SamplingSec = false;
                                }
                                _cEnv.SamplingSec = m_cEnv.SamplingSec;
                                if (String.IsNullOrEmpty(sBufs[4])){
                                    m_cEnv.StartTime = DateTime.MinValue; //記録運転開始時刻
                                }
                                else{
                                    m_cEnv.StartTime = DateTime.Parse(sBufs[4]); //記録運転開始時刻
                                }
                                _cEnv.StartTime = m_cEnv.StartTime;
                                if (String.IsNullOrEmpty(sBufs[5])){
                                    m_cEnv.EndTime = DateTime.MinValue; //記録運転終了時刻
                                }
                                else{
                                    m_cEnv.EndTime = DateTime.Parse(sBufs[5]); //記録運転終了時刻
                                }
                                _cEnv.EndTime = m_cEnv.EndTime;
                                if (String.IsNullOrEmpty(sBufs[6])){
                                    // An empty sampling cell gives 1 here, while the value set
                                    // before the loop is 0.
                                    m_cEnv.Sampling = 1; //サンプリング時間分単位
                                }
                                else{
                                    m_cEnv.Sampling = int.Parse(sBufs[6]); //サンプリング時間分単位
                                }
                                _cEnv.Sampling = m_cEnv.Sampling;
                                if (String.IsNullOrEmpty(sBufs[7])){
                                    m_cEnv.SettingTime = DateTime.MinValue; //設定時刻
                                }
                                else{
                                    m_cEnv.SettingTime = DateTime.Parse(sBufs[7]); //設定時刻
                                }
                                _cEnv.SettingTime = m_cEnv.SettingTime;
                                if (String.IsNullOrEmpty(sBufs[9])){ //セルに何も記載されなければ初期値填入
                                    m_cEnv.ThresholdTempHigh = 0;
                                }
                                else{
                                    m_cEnv.ThresholdTempHigh = double.Parse(sBufs[9]);
                                }
                                _cEnv.ThresholdTempHigh = m_cEnv.ThresholdTempHigh;
                                if (String.IsNullOrEmpty(sBufs[10])){ //セルに何も記載されなければ初期値填入
                                    m_cEnv.ThresholdTempLow = 0;
                                }
                                else{
                                    m_cEnv.ThresholdTempLow = double.Parse(sBufs[10]);
                                }
                                _cEnv.ThresholdTempLow = m_cEnv.ThresholdTempLow;
                                if (String.IsNullOrEmpty(sBufs[11])){ //セルに何も記載されなければ初期値填入
                                    m_cEnv.ThresholdHumiHigh = 0;
                                }
                                else{
                                    // Humidity thresholds are parsed as int, so a decimal such as
                                    // 60.5 throws and returns -1. Temperature thresholds accept
                                    // decimals.
                                    m_cEnv.ThresholdHumiHigh = int.Parse(sBufs[11]);
                                }
                                _cEnv.ThresholdHumiHigh = m_cEnv.ThresholdHumiHigh;
                                if (String.IsNullOrEmpty(sBufs[12])){ //セルに何も記載されなければ初期値填入
                                    m_cEnv.ThresholdHumiLow = 0;
                                }
                                else{
                                    m_cEnv.ThresholdHumiLow = int.Parse(sBufs[12]);
                                }
                                _cEnv.ThresholdHumiLow = m_cEnv.ThresholdHumiLow;
                                // UserID and Serial are copied as text, including empty cells.
                                m_cEnv.UserID = sBufs[13];
                                _cEnv.UserID = sBufs[13];
                                m_cEnv.Serial = sBufs[14];
                                _cEnv.Serial = sBufs[14];
                                //CSVのフォーマット分離/同一
                                if (String.IsNullOrEmpty(sBufs[15])){ //セルに何も記載されなければ初期値填入
                                    m_SelSeparate = 0;
                                }else{
                                    m_SelSeparate = int.Parse(sBufs[15]);
                                }
                                iState++;
                            }
                            break; //読込みを継続する
                        case 4:
                            // The heading line ends the header, so the next ReadLine, in
                            // MeasDataRead, returns the first data row. Only the start of the
                            // heading is checked.
                            if (sBuf.IndexOf("年月日") == 0){ //"年月日..."ならば
                                iState = 0;
                            }
                            break; //読込を継続する
                        default: //ありえない動作
                            iRet = 5;
                            iState = 0;
                            break; //State終了
                    }
                } while (iState != 0);
            }
            catch (Exception e){
                iRet = -1;
                LastErrorMessage = e.Message;
                CLog.PutLine(CLog._ERROR_C, LastErrorMessage);
            }
            return iRet;
        }

        /// リード 記録データ
        /// 測定データが格納される配列のオフセット
        /// 読込む測定データの数
        /// 環境データ（サンプリングデータ数を検索するため必要）
        /// 記録情況の取得読込データ成功＝　0
        /// データ終端 ＝ 1
        /// 配列のオーバー = 2
        /// 記録データフォーマットエラーあり = 3
        /// 例外発生 = -1
        public static int MeasDataRead(int _offset, int _number, ref QUARERALoggerV2.C_EnvironmentType _cEnv)
        {
            // Reads _number data rows into the static buffers from slot _offset on, so callers
            // take results from m_cMeasTempData and the histogram fields; only SampleCounter comes
            // back through _cEnv. It must follow MeasEnvRead so that m_SelSeparate and the reader
            // position are set. A range beyond the 16000 slots returns 2 without reading; for
            // example, _offset 15990 and _number 20 need 16010 slots.
            int iRet = 0;
            int i, j;
            try{
                //配列のオーバー・総記録データ数を越えていないかの確認
                if (m_cMeasTempData.Length >= (_offset + _number)){
                    //データ格納完了まで繰返し
                    for (i = _offset; i < (_offset + _number); i++){
                        // End of file returns 1 mid-loop; slots from i onward keep the zeros set
                        // by MeasDataReadOpen.
                        var bufs = m_sr.ReadLine(); //値取り出し
                        m_ReadLineNumber++;
                        if (bufs == null) return 1; //データ読込終了で中止

                        //時刻、温度、湿度とヒストグラム温度とヒストグラム湿度を文字分解してsplitに代入
                        var split = bufs.Split(',');
                        //項目数が規定以外はエラー
                        if (m_SelSeparate == 0){
                            // Joined rows must have 10 cells and split rows 11, matching what
                            // MeasDataWrite produces. A wrong count returns 3 with the line number
                            // in LastErrorMessage.
                            if (split.Length != 10){
                                //1047行 フォーマットエラー 年月日時刻同一セル
                                LastErrorMessage = (m_ReadLineNumber - 1).ToString() + "行 フォーマットエラー 年月日時刻同一セル";
                                return 3;
                            }
                        }
                        else if (m_SelSeparate == 1){
                            if (split.Length != 11){
                                //1047行 フォーマットエラー 年月日時刻分離セル
                                LastErrorMessage = (m_ReadLineNumber - 1).ToString() + "行 フォーマットエラー 年月日時刻分離セル";
                                return 3;
                            }
                        }
                        else{
                            //日付・時刻 セル 分離/同一 選択エラー
                            LastErrorMessage = "日付・時刻 セル 分離/同一 選択エラー";
                            return 3;
                        }

                        // A blank first or second cell gives the time MinValue and leaves the row
                        // out of SampleCounter. In joined form split[1] is the temperature cell,
                        // so a row with a blank temperature is also given MinValue and not
                        // counted.
                        if (String.IsNullOrEmpty(split[0]) || String.IsNullOrEmpty(split[1])){ //時刻セルに何も記載されなければ初期値
                            m_cMeasTempData[i].Time = DateTime.MinValue;
                            if (m_SelSeparate == 1) j = 2;
                            else j = 1;
                        }
                        else{
                            // Only rows with a time are counted, so histogram-only rows are not.
                            // In split form the two cells are rejoined with a comma before
                            // parsing.
                            m_SampleCounter++;
                            if (m_SelSeparate == 1){
                                m_cMeasTempData[i].Time = DateTime.Parse(split[0] + "," + split[1]);
                                j = 2;
                            }
                            else{
                                m_cMeasTempData[i].Time = DateTime.Parse(split[0]);
                                j = 1;
                            }
                        }

                        // j now points at the temperature cell (1 joined, 2 split), and the
                        // remaining cells are read in a fixed order from there.
                        if (string.IsNullOrEmpty(split[j])){ //温度セルに何も記載されなければ初期値
                            m_cMeasTempData[i].Temp = 0.0;
                        }
                        else{
                            m_cMeasTempData[i].Temp = double.Parse(split[j]);
                        }
                        j++;
                        if (String.IsNullOrEmpty(split[j])){ //湿度セルに何も記載されなければ初期値
                            m_cMeasTempData[i].Humi = 0.0;
                        }
                        else{
                            // Humidity is parsed as int although it is stored as a double, so a
                            // decimal humidity such as 55.5 throws and returns -1.
                            m_cMeasTempData[i].Humi = int.Parse(split[j]);
                        }
                        j++;
                        // Two increments skip the empty spacer cell between humidity and the
                        // histogram columns.
                        j++;
                        if (String.IsNullOrEmpty(split[j])){ //ヒストグラム温度セルに何も記載されなければ初期値
                            m_cHistTempData.Lower[i] = 0.0;
                        }
                        else{
                            // The count grows only for rows whose first temperature histogram cell
                            // is filled; the other two cells are stored either way.
                            m_cHistTempData.EffectiveDataCount++;
                            m_cHistTempData.Lower[i] = double.Parse(split[j]);
                        }
                        j++;
                        if (String.IsNullOrEmpty(split[j])){ //ヒストグラム温度セルに何も記載されなければ初期値
                            m_cHistTempData.Upper[i] = 0.0;
                        }
                        else{
                            m_cHistTempData.Upper[i] = double.Parse(split[j]);
                        }
                        j++;
                        if (String.IsNullOrEmpty(split[j])){
                            m_cHistTempData.Count[i] = 0; //ヒストグラム温度セルに何も記載されなければ初期値
                        }
                        else{
                            m_cHistTempData.Count[i] = int.Parse(split[j]);
                        }
                        j++;
                        if (String.IsNullOrEmpty(split[j])){
                            m_cHistHumiData.Lower[i] = 0.0; //ヒストグラム湿度セルに何も記載されなければ初期値
                        }
                        else{
                            m_cHistHumiData.EffectiveDataCount++;
                            m_cHistHumiData.Lower[i] = double.Parse(split[j]);
                        }
                        j++;
                        if (String.IsNullOrEmpty(split[j])){
                            m_cHistHumiData.Upper[i] = 0.0;  //ヒストグラム湿度セルに何も記載されなければ初期値
                        }
                        else{
                            m_cHistHumiData.Upper[i] = double.Parse(split[j]);
                        }
                        j++;
                        if (String.IsNullOrEmpty(split[j])){
                            m_cHistHumiData.Count[i] = 0; //ヒストグラム湿度セルに何も記載されなければ初期値
                        }
                        else{
                            m_cHistHumiData.Count[i] = int.Parse(split[j]);
                        }
                        // SampleCounter is published after every row, so _cEnv holds the running
                        // count even when reading stops early at end of file or on an error.
                        m_cEnv.SampleCounter = m_SampleCounter;
                        _cEnv.SampleCounter = m_cEnv.SampleCounter;
                    }
                }
                else{
                    iRet = 2;
                }
            }
            catch (Exception e){
                iRet = -1;
                // Parse failures from malformed cells land here, and the message puts the line
                // number before the exception text.
                LastErrorMessage = (m_ReadLineNumber - 1).ToString() + "行で例外発生, " + e.Message;
                CLog.PutLine(CLog._ERROR_C, LastErrorMessage);
            }
            return iRet;
        }

        /// セーブファイル読込Close
        public static int ReadFileClose()
        {
            // Closes the reader and sets it to null; with no reader open it still returns 0.
            int iRet = 0;
            try{
                if (m_sr != null){
                    m_sr.Close();
                    m_sr.Dispose();
                }
                m_sr = null;
            }
            catch (Exception e){
                iRet = -1;
                LastErrorMessage = e.Message;
                CLog.PutLine(CLog._ERROR_C, LastErrorMessage);
            }
            return iRet;
        }
        #endregion
        /// サンプル数等　すべてクリア
        private static void MeasDataInit()
        {
            // Clears every slot of the record and histogram arrays, plus the counts and the m_cEnv
            // settings. The loop bound assumes all these arrays have at least 16000 entries.
            // UserID and Serial are left alone here; MeasEnvRead clears them.
            int i;
            for (i = 0; i < QUARERALoggerV2.m_MES_DATA_MAX_C; i++){
                m_cMeasTempData[i].Time = DateTime.MinValue;
                m_cMeasTempData[i].Temp = 0.0;
                m_cMeasTempData[i].Humi = 0.0;
                m_cHistTempData.Lower[i] = 0.0;
                m_cHistTempData.Upper[i] = 0.0;
                m_cHistTempData.Count[i] = 0;
                m_cHistHumiData.Lower[i] = 0.0;
                m_cHistHumiData.Upper[i] = 0.0;
                m_cHistHumiData.Count[i] = 0;
            }
            m_cHistTempData.EffectiveDataCount = 0;
            m_cHistHumiData.EffectiveDataCount = 0;
            m_cEnv.SampleCounter = 0;
            m_cEnv.UsePlace = 0;
            m_cEnv.Mode = 0;
            m_cEnv.RollOver = false;
            m_cEnv.StartTime = DateTime.MinValue;
            m_cEnv.EndTime = DateTime.MinValue;
            m_cEnv.Sampling = 0;
            m_cEnv.SettingTime = DateTime.MinValue;
            m_cEnv.SamplingSec = false;
            m_cEnv.ThresholdTempHigh = 0;
            m_cEnv.ThresholdTempLow = 0;
            m_cEnv.ThresholdHumiHigh = 0;
            m_cEnv.ThresholdHumiLow = 0;
        }
        #endregion

        #region Datasの定義
        /// <summary>
        /// Assigned only on failure paths and never cleared on success, so it is meaningful only
        /// after a nonzero return.
        /// </summary>
        public static string LastErrorMessage = null; //直前エラー発生時エラーメッセージ

        /// 改行文字
        private static readonly string m_NewLineStr_C = "\r\n";
        /// <summary>
        /// Lines consumed since MeasDataReadOpen, header included; used only in error messages.
        /// </summary>
        private static int m_ReadLineNumber;
        /// 記録データリードライト
        private static StreamWriter m_sw = null; //環境設定データ,記録データ
        /// <summary>
        /// A single reader and a single writer serve the whole class. They are independent of each
        /// other, so one file can be read while another is written.
        /// </summary>
        private static StreamReader m_sr = null; //環境設定データ,記録データ
        /// <summary>
        /// Shared settings copy: MeasDataInit resets it, MeasEnvRead fills it, and MeasDataRead
        /// updates its SampleCounter.
        /// </summary>
        public static QUARERALoggerV2.C_EnvironmentType m_cEnv = new QUARERALoggerV2.C_EnvironmentType(); //環境設定データ
        /// <summary>
        /// Fixed at 16000 slots, which is the limit MeasDataRead checks; Init creates the objects
        /// in them.
        /// </summary>
        public static QUARERALoggerV2.C_MeasTempData[] m_cMeasTempData = new QUARERALoggerV2.C_MeasTempData[QUARERALoggerV2.m_MES_DATA_MAX_C]; //記録データ
        public static QUARERALoggerV2.C_HistTempData m_cHistTempData = new QUARERALoggerV2.C_HistTempData(); //ヒストグラム温度データ
        public static QUARERALoggerV2.C_HistHumiData m_cHistHumiData = new QUARERALoggerV2.C_HistHumiData(); //ヒストグラム湿度データ
        public static String m_TitleStr = ""; //タイトル
        public static String m_MemoStr = ""; //メモ
        /// <summary>
        /// Rows with a time read since MeasDataReadOpen.
        /// </summary>
        private static int m_SampleCounter;
        /// <summary>
        /// Date/time layout from the settings row, 0 joined and 1 split. MeasEnvRead defaults it to
        /// 1, and MeasDataRead rejects any other value.
        /// </summary>
        public static int m_SelSeparate;
        #endregion
    }
}
