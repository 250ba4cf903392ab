/*
 * Implements the results tab, the setup tab and drag-to-zoom on chart1000. MouseUp turns a dragged
 * pixel rectangle into axis values and passes them to chart1000_SetMaxMin. PostPaint draws the
 * rubber-band rectangle while the drag lasts, and the two share the m_PosStart, m_PosEnd and
 * m_GraphIsDown state. Tab 1 is filled with the read record's settings and with statistics
 * computed over m_cMeasTempData. Save paths and automatic folder and file names come from CIniFile
 * rules, and tab 2's inputs are kept consistent, including an expected sample count. Public
 * display and naming methods re-run themselves through Invoke when called off the UI thread, and
 * every method logs its errors to CLog instead of throwing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;

namespace ThermoLeaf
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Completes a left-button drag that began with m_GraphIsDown set and m_PosStart recorded.
		/// The release point is clamped, both corners become axis values, and the resulting box
		/// becomes the chart's new X and Y range.
		/// </summary>
		private	void	chart1000_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				if (m_GraphIsDown)
				{
					Chart iChart =(Chart)sender;

					m_PosEnd = e.Location;
					// The mouse can be released outside the control, so the point is pulled back
					// into it; a release right of or below the chart becomes width-1 or height-1.
					if (m_PosEnd.X < 0) m_PosEnd.X = 0;
					if (m_PosEnd.X > iChart.Size.Width) m_PosEnd.X = iChart.Size.Width-1;
					if (m_PosEnd.Y < 0) m_PosEnd.Y = 0;
					if (m_PosEnd.Y > iChart.Size.Height) m_PosEnd.Y = iChart.Size.Height - 1;

					ChartArea iChartArea = iChart.ChartAreas[0];

					// A drag with no horizontal movement leaves m_GraphIsDown set, so no zoom
					// happens and the rectangle keeps being drawn.
					if (m_GraphIsDown && e.Button == MouseButtons.Left && m_PosStart.X != m_PosEnd.X)
					{
						// Clearing the flag before the Invalidate below means PostPaint no longer
						// draws the rubber band on the repaint.
						m_GraphIsDown = false;

						DateTime	dtResultM1 = DateTime.FromOADate(0);
						Double		dblResultM1 = 0.0;
						DateTime	dtResultM2 = DateTime.FromOADate(0);
						Double		dblResultM2 = 0.0;

						// Orders the two X pixels so M1 is always the earlier time, which makes a
						// right-to-left drag give the same range as a left-to-right one.
						if (m_PosStart.X < m_PosEnd.X)
						{
							dtResultM1 = DateTime.FromOADate(iChartArea.AxisX.PixelPositionToValue(m_PosStart.X));
							dtResultM2 = DateTime.FromOADate(iChartArea.AxisX.PixelPositionToValue(m_PosEnd.X));
						}
						else
						{
							dtResultM1 = DateTime.FromOADate(iChartArea.AxisX.PixelPositionToValue(m_PosEnd.X));
							dtResultM2 = DateTime.FromOADate(iChartArea.AxisX.PixelPositionToValue(m_PosStart.X));
						}

						// Pixel Y grows downward, so the larger pixel Y is the lower value. The
						// low bound is floored and the high bound ceiled to one decimal, e.g.
						// 21.37 becomes 21.3 and 24.81 becomes 24.9, so the zoom box never cuts
						// off a value inside the drag.
						if (m_PosStart.Y < m_PosEnd.Y)
						{
							dblResultM1 = Math.Floor(iChartArea.AxisY.PixelPositionToValue(m_PosEnd.Y) * 10) / 10;
							dblResultM2 = Math.Ceiling(iChartArea.AxisY.PixelPositionToValue(m_PosStart.Y) * 10) / 10;
						}
						else
						{
							dblResultM1 = Math.Floor(iChartArea.AxisY.PixelPositionToValue(m_PosStart.Y) * 10) / 10;
							dblResultM2 = Math.Ceiling(iChartArea.AxisY.PixelPositionToValue(m_PosEnd.Y) * 10) / 10;
						}

						// Each bound is limited by the current axis minimum and maximum, so a zoom
						// can narrow the view but never extend it past its present limits.
						if (dtResultM1 < DateTime.FromOADate(iChartArea.AxisX.Minimum))
						{
							dtResultM1 = DateTime.FromOADate(iChartArea.AxisX.Minimum);
						}

						if (dtResultM2 > DateTime.FromOADate(iChartArea.AxisX.Maximum))
						{
							dtResultM2 = DateTime.FromOADate(iChartArea.AxisX.Maximum);
						}

						if (dblResultM1 < iChartArea.AxisY.Minimum)
						{
							dblResultM1 = iChartArea.AxisY.Minimum;
						}

						if (dblResultM2 > iChartArea.AxisY.Maximum)
						{
							dblResultM2 = iChartArea.AxisY.Maximum;
						}

						// A zero-width X range is never passed on.
						if (dtResultM1.ToOADate() != dtResultM2.ToOADate())
						{
							// The new limits go out as OA-date X values and one-decimal Y values,
							// together with the current comboBox1250 selection.
							chart1000_SetMaxMin(comboBox1250.SelectedIndex, dtResultM1.ToOADate(), dtResultM2.ToOADate(), dblResultM1, dblResultM2);
						}

						// Repaints the chart so the rubber-band rectangle disappears.
						iChart.Invalidate();
					}
				}
			}
			catch (Exception ex)
			{
				CLog.PutLine(CLog._ERROR_C, ex.Message, "chart1000_MouseUp");
			}
		}

		/// <summary>
		/// Runs after the chart has painted itself and, while a drag is in progress, overlays a red
		/// rectangle spanning m_PosStart to the last stored m_PosEnd.
		/// </summary>
		private void	chart1000_PostPaint(object sender, ChartPaintEventArgs e)
		{
			try
			{
				if (m_GraphIsDown)
				{
					// A drag with zero size draws nothing.
					if (m_PosStart.X != m_PosEnd.X || m_PosStart.Y != m_PosEnd.Y)
					{
						float	fX, fY,fW,fH;

						// Min and Abs turn any drag direction into a top-left origin with a
						// positive size, as DrawRectangle expects; e.g. start (200,50) and end
						// (120,90) give x=120, y=50, w=80, h=40.
						fX = Math.Min(m_PosStart.X, m_PosEnd.X);
						fY = Math.Min(m_PosStart.Y, m_PosEnd.Y);
						fW = Math.Abs(m_PosStart.X - m_PosEnd.X);
						fH = Math.Abs(m_PosStart.Y - m_PosEnd.Y);

						// 矩形を描画
						e.ChartGraphics.Graphics.DrawRectangle(Pens.Red, fX, fY, fW, fH);
					}
				}
			}
			catch (Exception ex)
			{
				CLog.PutLine(CLog._ERROR_C, ex.Message, "chart1000_PostPaint");
			}
		}

		////////////////////////////////////////////////////////////////////////////////////////
		// 様式1
		public void		DispForm_Tab1(int _Tab_Enable=-1, int _Chart_Visible=-1, int _B1100_Enable=-1,int _B1101_Enable=-1, int _B1210_Enable=-1, int _B1211_Enable=-1, int _B1212_Enable=-1, int _B1300_Enable=-1, int _B1301_Enable=-1, int _B1302_Enable=-1)
		{
			try
			{
				// Each flag argument is -1 to leave its control unchanged, 0 to disable or hide
				// it, and any other value to enable or show it. From a worker thread the whole
				// call is replayed on the UI thread with the same arguments, and this call then
				// returns.
				if (textBox1000.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate()
					{
						DispForm_Tab1(_Tab_Enable, _Chart_Visible, _B1100_Enable, _B1101_Enable, _B1210_Enable, _B1211_Enable, _B1212_Enable, _B1300_Enable, _B1301_Enable, _B1302_Enable);
					}));
					return;
				}
				
				double dThresholdTempHigh = 0;
				double dThresholdTempLow = 0;
				double dThresholdHumiHigh = 0;
				double dThresholdHumiLow = 0;
				double dMaxTemp = double.MinValue;
				double dMinTemp = 255;
				double dMaxHumi = 0;
				double dMinHumi = 255;

				long lMeasureCount = 0;
				long lTempHighCounter = 0;
				long lTempLowCounter = 0;
				long lHumiHighCounter = 0;
				long lHumiLowCounter = 0;

				// Sums and sums of squares feed the population standard deviation after the loop,
				// computed as the square root of the mean of squares minus the squared mean.
				double	dTempTotal = 0;
				double	dHumiTotal = 0;
				double	dTempTotalPow = 0;
				double	dHumiTotalPow = 0;

				double	dTempAvg = 0;
				double	dHumiAvg = 0;

				// Tab
				if (_Tab_Enable != -1)
				{
					Boolean	bState = _Tab_Enable != 0;
					// A control is written only when its state differs from the requested one.
					if (tabControl1.Enabled != bState) tabControl1.Enabled = bState;
				}

				// Graph
				if (_Chart_Visible != -1)
				{
					Boolean	bState = _Chart_Visible != 0;
					// The three charts share one visibility flag.
					if (chart1000.Visible != bState) chart1000.Visible = bState;
					if (chart1001.Visible != bState) chart1001.Visible = bState;
					if (chart1002.Visible != bState) chart1002.Visible = bState;
				}

				// button1100
				if (_B1100_Enable != -1)
				{
					Boolean	bState = _B1100_Enable != 0;
					if (button1100.Enabled != bState) button1100.Enabled = bState;
				}

				// button1101
				if (_B1101_Enable != -1)
				{
					Boolean	bState = _B1101_Enable != 0;
					if (button1101.Enabled != bState) button1101.Enabled = bState;
				}

				// button1210
				if (_B1210_Enable != -1)
				{
					Boolean	bState = _B1210_Enable != 0;
					if (button1210.Enabled != bState) button1210.Enabled = bState;
				}

				// button1211
				if (_B1211_Enable != -1)
				{
					Boolean	bState = _B1211_Enable != 0;
					if (button1211.Enabled != bState) button1211.Enabled = bState;
				}

				// button1300
				if (_B1300_Enable != -1)
				{
					Boolean	bState = _B1300_Enable != 0;
					if (button1300.Enabled != bState) button1300.Enabled = bState;
				}

				// button1301
				if (_B1301_Enable != -1)
				{
					Boolean	bState = _B1301_Enable != 0;
					if (button1301.Enabled != bState) button1301.Enabled = bState;
				}

				// button1302
				if (_B1302_Enable != -1)
				{
					Boolean	bState = _B1302_Enable != 0;
					if (button1302.Enabled != bState) button1302.Enabled = bState;
				}

				// TextBox
				// Title / Memo
				SetTextBox(textBox1201, m_ReadTitle);
				SetTextBox(textBox1202, m_Env_Read.UsePlace.ToString());
				SetTextBox(textBox1203, m_ReadMemo);
				// As the labels show, mode 0 is temperature with humidity and mode 1 temperature
				// only; any other mode shows an empty text.
				if (m_Env_Read.Mode == 0) SetTextBox(textBox1204, "温度/湿度");
				else if (m_Env_Read.Mode == 1) SetTextBox(textBox1204, "温度");
				else SetTextBox(textBox1204, "");

				// ----
				comboBox1250.Items.Clear();

				// The graph selector is cleared every time but refilled only while button1302 is
				// enabled, so its state depends on _B1302_Enable applied above or on button1302's
				// earlier state.
				if (button1302.Enabled)
				{
					int	iIndex=0;

					if (m_Env_Read.Mode == 0)	//1)温度湿度
					{
						iIndex = 0;
					}
					else
					{
						iIndex = 1;
					}

					// Row 0 of m_GrafSelectItemsTable supplies the choices for mode 0 and row 1
					// the choices for every other mode; the first entry becomes the shown text.
					for (int i = 0; i < m_GrafSelectItemsTable[iIndex].Length; i++)
					{
						comboBox1250.Items.Add(m_GrafSelectItemsTable[iIndex][i]);
					}
					comboBox1250.MaxDropDownItems = m_GrafSelectItemsTable[iIndex].Length;
					comboBox1250.Text = m_GrafSelectItemsTable[iIndex][0];

					comboBox1250.Enabled = true;
					textBox1251.Enabled = true;
				}
				else
				{
					comboBox1250.Enabled = false;
					textBox1251.Enabled = false;
				}

				// Roll
				if (!m_Env_Read.RollOver) SetTextBox(textBox1205, "オーバーライト禁止");
				else SetTextBox(textBox1205, "オーバーライト許可");
				SetTextBox(textBox1206, m_Env_Read.StartTime.ToString("g"));
				SetTextBox(textBox1207, m_Env_Read.EndTime.ToString("g"));
				SetTextBox(textBox1208, m_Env_Read.Sampling.ToString());
				SetTextBox(textBox1209, m_Env_Read.SettingTime.ToString("g"));
				// SampleCounter bounds the statistics loop below, so m_cMeasTempData must hold at
				// least that many entries.
				lMeasureCount = m_Env_Read.SampleCounter;
				if (m_Env_Read.Mode == 0)
				{
					SetTextBox(textBox1350, lMeasureCount.ToString());
					SetTextBox(textBox1358, lMeasureCount.ToString());
				}
				else
				{
					SetTextBox(textBox1350, lMeasureCount.ToString());
					SetTextBox(textBox1358, "");
				}
				dThresholdTempHigh = m_Env_Read.ThresholdTempHigh;
				dThresholdTempLow = m_Env_Read.ThresholdTempLow;
				SetTextBox(textBox1351, dThresholdTempLow.ToString() + "℃ / " + dThresholdTempHigh.ToString() + "℃");

				if (m_Env_Read.Mode == 0)
				{
					dThresholdHumiHigh = m_Env_Read.ThresholdHumiHigh;
					dThresholdHumiLow = m_Env_Read.ThresholdHumiLow;
					SetTextBox(textBox1359, dThresholdHumiLow.ToString() + "% / " + dThresholdHumiHigh.ToString() + "%");
				}
				// A single pass counts samples above the high threshold and below the low one and
				// gathers extremes and sums for both temperature and humidity. A value exactly on
				// a threshold counts as neither.
				for (Int64 i = 0; i < lMeasureCount; i++)
				{
					if (m_cMeasTempData[i].Temp > dThresholdTempHigh)
					{
						lTempHighCounter++;
					}
					if (m_cMeasTempData[i].Temp < dThresholdTempLow)
					{
						lTempLowCounter++;
					}
					if (m_cMeasTempData[i].Temp > dMaxTemp)
					{
						dMaxTemp = m_cMeasTempData[i].Temp;
					}
					if (m_cMeasTempData[i].Temp < dMinTemp)
					{
						dMinTemp = m_cMeasTempData[i].Temp;
					}


					if (m_cMeasTempData[i].Humi > dThresholdHumiHigh)
					{
						lHumiHighCounter++;
					}
					if (m_cMeasTempData[i].Humi < dThresholdHumiLow)
					{
						lHumiLowCounter++;
					}
					if (m_cMeasTempData[i].Humi > dMaxHumi)
					{
						dMaxHumi = m_cMeasTempData[i].Humi;
					}
					if (m_cMeasTempData[i].Humi < dMinHumi)
					{
						dMinHumi = m_cMeasTempData[i].Humi;
					}

					dTempTotal = dTempTotal + m_cMeasTempData[i].Temp;
					dTempTotalPow = dTempTotalPow + (m_cMeasTempData[i].Temp * m_cMeasTempData[i].Temp);

					dHumiTotal = dHumiTotal + m_cMeasTempData[i].Humi;
					dHumiTotalPow = dHumiTotalPow + (m_cMeasTempData[i].Humi * m_cMeasTempData[i].Humi);

				}
				// With no samples, the statistics fields show zeros and buttons 1300, 1301 and
				// 1302 are disabled, overriding any flags passed in. Division by the count happens
				// only in this branch.
				if (lMeasureCount > 0)
				{
					dTempAvg = dTempTotal / lMeasureCount;
					dHumiAvg = dHumiTotal / lMeasureCount;

					SetTextBox(textBox1352, lTempHighCounter.ToString() + "件");
					SetTextBox(textBox1353, lTempLowCounter.ToString() + "件");
					SetTextBox(textBox1354, dMaxTemp.ToString("0.0") + "℃");
					SetTextBox(textBox1355, dMinTemp.ToString("0.0") + "℃");
					SetTextBox(textBox1356, dTempAvg.ToString("0.0") + "℃");
					// Worked example: samples 20 and 22 give mean 21 and mean of squares 442, so
					// variance is 442-441=1 and the shown deviation is 1.00.
					double dStdDev = Math.Sqrt((dTempTotalPow / lMeasureCount) - (dTempAvg * dTempAvg));
					SetTextBox(textBox1357, dStdDev.ToString("0.00"));
					if (m_Env_Read.Mode == 0)
					{
						SetTextBox(textBox1360, lHumiHighCounter.ToString() + "件");
						SetTextBox(textBox1361, lHumiLowCounter.ToString() + "件");
						SetTextBox(textBox1362, dMaxHumi.ToString() + "%");
						SetTextBox(textBox1363, dMinHumi.ToString() + "%");
						SetTextBox(textBox1364, dHumiAvg.ToString("0.0") + "%");
						dStdDev = Math.Sqrt((dHumiTotalPow / lMeasureCount) - (dHumiAvg * dHumiAvg));
						SetTextBox(textBox1365, dStdDev.ToString("0.00"));
					}

					// The graph is drawn only when there are samples.
					DispGraf();
				}
				else
				{
					SetTextBox(textBox1352, "0件");
					SetTextBox(textBox1353, "0件");
					SetTextBox(textBox1354, "0.0℃");
					SetTextBox(textBox1355, "0.0℃");
					SetTextBox(textBox1356, "0.0℃");
					SetTextBox(textBox1357, "0.00");
					if (m_Env_Read.Mode == 0)
					{
						SetTextBox(textBox1360, "0件");
						SetTextBox(textBox1361, "0件");
						SetTextBox(textBox1362, "0％");
						SetTextBox(textBox1363, "0％");
						SetTextBox(textBox1364, "0.0％");
						SetTextBox(textBox1365, "0.00");
					}
					button1300.Enabled = false;
					button1301.Enabled = false;
					button1302.Enabled = false;

				}
			}
			catch (Exception ex)
			{
				CLog.PutLine(CLog._ERROR_C, ex.Message, "DispForm_Tab1");
			}
		}
		////////////////////////////////////////////////////////////////////////////////////////
		// FilenameSelect	開いたり、保存するときのファイル選択
		public string	FileSelect(string _FileName, string _Fkind, Form _Form=null)
		{
			SaveFileDialog iSaveFileDialog1 = null;
			string			SelectStr = null;
			string			Fext1;
			string			Fext2;
			DialogResult	iRes;

			try
			{
				// Shows a save dialog filtered for _Fkind and adds the extension when the chosen
				// name lacks it. It asks before overwriting an existing file. The choice is stored
				// in m_SelFileName and returned, or null when the user cancels or declines the
				// overwrite.
				if (textBox000.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate()
					{
						// The UI-thread call runs without an owner form and stores its result in
						// m_SelFileName, which this call then returns after the finally block.
						FileSelect(_FileName, _Fkind, null);
					}));
					
				}
				else
				{
					m_SelFileName = null;
					// An unrecognised kind falls back to an all-files filter.
					if (_Fkind == "csv") SelectStr = "CSV ファイル|*.csv";
					else if (_Fkind == "jpg") SelectStr = "JPG ファイル|*.jpg";
					else if (_Fkind == "bmp") SelectStr = "BMP ファイル|*.bmp";
					else if (_Fkind == "xls") SelectStr = "XLS ファイル|*.xls";
					else if (_Fkind == "xlsx") SelectStr = "XLSX ファイル|*.xlsx";
					else if (_Fkind == "pdf") SelectStr = "PDF ファイル|*.pdf";
					else if (_Fkind == "log") SelectStr = "LOG ファイル|*.log";
					else if (_Fkind == "txt") SelectStr = "TXT ファイル|*.txt";
					else SelectStr = "すべてのファイル|*.*";

					iSaveFileDialog1					 = new SaveFileDialog();
					iSaveFileDialog1.Title               = "ファイル選択";
					// _FileName seeds both the starting folder and the suggested name.
					iSaveFileDialog1.InitialDirectory    = Path.GetDirectoryName(_FileName);
					iSaveFileDialog1.FileName            = Path.GetFileName(_FileName);
					iSaveFileDialog1.Filter              = SelectStr;
					iSaveFileDialog1.FilterIndex         = 1;
					iSaveFileDialog1.CheckFileExists     = false;
					iSaveFileDialog1.RestoreDirectory    = true;
					// The dialog's own overwrite prompt is off because the existence check below
					// runs on the final name, after any extension has been added.
					iSaveFileDialog1.OverwritePrompt     = false;

					if( iSaveFileDialog1.ShowDialog() == DialogResult.OK )
					{
						Fext2 = "." + _Fkind;
						Fext1 = Path.GetExtension(iSaveFileDialog1.FileName);

						// The comparison is case-sensitive, e.g. 'data.CSV' chosen with kind 'csv'
						// becomes 'data.CSV.csv'.
						if (Fext1 == Fext2)	{
							m_SelFileName = iSaveFileDialog1.FileName;
						}
						else
						{
							m_SelFileName = iSaveFileDialog1.FileName+ "." + _Fkind;
						}
						// When the user answers No the selection is discarded, so the caller
						// receives null just as on cancel.
						if (File.Exists(m_SelFileName)) 
						{
							iRes = MyMessageBox(m_SelFileName + "ファイルは存在します。上書きしてもよろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, _Form);
							if (iRes == DialogResult.No) { m_SelFileName = null; }
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.PutLine(CLog._ERROR_C, ex.Message, "FileSelect");
			}
			finally
			{
				// The dialog is disposed on every path, including after an exception.
				if(iSaveFileDialog1 != null)
				{
					iSaveFileDialog1.Dispose();
				}
			}
			return	m_SelFileName;
		}
		////////////////////////////////////////////////////////////////////////////////////////
		// FolderCreat	
		public string	CreateFolder()
		{
			string strSubFolder = "";

			m_AutoFolderName = null;
			try
			{
				// Builds m_AutoFolderName from CIniFile.m_SaveFolder and a subfolder chosen by
				// CIniFile.m_FolderCreateRule, and creates the folder when it is absent. From a
				// worker thread the work runs on the UI thread and the stored value is returned.
				if (textBox000.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate()
					{
						CreateFolder();
					}));
					
				}
				else
				{
					// Rule 0 and any unlisted rule leave the subfolder empty, so the path is the
					// save folder followed by a trailing backslash. Rule 1 gives serial_yyyyMM,
					// rule 2 gives yyyyMM_dd and rule 3 gives the serial alone, all taken from the
					// record's start time and serial.
					switch (CIniFile.m_FolderCreateRule)
					{
						case 0:
							break;
						case 1:
							strSubFolder = m_Env_Read.Serial + "_" + m_Env_Read.StartTime.ToString("yyyyMM");
							break;
						case 2:
							strSubFolder = m_Env_Read.StartTime.ToString("yyyyMM") + "_" + m_Env_Read.StartTime.ToString("dd");
							break;
						case 3:
							strSubFolder = m_Env_Read.Serial;
							break;
					}

					m_AutoFolderName = CIniFile.m_SaveFolder + @"\" + strSubFolder;
					if (!System.IO.Directory.Exists(m_AutoFolderName))
					{
						try
						{
							// A failure to create the folder is logged, and the path is still
							// returned to the caller.
							System.IO.Directory.CreateDirectory(m_AutoFolderName);
						}
						catch (Exception ex)
						{
							CLog.PutLine(CLog._ERROR_C, m_AutoFolderName + "\n\rフォルダ作成失敗\n\r" + ex.Message, "CreateFolder");
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.PutLine(CLog._ERROR_C, ex.Message, "CreateFolder");
			}
			finally
			{
			}
			return m_AutoFolderName;
		}
		////////////////////////////////////////////////////////////////////////////////////////
		// FileName	
		public string	GetFileName()
		{
			try
			{
				// Sets m_AutoFileName from the record's start time, to the minute, according to
				// CIniFile.m_FileNameRule, and returns it. From a worker thread the work runs on
				// the UI thread first.
				if (textBox000.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate()
					{
						GetFileName();
					}));
					
				}
				else
				{
					// For a rule other than 0 or 1, m_AutoFileName keeps whatever value it held
					// before.
					switch (CIniFile.m_FileNameRule)
					{
						case 0:
							m_AutoFileName = m_Env_Read.StartTime.ToString("yyyyMMddHHmm");
							break;
						case 1:
							m_AutoFileName = m_Env_Read.Serial + "_" + m_Env_Read.StartTime.ToString("yyyyMMddHHmm");
							break;
					}
				}
			}
			catch (Exception ex)
			{
				CLog.PutLine(CLog._ERROR_C, ex.Message, "GetFileName");
			}
			finally
			{
			}
			return m_AutoFileName;
		}
		////////////////////////////////////////////////////////////////////////////////////////
		// PrintfFileClose
		// IN
		//	0 = 帳票非表示クローズ
		//	1 = 帳票全クローズ
		private	void	PrintfFormClose(int _kind)
		{
			try
			{
				// Kind 0 only drops the references to hidden forms and does not close them. Kind 1
				// closes every form and clears every slot. Any other kind does nothing.
				if (_kind == 0) 		//非アタッチフォーム解放（強制終了時の処理）
				{
					for (int i = 0; i < m_PrintfFormManageTable.Length; i++)
					{
						if(m_PrintfFormManageTable[i]	!= null)
						{
							if (m_PrintfFormManageTable[i].Visible == false)
							{
								m_PrintfFormManageTable[i] = null;
							}
						}
					}
				}
				// A failing Close is logged and the slot is still cleared, so one bad form does
				// not stop the rest from being released.
				if (_kind == 1)	//アタッチ、非アタッチフォーム解放
				{
					for (int i = 0; i < m_PrintfFormManageTable.Length; i++)
					{
						if (m_PrintfFormManageTable[i] != null)
						{
							try
							{
								m_PrintfFormManageTable[i].Close();
							}
							catch (Exception ex)
							{
								CLog.PutLine(CLog._ERROR_C, ex.Message, "PrintfFormClose");
							}
							m_PrintfFormManageTable[i] = null;
						}
					}
				}

			}
			catch (Exception ex)
			{
				CLog.PutLine(CLog._ERROR_C, ex.Message, "PrintfFormClose");
			}
		}
		////////////////////////////////////////////////////////////////////////////////////////
		private void	chart1000_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				// Clearing the flag stops PostPaint from drawing the rectangle and makes a later
				// MouseUp do nothing until a new drag sets the flag again.
				m_GraphIsDown = false;
			}
			catch (Exception ex)
			{
				CLog.PutLine(CLog._ERROR_C, ex.Message, "chart1000_DoubleClick");
			}
		}

		////////////////////////////////////////////////////////////////////////////////////////
		// 様式２
		private void button2082_Click(object sender, EventArgs e)
		{
			try
			{
				// Only records the click in m_Btn2082_Click; no other work happens here.
				m_Btn2082_Click = true;

			}
			catch (Exception ex)
			{
				CLog.PutLine(CLog._ERROR_C, ex.Message, "button2082_Click");
			}
		}
		////////////////////////////////////////////////////////////////////////////////////////
		// 様式２
		private void button2083_Click(object sender, EventArgs e)
		{
			try
			{
				// Only records the click in m_Btn2083_Click.
				m_Btn2083_Click = true;

			}
			catch (Exception ex)
			{
				CLog.PutLine(CLog._ERROR_C, ex.Message, "button2083_Click");
			}
		}

		////////////////////////////////////////////////////////////////////////////////////////
		// 様式２
		private void button2084_Click(object sender, EventArgs e)
		{
			// Mono's DateTimePicker takes Text only in its custom format, so the time goes in as Value.
			dateTimePicker2060.Value = DateTime.Parse(textBox000.Text);	// TimeNow
			// Both pickers receive the same instant, giving a zero-length period. DateTime.Parse
			// reads textBox000 using the current culture.
			dateTimePicker2061.Value = DateTime.Parse(textBox000.Text);	// TimeNow
		}
		////////////////////////////////////////////////////////////////////////////////////////
		public	void	GetTimeDiff(DateTime _EndT, DateTime _StartT, ref TimeSpan _Dt)
		{
			try
			{
				// The result comes back through the ref parameter as end minus start, and is
				// negative when end is before start.
				_Dt = _EndT - _StartT;
			}
			catch (Exception ex)
			{
				CLog.PutLine(CLog._ERROR_C, ex.Message, "GetTimeDiff");
			}
		}

		////////////////////////////////////////////////////////////////////////////////////////
		// 様式２
		private void AutoCalMeasureCount()
		{
			// The pickers' displayed text is parsed, not their Value, so the result follows the
			// pickers' display format.
			DateTime dtEnd = DateTime.Parse(dateTimePicker2061.Text);
			DateTime dtStart = DateTime.Parse(dateTimePicker2060.Text);

			try
			{
				// An empty sampling box clears the count.
				if (numericUpDown2062.Text != "")
				{
					int iSampling = int.Parse(numericUpDown2062.Value.ToString());

					long	lMinutes = 0, lCount = 0;

					// 本来は、TimeSpanを利用するが、サンプリング間隔１分未満であれば、
					// TimeSpanをそのまま利用することで、初期表示以外、常に、'0'ということになってしまう。
					TimeSpan dt = new TimeSpan(0,0,0,0);
					GetTimeDiff(dtEnd,dtStart,ref dt);
					// Truncates the period to whole minutes, so the sampling value is treated as
					// minutes.
					lMinutes = (long)dt.TotalMinutes;

					// Both end points are counted, e.g. 60 minutes at 10-minute sampling gives
					// 60/10+1 = 7. Integer division drops a partial interval, so 65 minutes also
					// gives 7.
					lCount = lMinutes / iSampling + 1;
					// When end precedes start, division truncates toward zero. For example, -5
					// minutes at 10 gives 0+1 = 1, while -25 gives -2+1 = -1, which is shown as 0.
					if (lCount >= 0) textBox2071.Text = lCount.ToString();
					else textBox2071.Text = "0";
				}
				else
				{
					textBox2071.Text = "";
				}
			}
			catch (Exception ex)
			{
				CLog.PutLine(CLog._ERROR_C, ex.Message, "AutoCalMeasureCount");
			}
		}

		////////////////////////////////////////////////////////////////////////////////////////
		// 様式２
		private void dateTimePicker2060_ValueChanged(object sender, EventArgs e)
		{
			AutoCalMeasureCount();
		}
		////////////////////////////////////////////////////////////////////////////////////////
		// 様式２
		private void numericUpDown2062_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Skips the recalculation while the box is empty.
				if (numericUpDown2062.Text == "") return;

				int iSampling = int.Parse(numericUpDown2062.Value.ToString());
				AutoCalMeasureCount();
			}
			catch (Exception ex)
			{
				CLog.PutLine(CLog._ERROR_C, ex.Message, "numericUpDown2062_ValueChanged");
			}
		}
		////////////////////////////////////////////////////////////////////////////////////////
		// 様式２
		private void textBox2054_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// UpperCase変換
				textBox2054.Text = textBox2054.Text.ToUpper();
				// Replacing Text disturbs the caret, so it is placed after the last character to
				// let typing continue where it was.
				textBox2054.SelectionStart = textBox2054.Text.Length;

			}
			catch (Exception ex)
			{
				CLog.PutLine(CLog._ERROR_C, ex.Message, "textBox2054_TextChanged");
			}
		}

		////////////////////////////////////////////////////////////////////////////////////////
		// 様式２
		private void radioButton2056_CheckedChanged(object sender, EventArgs e)
		{
			// Only the newly checked button acts; the unchecking event does nothing. Together with
			// radioButton2055's handler, this turns the humidity inputs off for this mode and on
			// for the other.
			if (radioButton2056.Checked)
			{
				radioButton2058.Enabled = false;            //湿度高 LCD表示使用
				numericUpDown2076.Enabled = false;     //湿度値　高
				numericUpDown2079.Enabled = false;     //湿度値　低
				numericUpDown2081.Enabled = false;     //閾値　湿度
				label16.Enabled = false;                             //湿度閾値
			}
		}

		////////////////////////////////////////////////////////////////////////////////////////
		// 様式２
		private void radioButton2055_CheckedChanged(object sender, EventArgs e)
		{
			// Re-enables the humidity inputs that radioButton2056's handler disables.
			if (radioButton2055.Checked)
			{
				radioButton2058.Enabled = true;            //湿度高 LCD表示使用
				numericUpDown2076.Enabled = true;     //湿度値　高
				numericUpDown2079.Enabled = true;     //湿度値　低
				numericUpDown2081.Enabled = true;     //閾値　湿度
				label16.Enabled = true;                       //湿度閾値
			}
		}


		//TempThresholdH
		////////////////////////////////////////////////////////////////////////////////////////
		// 様式２
		private void numericUpDown2075_ValueChanged(object sender, EventArgs e)
		{
			//ここでは小数点以下第1位のみ許可する処理を記載
			try
			{
				double dTemp;
				double dFraction;
				int iTemp;

				// Allows only whole values and halves. Any other fraction is truncated toward
				// zero, e.g. 25.3 becomes 25 and -3.7 becomes -3, while 25.5 and -0.5 stay
				// unchanged.
				string strTemp = numericUpDown2075.Value.ToString();

				if (double.TryParse(strTemp, out dTemp))
				{
					dFraction = dTemp % 1;

					if (dFraction != 0 && dFraction != 0.5 && dFraction != -0.5)
					{
						iTemp = (int)dTemp;
						// Assigning Value raises this handler again. The whole number then passes
						// the check, so the re-entry stops after one level.
						numericUpDown2075.Value = iTemp;
					}
				}
				// Negative thresholds are shown in red.
				if (numericUpDown2075.Value < 0) numericUpDown2075.ForeColor = Color.Red;
				else numericUpDown2075.ForeColor = Color.Black;
			}
			catch (Exception ex)
			{
				CLog.PutLine(CLog._ERROR_C, ex.Message, "numericUpDown2075_ValueChanged");
			}
		}
		////////////////////////////////////////////////////////////////////////////////////////
		// 様式２
		private void numericUpDown2078_ValueChanged(object sender, EventArgs e)
		{
			//ここでは小数点以下第1位のみ許可する処理を記載
			try
			{
				double dTemp;
				double dFraction;
				int iTemp;

				// Applies the same halves-only rule and red colouring as numericUpDown2075.
				string strTemp = numericUpDown2078.Value.ToString();

				if (double.TryParse(strTemp, out dTemp))
				{
					dFraction = dTemp % 1;

					if (dFraction != 0 && dFraction != 0.5 && dFraction != -0.5)
					{
						iTemp = (int)dTemp;
						numericUpDown2078.Value = iTemp;
					}
				}
				if (numericUpDown2078.Value < 0) numericUpDown2078.ForeColor = Color.Red;
				else numericUpDown2078.ForeColor = Color.Black;
			}
			catch (Exception ex)
			{
				CLog.PutLine(CLog._ERROR_C, ex.Message, "numericUpDown2078_ValueChanged");
			}
		}
		////////////////////////////////////////////////////////////////////////////////////////
		// 様式２
		// Form表示
		public void	DispForm_Tab2()
		{
			try
			{
				// Loads tab 2's inputs from m_Env_Write, with title and memo taken from the read
				// fields, and finally recomputes the expected sample count. From a worker thread
				// the work is replayed on the UI thread.
				if (textBox2050.InvokeRequired)
				{
					Invoke(new MethodInvoker(delegate()
					{
						DispForm_Tab2();
					}));
				}
				else
				{
					SetTextBox(textBox2050, m_ReadTitle);
					SetTextBox(textBox2052, m_ReadMemo);
					SetTextBox(textBox2053, m_Env_Write.Serial);
					SetTextBox(textBox2054, m_Env_Write.UserID);
					// 使用場所
					SetTextBox(textBox2051, m_Env_Write.UsePlace.ToString());

					// Mode 0 checks radioButton2055 and mode 1 checks radioButton2056, so the
					// humidity inputs are enabled or disabled by those buttons' CheckedChanged
					// handlers above. Any other mode leaves both buttons as they were.
					if (m_Env_Write.Mode == 0) SetRadioButton(radioButton2055, true);
					else if (m_Env_Write.Mode == 1) SetRadioButton(radioButton2056, true);

					// LCDViewMode 4 unchecks all three LCD buttons. Values not listed here leave
					// them as they were.
					if (m_Env_Write.LCDViewMode == 0) SetRadioButton(radioButton2059, true);			//カスタム
					else if (m_Env_Write.LCDViewMode == 1) SetRadioButton(radioButton2057, true);	//温度高
					else if (m_Env_Write.LCDViewMode == 2) SetRadioButton(radioButton2058, true);	//湿度高
					else if (m_Env_Write.LCDViewMode == 4)	// LCD表示不可
					{
						SetRadioButton(radioButton2057, false);
						SetRadioButton(radioButton2058, false);
						SetRadioButton(radioButton2059, false);
					}

					if (!m_Env_Write.RollOver)
					{
						SetRadioButton(radioButton2073, true);
					}
					else
					{
						SetRadioButton(radioButton2074, true);
					}

					// The pickers are set through Value directly. The count in textBox2071 is
					// recomputed at the end, once both dates and the sampling value are loaded.
					dateTimePicker2060.Value = m_Env_Write.StartTime;
					dateTimePicker2061.Value = m_Env_Write.EndTime;
					SetnumericUpDown(numericUpDown2062, m_Env_Write.Sampling.ToString());
					// Thresholds are passed as one-decimal strings, e.g. 25 becomes "25.0".
					SetnumericUpDown(numericUpDown2075, m_Env_Write.ThresholdTempHigh.ToString("0.0"));
					SetnumericUpDown(numericUpDown2078, m_Env_Write.ThresholdTempLow.ToString("0.0"));
					SetnumericUpDown(numericUpDown2076, m_Env_Write.ThresholdHumiHigh.ToString("0.0"));
					SetnumericUpDown(numericUpDown2079, m_Env_Write.ThresholdHumiLow.ToString("0.0"));
					SetnumericUpDown(numericUpDown2080, m_Env_Write.ThresholdCounterTemp.ToString());
					SetnumericUpDown(numericUpDown2081, m_Env_Write.ThresholdCounterHumi.ToString());

					// AutoCount
					AutoCalMeasureCount();
				}
			}
			catch (Exception ex)
			{
				CLog.PutLine(CLog._ERROR_C, ex.Message, "DispForm_Tab2");
			}
		}
	}
}
