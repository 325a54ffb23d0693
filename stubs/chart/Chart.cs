// Stand-in for the chart control (part of stubs/): Mono ships System.Windows.Forms.DataVisualization
// only as an outline whose Chart throws NotImplementedException, so the graph windows could not even
// be created under Mono. This plain replacement, built by stubs/build.sh and loaded only under Mono
// through MONO_PATH, has just the members the graph windows call and draws each series as a line
// over the axis grid. The program itself is built against the framework's assembly.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// An unset dash style draws solid lines here, while Dash gives dashes; the other members of
    /// these enums are left out of this stub.
    /// </summary>
    public enum BorderSkinStyle { None = 0, Sunken = 3 }
    public enum ChartDashStyle { NotSet = 0, Dash = 1 }
    public enum IntervalAutoMode { FixedCount = 0, VariableCount = 1 }
    public enum SeriesChartType { FastLine = 6 }
    public enum TextOrientation { Auto = 0 }

    public class ChartNamedElement { public string Name { get; set; } }
    public class BorderSkin { public Color PageColor { get; set; } public BorderSkinStyle SkinStyle { get; set; } }
    public class Cursor { public bool AutoScroll { get; set; } public Color LineColor { get; set; } }
    public class ElementPosition { public bool Auto { get; set; } public float X { get; set; } public float Y { get; set; } public float Width { get; set; } public float Height { get; set; } }
    public class Grid { public Color LineColor { get; set; } public ChartDashStyle LineDashStyle { get; set; } }
    public class LabelStyle { public Color ForeColor { get; set; } }
    public class Title { public Font Font { get; set; } public Color ForeColor { get; set; } public string Text { get; set; } }
    /// <summary>
    /// A point holds only a single Y value here and no X value; the library's DataPoint also
    /// carries XValue and a YValues array.
    /// </summary>
    public class DataPoint { public double YValue; }

    public class Axis
    {
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public double Interval { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        /// <summary>
        /// Minimum 0 and Maximum 100 are fixed defaults here, and nothing scales the axis from the
        /// data; in the library both default to NaN and the chart chooses the range from the
        /// points.
        /// </summary>
        public double Maximum { get; set; } = 100;
        public double Minimum { get; set; }
        public TextOrientation TextOrientation { get; set; }
        public string Title { get; set; }
        public StringAlignment TitleAlignment { get; set; }
        public Color TitleForeColor { get; set; }
    }

    public class ChartArea : ChartNamedElement
    {
        /// <summary>
        /// Only the X and Y axes exist in this stub, so Axes has two entries; the library's
        /// ChartArea also has X2 and Y2, and its Axes holds four.
        /// </summary>
        public ChartArea() { Axes = new[] { new Axis(), new Axis() }; }
        public Axis[] Axes { get; }
        public Axis AxisX { get { return Axes[0]; } }
        public Axis AxisY { get { return Axes[1]; } }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition { Auto = true };
    }

    public class DataPointCustomProperties : ChartNamedElement
    {
        public Color BackSecondaryColor { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Color Color { get; set; }
        public int MarkerBorderWidth { get; set; }
    }

    /// <summary>Redraws its chart whenever it changes.</summary>
    public class ChartElementCollection<T> : Collection<T>
    {
        internal Chart Owner;
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed(item); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(default(T)); }
        protected override void ClearItems() { base.ClearItems(); Changed(default(T)); }
        protected virtual void Changed(T item) { if (Owner != null) Owner.Invalidate(); }
    }

    public class ChartAreaCollection : ChartElementCollection<ChartArea> { }
    public class TitleCollection : ChartElementCollection<Title> { }

    public class SeriesCollection : ChartElementCollection<Series>
    {
        protected override void Changed(Series item)
        {
            if (item != null) item.Points.Owner = Owner;
            base.Changed(item);
        }
    }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        public int AddY(double yValue) { Add(new DataPoint { YValue = yValue }); return Count - 1; }
    }

    public class Series : DataPointCustomProperties
    {
        public SeriesChartType ChartType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas.Owner = this;
            Series.Owner = this;
            Titles.Owner = this;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public TitleCollection Titles { get; } = new TitleCollection();
        public BorderSkin BorderSkin { get; } = new BorderSkin();
        public new Size Size { get { return base.Size; } set { base.Size = value; } }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Each series is drawn as a line against its point index, whatever its ChartType, and only
        /// the first chart area is painted; the axis titles, the border skin and the X axis
        /// Interval are ignored here, while the library draws or applies all of them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            RectangleF area = new RectangleF(0, 0, Width, Height);
            foreach (Title title in Titles)
            {
                Font font = title.Font ?? Font;
                g.DrawString(title.Text, font, new SolidBrush(title.ForeColor), Width / 2f - g.MeasureString(title.Text, font).Width / 2, 2);
                area.Y += font.Height + 4;
                area.Height -= font.Height + 4;
            }
            if (ChartAreas.Count == 0)
            {
                return;
            }
            ChartArea chartArea = ChartAreas[0];
            ElementPosition inner = chartArea.InnerPlotPosition;
            RectangleF plot = inner.Auto ? RectangleF.Inflate(area, -40, -20)
                : new RectangleF(area.X + area.Width * inner.X / 100, area.Y + area.Height * inner.Y / 100,
                                 area.Width * inner.Width / 100, area.Height * inner.Height / 100 - Font.Height);
            Axis x = chartArea.AxisX, y = chartArea.AxisY;
            double ySpan = (y.Maximum - y.Minimum) == 0 ? 1 : y.Maximum - y.Minimum;
            double xSpan = (x.Maximum - x.Minimum) == 0 ? 1 : x.Maximum - x.Minimum;
            Func<double, float> toY = v => plot.Bottom - (float)((v - y.Minimum) / ySpan * plot.Height);
            Func<double, float> toX = v => plot.Left + (float)((v - x.Minimum) / xSpan * plot.Width);
            using (Brush back = new SolidBrush(chartArea.BackColor))
            {
                g.FillRectangle(back, plot);
            }
            DrawGrid(g, y, plot, y.Interval > 0 ? y.Interval : ySpan / 4, v => new PointF(plot.Left, toY(v)), v => new PointF(plot.Right, toY(v)), true);
            DrawGrid(g, x, plot, xSpan / 5, v => new PointF(toX(v), plot.Top), v => new PointF(toX(v), plot.Bottom), false);
            g.SetClip(plot);
            foreach (Series series in Series)
            {
                if (series.Points.Count < 2)
                {
                    continue;
                }
                PointF[] line = new PointF[series.Points.Count];
                for (int i = 0; i < line.Length; i++)
                {
                    line[i] = new PointF(toX(i), toY(series.Points[i].YValue));
                }
                using (Pen pen = new Pen(series.Color, series.BorderWidth))
                {
                    g.DrawLines(pen, line);
                }
            }
            g.ResetClip();
            using (Pen border = new Pen(chartArea.BorderColor))
            {
                g.DrawRectangle(border, plot.X, plot.Y, plot.Width, plot.Height);
            }
        }

        /// <summary>Grid lines with their value labels, from the axis minimum by step.</summary>
        private void DrawGrid(Graphics g, Axis axis, RectangleF plot, double step, Func<double, PointF> from, Func<double, PointF> to, bool left)
        {
            using (Pen pen = new Pen(axis.MajorGrid.LineColor))
            using (Brush labelBrush = new SolidBrush(axis.LabelStyle.ForeColor))
            {
                pen.DashStyle = axis.MajorGrid.LineDashStyle == ChartDashStyle.Dash ? DashStyle.Dash : DashStyle.Solid;
                for (double v = axis.Minimum; v <= axis.Maximum + step / 1000; v += step)
                {
                    PointF a = from(v);
                    string label = v.ToString("0.##");
                    g.DrawLine(pen, a, to(v));
                    SizeF size = g.MeasureString(label, Font);
                    g.DrawString(label, Font, labelBrush, left ? a.X - size.Width - 2 : a.X - size.Width / 2, left ? a.Y - size.Height / 2 : plot.Bottom + 2);
                }
            }
        }
    }
}
