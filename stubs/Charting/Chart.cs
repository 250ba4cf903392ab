/*
 * Stand-in for the Windows Forms chart control (System.Windows.Forms.DataVisualization.Charting).
 * Mono's own assembly throws NotImplementedException and no chart package is served; this holds
 * only the members that Form1 uses. A Chart draws its titles and one chart area (axis titles,
 * dashed grid, labels, FastLine, Column and Range series, a legend), then raises PostPaint. It also
 * draws itself when its parent paints, since Mono's DrawToBitmap paints no child controls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { FastLine, Column, Range }

    public enum ChartValueType { Auto, Double, DateTime }

    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }

    public class NamedCollection<T> : Collection<T> where T : class
    {
        private readonly Func<T, string> m_Name;
        private readonly Action<T> m_Added;

        internal NamedCollection(Func<T, string> _name, Action<T> _added = null) { m_Name = _name; m_Added = _added; }

        protected override void InsertItem(int _index, T _item)
        {
            base.InsertItem(_index, _item);
            m_Added?.Invoke(_item);
        }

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

        // Set by Chart.Arrange: the value range shown and the pixels it spans (Y runs upwards).
        internal double Min, Max, Step, PixelFrom, PixelTo;
        internal Chart Owner;

        public double PixelPositionToValue(double _position)
        {
            Owner?.Arrange();
            return Min + (_position - PixelFrom) / (PixelTo - PixelFrom) * (Max - Min);
        }

        public double ValueToPixelPosition(double _value)
        {
            Owner?.Arrange();
            return Pixel(_value);
        }

        internal double Pixel(double _value) { return PixelFrom + (_value - Min) / (Max - Min) * (PixelTo - PixelFrom); }

        // The range from Minimum/Maximum where set, else from the data, rounded to a tidy step.
        internal void Scale(double _dataMin, double _dataMax, double _from, double _to, bool _tidy)
        {
            PixelFrom = _from;
            PixelTo = _to;
            Min = double.IsNaN(Minimum) ? _dataMin : Minimum;
            Max = double.IsNaN(Maximum) ? _dataMax : Maximum;
            if (!(Max > Min)) Max = Min + 1;
            double raw = (Max - Min) / 5, pow = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            Step = Interval > 0 ? Interval : raw <= pow ? pow : raw <= 2 * pow ? 2 * pow : raw <= 5 * pow ? 5 * pow : 10 * pow;
            if (_tidy && double.IsNaN(Minimum)) Min = Math.Floor(Min / Step) * Step;
            if (_tidy && double.IsNaN(Maximum)) Max = Math.Ceiling(Max / Step) * Step;
        }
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

        // A string X is a category label: such points are placed by their index, as XValue stays 0.
        public void SetValueXY(object _x, params object[] _y)
        {
            if (_x is string label) AxisLabel = label;
            else XValue = _x is DateTime dt ? dt.ToOADate() : Convert.ToDouble(_x);
            YValues = Array.ConvertAll(_y, v => Convert.ToDouble(v));
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series m_Series;

        internal DataPointCollection(Series _series) { m_Series = _series; }

        // The point gets the series' YValuesPerPoint values, so YValues[1] of a Range point can be set.
        public int AddXY(double _x, params double[] _y)
        {
            double[] y = new double[Math.Max(_y.Length, m_Series.YValuesPerPoint)];
            _y.CopyTo(y, 0);
            Add(new DataPoint(_x, y));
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
        public DataPointCollection Points { get; }

        public Series() { Points = new DataPointCollection(this); }
        public Series(string _name) : this() { Name = _name; }
    }

    public class SeriesCollection : NamedCollection<Series>
    {
        private readonly Chart m_Owner;

        // Adding or clearing series redraws the chart.
        internal SeriesCollection(Chart _owner) : base(s => s.Name, s => _owner.Invalidate()) { m_Owner = _owner; }

        protected override void ClearItems()
        {
            base.ClearItems();
            m_Owner.Invalidate();
        }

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
        public NamedCollection<ChartArea> ChartAreas { get; }
        public NamedCollection<Legend> Legends { get; } = new NamedCollection<Legend>(l => l.Name);
        public SeriesCollection Series { get; }
        public TitleCollection Titles { get; } = new TitleCollection();
        public Color BorderlineColor { get; set; }

        public event EventHandler<ChartPaintEventArgs> PostPaint;

        private static readonly Color[] s_Palette = { Color.SteelBlue, Color.DarkOrange, Color.ForestGreen, Color.Firebrick };
        private static readonly DashStyle[] s_Dashes = { DashStyle.Solid, DashStyle.Dash, DashStyle.DashDot, DashStyle.DashDotDot, DashStyle.Dot, DashStyle.Solid };
        private Rectangle m_Plot;
        private Control m_PaintedParent;

        public Chart()
        {
            ChartAreas = new NamedCollection<ChartArea>(a => a.Name, a => a.AxisX.Owner = a.AxisY.Owner = this);
            Series = new SeriesCollection(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public void BeginInit() { }
        public void EndInit() { }

        // Points whose X values are all 0 (category labels) are placed by index, from 1.
        private HashSet<Series> m_Indexed = new HashSet<Series>();
        private static bool Indexed(Series _s) { return _s.Points.All(p => p.XValue == 0); }
        private double X(Series _s, int _i) { return m_Indexed.Contains(_s) ? _i + 1 : _s.Points[_i].XValue; }
        private List<Series> Shown() { return Series.Where(s => s.Points.Count > 0).ToList(); }
        private List<Series> Legended() { return Legends.Count > 0 ? Shown().Where(s => s.IsVisibleInLegend).ToList() : new List<Series>(); }

        // Lays out the plot area and scales both axes from their settings and the data.
        internal void Arrange()
        {
            if (ChartAreas.Count == 0) return;
            ChartArea area = ChartAreas[0];
            List<Series> shown = Shown();
            m_Indexed = new HashSet<Series>(shown.Where(Indexed));
            int left = 56 + (area.AxisY.Title != "" ? 22 : 0), top = 8 + Titles.Count * 22;
            int right = 36 + (Legended().Count > 0 ? 64 : 0), bottom = 40 + (area.AxisX.Title != "" ? 20 : 0);
            m_Plot = new Rectangle(left, top, Math.Max(1, Width - left - right), Math.Max(1, Height - top - bottom));
            double xMin = shown.Count > 0 ? double.MaxValue : 0, xMax = shown.Count > 0 ? double.MinValue : 1, yMin = xMin, yMax = xMax;
            foreach (Series s in shown)
            {
                for (int i = 0; i < s.Points.Count; i++)
                {
                    xMin = Math.Min(xMin, X(s, i));
                    xMax = Math.Max(xMax, X(s, i));
                    yMin = Math.Min(yMin, s.Points[i].YValues.Min());
                    yMax = Math.Max(yMax, s.Points[i].YValues.Max());
                }
                if (s.ChartType == SeriesChartType.Column) { yMin = Math.Min(yMin, 0); yMax = Math.Max(yMax, 0); }
            }
            double margin = m_Indexed.Count > 0 ? 0.5 : 0;
            area.AxisX.Scale(xMin - margin, xMax + margin, m_Plot.Left, m_Plot.Right, false);
            area.AxisY.Scale(yMin, yMax, m_Plot.Bottom, m_Plot.Top, true);
        }

        // The line through the points, cut where it leaves the X range (X ascending).
        private List<PointF> Cut(Axis _x, Axis _y, Series _s, int _yIndex)
        {
            List<PointF> line = new List<PointF>();
            Func<int, double> y = i => _s.Points[i].YValues[Math.Min(_yIndex, _s.Points[i].YValues.Length - 1)];
            Action<double, double> add = (vx, vy) => line.Add(new PointF((float)_x.Pixel(vx), (float)_y.Pixel(vy)));
            for (int i = 0; i < _s.Points.Count; i++)
            {
                double x = X(_s, i);
                if (i > 0)
                {
                    double px = X(_s, i - 1);
                    foreach (double edge in new[] { _x.Min, _x.Max })
                    {
                        if (px < edge && x > edge) add(edge, y(i - 1) + (y(i) - y(i - 1)) * (edge - px) / (x - px));
                    }
                }
                if (x >= _x.Min && x <= _x.Max) add(x, y(i));
            }
            return line;
        }

        private string Label(Axis _axis, double _v, bool _dates, Series _categories)
        {
            if (_categories != null)
            {
                int i = (int)Math.Round(_v) - 1;
                return i >= 0 && i < _categories.Points.Count ? _categories.Points[i].AxisLabel : "";
            }
            if (_dates) return DateTime.FromOADate(_v).ToString(_axis.LabelStyle.Format == "" ? "g" : _axis.LabelStyle.Format);
            return Math.Round(_v, 9).ToString(_axis.LabelStyle.Format);
        }

        // Grid lines, tick marks, labels and title of one axis.
        private void DrawAxis(Graphics _g, Axis _axis, bool _isX, bool _dates, Series _categories)
        {
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
            StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            double first = _categories != null ? Math.Ceiling(_axis.Min) : _axis.Min;
            float spacing = (float)Math.Abs(_axis.Pixel(_axis.Min + _axis.Step) - _axis.Pixel(_axis.Min));
            using (Pen grid = new Pen(Color.Gray) { DashStyle = s_Dashes[(int)_axis.MajorGrid.LineDashStyle] })
            {
                for (double v = first; v <= _axis.Max + _axis.Step * 1e-6; v += _axis.Step)
                {
                    float p = (float)_axis.Pixel(v);
                    string text = Label(_axis, v, _dates, _categories);
                    if (_isX)
                    {
                        _g.DrawLine(grid, p, m_Plot.Top, p, m_Plot.Bottom);
                        if (_axis.MajorTickMark.Enabled) _g.DrawLine(Pens.Black, p, m_Plot.Bottom, p, m_Plot.Bottom + 4);
                        _g.DrawString(text, Font, Brushes.Black, new RectangleF(p - Math.Max(spacing, 40) / 2, m_Plot.Bottom + 5, Math.Max(spacing, 40), 34), center);
                    }
                    else
                    {
                        _g.DrawLine(grid, m_Plot.Left, p, m_Plot.Right, p);
                        if (_axis.MajorTickMark.Enabled) _g.DrawLine(Pens.Black, m_Plot.Left - 4, p, m_Plot.Left, p);
                        _g.DrawString(text, Font, Brushes.Black, new RectangleF(m_Plot.Left - 56, p - 9, 50, 18), right);
                    }
                }
            }
            if (_isX)
            {
                _g.DrawString(_axis.Title, Font, Brushes.Black, new RectangleF(m_Plot.Left, Height - 22, m_Plot.Width, 20), center);
                return;
            }
            GraphicsState state = _g.Save();
            _g.TranslateTransform(4, m_Plot.Top + m_Plot.Height / 2);
            _g.RotateTransform(-90);
            _g.DrawString(_axis.Title, Font, Brushes.Black, new RectangleF(-m_Plot.Height / 2, 0, m_Plot.Height, 20), center);
            _g.Restore(state);
        }

        // Draws titles, the plot area with its axes, the series and the legend, then raises PostPaint.
        private void Draw(Graphics _g)
        {
            if (ChartAreas.Count == 0) return;
            Arrange();
            ChartArea area = ChartAreas[0];
            List<Series> shown = Shown();
            using (Brush back = new SolidBrush(BackColor)) _g.FillRectangle(back, 0, 0, Width, Height);
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                for (int i = 0; i < Titles.Count; i++)
                {
                    _g.DrawString(Titles[i].Text, bold, Brushes.Black, new RectangleF(0, 6 + i * 22, Width, 22), new StringFormat { Alignment = StringAlignment.Center });
                }
            }
            bool dates = shown.Any(s => s.XValueType == ChartValueType.DateTime);
            DrawAxis(_g, area.AxisX, true, dates, shown.FirstOrDefault(m_Indexed.Contains));
            DrawAxis(_g, area.AxisY, false, false, null);
            GraphicsState state = _g.Save();
            _g.IntersectClip(m_Plot);
            foreach (Series s in shown)
            {
                Color color = s.Color.IsEmpty ? s_Palette[Series.IndexOf(s) % s_Palette.Length] : s.Color;
                using (Pen line = new Pen(color, s.BorderWidth))
                using (Pen border = new Pen(s.BorderColor, s.BorderWidth))
                using (Brush fill = new SolidBrush(color))
                {
                    List<PointF> upper = Cut(area.AxisX, area.AxisY, s, 0);
                    if (s.ChartType == SeriesChartType.FastLine && upper.Count > 1) _g.DrawLines(line, upper.ToArray());
                    if (s.ChartType == SeriesChartType.Range && upper.Count > 1)
                    {
                        List<PointF> lower = Cut(area.AxisX, area.AxisY, s, 1);
                        _g.FillPolygon(fill, upper.Concat(Enumerable.Reverse(lower)).ToArray());
                        if (!s.BorderColor.IsEmpty) { _g.DrawLines(border, upper.ToArray()); _g.DrawLines(border, lower.ToArray()); }
                    }
                    if (s.ChartType != SeriesChartType.Column) continue;
                    float width = Math.Max(1, (float)(area.AxisX.Pixel(1) - area.AxisX.Pixel(0)) * 0.8f);
                    float baseline = (float)area.AxisY.Pixel(Math.Max(area.AxisY.Min, Math.Min(area.AxisY.Max, 0)));
                    for (int i = 0; i < s.Points.Count; i++)
                    {
                        float x = (float)area.AxisX.Pixel(X(s, i)), y = (float)area.AxisY.Pixel(s.Points[i].YValues[0]);
                        RectangleF bar = new RectangleF(x - width / 2, Math.Min(y, baseline), width, Math.Abs(baseline - y));
                        _g.FillRectangle(fill, bar);
                        if (!s.BorderColor.IsEmpty) _g.DrawRectangle(border, bar.X, bar.Y, bar.Width, bar.Height);
                    }
                }
            }
            _g.Restore(state);
            _g.DrawRectangle(Pens.Black, m_Plot);
            List<Series> legended = Legended();
            for (int i = 0; i < legended.Count; i++)
            {
                Series s = legended[i];
                float y = m_Plot.Top + 10 + i * 20;
                using (Pen pen = new Pen(s.Color.IsEmpty ? s_Palette[Series.IndexOf(s) % s_Palette.Length] : s.Color, 3)) _g.DrawLine(pen, m_Plot.Right + 8, y, m_Plot.Right + 24, y);
                _g.DrawString(s.LegendText ?? s.Name, Font, Brushes.Black, m_Plot.Right + 28, y - 8);
            }
            PostPaint?.Invoke(this, new ChartPaintEventArgs(_g));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (m_PaintedParent != null) m_PaintedParent.Paint -= ParentPaint;
            m_PaintedParent = Parent;
            if (Parent != null) Parent.Paint += ParentPaint;
            base.OnParentChanged(e);
        }

        // Mono's DrawToBitmap paints only the control it is called on, so the chart also draws
        // itself, at its place, when its parent paints.
        private void ParentPaint(object _sender, PaintEventArgs e)
        {
            if (!Visible) return;
            GraphicsState state = e.Graphics.Save();
            e.Graphics.TranslateTransform(Left, Top);
            e.Graphics.IntersectClip(new Rectangle(0, 0, Width, Height));
            Draw(e.Graphics);
            e.Graphics.Restore(state);
        }
    }
}
