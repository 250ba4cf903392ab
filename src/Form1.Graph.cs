/*
 * Builds the measurement views on the form: chart1000 shows temperature and humidity over time
 * with shaded threshold bands, chart1001 and chart1002 show temperature and humidity histograms,
 * and two mouse handlers track drags and redraw on right click. Draw_Temp, Draw_Humi and
 * Draw_TempHumi size chart1000, call Draw_Chart1 with a kind, store Y limits from CIniFile in
 * m_Chart1000MinY_db and m_Chart1000MaxY_db, then call chart1000_SetMaxMin. chart1000_SetMaxMin
 * uses GetStartDate and TruncSec to pick the X window and depends on the series order Draw_Chart1
 * creates. The mouse handlers share m_GraphIsDown, m_PosStart and m_PosEnd, and right click reuses
 * the stored Y limits. The methods catch exceptions and log them through CLog.PutLine instead of
 * rethrowing.
 */
using System;
using System.Drawing;
using System.IO.Pipes;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ThermoLeaf
{
    public partial class Form1 : Form
    {
        #region グラフ描画

        /*
        * 関 数 名 : Draw_TempHumi
        * 機能概要 : グラフを描画する
        * 引    数 : なし
        * 戻 り 値 : なし
        */
        void Draw_TempHumi()
        {
            // Kind 0x01 makes Draw_Chart1 plot both lines and both threshold bands, so the Y
            // limits below must cover temperature and humidity together.
            try
            {
                // グラフ位置
                chart1000.Location = new Point(4, 4);
                // グラフサイズ
                chart1000.Size = new Size(1250, 430);

                // グラフ描画
                Draw_Chart1(0x01);

                // 最小値
                if (CIniFile.m_TempMin > CIniFile.m_HumiMin)
                {
                    // Taken when the humidity minimum is the smaller of the two, so the shared
                    // axis starts low enough for both lines.
                    m_Chart1000MinY_db = CIniFile.m_HumiMin / 10;
                }
                else
                {
                    // Example: TempMin -100 and HumiMin 0 fail the test above, so the lower Y
                    // limit becomes -100 / 10 = -10.0.
                    m_Chart1000MinY_db = (double)CIniFile.m_TempMin / 10;
                }

                // 最大値
                if (CIniFile.m_TempMax < CIniFile.m_HumiMax)
                {
                    // Mirror of the minimum: the larger configured maximum sets the upper limit,
                    // e.g. TempMax 500 and HumiMax 1000 give 100. Both limits stay in the fields
                    // so a right-click redraw can apply them again.
                    m_Chart1000MaxY_db = CIniFile.m_HumiMax / 10;
                }
                else
                {
                    m_Chart1000MaxY_db = (double)CIniFile.m_TempMax / 10;
                }
                // グラフの最大値最小値を描画
                chart1000_SetMaxMin(0, 0, -1, m_Chart1000MinY_db, m_Chart1000MaxY_db);
            }
            catch (Exception ex)
            {
                // Drawing or axis errors are logged and not rethrown, so the chart keeps whatever
                // state it reached before the failure.
                CLog.PutLine(CLog._ERROR_C, ex.Message);
            }
        }

        /// <summary>
        /// Temperature-only view: kind 0x00 plots the temperature line and band, and the Y range is
        /// the temperature limits divided by 10. SetMaxMin gets kind 4, and 4 % 3 = 1 makes it size
        /// the X axis from series 0, the temperature line.
        /// </summary>
        void Draw_Temp()
        {
            try
            {
                // グラフ位置
                chart1000.Location = new Point(4, 4);
                // グラフサイズ
                chart1000.Size = new Size(1250, 430);

                // グラフ描画
                Draw_Chart1(0x00);

                // 最小値
                m_Chart1000MinY_db = (double)CIniFile.m_TempMin / 10;

                // 最大値
                m_Chart1000MaxY_db = (double)CIniFile.m_TempMax / 10;

                // グラフの最大値最小値を描画
                chart1000_SetMaxMin(4, 0, -1, m_Chart1000MinY_db, m_Chart1000MaxY_db);
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
            }
        }

        /// <summary>
        /// Humidity-only view: kind 0x02 plots the humidity line and band, and SetMaxMin gets kind
        /// 5, where 5 % 3 = 2 makes it read the X extent from series 1, the humidity line.
        /// </summary>
        void Draw_Humi()
        {
            try
            {
                // グラフ位置
                chart1000.Location = new Point(4, 4);
                // グラフサイズ
                chart1000.Size = new Size(1250, 430);

                // グラフ描画
                Draw_Chart1(0x02);

                // 最小値
                m_Chart1000MinY_db = (double)CIniFile.m_HumiMin / 10;

                // 最大値
                m_Chart1000MaxY_db = (double)CIniFile.m_HumiMax / 10;

                // グラフの最大値最小値を描画
                chart1000_SetMaxMin(5, 0, -1, m_Chart1000MinY_db, m_Chart1000MaxY_db);
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
            }
        }
        /*
        * 関 数 名 : Draw_Chart1
        * 機能概要 : chart1の描画
        * 引    数 : _kind  0:温度 1:温度湿度 2:湿度
        * 戻 り 値 : なし
        */
        void Draw_Chart1(int _kind)
        {
            // Kinds 0 and 3 draw temperature, 1 and 4 both, 2 and 5 humidity, and each pair is
            // tested together throughout. Series are added in a fixed order, temperature at index
            // 0 and humidity at index 1, which chart1000_SetMaxMin and GetStartDate rely on when
            // they address series by index.
            try
            {
                int iTotalnum;
                int DataPos;
                int iNum = 0;

                // Clearing makes each call a full rebuild; the band code below writes Points[0]
                // and Points[1] and needs the range series to start empty. Titles are cleared only
                // when series exist.
                if (chart1000.Series.Count != 0)
                {
                    // グラフの値クリア
                    chart1000.Series.Clear();
                    chart1000.Titles.Clear();
                }

                // グラフ用データを取得
                iTotalnum = m_Env_Read.SampleCounter;

                // Arrays are sized to the full sample count, but only the first iNum entries are
                // filled once skipped samples are left out.
                DateTime[] xDate = new DateTime[iTotalnum];
                double[] y1Val = new double[iTotalnum];
                double[] y2Val = new double[iTotalnum];

                for (DataPos = 0; DataPos < iTotalnum; DataPos++)
                {

                    // A sample is skipped only when humidity is 0 and either the time is unset or
                    // temperature is 0. Temp 0 with Humi 0 is skipped, while Temp 0 with Humi 55
                    // is kept and plotted with a temperature of 0.
                    if (
                            (m_cMeasTempData[DataPos].Time == DateTime.MinValue || m_cMeasTempData[DataPos].Temp == 0)
                        &&  (m_cMeasTempData[DataPos].Humi == 0)
                        )
                    {
                        continue;
                    }

                    // グラフ描画用の配列に格納
                    xDate[iNum] = m_cMeasTempData[DataPos].Time;
                    y1Val[iNum] = m_cMeasTempData[DataPos].Temp;
                    y2Val[iNum] = m_cMeasTempData[DataPos].Humi;
                    // iNum counts kept samples, so kept data is packed at the front of the arrays
                    // in its original order.
                    iNum++;
                }

                //データが0件の場合は、
                if (iNum == 0)
                {
                    //グラフを表示しない
                    FormControlEnable(chart1000, false);
                    FormControlEnable(chart1001, false);
                    FormControlEnable(chart1002, false);
                    // Returning here leaves chart1000 with no series and all three charts
                    // disabled.
                    return;
                }

                string strSeriesName1 = "温度";
                string strSeriesName2 = "湿度";
                string strSeriesNameR1 = "Range1";   // 閾値描画用1
                string strSeriesNameR2 = "Range2";    // 閾値描画用2

                // Range1 and Range2 are Range series with two Y values per point, an upper and a
                // lower edge, used to shade the threshold bands behind the lines.
                chart1000.Series.Add(strSeriesName1);
                chart1000.Series.Add(strSeriesName2);
                chart1000.Series.Add(strSeriesNameR1);
                chart1000.Series.Add(strSeriesNameR2);

                chart1000.Series[strSeriesName1].ChartType = SeriesChartType.FastLine;
                chart1000.Series[strSeriesName2].ChartType = SeriesChartType.FastLine;
                chart1000.Series[strSeriesNameR1].ChartType = SeriesChartType.Range;
                chart1000.Series[strSeriesNameR2].ChartType = SeriesChartType.Range;

                chart1000.Series[strSeriesName1].XValueType = ChartValueType.DateTime;
                chart1000.Series[strSeriesName2].XValueType = ChartValueType.DateTime;
                chart1000.Series[strSeriesNameR1].XValueType = ChartValueType.DateTime;
                chart1000.Series[strSeriesNameR2].XValueType = ChartValueType.DateTime;

                chart1000.Series[strSeriesNameR1].YValuesPerPoint = 2;
                chart1000.Series[strSeriesNameR2].YValuesPerPoint = 2;

                // Only the temperature series gets an explicit LegendText; the legend is shown
                // just for the combined kinds.
                chart1000.Series[strSeriesName1].LegendText = strSeriesName1;

                //温湿度の場合はLegendを表示
                if (_kind == 4 || _kind == 1)
                {
                    chart1000.Series[strSeriesName1].IsVisibleInLegend = true;
                    chart1000.Series[strSeriesName2].IsVisibleInLegend = true;
                }
                else
                {
                    chart1000.Series[strSeriesName1].IsVisibleInLegend = false;
                    chart1000.Series[strSeriesName2].IsVisibleInLegend = false;
                }
                chart1000.Series[strSeriesNameR1].IsVisibleInLegend = false;
                chart1000.Series[strSeriesNameR2].IsVisibleInLegend = false;

                //線の太さ
                chart1000.Series[strSeriesName1].BorderWidth = 2;
                chart1000.Series[strSeriesName1].Color = Color.Blue;

                // In temperature-only kinds the humidity series gets no points, so this colour has
                // no visible effect; otherwise humidity is green against the blue temperature
                // line.
                if (_kind == 3 || _kind == 0)
                {
                    chart1000.Series[strSeriesName2].BorderWidth = 2;
                    chart1000.Series[strSeriesName2].Color = Color.Blue;
                }
                else
                {
                    chart1000.Series[strSeriesName2].BorderWidth = 2;
                    chart1000.Series[strSeriesName2].Color = Color.Green;
                }

                //閾値 幅
                chart1000.Series[strSeriesNameR1].BorderWidth = 1;
                chart1000.Series[strSeriesNameR1].BorderColor = Color.LightBlue;                        //範囲 枠線 色
                chart1000.Series[strSeriesNameR1].Color = Color.FromArgb(50, Color.LightBlue);          //範囲 中配色

                chart1000.Series[strSeriesNameR2].BorderWidth = 1;
                chart1000.Series[strSeriesNameR2].BorderColor = Color.LightGreen;                       //範囲 枠線 色
                chart1000.Series[strSeriesNameR2].Color = Color.FromArgb(50, Color.LightGreen);         //範囲 中配色

                chart1000.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dash;        // 破線
                chart1000.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;        // 破線
                chart1000.ChartAreas[0].AxisX.IsMarginVisible = false;
                chart1000.ChartAreas[0].AxisX.LabelStyle.Angle = 0;
                chart1000.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;                        // Y軸目盛線不要

                // A kind outside 0 to 5 matches no branch here or in the loop below, leaving the
                // chart without a title and without line points.
                if (_kind == 4 || _kind == 1)
                {
                    chart1000.Titles.Add("温度[℃] / 湿度[%] 測定");
                    chart1000.ChartAreas[0].AxisY.Title = strSeriesName1 + "/" + strSeriesName2;
                }
                else if (_kind == 3 || _kind == 0)
                {
                    chart1000.Titles.Add("温度[℃] 測定");
                    chart1000.ChartAreas[0].AxisY.Title = strSeriesName1;
                }
                else if (_kind == 5 || _kind == 2)
                {
                    chart1000.Titles.Add("湿度[%] 測定");
                    chart1000.ChartAreas[0].AxisY.Title = strSeriesName2;
                }

                chart1000.ChartAreas[0].AxisX.Title = "測定日時";

                // Each kept sample becomes one DataPoint per plotted series, with the DateTime as
                // X so the axis can format it as a date.
                for (int i = 0; i < iNum; i++)
                {
                    if (_kind == 4 || _kind == 1)
                    {
                        DataPoint Val1 = new DataPoint();
                        Val1.SetValueXY(xDate[i], y1Val[i]);
                        chart1000.Series[strSeriesName1].Points.Add(Val1);

                        DataPoint Val2 = new DataPoint();
                        Val2.SetValueXY(xDate[i], y2Val[i]);
                        chart1000.Series[strSeriesName2].Points.Add(Val2);
                    }

                    if (_kind == 3 || _kind == 0)
                    {
                        DataPoint Val1 = new DataPoint();
                        Val1.SetValueXY(xDate[i], y1Val[i]);
                        chart1000.Series[strSeriesName1].Points.Add(Val1);
                    }

                    if (_kind == 5 || _kind == 2)
                    {
                        DataPoint Val2 = new DataPoint();
                        Val2.SetValueXY(xDate[i], y2Val[i]);
                        chart1000.Series[strSeriesName2].Points.Add(Val2);
                    }
                }

                // Each band has two points, at the first and last kept sample times. AddXY stores
                // the high threshold as Y value 0, and the next line overwrites Y value 1 with the
                // low threshold, so the shading spans the whole plotted period. With a single kept
                // sample both points share one X.
                if (_kind == 4 || _kind == 1 || _kind == 3 || _kind == 0)
                {
                    chart1000.Series[strSeriesNameR1].Points.AddXY(xDate[0].ToOADate(), m_Env_Read.ThresholdTempHigh);
                    chart1000.Series[strSeriesNameR1].Points[0].YValues[1] = m_Env_Read.ThresholdTempLow;

                    chart1000.Series[strSeriesNameR1].Points.AddXY(xDate[iNum - 1].ToOADate(), m_Env_Read.ThresholdTempHigh);
                    chart1000.Series[strSeriesNameR1].Points[1].YValues[1] = m_Env_Read.ThresholdTempLow;
                }

                if (_kind == 4 || _kind == 1 || _kind == 5 || _kind == 2)
                {
                    chart1000.Series[strSeriesNameR2].Points.AddXY(xDate[0].ToOADate(), m_Env_Read.ThresholdHumiHigh);
                    chart1000.Series[strSeriesNameR2].Points[0].YValues[1] = m_Env_Read.ThresholdHumiLow;

                    chart1000.Series[strSeriesNameR2].Points.AddXY(xDate[iNum - 1].ToOADate(), m_Env_Read.ThresholdHumiHigh);
                    chart1000.Series[strSeriesNameR2].Points[1].YValues[1] = m_Env_Read.ThresholdHumiLow;
                }

                // X軸表示フォーマット
                chart1000.ChartAreas[0].AxisX.LabelStyle.Format = "yy/MM/dd HH:mm";

                // Y軸表示フォーマット
                chart1000.ChartAreas[0].AxisY.LabelStyle.Format = "F1";
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
            }
        }

        /*
        * 関 数 名 : Draw_Chart2
        * 機能概要 : chart2の描画
        * 引    数 : _kind 0:温度
        * 戻 り 値 : なし
        */
        void Draw_Chart2(int _kind)
        {
            // Builds a column histogram of temperature counts. Each bin is labelled with its Lower
            // value as a string, so the X axis is categorical and Interval 5 shows every fifth
            // label. sXLabels holds 300 labels, so a larger EffectiveDataCount throws inside the
            // try and is logged.
            try
            {
                int iNum, i;
                int iEffective = 0;
                int iMaxNum = 0;

                // グラフ用データを取得
                iNum = m_cHistTempData.EffectiveDataCount;

                // ラベル用の数値の配列作成
                string[] sXLabels = new string[300];
                for (i = 0; i < iNum; i++)
                {
                    sXLabels[i] = m_cHistTempData.Lower[i].ToString();
                }

                // One column per bin here; the humidity histogram adds one more.
                iEffective = iNum;

                string strSeriesName = "温度分布";
                chart1001.Series.Add(strSeriesName);
                chart1001.Series[strSeriesName].ChartType = SeriesChartType.Column;

                chart1001.Series[strSeriesName].LegendText = strSeriesName;
                chart1001.Series[strSeriesName].IsVisibleInLegend = false;
                chart1001.Series[strSeriesName].BorderWidth = 2;
                chart1001.Series[strSeriesName].Color = Color.Blue;
                
                chart1001.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dash;            // 破線
                chart1001.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;            // 破線
                chart1001.ChartAreas[0].AxisX.Interval = 5;                                             // X軸の表記などを指定
                chart1001.ChartAreas[0].AxisX.IsMarginVisible = false;
                chart1001.ChartAreas[0].AxisX.LabelStyle.Angle = 0;
                chart1001.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;                            // Y軸目盛線不要

                chart1001.Titles.Add("温度分布");
                chart1001.ChartAreas[0].AxisX.Title = "温度[℃]";
                chart1001.ChartAreas[0].AxisY.Title = "温度度数";

                for (i = 0; i < iEffective; i++)
                {
                    DataPoint Val1 = new DataPoint();
                    Val1.SetValueXY(sXLabels[i], (int)m_cHistTempData.Count[i]);
                    chart1001.Series[strSeriesName].Points.Add(Val1);

                    // 最大値を保存
                    if (iMaxNum < (int)m_cHistTempData.Count[i])
                    {
                        iMaxNum = (int)m_cHistTempData.Count[i];
                    }
                }
                // The Y maximum is the largest bin count found in the loop; if every count is 0 it
                // is set to 0.
                chart1001.ChartAreas[0].AxisY.Maximum = iMaxNum;
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
            }
        }

        /*
        * 関 数 名 : Draw_Chart3
        * 機能概要 : chart3の描画
        * 引    数 : _kind 0:湿度
        * 戻 り 値 : なし
        */
        void Draw_Chart3(int _kind)
        {
            // Same histogram layout as Draw_Chart2, but for humidity data, drawn green and with
            // every label shown (Interval 1).
            try
            {
                int iNum, i;
                int iEffective = 0;
                int iMaxNum = 0;

                // グラフ用データを取得
                iNum = m_cHistHumiData.EffectiveDataCount;

                // ラベル用の数値の配列作成
                string[] sXLabels = new string[300];
                for (i = 0; i < iNum; i++)
                {
                    sXLabels[i] = m_cHistHumiData.Lower[i].ToString();
                }
                // After the loop i equals iNum, so a final label "100" is appended. iEffective =
                // iNum + 1 then plots Count[iNum] as an extra column, so Count must hold one more
                // entry than EffectiveDataCount and iNum can be at most 299.
                sXLabels[i] = "100";

                iEffective = iNum + 1;

                string strSeriesName = "湿度分布";
                chart1002.Series.Add(strSeriesName);
                chart1002.Series[strSeriesName].ChartType = SeriesChartType.Column;

                chart1002.Series[strSeriesName].LegendText = strSeriesName;
                chart1002.Series[strSeriesName].IsVisibleInLegend = false;
                chart1002.Series[strSeriesName].BorderWidth = 2;
                chart1002.Series[strSeriesName].Color = Color.Green;

                chart1002.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dash;            // 破線
                chart1002.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;            // 破線
                chart1002.ChartAreas[0].AxisX.Interval = 1;                                             // X軸の表記などを指定
                chart1002.ChartAreas[0].AxisX.IsMarginVisible = false;
                chart1002.ChartAreas[0].AxisX.LabelStyle.Angle = 0;
                chart1002.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;                            // Y軸目盛線不要

                chart1002.Titles.Add("湿度分布");
                chart1002.ChartAreas[0].AxisX.Title = "湿度[%]";
                chart1002.ChartAreas[0].AxisY.Title = "湿度度数";

                for (i = 0; i < iEffective; i++)
                {
                    DataPoint Val1 = new DataPoint();
                    Val1.SetValueXY(sXLabels[i], (int)m_cHistHumiData.Count[i]);
                    chart1002.Series[strSeriesName].Points.Add(Val1);
                    // 最大値を保存
                    if (iMaxNum < (int)m_cHistHumiData.Count[i])
                    {
                        iMaxNum = (int)m_cHistHumiData.Count[i];
                    }
                }
                chart1002.ChartAreas[0].AxisY.Maximum = iMaxNum;
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
            }
        }

        /// <summary>
        /// Returns the later of two values: the series' first X value, or a window start made by
        /// truncating the last X value to the minute and going back m_Scorp days (the TimeSpan's
        /// first argument is days). Example: points from day 1 to day 10 12:34:56 with m_Scorp 3
        /// give day 7 12:34:00. On any error, such as an empty series, it logs and returns 0.
        /// </summary>
        double GetStartDate(int _iSeriesNum)
        {
            double _iStart_db = 0;
            try{

            double _iDataStart_db = chart1000.Series[_iSeriesNum].Points[0].XValue;

            int iCount = chart1000.Series[_iSeriesNum].Points.Count;
            DateTime _iFineStart = TruncSec(chart1000.Series[_iSeriesNum].Points[iCount-1].XValue) - new TimeSpan(CIniFile.m_Scorp, 0, 0, 0);
            double _iFineStart_db = _iFineStart.ToOADate();

            if(_iDataStart_db > _iFineStart_db)
            {
                _iStart_db = _iDataStart_db;
            }
            else
            {
                _iStart_db = _iFineStart_db;
            }

            }catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
            }
            return (_iStart_db);
        }
        /// <summary>
        /// X values are OLE Automation dates. minX_db 0 requests an automatic start from
        /// GetStartDate, and maxX_db -1 requests an automatic end from the last point. _kind only
        /// chooses the series: a remainder of 2 after dividing by 3 (kinds 2 and 5) selects series
        /// 1, humidity, and every other kind selects series 0, temperature.
        /// </summary>
        void chart1000_SetMaxMin(int _kind, double minX_db, double maxX_db, double minY_db, double maxY_db)
        {
            try
            {
                //表示範囲の最初
                DateTime _minX;

                //表示範囲の最後
                DateTime _maxX;
                // secTime is the narrowest X span allowed; any window of 10 minutes or less is
                // widened to start plus 10 minutes.
                TimeSpan secTime = new TimeSpan(0, 10, 0);

                
                //最初
                _minX = TruncSec(minX_db);

                //1分は加える
                _maxX = TruncSec(maxX_db) + new TimeSpan(0, 1, 0);


                double dstart_db;

                int iIndex = 0;

                if (_kind % 3 == 0x02)
                {
                    iIndex = 1;
                }

                // This read needs the series Draw_Chart1 adds. If that series is absent, this line
                // throws and the rest of the method is skipped and logged.
                int iCount = chart1000.Series[iIndex].Points.Count;

                //動的に行う場合。始まり。取得
                {
                    // An explicit start is used as given, while _minX keeps its minute-truncated
                    // form for the span check below.
                    if (minX_db != 0)
                    {
                        chart1000.ChartAreas[0].AxisX.Minimum = minX_db;
                    }
                    else
                    {
                        dstart_db = GetStartDate(iIndex);
                        chart1000.ChartAreas[0].AxisX.Minimum = dstart_db;
                        _minX = DateTime.FromOADate(dstart_db);
                    }
                }


                // 終わり部分の取得
                {
                    // With an explicit end, the span is checked against the truncated start plus
                    // one minute added to the truncated end. A wider span uses maxX_db unchanged.
                    if (maxX_db != -1)
                    {
                        if ((_maxX - _minX) <= secTime)
                        {
                            _maxX = _minX + secTime;
                            chart1000.ChartAreas[0].AxisX.Maximum = _maxX.ToOADate();
                        }
                        else
                        {
                            chart1000.ChartAreas[0].AxisX.Maximum = maxX_db;
                        }
                    }
                    else
                    {
                        // Example: start 12:00 and last point 12:05:30 give _maxX 12:06, a
                        // 6-minute span, so the maximum becomes 12:10. A last point at 13:00:30
                        // exceeds 10 minutes, so the exact last X value is used without the added
                        // minute.
                        _maxX = TruncSec(chart1000.Series[iIndex].Points[iCount - 1].XValue);
                        _maxX = _maxX + new TimeSpan(0, 1, 0);

                        if ((_maxX - _minX) <= secTime)
                        {
                            _maxX = _minX + secTime;
                            chart1000.ChartAreas[0].AxisX.Maximum = _maxX.ToOADate();
                        }
                        else
                        {
                            chart1000.ChartAreas[0].AxisX.Maximum = chart1000.Series[iIndex].Points[iCount - 1].XValue;
                        }
                    }
                }

                // Y軸の修正部分
                {
                    //２つの値が同じ値に取得してしまうバグがあるので、
                    //調整。Minimum || Maximumの限界値
                    if (minY_db + 1.0 > maxY_db)
                    {
                        // Example: minY 20 and maxY 20 become 20 and 21, so the Y span is never
                        // under 1 and the Y interval below is at least 0.2.
                        maxY_db = minY_db + 1.0;
                    }


                    //Y軸の最大と最小値の設定
                    chart1000.ChartAreas[0].AxisY.Minimum = minY_db;
                    // The X interval is a tenth of the shown span minus CHART_ADJ_C, and the Y
                    // interval is a fifth of the Y span. This gives about ten X and five Y grid
                    // divisions.
                    chart1000.ChartAreas[0].AxisY.Maximum = maxY_db;

                    //x軸目盛り
                    chart1000.ChartAreas[0].AxisX.Interval = ((chart1000.ChartAreas[0].AxisX.Maximum - chart1000.ChartAreas[0].AxisX.Minimum ) / 10) - CHART_ADJ_C;

                    //Y軸目盛り
                    chart1000.ChartAreas[0].AxisY.Interval = (chart1000.ChartAreas[0].AxisY.Maximum - chart1000.ChartAreas[0].AxisY.Minimum) / 5;
                }
            }
            catch(Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
            }
        }

        /// <summary>
        /// Converts an OLE Automation date and drops seconds and fractions, e.g. 12:34:56.7 becomes
        /// 12:34:00. A value FromOADate cannot convert is logged, and DateTime.MinValue is returned
        /// instead.
        /// </summary>
        DateTime TruncSec(double oadate_db)
        {
            try
            {
                DateTime _Dt = DateTime.FromOADate(oadate_db);
                _Dt = new DateTime(_Dt.Year, _Dt.Month, _Dt.Day, _Dt.Hour, _Dt.Minute, 0);

                return (_Dt);

            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
                return (DateTime.MinValue);
            }
        }
        #endregion

        #region グラフマウスイベント

        /*
        * 関 数 名 : chart1000_MouseDown
        * 機能概要 : グラフマウスダウンイベント
        * 引    数 :
        * 戻 り 値 : なし
        */
        private void chart1000_MouseDown(object sender, MouseEventArgs e)
        {
            // The cast sits outside the try, so a sender that is not a Chart throws to the caller
            // instead of being logged.
            Chart chart = (Chart)sender;

            int iIndex = 0;

            try
            {
                ChartArea ca = chart.ChartAreas[0];
                // Pixel positions are mapped to axis values so the click can be tested against the
                // current axis limits; clicks outside the plotted range are ignored.
                double X = ca.AxisX.PixelPositionToValue(e.Location.X);
                double Y = ca.AxisY.PixelPositionToValue(e.Location.Y);

                // クリック位置が座標の外の場合はここでReturn
                if (X < ca.AxisX.Minimum) return;
                if (X > ca.AxisX.Maximum) return;
                if (Y < ca.AxisY.Minimum) return;
                if (Y > ca.AxisY.Maximum) return;

                // 左クリック
                if (e.Button == MouseButtons.Left)
                {
                    // Left click starts a drag. chart1000_MouseMove records the end point into
                    // m_PosEnd while m_GraphIsDown is set.
                    m_GraphIsDown = true;
                    m_PosStart = e.Location;
                }
                // 右クリック
                else if (e.Button == MouseButtons.Right)
                {
                    // ドラッグ中はズームしない
                    if (m_GraphIsDown != true)
                    {
                        // Right click rebuilds the chart with the selected combo box index as the
                        // Draw_Chart1 kind. It then reapplies the automatic X window and the Y
                        // limits stored by the last Draw_Temp, Draw_Humi or Draw_TempHumi call,
                        // replacing the current axis limits.
                        iIndex = comboBox1250.SelectedIndex;

                        //モードが1の場合は、コンボボックスのアイテムのインデックスは入れ替えが発生する為最適なインデックスを取得する。
                        if (m_Env_Read.Mode == 0x01)
                        {
                            // In Mode 0x01 the item order in the combo box differs, so the index
                            // is looked up from the item text. A result of -1 is logged as an
                            // error and nothing is redrawn.
                            if ((iIndex = GetOrgIndexNo(comboBox1250.Text)) == -1)
                            {
                                CLog.PutLine(CLog._ERROR_C, "グラフ選択 インデックスエラー");
                                return;
                            }
                        }

                        // グラフ再描画
                        Draw_Chart1(iIndex);

                        // 最大、最小位置を決定するため、グラフの最大値最小値を描画
                        chart1000_SetMaxMin(iIndex, 0, -1, m_Chart1000MinY_db, m_Chart1000MaxY_db);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
            }
        }

        /*
        * 関 数 名 : chart1000_MouseMove
        * 機能概要 : グラフマウスムーブイベント
        * 引    数 :
        * 戻 り 値 : なし
        */
        private void chart1000_MouseMove(object sender, MouseEventArgs e)
        {
            // Tracks the pointer only while a left-button drag is active. Positions outside the
            // control's size are ignored, keeping the last stored end point.
            try
            {
                if (m_GraphIsDown)
                {
                    Chart chart = (Chart)sender;

                    if (e.Location.X < 0 || e.Location.X >= chart.Size.Width || e.Location.Y < 0 || e.Location.Y >= chart.Size.Height)
                    {
                        return;
                    }

                    m_PosEnd = e.Location;

                    ChartArea ca = chart.ChartAreas[0];
                    double X = ca.AxisX.PixelPositionToValue(e.Location.X);
                    double Y = ca.AxisY.PixelPositionToValue(e.Location.Y);

                    // 最大位置、最小位置を超えていた場合は最大位置、最小位置を表示する
                    if (X < ca.AxisX.Minimum)
                    {
                        // The end point is clamped to the plot area edges by converting the axis
                        // limit back to pixels, so it stays within the axes even in the chart
                        // margins. Invalidate then requests a repaint after m_PosEnd changes.
                        m_PosEnd.X = (int)ca.AxisX.ValueToPixelPosition(ca.AxisX.Minimum);
                    }
                    if (X > ca.AxisX.Maximum)
                    {
                        m_PosEnd.X = (int)ca.AxisX.ValueToPixelPosition(ca.AxisX.Maximum);
                    }
                    if (Y < ca.AxisY.Minimum)
                    {
                        m_PosEnd.Y = (int)ca.AxisY.ValueToPixelPosition(ca.AxisY.Minimum);
                    }
                    if (Y > ca.AxisY.Maximum)
                    {
                        m_PosEnd.Y = (int)ca.AxisY.ValueToPixelPosition(ca.AxisY.Maximum);
                    }

                    // グラフ再描画
                    chart.Invalidate();
                }
            }
            catch (Exception ex)
            {
                CLog.PutLine(CLog._ERROR_C, ex.Message);
            }
        }
        #endregion
    }
}
