// Stand-in for System.Windows.Forms.DataVisualization.Charting (the chart control of .NET
// Framework), which Mono ships only as an empty shell. It holds the members the views call and
// paints titles, series and cursors plainly; it is not the real chart library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartDashStyle { NotSet, Dash, DashDotDot }
    public enum SeriesChartType { FastLine, FastPoint, SplineRange }
    public enum AxisEnabled { Auto, False }
    public enum MarkerStyle { None, Cross }

    public class Chart : Control, ISupportInitialize
    {
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public SeriesCollection Series { get; }
        public TitleCollection Titles { get; } = new TitleCollection();
        /// <summary>
        /// Legends are only held in this stub and are never painted, while the real chart draws
        /// each legend with its series entries.
        /// </summary>
        public List<Legend> Legends { get; } = new List<Legend>();
        /// <summary>
        /// BorderlineWidth is stored but no border is drawn from it, unlike the real chart.
        /// </summary>
        public int BorderlineWidth { get; set; }

        public Chart()
        {
            Series = new SeriesCollection(this);
            DoubleBuffered = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// The area the first chart area plots in: the client rectangle less the title line and
        /// a margin for the axis labels.
        /// </summary>
        internal RectangleF tPlotArea()
        {
            int top = 8 + Titles.Count * (Font.Height + 2);
            return new RectangleF(62, top, Math.Max(1, Width - 72), Math.Max(1, Height - top - 25));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            float y = 4;
            foreach (Title t in Titles)
            {
                SizeF sz = g.MeasureString(t.Text, Font);
                g.DrawString(t.Text, Font, Brushes.Black, (Width - sz.Width) / 2, y);
                y += Font.Height + 2;
            }
            if (ChartAreas.Count == 0) return;

            // Only the first chart area is laid out and painted here, while the real chart renders
            // every area in the collection.
            ChartArea area = ChartAreas[0];
            RectangleF r = tPlotArea();
            area.vUpdateRange(Series.Where(s => s.Enabled));
            g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
            vDrawAxis(g, area.AxisX, r, true);
            vDrawAxis(g, area.AxisY, r, false);

            g.SetClip(r);
            // Every enabled series is plotted in that first area, whatever its ChartArea and
            // Legend names say, whereas the real chart places each series in the area it names.
            foreach (Series s in Series)
            {
                if (!s.Enabled || s.Points.Count == 0) continue;
                PointF[] pts = s.Points.Select((p, i) => area.tToPixel(r, s.Points.f64XAt(i), p.YValues[0])).ToArray();
                // Every type other than FastLine, SplineRange included, is drawn here as separate
                // markers at the first Y value, while the real SplineRange draws a smoothed band
                // between two Y values.
                if (s.ChartType == SeriesChartType.FastLine)
                {
                    if (pts.Length > 1)
                        using (Pen pen = new Pen(s.Color)) g.DrawLines(pen, pts);
                }
                else
                {
                    float m = Math.Max(1, s.MarkerSize);
                    using (Pen pen = new Pen(s.Color))
                    using (Brush brush = new SolidBrush(s.Color))
                        foreach (PointF p in pts)
                        {
                            if (s.MarkerStyle == MarkerStyle.Cross)
                            {
                                g.DrawLine(pen, p.X - m / 2, p.Y, p.X + m / 2, p.Y);
                                g.DrawLine(pen, p.X, p.Y - m / 2, p.X, p.Y + m / 2);
                            }
                            else
                                g.FillRectangle(brush, p.X - m / 2, p.Y - m / 2, m, m);
                        }
                }
            }
            vDrawCursor(g, area.CursorX, r, area, true);
            vDrawCursor(g, area.CursorY, r, area, false);
            g.ResetClip();
        }

        /// <summary>
        /// The cursors follow the mouse through the MouseMove handlers, so the chart repaints after
        /// them while its cursors are on.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (ChartAreas.Count > 0 && (ChartAreas[0].CursorX.IsUserEnabled || ChartAreas[0].CursorY.IsUserEnabled))
                Invalidate();
        }

        private void vDrawAxis(Graphics g, Axis axis, RectangleF r, bool isX)
        {
            if (axis.Enabled == AxisEnabled.False) return;
            for (int i = 0; i <= 4; i++)
            {
                // Labels and grid lines always fall at five evenly spaced values across the range
                // here, while the real axis picks its own label interval.
                double v = axis._f64_Min + (axis._f64_Max - axis._f64_Min) * i / 4;
                string s = v.ToString("0.#");
                if (isX)
                {
                    float x = r.X + r.Width * i / 4;
                    g.DrawString(s, Font, Brushes.Black, x - 10, r.Bottom + 2);
                    if (axis.MajorGrid.Enabled) using (Pen p = axis.MajorGrid.tPen()) g.DrawLine(p, x, r.Y, x, r.Bottom);
                }
                else
                {
                    float y = r.Bottom - r.Height * i / 4;
                    g.DrawString(s, Font, Brushes.Black, 14, y - Font.Height / 2);
                    if (axis.MajorGrid.Enabled) using (Pen p = axis.MajorGrid.tPen()) g.DrawLine(p, r.X, y, r.Right, y);
                }
            }
        }

        private void vDrawCursor(Graphics g, Cursor c, RectangleF r, ChartArea area, bool isX)
        {
            if (!c.IsUserEnabled || double.IsNaN(c.Position)) return;
            PointF p = area.tToPixel(r, c.Position, c.Position);
            using (Pen pen = new Pen(c.LineColor))
            {
                // Only Dash changes the cursor line in this stub, and DashDotDot and NotSet both
                // draw solid, while the real cursor draws the style it is given.
                if (c.LineDashStyle == ChartDashStyle.Dash) pen.DashStyle = DashStyle.Dash;
                if (isX) g.DrawLine(pen, p.X, r.Y, p.X, r.Bottom);
                else g.DrawLine(pen, r.X, p.Y, r.Right, p.Y);
            }
        }
    }

    public class SeriesCollection : IEnumerable<Series>
    {
        private readonly List<Series> _lt_series = new List<Series>();
        private readonly Chart _t_chart;

        internal SeriesCollection(Chart __t_chart) { _t_chart = __t_chart; }

        public Series this[int __i32_index] => _lt_series[__i32_index];
        public Series this[string __str_name] => _lt_series.First(s => s.Name == __str_name);

        public Series Add(string __str_name)
        {
            Series s = new Series { Name = __str_name };
            Add(s);
            return s;
        }

        public void Add(Series __t_series)
        {
            __t_series.Points._t_chart = _t_chart;
            _lt_series.Add(__t_series);
            _t_chart.Invalidate();
        }

        public void Clear()
        {
            _lt_series.Clear();
            _t_chart.Invalidate();
        }

        public IEnumerator<Series> GetEnumerator() => _lt_series.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TitleCollection : List<Title>
    {
        public Title Add(string __str_text)
        {
            Title t = new Title { Text = __str_text };
            Add(t);
            return t;
        }
    }

    public class Title
    {
        public string Text { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Cursor CursorX { get; }
        public Cursor CursorY { get; }

        public ChartArea()
        {
            CursorX = new Cursor(this, true);
            CursorY = new Cursor(this, false);
        }

        internal RectangleF _t_LastPlot;

        /// <summary>
        /// An axis whose Minimum or Maximum is unset follows the data of the visible series.
        /// </summary>
        internal void vUpdateRange(IEnumerable<Series> __lt_series)
        {
            List<double> xs = new List<double>(), ys = new List<double>();
            foreach (Series s in __lt_series)
                for (int i = 0; i < s.Points.Count; i++)
                {
                    xs.Add(s.Points.f64XAt(i));
                    ys.Add(s.Points[i].YValues[0]);
                }
            AxisX.vFit(xs);
            AxisY.vFit(ys);
        }

        internal PointF tToPixel(RectangleF r, double x, double y)
        {
            _t_LastPlot = r;
            return new PointF((float)(r.X + (x - AxisX._f64_Min) / (AxisX._f64_Max - AxisX._f64_Min) * r.Width),
                              (float)(r.Bottom - (y - AxisY._f64_Min) / (AxisY._f64_Max - AxisY._f64_Min) * r.Height));
        }
    }

    public class Axis
    {
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public AxisEnabled Enabled { get; set; }
        public Grid MajorGrid { get; } = new Grid { Enabled = true };
        /// <summary>
        /// The minor grid is never drawn and ScaleView.Zoomable has no effect in this stub, while
        /// the real chart draws an enabled minor grid and lets a zoomable view be zoomed.
        /// </summary>
        public Grid MinorGrid { get; } = new Grid();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();

        internal double _f64_Min = 0, _f64_Max = 1;

        internal void vFit(List<double> __lt_values)
        {
            double lo = __lt_values.Count > 0 ? __lt_values.Min() : 0;
            double hi = __lt_values.Count > 0 ? __lt_values.Max() : 1;
            double pad = hi > lo ? (hi - lo) * 0.05 : 1;
            _f64_Min = double.IsNaN(Minimum) ? lo - pad : Minimum;
            _f64_Max = double.IsNaN(Maximum) ? hi + pad : Maximum;
            if (_f64_Max <= _f64_Min) _f64_Max = _f64_Min + 1;
        }
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
        public Color LineColor { get; set; } = Color.Black;

        internal Pen tPen()
        {
            Pen p = new Pen(LineColor);
            // Every dash style other than NotSet becomes a dotted line here, while the real grid
            // draws the style it is given.
            if (LineDashStyle != ChartDashStyle.NotSet) p.DashStyle = DashStyle.Dot;
            return p;
        }
    }

    public class Cursor
    {
        private readonly ChartArea _t_area;
        private readonly bool _b_IsX;

        public ChartDashStyle LineDashStyle { get; set; }
        public Color LineColor { get; set; } = Color.Red;
        public bool IsUserEnabled { get; set; }
        public double Position { get; set; } = double.NaN;

        internal Cursor(ChartArea __t_area, bool __b_IsX)
        {
            _t_area = __t_area;
            _b_IsX = __b_IsX;
        }

        /// <summary>
        /// Turns the pixel into the axis value under it, inside the last painted plot area.
        /// </summary>
        public void SetCursorPixelPosition(Point __t_point, bool __b_roundToBoundary)
        {
            RectangleF r = _t_area._t_LastPlot;
            if (r.Width <= 0) return;
            Axis a = _b_IsX ? _t_area.AxisX : _t_area.AxisY;
            double f = _b_IsX ? (__t_point.X - r.X) / r.Width : (r.Bottom - __t_point.Y) / r.Height;
            f = Math.Max(0, Math.Min(1, f));
            // The rounding flag is ignored and the value is rounded to two decimals, unlike the
            // real cursor, which rounds to its Interval.
            Position = Math.Round(a._f64_Min + f * (a._f64_Max - a._f64_Min), 2);
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.FastLine;
        public Color Color { get; set; } = Color.SteelBlue;
        public int MarkerSize { get; set; } = 5;
        public MarkerStyle MarkerStyle { get; set; }
        private bool _b_Enabled = true;
        public bool Enabled { get => _b_Enabled; set { _b_Enabled = value; Points._t_chart?.Invalidate(); } }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : IEnumerable<DataPoint>
    {
        private readonly List<DataPoint> _lt_points = new List<DataPoint>();
        internal Chart _t_chart;
        // Points added by Add(y) stand at x = 1, 2, ... in the order they are held.
        internal bool _b_Indexed = true;

        internal double f64XAt(int __i32_index) => _b_Indexed ? __i32_index + 1 : _lt_points[__i32_index].XValue;

        public int Count => _lt_points.Count;
        public DataPoint this[int __i32_index] => _lt_points[__i32_index];

        public void Add(double __f64_y) { vAdd(0, __f64_y); }

        public void AddXY(double __f64_x, double __f64_y)
        {
            _b_Indexed = false;
            vAdd(__f64_x, __f64_y);
        }

        public void Clear()
        {
            _lt_points.Clear();
            _b_Indexed = true;
            vChanged();
        }

        public void RemoveAt(int __i32_index)
        {
            _lt_points.RemoveAt(__i32_index);
            vChanged();
        }

        public void DataBindXY(IEnumerable __t_x, IEnumerable __t_y)
        {
            _lt_points.Clear();
            _b_Indexed = false;
            IEnumerator ey = __t_y.GetEnumerator();
            foreach (object x in __t_x)
            {
                if (!ey.MoveNext()) break;
                _lt_points.Add(new DataPoint { XValue = Convert.ToDouble(x), YValues = new[] { Convert.ToDouble(ey.Current) } });
            }
            vChanged();
        }

        private void vAdd(double __f64_x, double __f64_y)
        {
            _lt_points.Add(new DataPoint { XValue = __f64_x, YValues = new[] { __f64_y } });
            vChanged();
        }

        private void vChanged()
        {
            _t_chart?.Invalidate();
        }

        public IEnumerator<DataPoint> GetEnumerator() => _lt_points.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
