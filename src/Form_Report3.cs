/*
 * Builds the humidity histogram report, as Form_Report2 builds the temperature one, from the
 * humidity side of the owning Form1: m_cHistHumiData, the humidity column of the statistics and
 * CIniFile.m_HumiMin/m_HumiMax. On Load the window sets the title and page size, then Init fills
 * one DataSet3 through five builders in a fixed order (header, cover, summary rows, histogram
 * chart, paged range table), each registering its table as a data source of the viewer. The report
 * is refreshed only when every builder returns 0; otherwise a warning is shown and the window
 * closes. The File menu passes the viewer to Form1 for PDF output.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ThermoLeaf.Reports;

namespace ThermoLeaf
{
    // 湿度ヒストグラム・レポート
    public class Form_Report3 : Form
    {
        private Form1 m_Form1 = null;

        public string m_LastErrorMessage;
        public bool m_bRefreshReport = false;

        private string m_TitleNameStr;

        private ReportViewer reportViewer1 = new ReportViewer();

        public Form_Report3(Form1 _form1, string _TitleNameStr)
        {
            m_Form1 = _form1;
            m_TitleNameStr = _TitleNameStr;

            MenuStrip menuStrip1 = new MenuStrip();
            ToolStripMenuItem ファイルFToolStripMenuItem = new ToolStripMenuItem("ファイル(&F)");
            ファイルFToolStripMenuItem.DropDownItems.Add("PDF出力(&P)", null, pDF出力PToolStripMenuItem_Click);
            menuStrip1.Items.Add(ファイルFToolStripMenuItem);

            reportViewer1.Dock = DockStyle.Fill;
            reportViewer1.LocalReport.ReportEmbeddedResource = "ThermoLeaf.Reports.Report3.rdlc";
            reportViewer1.ShowExportButton = false;
            reportViewer1.ShowStopButton = false;

            Controls.Add(reportViewer1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            ClientSize = new Size(1024, 693);
            Font = new Font("メイリオ", 9F);
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += Form_Report3_FormClosing;
            Load += Form_Report3_Load;
        }

        //  終了前
        private void Form_Report3_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                reportViewer1.LocalReport.DataSources.Clear();
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
            }
        }

        //  起動時
        private void Form_Report3_Load(object sender, EventArgs e)
        {
            string ErrMsg = "湿度ヒストグラム・レポート起動に失敗しました。";

            try
            {
                m_LastErrorMessage = "";

                //  フォームタイトル設定
                this.Text = m_TitleNameStr;

                //  レポート名設定
                reportViewer1.LocalReport.DisplayName = m_TitleNameStr;

                //  レポートのページサイズを設定 (%)
                m_Form1.ReportViewerPageSet(ref reportViewer1, "A4");

                //  初期化
                if (Init() != 0)
                {
                    MessageBox.Show(ErrMsg, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Close();
                    return;
                }

                reportViewer1.RefreshReport();
                m_bRefreshReport = true;
            }
            catch (Exception ex)
            {
                m_LastErrorMessage = ex.Message;
                CLog.PutLine(CLog._ERROR_C, m_LastErrorMessage);

                MessageBox.Show(ErrMsg, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
            }
        }

        //  初期化 (0:正常 1:ヘッダ 2:表紙 3:湿度履歴 4:ヒストグラム 6:一覧表 -1:例外)
        public int Init()
        {
            bool bSelPrint3 = true;

            try
            {
                DataSet3 ds = new DataSet3();

                if (DataTable3(m_Form1, ds) != 0) { return 1; }
                if (DataTable3000(m_Form1, bSelPrint3, ds) != 0) { return 2; }
                if (DataTable3001(m_Form1, ds) != 0) { return 3; }
                if (DataTable3002(m_Form1, ds) != 0) { return 4; }
                if (DataTable3003(m_Form1, ds) != 0) { return 6; }
            }
            catch (Exception ex)
            {
                m_LastErrorMessage = ex.Message;
                CLog.PutLine(CLog._ERROR_C, m_LastErrorMessage);
                return -1;
            }
            return 0;
        }

        //  データソース登録
        private void AddDataSource(string _Name, DataTable _Table)
        {
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource { Name = _Name, Value = _Table });
        }

        //  例外を記録して -1
        private int Failed(Exception _ex)
        {
            m_LastErrorMessage = _ex.Message;
            CLog.PutLine(CLog._ERROR_C, m_LastErrorMessage);
            return -1;
        }

        //  ヘッダ
        private int DataTable3(Form1 _form1, DataSet3 _ds)
        {
            try
            {
                QUARERALoggerV2.C_EnvironmentType env = _form1.m_Env_Read;
                string str = "ユーザーID：" + env.UserID + "    ";
                str = str + "シリアル番号：" + env.Serial + "    ";
                str = str + "番号：" + env.UsePlace.ToString() + "    ";
                //  精密測定 / 標準測定
                str = str + "測定開始 日時：" + env.StartTime.ToString(env.SamplingSec ? "G" : "g");

                _ds.DataTable3.AddDataTable3Row(str);
                AddDataSource("DataSet3", _ds.DataTable3);
            }
            catch (Exception ex)
            {
                return Failed(ex);
            }
            return 0;
        }

        //  1. 表紙
        private int DataTable3000(Form1 _form1, bool _bSelPrint3, DataSet3 _ds)
        {
            try
            {
                DataSet3.DataTable3000Row Row3000 = _ds.DataTable3000.NewDataTable3000Row();

                Row3000.共通表紙タイトル = CIniFile.m_Title ?? "";
                Row3000.共通表紙コメント = string.IsNullOrEmpty(CIniFile.m_Comment) ? "" : _form1.textBox3151.Text;
                Row3000.LOGGER_XXX_XXX = "ThermoLeaf  湿度 ヒストグラムレポート";
                //  期間 (再生時間／測定時間)
                Row3000.レポート期間 = string.IsNullOrEmpty(_form1.textBox1206.Text) && string.IsNullOrEmpty(_form1.textBox1207.Text)
                    ? "" : _form1.textBox1206.Text + "～" + _form1.textBox1207.Text;
                Row3000.ユーザ名 = _form1.m_Env_Read.UserID ?? "";
                Row3000.シリアル番号 = _form1.m_Env_Read.Serial ?? "";
                Row3000.測定開始日時 = _form1.textBox1206.Text;
                Row3000.番号 = _form1.textBox1202.Text;
                Row3000.タイトル = _form1.textBox1201.Text;
                Row3000.メモ = _form1.textBox1203.Text;
                Row3000.印刷用コメント = _form1.textBox1251.Text;
                //  湿度測定条件
                Row3000.Visible = _bSelPrint3;
                Row3000.Visible_ThmReqString = _bSelPrint3 && CIniFile.m_TextInfoPrint == 1;

                _ds.DataTable3000.Rows.Add(Row3000);
                AddDataSource("DataSet3000", _ds.DataTable3000);
            }
            catch (Exception ex)
            {
                return Failed(ex);
            }
            return 0;
        }

        //  2. 湿度履歴 (結果表示の湿度の列)
        private int DataTable3001(Form1 _form1, DataSet3 _ds)
        {
            try
            {
                Control[] Ctrl2 =
                {
                    _form1.label39, _form1.textBox1358,
                    _form1.label48, _form1.textBox1359,
                    _form1.label49, _form1.textBox1360,
                    _form1.label50, _form1.textBox1361,
                    _form1.label51, _form1.textBox1362,
                    _form1.label52, _form1.textBox1363,
                    _form1.label53, _form1.textBox1364,
                    _form1.label54, _form1.textBox1365,
                };

                for (int i = 0; i < Ctrl2.Length; i += 2)
                {
                    _ds.DataTable3001.AddDataTable3001Row(Ctrl2[i].Text, Ctrl2[i + 1].Text);
                }
                AddDataSource("DataSet3001", _ds.DataTable3001);
            }
            catch (Exception ex)
            {
                return Failed(ex);
            }
            return 0;
        }

        //  3. 湿度ヒストグラム
        private int DataTable3002(Form1 _form1, DataSet3 _ds)
        {
            try
            {
                QUARERALoggerV2.C_HistHumiData hist = _form1.m_cHistHumiData;
                int j = hist.EffectiveDataCount;

                //  ビンなし
                if (j == 0)
                {
                    return -1;
                }

                DataSet3.DataTable3002Row Row3002 = _ds.DataTable3002.NewDataTable3002Row();

                //  グラフタイトル　なし
                Row3002.Chart_Title = "";

                //  Ｘ軸 (最低湿度, 最高湿度, 10分割の間隔)
                Row3002.X_Axis_Min = CIniFile.m_HumiMin / 10;
                Row3002.X_Axis_Max = CIniFile.m_HumiMax / 10;
                Row3002.X_Axis_Interval = (Row3002.X_Axis_Max - Row3002.X_Axis_Min) / 10;
                Row3002.X_Axis_Title = "湿度[%]";
                Row3002.X_Axis_Format = 0;
                Row3002.X_Axis_Reserve1 = Row3002.X_Axis_Reserve2 = Row3002.X_Axis_Reserve3 = Row3002.X_Axis_Reserve4 = Row3002.X_Axis_Reserve5 = "";

                //  Ｙ軸 (最大度数, 1以上)
                int iY = 1;
                for (int i = 0; i < j; i++)
                {
                    iY = Math.Max(iY, (int)hist.Count[i]);
                }
                Row3002.Y_Axis_Min = 0;
                Row3002.Y_Axis_Max = iY;
                Row3002.Y_Axis_Interval = iY < 10 ? 1 : iY / 10;
                Row3002.Y_Axis_Title = "湿度度数";
                Row3002.Y_Axis_Formtat = 0;
                Row3002.Y_Axis_Reserve1 = Row3002.Y_Axis_Reserve2 = Row3002.Y_Axis_Reserve3 = Row3002.Y_Axis_Reserve4 = Row3002.Y_Axis_Reserve5 = "";

                _ds.DataTable3002.Rows.Add(Row3002);
                AddDataSource("DataSet3002", _ds.DataTable3002);

                //  折れ線グラフ （ヒストグラム
                for (int i = 0; i < j; i++)
                {
                    _ds.DataTable3002D.AddDataTable3002DRow(hist.Lower[i], hist.Count[i]);
                }
                AddDataSource("DataSet3002D", _ds.DataTable3002D);
            }
            catch (Exception ex)
            {
                return Failed(ex);
            }
            return 0;
        }

        //  4. 湿度一覧表 (1ページ 4列 × 34行、列ごとに上から下へ)
        private int DataTable3003(Form1 _form1, DataSet3 _ds)
        {
            try
            {
                QUARERALoggerV2.C_HistHumiData hist = _form1.m_cHistHumiData;
                int iItemCount1 = 4;                        //  1ページの横列
                int iItemCount2 = 34;                       //  1ページの縦列
                int iCount = hist.EffectiveDataCount;

                for (int iPage = 0; iPage < iCount; iPage += iItemCount1 * iItemCount2)
                {
                    for (int iRow = iPage; iRow < iPage + iItemCount2 && iRow < iCount; iRow++)
                    {
                        DataSet3.DataTable3003Row Row3003 = _ds.DataTable3003.NewDataTable3003Row();
                        for (int c = 0; c < iItemCount1; c++)
                        {
                            int k = iRow + iItemCount2 * c;
                            bool bData = k < iCount;
                            Row3003["範囲Row" + (c + 1)] = bData ? hist.Lower[k].ToString("F1") + " ～ " + hist.Upper[k].ToString("F1") : "";
                            Row3003["出現回数Row" + (c + 1)] = bData ? hist.Count[k].ToString() : "";
                        }
                        _ds.DataTable3003.Rows.Add(Row3003);
                    }
                }
                AddDataSource("DataSet3003", _ds.DataTable3003);
            }
            catch (Exception ex)
            {
                return Failed(ex);
            }
            return 0;
        }

        //  PDF出力
        private void pDF出力PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_Form1.ReportViewerToPdf(this.reportViewer1, this) != 0)
                {
                    m_Form1.MyMessageBox("ファイル作成に失敗", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning, this);
                }
            }
            catch (Exception ex)
            {
                m_LastErrorMessage = ex.Message;
                CLog.PutLine(CLog._ERROR_C, m_LastErrorMessage);
            }
        }
    }
}
