using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Media;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ThermoLeaf
{
    public partial class Form1 : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1000 = new System.Windows.Forms.Panel();
            this.chart1000 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart1002 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart1001 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.textBox000 = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel14 = new System.Windows.Forms.Panel();
            this.button3000 = new System.Windows.Forms.Button();
            this.groupBox3100 = new System.Windows.Forms.GroupBox();
            this.radioButton3101 = new System.Windows.Forms.RadioButton();
            this.radioButton3100 = new System.Windows.Forms.RadioButton();
            this.groupBox3200 = new System.Windows.Forms.GroupBox();
            this.numericUpDown3204 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown3203 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown3201 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown3202 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown3200 = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.groupBox3050 = new System.Windows.Forms.GroupBox();
            this.radioButton3051 = new System.Windows.Forms.RadioButton();
            this.radioButton3050 = new System.Windows.Forms.RadioButton();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.radioButton3006 = new System.Windows.Forms.RadioButton();
            this.radioButton3007 = new System.Windows.Forms.RadioButton();
            this.checkBox3008 = new System.Windows.Forms.CheckBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.radioButton3005 = new System.Windows.Forms.RadioButton();
            this.radioButton3002 = new System.Windows.Forms.RadioButton();
            this.radioButton3003 = new System.Windows.Forms.RadioButton();
            this.radioButton3004 = new System.Windows.Forms.RadioButton();
            this.groupBox3150 = new System.Windows.Forms.GroupBox();
            this.checkBox3152 = new System.Windows.Forms.CheckBox();
            this.textBox3151 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.textBox3150 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.groupBox3000 = new System.Windows.Forms.GroupBox();
            this.textBox3000 = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.button3001 = new System.Windows.Forms.Button();
            this.label65 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox2084 = new System.Windows.Forms.TextBox();
            this.progressBar2085 = new System.Windows.Forms.ProgressBar();
            this.groupBox2000 = new System.Windows.Forms.GroupBox();
            this.textBox2000 = new System.Windows.Forms.TextBox();
            this.textBox2002 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label2001 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.groupBox2050 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.button2083 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton2058 = new System.Windows.Forms.RadioButton();
            this.radioButton2057 = new System.Windows.Forms.RadioButton();
            this.radioButton2059 = new System.Windows.Forms.RadioButton();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.button2084 = new System.Windows.Forms.Button();
            this.numericUpDown2062 = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.dateTimePicker2061 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2060 = new System.Windows.Forms.DateTimePicker();
            this.textBox2072 = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.textBox2071 = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radioButton2055 = new System.Windows.Forms.RadioButton();
            this.radioButton2056 = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.numericUpDown2081 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown2079 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown2076 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown2080 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown2078 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown2075 = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.button2082 = new System.Windows.Forms.Button();
            this.textBox2050 = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.radioButton2074 = new System.Windows.Forms.RadioButton();
            this.radioButton2073 = new System.Windows.Forms.RadioButton();
            this.label87 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.textBox2052 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox2051 = new System.Windows.Forms.TextBox();
            this.textBox2053 = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.textBox2054 = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button1211 = new System.Windows.Forms.Button();
            this.groupBox1050 = new System.Windows.Forms.GroupBox();
            this.textBox1050 = new System.Windows.Forms.TextBox();
            this.progressBar1051 = new System.Windows.Forms.ProgressBar();
            this.groupBox1350 = new System.Windows.Forms.GroupBox();
            this.textBox1365 = new System.Windows.Forms.TextBox();
            this.textBox1357 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.textBox1364 = new System.Windows.Forms.TextBox();
            this.textBox1356 = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.textBox1363 = new System.Windows.Forms.TextBox();
            this.textBox1355 = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.textBox1362 = new System.Windows.Forms.TextBox();
            this.textBox1354 = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.textBox1361 = new System.Windows.Forms.TextBox();
            this.textBox1353 = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.textBox1360 = new System.Windows.Forms.TextBox();
            this.textBox1352 = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.textBox1359 = new System.Windows.Forms.TextBox();
            this.textBox1351 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.textBox1358 = new System.Windows.Forms.TextBox();
            this.textBox1350 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.groupBox1000 = new System.Windows.Forms.GroupBox();
            this.textBox1000 = new System.Windows.Forms.TextBox();
            this.textBox1002 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label1001 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.groupBox1100 = new System.Windows.Forms.GroupBox();
            this.button1101 = new System.Windows.Forms.Button();
            this.button1100 = new System.Windows.Forms.Button();
            this.groupBox1300 = new System.Windows.Forms.GroupBox();
            this.button1301 = new System.Windows.Forms.Button();
            this.button1300 = new System.Windows.Forms.Button();
            this.button1302 = new System.Windows.Forms.Button();
            this.groupBox1150 = new System.Windows.Forms.GroupBox();
            this.textBox1150 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox1250 = new System.Windows.Forms.GroupBox();
            this.textBox1251 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.comboBox1250 = new System.Windows.Forms.ComboBox();
            this.groupBox1200 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox1203 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1205 = new System.Windows.Forms.TextBox();
            this.textBox1202 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.button1210 = new System.Windows.Forms.Button();
            this.textBox1201 = new System.Windows.Forms.TextBox();
            this.textBox1204 = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.textBox1208 = new System.Windows.Forms.TextBox();
            this.textBox1206 = new System.Windows.Forms.TextBox();
            this.textBox1209 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox1207 = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.panel1000.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1002)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1001)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.panel14.SuspendLayout();
            this.groupBox3100.SuspendLayout();
            this.groupBox3200.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3204)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3203)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3201)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3202)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3200)).BeginInit();
            this.groupBox3050.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox3150.SuspendLayout();
            this.groupBox3000.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox2000.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBox2050.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2062)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2081)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2079)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2076)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2080)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2078)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2075)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1050.SuspendLayout();
            this.groupBox1350.SuspendLayout();
            this.groupBox1000.SuspendLayout();
            this.groupBox1100.SuspendLayout();
            this.groupBox1300.SuspendLayout();
            this.groupBox1150.SuspendLayout();
            this.groupBox1250.SuspendLayout();
            this.groupBox1200.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 3, 0, 3);
            this.menuStrip1.Size = new System.Drawing.Size(1259, 28);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.終了XToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.ファイルToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // 終了XToolStripMenuItem
            // 
            this.終了XToolStripMenuItem.Name = "終了XToolStripMenuItem";
            this.終了XToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.終了XToolStripMenuItem.Text = "終了(&X)";
            this.終了XToolStripMenuItem.Click += new System.EventHandler(this.終了XToolStripMenuItem_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.バージョン情報ToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // バージョン情報ToolStripMenuItem
            // 
            this.バージョン情報ToolStripMenuItem.Name = "バージョン情報ToolStripMenuItem";
            this.バージョン情報ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.バージョン情報ToolStripMenuItem.Text = "バージョン情報(&A)";
            this.バージョン情報ToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報ToolStripMenuItem_Click);
            // 
            // panel1000
            // 
            this.panel1000.BackColor = System.Drawing.SystemColors.Window;
            this.panel1000.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1000.Controls.Add(this.chart1000);
            this.panel1000.Controls.Add(this.chart1002);
            this.panel1000.Controls.Add(this.chart1001);
            this.panel1000.Location = new System.Drawing.Point(5, 470);
            this.panel1000.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1000.Name = "panel1000";
            this.panel1000.Size = new System.Drawing.Size(1250, 430);
            this.panel1000.TabIndex = 106;
            this.panel1000.Visible = false;
            // 
            // chart1000
            // 
            this.chart1000.BorderlineColor = System.Drawing.Color.Black;
            chartArea1.Name = "ChartArea1";
            this.chart1000.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1000.Legends.Add(legend1);
            this.chart1000.Location = new System.Drawing.Point(4, 4);
            this.chart1000.Name = "chart1000";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Graf";
            this.chart1000.Series.Add(series1);
            this.chart1000.Size = new System.Drawing.Size(1240, 270);
            this.chart1000.TabIndex = 3;
            this.chart1000.TabStop = false;
            this.chart1000.Text = "chart3";
            this.chart1000.Visible = false;
            this.chart1000.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chart1000_PostPaint);
            this.chart1000.DoubleClick += new System.EventHandler(this.chart1000_DoubleClick);
            this.chart1000.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart1000_MouseDown);
            this.chart1000.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1000_MouseMove);
            this.chart1000.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart1000_MouseUp);
            // 
            // chart1002
            // 
            this.chart1002.BorderlineColor = System.Drawing.Color.Black;
            chartArea2.Name = "ChartArea1";
            this.chart1002.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.chart1002.Legends.Add(legend2);
            this.chart1002.Location = new System.Drawing.Point(616, 264);
            this.chart1002.Name = "chart1002";
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "Graf";
            this.chart1002.Series.Add(series2);
            this.chart1002.Size = new System.Drawing.Size(640, 162);
            this.chart1002.TabIndex = 2;
            this.chart1002.TabStop = false;
            this.chart1002.Text = "chart2";
            this.chart1002.Visible = false;
            // 
            // chart1001
            // 
            this.chart1001.BorderlineColor = System.Drawing.Color.Black;
            chartArea3.Name = "ChartArea1";
            this.chart1001.ChartAreas.Add(chartArea3);
            legend3.Name = "Legend1";
            this.chart1001.Legends.Add(legend3);
            this.chart1001.Location = new System.Drawing.Point(4, 264);
            this.chart1001.Name = "chart1001";
            series3.ChartArea = "ChartArea1";
            series3.Legend = "Legend1";
            series3.Name = "Graf";
            this.chart1001.Series.Add(series3);
            this.chart1001.Size = new System.Drawing.Size(645, 162);
            this.chart1001.TabIndex = 1;
            this.chart1001.TabStop = false;
            this.chart1001.Text = "chart1";
            this.chart1001.Visible = false;
            // 
            // textBox000
            // 
            this.textBox000.BackColor = System.Drawing.SystemColors.Control;
            this.textBox000.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox000.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox000.Location = new System.Drawing.Point(1112, 35);
            this.textBox000.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox000.Name = "textBox000";
            this.textBox000.ReadOnly = true;
            this.textBox000.Size = new System.Drawing.Size(136, 18);
            this.textBox000.TabIndex = 109;
            this.textBox000.TabStop = false;
            this.textBox000.Text = "2017/12/15 16:29:32";
            this.textBox000.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage3.Controls.Add(this.panel14);
            this.tabPage3.Location = new System.Drawing.Point(4, 27);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1244, 406);
            this.tabPage3.TabIndex = 4;
            this.tabPage3.Text = "環境設定";
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.SystemColors.Control;
            this.panel14.Controls.Add(this.button3000);
            this.panel14.Controls.Add(this.groupBox3100);
            this.panel14.Controls.Add(this.groupBox3200);
            this.panel14.Controls.Add(this.groupBox3050);
            this.panel14.Controls.Add(this.groupBox20);
            this.panel14.Controls.Add(this.groupBox3150);
            this.panel14.Controls.Add(this.groupBox3000);
            this.panel14.Location = new System.Drawing.Point(0, 4);
            this.panel14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(1244, 406);
            this.panel14.TabIndex = 0;
            // 
            // button3000
            // 
            this.button3000.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3000.Location = new System.Drawing.Point(1017, 328);
            this.button3000.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button3000.Name = "button3000";
            this.button3000.Size = new System.Drawing.Size(95, 40);
            this.button3000.TabIndex = 8;
            this.button3000.Text = "設定保存";
            this.button3000.UseVisualStyleBackColor = true;
            this.button3000.Click += new System.EventHandler(this.button3000_Click);
            // 
            // groupBox3100
            // 
            this.groupBox3100.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3100.Controls.Add(this.radioButton3101);
            this.groupBox3100.Controls.Add(this.radioButton3100);
            this.groupBox3100.ForeColor = System.Drawing.Color.Blue;
            this.groupBox3100.Location = new System.Drawing.Point(282, 303);
            this.groupBox3100.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3100.Name = "groupBox3100";
            this.groupBox3100.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3100.Size = new System.Drawing.Size(366, 59);
            this.groupBox3100.TabIndex = 5;
            this.groupBox3100.TabStop = false;
            this.groupBox3100.Text = "測定データ保存形式";
            // 
            // radioButton3101
            // 
            this.radioButton3101.AutoSize = true;
            this.radioButton3101.Checked = true;
            this.radioButton3101.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioButton3101.Location = new System.Drawing.Point(18, 23);
            this.radioButton3101.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton3101.Name = "radioButton3101";
            this.radioButton3101.Size = new System.Drawing.Size(146, 22);
            this.radioButton3101.TabIndex = 0;
            this.radioButton3101.TabStop = true;
            this.radioButton3101.Text = "日付と時刻を分離する";
            this.radioButton3101.UseVisualStyleBackColor = true;
            this.radioButton3101.CheckedChanged += new System.EventHandler(this.radioButton3101_CheckedChanged);
            // 
            // radioButton3100
            // 
            this.radioButton3100.AutoSize = true;
            this.radioButton3100.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioButton3100.Location = new System.Drawing.Point(177, 23);
            this.radioButton3100.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton3100.Name = "radioButton3100";
            this.radioButton3100.Size = new System.Drawing.Size(182, 22);
            this.radioButton3100.TabIndex = 1;
            this.radioButton3100.Text = "日付と時刻を同一セルにする";
            this.radioButton3100.UseVisualStyleBackColor = true;
            this.radioButton3100.CheckedChanged += new System.EventHandler(this.radioButton3100_CheckedChanged);
            // 
            // groupBox3200
            // 
            this.groupBox3200.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3200.Controls.Add(this.numericUpDown3204);
            this.groupBox3200.Controls.Add(this.numericUpDown3203);
            this.groupBox3200.Controls.Add(this.numericUpDown3201);
            this.groupBox3200.Controls.Add(this.numericUpDown3202);
            this.groupBox3200.Controls.Add(this.numericUpDown3200);
            this.groupBox3200.Controls.Add(this.label7);
            this.groupBox3200.Controls.Add(this.label44);
            this.groupBox3200.Controls.Add(this.label57);
            this.groupBox3200.Controls.Add(this.label58);
            this.groupBox3200.Controls.Add(this.label59);
            this.groupBox3200.Controls.Add(this.label60);
            this.groupBox3200.Controls.Add(this.label61);
            this.groupBox3200.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox3200.ForeColor = System.Drawing.Color.Blue;
            this.groupBox3200.Location = new System.Drawing.Point(771, 197);
            this.groupBox3200.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3200.Name = "groupBox3200";
            this.groupBox3200.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3200.Size = new System.Drawing.Size(223, 173);
            this.groupBox3200.TabIndex = 7;
            this.groupBox3200.TabStop = false;
            this.groupBox3200.Text = "温度/湿度グラフ 表示範囲設定";
            // 
            // numericUpDown3204
            // 
            this.numericUpDown3204.Location = new System.Drawing.Point(83, 138);
            this.numericUpDown3204.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericUpDown3204.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown3204.Name = "numericUpDown3204";
            this.numericUpDown3204.Size = new System.Drawing.Size(63, 25);
            this.numericUpDown3204.TabIndex = 4;
            this.numericUpDown3204.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown3204.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown3204.ValueChanged += new System.EventHandler(this.numericUpDown3204_ValueChanged);
            // 
            // numericUpDown3203
            // 
            this.numericUpDown3203.Location = new System.Drawing.Point(152, 75);
            this.numericUpDown3203.Name = "numericUpDown3203";
            this.numericUpDown3203.Size = new System.Drawing.Size(57, 25);
            this.numericUpDown3203.TabIndex = 3;
            this.numericUpDown3203.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown3203.ValueChanged += new System.EventHandler(this.numericUpDown3203_ValueChanged);
            this.numericUpDown3203.Leave += new System.EventHandler(this.numericUpDown3203_Leave);
            // 
            // numericUpDown3201
            // 
            this.numericUpDown3201.Location = new System.Drawing.Point(83, 75);
            this.numericUpDown3201.Name = "numericUpDown3201";
            this.numericUpDown3201.Size = new System.Drawing.Size(57, 25);
            this.numericUpDown3201.TabIndex = 2;
            this.numericUpDown3201.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown3201.ValueChanged += new System.EventHandler(this.numericUpDown3201_ValueChanged);
            this.numericUpDown3201.Leave += new System.EventHandler(this.numericUpDown3201_Leave);
            // 
            // numericUpDown3202
            // 
            this.numericUpDown3202.DecimalPlaces = 1;
            this.numericUpDown3202.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown3202.Location = new System.Drawing.Point(152, 45);
            this.numericUpDown3202.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown3202.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numericUpDown3202.Name = "numericUpDown3202";
            this.numericUpDown3202.Size = new System.Drawing.Size(57, 25);
            this.numericUpDown3202.TabIndex = 1;
            this.numericUpDown3202.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown3202.ValueChanged += new System.EventHandler(this.numericUpDown3202_ValueChanged);
            // 
            // numericUpDown3200
            // 
            this.numericUpDown3200.DecimalPlaces = 1;
            this.numericUpDown3200.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown3200.Location = new System.Drawing.Point(83, 45);
            this.numericUpDown3200.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown3200.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numericUpDown3200.Name = "numericUpDown3200";
            this.numericUpDown3200.Size = new System.Drawing.Size(57, 25);
            this.numericUpDown3200.TabIndex = 0;
            this.numericUpDown3200.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown3200.ValueChanged += new System.EventHandler(this.numericUpDown3200_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(49, 142);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 18);
            this.label7.TabIndex = 6;
            this.label7.Text = "過去";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label44.Location = new System.Drawing.Point(147, 142);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(32, 18);
            this.label44.TabIndex = 41;
            this.label44.Text = "日前";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label57.Location = new System.Drawing.Point(15, 117);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(176, 18);
            this.label57.TabIndex = 39;
            this.label57.Text = "最新のデータより取得する範囲";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label58.Location = new System.Drawing.Point(15, 77);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(66, 18);
            this.label58.TabIndex = 35;
            this.label58.Text = "湿度(%)：";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label59.Location = new System.Drawing.Point(156, 27);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(44, 18);
            this.label59.TabIndex = 1;
            this.label59.Text = "最小値";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label60.Location = new System.Drawing.Point(86, 27);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(44, 18);
            this.label60.TabIndex = 0;
            this.label60.Text = "最大値";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label61.Location = new System.Drawing.Point(15, 47);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(66, 18);
            this.label61.TabIndex = 5;
            this.label61.Text = "温度(℃)：";
            // 
            // groupBox3050
            // 
            this.groupBox3050.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3050.Controls.Add(this.radioButton3051);
            this.groupBox3050.Controls.Add(this.radioButton3050);
            this.groupBox3050.ForeColor = System.Drawing.Color.Blue;
            this.groupBox3050.Location = new System.Drawing.Point(3, 303);
            this.groupBox3050.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3050.Name = "groupBox3050";
            this.groupBox3050.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3050.Size = new System.Drawing.Size(273, 59);
            this.groupBox3050.TabIndex = 4;
            this.groupBox3050.TabStop = false;
            this.groupBox3050.Text = "画像保存の種類";
            // 
            // radioButton3051
            // 
            this.radioButton3051.AutoSize = true;
            this.radioButton3051.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioButton3051.Location = new System.Drawing.Point(143, 23);
            this.radioButton3051.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton3051.Name = "radioButton3051";
            this.radioButton3051.Size = new System.Drawing.Size(114, 22);
            this.radioButton3051.TabIndex = 1;
            this.radioButton3051.Text = "BitMapイメージ";
            this.radioButton3051.UseVisualStyleBackColor = true;
            this.radioButton3051.CheckedChanged += new System.EventHandler(this.radioButton3051_CheckedChanged);
            // 
            // radioButton3050
            // 
            this.radioButton3050.AutoSize = true;
            this.radioButton3050.Checked = true;
            this.radioButton3050.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioButton3050.Location = new System.Drawing.Point(19, 23);
            this.radioButton3050.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton3050.Name = "radioButton3050";
            this.radioButton3050.Size = new System.Drawing.Size(102, 22);
            this.radioButton3050.TabIndex = 0;
            this.radioButton3050.TabStop = true;
            this.radioButton3050.Text = "JPEGイメージ";
            this.radioButton3050.UseVisualStyleBackColor = true;
            this.radioButton3050.CheckedChanged += new System.EventHandler(this.radioButton3050_CheckedChanged);
            // 
            // groupBox20
            // 
            this.groupBox20.BackColor = System.Drawing.Color.Transparent;
            this.groupBox20.Controls.Add(this.groupBox13);
            this.groupBox20.Controls.Add(this.checkBox3008);
            this.groupBox20.Controls.Add(this.groupBox12);
            this.groupBox20.ForeColor = System.Drawing.Color.Blue;
            this.groupBox20.Location = new System.Drawing.Point(10, 99);
            this.groupBox20.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox20.Size = new System.Drawing.Size(487, 180);
            this.groupBox20.TabIndex = 2;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "測定データ保存ルール";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.radioButton3006);
            this.groupBox13.Controls.Add(this.radioButton3007);
            this.groupBox13.ForeColor = System.Drawing.Color.Blue;
            this.groupBox13.Location = new System.Drawing.Point(260, 22);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(214, 80);
            this.groupBox13.TabIndex = 2;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "ファイル名";
            // 
            // radioButton3006
            // 
            this.radioButton3006.AutoSize = true;
            this.radioButton3006.ForeColor = System.Drawing.SystemColors.InfoText;
            this.radioButton3006.Location = new System.Drawing.Point(18, 42);
            this.radioButton3006.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton3006.Name = "radioButton3006";
            this.radioButton3006.Size = new System.Drawing.Size(108, 22);
            this.radioButton3006.TabIndex = 1;
            this.radioButton3006.Text = "[測定開始日時]";
            this.radioButton3006.UseVisualStyleBackColor = true;
            this.radioButton3006.CheckedChanged += new System.EventHandler(this.radioButton3006_CheckedChanged);
            // 
            // radioButton3007
            // 
            this.radioButton3007.AutoSize = true;
            this.radioButton3007.Checked = true;
            this.radioButton3007.ForeColor = System.Drawing.SystemColors.InfoText;
            this.radioButton3007.Location = new System.Drawing.Point(18, 20);
            this.radioButton3007.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton3007.Name = "radioButton3007";
            this.radioButton3007.Size = new System.Drawing.Size(195, 22);
            this.radioButton3007.TabIndex = 2;
            this.radioButton3007.TabStop = true;
            this.radioButton3007.Text = "[シリアル番号]-[測定開始日時]";
            this.radioButton3007.UseVisualStyleBackColor = true;
            this.radioButton3007.CheckedChanged += new System.EventHandler(this.radioButton3007_CheckedChanged);
            // 
            // checkBox3008
            // 
            this.checkBox3008.AutoSize = true;
            this.checkBox3008.Checked = true;
            this.checkBox3008.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3008.ForeColor = System.Drawing.SystemColors.InfoText;
            this.checkBox3008.Location = new System.Drawing.Point(12, 146);
            this.checkBox3008.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox3008.Name = "checkBox3008";
            this.checkBox3008.Size = new System.Drawing.Size(303, 22);
            this.checkBox3008.TabIndex = 3;
            this.checkBox3008.Text = "読込みが完了したら「測定データ保存」を実行する";
            this.checkBox3008.UseVisualStyleBackColor = true;
            this.checkBox3008.CheckedChanged += new System.EventHandler(this.checkBox3008_CheckedChanged);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.radioButton3005);
            this.groupBox12.Controls.Add(this.radioButton3002);
            this.groupBox12.Controls.Add(this.radioButton3003);
            this.groupBox12.Controls.Add(this.radioButton3004);
            this.groupBox12.ForeColor = System.Drawing.Color.Blue;
            this.groupBox12.Location = new System.Drawing.Point(10, 23);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(229, 110);
            this.groupBox12.TabIndex = 1;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "フォルダ名";
            // 
            // radioButton3005
            // 
            this.radioButton3005.AutoSize = true;
            this.radioButton3005.ForeColor = System.Drawing.SystemColors.InfoText;
            this.radioButton3005.Location = new System.Drawing.Point(19, 64);
            this.radioButton3005.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton3005.Name = "radioButton3005";
            this.radioButton3005.Size = new System.Drawing.Size(108, 22);
            this.radioButton3005.TabIndex = 2;
            this.radioButton3005.Text = "[シリアル番号]";
            this.radioButton3005.UseVisualStyleBackColor = true;
            this.radioButton3005.CheckedChanged += new System.EventHandler(this.radioButton3005_CheckedChanged);
            // 
            // radioButton3002
            // 
            this.radioButton3002.AutoSize = true;
            this.radioButton3002.ForeColor = System.Drawing.SystemColors.InfoText;
            this.radioButton3002.Location = new System.Drawing.Point(19, 86);
            this.radioButton3002.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton3002.Name = "radioButton3002";
            this.radioButton3002.Size = new System.Drawing.Size(86, 22);
            this.radioButton3002.TabIndex = 3;
            this.radioButton3002.Text = "作成しない";
            this.radioButton3002.UseVisualStyleBackColor = true;
            this.radioButton3002.CheckedChanged += new System.EventHandler(this.radioButton3002_CheckedChanged);
            // 
            // radioButton3003
            // 
            this.radioButton3003.AutoSize = true;
            this.radioButton3003.Checked = true;
            this.radioButton3003.ForeColor = System.Drawing.SystemColors.InfoText;
            this.radioButton3003.Location = new System.Drawing.Point(19, 20);
            this.radioButton3003.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton3003.Name = "radioButton3003";
            this.radioButton3003.Size = new System.Drawing.Size(195, 22);
            this.radioButton3003.TabIndex = 0;
            this.radioButton3003.TabStop = true;
            this.radioButton3003.Text = "[シリアル番号]-[測定開始年月]";
            this.radioButton3003.UseVisualStyleBackColor = true;
            this.radioButton3003.CheckedChanged += new System.EventHandler(this.radioButton3003_CheckedChanged);
            // 
            // radioButton3004
            // 
            this.radioButton3004.AutoSize = true;
            this.radioButton3004.ForeColor = System.Drawing.SystemColors.InfoText;
            this.radioButton3004.Location = new System.Drawing.Point(19, 42);
            this.radioButton3004.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton3004.Name = "radioButton3004";
            this.radioButton3004.Size = new System.Drawing.Size(135, 22);
            this.radioButton3004.TabIndex = 1;
            this.radioButton3004.Text = "[測定開始年月]-[日]";
            this.radioButton3004.UseVisualStyleBackColor = true;
            this.radioButton3004.CheckedChanged += new System.EventHandler(this.radioButton3004_CheckedChanged);
            // 
            // groupBox3150
            // 
            this.groupBox3150.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3150.Controls.Add(this.checkBox3152);
            this.groupBox3150.Controls.Add(this.textBox3151);
            this.groupBox3150.Controls.Add(this.label33);
            this.groupBox3150.Controls.Add(this.textBox3150);
            this.groupBox3150.Controls.Add(this.label34);
            this.groupBox3150.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox3150.ForeColor = System.Drawing.Color.Blue;
            this.groupBox3150.Location = new System.Drawing.Point(771, 11);
            this.groupBox3150.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3150.Name = "groupBox3150";
            this.groupBox3150.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3150.Size = new System.Drawing.Size(320, 173);
            this.groupBox3150.TabIndex = 6;
            this.groupBox3150.TabStop = false;
            this.groupBox3150.Text = "レポート設定";
            // 
            // checkBox3152
            // 
            this.checkBox3152.AutoSize = true;
            this.checkBox3152.ForeColor = System.Drawing.SystemColors.InfoText;
            this.checkBox3152.Location = new System.Drawing.Point(20, 141);
            this.checkBox3152.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox3152.Name = "checkBox3152";
            this.checkBox3152.Size = new System.Drawing.Size(279, 22);
            this.checkBox3152.TabIndex = 2;
            this.checkBox3152.Text = "サーモリーフに記録された文字情報を印字する";
            this.checkBox3152.UseVisualStyleBackColor = true;
            this.checkBox3152.CheckedChanged += new System.EventHandler(this.checkBox3152_CheckedChanged);
            // 
            // textBox3151
            // 
            this.textBox3151.Location = new System.Drawing.Point(15, 109);
            this.textBox3151.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox3151.MaxLength = 40;
            this.textBox3151.Name = "textBox3151";
            this.textBox3151.Size = new System.Drawing.Size(296, 25);
            this.textBox3151.TabIndex = 1;
            this.textBox3151.TextChanged += new System.EventHandler(this.textBox3151_TextChanged);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label33.Location = new System.Drawing.Point(12, 87);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(104, 18);
            this.label33.TabIndex = 2;
            this.label33.Text = "共通表紙コメント";
            // 
            // textBox3150
            // 
            this.textBox3150.Location = new System.Drawing.Point(15, 50);
            this.textBox3150.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox3150.MaxLength = 40;
            this.textBox3150.Name = "textBox3150";
            this.textBox3150.Size = new System.Drawing.Size(296, 25);
            this.textBox3150.TabIndex = 0;
            this.textBox3150.TextChanged += new System.EventHandler(this.textBox3150_TextChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label34.Location = new System.Drawing.Point(8, 30);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(104, 18);
            this.label34.TabIndex = 3;
            this.label34.Text = "共通表紙タイトル";
            // 
            // groupBox3000
            // 
            this.groupBox3000.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3000.Controls.Add(this.textBox3000);
            this.groupBox3000.Controls.Add(this.label64);
            this.groupBox3000.Controls.Add(this.button3001);
            this.groupBox3000.Controls.Add(this.label65);
            this.groupBox3000.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox3000.ForeColor = System.Drawing.Color.Blue;
            this.groupBox3000.Location = new System.Drawing.Point(3, 11);
            this.groupBox3000.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3000.Name = "groupBox3000";
            this.groupBox3000.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3000.Size = new System.Drawing.Size(752, 276);
            this.groupBox3000.TabIndex = 4;
            this.groupBox3000.TabStop = false;
            this.groupBox3000.Text = "測定データ設定";
            // 
            // textBox3000
            // 
            this.textBox3000.Location = new System.Drawing.Point(8, 47);
            this.textBox3000.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox3000.Name = "textBox3000";
            this.textBox3000.ReadOnly = true;
            this.textBox3000.Size = new System.Drawing.Size(738, 25);
            this.textBox3000.TabIndex = 99;
            this.textBox3000.TabStop = false;
            this.textBox3000.Validated += new System.EventHandler(this.textBox3000_Validated);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label64.Location = new System.Drawing.Point(37, 106);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(0, 18);
            this.label64.TabIndex = 2;
            // 
            // button3001
            // 
            this.button3001.ForeColor = System.Drawing.SystemColors.InfoText;
            this.button3001.Location = new System.Drawing.Point(694, 77);
            this.button3001.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button3001.Name = "button3001";
            this.button3001.Size = new System.Drawing.Size(51, 30);
            this.button3001.TabIndex = 3;
            this.button3001.TabStop = false;
            this.button3001.Text = "参照";
            this.button3001.UseVisualStyleBackColor = true;
            this.button3001.Click += new System.EventHandler(this.button3001_Click);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label65.Location = new System.Drawing.Point(10, 26);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(140, 18);
            this.label65.TabIndex = 0;
            this.label65.Text = "測定データ保存フォルダ";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox2000);
            this.tabPage2.Controls.Add(this.panel8);
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage2.Size = new System.Drawing.Size(1244, 406);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "サーモリーフ設定";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox2084);
            this.groupBox2.Controls.Add(this.progressBar2085);
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Location = new System.Drawing.Point(575, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(653, 53);
            this.groupBox2.TabIndex = 118;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "操作メッセージ";
            // 
            // textBox2084
            // 
            this.textBox2084.BackColor = System.Drawing.SystemColors.Control;
            this.textBox2084.Location = new System.Drawing.Point(7, 21);
            this.textBox2084.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox2084.Name = "textBox2084";
            this.textBox2084.ReadOnly = true;
            this.textBox2084.Size = new System.Drawing.Size(300, 25);
            this.textBox2084.TabIndex = 107;
            this.textBox2084.TabStop = false;
            this.textBox2084.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // progressBar2085
            // 
            this.progressBar2085.Location = new System.Drawing.Point(315, 21);
            this.progressBar2085.Maximum = 300;
            this.progressBar2085.Name = "progressBar2085";
            this.progressBar2085.Size = new System.Drawing.Size(329, 22);
            this.progressBar2085.TabIndex = 106;
            this.progressBar2085.Visible = false;
            // 
            // groupBox2000
            // 
            this.groupBox2000.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2000.Controls.Add(this.textBox2000);
            this.groupBox2000.Controls.Add(this.textBox2002);
            this.groupBox2000.Controls.Add(this.label2);
            this.groupBox2000.Controls.Add(this.label2001);
            this.groupBox2000.Controls.Add(this.label4);
            this.groupBox2000.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2000.Location = new System.Drawing.Point(5, 7);
            this.groupBox2000.Name = "groupBox2000";
            this.groupBox2000.Size = new System.Drawing.Size(566, 52);
            this.groupBox2000.TabIndex = 0;
            this.groupBox2000.TabStop = false;
            this.groupBox2000.Text = "情報";
            // 
            // textBox2000
            // 
            this.textBox2000.BackColor = System.Drawing.SystemColors.Control;
            this.textBox2000.Location = new System.Drawing.Point(72, 21);
            this.textBox2000.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox2000.Name = "textBox2000";
            this.textBox2000.ReadOnly = true;
            this.textBox2000.Size = new System.Drawing.Size(111, 25);
            this.textBox2000.TabIndex = 0;
            this.textBox2000.TabStop = false;
            this.textBox2000.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox2002
            // 
            this.textBox2002.BackColor = System.Drawing.SystemColors.Control;
            this.textBox2002.Location = new System.Drawing.Point(259, 21);
            this.textBox2002.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox2002.Name = "textBox2002";
            this.textBox2002.ReadOnly = true;
            this.textBox2002.Size = new System.Drawing.Size(300, 25);
            this.textBox2002.TabIndex = 103;
            this.textBox2002.TabStop = false;
            this.textBox2002.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(5, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 18);
            this.label2.TabIndex = 100;
            this.label2.Text = "通信状態：";
            // 
            // label2001
            // 
            this.label2001.AutoSize = true;
            this.label2001.BackColor = System.Drawing.Color.Gold;
            this.label2001.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2001.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2001.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2001.Location = new System.Drawing.Point(185, 21);
            this.label2001.Name = "label2001";
            this.label2001.Size = new System.Drawing.Size(17, 25);
            this.label2001.TabIndex = 101;
            this.label2001.Text = " ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(219, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 18);
            this.label4.TabIndex = 102;
            this.label4.Text = "状態：";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.SystemColors.Control;
            this.panel8.Controls.Add(this.groupBox2050);
            this.panel8.Location = new System.Drawing.Point(0, 66);
            this.panel8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1244, 339);
            this.panel8.TabIndex = 0;
            // 
            // groupBox2050
            // 
            this.groupBox2050.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2050.Controls.Add(this.label12);
            this.groupBox2050.Controls.Add(this.button2083);
            this.groupBox2050.Controls.Add(this.groupBox1);
            this.groupBox2050.Controls.Add(this.groupBox9);
            this.groupBox2050.Controls.Add(this.groupBox6);
            this.groupBox2050.Controls.Add(this.groupBox5);
            this.groupBox2050.Controls.Add(this.button2082);
            this.groupBox2050.Controls.Add(this.textBox2050);
            this.groupBox2050.Controls.Add(this.groupBox8);
            this.groupBox2050.Controls.Add(this.label87);
            this.groupBox2050.Controls.Add(this.label72);
            this.groupBox2050.Controls.Add(this.textBox2052);
            this.groupBox2050.Controls.Add(this.label5);
            this.groupBox2050.Controls.Add(this.textBox2051);
            this.groupBox2050.Controls.Add(this.textBox2053);
            this.groupBox2050.Controls.Add(this.label82);
            this.groupBox2050.Controls.Add(this.textBox2054);
            this.groupBox2050.Controls.Add(this.label81);
            this.groupBox2050.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2050.Location = new System.Drawing.Point(8, 1);
            this.groupBox2050.Name = "groupBox2050";
            this.groupBox2050.Size = new System.Drawing.Size(1217, 333);
            this.groupBox2050.TabIndex = 0;
            this.groupBox2050.TabStop = false;
            this.groupBox2050.Text = "設定";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(660, 55);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(188, 18);
            this.label12.TabIndex = 999;
            this.label12.Text = "英数字8桁(0～9、A～Fの16文字)";
            // 
            // button2083
            // 
            this.button2083.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2083.Location = new System.Drawing.Point(261, 16);
            this.button2083.Name = "button2083";
            this.button2083.Size = new System.Drawing.Size(90, 45);
            this.button2083.TabIndex = 9;
            this.button2083.Text = "サーモリーフ\r\nチェック";
            this.button2083.UseVisualStyleBackColor = true;
            this.button2083.Click += new System.EventHandler(this.button2083_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton2058);
            this.groupBox1.Controls.Add(this.radioButton2057);
            this.groupBox1.Controls.Add(this.radioButton2059);
            this.groupBox1.Enabled = false;
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(16, 173);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(204, 73);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "表示モード";
            // 
            // radioButton2058
            // 
            this.radioButton2058.AutoSize = true;
            this.radioButton2058.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.radioButton2058.Location = new System.Drawing.Point(103, 20);
            this.radioButton2058.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton2058.Name = "radioButton2058";
            this.radioButton2058.Size = new System.Drawing.Size(50, 22);
            this.radioButton2058.TabIndex = 1;
            this.radioButton2058.Text = "湿度";
            this.radioButton2058.UseVisualStyleBackColor = true;
            this.radioButton2058.CheckedChanged += new System.EventHandler(this.radioButton2057_2059_CheckedChanged);
            // 
            // radioButton2057
            // 
            this.radioButton2057.AutoSize = true;
            this.radioButton2057.Checked = true;
            this.radioButton2057.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.radioButton2057.Location = new System.Drawing.Point(8, 20);
            this.radioButton2057.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton2057.Name = "radioButton2057";
            this.radioButton2057.Size = new System.Drawing.Size(50, 22);
            this.radioButton2057.TabIndex = 0;
            this.radioButton2057.TabStop = true;
            this.radioButton2057.Text = "温度";
            this.radioButton2057.UseVisualStyleBackColor = true;
            this.radioButton2057.CheckedChanged += new System.EventHandler(this.radioButton2057_2059_CheckedChanged);
            // 
            // radioButton2059
            // 
            this.radioButton2059.AutoSize = true;
            this.radioButton2059.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.radioButton2059.Location = new System.Drawing.Point(8, 43);
            this.radioButton2059.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton2059.Name = "radioButton2059";
            this.radioButton2059.Size = new System.Drawing.Size(74, 22);
            this.radioButton2059.TabIndex = 2;
            this.radioButton2059.Text = "表示なし";
            this.radioButton2059.UseVisualStyleBackColor = true;
            this.radioButton2059.CheckedChanged += new System.EventHandler(this.radioButton2057_2059_CheckedChanged);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.button2084);
            this.groupBox9.Controls.Add(this.numericUpDown2062);
            this.groupBox9.Controls.Add(this.label20);
            this.groupBox9.Controls.Add(this.label13);
            this.groupBox9.Controls.Add(this.dateTimePicker2061);
            this.groupBox9.Controls.Add(this.dateTimePicker2060);
            this.groupBox9.Controls.Add(this.textBox2072);
            this.groupBox9.Controls.Add(this.label45);
            this.groupBox9.Controls.Add(this.label96);
            this.groupBox9.Controls.Add(this.label95);
            this.groupBox9.Controls.Add(this.label88);
            this.groupBox9.Controls.Add(this.label83);
            this.groupBox9.Controls.Add(this.label86);
            this.groupBox9.Controls.Add(this.textBox2071);
            this.groupBox9.Controls.Add(this.label84);
            this.groupBox9.Enabled = false;
            this.groupBox9.ForeColor = System.Drawing.Color.Blue;
            this.groupBox9.Location = new System.Drawing.Point(226, 111);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(326, 163);
            this.groupBox9.TabIndex = 6;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "測定";
            // 
            // button2084
            // 
            this.button2084.Enabled = false;
            this.button2084.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2084.Location = new System.Drawing.Point(250, 34);
            this.button2084.Name = "button2084";
            this.button2084.Size = new System.Drawing.Size(67, 45);
            this.button2084.TabIndex = 1000;
            this.button2084.Text = "現在時刻\r\n設定";
            this.button2084.UseVisualStyleBackColor = true;
            this.button2084.Click += new System.EventHandler(this.button2084_Click);
            // 
            // numericUpDown2062
            // 
            this.numericUpDown2062.Location = new System.Drawing.Point(79, 97);
            this.numericUpDown2062.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown2062.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown2062.Name = "numericUpDown2062";
            this.numericUpDown2062.Size = new System.Drawing.Size(50, 25);
            this.numericUpDown2062.TabIndex = 2;
            this.numericUpDown2062.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown2062.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown2062.ValueChanged += new System.EventHandler(this.numericUpDown2062_ValueChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label20.Location = new System.Drawing.Point(184, 14);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(36, 18);
            this.label20.TabIndex = 118;
            this.label20.Text = "時 間";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(91, 14);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(52, 18);
            this.label13.TabIndex = 120;
            this.label13.Text = "年 月 日";
            // 
            // dateTimePicker2061
            // 
            this.dateTimePicker2061.CustomFormat = "yyyy/MM/dd (ddd)   HH:mm";
            this.dateTimePicker2061.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2061.Location = new System.Drawing.Point(79, 66);
            this.dateTimePicker2061.Name = "dateTimePicker2061";
            this.dateTimePicker2061.ShowUpDown = true;
            this.dateTimePicker2061.Size = new System.Drawing.Size(161, 25);
            this.dateTimePicker2061.TabIndex = 1;
            this.dateTimePicker2061.ValueChanged += new System.EventHandler(this.dateTimePicker2060_ValueChanged);
            // 
            // dateTimePicker2060
            // 
            this.dateTimePicker2060.CustomFormat = "yyyy/MM/dd (ddd)   HH:mm";
            this.dateTimePicker2060.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2060.Location = new System.Drawing.Point(79, 35);
            this.dateTimePicker2060.Name = "dateTimePicker2060";
            this.dateTimePicker2060.ShowUpDown = true;
            this.dateTimePicker2060.Size = new System.Drawing.Size(161, 25);
            this.dateTimePicker2060.TabIndex = 0;
            this.dateTimePicker2060.ValueChanged += new System.EventHandler(this.dateTimePicker2060_ValueChanged);
            // 
            // textBox2072
            // 
            this.textBox2072.BackColor = System.Drawing.SystemColors.Control;
            this.textBox2072.Location = new System.Drawing.Point(79, 127);
            this.textBox2072.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox2072.Name = "textBox2072";
            this.textBox2072.ReadOnly = true;
            this.textBox2072.Size = new System.Drawing.Size(140, 25);
            this.textBox2072.TabIndex = 999;
            this.textBox2072.TabStop = false;
            this.textBox2072.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label45.Location = new System.Drawing.Point(8, 130);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(68, 18);
            this.label45.TabIndex = 106;
            this.label45.Text = "現在時刻：";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label96.Location = new System.Drawing.Point(131, 99);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(20, 18);
            this.label96.TabIndex = 3;
            this.label96.Text = "分";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label95.Location = new System.Drawing.Point(32, 100);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(44, 18);
            this.label95.TabIndex = 72;
            this.label95.Text = "間隔：";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label88.Location = new System.Drawing.Point(8, 38);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(68, 18);
            this.label88.TabIndex = 70;
            this.label88.Text = "開始時間：";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label83.Location = new System.Drawing.Point(300, 100);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(20, 18);
            this.label83.TabIndex = 105;
            this.label83.Text = "回";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label86.Location = new System.Drawing.Point(8, 69);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(68, 18);
            this.label86.TabIndex = 74;
            this.label86.Text = "終了時間：";
            // 
            // textBox2071
            // 
            this.textBox2071.BackColor = System.Drawing.SystemColors.Control;
            this.textBox2071.Location = new System.Drawing.Point(248, 97);
            this.textBox2071.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox2071.Name = "textBox2071";
            this.textBox2071.ReadOnly = true;
            this.textBox2071.Size = new System.Drawing.Size(51, 25);
            this.textBox2071.TabIndex = 999;
            this.textBox2071.TabStop = false;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label84.Location = new System.Drawing.Point(183, 101);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(68, 18);
            this.label84.TabIndex = 103;
            this.label84.Text = "測定回数：";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.radioButton2055);
            this.groupBox6.Controls.Add(this.radioButton2056);
            this.groupBox6.Enabled = false;
            this.groupBox6.ForeColor = System.Drawing.Color.Blue;
            this.groupBox6.Location = new System.Drawing.Point(16, 113);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox6.Size = new System.Drawing.Size(204, 53);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "測定モード";
            // 
            // radioButton2055
            // 
            this.radioButton2055.AutoSize = true;
            this.radioButton2055.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.radioButton2055.Location = new System.Drawing.Point(103, 23);
            this.radioButton2055.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton2055.Name = "radioButton2055";
            this.radioButton2055.Size = new System.Drawing.Size(79, 22);
            this.radioButton2055.TabIndex = 0;
            this.radioButton2055.Text = "温度/湿度";
            this.radioButton2055.UseVisualStyleBackColor = true;
            this.radioButton2055.CheckedChanged += new System.EventHandler(this.radioButton2055_CheckedChanged);
            // 
            // radioButton2056
            // 
            this.radioButton2056.AutoSize = true;
            this.radioButton2056.Checked = true;
            this.radioButton2056.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.radioButton2056.Location = new System.Drawing.Point(8, 23);
            this.radioButton2056.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton2056.Name = "radioButton2056";
            this.radioButton2056.Size = new System.Drawing.Size(50, 22);
            this.radioButton2056.TabIndex = 0;
            this.radioButton2056.TabStop = true;
            this.radioButton2056.Text = "温度";
            this.radioButton2056.UseVisualStyleBackColor = true;
            this.radioButton2056.CheckedChanged += new System.EventHandler(this.radioButton2056_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.numericUpDown2081);
            this.groupBox5.Controls.Add(this.numericUpDown2079);
            this.groupBox5.Controls.Add(this.numericUpDown2076);
            this.groupBox5.Controls.Add(this.numericUpDown2080);
            this.groupBox5.Controls.Add(this.numericUpDown2078);
            this.groupBox5.Controls.Add(this.numericUpDown2075);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Enabled = false;
            this.groupBox5.ForeColor = System.Drawing.Color.Blue;
            this.groupBox5.Location = new System.Drawing.Point(573, 111);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox5.Size = new System.Drawing.Size(302, 116);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "許容設定";
            // 
            // numericUpDown2081
            // 
            this.numericUpDown2081.Location = new System.Drawing.Point(211, 65);
            this.numericUpDown2081.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown2081.Name = "numericUpDown2081";
            this.numericUpDown2081.Size = new System.Drawing.Size(60, 25);
            this.numericUpDown2081.TabIndex = 5;
            this.numericUpDown2081.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDown2079
            // 
            this.numericUpDown2079.Location = new System.Drawing.Point(147, 65);
            this.numericUpDown2079.Name = "numericUpDown2079";
            this.numericUpDown2079.Size = new System.Drawing.Size(60, 25);
            this.numericUpDown2079.TabIndex = 4;
            this.numericUpDown2079.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDown2076
            // 
            this.numericUpDown2076.Location = new System.Drawing.Point(84, 65);
            this.numericUpDown2076.Name = "numericUpDown2076";
            this.numericUpDown2076.Size = new System.Drawing.Size(60, 25);
            this.numericUpDown2076.TabIndex = 3;
            this.numericUpDown2076.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDown2080
            // 
            this.numericUpDown2080.Location = new System.Drawing.Point(211, 35);
            this.numericUpDown2080.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown2080.Name = "numericUpDown2080";
            this.numericUpDown2080.Size = new System.Drawing.Size(60, 25);
            this.numericUpDown2080.TabIndex = 2;
            this.numericUpDown2080.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDown2078
            // 
            this.numericUpDown2078.DecimalPlaces = 1;
            this.numericUpDown2078.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown2078.Location = new System.Drawing.Point(147, 35);
            this.numericUpDown2078.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.numericUpDown2078.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.numericUpDown2078.Name = "numericUpDown2078";
            this.numericUpDown2078.Size = new System.Drawing.Size(60, 25);
            this.numericUpDown2078.TabIndex = 1;
            this.numericUpDown2078.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown2078.ValueChanged += new System.EventHandler(this.numericUpDown2078_ValueChanged);
            // 
            // numericUpDown2075
            // 
            this.numericUpDown2075.DecimalPlaces = 1;
            this.numericUpDown2075.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown2075.Location = new System.Drawing.Point(84, 35);
            this.numericUpDown2075.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.numericUpDown2075.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.numericUpDown2075.Name = "numericUpDown2075";
            this.numericUpDown2075.Size = new System.Drawing.Size(60, 25);
            this.numericUpDown2075.TabIndex = 0;
            this.numericUpDown2075.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown2075.ValueChanged += new System.EventHandler(this.numericUpDown2075_ValueChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label21.Location = new System.Drawing.Point(214, 16);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(56, 18);
            this.label21.TabIndex = 27;
            this.label21.Text = "異常回数";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Location = new System.Drawing.Point(152, 16);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 18);
            this.label17.TabIndex = 23;
            this.label17.Text = "下限値";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(89, 16);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(44, 18);
            this.label14.TabIndex = 2;
            this.label14.Text = "上限値";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Location = new System.Drawing.Point(15, 67);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(66, 18);
            this.label16.TabIndex = 24;
            this.label16.Text = "湿度(%)：";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Location = new System.Drawing.Point(15, 38);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(66, 18);
            this.label15.TabIndex = 21;
            this.label15.Text = "温度(℃)：";
            // 
            // button2082
            // 
            this.button2082.Enabled = false;
            this.button2082.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2082.Location = new System.Drawing.Point(778, 270);
            this.button2082.Name = "button2082";
            this.button2082.Size = new System.Drawing.Size(90, 45);
            this.button2082.TabIndex = 10;
            this.button2082.Text = "設定完了";
            this.button2082.UseVisualStyleBackColor = true;
            this.button2082.Click += new System.EventHandler(this.button2082_Click);
            // 
            // textBox2050
            // 
            this.textBox2050.BackColor = System.Drawing.SystemColors.Window;
            this.textBox2050.Enabled = false;
            this.textBox2050.Location = new System.Drawing.Point(75, 17);
            this.textBox2050.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox2050.MaxLength = 20;
            this.textBox2050.Name = "textBox2050";
            this.textBox2050.Size = new System.Drawing.Size(151, 25);
            this.textBox2050.TabIndex = 0;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.radioButton2074);
            this.groupBox8.Controls.Add(this.radioButton2073);
            this.groupBox8.Enabled = false;
            this.groupBox8.ForeColor = System.Drawing.Color.Blue;
            this.groupBox8.Location = new System.Drawing.Point(225, 275);
            this.groupBox8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox8.Size = new System.Drawing.Size(327, 51);
            this.groupBox8.TabIndex = 7;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "記録方法";
            // 
            // radioButton2074
            // 
            this.radioButton2074.AutoSize = true;
            this.radioButton2074.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioButton2074.Location = new System.Drawing.Point(173, 23);
            this.radioButton2074.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton2074.Name = "radioButton2074";
            this.radioButton2074.Size = new System.Drawing.Size(134, 22);
            this.radioButton2074.TabIndex = 1;
            this.radioButton2074.Text = "オーバーライト許可";
            this.radioButton2074.UseVisualStyleBackColor = true;
            // 
            // radioButton2073
            // 
            this.radioButton2073.AutoSize = true;
            this.radioButton2073.Checked = true;
            this.radioButton2073.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioButton2073.Location = new System.Drawing.Point(19, 23);
            this.radioButton2073.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton2073.Name = "radioButton2073";
            this.radioButton2073.Size = new System.Drawing.Size(134, 22);
            this.radioButton2073.TabIndex = 0;
            this.radioButton2073.TabStop = true;
            this.radioButton2073.Text = "オーバーライト禁止";
            this.radioButton2073.UseVisualStyleBackColor = true;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label87.Location = new System.Drawing.Point(6, 21);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(68, 18);
            this.label87.TabIndex = 10;
            this.label87.Text = "タイトル：";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label72.Location = new System.Drawing.Point(30, 86);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(44, 18);
            this.label72.TabIndex = 110;
            this.label72.Text = "メモ：";
            // 
            // textBox2052
            // 
            this.textBox2052.Enabled = false;
            this.textBox2052.Location = new System.Drawing.Point(75, 81);
            this.textBox2052.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox2052.MaxLength = 92;
            this.textBox2052.Name = "textBox2052";
            this.textBox2052.Size = new System.Drawing.Size(414, 25);
            this.textBox2052.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(34, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 18);
            this.label5.TabIndex = 112;
            this.label5.Text = "No.：";
            // 
            // textBox2051
            // 
            this.textBox2051.BackColor = System.Drawing.SystemColors.Window;
            this.textBox2051.Enabled = false;
            this.textBox2051.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox2051.Location = new System.Drawing.Point(75, 49);
            this.textBox2051.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox2051.MaxLength = 5;
            this.textBox2051.Name = "textBox2051";
            this.textBox2051.ShortcutsEnabled = false;
            this.textBox2051.Size = new System.Drawing.Size(114, 25);
            this.textBox2051.TabIndex = 1;
            // 
            // textBox2053
            // 
            this.textBox2053.BackColor = System.Drawing.SystemColors.Control;
            this.textBox2053.Location = new System.Drawing.Point(580, 17);
            this.textBox2053.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox2053.Name = "textBox2053";
            this.textBox2053.ReadOnly = true;
            this.textBox2053.Size = new System.Drawing.Size(177, 25);
            this.textBox2053.TabIndex = 999;
            this.textBox2053.TabStop = false;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label82.Location = new System.Drawing.Point(487, 21);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(92, 18);
            this.label82.TabIndex = 1;
            this.label82.Text = "シリアル番号：";
            // 
            // textBox2054
            // 
            this.textBox2054.Enabled = false;
            this.textBox2054.Location = new System.Drawing.Point(580, 49);
            this.textBox2054.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox2054.MaxLength = 8;
            this.textBox2054.Name = "textBox2054";
            this.textBox2054.ShortcutsEnabled = false;
            this.textBox2054.Size = new System.Drawing.Size(77, 25);
            this.textBox2054.TabIndex = 3;
            this.textBox2054.TextChanged += new System.EventHandler(this.textBox2054_TextChanged);
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label81.Location = new System.Drawing.Point(497, 52);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(82, 18);
            this.label81.TabIndex = 0;
            this.label81.Text = "ユーザーID：";
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage1.Controls.Add(this.button1211);
            this.tabPage1.Controls.Add(this.groupBox1050);
            this.tabPage1.Controls.Add(this.groupBox1350);
            this.tabPage1.Controls.Add(this.groupBox1000);
            this.tabPage1.Controls.Add(this.groupBox1100);
            this.tabPage1.Controls.Add(this.groupBox1300);
            this.tabPage1.Controls.Add(this.groupBox1150);
            this.tabPage1.Controls.Add(this.groupBox1250);
            this.tabPage1.Controls.Add(this.groupBox1200);
            this.tabPage1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(1244, 406);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "結果表示";
            // 
            // button1211
            // 
            this.button1211.Enabled = false;
            this.button1211.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1211.Location = new System.Drawing.Point(13, 376);
            this.button1211.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button1211.Name = "button1211";
            this.button1211.Size = new System.Drawing.Size(13, 20);
            this.button1211.TabIndex = 122;
            this.button1211.Text = "未使用ボタン";
            this.button1211.UseVisualStyleBackColor = true;
            this.button1211.Visible = false;
            // 
            // groupBox1050
            // 
            this.groupBox1050.Controls.Add(this.textBox1050);
            this.groupBox1050.Controls.Add(this.progressBar1051);
            this.groupBox1050.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1050.Location = new System.Drawing.Point(575, 7);
            this.groupBox1050.Name = "groupBox1050";
            this.groupBox1050.Size = new System.Drawing.Size(653, 53);
            this.groupBox1050.TabIndex = 117;
            this.groupBox1050.TabStop = false;
            this.groupBox1050.Text = "操作メッセージ";
            // 
            // textBox1050
            // 
            this.textBox1050.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1050.Location = new System.Drawing.Point(7, 21);
            this.textBox1050.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1050.Name = "textBox1050";
            this.textBox1050.ReadOnly = true;
            this.textBox1050.Size = new System.Drawing.Size(300, 25);
            this.textBox1050.TabIndex = 107;
            this.textBox1050.TabStop = false;
            this.textBox1050.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // progressBar1051
            // 
            this.progressBar1051.Location = new System.Drawing.Point(315, 21);
            this.progressBar1051.Maximum = 300;
            this.progressBar1051.Name = "progressBar1051";
            this.progressBar1051.Size = new System.Drawing.Size(329, 22);
            this.progressBar1051.TabIndex = 106;
            this.progressBar1051.Visible = false;
            // 
            // groupBox1350
            // 
            this.groupBox1350.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1350.Controls.Add(this.textBox1365);
            this.groupBox1350.Controls.Add(this.textBox1357);
            this.groupBox1350.Controls.Add(this.label54);
            this.groupBox1350.Controls.Add(this.textBox1364);
            this.groupBox1350.Controls.Add(this.textBox1356);
            this.groupBox1350.Controls.Add(this.label53);
            this.groupBox1350.Controls.Add(this.textBox1363);
            this.groupBox1350.Controls.Add(this.textBox1355);
            this.groupBox1350.Controls.Add(this.label52);
            this.groupBox1350.Controls.Add(this.textBox1362);
            this.groupBox1350.Controls.Add(this.textBox1354);
            this.groupBox1350.Controls.Add(this.label51);
            this.groupBox1350.Controls.Add(this.textBox1361);
            this.groupBox1350.Controls.Add(this.textBox1353);
            this.groupBox1350.Controls.Add(this.label50);
            this.groupBox1350.Controls.Add(this.textBox1360);
            this.groupBox1350.Controls.Add(this.textBox1352);
            this.groupBox1350.Controls.Add(this.label49);
            this.groupBox1350.Controls.Add(this.textBox1359);
            this.groupBox1350.Controls.Add(this.textBox1351);
            this.groupBox1350.Controls.Add(this.label48);
            this.groupBox1350.Controls.Add(this.label41);
            this.groupBox1350.Controls.Add(this.label40);
            this.groupBox1350.Controls.Add(this.textBox1358);
            this.groupBox1350.Controls.Add(this.textBox1350);
            this.groupBox1350.Controls.Add(this.label39);
            this.groupBox1350.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1350.Location = new System.Drawing.Point(883, 126);
            this.groupBox1350.Name = "groupBox1350";
            this.groupBox1350.Size = new System.Drawing.Size(317, 246);
            this.groupBox1350.TabIndex = 116;
            this.groupBox1350.TabStop = false;
            this.groupBox1350.Text = "データ表示";
            // 
            // textBox1365
            // 
            this.textBox1365.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1365.ForeColor = System.Drawing.Color.Blue;
            this.textBox1365.Location = new System.Drawing.Point(218, 215);
            this.textBox1365.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1365.Name = "textBox1365";
            this.textBox1365.ReadOnly = true;
            this.textBox1365.Size = new System.Drawing.Size(90, 25);
            this.textBox1365.TabIndex = 123;
            this.textBox1365.TabStop = false;
            this.textBox1365.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox1357
            // 
            this.textBox1357.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1357.ForeColor = System.Drawing.Color.Blue;
            this.textBox1357.Location = new System.Drawing.Point(123, 215);
            this.textBox1357.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1357.Name = "textBox1357";
            this.textBox1357.ReadOnly = true;
            this.textBox1357.Size = new System.Drawing.Size(90, 25);
            this.textBox1357.TabIndex = 122;
            this.textBox1357.TabStop = false;
            this.textBox1357.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label54.Location = new System.Drawing.Point(37, 219);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(84, 18);
            this.label54.TabIndex = 121;
            this.label54.Text = "標準偏差(s)：";
            // 
            // textBox1364
            // 
            this.textBox1364.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1364.ForeColor = System.Drawing.Color.Blue;
            this.textBox1364.Location = new System.Drawing.Point(218, 189);
            this.textBox1364.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1364.Name = "textBox1364";
            this.textBox1364.ReadOnly = true;
            this.textBox1364.Size = new System.Drawing.Size(90, 25);
            this.textBox1364.TabIndex = 120;
            this.textBox1364.TabStop = false;
            this.textBox1364.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox1356
            // 
            this.textBox1356.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1356.ForeColor = System.Drawing.Color.Blue;
            this.textBox1356.Location = new System.Drawing.Point(123, 189);
            this.textBox1356.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1356.Name = "textBox1356";
            this.textBox1356.ReadOnly = true;
            this.textBox1356.Size = new System.Drawing.Size(90, 25);
            this.textBox1356.TabIndex = 119;
            this.textBox1356.TabStop = false;
            this.textBox1356.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label53.Location = new System.Drawing.Point(33, 193);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(88, 18);
            this.label53.TabIndex = 118;
            this.label53.Text = "平均値(Ave)：";
            // 
            // textBox1363
            // 
            this.textBox1363.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1363.ForeColor = System.Drawing.Color.Blue;
            this.textBox1363.Location = new System.Drawing.Point(218, 163);
            this.textBox1363.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1363.Name = "textBox1363";
            this.textBox1363.ReadOnly = true;
            this.textBox1363.Size = new System.Drawing.Size(90, 25);
            this.textBox1363.TabIndex = 117;
            this.textBox1363.TabStop = false;
            this.textBox1363.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox1355
            // 
            this.textBox1355.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1355.ForeColor = System.Drawing.Color.Blue;
            this.textBox1355.Location = new System.Drawing.Point(123, 163);
            this.textBox1355.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1355.Name = "textBox1355";
            this.textBox1355.ReadOnly = true;
            this.textBox1355.Size = new System.Drawing.Size(90, 25);
            this.textBox1355.TabIndex = 116;
            this.textBox1355.TabStop = false;
            this.textBox1355.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label52.Location = new System.Drawing.Point(35, 167);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(86, 18);
            this.label52.TabIndex = 115;
            this.label52.Text = "最小値(Min)：";
            // 
            // textBox1362
            // 
            this.textBox1362.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1362.ForeColor = System.Drawing.Color.Blue;
            this.textBox1362.Location = new System.Drawing.Point(218, 137);
            this.textBox1362.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1362.Name = "textBox1362";
            this.textBox1362.ReadOnly = true;
            this.textBox1362.Size = new System.Drawing.Size(90, 25);
            this.textBox1362.TabIndex = 114;
            this.textBox1362.TabStop = false;
            this.textBox1362.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox1354
            // 
            this.textBox1354.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1354.ForeColor = System.Drawing.Color.Blue;
            this.textBox1354.Location = new System.Drawing.Point(123, 137);
            this.textBox1354.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1354.Name = "textBox1354";
            this.textBox1354.ReadOnly = true;
            this.textBox1354.Size = new System.Drawing.Size(90, 25);
            this.textBox1354.TabIndex = 113;
            this.textBox1354.TabStop = false;
            this.textBox1354.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label51.Location = new System.Drawing.Point(31, 141);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(90, 18);
            this.label51.TabIndex = 112;
            this.label51.Text = "最大値(Max)：";
            // 
            // textBox1361
            // 
            this.textBox1361.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1361.ForeColor = System.Drawing.Color.Blue;
            this.textBox1361.Location = new System.Drawing.Point(218, 111);
            this.textBox1361.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1361.Name = "textBox1361";
            this.textBox1361.ReadOnly = true;
            this.textBox1361.Size = new System.Drawing.Size(90, 25);
            this.textBox1361.TabIndex = 111;
            this.textBox1361.TabStop = false;
            this.textBox1361.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox1353
            // 
            this.textBox1353.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1353.ForeColor = System.Drawing.Color.Blue;
            this.textBox1353.Location = new System.Drawing.Point(123, 111);
            this.textBox1353.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1353.Name = "textBox1353";
            this.textBox1353.ReadOnly = true;
            this.textBox1353.Size = new System.Drawing.Size(90, 25);
            this.textBox1353.TabIndex = 110;
            this.textBox1353.TabStop = false;
            this.textBox1353.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label50.Location = new System.Drawing.Point(5, 115);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(116, 18);
            this.label50.TabIndex = 109;
            this.label50.Text = "下限オーバー件数：";
            // 
            // textBox1360
            // 
            this.textBox1360.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1360.ForeColor = System.Drawing.Color.Blue;
            this.textBox1360.Location = new System.Drawing.Point(218, 85);
            this.textBox1360.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1360.Name = "textBox1360";
            this.textBox1360.ReadOnly = true;
            this.textBox1360.Size = new System.Drawing.Size(90, 25);
            this.textBox1360.TabIndex = 108;
            this.textBox1360.TabStop = false;
            this.textBox1360.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox1352
            // 
            this.textBox1352.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1352.ForeColor = System.Drawing.Color.Blue;
            this.textBox1352.Location = new System.Drawing.Point(123, 85);
            this.textBox1352.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1352.Name = "textBox1352";
            this.textBox1352.ReadOnly = true;
            this.textBox1352.Size = new System.Drawing.Size(90, 25);
            this.textBox1352.TabIndex = 107;
            this.textBox1352.TabStop = false;
            this.textBox1352.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label49.Location = new System.Drawing.Point(5, 89);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(116, 18);
            this.label49.TabIndex = 106;
            this.label49.Text = "上限オーバー件数：";
            // 
            // textBox1359
            // 
            this.textBox1359.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1359.ForeColor = System.Drawing.Color.Blue;
            this.textBox1359.Location = new System.Drawing.Point(218, 59);
            this.textBox1359.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1359.Name = "textBox1359";
            this.textBox1359.ReadOnly = true;
            this.textBox1359.Size = new System.Drawing.Size(90, 25);
            this.textBox1359.TabIndex = 105;
            this.textBox1359.TabStop = false;
            this.textBox1359.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox1351
            // 
            this.textBox1351.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1351.ForeColor = System.Drawing.Color.Blue;
            this.textBox1351.Location = new System.Drawing.Point(123, 59);
            this.textBox1351.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1351.Name = "textBox1351";
            this.textBox1351.ReadOnly = true;
            this.textBox1351.Size = new System.Drawing.Size(90, 25);
            this.textBox1351.TabIndex = 104;
            this.textBox1351.TabStop = false;
            this.textBox1351.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label48.Location = new System.Drawing.Point(65, 63);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(56, 18);
            this.label48.TabIndex = 103;
            this.label48.Text = "許容値：";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label41.Location = new System.Drawing.Point(246, 14);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(32, 18);
            this.label41.TabIndex = 102;
            this.label41.Text = "湿度";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label40.Location = new System.Drawing.Point(152, 14);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(32, 18);
            this.label40.TabIndex = 101;
            this.label40.Text = "温度";
            // 
            // textBox1358
            // 
            this.textBox1358.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1358.ForeColor = System.Drawing.Color.Blue;
            this.textBox1358.Location = new System.Drawing.Point(218, 33);
            this.textBox1358.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1358.Name = "textBox1358";
            this.textBox1358.ReadOnly = true;
            this.textBox1358.Size = new System.Drawing.Size(90, 25);
            this.textBox1358.TabIndex = 100;
            this.textBox1358.TabStop = false;
            this.textBox1358.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox1350
            // 
            this.textBox1350.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1350.ForeColor = System.Drawing.Color.Blue;
            this.textBox1350.Location = new System.Drawing.Point(123, 33);
            this.textBox1350.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1350.Name = "textBox1350";
            this.textBox1350.ReadOnly = true;
            this.textBox1350.Size = new System.Drawing.Size(90, 25);
            this.textBox1350.TabIndex = 99;
            this.textBox1350.TabStop = false;
            this.textBox1350.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label39.Location = new System.Drawing.Point(17, 37);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(104, 18);
            this.label39.TabIndex = 98;
            this.label39.Text = "サンプリング数：";
            // 
            // groupBox1000
            // 
            this.groupBox1000.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1000.Controls.Add(this.textBox1000);
            this.groupBox1000.Controls.Add(this.textBox1002);
            this.groupBox1000.Controls.Add(this.label28);
            this.groupBox1000.Controls.Add(this.label1001);
            this.groupBox1000.Controls.Add(this.label47);
            this.groupBox1000.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1000.Location = new System.Drawing.Point(5, 7);
            this.groupBox1000.Name = "groupBox1000";
            this.groupBox1000.Size = new System.Drawing.Size(566, 52);
            this.groupBox1000.TabIndex = 7;
            this.groupBox1000.TabStop = false;
            this.groupBox1000.Text = "情報";
            // 
            // textBox1000
            // 
            this.textBox1000.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1000.Location = new System.Drawing.Point(72, 21);
            this.textBox1000.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1000.Name = "textBox1000";
            this.textBox1000.ReadOnly = true;
            this.textBox1000.Size = new System.Drawing.Size(111, 25);
            this.textBox1000.TabIndex = 105;
            this.textBox1000.TabStop = false;
            this.textBox1000.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox1002
            // 
            this.textBox1002.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1002.Location = new System.Drawing.Point(259, 21);
            this.textBox1002.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1002.Name = "textBox1002";
            this.textBox1002.ReadOnly = true;
            this.textBox1002.Size = new System.Drawing.Size(300, 25);
            this.textBox1002.TabIndex = 103;
            this.textBox1002.TabStop = false;
            this.textBox1002.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label28.Location = new System.Drawing.Point(5, 23);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(68, 18);
            this.label28.TabIndex = 3;
            this.label28.Text = "通信状態：";
            // 
            // label1001
            // 
            this.label1001.AutoSize = true;
            this.label1001.BackColor = System.Drawing.Color.Gold;
            this.label1001.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1001.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1001.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1001.Location = new System.Drawing.Point(185, 21);
            this.label1001.Name = "label1001";
            this.label1001.Size = new System.Drawing.Size(17, 25);
            this.label1001.TabIndex = 101;
            this.label1001.Text = " ";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label47.Location = new System.Drawing.Point(219, 23);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(44, 18);
            this.label47.TabIndex = 102;
            this.label47.Text = "状態：";
            // 
            // groupBox1100
            // 
            this.groupBox1100.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1100.Controls.Add(this.button1101);
            this.groupBox1100.Controls.Add(this.button1100);
            this.groupBox1100.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1100.Location = new System.Drawing.Point(6, 71);
            this.groupBox1100.Name = "groupBox1100";
            this.groupBox1100.Size = new System.Drawing.Size(146, 160);
            this.groupBox1100.TabIndex = 0;
            this.groupBox1100.TabStop = false;
            this.groupBox1100.Text = "データ読込み";
            // 
            // button1101
            // 
            this.button1101.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1101.Location = new System.Drawing.Point(29, 93);
            this.button1101.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button1101.Name = "button1101";
            this.button1101.Size = new System.Drawing.Size(90, 45);
            this.button1101.TabIndex = 1;
            this.button1101.Text = "セーブデータ\r\n読込み";
            this.button1101.UseVisualStyleBackColor = true;
            this.button1101.Click += new System.EventHandler(this.button1101_Click);
            // 
            // button1100
            // 
            this.button1100.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1100.Location = new System.Drawing.Point(29, 33);
            this.button1100.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button1100.Name = "button1100";
            this.button1100.Size = new System.Drawing.Size(90, 45);
            this.button1100.TabIndex = 0;
            this.button1100.Text = "サーモリーフ\r\n読込み";
            this.button1100.UseVisualStyleBackColor = true;
            this.button1100.Click += new System.EventHandler(this.button1100_Click);
            // 
            // groupBox1300
            // 
            this.groupBox1300.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1300.Controls.Add(this.button1301);
            this.groupBox1300.Controls.Add(this.button1300);
            this.groupBox1300.Controls.Add(this.button1302);
            this.groupBox1300.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1300.Location = new System.Drawing.Point(534, 313);
            this.groupBox1300.Name = "groupBox1300";
            this.groupBox1300.Size = new System.Drawing.Size(330, 78);
            this.groupBox1300.TabIndex = 3;
            this.groupBox1300.TabStop = false;
            // 
            // button1301
            // 
            this.button1301.Enabled = false;
            this.button1301.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1301.Location = new System.Drawing.Point(114, 23);
            this.button1301.Name = "button1301";
            this.button1301.Size = new System.Drawing.Size(95, 40);
            this.button1301.TabIndex = 1;
            this.button1301.Text = "データ印刷";
            this.button1301.UseVisualStyleBackColor = true;
            this.button1301.Click += new System.EventHandler(this.button1301_Click);
            // 
            // button1300
            // 
            this.button1300.Enabled = false;
            this.button1300.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1300.Location = new System.Drawing.Point(9, 23);
            this.button1300.Name = "button1300";
            this.button1300.Size = new System.Drawing.Size(95, 40);
            this.button1300.TabIndex = 0;
            this.button1300.Text = "データ保存";
            this.button1300.UseVisualStyleBackColor = true;
            this.button1300.Click += new System.EventHandler(this.button1300_Click);
            // 
            // button1302
            // 
            this.button1302.Enabled = false;
            this.button1302.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1302.Location = new System.Drawing.Point(219, 23);
            this.button1302.Name = "button1302";
            this.button1302.Size = new System.Drawing.Size(95, 40);
            this.button1302.TabIndex = 2;
            this.button1302.Text = "画像保存";
            this.button1302.UseVisualStyleBackColor = true;
            this.button1302.Click += new System.EventHandler(this.button1302_Click);
            // 
            // groupBox1150
            // 
            this.groupBox1150.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1150.Controls.Add(this.textBox1150);
            this.groupBox1150.Controls.Add(this.label18);
            this.groupBox1150.Enabled = false;
            this.groupBox1150.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1150.Location = new System.Drawing.Point(170, 70);
            this.groupBox1150.Name = "groupBox1150";
            this.groupBox1150.Size = new System.Drawing.Size(848, 50);
            this.groupBox1150.TabIndex = 1;
            this.groupBox1150.TabStop = false;
            this.groupBox1150.Text = "ファイル名";
            // 
            // textBox1150
            // 
            this.textBox1150.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1150.Location = new System.Drawing.Point(105, 19);
            this.textBox1150.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1150.Name = "textBox1150";
            this.textBox1150.ReadOnly = true;
            this.textBox1150.Size = new System.Drawing.Size(738, 25);
            this.textBox1150.TabIndex = 116;
            this.textBox1150.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label18.Location = new System.Drawing.Point(-1, 22);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(104, 18);
            this.label18.TabIndex = 115;
            this.label18.Text = "読出しファイル：";
            // 
            // groupBox1250
            // 
            this.groupBox1250.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1250.Controls.Add(this.textBox1251);
            this.groupBox1250.Controls.Add(this.label8);
            this.groupBox1250.Controls.Add(this.label67);
            this.groupBox1250.Controls.Add(this.comboBox1250);
            this.groupBox1250.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1250.Location = new System.Drawing.Point(168, 313);
            this.groupBox1250.Name = "groupBox1250";
            this.groupBox1250.Size = new System.Drawing.Size(356, 89);
            this.groupBox1250.TabIndex = 1;
            this.groupBox1250.TabStop = false;
            this.groupBox1250.Text = "グラフ選択";
            // 
            // textBox1251
            // 
            this.textBox1251.Enabled = false;
            this.textBox1251.Location = new System.Drawing.Point(108, 55);
            this.textBox1251.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1251.MaxLength = 80;
            this.textBox1251.Name = "textBox1251";
            this.textBox1251.Size = new System.Drawing.Size(237, 25);
            this.textBox1251.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(2, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 18);
            this.label8.TabIndex = 100;
            this.label8.Text = "印刷用コメント：";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label67.Location = new System.Drawing.Point(14, 28);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(92, 18);
            this.label67.TabIndex = 99;
            this.label67.Text = "グラフの種類：";
            // 
            // comboBox1250
            // 
            this.comboBox1250.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox1250.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1250.Enabled = false;
            this.comboBox1250.FormattingEnabled = true;
            this.comboBox1250.Location = new System.Drawing.Point(108, 25);
            this.comboBox1250.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox1250.MaxLength = 40;
            this.comboBox1250.Name = "comboBox1250";
            this.comboBox1250.Size = new System.Drawing.Size(238, 26);
            this.comboBox1250.TabIndex = 0;
            this.comboBox1250.SelectedValueChanged += new System.EventHandler(this.comboBox1250_SelectedValueChanged);
            // 
            // groupBox1200
            // 
            this.groupBox1200.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1200.Controls.Add(this.label9);
            this.groupBox1200.Controls.Add(this.textBox1203);
            this.groupBox1200.Controls.Add(this.label3);
            this.groupBox1200.Controls.Add(this.textBox1205);
            this.groupBox1200.Controls.Add(this.textBox1202);
            this.groupBox1200.Controls.Add(this.label6);
            this.groupBox1200.Controls.Add(this.button1210);
            this.groupBox1200.Controls.Add(this.textBox1201);
            this.groupBox1200.Controls.Add(this.textBox1204);
            this.groupBox1200.Controls.Add(this.label75);
            this.groupBox1200.Controls.Add(this.label19);
            this.groupBox1200.Controls.Add(this.label1);
            this.groupBox1200.Controls.Add(this.label22);
            this.groupBox1200.Controls.Add(this.label10);
            this.groupBox1200.Controls.Add(this.label74);
            this.groupBox1200.Controls.Add(this.textBox1208);
            this.groupBox1200.Controls.Add(this.textBox1206);
            this.groupBox1200.Controls.Add(this.textBox1209);
            this.groupBox1200.Controls.Add(this.label11);
            this.groupBox1200.Controls.Add(this.textBox1207);
            this.groupBox1200.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1200.Location = new System.Drawing.Point(170, 126);
            this.groupBox1200.Name = "groupBox1200";
            this.groupBox1200.Size = new System.Drawing.Size(671, 178);
            this.groupBox1200.TabIndex = 2;
            this.groupBox1200.TabStop = false;
            this.groupBox1200.Text = "情報";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(368, 87);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(20, 18);
            this.label9.TabIndex = 121;
            this.label9.Text = "分";
            // 
            // textBox1203
            // 
            this.textBox1203.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1203.Location = new System.Drawing.Point(105, 84);
            this.textBox1203.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1203.Name = "textBox1203";
            this.textBox1203.ReadOnly = true;
            this.textBox1203.Size = new System.Drawing.Size(115, 25);
            this.textBox1203.TabIndex = 120;
            this.textBox1203.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(59, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 18);
            this.label3.TabIndex = 119;
            this.label3.Text = "メモ：";
            // 
            // textBox1205
            // 
            this.textBox1205.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1205.Location = new System.Drawing.Point(105, 144);
            this.textBox1205.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1205.Name = "textBox1205";
            this.textBox1205.ReadOnly = true;
            this.textBox1205.Size = new System.Drawing.Size(115, 25);
            this.textBox1205.TabIndex = 118;
            this.textBox1205.TabStop = false;
            // 
            // textBox1202
            // 
            this.textBox1202.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1202.Location = new System.Drawing.Point(105, 54);
            this.textBox1202.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1202.Name = "textBox1202";
            this.textBox1202.ReadOnly = true;
            this.textBox1202.Size = new System.Drawing.Size(115, 25);
            this.textBox1202.TabIndex = 19;
            this.textBox1202.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(35, 146);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 18);
            this.label6.TabIndex = 117;
            this.label6.Text = "記録方法：";
            // 
            // button1210
            // 
            this.button1210.Enabled = false;
            this.button1210.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1210.Location = new System.Drawing.Point(554, 122);
            this.button1210.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button1210.Name = "button1210";
            this.button1210.Size = new System.Drawing.Size(95, 40);
            this.button1210.TabIndex = 0;
            this.button1210.Text = "測定中止";
            this.button1210.UseVisualStyleBackColor = true;
            this.button1210.Click += new System.EventHandler(this.button1210_Click);
            // 
            // textBox1201
            // 
            this.textBox1201.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1201.Location = new System.Drawing.Point(105, 24);
            this.textBox1201.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1201.Name = "textBox1201";
            this.textBox1201.ReadOnly = true;
            this.textBox1201.Size = new System.Drawing.Size(115, 25);
            this.textBox1201.TabIndex = 97;
            this.textBox1201.TabStop = false;
            // 
            // textBox1204
            // 
            this.textBox1204.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1204.Location = new System.Drawing.Point(105, 114);
            this.textBox1204.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1204.Name = "textBox1204";
            this.textBox1204.ReadOnly = true;
            this.textBox1204.Size = new System.Drawing.Size(115, 25);
            this.textBox1204.TabIndex = 116;
            this.textBox1204.TabStop = false;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label75.Location = new System.Drawing.Point(63, 58);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(40, 18);
            this.label75.TabIndex = 18;
            this.label75.Text = "No.：";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label19.Location = new System.Drawing.Point(272, 87);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(44, 18);
            this.label19.TabIndex = 72;
            this.label19.Text = "間隔：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(23, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 18);
            this.label1.TabIndex = 115;
            this.label1.Text = "測定モード：";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label22.Location = new System.Drawing.Point(248, 56);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(68, 18);
            this.label22.TabIndex = 74;
            this.label22.Text = "終了時間：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(224, 116);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 18);
            this.label10.TabIndex = 95;
            this.label10.Text = "設定書込時間：";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label74.Location = new System.Drawing.Point(35, 28);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(68, 18);
            this.label74.TabIndex = 16;
            this.label74.Text = "タイトル：";
            // 
            // textBox1208
            // 
            this.textBox1208.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1208.Location = new System.Drawing.Point(318, 84);
            this.textBox1208.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1208.Name = "textBox1208";
            this.textBox1208.ReadOnly = true;
            this.textBox1208.Size = new System.Drawing.Size(47, 25);
            this.textBox1208.TabIndex = 114;
            this.textBox1208.TabStop = false;
            this.textBox1208.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox1206
            // 
            this.textBox1206.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1206.Location = new System.Drawing.Point(318, 24);
            this.textBox1206.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1206.Name = "textBox1206";
            this.textBox1206.ReadOnly = true;
            this.textBox1206.Size = new System.Drawing.Size(195, 25);
            this.textBox1206.TabIndex = 112;
            this.textBox1206.TabStop = false;
            // 
            // textBox1209
            // 
            this.textBox1209.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1209.Location = new System.Drawing.Point(318, 114);
            this.textBox1209.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1209.Name = "textBox1209";
            this.textBox1209.ReadOnly = true;
            this.textBox1209.Size = new System.Drawing.Size(191, 25);
            this.textBox1209.TabIndex = 96;
            this.textBox1209.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(248, 27);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 18);
            this.label11.TabIndex = 70;
            this.label11.Text = "開始時間：";
            // 
            // textBox1207
            // 
            this.textBox1207.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1207.Location = new System.Drawing.Point(318, 54);
            this.textBox1207.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox1207.Name = "textBox1207";
            this.textBox1207.ReadOnly = true;
            this.textBox1207.Size = new System.Drawing.Size(194, 25);
            this.textBox1207.TabIndex = 113;
            this.textBox1207.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabControl1.ItemSize = new System.Drawing.Size(120, 23);
            this.tabControl1.Location = new System.Drawing.Point(6, 32);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1252, 437);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1259, 902);
            this.Controls.Add(this.panel1000);
            this.Controls.Add(this.textBox000);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1275, 940);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ThermoLeaf";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1000.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1002)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1001)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.groupBox3100.ResumeLayout(false);
            this.groupBox3100.PerformLayout();
            this.groupBox3200.ResumeLayout(false);
            this.groupBox3200.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3204)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3203)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3201)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3202)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3200)).EndInit();
            this.groupBox3050.ResumeLayout(false);
            this.groupBox3050.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox3150.ResumeLayout(false);
            this.groupBox3150.PerformLayout();
            this.groupBox3000.ResumeLayout(false);
            this.groupBox3000.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox2000.ResumeLayout(false);
            this.groupBox2000.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.groupBox2050.ResumeLayout(false);
            this.groupBox2050.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2062)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2081)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2079)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2076)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2080)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2078)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2075)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBox1050.ResumeLayout(false);
            this.groupBox1050.PerformLayout();
            this.groupBox1350.ResumeLayout(false);
            this.groupBox1350.PerformLayout();
            this.groupBox1000.ResumeLayout(false);
            this.groupBox1000.PerformLayout();
            this.groupBox1100.ResumeLayout(false);
            this.groupBox1300.ResumeLayout(false);
            this.groupBox1150.ResumeLayout(false);
            this.groupBox1150.PerformLayout();
            this.groupBox1250.ResumeLayout(false);
            this.groupBox1250.PerformLayout();
            this.groupBox1200.ResumeLayout(false);
            this.groupBox1200.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
