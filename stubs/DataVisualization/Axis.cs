// Stand-in for the framework's System.Windows.Forms.DataVisualization assembly: Mono ships that
// assembly only as a shell (adding a ChartArea to a Chart throws NotImplementedException).
// This file: an axis, its labels and grid, and the mapping between its values and pixels.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    [Flags]
    public enum LabelAutoFitStyles
    {
        None = 0,
        DecreaseFont = 2,
    }

    public class LabelStyle : ChartElement
    {
        private bool enabled = true;
        private string format = "";
        private bool isEndLabelVisible = true;

        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; this.Invalidate(); }
        }

        /// <summary>The .NET format string of the label values; empty uses ToString().</summary>
        public string Format
        {
            get { return this.format; }
            set { this.format = value; this.Invalidate(); }
        }

        /// <summary>False leaves out the labels at the two ends of the axis.</summary>
        public bool IsEndLabelVisible
        {
            get { return this.isEndLabelVisible; }
            set { this.isEndLabelVisible = value; this.Invalidate(); }
        }
    }

    public class Grid : ChartElement
    {
        private Color lineColor = Color.Black;

        public Color LineColor
        {
            get { return this.lineColor; }
            set { this.lineColor = value; this.Invalidate(); }
        }
    }

    /// <summary>
    /// An axis from Minimum to Maximum with a label, a tick and a grid line every Interval,
    /// counted from Minimum. An unset (NaN) end follows the data; an Interval of 0 is chosen
    /// from the range.
    /// </summary>
    public class Axis : ChartElement
    {
        private readonly bool vertical;
        private double minimum = double.NaN;
        private double maximum = double.NaN;
        private double interval;
        private LabelAutoFitStyles labelAutoFitStyle = LabelAutoFitStyles.DecreaseFont;
        private bool isLabelAutoFit = true;

        // The range and the pixels of the last drawing, which the pixel mapping uses.
        private double drawnMinimum;
        private double drawnMaximum = 1;
        private float pixelStart;
        private float pixelLength = 1;

        internal Axis(bool vertical)
        {
            this.vertical = vertical;
            this.LabelStyle = new LabelStyle();
            this.LabelStyle.Owner = () => this.Invalidate();
            this.MajorGrid = new Grid();
            this.MajorGrid.Owner = () => this.Invalidate();
            this.StripLines = new ChartElementCollection<StripLine>(() => this.Invalidate());
        }

        public double Minimum
        {
            get { return this.minimum; }
            set { this.minimum = value; this.Invalidate(); }
        }

        public double Maximum
        {
            get { return this.maximum; }
            set { this.maximum = value; this.Invalidate(); }
        }

        public double Interval
        {
            get { return this.interval; }
            set { this.interval = value; this.Invalidate(); }
        }

        public LabelStyle LabelStyle { get; }

        public Grid MajorGrid { get; }

        public ChartElementCollection<StripLine> StripLines { get; }

        /// <summary>With DecreaseFont (and IsLabelAutoFit) the labels shrink, down to 6 pt, until they no longer overlap.</summary>
        public LabelAutoFitStyles LabelAutoFitStyle
        {
            get { return this.labelAutoFitStyle; }
            set { this.labelAutoFitStyle = value; this.Invalidate(); }
        }

        public bool IsLabelAutoFit
        {
            get { return this.isLabelAutoFit; }
            set { this.isLabelAutoFit = value; this.Invalidate(); }
        }

        /// <summary>
        /// The axis value at a pixel of the chart control (X for a horizontal axis, Y for a
        /// vertical one), as the axis was last drawn.
        /// </summary>
        public double PixelPositionToValue(double position)
        {
            double share = (position - this.pixelStart) / this.pixelLength;
            if (this.vertical)
            {
                share = 1 - share;
            }
            return this.drawnMinimum + share * (this.drawnMaximum - this.drawnMinimum);
        }

        internal float ValueToPixel(double value)
        {
            double share = (value - this.drawnMinimum) / (this.drawnMaximum - this.drawnMinimum);
            if (this.vertical)
            {
                share = 1 - share;
            }
            return (float)(this.pixelStart + share * this.pixelLength);
        }

        internal bool Contains(double value)
        {
            double slack = (this.drawnMaximum - this.drawnMinimum) * 1e-9;
            return value >= this.drawnMinimum - slack && value <= this.drawnMaximum + slack;
        }

        internal void SetPixels(float start, float length)
        {
            this.pixelStart = start;
            this.pixelLength = length;
        }

        /// <summary>
        /// Fixes the range to draw and returns the values of the interval marks with their label
        /// texts (null where the label is left out).
        /// </summary>
        internal List<KeyValuePair<double, string>> Prepare(List<double> values)
        {
            double min = this.minimum;
            double max = this.maximum;
            if (double.IsNaN(min) || double.IsNaN(max))
            {
                // An unset end is rounded out from the data; a vertical axis always shows zero.
                double low = values.Count > 0 ? values.Min() : 0;
                double high = values.Count > 0 ? values.Max() : 0;
                if (this.vertical)
                {
                    low = Math.Min(low, 0);
                    high = Math.Max(high, 0);
                }
                double step = Nice(high - low);
                min = double.IsNaN(min) ? Math.Floor(low / step) * step : min;
                max = double.IsNaN(max) ? Math.Ceiling(high / step) * step : max;
            }
            if (!(max > min))
            {
                max = min + 1;
            }
            this.drawnMinimum = min;
            this.drawnMaximum = max;
            double every = this.interval > 0 ? this.interval : Nice(max - min);
            List<KeyValuePair<double, string>> labels = new List<KeyValuePair<double, string>>();
            int count = (int)Math.Floor((max - min) / every + 1e-9);
            for (int k = 0; k <= count; k++)
            {
                // Rounding drops float noise such as 0.30000000000000004 before formatting.
                double value = Math.Round(min + k * every, 10);
                string text = string.IsNullOrEmpty(this.LabelStyle.Format) ? value.ToString() : value.ToString(this.LabelStyle.Format);
                if (!this.LabelStyle.IsEndLabelVisible && (k == 0 || value >= max))
                {
                    text = null;
                }
                labels.Add(new KeyValuePair<double, string>(min + k * every, text));
            }
            return labels;
        }

        internal static SizeF LargestLabel(Graphics g, Font font, List<KeyValuePair<double, string>> labels)
        {
            SizeF largest = SizeF.Empty;
            foreach (KeyValuePair<double, string> label in labels)
            {
                if (label.Value != null)
                {
                    SizeF size = g.MeasureString(label.Value, font);
                    largest = new SizeF(Math.Max(largest.Width, size.Width), Math.Max(largest.Height, size.Height));
                }
            }
            return largest;
        }

        /// <summary>
        /// The font to draw the labels in: the given one, or a smaller one where DecreaseFont
        /// lets neighbouring labels otherwise overlap.
        /// </summary>
        internal Font LabelFont(Graphics g, Font font, List<KeyValuePair<double, string>> labels)
        {
            if (!this.isLabelAutoFit || (this.labelAutoFitStyle & LabelAutoFitStyles.DecreaseFont) == 0 || labels.Count < 2)
            {
                return font;
            }
            float spacing = Math.Abs(this.ValueToPixel(labels[1].Key) - this.ValueToPixel(labels[0].Key));
            for (float size = font.Size; ; size -= 0.5f)
            {
                Font smaller = size == font.Size ? font : new Font(font.FontFamily, size, font.Style, font.Unit);
                SizeF largest = LargestLabel(g, smaller, labels);
                if ((this.vertical ? largest.Height : largest.Width) <= spacing || size <= 6)
                {
                    return smaller;
                }
                if (smaller != font)
                {
                    smaller.Dispose();
                }
            }
        }

        // A round step (1, 2 or 5 times a power of ten) giving about five intervals over a range.
        private static double Nice(double range)
        {
            if (!(range > 0))
            {
                return 1;
            }
            double power = Math.Pow(10, Math.Floor(Math.Log10(range / 5)));
            double share = range / 5 / power;
            return (share <= 1 ? 1 : share <= 2 ? 2 : share <= 5 ? 5 : 10) * power;
        }
    }
}
