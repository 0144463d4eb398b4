// Stand-in for the framework's System.Windows.Forms.DataVisualization assembly: Mono ships that
// assembly only as a shell (adding a ChartArea to a Chart throws NotImplementedException).
// This file: a chart area, its position and how its plot is laid out and drawn.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Where an element lies, in percent of the chart's size. Auto lets the chart place it.
    /// </summary>
    public class ElementPosition
    {
        public ElementPosition()
        {
            this.Auto = true;
        }

        public ElementPosition(float x, float y, float width, float height)
        {
            this.X = x;
            this.Y = y;
            this.Width = width;
            this.Height = height;
        }

        public bool Auto { get; set; }

        public float X { get; set; }

        public float Y { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }
    }

    /// <summary>
    /// A strip of colour across the plot: from IntervalOffset, StripWidth wide, along its axis.
    /// </summary>
    public class StripLine : ChartElement
    {
        private Color backColor;
        private double stripWidth;
        private double intervalOffset;

        public Color BackColor
        {
            get { return this.backColor; }
            set { this.backColor = value; this.Invalidate(); }
        }

        public double StripWidth
        {
            get { return this.stripWidth; }
            set { this.stripWidth = value; this.Invalidate(); }
        }

        public double IntervalOffset
        {
            get { return this.intervalOffset; }
            set { this.intervalOffset = value; this.Invalidate(); }
        }
    }

    /// <summary>
    /// A rectangle of the chart holding two axes, their strip lines and grid, and the series.
    /// </summary>
    public class ChartArea : ChartElement
    {
        // Plot margins in pixels, taken from how the program lays its own controls over the plot:
        // the detail chart (1253 x 305, Y labels, none on X) carries a 1200 x 287 picture box
        // that covers its plot, at 53,9 for labels of three digits (21 px wide) and at 39,9 for
        // labels of one digit (7 px). So: 9 above the plot and below it when X has no labels,
        // 0 right of it, and the widest Y label plus LabelSpace left of it.
        private const float Margin = 9;
        private const float LabelSpace = 32;
        private const float Tick = 4;

        private Color backColor;
        private ElementPosition position = new ElementPosition();

        public ChartArea()
        {
            this.AxisX = new Axis(false);
            this.AxisY = new Axis(true);
            this.AxisX.Owner = () => this.Invalidate();
            this.AxisY.Owner = () => this.Invalidate();
        }

        public Axis AxisX { get; }

        public Axis AxisY { get; }

        /// <summary>The colour of the plot.</summary>
        public Color BackColor
        {
            get { return this.backColor; }
            set { this.backColor = value; this.Invalidate(); }
        }

        public ElementPosition Position
        {
            get { return this.position; }
            set { this.position = value; this.Invalidate(); }
        }

        internal void Paint(Graphics g, RectangleF bounds, Font font, IList<Series> series)
        {
            List<double> xs = new List<double>();
            List<double> ys = new List<double>();
            foreach (Series s in series)
            {
                foreach (DataPoint p in s.Points)
                {
                    xs.Add(p.X);
                    ys.Add(p.Y);
                }
            }
            List<KeyValuePair<double, string>> xLabels = this.AxisX.Prepare(xs);
            List<KeyValuePair<double, string>> yLabels = this.AxisY.Prepare(ys);
            // The height fixes the Y label font, which fixes the width left of the plot.
            SizeF xSize = Axis.LargestLabel(g, font, xLabels);
            float bottom = this.AxisX.LabelStyle.Enabled ? xSize.Height + Tick + 2 : Margin;
            this.AxisY.SetPixels(bounds.Y + Margin, Math.Max(1, bounds.Height - Margin - bottom));
            Font yFont = this.AxisY.LabelFont(g, font, yLabels);
            SizeF ySize = Axis.LargestLabel(g, yFont, yLabels);
            float left = this.AxisY.LabelStyle.Enabled ? ySize.Width + LabelSpace : Margin;
            float right = this.AxisX.LabelStyle.Enabled ? xSize.Width / 2 : 0;
            RectangleF plot = new RectangleF(bounds.X + left, bounds.Y + Margin, Math.Max(1, bounds.Width - left - right), Math.Max(1, bounds.Height - Margin - bottom));
            this.AxisX.SetPixels(plot.Left, plot.Width);
            Font xFont = this.AxisX.LabelFont(g, font, xLabels);

            using (Brush back = new SolidBrush(this.backColor))
            {
                g.FillRectangle(back, plot);
            }
            g.SetClip(plot);
            foreach (StripLine strip in this.AxisX.StripLines)
            {
                using (Brush brush = new SolidBrush(strip.BackColor))
                {
                    float a = this.AxisX.ValueToPixel(strip.IntervalOffset);
                    float b = this.AxisX.ValueToPixel(strip.IntervalOffset + strip.StripWidth);
                    g.FillRectangle(brush, Math.Min(a, b), plot.Top, Math.Abs(b - a), plot.Height);
                }
            }
            foreach (StripLine strip in this.AxisY.StripLines)
            {
                using (Brush brush = new SolidBrush(strip.BackColor))
                {
                    float a = this.AxisY.ValueToPixel(strip.IntervalOffset);
                    float b = this.AxisY.ValueToPixel(strip.IntervalOffset + strip.StripWidth);
                    g.FillRectangle(brush, plot.Left, Math.Min(a, b), plot.Width, Math.Abs(b - a));
                }
            }
            g.ResetClip();

            // Grid lines and ticks at every interval; labels where the axis shows them.
            using (Pen grid = new Pen(this.AxisX.MajorGrid.LineColor))
            {
                foreach (KeyValuePair<double, string> label in xLabels)
                {
                    float x = this.AxisX.ValueToPixel(label.Key);
                    g.DrawLine(grid, x, plot.Top, x, plot.Bottom);
                    g.DrawLine(Pens.Black, x, plot.Bottom, x, plot.Bottom + Tick);
                    if (this.AxisX.LabelStyle.Enabled && label.Value != null)
                    {
                        SizeF size = g.MeasureString(label.Value, xFont);
                        g.DrawString(label.Value, xFont, Brushes.Black, x - size.Width / 2, plot.Bottom + Tick);
                    }
                }
            }
            using (Pen grid = new Pen(this.AxisY.MajorGrid.LineColor))
            {
                foreach (KeyValuePair<double, string> label in yLabels)
                {
                    float y = this.AxisY.ValueToPixel(label.Key);
                    g.DrawLine(grid, plot.Left, y, plot.Right, y);
                    g.DrawLine(Pens.Black, plot.Left - Tick, y, plot.Left, y);
                    if (this.AxisY.LabelStyle.Enabled && label.Value != null)
                    {
                        SizeF size = g.MeasureString(label.Value, yFont);
                        g.DrawString(label.Value, yFont, Brushes.Black, plot.Left - Tick - size.Width, y - size.Height / 2);
                    }
                }
            }
            if (xFont != font)
            {
                xFont.Dispose();
            }
            if (yFont != font)
            {
                yFont.Dispose();
            }
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);

            foreach (Series s in series)
            {
                s.Paint(g, this, plot, font);
            }
        }
    }
}
