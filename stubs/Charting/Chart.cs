/*
 * Stand-in for the Windows Forms chart control (System.Windows.Forms.DataVisualization.Charting).
 * Mono's own assembly throws NotImplementedException and no chart package is served; this holds
 * only the members that Form1 uses.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { FastLine, Column, Range }

    public enum ChartValueType { Auto, Double, DateTime }

    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }

    public class NamedCollection<T> : Collection<T> where T : class
    {
        private readonly Func<T, string> m_Name;

        internal NamedCollection(Func<T, string> _name) { m_Name = _name; }

        public T this[string _name]
        {
            get
            {
                foreach (T item in this)
                {
                    if (m_Name(item) == _name) return item;
                }
                throw new ArgumentException("no element named " + _name);
            }
        }
    }

    public class Grid
    {
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class TickMark
    {
        public bool Enabled { get; set; } = true;
    }

    public class LabelStyle
    {
        public int Angle { get; set; }
        public string Format { get; set; } = "";
    }

    public class Axis
    {
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; }
        public string Title { get; set; } = "";
        public bool IsMarginVisible { get; set; } = true;
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();

        public double PixelPositionToValue(double _position) { throw new NotSupportedException("chart stand-in does not map pixels yet"); }
        public double ValueToPixelPosition(double _value) { throw new NotSupportedException("chart stand-in does not map pixels yet"); }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class Title
    {
        public string Text { get; set; }
        public Title(string _text) { Text = _text; }
    }

    public class TitleCollection : Collection<Title>
    {
        public Title Add(string _text)
        {
            Title title = new Title(_text);
            Add(title);
            return title;
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        public string AxisLabel { get; set; } = "";

        public DataPoint() { }
        public DataPoint(double _x, double _y) { XValue = _x; YValues = new double[] { _y }; }
        public DataPoint(double _x, double[] _y) { XValue = _x; YValues = _y; }

        public void SetValueXY(object _x, params object[] _y)
        {
            XValue = _x is DateTime dt ? dt.ToOADate() : Convert.ToDouble(_x);
            YValues = Array.ConvertAll(_y, v => Convert.ToDouble(v));
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(double _x, params double[] _y)
        {
            Add(new DataPoint(_x, _y));
            return Count - 1;
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public ChartValueType XValueType { get; set; }
        public int YValuesPerPoint { get; set; } = 1;
        public int BorderWidth { get; set; } = 1;
        public Color Color { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public DataPointCollection Points { get; } = new DataPointCollection();

        public Series() { }
        public Series(string _name) { Name = _name; }
    }

    public class SeriesCollection : NamedCollection<Series>
    {
        internal SeriesCollection() : base(s => s.Name) { }

        public Series Add(string _name)
        {
            Series series = new Series(_name);
            Add(series);
            return series;
        }
    }

    public class ChartGraphics
    {
        public Graphics Graphics { get; }
        internal ChartGraphics(Graphics _graphics) { Graphics = _graphics; }
    }

    public class ChartPaintEventArgs : EventArgs
    {
        public ChartGraphics ChartGraphics { get; }
        internal ChartPaintEventArgs(Graphics _graphics) { ChartGraphics = new ChartGraphics(_graphics); }
    }

    public class Chart : Control, ISupportInitialize
    {
        public NamedCollection<ChartArea> ChartAreas { get; } = new NamedCollection<ChartArea>(a => a.Name);
        public NamedCollection<Legend> Legends { get; } = new NamedCollection<Legend>(l => l.Name);
        public SeriesCollection Series { get; } = new SeriesCollection();
        public TitleCollection Titles { get; } = new TitleCollection();
        public Color BorderlineColor { get; set; }

        public event EventHandler<ChartPaintEventArgs> PostPaint;

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PostPaint?.Invoke(this, new ChartPaintEventArgs(e.Graphics));
        }
    }
}
