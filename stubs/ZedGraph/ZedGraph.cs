// Stand-in for the ZedGraph chart library (not served by NuGet or Debian).
// It holds only what DT_171H's RealTimeForm uses, and draws what it holds: the title, the axis
// titles and each curve as a line through its points (Y2 curves on their own scale).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZedGraph
{
    public enum AxisType { Linear, Date, DateAsOrdinal }
    public enum SymbolType { Circle, UserDefined, None }

    public struct XDate
    {
        private readonly double oaDate;
        public XDate(DateTime time) { oaDate = time.ToOADate(); }
        public static implicit operator double(XDate x) { return x.oaDate; }
    }

    public class PointPair
    {
        public double X, Y;
        public PointPair(double x, double y) { X = x; Y = y; }
    }

    public class PointPairList : List<PointPair>
    {
        public void Add(double x, double y) { lock (this) Add(new PointPair(x, y)); }
        public PointPair[] Snapshot() { lock (this) return ToArray(); }
    }

    public class Fill
    {
        public Color Color;
        public bool IsScaled;
        public Fill() : this(Color.White) { }
        public Fill(Color color) { Color = color; }
        /// <summary>
        /// Keeps only color1, unlike ZedGraph, which fills with a gradient from color1 to color2 at
        /// the given angle.
        /// </summary>
        public Fill(Color color1, Color color2, float angle) { Color = color1; }
    }

    public class Label { public string Text = ""; }
    /// <summary>
    /// MaxAuto is ignored here; Draw always fits the Y range to the data.
    /// </summary>
    public class Scale { public bool MaxAuto; }
    public class MajorGrid { public bool IsVisible; }

    public class Axis
    {
        public Label Title = new Label();
        public AxisType Type = AxisType.Linear;
        public Scale Scale = new Scale();
        public MajorGrid MajorGrid = new MajorGrid();
        public bool IsVisible = true;
    }

    public class Symbol
    {
        public Fill Fill = new Fill();
        public SymbolType Type;
        public GraphicsPath UserSymbol;
    }

    public class LineItem
    {
        public string Label;
        public PointPairList Points;
        public Color Color;
        public bool IsY2Axis;
        public Symbol Symbol = new Symbol();
    }

    public class Chart { public Fill Fill = new Fill(); }

    public class GraphPane
    {
        public Label Title = new Label();
        public Axis XAxis = new Axis(), YAxis = new Axis(), Y2Axis = new Axis { IsVisible = false };
        public List<LineItem> CurveList = new List<LineItem>();
        public List<object> GraphObjList = new List<object>();
        public Fill Fill = new Fill();
        public Chart Chart = new Chart();

        public LineItem AddCurve(string label, PointPairList points, Color color, SymbolType symbolType)
        {
            LineItem curve = new LineItem { Label = label, Points = points, Color = color };
            curve.Symbol.Type = symbolType;
            CurveList.Add(curve);
            return curve;
        }

        public void Draw(Graphics g, Rectangle bounds)
        {
            g.Clear(Color.White);
            using (Font titleFont = new Font("Arial", 12, FontStyle.Bold))
            using (Font font = new Font("Arial", 8))
            {
                g.DrawString(Title.Text, titleFont, Brushes.Black, bounds.Width / 2f - g.MeasureString(Title.Text, titleFont).Width / 2, 4);
                Rectangle plot = new Rectangle(60, 30, Math.Max(bounds.Width - 120, 10), Math.Max(bounds.Height - 80, 10));
                g.FillRectangle(new SolidBrush(Chart.Fill.Color), plot);
                g.DrawRectangle(Pens.Black, plot);
                g.DrawString(XAxis.Title.Text, font, Brushes.Black, plot.Left + plot.Width / 2f, plot.Bottom + 20);
                g.DrawString(YAxis.Title.Text, font, Brushes.Black, 2, plot.Bottom + 34);
                if (Y2Axis.IsVisible)
                    g.DrawString(Y2Axis.Title.Text, font, Brushes.Black, plot.Right - 60, plot.Bottom + 34);
                foreach (bool y2 in new[] { false, true })
                {
                    List<LineItem> curves = CurveList.FindAll(c => c.IsY2Axis == y2);
                    double min = double.MaxValue, max = double.MinValue;
                    foreach (LineItem c in curves)
                        foreach (PointPair p in c.Points.Snapshot()) { min = Math.Min(min, p.Y); max = Math.Max(max, p.Y); }
                    if (min > max) continue;
                    if (max - min < 1) { min -= 0.5; max += 0.5; }
                    float labelX = y2 ? plot.Right + 2 : 2;
                    g.DrawString(max.ToString("0.0"), font, Brushes.Black, labelX, plot.Top - 6);
                    g.DrawString(min.ToString("0.0"), font, Brushes.Black, labelX, plot.Bottom - 6);
                    foreach (LineItem c in curves) DrawCurve(g, plot, c, min, max, font);
                }
            }
        }

        private void DrawCurve(Graphics g, Rectangle plot, LineItem curve, double min, double max, Font font)
        {
            PointPair[] points = curve.Points.Snapshot();
            if (points.Length == 0) return;
            bool ordinal = XAxis.Type == AxisType.DateAsOrdinal;
            double xMin = ordinal ? 0 : points[0].X, xMax = ordinal ? points.Length - 1 : points[points.Length - 1].X;
            if (xMax <= xMin) xMax = xMin + 1;
            PointF[] screen = new PointF[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                double x = ordinal ? i : points[i].X;
                screen[i] = new PointF((float)(plot.Left + (x - xMin) / (xMax - xMin) * plot.Width),
                    (float)(plot.Bottom - (points[i].Y - min) / (max - min) * plot.Height));
            }
            using (Pen pen = new Pen(curve.Color, 1.5f))
            {
                if (screen.Length > 1) g.DrawLines(pen, screen);
                // Dots are drawn whatever Symbol.Type is, unlike ZedGraph, which draws no symbols
                // for SymbolType.None and draws UserSymbol for UserDefined.
                foreach (PointF p in screen) g.FillEllipse(new SolidBrush(curve.Color), p.X - 2, p.Y - 2, 4, 4);
            }
            if (XAxis.Type != AxisType.Linear)
            {
                g.DrawString(DateTime.FromOADate(points[0].X).ToString("MM/dd HH:mm:ss"), font, Brushes.Black, plot.Left, plot.Bottom + 4);
                string last = DateTime.FromOADate(points[points.Length - 1].X).ToString("MM/dd HH:mm:ss");
                g.DrawString(last, font, Brushes.Black, plot.Right - g.MeasureString(last, font).Width, plot.Bottom + 4);
            }
        }
    }

    public class ZedGraphControl : UserControl
    {
        public GraphPane GraphPane = new GraphPane();
        /// <summary>
        /// Ignored in this stub; ZedGraph shows a vertical scroll bar when it is set.
        /// </summary>
        public bool IsShowVScrollBar;

        public ZedGraphControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// Only repaints here; ZedGraph's AxisChange recalculates the axis scale ranges from the
        /// data.
        /// </summary>
        public void AxisChange() { Invalidate(); }

        /// <summary>
        /// Only repaints here; ZedGraph's ZoomOutAll returns the pane to its unzoomed scale.
        /// </summary>
        public void ZoomOutAll(GraphPane pane) { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            GraphPane.Draw(e.Graphics, ClientRectangle);
        }
    }
}
