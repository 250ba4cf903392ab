/*
 * Builds the temperature histogram report shown in this window's ReportViewer, using values that
 * already sit on the owning Form1. On Load the window sets the title and page size, then Init
 * fills one DataSet2 through five builder methods in a fixed order: header, cover, summary rows,
 * histogram chart and paged range table. Each builder adds one row set and registers its table as
 * a named data source of the viewer's local report. The report is refreshed only when every
 * builder returns 0; otherwise a warning is shown and the window closes. Closing clears the data
 * sources, and the File menu passes the viewer to Form1 for PDF output.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace ThermoLeaf
{
    public partial class Form_Report2 : Form
    {
        /// <summary>
        /// Owning main form, and the only source of report data, page setup and PDF export; only
        /// the two-argument constructor sets it.
        /// </summary>
        private Form1 m_Form1 = null;

        /// <summary>
        /// Message of the most recent caught exception. Load resets it to "" and every catch block
        /// in this class overwrites it, so it holds only the last failure.
        /// </summary>
        public string m_LastErrorMessage;
        /// <summary>
        /// Becomes true only after RefreshReport has run without an exception, that is, after Init
        /// returned 0.
        /// </summary>
        public bool m_bRefreshReport = false;

        /// <summary>
        /// Title kept from the constructor, so that Load can apply it again after
        /// InitializeComponent has replaced the form text.
        /// </summary>
        private string m_TitleNameStr;


        /// <summary>
        /// Leaves m_Form1 null, so Load throws at the ReportViewerPageSet call; that exception is
        /// caught there and the window shows the warning and closes.
        /// </summary>
        public Form_Report2()
        {
            InitializeComponent();
        }

        public Form_Report2( Form1 _form1, string _TitleNameStr )
        {
            m_Form1 = _form1;
            // This assignment comes before InitializeComponent, which sets Text to "Form_Report2",
            // so the value does not last; Load assigns the title again.
            this.Text  = _TitleNameStr;
            m_TitleNameStr = _TitleNameStr;

            InitializeComponent();
        }

        //  終了前
        private void Form_Report2_FormClosing(  object sender, FormClosingEventArgs e )
        {
            // Removes every data source from the local report as the window closes. A failure is
            // only logged, and closing is never cancelled.
            try
            {
                reportViewer1.LocalReport.DataSources.Clear();
            }
             catch ( Exception ex )
            {
                CLog.PutLine( CLog._ERROR_C, ex.Message );
            }
        }

        //  起動時
        private void Form_Report2_Load(object sender, EventArgs e )
        {
            // Order matters here: title and display name, then page size through Form1, then Init
            // to add all data sources, and only after that RefreshReport, so the report is
            // rendered once with complete data.
            string ErrMsg;

            // Set before the try block, so the Init failure path and the exception path show the
            // same warning text.
            ErrMsg = "温度ヒストグラム・レポート起動に失敗しました。"; 
 
            try
            {
                // Cleared so that a message left from an earlier run is not read as a failure of
                // this load.
                m_LastErrorMessage = "";

                //  フォームタイトル設定
                this.Text = m_TitleNameStr;

                ////  レポート名設定
                reportViewer1.LocalReport.DisplayName = m_TitleNameStr;

                //  レポートのページサイズを設定 (%)
                m_Form1.ReportViewerPageSet(ref reportViewer1, "A4");

                //  初期化
                if (Init() != 0)
                {
                    // Init returns a nonzero step code and has already logged any exception, so
                    // here the user only gets the warning and the window closes.
                    MessageBox.Show( ErrMsg , "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    Close();
                    return;
                }
               

                // Every data source the embedded report needs has been added by now; rendering
                // before this point would show a report with missing datasets.
                reportViewer1.RefreshReport();
                m_bRefreshReport = true;
            }
            catch( Exception ex )
            {
                // Catches exceptions thrown outside Init, such as from ReportViewerPageSet or
                // RefreshReport, since Init catches its own.
                m_LastErrorMessage = ex.Message;
                CLog.PutLine( CLog._ERROR_C, m_LastErrorMessage );

                MessageBox.Show(ErrMsg, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
            }
         }

        //  初期化
        public int Init()
        {
            // Runs the five builders in report order and stops at the first failure. Return values
            // are 0 for success, 1 for header, 2 for cover, 3 for summary, 4 for histogram, 6 for
            // range table, and -1 for an exception thrown in Init itself. Data sources added
            // before a failing step stay registered, because nothing here removes them.
            int iRetc = 0;
       
            // Always true here, so the cover row is always marked visible and the condition-text
            // flag depends only on the ini setting.
            bool bSelPrint2 = true;


            try
            {
                // A single DataSet2 instance is shared by all builders; each fills its own typed
                // table and registers that table with the viewer.
                ThermoLeaf.Reports.DataSet2 ds = new ThermoLeaf.Reports.DataSet2();

                //////////////////////////////////////////////////////////////////////////////////////////////
                //
                //  ヘッダ
                //
                iRetc = DataTable2( m_Form1, ref ds );
                // The builders catch their own exceptions and return -1, so Init turns each
                // failure into the code of its step.
                if (iRetc!=0)  
                {
                    iRetc = 1;
                    return iRetc;
                }
                //////////////////////////////////////////////////////////////////////////////////////////////
                //
                // 表紙データ
                //
                //  2000
                //  
                iRetc = DataTable2000(m_Form1, bSelPrint2, ref ds );
                if (iRetc != 0)
                {
                    iRetc = 2;
                    return iRetc;
                }

                //////////////////////////////////////////////////////////////////////////////////////////////
                //
                // 温度履歴グラフ・データ
                //
                iRetc = DataTable2001(m_Form1, bSelPrint2, ref ds );
                if (iRetc != 0)
                {
                    iRetc = 3;
                    return iRetc;
                }

                //////////////////////////////////////////////////////////////////////////////////////////////
                //
                //  2002
                //  ヒストグラム
                //
                iRetc = DataTable2002(m_Form1, bSelPrint2, ref ds );
                if (iRetc != 0)
                {
                    iRetc = 4;
                    return iRetc;
                }
                //////////////////////////////////////////////////////////////////////////////////////////////
                //
                //  2003
                //  温度一覧表
                //
                iRetc = DataTable2003(m_Form1, bSelPrint2, ref ds);
                // Code 5 is skipped; the range table step reports 6.
                if (iRetc != 0)
                {
                    iRetc = 6;
                    return iRetc;
                }


            }
             catch ( Exception ex )
            {
                // Reached only when Init itself throws, for example while constructing the
                // DataSet2; builder exceptions never reach this point.
                iRetc = -1;
                m_LastErrorMessage = ex.Message;
                CLog.PutLine( CLog._ERROR_C, m_LastErrorMessage );
            }
 
            return iRetc;
        }

        private int DataTable2(Form1 _form1, ref ThermoLeaf.Reports.DataSet2 _ds )
        {
            // Adds exactly one header row, a single string from Form1's read settings, and
            // registers it as "DataSet2". Returns 0, or -1 after logging an exception.
            int iRetc = 0;

            try
            {
                //..........................................................................................
                //  ヘッダ
                //
                ThermoLeaf.Reports.DataSet2.DataTable2Row Row1 = _ds.DataTable2.NewDataTable2Row();
                Row1.BeginEdit();
                string str = "";

                // The fields are joined with four spaces into one string, so the report shows the
                // whole header as one text value.
                str = "ユーザーID：" + _form1.m_Env_Read.UserID + "    ";
                str = str + "シリアル番号：" + _form1.m_Env_Read.Serial + "    ";
                str = str + "番号：" + _form1.m_Env_Read.UsePlace.ToString() + "    ";
                // The "G" format includes seconds and "g" leaves them out, both in the current
                // culture; when SamplingSec is true the start time is shown to the second.
                if (_form1.m_Env_Read.SamplingSec == true)
                {
                    //  精密測定
                    str = str + "測定開始 日時：" + _form1.m_Env_Read.StartTime.ToString("G");
                }
                else
                {
                    //  標準測定
                    str = str + "測定開始 日時：" + _form1.m_Env_Read.StartTime.ToString("g");
                }
                Row1.ヘッダ文字 = str;

                //......................... 

                Row1.EndEdit();
                // The row must be added to the table before the table is handed to the viewer, or
                // the report would get an empty dataset.
                _ds.DataTable2.Rows.Add( Row1 );

                Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
                // The report looks up data by this name, which has to match a dataset name in the
                // embedded Report2.rdlc; a mismatch fails at render time, not here.
                reportDataSource2.Name = "DataSet2";
                reportDataSource2.Value = _ds.DataTable2;
                reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
             }
             catch ( Exception ex )
            {
                iRetc = -1;
                m_LastErrorMessage = ex.Message;
                CLog.PutLine( CLog._ERROR_C, m_LastErrorMessage );
            }
 
            return iRetc;
        }

        //  1. 
        private int DataTable2000(Form1 _form1, bool _bSelPrint2, ref ThermoLeaf.Reports.DataSet2 _ds )
        {
            // Adds one cover row from ini values, Form1 text boxes and read settings, then
            // registers it as "DataSet2000". Each field falls back to "" when its source is empty,
            // so the report shows blanks rather than missing values.
            int iRetc = 0;
          

            try
            {
                //............................................................................................
                //  表紙１
                //

                ThermoLeaf.Reports.DataSet2.DataTable2000Row Row2000 = _ds.DataTable2000.NewDataTable2000Row();
                Row2000.BeginEdit();

                //  タイトル
                if (string.IsNullOrEmpty(CIniFile.m_Title))
                {
                    // Without an ini title the common cover title stays blank.
                    Row2000.共通表紙タイトル = "";
                }
                else
                {
                    Row2000.共通表紙タイトル = CIniFile.m_Title;
                }

                //  コメント
                if (string.IsNullOrEmpty(CIniFile.m_Comment))
                {
                    Row2000.共通表紙コメント = "";
                }
                else
                {
                    Row2000.共通表紙コメント = _form1.textBox3151.Text;
                }

                //  機種名
                Row2000.LOGGER_XXX_XXX = "ThermoLeaf  温度 ヒストグラムレポート";

                //  期間
                if (string.IsNullOrEmpty(_form1.textBox1206.Text) && string.IsNullOrEmpty(_form1.textBox1207.Text))  //再生時間／測定時間
                {

                    // The period is blank only when both boxes are empty. If only one is filled,
                    // the "～" separator is still added, so a start of "A" with an empty end gives
                    // "A～".
                    Row2000.レポート期間 = "";
                }
                else
                {
                    Row2000.レポート期間 = _form1.textBox1206.Text + "～" + _form1.textBox1207.Text;
                }

                //  ユーザ名
                if (string.IsNullOrEmpty(_form1.m_Env_Read.UserID))
                {
                    Row2000.ユーザ名 = "";
                }
                else
                {
                    Row2000.ユーザ名 = _form1.m_Env_Read.UserID;
                }
                //  シリアル番号
                if (string.IsNullOrEmpty(_form1.m_Env_Read.Serial))
                {
                    Row2000.シリアル番号 = "";
                }
                else
                {
                    Row2000.シリアル番号 = _form1.m_Env_Read.Serial;
                }

                //  測定日時
                if (string.IsNullOrEmpty( _form1.textBox1206.Text ))
                {
                    Row2000.測定開始日時 = "";
                }
                else
                {
                    Row2000.測定開始日時 = _form1.textBox1206.Text;
                }
       
                //  番号
                if (string.IsNullOrEmpty(_form1.textBox1202.Text))
                {
                    Row2000.番号 = "";
                }
                else
                {
                    Row2000.番号 = _form1.textBox1202.Text;
                }
       
                //  タイトル
                if (string.IsNullOrEmpty(_form1.textBox1201.Text))
                {
                    Row2000.タイトル = "";
                }
                else
                {
                    Row2000.タイトル = _form1.textBox1201.Text;
                }
              
                //  メモ
                if (string.IsNullOrEmpty(_form1.textBox1203.Text))
                {
                    Row2000.メモ = "";
                }
                else
                {
                    Row2000.メモ = _form1.textBox1203.Text;
                }

                //  印刷用コメント
                if (string.IsNullOrEmpty(_form1.textBox1251.Text))
                {
                    Row2000.印刷用コメント = "";
                }
                else
                {
                    Row2000.印刷用コメント = _form1.textBox1251.Text;
                }

                // Visible follows the caller's flag. The measurement-condition text is shown only
                // when the flag is true and CIniFile.m_TextInfoPrint is exactly 1; any other
                // setting value hides it.
                Row2000.Visible = _bSelPrint2;
                if (_bSelPrint2 == false)
                {
                    Row2000.Visible_ThmReqString = _bSelPrint2;         // false
                }
                else
                {
                    //  温度測定条件
                    if (CIniFile.m_TextInfoPrint == 1)
                    {
                        Row2000.Visible_ThmReqString = true;
                    }
                    else
                    {
                        Row2000.Visible_ThmReqString = false;
                    }
                }
               
                //......................... 
                Row2000.EndEdit();
                _ds.DataTable2000.Rows.Add(Row2000);

                Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2000 = new Microsoft.Reporting.WinForms.ReportDataSource();
                reportDataSource2000.Name = "DataSet2000";
                reportDataSource2000.Value = _ds.DataTable2000;
                reportViewer1.LocalReport.DataSources.Add(reportDataSource2000);
            }
             catch ( Exception ex )
            {
                iRetc = -1;
                m_LastErrorMessage = ex.Message;
                CLog.PutLine( CLog._ERROR_C, m_LastErrorMessage );
            }

            return iRetc;
        }


        //  2. 温度履歴
        private int DataTable2001(Form1 _form1, bool _bSelPrint2, ref ThermoLeaf.Reports.DataSet2 _ds)
        {
            // Builds eight summary rows from fixed groups of Form1 controls and registers them as
            // "DataSet2001". Returns 0, or -1 after a logged exception.
            int idx;

            int iRetc = 0;

            try
            {
                //............................................................................................
                //
                //  温度履歴テーブルデータセット
                //

                //  3列表示
                System.Windows.Forms.Control[] Ctrl3 = new System.Windows.Forms.Control[3 * 8];

                // The 24-slot array is filled in groups of three per report row: label first, then
                // the two value boxes.
                idx = 0;

                //  1行目
                Ctrl3[idx++] = _form1.label39;
                Ctrl3[idx++] = _form1.textBox1350;
                Ctrl3[idx++] = _form1.textBox1358;
               
                //  2行目
                Ctrl3[idx++] = _form1.label48;
                Ctrl3[idx++] = _form1.textBox1351;
                Ctrl3[idx++] = _form1.textBox1359;
              
                //  3行目
                Ctrl3[idx++] = _form1.label49;
                Ctrl3[idx++] = _form1.textBox1352;
                Ctrl3[idx++] = _form1.textBox1360;
                
                //  4行目
                Ctrl3[idx++] = _form1.label50;
                Ctrl3[idx++] = _form1.textBox1353;
                Ctrl3[idx++] = _form1.textBox1361;
                
                //  5行目
                Ctrl3[idx++] = _form1.label51;
                Ctrl3[idx++] = _form1.textBox1354;
                Ctrl3[idx++] = _form1.textBox1362;
               
                //  6行目
                Ctrl3[idx++] = _form1.label52;
                Ctrl3[idx++] = _form1.textBox1355;
                Ctrl3[idx++] = _form1.textBox1363;
                
                //  7行目
                Ctrl3[idx++] = _form1.label53;
                Ctrl3[idx++] = _form1.textBox1356;
                Ctrl3[idx++] = _form1.textBox1364;
                
                //  8行目
                Ctrl3[idx++] = _form1.label54;
                Ctrl3[idx++] = _form1.textBox1357;
                Ctrl3[idx++] = _form1.textBox1365;
            

                // Steps by 3, so i always points at the label of a group: 0, 3, ..., 21 gives
                // eight rows.
                for (int i = 0; i < 3 * 8; i += 3)
                {
                    ThermoLeaf.Reports.DataSet2.DataTable2001Row Row2001 = _ds.DataTable2001.NewDataTable2001Row();
                    Row2001.BeginEdit();

                    // The label text becomes the item name and the next control's text the
                    // temperature value; empty text gives "".
                    if (string.IsNullOrEmpty( Ctrl3[i].Text ))
                    {
                        Row2001.項目 = "";
                    }
                    else
                    {
                        Row2001.項目 = Ctrl3[i].Text;
                    }
                   
                    //  温度データ
                    if (string.IsNullOrEmpty(Ctrl3[i + 1].Text))
                    {
                        Row2001.温度データ = "";
                    }
                    else
                    {
                        Row2001.温度データ = Ctrl3[i + 1].Text;
                    }
                  
                    //......................... 
                    Row2001.EndEdit();
                    _ds.DataTable2001.Rows.Add(Row2001);
                }

                Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2001 = new Microsoft.Reporting.WinForms.ReportDataSource();
                reportDataSource2001.Name = "DataSet2001";
                reportDataSource2001.Value = _ds.DataTable2001;
                reportViewer1.LocalReport.DataSources.Add(reportDataSource2001);

            }
             catch ( Exception ex )
            {
                iRetc = -1;
                m_LastErrorMessage = ex.Message;
                CLog.PutLine( CLog._ERROR_C, m_LastErrorMessage );
            }
            return iRetc;
        }


        //  3. 温度ヒストグラム
        private int DataTable2002(Form1 _form1, bool _bSelPrint2, ref ThermoLeaf.Reports.DataSet2 _ds)
        {
            // Builds one chart-settings row ("DataSet2002") and one point row per histogram bin
            // ("DataSet2002D"). Returns -1 when there are no bins, and also after a logged
            // exception; Init turns either case into code 4.
            int iRetc = 0;


            int i, j;

            try
            {
                j = _form1.m_cHistTempData.EffectiveDataCount;

                // With no effective bins it returns before any row or data source is added, so
                // Init stops and the range table is never built.
                if (j == 0)
                {
                    return -1;
                }


                //............................................................................................
                //
                //  温度ヒストグラムテーブルデータセット
                //


                ThermoLeaf.Reports.DataSet2.DataTable2002Row Row2002 = _ds.DataTable2002.NewDataTable2002Row();
                // The chart row holds only axis settings: X limits come from the ini minimum and
                // maximum divided by 10, and the X interval is a tenth of that span, giving ten
                // divisions.
                Row2002.BeginEdit();


                ////.....................................................  
                ////
                ////  そうへーだー 
                ////
                ////.....................................................   

                ////  グラフタイトル　なし
                Row2002.Chart_Title = "";

                ////...................... 
                ////
                ////   Ｘ軸 
                ////......................  
 
                ////  最低温度
                Row2002.X_Axis_Min = CIniFile.m_TempMin / 10;
 
                ////  最高温度
                Row2002.X_Axis_Max = CIniFile.m_TempMax / 10;

                ////  間隔
                //  10分割で計算
                Row2002.X_Axis_Interval = (Row2002.X_Axis_Max - Row2002.X_Axis_Min) / 10;

                ////  タイトル 
                Row2002.X_Axis_Title = "温度[℃]";

                ////  固定   
                Row2002.X_Axis_Format = 0;//追加
                // The fixed and reserve axis fields get constant values, so every column of the
                // typed row is set.
                Row2002.X_Axis_Reserve1 = "";
                Row2002.X_Axis_Reserve2 = "";
                Row2002.X_Axis_Reserve3 = "";
                Row2002.X_Axis_Reserve4 = "";
                Row2002.X_Axis_Reserve5 = "";

                ////...................... 
                ////
                ////  Ｙ軸
                ////......................   

                ////  最低
                Row2002.Y_Axis_Min = 0;

                ////  最高

                int iY = 0;
                // The Y maximum is the largest Count over the effective bins,
                // truncated to int when it is stored.
                for (i = 0; i < j; i++)
                {
                    if (_form1.m_cHistTempData.Count[i] > iY)
                    {
                        iY = (int)_form1.m_cHistTempData.Count[i];
                    }
    
                }

                //  1以上
                if (iY < 1)
                {
                    // A floor of 1 keeps the Y range from collapsing to 0..0 when every count is
                    // zero.
                    iY = 1;
                }

                Row2002.Y_Axis_Max = iY;

                ////  間隔
                if (iY < 10)
                {
                    // Below 10 the step is 1. From 10 up, integer division gives about ten steps:
                    // a maximum of 57 gives an interval of 5 and 10 gives 1.
                    Row2002.Y_Axis_Interval = 1;
                }
                else
                {
                    Row2002.Y_Axis_Interval = iY / 10;
                }

                ////  タイトル 
                Row2002.Y_Axis_Title = "温度度数";
                ////  固定 
                Row2002.Y_Axis_Formtat = 0;
                Row2002.Y_Axis_Reserve1 = "";
                Row2002.Y_Axis_Reserve2 = "";
                Row2002.Y_Axis_Reserve3 = "";
                Row2002.Y_Axis_Reserve4 = "";
                Row2002.Y_Axis_Reserve5 = "";

                //......................... 
                Row2002.EndEdit();
                // Only one settings row is ever added to DataTable2002.
                _ds.DataTable2002.Rows.Add(Row2002);

                Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2002 = new Microsoft.Reporting.WinForms.ReportDataSource();
                reportDataSource2002.Name = "DataSet2002";
                reportDataSource2002.Value = _ds.DataTable2002;
                reportViewer1.LocalReport.DataSources.Add(reportDataSource2002);


                //===============================================================================================================
                ////************************************************
                //// 折れ線グラフ （ヒストグラム
                ////************************************************

                for (i = 0; i < j; i++)
                {
                    ////.....................................................  
                    ////
                    ////  配列  
                    ////
                    ////.....................................................  
                    ThermoLeaf.Reports.DataSet2.DataTable2002DRow Row2002D = _ds.DataTable2002D.NewDataTable2002DRow();
                    Row2002D.BeginEdit();

                    // Each point pairs the bin value from Lower (the lower bound printed in the
                    // range table) with its Count.
                    Row2002D.Line1_DataX = _form1.m_cHistTempData.Lower[i];
                    Row2002D.Line1_DataY = _form1.m_cHistTempData.Count[i];


                    //......................... 
                    Row2002D.EndEdit();
                    _ds.DataTable2002D.Rows.Add(Row2002D);
                }

                // Registered after all points are added, under the name the chart reads its series
                // from.
                Microsoft.Reporting.WinForms.ReportDataSource reportDataSourceD = new Microsoft.Reporting.WinForms.ReportDataSource();
                reportDataSourceD.Name = "DataSet2002D";
                reportDataSourceD.Value = _ds.DataTable2002D;
                reportViewer1.LocalReport.DataSources.Add(reportDataSourceD);
            
            }
             catch ( Exception ex )
            {
                iRetc = -1;
                m_LastErrorMessage = ex.Message;
                CLog.PutLine( CLog._ERROR_C, m_LastErrorMessage );
            }
            return iRetc;
        }

        //  4. 温度一覧表
        private int DataTable2003(Form1 _form1, bool _bSelPrint2, ref ThermoLeaf.Reports.DataSet2 _ds)
        {
            // Lays out the bins as a table with 4 columns and 34 rows per page. Down each page the
            // bins run down column 1 first, then columns 2, 3 and 4, so report row j of a page
            // holds bins base+j, base+34, base+68 and base+102. Registers the rows as
            // "DataSet2003"; returns 0, or -1 after a logged exception.
            int iRetc = 0;

            try
            {
                //............................................................................................
                //
                //  温度一覧表テーブルデータセット
                //
                int i;
                int j;
                int k;

                int iItemCount1 = 4;                //  1ページの横列
                int iItemCount2 = 34;               //  1ページの縦列
                // 136 bins fill one complete page.
                int iItemCount = iItemCount2 * iItemCount1; //  1ページ最大表示数

                int iRow = 0;

                int iCount = _form1.m_cHistTempData.EffectiveDataCount;
                // Example: 300 bins gives Q = 2 full pages (bins 0 to 271) and R = 28 left over.
                // With zero bins both are 0, no rows are added, and only the empty table is
                // registered.
                int Q = iCount / iItemCount;					///データ数を１ページの表示数で割り算
                int R = iCount % iItemCount;					///データ数を１ページの表示数で割り算

                for (i = 0; i < Q; i++)						//ページ数
                {
                    for (j = 0; j < iItemCount2; j++)			//行数分回す
                    {
                        ThermoLeaf.Reports.DataSet2.DataTable2003Row Row2003 = _ds.DataTable2003.NewDataTable2003Row();
                        Row2003.BeginEdit();

                        //  1行目
                        k = iRow;
                 
                        // k picks the bin for this column; on full pages all four indexes are
                        // below Q×136, so no bounds check is needed.
                        Row2003.範囲Row1 = _form1.m_cHistTempData.Lower[k].ToString("F1") + " ～ " + _form1.m_cHistTempData.Upper[k].ToString("F1");
                        Row2003.出現回数Row1 = _form1.m_cHistTempData.Count[k].ToString();
                       
                        //  2行目
                        k = (iRow + iItemCount2);
                        
                        Row2003.範囲Row2 = _form1.m_cHistTempData.Lower[k].ToString("F1") + " ～ " + _form1.m_cHistTempData.Upper[k].ToString("F1");
                        Row2003.出現回数Row2 = _form1.m_cHistTempData.Count[k].ToString();
                      
                        //  3行目
                        k = (iRow + (iItemCount2 * 2));
                        
                        Row2003.範囲Row3 = _form1.m_cHistTempData.Lower[k].ToString("F1") + " ～ " + _form1.m_cHistTempData.Upper[k].ToString("F1");
                        Row2003.出現回数Row3 = _form1.m_cHistTempData.Count[k].ToString();
                      
                        //  4行目
                        k = (iRow + (iItemCount2 * 3));
                        
                        Row2003.範囲Row4 = _form1.m_cHistTempData.Lower[k].ToString("F1") + " ～ " + _form1.m_cHistTempData.Upper[k].ToString("F1");
                        Row2003.出現回数Row4 = _form1.m_cHistTempData.Count[k].ToString();
                
                        //......................... 
                        Row2003.EndEdit();
                        _ds.DataTable2003.Rows.Add(Row2003);

                        iRow++;
                    }//end of for  (j = 0; j < iItemCount2; j++)

                    // After 34 rows iRow has moved 34 past the page base. Adding 102 more puts it
                    // at the next page base, 136 further on.
                    iRow += (iItemCount2 * 3);
                }//endof  for (i = 0; i < Q; i++)

                //  残っている場合
                if (R != 0)
                {
                  
                    //  残っている行数
                    j = 0;

                    // The last page uses the same column-down layout, up to 34 rows, and fills a
                    // cell only when its bin index is below iCount. Example: 200 bins leave R = 64
                    // from base 136; rows 0 to 29 fill columns 1 and 2, and rows 30 to 33 fill
                    // column 1 only.
                    for (i = 0; i < iItemCount2; i++)
                    {
                        // j counts the cells filled so far. The loop stops only once all R
                        // leftover bins have been placed, and it never stops before a row that
                        // still has bins.
                        if (R<=j)
                        {
                            break;
                        }

                        //........................................
                        ThermoLeaf.Reports.DataSet2.DataTable2003Row Row2003 = _ds.DataTable2003.NewDataTable2003Row();
                        Row2003.BeginEdit();

                        // Cells past the last bin get "" in both range and count, so the page
                        // shows blanks instead of failing on an index out of range.
                        if (iCount > iRow)
                        {
                            j++;
                            k = iRow;
                           
                            Row2003.範囲Row1 = _form1.m_cHistTempData.Lower[k].ToString("F1") + " ～ " + _form1.m_cHistTempData.Upper[k].ToString("F1");
                            Row2003.出現回数Row1 = _form1.m_cHistTempData.Count[k].ToString();
                         
                        }
                        else
                        {
                            Row2003.範囲Row1 = "";
                            Row2003.出現回数Row1 = "";
                        }

                        if (iCount > iRow + iItemCount2)
                        {
                            j++;
                            k = (iRow + iItemCount2);
                            
                            Row2003.範囲Row2 = _form1.m_cHistTempData.Lower[k].ToString("F1") + " ～ " + _form1.m_cHistTempData.Upper[k].ToString("F1");
                            Row2003.出現回数Row2 = _form1.m_cHistTempData.Count[k].ToString();
                        }
                        else
                        {
                            Row2003.範囲Row2 = "";
                            Row2003.出現回数Row2 = "";
                        }

                        if (iCount > iRow + iItemCount2 * 2)
                        {
                            j++;
                            k = (iRow + iItemCount2 * 2);
                            
                            Row2003.範囲Row3 = _form1.m_cHistTempData.Lower[k].ToString("F1") + " ～ " + _form1.m_cHistTempData.Upper[k].ToString("F1");
                            Row2003.出現回数Row3 = _form1.m_cHistTempData.Count[k].ToString();
                        }
                        else
                        {
                            Row2003.範囲Row3 = "";
                            Row2003.出現回数Row3 = "";
                        }

                        if (iCount > iRow + iItemCount2 * 3)
                        {
                            j++;
                            k = (iRow + iItemCount2 * 3);
                           
                            Row2003.範囲Row4 = _form1.m_cHistTempData.Lower[k].ToString("F1") + " ～ " + _form1.m_cHistTempData.Upper[k].ToString("F1");
                            Row2003.出現回数Row4 = _form1.m_cHistTempData.Count[k].ToString();
                             
                        }
                        else
                        {
                            Row2003.範囲Row4 = "";
                            Row2003.出現回数Row4 = "";
                        }

                        // iRow moves on once per report row, whichever cells were filled.
                        iRow++;

                        //......................... 
                        Row2003.EndEdit();
                        _ds.DataTable2003.Rows.Add(Row2003);

                    }//end of for (i = 0; i < iItemCount2; i++)

                }//endof  if (R != 0)

                // Registered under "DataSet2003", the name the report's range table expects.
                Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2003 = new Microsoft.Reporting.WinForms.ReportDataSource();
                reportDataSource2003.Name = "DataSet2003";
                reportDataSource2003.Value = _ds.DataTable2003;
                reportViewer1.LocalReport.DataSources.Add(reportDataSource2003);
            }
             catch ( Exception ex )
            {
                iRetc = -1;
                m_LastErrorMessage = ex.Message;
                CLog.PutLine( CLog._ERROR_C, m_LastErrorMessage );
            }
            return iRetc;
        }

        //  PDF出力
        private void pDF出力PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hands the viewer and this window to Form1 for the PDF step. A nonzero result shows a
            // failure message owned by this window; an exception is only logged, with no message
            // shown.
            try
            {  
                    if (m_Form1.ReportViewerToPdf( this.reportViewer1, this ) != 0)
                    {
                        m_Form1.MyMessageBox("ファイル作成に失敗", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning, this);

                        return;
                    }
            }
            catch ( Exception ex )
            {
                m_LastErrorMessage = ex.Message;
                CLog.PutLine( CLog._ERROR_C, m_LastErrorMessage );
            }
        }
    }
}
