// Stand-in for the framework's System.Windows.Forms.DataVisualization assembly: Mono ships that
// assembly only as a shell (adding a ChartArea to a Chart throws NotImplementedException).
// This file: a series, its points and how they are drawn.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Point = 0,
        Line = 3,
    }

    public enum MarkerStyle
    {
        None = 0,
        Square = 1,
        Circle = 2,
    }

    /// <summary>
    /// One point of a series: an X value, a Y value and an optional label.
    /// </summary>
    public class DataPoint : ChartElement
    {
        internal readonly double X;
        internal readonly double Y;
        private string label = "";
        private Font font;

        public DataPoint(double xValue, double yValue)
        {
            this.X = xValue;
            this.Y = yValue;
        }

        public string Label
        {
            get { return this.label; }
            set { this.label = value; this.Invalidate(); }
        }

        /// <summary>The font of the label; null draws it in the chart's font.</summary>
        public Font Font
        {
            get { return this.font; }
            set { this.font = value; this.Invalidate(); }
        }
    }

    /// <summary>
    /// A series drawn in the first chart area of its chart: a line through its points in their
    /// order (Line) or the points alone (Point), with markers and labels.
    /// </summary>
    public class Series : ChartElement
    {
        private SeriesChartType chartType = SeriesChartType.Line;
        private Color color;
        private Color borderColor;
        private int borderWidth = 1;
        private MarkerStyle markerStyle = MarkerStyle.None;
        private int markerSize = 5;
        private Color markerColor;
        private Color markerBorderColor;
        private int markerBorderWidth = 1;
        private string label = "";

        public Series()
        {
            this.Points = new ChartElementCollection<DataPoint>(() => this.Invalidate());
        }

        public ChartElementCollection<DataPoint> Points { get; }

        public SeriesChartType ChartType
        {
            get { return this.chartType; }
            set { this.chartType = value; this.Invalidate(); }
        }

        /// <summary>The colour of the line, and of the markers when MarkerColor is empty.</summary>
        public Color Color
        {
            get { return this.color; }
            set { this.color = value; this.Invalidate(); }
        }

        /// <summary>Kept only: a Line or Point series draws its line in Color.</summary>
        public Color BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; this.Invalidate(); }
        }

        /// <summary>The width of the line; 0 draws no line.</summary>
        public int BorderWidth
        {
            get { return this.borderWidth; }
            set { this.borderWidth = value; this.Invalidate(); }
        }

        /// <summary>None draws no markers, except on a Point series, which then draws circles.</summary>
        public MarkerStyle MarkerStyle
        {
            get { return this.markerStyle; }
            set { this.markerStyle = value; this.Invalidate(); }
        }

        public int MarkerSize
        {
            get { return this.markerSize; }
            set { this.markerSize = value; this.Invalidate(); }
        }

        public Color MarkerColor
        {
            get { return this.markerColor; }
            set { this.markerColor = value; this.Invalidate(); }
        }

        /// <summary>The outline of the markers; empty draws none.</summary>
        public Color MarkerBorderColor
        {
            get { return this.markerBorderColor; }
            set { this.markerBorderColor = value; this.Invalidate(); }
        }

        public int MarkerBorderWidth
        {
            get { return this.markerBorderWidth; }
            set { this.markerBorderWidth = value; this.Invalidate(); }
        }

        /// <summary>The label of every point that has none of its own.</summary>
        public string Label
        {
            get { return this.label; }
            set { this.label = value; this.Invalidate(); }
        }

        internal void Paint(Graphics g, ChartArea area, RectangleF plot, Font font)
        {
            PointF[] pixels = new PointF[this.Points.Count];
            for (int i = 0; i < pixels.Length; i++)
            {
                pixels[i] = new PointF(area.AxisX.ValueToPixel(this.Points[i].X), area.AxisY.ValueToPixel(this.Points[i].Y));
            }
            if (this.chartType == SeriesChartType.Line && this.borderWidth > 0 && pixels.Length > 1)
            {
                g.SetClip(plot);
                using (Pen pen = new Pen(this.color, this.borderWidth))
                {
                    g.DrawLines(pen, pixels);
                }
                g.ResetClip();
            }
            MarkerStyle style = this.markerStyle == MarkerStyle.None && this.chartType == SeriesChartType.Point ? MarkerStyle.Circle : this.markerStyle;
            for (int i = 0; i < pixels.Length; i++)
            {
                // Markers and labels of points outside the axis ranges are left out.
                if (!area.AxisX.Contains(this.Points[i].X) || !area.AxisY.Contains(this.Points[i].Y))
                {
                    continue;
                }
                RectangleF marker = new RectangleF(pixels[i].X - this.markerSize / 2f, pixels[i].Y - this.markerSize / 2f, this.markerSize, this.markerSize);
                if (style != MarkerStyle.None && this.markerSize > 0)
                {
                    using (Brush brush = new SolidBrush(this.markerColor.IsEmpty ? this.color : this.markerColor))
                    using (Pen pen = new Pen(this.markerBorderColor, this.markerBorderWidth))
                    {
                        if (style == MarkerStyle.Square)
                        {
                            g.FillRectangle(brush, marker);
                            if (!this.markerBorderColor.IsEmpty && this.markerBorderWidth > 0)
                            {
                                g.DrawRectangle(pen, marker.X, marker.Y, marker.Width, marker.Height);
                            }
                        }
                        else
                        {
                            g.FillEllipse(brush, marker);
                            if (!this.markerBorderColor.IsEmpty && this.markerBorderWidth > 0)
                            {
                                g.DrawEllipse(pen, marker);
                            }
                        }
                    }
                }
                // A point label sits centred just above the point and its marker.
                string text = this.Points[i].Label.Length > 0 ? this.Points[i].Label : this.label;
                if (text.Length > 0)
                {
                    Font labelFont = this.Points[i].Font ?? font;
                    SizeF size = g.MeasureString(text, labelFont);
                    g.DrawString(text, labelFont, Brushes.Black, pixels[i].X - size.Width / 2, marker.Top - size.Height);
                }
            }
        }
    }
}
