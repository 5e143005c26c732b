// A plain stand-in for System.Windows.Forms.DataVisualization.Charting, written for this program
// (IxreRen). It has only the types and members that the program calls, and draws what it holds
// plainly with GDI+: chart areas stacked top to bottom, series as lines, strip lines as bands on the
// Y axes, grids, axis titles, chart titles and one legend. Zoom, scroll, cursor and scale-break
// settings are kept as plain properties and do nothing. To add a member a new caller needs, add it
// to the class below; new drawing goes into Chart's Draw* methods.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line, FastLine }
    public enum AxisType { Primary, Secondary }
    public enum AxisEnabled { Auto, True, False }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum Docking { Top, Right, Bottom, Left }
    public enum TextStyle { Default, Shadow }
    public enum TextOrientation { Auto, Horizontal, Rotated90, Rotated270, Stacked }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    public enum ChartImageFormat { Png, Bmp, Jpeg, Gif }

    /// <summary>Anything held by a chart; a change to a drawn setting repaints the chart.</summary>
    public abstract class ChartElement
    {
        internal Chart chart;            // set for elements held directly by the chart
        internal ChartElement parent;    // set for elements held by another element
        internal Chart Owner { get { return chart ?? (parent != null ? parent.Owner : null); } }
        internal void Changed() { Chart c = Owner; if (c != null) c.Invalidate(); }
    }

    public abstract class ChartNamedElement : ChartElement
    {
        string name = "";
        public string Name { get { return name; } set { name = value ?? ""; Changed(); } }
    }

    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        readonly Chart chart; readonly ChartElement parent;
        internal ChartElementCollection(Chart chart, ChartElement parent) { this.chart = chart; this.parent = parent; }
        void Adopt(T item) { item.chart = chart; item.parent = parent; }
        void Touch() { Chart c = chart ?? (parent != null ? parent.Owner : null); if (c != null) c.Invalidate(); }
        protected override void InsertItem(int index, T item) { Adopt(item); base.InsertItem(index, item); Touch(); }
        protected override void SetItem(int index, T item) { Adopt(item); base.SetItem(index, item); Touch(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Touch(); }
        protected override void ClearItems() { base.ClearItems(); Touch(); }
    }

    /// <summary>A collection whose string indexer finds an element by its current Name.</summary>
    public class ChartNamedElementCollection<T> : ChartElementCollection<T> where T : ChartNamedElement
    {
        internal ChartNamedElementCollection(Chart chart) : base(chart, null) { }
        public T this[string name]
        {
            get
            {
                foreach (T item in this) if (item.Name == name) return item;
                throw new ArgumentException("No chart element named '" + name + "'.", "name");
            }
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea> { internal ChartAreaCollection(Chart c) : base(c) { } }
    public class SeriesCollection : ChartNamedElementCollection<Series> { internal SeriesCollection(Chart c) : base(c) { } }
    public class LegendCollection : ChartNamedElementCollection<Legend> { internal LegendCollection(Chart c) : base(c) { } }
    public class TitleCollection : ChartNamedElementCollection<Title> { internal TitleCollection(Chart c) : base(c) { } }
    public class StripLinesCollection : ChartElementCollection<StripLine> { internal StripLinesCollection(Axis a) : base(null, a) { } }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        internal DataPointCollection(Series s) : base(null, s) { }
        /// <summary>A string X becomes the point's axis label (XValue 0, placed in arrival order);
        /// a DateTime X is stored as its OLE Automation date; other X values are converted to double.</summary>
        public int AddXY(object xValue, double yValue)
        {
            DataPoint p = new DataPoint(0, yValue);
            if (xValue is string) p.AxisLabel = (string)xValue;
            else if (xValue is DateTime) p.XValue = ((DateTime)xValue).ToOADate();
            else if (xValue != null) p.XValue = Convert.ToDouble(xValue, CultureInfo.InvariantCulture);
            Add(p);
            return Count - 1;
        }
    }

    public class DataPoint : ChartElement
    {
        public DataPoint() { YValues = new double[1]; AxisLabel = ""; }
        public DataPoint(double xValue, double yValue) : this() { XValue = xValue; YValues[0] = yValue; }
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string AxisLabel { get; set; }
    }

    public class Series : ChartNamedElement
    {
        bool enabled = true; Color color = Color.Empty;
        public Series() { Points = new DataPointCollection(this); ChartArea = ""; Legend = ""; BorderWidth = 1; BorderDashStyle = ChartDashStyle.Solid; }
        public Series(string name) : this() { Name = name; }
        public DataPointCollection Points { get; private set; }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public Color Color { get { return color; } set { color = value; Changed(); } }
        public int BorderWidth { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public string ChartArea { get; set; }     // "" means the chart's first area
        /// <summary>
        /// This value is stored but never read. The drawn legend lists every enabled series,
        /// whereas the library puts a series only in the legend this property names.
        /// </summary>
        public string Legend { get; set; }
        public AxisType YAxisType { get; set; }
        public SeriesChartType ChartType { get; set; }   // every type is drawn as a line
        bool valueShown;
        public bool IsValueShownAsLabel { get { return valueShown; } set { valueShown = value; Changed(); } }
    }

    public class ChartArea : ChartNamedElement
    {
        bool visible = true;
        public ChartArea()
        {
            AxisX = new Axis(this); AxisY = new Axis(this); AxisY2 = new Axis(this);
            InnerPlotPosition = new ElementPosition(); CursorX = new Cursor(); CursorY = new Cursor();
            AlignWithChartArea = "";
        }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisY2 { get; private set; }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public string AlignWithChartArea { get; set; }   // all areas share one plot width anyway
        /// <summary>
        /// This value is stored but never read. DrawArea always frames the plot with a thin gray
        /// line, while the library draws an area border only when this style is set.
        /// </summary>
        public ChartDashStyle BorderDashStyle { get; set; }
        /// <summary>
        /// Auto is never read. Every plot gets fixed side margins from Draw (64 pixels left, 64 or
        /// 16 right), where the library sizes the inner plot to its labels or to a given position.
        /// </summary>
        public ElementPosition InnerPlotPosition { get; private set; }
        public Cursor CursorX { get; private set; }
        public Cursor CursorY { get; private set; }
    }

    public class Axis : ChartElement
    {
        AxisEnabled enabled = AxisEnabled.Auto;
        internal Axis(ChartArea area)
        {
            parent = area;
            MajorGrid = new Grid { parent = this };
            LabelStyle = new LabelStyle(); StripLines = new StripLinesCollection(this);
            ScaleView = new AxisScaleView(); ScrollBar = new AxisScrollBar(); ScaleBreakStyle = new AxisScaleBreakStyle();
            Maximum = double.NaN; Minimum = double.NaN; IsStartedFromZero = true; IsMarginVisible = true;
            LineWidth = 1; Title = ""; TitleFont = Control.DefaultFont; IsLabelAutoFit = true;
        }
        public AxisEnabled Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public Grid MajorGrid { get; private set; }
        public LabelStyle LabelStyle { get; private set; }
        public StripLinesCollection StripLines { get; private set; }
        public double Maximum { get; set; }      // NaN: from the data
        public double Minimum { get; set; }      // NaN: from the data
        public bool IsStartedFromZero { get; set; }  // for Y axes with an automatic range
        public bool IsMarginVisible { get; set; }    // for an X axis of indexed points: half a slot each side
        public int LineWidth { get; set; }
        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public TextOrientation TextOrientation { get; set; }
        /// <summary>
        /// IsLabelAutoFit and IntervalAutoMode are stored but never read. Labels keep the chart
        /// font and are never shrunk or angled as the library's auto-fit does; their spacing comes
        /// from Fit and the measured label width instead.
        /// </summary>
        public bool IsLabelAutoFit { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public AxisScaleView ScaleView { get; private set; }
        public AxisScrollBar ScrollBar { get; private set; }
        public AxisScaleBreakStyle ScaleBreakStyle { get; private set; }
    }

    public class Grid : ChartElement
    {
        bool enabled = true;
        public Grid() { LineColor = Color.Black; LineDashStyle = ChartDashStyle.Solid; }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    /// <summary>A band across the plot from IntervalOffset to IntervalOffset + StripWidth on its Y
    /// axis, drawn once (a repeating Interval is not drawn).</summary>
    public class StripLine : ChartElement
    {
        public StripLine() { Text = ""; TextLineAlignment = StringAlignment.Near; BackColor = Color.Empty; }
        public double IntervalOffset { get; set; }
        public double StripWidth { get; set; }
        public double Interval { get; set; }
        public string Text { get; set; }
        public StringAlignment TextLineAlignment { get; set; }
        public Color BackColor { get; set; }
    }

    public class Legend : ChartNamedElement
    {
        bool enabled = true;
        public Legend() { BorderColor = Color.Empty; BorderWidth = 1; }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
    }

    public class Title : ChartNamedElement
    {
        public Title() { Text = ""; Alignment = ContentAlignment.MiddleCenter; Font = Control.DefaultFont; ShadowColor = Color.FromArgb(128, 0, 0, 0); }
        public string Text { get; set; }
        public ContentAlignment Alignment { get; set; }
        public Docking Docking { get; set; }   // Top or Bottom; Left and Right are drawn at the top
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color ShadowColor { get; set; }
        public TextStyle TextStyle { get; set; }
        public Font Font { get; set; }
    }

    public class LabelStyle { public LabelStyle() { Format = ""; } public string Format { get; set; } }
    public class AxisScaleView { public AxisScaleView() { Zoomable = true; } public bool Zoomable { get; set; } }
    public class AxisScrollBar { public AxisScrollBar() { IsPositionedInside = true; } public bool IsPositionedInside { get; set; } }
    public class AxisScaleBreakStyle { public bool Enabled { get; set; } }
    public class ElementPosition { public ElementPosition() { Auto = true; } public bool Auto { get; set; } }
    public class Cursor
    {
        public Cursor() { Position = double.NaN; }
        public bool IsUserSelectionEnabled { get; set; }
        public double Position { get; private set; }
        public void SetCursorPosition(double position) { Position = position; }
    }

    public class Chart : Control, ISupportInitialize
    {
        /// <summary>
        /// A series without a Color takes from this fixed list by its index in Series (see
        /// ColorOf), not from the library's default palette, so the colors differ from the
        /// library's.
        /// </summary>
        static readonly Color[] Palette = { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen, Color.DarkOrchid, Color.Goldenrod, Color.Teal, Color.Crimson };

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ChartAreas = new ChartAreaCollection(this); Series = new SeriesCollection(this);
            Legends = new LegendCollection(this); Titles = new TitleCollection(this);
        }
        public ChartAreaCollection ChartAreas { get; private set; }
        public SeriesCollection Series { get; private set; }
        public LegendCollection Legends { get; private set; }
        public TitleCollection Titles { get; private set; }
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }
        /// <summary>Automatic axis ranges are worked out afresh on every paint; this only repaints.</summary>
        public void ResetAutoValues() { Invalidate(); }

        /// <summary>Draws the chart at its current size into an image file.</summary>
        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (System.IO.FileStream fs = System.IO.File.Create(imageFileName)) SaveImage(fs, format);
        }

        public void SaveImage(System.IO.Stream imageStream, ChartImageFormat format)
        {
            using (Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bmp)) Draw(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
                System.Drawing.Imaging.ImageFormat f = format == ChartImageFormat.Bmp ? System.Drawing.Imaging.ImageFormat.Bmp
                    : format == ChartImageFormat.Jpeg ? System.Drawing.Imaging.ImageFormat.Jpeg
                    : format == ChartImageFormat.Gif ? System.Drawing.Imaging.ImageFormat.Gif : System.Drawing.Imaging.ImageFormat.Png;
                bmp.Save(imageStream, f);
            }
        }

        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); Draw(e.Graphics, ClientRectangle); }

        struct Range { public double Min, Max, Step; }

        void Draw(Graphics g, Rectangle bounds)
        {
            using (Brush bg = new SolidBrush(BackColor)) g.FillRectangle(bg, bounds);
            Rectangle r = Rectangle.Inflate(bounds, -6, -6);
            foreach (Title t in Titles)
            {
                Font f = t.Font ?? Font;
                int h = (int)Math.Ceiling(g.MeasureString(t.Text, f).Height) + 4;
                bool bottom = t.Docking == Docking.Bottom;
                DrawTitle(g, t, f, new Rectangle(r.Left, bottom ? r.Bottom - h : r.Top, r.Width, h));
                if (!bottom) r.Y += h;
                r.Height -= h;
            }
            List<Series> shown = Series.Where(s => s.Enabled).ToList();
            // Only the first legend is drawn, always at the right edge and only when some series
            // is enabled; the library draws every legend in the collection.
            if (Legends.Count > 0 && Legends[0].Enabled && shown.Count > 0) r.Width -= DrawLegend(g, Legends[0], shown, r) + 6;
            List<ChartArea> areas = ChartAreas.Where(a => a.Visible).ToList();
            if (areas.Count == 0 || r.Width < 40 || r.Height < 40) return;
            int left = 64, right = areas.Any(a => ShowY2(a, SeriesIn(a))) ? 64 : 16, each = r.Height / areas.Count;
            for (int i = 0; i < areas.Count; i++)
                DrawArea(g, areas[i], new Rectangle(r.Left, r.Top + i * each, r.Width, each), left, right);
        }

        void DrawTitle(Graphics g, Title t, Font f, Rectangle r)
        {
            string al = t.Alignment.ToString();
            using (StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center,
                Alignment = al.EndsWith("Left") ? StringAlignment.Near : al.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Center })
            {
                if (t.TextStyle == TextStyle.Shadow)
                    using (Brush sb = new SolidBrush(t.ShadowColor)) g.DrawString(t.Text, f, sb, new Rectangle(r.X + 2, r.Y + 2, r.Width, r.Height), sf);
                g.DrawString(t.Text, f, Brushes.Black, r, sf);
            }
        }

        /// <summary>Draws the legend at the right of r and returns its width.</summary>
        int DrawLegend(Graphics g, Legend lg, List<Series> shown, Rectangle r)
        {
            int lineH = Font.Height + 6;
            int w = (int)Math.Ceiling(shown.Max(s => g.MeasureString(s.Name, Font).Width)) + 42;
            Rectangle lr = new Rectangle(r.Right - w, r.Top, w, shown.Count * lineH + 8);
            if (!lg.BorderColor.IsEmpty)
                using (Pen p = new Pen(lg.BorderColor, Math.Max(1, lg.BorderWidth))) g.DrawRectangle(p, lr);
            for (int i = 0; i < shown.Count; i++)
            {
                int y = lr.Top + 4 + i * lineH;
                using (Pen p = new Pen(ColorOf(shown[i]), Math.Max(2, shown[i].BorderWidth)))
                    g.DrawLine(p, lr.Left + 8, y + lineH / 2, lr.Left + 30, y + lineH / 2);
                g.DrawString(shown[i].Name, Font, Brushes.Black, lr.Left + 34, y + 3);
            }
            return w;
        }

        Color ColorOf(Series s) { return s.Color.IsEmpty ? Palette[Math.Max(0, Series.IndexOf(s)) % Palette.Length] : s.Color; }

        List<Series> SeriesIn(ChartArea a)
        {
            return Series.Where(s => s.Enabled && (s.ChartArea == a.Name
                || (string.IsNullOrEmpty(s.ChartArea) && ChartAreas.Count > 0 && ChartAreas[0] == a))).ToList();
        }

        static bool ShowY2(ChartArea a, List<Series> ss)
        {
            return a.AxisY2.Enabled == AxisEnabled.True
                || (a.AxisY2.Enabled == AxisEnabled.Auto && ss.Any(s => s.YAxisType == AxisType.Secondary));
        }

        void DrawArea(Graphics g, ChartArea a, Rectangle ar, int left, int right)
        {
            List<Series> ss = SeriesIn(a);
            int titleH = Font.Height + 4;
            int bottom = Font.Height + 10 + (string.IsNullOrEmpty(a.AxisX.Title) ? 0 : titleH);
            Rectangle plot = new Rectangle(ar.Left + left, ar.Top + 8, ar.Width - left - right, ar.Height - 8 - bottom);
            if (plot.Width < 10 || plot.Height < 10) return;
            bool indexed = ss.All(s => s.Points.All(p => p.XValue == 0));
            Range x = XScale(a.AxisX, ss, indexed);
            Range y = YScale(a.AxisY, ss.Where(s => s.YAxisType == AxisType.Primary));
            Range y2 = YScale(a.AxisY2, ss.Where(s => s.YAxisType == AxisType.Secondary));
            bool showX = a.AxisX.Enabled != AxisEnabled.False, showY = a.AxisY.Enabled != AxisEnabled.False, showY2 = ShowY2(a, ss);
            Series longest = ss.OrderByDescending(s => s.Points.Count).FirstOrDefault();

            // X positions of labels and vertical grid lines: every k-th point when indexed, else round values.
            List<KeyValuePair<double, string>> xTicks = new List<KeyValuePair<double, string>>();
            if (indexed && longest != null && longest.Points.Count > 0)
            {
                int n = longest.Points.Count;
                float wLabel = g.MeasureString(longest.Points[n - 1].AxisLabel + "0", Font).Width + 12;
                int step = Math.Max(1, (int)Math.Ceiling(n / Math.Max(1.0, plot.Width / wLabel)));
                for (int i = 0; i < n; i += step)
                {
                    string lab = longest.Points[i].AxisLabel;
                    xTicks.Add(new KeyValuePair<double, string>(i + 1, lab.Length > 0 ? lab : (i + 1).ToString()));
                }
            }
            else if (!indexed) foreach (double v in Ticks(x)) xTicks.Add(new KeyValuePair<double, string>(v, Label(a.AxisX, v)));

            g.SetClip(plot);
            DrawStrips(g, a.AxisY, y, plot);
            if (showY2) DrawStrips(g, a.AxisY2, y2, plot);
            if (a.AxisX.MajorGrid.Enabled)
                using (Pen p = GridPen(a.AxisX.MajorGrid))
                    foreach (var t in xTicks) { float px = Map(x, t.Key, plot.Left, plot.Right); g.DrawLine(p, px, plot.Top, px, plot.Bottom); }
            if (showY && a.AxisY.MajorGrid.Enabled) DrawHGrid(g, a.AxisY.MajorGrid, y, plot);
            if (showY2 && a.AxisY2.MajorGrid.Enabled) DrawHGrid(g, a.AxisY2.MajorGrid, y2, plot);
            foreach (Series s in ss) DrawSeries(g, s, x, s.YAxisType == AxisType.Secondary ? y2 : y, indexed, plot);
            g.ResetClip();

            using (Pen thin = new Pen(Color.Gray)) g.DrawRectangle(thin, plot);
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near })
            {
                if (showX)
                {
                    using (Pen p = new Pen(Color.Black, Math.Max(1, a.AxisX.LineWidth))) g.DrawLine(p, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                    foreach (var t in xTicks) g.DrawString(t.Value, Font, Brushes.Black, Map(x, t.Key, plot.Left, plot.Right), plot.Bottom + 3, sf);
                    if (!string.IsNullOrEmpty(a.AxisX.Title))
                        g.DrawString(a.AxisX.Title, a.AxisX.TitleFont ?? Font, Brushes.Black, plot.Left + plot.Width / 2f, plot.Bottom + titleH + 2, sf);
                }
            }
            if (showY) DrawYAxis(g, a.AxisY, y, plot, plot.Left, ar.Left + 9, false);
            if (showY2) DrawYAxis(g, a.AxisY2, y2, plot, plot.Right, ar.Right - 9, true);
        }

        void DrawYAxis(Graphics g, Axis ax, Range s, Rectangle plot, int lineX, int titleX, bool right)
        {
            using (Pen p = new Pen(Color.Black, Math.Max(1, ax.LineWidth))) g.DrawLine(p, lineX, plot.Top, lineX, plot.Bottom);
            using (StringFormat sf = new StringFormat { Alignment = right ? StringAlignment.Near : StringAlignment.Far, LineAlignment = StringAlignment.Center })
                foreach (double v in Ticks(s))
                    g.DrawString(Label(ax, v), Font, Brushes.Black, right ? lineX + 4 : lineX - 4, Map(s, v, plot.Bottom, plot.Top), sf);
            if (string.IsNullOrEmpty(ax.Title)) return;
            GraphicsState state = g.Save();
            g.TranslateTransform(titleX, plot.Top + plot.Height / 2f);
            if (ax.TextOrientation == TextOrientation.Rotated90) g.RotateTransform(90);
            else if (ax.TextOrientation != TextOrientation.Horizontal) g.RotateTransform(-90);
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(ax.Title, ax.TitleFont ?? Font, Brushes.Black, 0, 0, sf);
            g.Restore(state);
        }

        void DrawStrips(Graphics g, Axis ax, Range s, Rectangle plot)
        {
            foreach (StripLine sl in ax.StripLines)
            {
                float top = Math.Max(plot.Top, Map(s, sl.IntervalOffset + sl.StripWidth, plot.Bottom, plot.Top));
                float bottom = Math.Min(plot.Bottom, Map(s, sl.IntervalOffset, plot.Bottom, plot.Top));
                if (bottom <= top) continue;
                RectangleF band = RectangleF.FromLTRB(plot.Left, top, plot.Right, bottom);
                if (!sl.BackColor.IsEmpty) using (Brush b = new SolidBrush(sl.BackColor)) g.FillRectangle(b, band);
                if (!string.IsNullOrEmpty(sl.Text))
                    using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = sl.TextLineAlignment })
                        g.DrawString(sl.Text, Font, Brushes.Black, band, sf);
            }
        }

        static void DrawHGrid(Graphics g, Grid grid, Range s, Rectangle plot)
        {
            using (Pen p = GridPen(grid))
                foreach (double v in Ticks(s)) { float py = Map(s, v, plot.Bottom, plot.Top); g.DrawLine(p, plot.Left, py, plot.Right, py); }
        }

        void DrawSeries(Graphics g, Series s, Range x, Range y, bool indexed, Rectangle plot)
        {
            using (Pen pen = new Pen(ColorOf(s), Math.Max(1, s.BorderWidth)) { DashStyle = Dash(s.BorderDashStyle) })
            {
                List<PointF> run = new List<PointF>();
                for (int i = 0; i < s.Points.Count; i++)
                {
                    DataPoint p = s.Points[i];
                    double v = p.YValues != null && p.YValues.Length > 0 ? p.YValues[0] : double.NaN;
                    if (double.IsNaN(v) || double.IsInfinity(v)) { Flush(g, pen, run); continue; }
                    run.Add(new PointF(Map(x, indexed ? i + 1 : p.XValue, plot.Left, plot.Right), Map(y, v, plot.Bottom, plot.Top)));
                    if (s.IsValueShownAsLabel)
                        using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far })
                            g.DrawString(v.ToString(CultureInfo.CurrentCulture), Font, Brushes.Black, run[run.Count - 1].X, run[run.Count - 1].Y - 2, sf);
                }
                Flush(g, pen, run);
            }
        }

        static void Flush(Graphics g, Pen pen, List<PointF> run)
        {
            if (run.Count == 1) g.DrawEllipse(pen, run[0].X - 1.5f, run[0].Y - 1.5f, 3, 3);
            else if (run.Count > 1) g.DrawLines(pen, run.ToArray());
            run.Clear();
        }

        static Pen GridPen(Grid grid) { return new Pen(grid.LineColor.IsEmpty ? Color.Black : grid.LineColor) { DashStyle = Dash(grid.LineDashStyle) }; }

        static DashStyle Dash(ChartDashStyle d)
        {
            switch (d)
            {
                case ChartDashStyle.Dash: return DashStyle.Dash;
                case ChartDashStyle.DashDot: return DashStyle.DashDot;
                case ChartDashStyle.DashDotDot: return DashStyle.DashDotDot;
                case ChartDashStyle.Dot: return DashStyle.Dot;
                default: return DashStyle.Solid;
            }
        }

        static float Map(Range s, double v, float from, float to)
        {
            double t = from + (v - s.Min) / (s.Max - s.Min) * (to - from);
            return (float)Math.Max(-1e5, Math.Min(1e5, t));
        }

        static IEnumerable<double> Ticks(Range s)
        {
            double first = Math.Ceiling(s.Min / s.Step - 1e-9) * s.Step;
            for (int k = 0; k < 1000; k++)
            {
                double v = first + k * s.Step;
                if (v > s.Max + s.Step * 1e-9) yield break;
                yield return v;
            }
        }

        static string Label(Axis ax, double v)
        {
            return string.IsNullOrEmpty(ax.LabelStyle.Format) ? Math.Round(v, 9).ToString(CultureInfo.CurrentCulture)
                                                               : v.ToString(ax.LabelStyle.Format, CultureInfo.CurrentCulture);
        }

        static Range YScale(Axis ax, IEnumerable<Series> ss)
        {
            double lo = double.MaxValue, hi = double.MinValue;
            foreach (Series s in ss)
                foreach (DataPoint p in s.Points)
                {
                    double v = p.YValues != null && p.YValues.Length > 0 ? p.YValues[0] : double.NaN;
                    if (double.IsNaN(v) || double.IsInfinity(v)) continue;
                    lo = Math.Min(lo, v); hi = Math.Max(hi, v);
                }
            if (lo > hi) { lo = 0; hi = 1; }
            if (ax.IsStartedFromZero) { lo = Math.Min(lo, 0); hi = Math.Max(hi, 0); }
            return Fit(ax, lo, hi, true);
        }

        static Range XScale(Axis ax, List<Series> ss, bool indexed)
        {
            if (indexed)
            {
                int n = ss.Count == 0 ? 0 : ss.Max(s => s.Points.Count);
                double m = ax.IsMarginVisible ? 0.5 : 0;
                return n == 0 ? Fit(ax, 0, 1, false) : Fit(ax, 1 - m, n + m, false);
            }
            List<double> xs = ss.SelectMany(s => s.Points.Select(p => p.XValue)).ToList();
            return Fit(ax, xs.Min(), xs.Max(), true);
        }

        /// <summary>Applies the axis limits that are set; automatic ends are rounded out to the step
        /// (about five intervals) when round is true.</summary>
        static Range Fit(Axis ax, double lo, double hi, bool round)
        {
            bool fixLo = !double.IsNaN(ax.Minimum), fixHi = !double.IsNaN(ax.Maximum);
            if (fixLo) lo = ax.Minimum;
            if (fixHi) hi = ax.Maximum;
            if (hi <= lo)
            {
                if (!fixLo) lo = hi - 1;
                if (!fixHi || hi <= lo) hi = lo + (fixLo && fixHi ? 1 : 2);
            }
            double raw = (hi - lo) / 5, mag = Math.Pow(10, Math.Floor(Math.Log10(raw))), f = raw / mag;
            double step = (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * mag;
            if (round && !fixLo) lo = Math.Floor(lo / step + 1e-9) * step;
            if (round && !fixHi) hi = Math.Ceiling(hi / step - 1e-9) * step;
            return new Range { Min = lo, Max = hi, Step = step };
        }
    }
}
