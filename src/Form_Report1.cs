/*
 * Fills a Windows Forms ReportViewer with a local report built from a typed DataSet1, copying its
 * content from the caller's Form1. The content covers a header line, the cover fields, an
 * eight-row statistics table, a temperature chart and a humidity chart with threshold lines, and a
 * four-column table of readings. Load calls Init, which runs the table builders in a fixed order;
 * each builder adds one or two ReportDataSource entries whose names the embedded RDLC binds to,
 * and the first nonzero result stops the chain, so Load shows a message and closes. Both chart
 * builders call DateSort, which copies the stored samples into a string-typed DataTable and
 * filters them by the start and end time. Closing the form clears the data sources, and the menu
 * item hands the viewer to Form1 for PDF export.
 */
using ThermoLeaf.Reports;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace ThermoLeaf
{
    public partial class Form_Report1 : Form
    {
        /// <summary>
        /// Holds the message of the most recent exception caught in this form. Load resets it to
        /// empty before building, so after a failed load it holds the text of the last failure that
        /// reached a catch block. It is public, so the caller can read it once the form is closed.
        /// </summary>
        public string m_LastErrorMessage;
        /// <summary>
        /// Title passed to the two-argument constructor. Load uses it both for the window caption
        /// and for the report's DisplayName.
        /// </summary>
        private string m_TitleNameStr;

        //***コンストラクタ
        private Form1 m_Form1 = null;
        /// <summary>
        /// This constructor leaves m_Form1 null, but Load and every builder read through m_Form1. A
        /// form made this way fails at its first such call in Load, which lands in Load's catch,
        /// shows the error dialog and closes.
        /// </summary>
        public Form_Report1()
        {
            InitializeComponent();
        }

        //***コンストラクタ
        public Form_Report1(Form1 _form1, string _TitleNameStr)
        {
            // Every table builder, JudgeTemp and JudgeHumi read data through this reference, so it
            // must be set before Load runs.
            m_Form1 = _form1;

            // InitializeComponent below assigns the designer caption "Form_Report1" and overwrites
            // this value. That is why Load assigns Text again from m_TitleNameStr.
            Text = _TitleNameStr;

            m_TitleNameStr = _TitleNameStr;

            InitializeComponent();
        }


        // レポート再描画フラグ、レポート側で移動ボタンを押された時に、リフレッシュレポートして
        // 再描画するか否かのフラグ、初期値false
        public bool m_bRefreshReport = false;

        //***閉じる前イベント
        private void Form_Report1_FormClosing(object sender, FormClosingEventArgs e)
        {
            //***データソースを全てクリア
            try
            {
                // Removes every ReportDataSource that Init added. Any exception here is caught and
                // only logged, and e.Cancel is never set, so closing always goes ahead.
                reportViewer1.LocalReport.DataSources.Clear();
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
            }
        }

        //***ロードイベント
        private void Form_Report1_Load(object sender, EventArgs e)
        {
            // The same message serves both failure paths: a nonzero result from Init and an
            // exception thrown in Load itself.
            String ErrMsg = "測定データ・レポート起動に失敗しました。";
            try
            {
                // Cleared so that a message left from an earlier run does not survive a successful
                // load.
                m_LastErrorMessage = "";

                Text = m_TitleNameStr;
                // This form never passes report parameters; all content reaches the report through
                // the named data sources that Init adds.
                reportViewer1.ShowParameterPrompts = false;

                // レポート名
                reportViewer1.LocalReport.DisplayName = m_TitleNameStr;

                //▼レポートビューアーのページ設定
                m_Form1.ReportViewerPageSet(ref reportViewer1, "A4");

                //▼レポートビューアーを初期化
                if (Init() != 0)
                {
                    // Reached when any builder fails. Init returns 1 to 6 for the first builder
                    // that failed, or -1 for an exception in Init itself, but every nonzero code
                    // ends the same way here.
                    MessageBox.Show(ErrMsg, "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    // The return after Close keeps RefreshReport from running on a form that is
                    // already closing.
                    Close();
                    return;
                }

                // Runs only after Init has added every data source the report expects, so the
                // first render has all its datasets.
                reportViewer1.RefreshReport();

                // レポート再描画フラグ
                m_bRefreshReport = true;
            }
            catch (Exception ex)
            {
                // Catches failures outside Init, such as one thrown by ReportViewerPageSet or by a
                // null m_Form1. The message is kept and logged before the same dialog is shown.
                m_LastErrorMessage = ex.Message;
                CLog.PutLine(CLog._ERROR_C, m_LastErrorMessage);
                MessageBox.Show(ErrMsg, "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                Close();

                return;
            }
        }

        //============================================================
        // レポートビューアー初期化
        //============================================================
        public int Init()
        {
            // Return code: 0 when every table was built, 1 to 6 for the first builder that failed
            // in call order, or -1 when an exception reached the catch here, for example while
            // creating DataSet1.
            int ret = 0;

            // Always true in this method. DataTable1000 uses it to set its Visible flags; the
            // other builders take the flag but do not read it.
            bool bSelPrint1 = true;

            try
            {
                // データセットのインスタンス生成
                DataSet1 ds = new DataSet1();

                //============================================================
                // データテーブル1
                //============================================================
                ret = DataTable1(m_Form1, ref ds);
                // A builder returns 0 or -1. The chart builders may also pass on DateSort's
                // result, which is 0 or -1 as well. The code is replaced with a stage number so
                // the caller can tell which step stopped the chain, and the later builders are
                // skipped.
                if (ret != 0)
                {
                    ret = 1;
                    return ret;
                }

                //============================================================
                // データテーブル1000
                //============================================================
                ret = DataTable1000(m_Form1, bSelPrint1, ref ds);
                // Stage 2 builds the cover page fields from the ini settings and Form1's text
                // boxes.
                if (ret != 0)
                {
                    ret = 2;
                    return ret;
                }
                //============================================================
                // データテーブル1001
                //============================================================
                ret = DataTable1001(m_Form1, bSelPrint1, ref ds);
                // Stage 3 builds the eight rows of summary statistics from Form1's labels and text
                // boxes.
                if (ret != 0)
                {
                    ret = 3;
                    return ret;
                }

                //============================================================
                // データテーブル1002
                //============================================================
                ret = DataTable1002(m_Form1, bSelPrint1, ref ds);
                // Stage 4 is the temperature chart. It fails when there are no samples or when no
                // reading falls between the start and end time, so a report with no data stops
                // here and neither the humidity chart nor the table of readings is built.
                if (ret != 0)
                {
                    ret = 4;
                    return ret;
                }


                //============================================================
                // データテーブル1003
                //============================================================
                ret = DataTable1003(m_Form1, bSelPrint1, ref ds);
                // Stage 5 is the humidity chart. It gets its own filtered copy of the samples from
                // DateSort.
                if (ret != 0)
                {
                    ret = 5;
                    return ret;
                }

                //============================================================
                // データテーブル1004
                //============================================================
                ret = DataTable1004(m_Form1, bSelPrint1, ref ds);
                // Stage 6 builds the paged table of readings. That table is built from the stored
                // samples directly, without the start and end time filter.
                if (ret != 0)
                {
                    ret = 6;
                    return ret;
                }
            }
            catch (Exception ex)
            {
                // The -1 here is kept apart from the stage numbers 1 to 6, so the caller can tell
                // an exception in Init from a builder that failed.
                ret = -1;
                m_LastErrorMessage = ex.Message;
                CLog.PutLine(CLog._ERROR_C, m_LastErrorMessage);
            }

            return ret;
        }




        //============================================================
        // データテーブル1
        //============================================================
        private int DataTable1(Form1 _form1, ref DataSet1 _ds)
        {
            // Returns 0 after adding one row to DataTable1 and registering the table as
            // "DataSet1", or -1 if any step throws. The row is added only if every step before
            // Rows.Add succeeds.
            int ret = 0;

            try
            {
                ReportDataSource _reportdatasource1;
                // NewDataTable1Row makes a detached row with the table's columns; the row reaches
                // the report only once Rows.Add runs.
                DataSet1.DataTable1Row row1 = _ds.DataTable1.NewDataTable1Row();

                row1.BeginEdit();

                string strHeader = "";

                // The header is a single line of text: user ID, serial number, location number and
                // start time, each followed by four spaces.
                strHeader = "ユーザーID：" + _form1.m_Env_Read.UserID + "    ";

                strHeader +=  "シリアル番号：" + _form1.m_Env_Read.Serial + "    ";
                strHeader += "番号：" + _form1.m_Env_Read.UsePlace.ToString()+ "    ";
                // SamplingSec selects the format of the start time: "G" includes seconds and "g"
                // leaves them out, both in the current culture's pattern.
                if (_form1.m_Env_Read.SamplingSec == true)
                {
                    strHeader += "測定開始 日時：" + _form1.m_Env_Read.StartTime.ToString("G");
                }
                else
                {
                    strHeader += "測定開始 日時：" + _form1.m_Env_Read.StartTime.ToString("g");
                }
                row1.ヘッダ文字 = strHeader;
                row1.EndEdit();

                // The DataSet holds exactly one header row, which the report reads as its single
                // header line.
                _ds.DataTable1.Rows.Add(row1);

                //▼レポートデータソースインスタンス生成
                _reportdatasource1 = new ReportDataSource();

                //▼レポートデータテーブル名（レポートデザイン時に渡してもらう）
                _reportdatasource1.Name = "DataSet1";

                //▼レポートビューアーのローカルレポートデータソースにセットする。
                _reportdatasource1.Value = _ds.DataTable1;

                //▼レポートビューアのローカルレポートデータソースにセットする
                reportViewer1.LocalReport.DataSources.Add(_reportdatasource1);
            }
            catch (Exception ex)
            {
                // The exception is logged at level 2, and Init turns this -1 into stage code 1.
                ret = -1;
                m_LastErrorMessage = ex.Message;
                CLog.PutLine(CLog._ERROR_C, m_LastErrorMessage);
            }

            return ret;
        }

        //============================================================
        // データテーブル1000
        //============================================================
        private int DataTable1000(Form1 _form1, bool _bSelPrint1, ref DataSet1 _ds)
        {
            int ret = 0;

            try
            {
                ReportDataSource _reportdatasource1;

                DataSet1.DataTable1000Row row1 = _ds.DataTable1000.NewDataTable1000Row();

                row1.BeginEdit();

                // Each field below gets an explicit string, "" when its source is null or empty,
                // so every column of the cover row gets a value whether or not there is text.
                if (String.IsNullOrEmpty(CIniFile.m_Title) == true)
                {
                    row1.共通表紙タイトル = "";
                }
                else
                {
                    row1.共通表紙タイトル = CIniFile.m_Title;
                }

                // The test is made on CIniFile.m_Comment, but the text written comes from Form1's
                // textBox3151. When the ini comment is empty, the cover comment stays "" whatever
                // the text box holds.
                if (String.IsNullOrEmpty(CIniFile.m_Comment) == true)
                {
                    row1.共通表紙コメント = "";
                }
                else
                {
                    row1.共通表紙コメント = _form1.textBox3151.Text;
                }

                // Mode 0 selects the temperature and humidity title; any other mode value gets the
                // temperature-only title.
                if (_form1.m_Env_Read.Mode == 0)
                {
                    row1.LOGGER_XXX_XXX = "ThermoLeaf  温度／湿度 測定データレポート";
                }
                else
                {
                    row1.LOGGER_XXX_XXX = "ThermoLeaf  温度 測定データレポート";
                }

                // The period is left empty only when both text boxes are empty. If only one is
                // filled, the separator still appears: a start of "A" and an empty end give "A～".
                if ((String.IsNullOrEmpty(_form1.textBox1206.Text) == true) &&
                    (String.IsNullOrEmpty(_form1.textBox1207.Text) == true))
                {
                    row1.レポート期間 = "";
                }
                else
                {
                    row1.レポート期間 = _form1.textBox1206.Text + "～" + _form1.textBox1207.Text;
                }

                if (String.IsNullOrEmpty(_form1.m_Env_Read.UserID) == true)
                {
                    row1.ユーザ名 = "";
                }
                else
                {
                    row1.ユーザ名 = _form1.m_Env_Read.UserID;
                }

                if (String.IsNullOrEmpty(_form1.m_Env_Read.Serial) == true)
                {
                    row1.シリアル番号 = "";
                }
                else
                {
                    row1.シリアル番号 = _form1.m_Env_Read.Serial;
                }
                // The start date comes from the same textBox1206 that supplies the start of the
                // period above.
                if (String.IsNullOrEmpty(_form1.textBox1206.Text) == true)
                {
                    row1.測定開始日時 = "";
                }
                else
                {
                    row1.測定開始日時 = _form1.textBox1206.Text;
                }
                if (String.IsNullOrEmpty(_form1.textBox1202.Text) == true)
                {
                    row1.番号 = "";
                }
                else
                {
                    row1.番号 = _form1.textBox1202.Text;
                }
                if (String.IsNullOrEmpty(_form1.textBox1201.Text) == true)
                {
                    row1.タイトル = "";
                }
                else
                {
                    row1.タイトル = _form1.textBox1201.Text;
                }
                if (String.IsNullOrEmpty(_form1.textBox1203.Text) == true)
                {
                    row1.メモ = "";
                }
                else
                {
                    row1.メモ = _form1.textBox1203.Text;
                }
                // ----------------------------------
                if (String.IsNullOrEmpty(_form1.textBox1251.Text) == true)
                {
                    row1.印刷用コメント = "";
                }
                else
                {
                    row1.印刷用コメント = _form1.textBox1251.Text;
                }

                // With the flag passed by Init this is always true.
                row1.Visible = _bSelPrint1;

                // Visible_ThmReqString is true only when the cover is printed and
                // CIniFile.m_TextInfoPrint is exactly 1. Any other ini value hides it.
                if (_bSelPrint1 == false)
                {
                    row1.Visible_ThmReqString = false;
                }
                else
                {
                    if (CIniFile.m_TextInfoPrint == 1)
                    {
                        row1.Visible_ThmReqString = true;
                    }
                    else
                    {
                        row1.Visible_ThmReqString = false;
                    }

                }

                row1.EndEdit();

                // One cover row is added and then registered as "DataSet1000", the dataset name
                // the RDLC binds to.
                _ds.DataTable1000.Rows.Add(row1);

                //▼レポートデータソースインスタンス生成
                _reportdatasource1 = new ReportDataSource();

                //▼レポートデータテーブル名（レポートデザイン時に渡してもらう）
                _reportdatasource1.Name = "DataSet1000";

                //▼レポートビューアーのローカルレポートデータソースにセットする。
                _reportdatasource1.Value = _ds.DataTable1000;

                //▼レポートビューアのローカルレポートデータソースにセットする
                reportViewer1.LocalReport.DataSources.Add(_reportdatasource1);
            }
            catch (Exception ex)
            {
                ret = -1;
                m_LastErrorMessage = ex.Message;
                CLog.PutLine(CLog._ERROR_C, m_LastErrorMessage);
            }

            return ret;
        }

        //============================================================
        // データテーブル1001
        //============================================================
        private int DataTable1001(Form1 _form1, bool _bSelPrint1, ref DataSet1 _ds)
        {
            int i;
            int ret = 0;

                try
                {
                    ReportDataSource _reportdatasource1;

                    // データセットにデータ登録
                    Control[] Ctrl3 = new Control[24];

                    // The array holds eight triples in report order: a row label, then its
                    // temperature text box, then its humidity text box. Adding a statistic means
                    // three more entries, a larger array and a higher loop bound.
                    i = 0;
                    Ctrl3[i++] = _form1.label39;        // 最大（temp）
                    Ctrl3[i++] = _form1.textBox1350;
                    Ctrl3[i++] = _form1.textBox1358;

                    Ctrl3[i++] = _form1.label48;        // 平均
                    Ctrl3[i++] = _form1.textBox1351;
                    Ctrl3[i++] = _form1.textBox1359;

                    Ctrl3[i++] = _form1.label49;        // 最小　
                    Ctrl3[i++] = _form1.textBox1352;
                    Ctrl3[i++] = _form1.textBox1360;

                    Ctrl3[i++] = _form1.label50;        // 基準上限
                    Ctrl3[i++] = _form1.textBox1353;
                    Ctrl3[i++] = _form1.textBox1361;

                    Ctrl3[i++] = _form1.label51;        // 基準下限
                    Ctrl3[i++] = _form1.textBox1354;
                    Ctrl3[i++] = _form1.textBox1362;

                    Ctrl3[i++] = _form1.label52;        // 上限超え回数
                    Ctrl3[i++] = _form1.textBox1355;
                    Ctrl3[i++] = _form1.textBox1363;

                    Ctrl3[i++] = _form1.label53;        // 下限下回り回数
                    Ctrl3[i++] = _form1.textBox1356;
                    Ctrl3[i++] = _form1.textBox1364;

                    Ctrl3[i++] = _form1.label54;        // 上下限超え回数
                    Ctrl3[i++] = _form1.textBox1357;
                    Ctrl3[i++] = _form1.textBox1365;

                    // Each pass turns one triple into a row. i = 0 gives the maximum row from
                    // label39, textBox1350 and textBox1358, and i = 21 gives the last row, so the
                    // table has 8 rows.
                    for (i = 0; i < 24; i+=3)
                    {
                        DataSet1.DataTable1001Row row1 = _ds.DataTable1001.NewDataTable1001Row();

                        row1.BeginEdit();

                        // The Text values are copied as shown on Form1, without parsing, so the
                        // statistics appear in the report exactly as formatted on screen.
                        if (String.IsNullOrEmpty(Ctrl3[i ].Text) == true)
                        {
                            row1.項目 = "";
                        }
                        else
                        {
                            row1.項目 = Ctrl3[i].Text;
                        }

                        if (String.IsNullOrEmpty(Ctrl3[i + 1].Text) == true)
                        {
                            row1.温度データ = "";
                        }
                        else
                        {
                            row1.温度データ = Ctrl3[i + 1].Text;
                        }

                        if (String.IsNullOrEmpty(Ctrl3[i + 2].Text) == true)
                        {
                            row1.湿度データ = "";
                        }
                        else
                        {
                            row1.湿度データ = Ctrl3[i+2].Text;
                        }

                        row1.EndEdit();

                        // Rows are added in array order, which fixes the order of the statistics
                        // on the printed page.
                        _ds.DataTable1001.Rows.Add(row1);
                    }

                    //▼レポートデータソースインスタンス生成
                    _reportdatasource1 = new ReportDataSource();

                    //▼レポートデータテーブル名（レポートデザイン時に渡してもらう）
                    _reportdatasource1.Name = "DataSet1001";

                    //▼レポートビューアーのローカルレポートデータソースにセットする。
                    _reportdatasource1.Value = _ds.DataTable1001;

                    //▼レポートビューアのローカルレポートデータソースにセットする
                    reportViewer1.LocalReport.DataSources.Add(_reportdatasource1);
                }
                catch (Exception ex)
                {
                    ret = -1;
                    m_LastErrorMessage = ex.Message;
                    CLog.PutLine(CLog._ERROR_C, m_LastErrorMessage);
                }

            return ret;
        }

        //============================================================
        // データテーブル1002
        //============================================================
        private int DataTable1002(Form1 _form1, bool _bSelPrint1, ref DataSet1 _ds)
        {
            int i, _SampleCounter;
            int ret = 0;

            // X軸用
            DateTime dtAfter10;
            double x0, x1, df2;

            DataRow dr = null;
            DataTable dt = null;
            DataView dv = null;

            try
            {

                _SampleCounter = _form1.m_Env_Read.SampleCounter;   // サンプリング数

                // Returns -1 before any data source is added when the logger holds no samples,
                // which stops Init at stage 4.
                if (_SampleCounter == 0)
                {
                    return -1;
                }

                // dv comes back as a filtered view over every stored sample. dt and dr are passed
                // only because DateSort fills them through ref.
                ret = DateSort(_form1, ref dt, ref dr, ref dv);
                if (ret != 0)
                {
                    return ret;
                }

                ReportDataSource _reportdatasource1;

                DataSet1.DataTable1002Row row1 = _ds.DataTable1002.NewDataTable1002Row();

                row1.BeginEdit();
                    // The header row carries the chart title and the axis settings; the plotted
                    // points go in the separate table DataTable1002D.
                    row1.Chart_Title = "温度";

                    // The axis bounds come from the first and last rows of the filtered view,
                    // which has no sort, so they follow the stored order. If no row passes the
                    // filter, dv[0] throws and the catch returns -1.
                    row1.X_Axis_Min = System.Convert.ToDateTime(dv[0].Row[0]);
                    row1.X_Axis_Max = System.Convert.ToDateTime(dv[dv.Count - 1].Row[0]);

                    // 横軸用の最小／最大
                    x0 = row1.X_Axis_Min.ToOADate();
                    // These are OLE Automation dates, counted in days, so one minute is 1/1440,
                    // about 0.000694.
                    x1 = row1.X_Axis_Max.ToOADate();
                    // 10分後時刻
                    dtAfter10 = row1.X_Axis_Min + new TimeSpan(0, 10, 0);
                    df2 = dtAfter10.ToOADate();

                    // The axis is stretched to ten minutes after the first reading when first and
                    // last share the same time or span less than ten minutes. For example, first
                    // 10:00 and last 10:04: 10:10 is later than 10:04, so the maximum becomes
                    // 10:10.
                    if (x0 >= x1 || df2 > x1)
                    {
                        row1.X_Axis_Max = dtAfter10;
                        x1 = row1.X_Axis_Max.ToOADate();
                    }

                    // x0 is reused to hold the span in days, reduced by 1e-11 so that four steps
                    // from the minimum end just short of the maximum. For a ten-minute span,
                    // 10/1440 ≈ 0.0069444 days, and the interval is about 0.0017361 days, or 2.5
                    // minutes.
                    x0 = x1 - x0 - Form1.CHART_ADJ_C;
                    row1.X_Axis_Interval = x0 / 4;

                    row1.X_Axis_Title = "測定日時";
                    // The format code and the five reserve strings are given fixed values, so
                    // every column of the header row is set.
                    row1.X_Axis_Format = 0;
                    row1.X_Axis_Reserve1 = "";
                    row1.X_Axis_Reserve2 = "";
                    row1.X_Axis_Reserve3 = "";
                    row1.X_Axis_Reserve4 = "";
                    row1.X_Axis_Reserve5 = "";

                // The ini limits are divided by 10 to give degrees. For example, ini values of
                // -200 and 600 give an axis from -20 to 60.
                row1.Y_Axis_Min = CIniFile.m_TempMin;
                row1.Y_Axis_Min = row1.Y_Axis_Min / 10;

                row1.Y_Axis_Max = CIniFile.m_TempMax;
                row1.Y_Axis_Max = row1.Y_Axis_Max / 10;

                // The range is always split into ten gridline steps; with -20 to 60 the step is 80
                // / 10 = 8.
                row1.Y_Axis_Interval = (row1.Y_Axis_Max - row1.Y_Axis_Min);
                row1.Y_Axis_Interval = row1.Y_Axis_Interval / 10;

                row1.Y_Axis_Title = "温度[℃]";

                row1.Y_Axis_Formtat = 0;
                row1.Y_Axis_Reserve1 = "";
                row1.Y_Axis_Reserve2 = "";
                row1.Y_Axis_Reserve3 = "";
                row1.Y_Axis_Reserve4 = "";
                row1.Y_Axis_Reserve5 = "";
                row1.EndEdit();

                // The chart header row is added and registered as "DataSet1002" before any points
                // are built.
                _ds.DataTable1002.Rows.Add(row1);

                // The header and the points are separate data sources: "DataSet1002" carries one
                // row of axis settings, and "DataSet1002D" carries one row per plotted reading.
                _reportdatasource1 = new ReportDataSource();
                _reportdatasource1.Name = "DataSet1002";
                _reportdatasource1.Value = _ds.DataTable1002;
                reportViewer1.LocalReport.DataSources.Add(_reportdatasource1);

                // Stops at whichever is smaller, SampleCounter or the number of rows the filter
                // left, since the view can hold fewer rows than there are samples.
                for (i = 0; i < _SampleCounter; i++)
                {
                    // 件数を超えたら抜ける
                    if (dv.Count == i)
                    {
                        break;
                    }

                    DataSet1.DataTable1002DRow row2 = _ds.DataTable1002D.NewDataTable1002DRow();

                    row2.BeginEdit();
                        // DateSort's columns hold strings, so each value is cast to String and
                        // parsed back. Text that DateTime.Parse or double.Parse cannot read throws
                        // and ends the method with -1.
                        row2.Line1_DataX = DateTime.Parse( (String)dv[i].Row["DateTime"]);  // 測定日時
                        row2.Line1_DataY = double.Parse((String)dv[i].Row["Temp"]);         // 測定温度

                        // The threshold lines share the point rows with the readings. The first
                        // row carries the axis minimum and every later row the axis maximum, so
                        // each threshold draws a horizontal line across the whole axis. With a
                        // single reading only the minimum point exists.
                        if (i == 0)
                        {
                            row2.Line2_DataX = row1.X_Axis_Min;
                        }
                        else
                        {
                            row2.Line2_DataX = row1.X_Axis_Max;
                        }
                        // The threshold is read through m_Form1 rather than the _form1 parameter;
                        // Init passes m_Form1 itself, so both refer to the same form.
                        row2.Line2_DataY = m_Form1.m_Env_Read.ThresholdTempHigh;   // T_High


                        if (i == 0)
                        {
                            row2.Line3_DataX = row1.X_Axis_Min;
                        }
                        else
                        {
                            row2.Line3_DataX = row1.X_Axis_Max;
                        }
                        row2.Line3_DataY = m_Form1.m_Env_Read.ThresholdTempLow;      // T_LOW

                    row2.EndEdit();

                    // One point row is added per filtered reading, in the view's order.
                    _ds.DataTable1002D.Rows.Add(row2);
                }

                _reportdatasource1 = new ReportDataSource();
                // Registered under the name "DataSet1002D", which the RDLC binds its temperature
                // series to.
                _reportdatasource1.Name = "DataSet1002D";
                _reportdatasource1.Value = _ds.DataTable1002D;
                reportViewer1.LocalReport.DataSources.Add(_reportdatasource1);

            }
            catch (Exception ex)
            {
                ret = -1;
                m_LastErrorMessage = ex.Message;
                CLog.PutLine(CLog._ERROR_C, m_LastErrorMessage);
            }

            return ret;
        }

        //============================================================
        // 開始／終了日時にてデータ抽出
        //============================================================
        private int DateSort(Form1 _form1, ref DataTable dt, ref DataRow dr, ref DataView dv)
        {
            // Returns 0 with dt and dv set, or -1 after logging. On failure, dv may be null or may
            // not be filtered.
            int ret = 0;

            try
            {
                int i;

                String clmData_Start;
                String clmData_End;
                String RowFilter;

                int _SampleCounter;         // フラッシュメモリ格納サンプリングデータ数

                _SampleCounter = _form1.m_Env_Read.SampleCounter;

                //************************************
                // 測定データテーブル
                //************************************
                dt = new DataTable();
                
                // カラム設定
                dt.Columns.Add("DateTime");
                // Columns added by name alone are of type string, so Time, Temp and Humi are
                // stored as text, and the chart code parses them back.
                dt.Columns.Add("Temp");
                dt.Columns.Add("Humi");

                // Copies the first SampleCounter entries of m_cMeasTempData in their stored order,
                // without sorting.
                for (i = 0; i < _SampleCounter; i++)
                {
                    // dr is the caller's ref variable; after the loop it refers to the last row
                    // added.
                    dr = dt.NewRow();
                    dr["DateTime"] = _form1.m_cMeasTempData[i].Time;
                    dr["Temp"] = _form1.m_cMeasTempData[i].Temp;
                    dr["Humi"] = _form1.m_cMeasTempData[i].Humi;
                    dt.Rows.Add(dr);
                }

                //************************************
                // ソート抽出
                //************************************
                dv = new DataView(dt);

                // SaveSec decides whether the bounds include seconds: "G" keeps them and "g"
                // leaves them out.
                if (_form1.m_Env_Read.SaveSec == true)
                {
                    // The # ... # brackets make each bound a date literal in the DataView filter
                    // expression.
                    clmData_Start = "#" + _form1.m_Env_Read.StartTime.ToString("G") + "#";
                    clmData_End = "#" + _form1.m_Env_Read.EndTime.ToString("G") + "#";
                }
                else
                {
                    clmData_Start = "#" + _form1.m_Env_Read.StartTime.ToString("g") + "#";
                    clmData_End = "#" + _form1.m_Env_Read.EndTime.ToString("g") + "#";
                }

                // ソート開始
                RowFilter = "DateTime >= " + clmData_Start + " AND DateTime <= " + clmData_End;

                // The filter applies as soon as RowFilter is set, and both bounds are inclusive.
                // No Sort is set, so dv keeps the stored order of dt.
                dv.RowFilter = RowFilter;
            }
            catch (Exception ex)
            {
                ret = -1;
                m_LastErrorMessage = ex.Message;
                CLog.PutLine(CLog._ERROR_C, m_LastErrorMessage);
            }

            return ret;
        }

        //============================================================
        // データテーブル1003
        //============================================================
        private int DataTable1003(Form1 _form1, bool _bSelPrint1, ref DataSet1 _ds)
        {
            int i, _SampleCounter;
            int ret = 0;

            // X軸用
            DateTime dtAfter10;
            double x0, x1, df2;

            DataRow dr = null;
            DataTable dt = null;
            DataView dv = null;

            try
            {

                _SampleCounter = _form1.m_Env_Read.SampleCounter;   // サンプリング数

                // As with the temperature chart, an empty logger returns -1 here and stops Init at
                // stage 5.
                if (_SampleCounter == 0)
                {
                    return -1;
                }

                // Builds a fresh copy and filter of the samples, separate from the one made for
                // the temperature chart.
                ret = DateSort(_form1, ref dt, ref dr, ref dv);
                if (ret != 0)
                {
                    return ret;
                }

                ReportDataSource _reportdatasource1;

                DataSet1.DataTable1003Row row1 = _ds.DataTable1003.NewDataTable1003Row();

                row1.BeginEdit();

                // Chart_Visible is false only when Mode equals 1 (temperature alone, no humidity);
                // any other mode, 0 included, sets it to true. The axis and point rows below are
                // filled in every case.
                if (_form1.m_Env_Read.Mode != 1)
                {
                    row1.Chart_Visible = true;
                }
                else
                {
                    row1.Chart_Visible = false;
                }
                row1.Chart_Title = "湿度";

                    // The axis follows the same steps as the temperature chart: the first and last
                    // filtered readings, stretched to ten minutes when the span is shorter, and an
                    // interval of (span − 1e-11) / 4.
                    row1.X_Axis_Min = System.Convert.ToDateTime(dv[0].Row[0]);
                    row1.X_Axis_Max = System.Convert.ToDateTime(dv[dv.Count-1].Row[0]);

                    // 横軸用の最小／最大
                    x0 = row1.X_Axis_Min.ToOADate();
                    x1 = row1.X_Axis_Max.ToOADate();
                    // 10分後時刻
                    dtAfter10 = row1.X_Axis_Min + new TimeSpan(0, 10, 0);
                    df2 = dtAfter10.ToOADate();

                    if (x0 >= x1 || df2 > x1)
                    {
                        row1.X_Axis_Max = dtAfter10;
                        x1 = row1.X_Axis_Max.ToOADate();
                    }

                    x0 = x1 - x0 - Form1.CHART_ADJ_C;
                    row1.X_Axis_Interval = x0 / 4;

                    row1.X_Axis_Title = "測定日時";
                    row1.X_Axis_Format = 0;
                    row1.X_Axis_Reserve1 = "";
                    row1.X_Axis_Reserve2 = "";
                    row1.X_Axis_Reserve3 = "";
                    row1.X_Axis_Reserve4 = "";
                    row1.X_Axis_Reserve5 = "";

                // The humidity limits are also stored in tenths. For example, ini values of 0 and
                // 1000 give 0 to 100 with a step of 10.
                row1.Y_Axis_Min = CIniFile.m_HumiMin;
                row1.Y_Axis_Min = row1.Y_Axis_Min / 10;

                row1.Y_Axis_Max = CIniFile.m_HumiMax;
                row1.Y_Axis_Max = row1.Y_Axis_Max / 10;

                row1.Y_Axis_Interval = (row1.Y_Axis_Max - row1.Y_Axis_Min) / 10;
                
                row1.Y_Axis_Title = "湿度[%]";
                row1.Y_Axis_Formtat = 0;

                row1.Y_Axis_Reserve1 = "";
                row1.Y_Axis_Reserve2 = "";
                row1.Y_Axis_Reserve3 = "";
                row1.Y_Axis_Reserve4 = "";
                row1.Y_Axis_Reserve5 = "";
                row1.EndEdit();

                // The single header row is registered as "DataSet1003".
                _ds.DataTable1003.Rows.Add(row1);

                _reportdatasource1 = new ReportDataSource();
                _reportdatasource1.Name = "DataSet1003";
                _reportdatasource1.Value = _ds.DataTable1003;
                reportViewer1.LocalReport.DataSources.Add(_reportdatasource1);

                // The loop is bounded by both SampleCounter and the filtered count, as in the
                // temperature chart.
                for (i = 0; i < _SampleCounter; i++)
                {
                    // 件数を超えたら抜ける
                    if (dv.Count == i)
                    {
                        break;
                    }

                    DataSet1.DataTable1003DRow row2 = _ds.DataTable1003D.NewDataTable1003DRow();

                    row2.BeginEdit();
                        row2.Line1_DataX = DateTime.Parse((String)dv[i].Row["DateTime"]);   // 測定日時
                        // Plots the Humi column of the filtered view, parsed back from its string
                        // form.
                        row2.Line1_DataY = double.Parse((String)dv[i].Row["Humi"]);         // 測定湿度

                        if (i == 0)
                        {
                            row2.Line2_DataX = row1.X_Axis_Min;
                        }
                        else
                        {
                            row2.Line2_DataX = row1.X_Axis_Max;
                        }
                        // The threshold lines again take the axis minimum on the first row and the
                        // axis maximum on the rest.
                        row2.Line2_DataY = m_Form1.m_Env_Read.ThresholdHumiHigh;   // H_High


                        if (i == 0)
                        {
                            row2.Line3_DataX = row1.X_Axis_Min;
                        }
                        else
                        {
                            row2.Line3_DataX = row1.X_Axis_Max;
                        }
                        row2.Line3_DataY = m_Form1.m_Env_Read.ThresholdHumiLow;      // H_LOW

                    row2.EndEdit();

                    _ds.DataTable1003D.Rows.Add(row2);
                }

                _reportdatasource1 = new ReportDataSource();
                // Registered under the name "DataSet1003D", which the RDLC binds its humidity
                // series to.
                _reportdatasource1.Name = "DataSet1003D";
                _reportdatasource1.Value = _ds.DataTable1003D;
                reportViewer1.LocalReport.DataSources.Add(_reportdatasource1);

            }
            catch (Exception ex)
            {
                ret = -1;
                m_LastErrorMessage = ex.Message;
                CLog.PutLine(CLog._ERROR_C, m_LastErrorMessage);
            }

            return ret;
        }

        //============================================================
        // 温度判定
        //============================================================
        private bool JudgeTemp(Double _data)
        {
            // Returns true when the value lies within the thresholds, with both limits included.
            // With a high of 30 and a low of 10, 30.0 and 10.0 give true, while 30.1 and 9.9 give
            // false. The reading table stores the result in its colour flags, where true marks a
            // normal reading.
            bool ret = true;

            // Both tests run, so if the low threshold is above the high one, every value is judged
            // false.
            if (_data > m_Form1.m_Env_Read.ThresholdTempHigh) ret = false;  // T_High 超え
            if (_data < m_Form1.m_Env_Read.ThresholdTempLow)  ret = false; // T_Low 未満

            return ret;
        }
        //============================================================
        // 湿度判定
        //============================================================
        private bool JudgeHumi(Double _data)
        {
            // Applies the same inclusive rule to humidity, using ThresholdHumiHigh and
            // ThresholdHumiLow.
            bool ret = true;

            if (_data > m_Form1.m_Env_Read.ThresholdHumiHigh) ret = false;  // H_High 超え
            if (_data < m_Form1.m_Env_Read.ThresholdHumiLow)  ret = false; // H_Low 未満

            return ret;
        }

        //============================================================
        // データテーブル1004
        //============================================================
        private int DataTable1004(Form1 _form1, bool _bSelPrint1, ref DataSet1 _ds)
        {
            int ret = 0;

            try
            {
                ReportDataSource _reportdatasource1;

                int i;
                int j;
                // Page layout: 4 columns of 34 rows, so one page holds 136 readings.
                int num_col = 4;                // 列数
                int num_item = 34;              // １列に並ぶ件数
                int num_per_page = num_item * num_col;// レポートへ1ページ転記する件数

                int mode;           // Mode：0=温度／湿度共通、1=温度、2：湿度
                // Index of the reading in column 1 of the current row; columns 2 to 4 read the
                // readings 34, 68 and 102 places further on.
                int idxCounter = 0;    // 最初の１列目の配列番号＝最終件数
                int _SampleCounter;
                
                int numPage;            // レポート印刷ページ数
                int numAmari;

                mode = _form1.m_Env_Read.Mode;
                _SampleCounter = _form1.m_Env_Read.SampleCounter;

                // 割り算
                numPage = _form1.m_Env_Read.SampleCounter / num_per_page;

                // ページあたりの余り件数
                numAmari = _form1.m_Env_Read.SampleCounter % num_per_page;

                // Full pages come first. For 300 samples, numPage = 300 / 136 = 2 and numAmari =
                // 300 % 136 = 28, so readings 0 to 271 fill two pages and 28 remain.
                for (i = 0; i < numPage; i++)
                {
                    // Row j of a page holds readings start+j, start+j+34, start+j+68 and
                    // start+j+102, so the readings run down each column before moving to the next.
                    for (j = 0; j < num_item; j++)
                    {
                        DataSet1.DataTable1004Row row1 = _ds.DataTable1004.NewDataTable1004Row();

                        row1.BeginEdit();

                        //------------------------------------------------
                        // 1列目のデータを配置
                        //------------------------------------------------
                        row1.測定日時Row1 = _form1.m_cMeasTempData[idxCounter].Time.ToString();
                        // Temp is shown with one decimal, so 23.46 prints as "23.5", while the
                        // colour flag comes from JudgeTemp applied to the unrounded value.
                        row1.温度Row1 = _form1.m_cMeasTempData[idxCounter].Temp.ToString("F1");
                        row1.温度カラーRow1 = JudgeTemp(_form1.m_cMeasTempData[idxCounter].Temp);

                        // 湿度あり
                        if (mode == 0)
                        {
                            // Humidity is filled only in mode 0. Other modes leave the cell empty
                            // and set its flag to normal, so no warning colour appears.
                            row1.湿度Row1 = _form1.m_cMeasTempData[idxCounter].Humi.ToString("F1");
                            row1.湿度カラーRow1 = JudgeHumi(_form1.m_cMeasTempData[idxCounter].Humi);
                        }
                        else
                        {
                            row1.湿度Row1 = "";     // 湿度なし
                            row1.湿度カラーRow1 = true;     // 正常にセットしておく
                        }

                        //------------------------------------------------
                        // 2列目のデータを配置
                        //------------------------------------------------
                        row1.測定日時Row2 = _form1.m_cMeasTempData[idxCounter + num_item].Time.ToString();
                        // Column 2 is the reading 34 places after column 1.
                        row1.温度Row2 = _form1.m_cMeasTempData[idxCounter + num_item].Temp.ToString("F1");
                        row1.温度カラーRow2 = JudgeTemp(_form1.m_cMeasTempData[idxCounter + num_item].Temp);

                        // 湿度あり
                        if (mode == 0)
                        {
                            row1.湿度Row2 = _form1.m_cMeasTempData[idxCounter + num_item].Humi.ToString("F1");
                            row1.湿度カラーRow2 = JudgeHumi(_form1.m_cMeasTempData[idxCounter + num_item].Humi);
                        }
                        else
                        {
                            row1.湿度Row2 = "";     // 湿度なし
                            row1.湿度カラーRow2 = true;     // 正常にセットしておく
                        }

                        //------------------------------------------------
                        // 3列目のデータを配置
                        //------------------------------------------------
                        row1.測定日時Row3 = _form1.m_cMeasTempData[idxCounter + (num_item * 2)].Time.ToString();
                        // Column 3 is the reading 68 places after column 1.
                        row1.温度Row3 = _form1.m_cMeasTempData[idxCounter + (num_item * 2)].Temp.ToString("F1");
                        row1.温度カラーRow3 = JudgeTemp(_form1.m_cMeasTempData[idxCounter + (num_item * 2)].Temp);


                        // 湿度あり
                        if (mode == 0)
                        {
                            row1.湿度Row3 = _form1.m_cMeasTempData[idxCounter + (num_item * 2)].Humi.ToString("F1");
                            row1.湿度カラーRow3 = JudgeHumi(_form1.m_cMeasTempData[idxCounter + (num_item * 2)].Humi);
                        }
                        else
                        {
                            row1.湿度Row3 = "";     // 湿度なし
                            row1.湿度カラーRow3 = true;     // 正常にセットしておく
                        }

                        //------------------------------------------------
                        // 4列目のデータを配置
                        //------------------------------------------------
                        row1.測定日時Row4 = _form1.m_cMeasTempData[idxCounter + (num_item * 3)].Time.ToString();
                        // Column 4 is the reading 102 places after column 1. On the last row of a
                        // page that is start + 33 + 102 = start + 135, the last of the page's 136
                        // readings.
                        row1.温度Row4 = _form1.m_cMeasTempData[idxCounter + (num_item * 3)].Temp.ToString("F1");
                        row1.温度カラーRow4 = JudgeTemp(_form1.m_cMeasTempData[idxCounter + (num_item * 3)].Temp);


                        // 湿度あり
                        if (mode == 0)
                        {
                            row1.湿度Row4 = _form1.m_cMeasTempData[idxCounter + (num_item * 3)].Humi.ToString("F1");
                            row1.湿度カラーRow4 = JudgeHumi(_form1.m_cMeasTempData[idxCounter + (num_item * 3)].Humi);
                        }
                        else
                        {
                            row1.湿度Row4 = "";     // 湿度なし
                            row1.湿度カラーRow4 = true;     // 正常にセットしておく
                        }

                        row1.EndEdit();

                        // After each row idxCounter moves on by one. After 34 rows it has advanced
                        // 34, and the step after the inner loop adds 102 more, so the next page
                        // starts 136 further on: at 136 after page one, and at 272 after page two.
                        _ds.DataTable1004.Rows.Add(row1);


                        //------------------------------------------------
                        // 次の測定データ
                        //------------------------------------------------
                        idxCounter++;
                    }

                    // 次の1行の先頭にセット
                    idxCounter = idxCounter + (num_item * 3);
                }

                //------------------------------------------------
                // ページあたりの余り件数
                //------------------------------------------------
                if (numAmari != 0)
                {
                    // j counts the readings already placed on the partial page, so the loop can
                    // stop once all numAmari of them are out.
                    j = 0;
                    for (i = 0; i < num_item; i++)
                    {
                        // Stops making rows once every leftover reading is placed. With 28
                        // leftovers all of them fit in column 1, so rows 0 to 27 are made and this
                        // check ends the loop at row 28.
                        if (numAmari <= j)
                        {
                            break;
                        }

                        DataSet1.DataTable1004Row row1 = _ds.DataTable1004.NewDataTable1004Row();
                        row1.BeginEdit();

                        //------------------------------------------------
                        // 1列目のデータを配置
                        //------------------------------------------------
                        int idx = idxCounter;
                        // Each column is filled only while its index is below SampleCounter.
                        // Otherwise its temperature and humidity cells are set blank and flagged
                        // normal, and its time cell is not assigned.
                        if (_SampleCounter > idxCounter)
                        {
                            j++;

                            row1.測定日時Row1 = _form1.m_cMeasTempData[idx].Time.ToString();
                            row1.温度Row1 = _form1.m_cMeasTempData[idx].Temp.ToString("F1");
                            row1.温度カラーRow1 = JudgeTemp(_form1.m_cMeasTempData[idx].Temp);

                            // 湿度あり
                            if (mode == 0)
                            {
                                row1.湿度Row1 = _form1.m_cMeasTempData[idx].Humi.ToString("F1");
                                row1.湿度カラーRow1 = JudgeHumi(_form1.m_cMeasTempData[idx].Humi);
                            }
                            else
                            {
                                row1.湿度Row1 = "";     // 湿度なし
                                row1.湿度カラーRow1 = true;     // 正常にセットしておく
                            }

                        }
                        else
                        {
                            row1.温度Row1 = "";
                            row1.湿度Row1 = "";
                            row1.温度カラーRow1 = true;
                            row1.湿度カラーRow1 = true;
                        }

                        //------------------------------------------------
                        // 2列目のデータを配置
                        //------------------------------------------------
                        idx = idxCounter + num_item;
                        // Worked case with 186 samples: one full page, idxCounter starts at 136
                        // and 50 remain. Column 1 holds readings 136 to 169 on all 34 rows, and
                        // column 2 holds 170 to 185 on rows 0 to 15, so j reaches 16 × 2 + 18 = 50
                        // by the last row.
                        if (_SampleCounter > idx)
                        {
                            j++;

                            row1.測定日時Row2 = _form1.m_cMeasTempData[idx].Time.ToString();
                            row1.温度Row2 = _form1.m_cMeasTempData[idx].Temp.ToString("F1");
                            row1.温度カラーRow2 = JudgeTemp(_form1.m_cMeasTempData[idx].Temp);
 
                            // 湿度あり
                            if (mode == 0)
                            {
                                row1.湿度Row2 = _form1.m_cMeasTempData[idx].Humi.ToString("F1");
                                row1.湿度カラーRow2 = JudgeHumi(_form1.m_cMeasTempData[idx].Humi);
                            }
                            else
                            {
                                row1.湿度Row2 = "";     // 湿度なし
                                row1.湿度カラーRow2 = true;     // 正常にセットしておく
                            }
                        }
                        else
                        {
                            row1.温度Row2 = "";
                            row1.湿度Row2 = "";
                            row1.温度カラーRow2 = true;
                            row1.湿度カラーRow2 = true;
                        }

                        //------------------------------------------------
                        // 3列目のデータを配置
                        //------------------------------------------------
                        idx = idxCounter + (num_item * 2);
                        // Column 3 gets a value only when more than 68 readings are left past
                        // idxCounter on that row, and column 4 only when more than 102 are left.
                        if (_SampleCounter > idx)
                        {
                            j++;

                            row1.測定日時Row3 = _form1.m_cMeasTempData[idx].Time.ToString();
                            row1.温度Row3 = _form1.m_cMeasTempData[idx].Temp.ToString("F1");
                            row1.温度カラーRow3 = JudgeTemp(_form1.m_cMeasTempData[idx].Temp);

                            // 湿度あり
                            if (mode == 0)
                            {
                                row1.湿度Row3 = _form1.m_cMeasTempData[idx].Humi.ToString("F1");
                                row1.湿度カラーRow3 = JudgeHumi(_form1.m_cMeasTempData[idx].Humi);
                            }
                            else
                            {
                                row1.湿度Row3 = "";     // 湿度なし
                                row1.湿度カラーRow3 = true;     // 正常にセットしておく
                            }
                        }
                        else
                        {
                            row1.温度Row3 = "";
                            row1.湿度Row3 = "";
                            row1.温度カラーRow3 = true;
                            row1.湿度カラーRow3 = true;
                        }

                        //------------------------------------------------
                        // 4列目のデータを配置
                        //------------------------------------------------
                        idx = idxCounter + (num_item * 3);
                        if (_SampleCounter > idx)
                        {
                            j++;

                            row1.測定日時Row4 = _form1.m_cMeasTempData[idx].Time.ToString();
                            row1.温度Row4 = _form1.m_cMeasTempData[idx].Temp.ToString("F1");
                            row1.温度カラーRow4 = JudgeTemp(_form1.m_cMeasTempData[idx].Temp);


                            // 湿度あり
                            if (mode == 0)
                            {
                                row1.湿度Row4 = _form1.m_cMeasTempData[idx].Humi.ToString("F1");
                                row1.湿度カラーRow4 = JudgeHumi(_form1.m_cMeasTempData[idx].Humi);
                            }
                            else
                            {
                                row1.湿度Row4 = "";     // 湿度なし
                                row1.湿度カラーRow4 = true;     // 正常にセットしておく
                            }
                        }
                        else
                        {
                            row1.温度Row4 = "";
                            row1.湿度Row4 = "";
                            row1.温度カラーRow4 = true;
                            row1.湿度カラーRow4 = true;
                        }

                        //------------------------------------------------
                        // 次の測定データ
                        //------------------------------------------------
                        idxCounter++;

                        // idxCounter rises once per row, since the partial page uses the same
                        // down-each-column layout as a full page.
                        row1.EndEdit();
                        _ds.DataTable1004.Rows.Add(row1);
                    }
                }

                // Registered even when the table has no rows. That happens only if SampleCounter
                // is 0, which Init never reaches because the temperature chart stage has already
                // returned -1.
                _reportdatasource1 = new ReportDataSource();
                _reportdatasource1.Name = "DataSet1004";
                _reportdatasource1.Value = _ds.DataTable1004;
                reportViewer1.LocalReport.DataSources.Add(_reportdatasource1);
            }
            catch (Exception ex)
            {
                ret = -1;
                m_LastErrorMessage = ex.Message;
                CLog.PutLine(CLog._ERROR_C, m_LastErrorMessage);
            }

            return ret;
        }


        //============================================================
        // PDF出力(レポート生成)
        //============================================================
        private void pDF出力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A nonzero result from ReportViewerToPdf is reported in a dialog owned by this
                // form. An exception is only logged, and no dialog is shown.
                if (m_Form1.ReportViewerToPdf(reportViewer1, this) != 0)
                {
                    m_Form1.MyMessageBox("ファイル作成に失敗", "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, this);
                }
            }
            catch (Exception ex)
            {
                m_LastErrorMessage = ex.Message;
                CLog.PutLine(CLog._ERROR_C, m_LastErrorMessage);
            }
            return;
        }
    }
}
