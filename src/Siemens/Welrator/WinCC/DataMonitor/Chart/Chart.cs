/*
 * Renders charts with GDI+ into bitmaps. ChartItem draws one value as a bar measured against a
 * ValueAxis, or as a pie slice. ValueAxis picks a rounded step size from its height, label font
 * and value range, and derives limits from it. From these it measures its own label width, draws
 * ticks and labels, and maps values to pixel rows. TrendControl stacks value axes on the left and
 * time axes at the bottom, sizes them to the remaining plot area, and draws grid lines and trends.
 * Several ValueAxis setters recompute StepDigits and then Width, and axis drawing fills
 * ScaleStepsInPixel, which the grid lines read afterwards.
 */
namespace Siemens.Welrator.WinCC.DataMonitor.Chart
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// One chart value with its colours; each change to a colour or width rebuilds the matching
    /// brush and pen, so drawing never has to create them.
    /// </summary>
    internal class ChartItem
    {
        private ValueAxis valueAxis;
        private double value;
        private Color lineColor;
        private int lineWidth;
        private Color fillColor;
        private Brush fillBrush;
        private Brush lineBrush;
        private Pen linePen;

        protected Brush LineBrush
        {
            get
            {
                return this.lineBrush;
            }
        }

        protected Pen LinePen
        {
            get
            {
                return this.linePen;
            }
        }

        protected Brush FillBrush
        {
            get
            {
                return this.fillBrush;
            }
        }

        public int LineWidth
        {
            get
            {
                return this.lineWidth;
            }
            set
            {
                this.lineWidth = value;
                // The pen is built from the current line brush, so LineColor must already have
                // been set, as the constructor ensures.
                this.linePen = new Pen(this.LineBrush, this.LineWidth);
            }
        }

        public Color LineColor
        {
            get
            {
                return this.lineColor;
            }
            set
            {
                this.lineColor = value;
                this.lineBrush = new SolidBrush(this.LineColor);
                this.linePen = new Pen(this.LineBrush, this.LineWidth);
            }
        }

        public Color FillColor
        {
            get
            {
                return this.fillColor;
            }
            set
            {
                this.fillColor = value;
                this.fillBrush = new SolidBrush(this.FillColor);
            }
        }

        public ValueAxis ValueAxis
        {
            get
            {
                return this.valueAxis;
            }
            set
            {
                this.valueAxis = value;
            }
        }

        public double Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        public ChartItem()
        {
            // The field is set rather than the property, because the property would build a Pen
            // before any line brush exists; LineColor then builds brush and pen using this width.
            this.lineWidth = 1;
            this.LineColor=Color.Red;
            this.FillColor=Color.Red;
        }

        /// <summary>
        /// Draws nothing without an axis. Pixel rows grow downward, so the top edge is the larger
        /// of value and zero. Example: Height 100, limits 0..10, value 4 gives GetPixel(4)=60 and
        /// GetPixel(0)=100, so the bar is y=60 with height 40; a negative value hangs below the
        /// zero row.
        /// </summary>
        public void DrawBar(Graphics g, float offsetX, float barWidth)
        {
            if (this.valueAxis != null)
            {
                float pixelMax;
                float pixelMin;

                if (this.value > 0)
                {
                    pixelMax = this.valueAxis.GetPixel(this.value);
                    pixelMin = this.valueAxis.GetPixel(0);
                }
                else
                {
                    pixelMax = this.valueAxis.GetPixel(0);
                    pixelMin = this.valueAxis.GetPixel(this.value);
                }

                g.FillRectangle(this.FillBrush, offsetX, pixelMax, barWidth, pixelMin - pixelMax);
                g.DrawRectangle(this.LinePen, offsetX, pixelMax, barWidth, pixelMin - pixelMax);
            }
        }

        /// <summary>
        /// The slice angle is |Value| / sumValues of a full circle; for example 25 of 100 sweeps 90
        /// degrees. The ellipse is bounded by (0,0) and twice the radii. The sweep is returned so
        /// the caller can advance startAngle for the next slice.
        /// </summary>
        public float DrawPie(Graphics g, double radiusX, double radiusY, float startAngle, double sumValues)
        {
            double numPart = (1 / sumValues) * Math.Abs(this.Value);
            float sweepAngle = Convert.ToSingle(360 * numPart);
            g.FillPie(
                this.FillBrush,
                0,
                0,
                Convert.ToSingle(radiusX * 2),
                Convert.ToSingle(radiusY * 2),
                startAngle,
                sweepAngle);
            g.DrawPie(
                this.LinePen,
                0,
                0,
                Convert.ToSingle(radiusX * 2),
                Convert.ToSingle(radiusY * 2),
                startAngle,
                sweepAngle);

            return sweepAngle;
        }

        /// <summary>
        /// Uses the same sweep as DrawPie and places the label at the slice's middle angle on the
        /// ellipse edge, shifted by the radii because the ellipse centre is (radiusX, radiusY). The
        /// "%" format multiplies by 100, so a fraction of 0.25 prints as 25.00 %.
        /// </summary>
        public float DrawPieDescription(Graphics g, double radiusX, double radiusY, float startAngle, double sumValues)
        {
            double numPart = (1 / sumValues) * Math.Abs(this.Value);
            float sweepAngle = Convert.ToSingle(360 * numPart);
            double centerAlpha = startAngle + (sweepAngle / 2f);
            double alpha = (Math.PI / 180) * centerAlpha;
            double calculatedX = Math.Cos(alpha) * radiusX;
            double calculatedY = Math.Sin(alpha) * radiusY;
            Font f = new Font(new FontFamily("Arial"), 10);
            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoClip);
            stringFormat.Alignment = StringAlignment.Center;
            SolidBrush brush = new SolidBrush(Color.Black);
            g.DrawString(numPart.ToString("0.00 %"), f, brush, new PointF(Convert.ToSingle(radiusX + calculatedX), Convert.ToSingle(radiusY + calculatedY)), stringFormat);
            return sweepAngle;
        }
    }

    /// <summary>
    /// Vertical value axis. Its step size, limits and pixel width are all derived from height, font
    /// and value range, and they stay in step through the setters below.
    /// </summary>
    public class ValueAxis : Axis
    {
        private Font labelFont;
        private int width;
        private int height;
        private bool isFirstTrendValue;
        private decimal minValue;
        private decimal maxValue;
        private decimal stepDigits;
        private int stepDigitMarkerLength;

        public Font LabelFont
        {
            get { return this.labelFont; }
            set
            {
                this.labelFont = value;

                // A new font changes how many labels fit, so the step is recomputed; through the
                // StepDigits setter this also recomputes Width.
                this.StepDigits = this.GetStepDigits();
            }
        }

        public int Height
        {
            get { return this.height; }
            set
            {
                this.height = value;

                this.StepDigits = this.GetStepDigits();
            }
        }

        public int Width
        {
            get { return this.width; }
            private set { this.width = value; }
        }

        public bool IsFirstTrendValue
        {
            get { return this.isFirstTrendValue; }
            set { this.isFirstTrendValue = value; }
        }

        public decimal MinValue
        {
            get { return this.minValue; }
            set
            {
                this.minValue = value;

                this.StepDigits = this.GetStepDigits();
            }
        }

        public decimal MaxValue
        {
            get { return this.maxValue; }
            set
            {
                this.maxValue = value;

                this.StepDigits = this.GetStepDigits();
            }
        }

        /// <summary>
        /// With VanishedLimits, rounds MinValue down to a multiple of the step. Example: MinValue
        /// -3.2, step 2 gives floor(-1.6) = -2, so the limit is -4. A zero value or zero step keeps
        /// the raw value.
        /// </summary>
        public decimal MinLimit
        {
            get
            {
                if (this.VanishedLimits && this.MinValue != 0 && this.StepDigits != 0)
                {
                    decimal limit = Math.Floor(this.MinValue / this.StepDigits);
                    limit = limit * this.StepDigits;
                    return limit;
                }
                else
                {
                    return this.MinValue;
                }
            }
        }

        /// <summary>
        /// Rounds MaxValue up and always adds one step, even when it is already a multiple.
        /// Example: MaxValue 10, step 2.5 gives floor 4, then 5, so the limit is 12.5.
        /// </summary>
        public decimal MaxLimit
        {
            get
            {
                if (this.VanishedLimits && this.MaxValue != 0 && this.StepDigits != 0)
                {
                    decimal limit = Math.Floor(this.MaxValue / this.StepDigits);
                    limit++;
                    limit = limit * this.StepDigits;
                    return limit;
                }
                else
                {
                    return this.MaxValue;
                }
            }
        }

        /// <summary>
        /// Label width depends on the limits, and those depend on the step, so every step change
        /// re-measures Width.
        /// </summary>
        public decimal StepDigits
        {
            get { return this.stepDigits; }
            set
            {
                this.stepDigits = value;

                this.Width = this.GetWidth();
            }
        }

        public int StepDigitMarkerLength
        {
            get { return this.stepDigitMarkerLength; }
            set
            {
                this.stepDigitMarkerLength = value;

                this.Width = this.GetWidth();
            }
        }

        public override bool VanishedLimits
        {
            get
            {
                return base.VanishedLimits;
            }
            set
            {
                base.VanishedLimits = value;

                this.StepDigits = this.GetStepDigits();
            }
        }

        public ValueAxis()
            : this(0)
        {
        }

        public ValueAxis(int height)
            : this(height, 0, 0)
        {
        }

        public ValueAxis(int height, double minValue, double maxValue)
            : this(height, minValue, maxValue, new Font("Arial",10))
        {
        }

        /// <summary>
        /// Fields are assigned directly, avoiding a recomputation per property. StepDigits is set
        /// last, after the font and range exist, and that setter also fills in Width.
        /// </summary>
        public ValueAxis(int height, double minValue, double maxValue, Font labelFont)
        {
            this.stepDigitMarkerLength = 5;

            this.height = height;
            this.isFirstTrendValue = true;
            this.minValue = Convert.ToDecimal(minValue);
            this.maxValue = Convert.ToDecimal(maxValue);
            this.labelFont = labelFont;

            this.StepDigits = this.GetStepDigits();
        }

        private decimal GetValueRange()
        {
            decimal range = this.MaxValue - this.MinValue;
            return Math.Abs(range);
        }

        private decimal GetLimitRange()
        {
            decimal range = Math.Abs(this.MaxLimit - this.MinLimit);
            return range;
        }

        /// <summary>
        /// The largest multiple of the step not above MaxLimit. This is the topmost label drawn;
        /// with rounded limits it equals MaxLimit.
        /// </summary>
        private decimal GetFirstStep()
        {
            decimal value = Math.Floor(this.MaxLimit / this.StepDigits);
            value = value * this.StepDigits;

            return value;
        }

        /// <summary>
        /// Divides the height into label slots of 1.2 font heights and spreads 1.2 times the value
        /// range over them. The raw step's mantissa plus 0.5 is then snapped to 1, 2, 2.5, 5 or 10.
        /// Example: Height 200, font height 16 gives about 10.42 slots; range 0..100 gives 120, so
        /// the raw step is about 11.52. That means exponent 1, cal 1.652, nice 2, and a step of 20.
        /// </summary>
        private decimal GetStepDigits()
        {
            // prevent exception with 0 height
            if (this.height == 0)
            {
                return 0;
            }

            decimal textHeight = Convert.ToDecimal(this.LabelFont.Height) * new decimal(1.2);
            decimal range = this.GetValueRange() * new decimal(1.2);

            decimal numberOfLabels = this.Height / textHeight;
            double minStepSize = Convert.ToDouble(range / Convert.ToDecimal(numberOfLabels));

            // A zero range gives Log10(0) = negative infinity and a power of 0, so the step
            // becomes 0. A NaN power, for example from a negative height, falls back to a step of
            // 1.
            double exponent = Math.Floor(Math.Log10(minStepSize));
            double power = Math.Pow(10, exponent);

            double cal = (minStepSize / power) + 0.5;

            decimal nice = new decimal(1);

            if (cal > 5)
            {
                nice = new decimal(10.0);
            }
            else if (cal > 2.5)
            {
                nice = new decimal(5.0);
            }
            else if (cal > 2.0)
            {
                nice = new decimal(2.5);
            }
            else if (cal > 1.0)
            {
                nice = new decimal(2.0);
            }

            decimal value = new decimal(1);
            if (!double.IsNaN(power))
            {
                value = nice * Convert.ToDecimal(power);
            }

            return value;
        }

        /// <summary>
        /// Measures on a throwaway 1x1 bitmap. It takes the widest of the two limit labels and the
        /// same limits shifted by one step, all using the fixed pattern in baseString rather than
        /// the decimals Draw later chooses.
        /// </summary>
        private float GetMaxTextWidth()
        {
            string baseString = "{0.0}";

            Bitmap b = new Bitmap(1, 1);
            Graphics tempg = Graphics.FromImage(b);

            double maxValue = Convert.ToDouble(this.MaxLimit);
            double minValue = Convert.ToDouble(this.MinLimit);
            SizeF textSize = tempg.MeasureString(maxValue.ToString(baseString), this.LabelFont);
            float width = textSize.Width;

            textSize = tempg.MeasureString(minValue.ToString(baseString), this.LabelFont);

            if (textSize.Width > width)
            {
                width = textSize.Width;
            }

            minValue = minValue + Convert.ToDouble(this.StepDigits);
            maxValue = maxValue + Convert.ToDouble(this.StepDigits);

            textSize = tempg.MeasureString(maxValue.ToString(baseString), this.LabelFont);

            if (textSize.Width > width)
            {
                width = textSize.Width;
            }

            textSize = tempg.MeasureString(minValue.ToString(baseString), this.LabelFont);

            if (textSize.Width > width)
            {
                width = textSize.Width;
            }

            return width;
        }

        private int GetWidth()
        {
            // The widest label plus room for the tick marker on both sides.
            return Convert.ToInt32(this.GetMaxTextWidth()) + (this.StepDigitMarkerLength * 2);
        }

        /// <summary>
        /// Sizes the bitmap from Width and Height, so a zero height (step 0) fails at the bitmap
        /// size.
        /// </summary>
        public Bitmap DrawBitmap()
        {
            Bitmap image = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(image);
            this.Draw(g);
            return image;
        }

        /// <summary>
        /// Draws ticks and right-aligned labels from the first step down to MinLimit, and records
        /// each tick row for the grid.
        /// </summary>
        public void Draw(Graphics g)
        {
            StringFormat alignmentRight = new StringFormat();
            alignmentRight.Alignment = StringAlignment.Far;

            decimal limitRange = this.GetLimitRange();

            // wenn Wertebereich 0 ist
            if (limitRange == 0)
            {
                // A zero range is widened by one on each side. This permanently changes the axis
                // values and, through the setters, recomputes StepDigits and Width before drawing
                // continues.
                this.MaxValue++;
                this.MinValue--;

                limitRange = this.GetLimitRange();
            }

            // Pixels per value unit; for example, Height 250 over a limit range of 125 gives 2.
            decimal pixelLimit = this.Height / limitRange;

            float textHeight = this.LabelFont.Height;

            decimal value = this.GetFirstStep();

            // Cleared first so repeated draws do not pile up old tick rows.
            this.ScaleStepsInPixel.Clear();

            // Number of decimals for labels: as many as the step has, so a step of 0.5 or 2.5
            // gives one, 0.025 three, a whole step none.
            int exponent = 0;

            // Example: step 0.25 is not whole (exponent 1), 2.5 is not whole (exponent 2), 25 is
            // whole, so labels get two decimals. A step of 0 gives none.
            for (decimal step = this.StepDigits; step != decimal.Truncate(step); step *= 10)
            {
                exponent++;
            }

            // Each tick's row is its distance below MaxLimit times pixels per unit. With 2 px per
            // unit and MaxLimit 100, the value 80 lands on row 40.
            while (value >= this.MinLimit)
            {
                float pixel = Convert.ToSingle(pixelLimit * (this.MaxLimit - value));
                this.ScaleStepsInPixel.Add(pixel);
                // The 5-pixel marker sits at the right edge; the label ends 10 pixels left of it
                // and is centred vertically on the tick.
                g.DrawLine(this.LabelPen, this.Width - 5, pixel, this.Width, pixel);

                string displayText = string.Empty;

                if (exponent > 0)
                {
                    displayText = value.ToString("0." + new string('0', exponent));
                }
                else
                {
                    displayText = value.ToString("0");
                }

                g.DrawString(displayText, this.LabelFont, this.LabelBrush, this.Width - 10, pixel - (textHeight / 2), alignmentRight);
                value = value - this.StepDigits;
            }
        }

        /// <summary>
        /// Same mapping as the ticks in Draw, but in double and clamped to 0..Height. Example:
        /// Height 100 and limits 0..50 give 2 px per unit, so 30 maps to row 40. A value of 60
        /// would give -20 and is clamped to 0, the top.
        /// </summary>
        public float GetPixel(double value)
        {
            double limitRange = Convert.ToDouble(this.GetLimitRange());
            // Anzahl der Pixel auf der Y-Achse durch die Anzahl der Limits auf der selben Achse
            double pixelLimit = (double)this.Height / limitRange;

            float pixel = Convert.ToSingle(pixelLimit * (Convert.ToDouble(this.MaxLimit) - value));

            if (pixel > this.Height)
            {
                pixel = this.Height;
            }

            if (pixel < 0)
            {
                pixel = 0;
            }

            return pixel;
        }
    }

    /// <summary>
    /// Trend chart composed of value axes, time axes and trends. Each Draw call lays out the axes,
    /// then renders everything into a new bitmap.
    /// </summary>
    public class TrendControl : GeneralChart
    {
        private List<ValueAxis> valueAxisList;
        private List<TimeAxis> timeAxisList;
        private List<Trend> trendList;
        private int width;
        private int height;
        private Color backgroundColor;

        public int Width
        {
            get
            {
                return this.width;
            }

            set
            {
                this.width = value;
            }
        }

        public int Height
        {
            get
            {
                return this.height;
            }

            set
            {
                this.height = value;
            }
        }

        public Color BackgroundColor
        {
            get { return this.backgroundColor; }
            set { this.backgroundColor = value; }
        }

        public TrendControl(int width, int height)
        {
            this.timeAxisList = new List<TimeAxis>();
            this.valueAxisList = new List<ValueAxis>();
            this.trendList = new List<Trend>();

            BackgroundColor = Color.FromArgb(236, 233, 216);

            Width = width;
            Height = height;
        }

        /// <summary>
        /// Translation only; each axis and the plot draw in their own coordinates starting at
        /// (0,0).
        /// </summary>
        private Matrix GetTransformationMatrix(float offsetX, float offsetY)
        {
            Matrix matrix = new Matrix();
            matrix.Translate(offsetX, offsetY, MatrixOrder.Append);

            return matrix;
        }

        /// <summary>
        /// Created with the full control height; SetHeightAndWidth later replaces it with the plot
        /// height.
        /// </summary>
        public ValueAxis AddValueAxis()
        {
            ValueAxis axis = new ValueAxis(this.Height);
            this.valueAxisList.Add(axis);
            return axis;
        }

        /// <summary>
        /// Null and already-listed axes are ignored, so an axis is laid out and drawn once.
        /// </summary>
        public void AddValueAxis(ValueAxis axis)
        {
            if (axis != null && !this.valueAxisList.Contains(axis))
            {
                this.valueAxisList.Add(axis);
            }
        }

        public TimeAxis AddTimeAxis()
        {
            TimeAxis axis = new TimeAxis(this.Width);
            this.timeAxisList.Add(axis);
            return axis;
        }

        public void AddTimeAxis(TimeAxis axis)
        {
            if (axis != null && !this.timeAxisList.Contains(axis))
            {
                this.timeAxisList.Add(axis);
            }
        }

        /// <summary>
        /// The given axes are only attached to the trend. Unless they are also added through
        /// AddValueAxis or AddTimeAxis, they get no layout size and are not drawn.
        /// </summary>
        public Trend AddTrend(TimeAxis timeAxis, ValueAxis valueAxis)
        {
            Trend trend = new Trend();
            trend.TimeAxis = timeAxis;
            trend.ValueAxis = valueAxis;

            this.trendList.Add(trend);
            return trend;
        }

        /// <summary>
        /// Subtracts the borders and every time axis height from the control height to get the plot
        /// height. Each value axis gets that height, which recomputes its Width before the width is
        /// read, and the widths add up to the left offset. Time axes get what remains. Example: a
        /// 400x300 control, borders of 10, one time axis 30 high and one value axis 50 wide give
        /// plot 250 high, left 60, width 330. Returns false with no trends or a plot under 1 pixel.
        /// </summary>
        public bool SetHeightAndWidth()
        {
            if (this.trendList == null || this.trendList.Count == 0)
            {
                return false;
            }

            int plotHeight = this.Height - this.BorderTop - this.BorderBottom;

            foreach (TimeAxis axis in this.timeAxisList)
            {
                plotHeight -= axis.Height;
            }

            int plotOffsetLeft = this.BorderLeft;
            foreach (ValueAxis axis in this.valueAxisList)
            {
                axis.Height = plotHeight;
                plotOffsetLeft += axis.Width;
            }

            int plotWidth = this.Width - plotOffsetLeft - this.BorderRight;

            int plotOffsetBottom = this.Height - this.BorderBottom;
            foreach (TimeAxis axis in this.timeAxisList)
            {
                plotOffsetBottom -= axis.Height;
                axis.Width = plotWidth;
            }

            if (plotHeight < 1 || plotWidth < 1)
            {
                return false;
            }

            return true;
        }

        public Bitmap Draw()
        {
            System.Diagnostics.Trace.Write("TrendControl_Draw", this.GetType().Name);
            // The bitmap needs positive dimensions, so the stored size is raised to at least 1.
            if (this.width < 1)
            {
                this.width = 1;
            }

            if (this.height < 1)
            {
                this.height = 1;
            }

            Bitmap trendControl = new Bitmap(this.width, this.height);
            Graphics g = Graphics.FromImage(trendControl);

            SolidBrush backgroundColorBrush = new SolidBrush(this.BackgroundColor);
            g.FillRectangle(backgroundColorBrush, 0, 0, this.Width, this.Height);

            // An invalid layout is shown as a silver cross inside a frame instead of a chart.
            if (!this.SetHeightAndWidth())
            {
                System.Diagnostics.Trace.Write("Configurations isn´t correct!", this.GetType().Name);
                Pen drawOfError = new Pen(Color.Silver, 2);
                g.DrawLine(drawOfError, 0, 0, this.width, this.height);
                g.DrawLine(drawOfError, this.width, 0, 0, this.height);
                g.DrawRectangle(this.LinePen, 0, 0, this.width - this.LinePen.Width, this.height - this.LinePen.Width);
            }
            else
            {
                // Same plot height that SetHeightAndWidth just used for the value axes.
                int plotHeight = this.Height - this.BorderTop - this.BorderBottom;

                foreach (TimeAxis axis in this.timeAxisList)
                {
                    plotHeight -= axis.Height;
                }

                int plotOffsetLeft = this.BorderLeft;

                // Walks the value axes in reverse order, each shifted right by the widths before
                // it, so the last added sits leftmost. The separator is drawn in that axis's
                // transform, at its right edge.
                for (int valueAxisIdx = this.valueAxisList.Count - 1; valueAxisIdx >= 0; valueAxisIdx--)
                {
                    ValueAxis axis = this.valueAxisList[valueAxisIdx];
                    Matrix matrixValueAxis = this.GetTransformationMatrix(plotOffsetLeft, this.BorderTop);

                    g.Transform = matrixValueAxis;
                    axis.Draw(g);
                    plotOffsetLeft += axis.Width;
                    g.DrawLine(this.LinePen, axis.Width, 0, axis.Width, axis.Height);
                }

                int plotWidth = this.Width - plotOffsetLeft - this.BorderRight;

                int plotOffsetBottom = this.Height - this.BorderBottom;
                // Time axes stack upward from the bottom border. Afterwards plotOffsetBottom is
                // the top of the highest time axis, which is the plot's bottom edge.
                foreach (TimeAxis axis in this.timeAxisList)
                {
                    plotOffsetBottom -= axis.Height;
                    Matrix matrixTimeAxis = this.GetTransformationMatrix(plotOffsetLeft, plotOffsetBottom);

                    g.Transform = matrixTimeAxis;

                    axis.Draw(g);
                    g.DrawLine(this.LinePen, 0, 0, axis.Width, 0);
                }

                // Moves the origin to the plot's top-left corner for grid, frame and trends.
                Matrix matrixRectangle = this.GetTransformationMatrix(plotOffsetLeft, plotOffsetBottom - plotHeight);
                g.Transform = matrixRectangle;

                if (this.timeAxisList.Count > 0)
                {
                    // Vertical grid lines use the first time axis's ticks, recorded by its Draw
                    // call above. plotWidth ends up as the last tick's position, so the horizontal
                    // lines and frame stop there.
                    foreach (float step in this.timeAxisList[0].ScaleStepsInPixel)
                    {
                        float pixel = (float)step;
                        g.DrawLine(this.GridLinePen, pixel, 0, pixel, plotHeight);
                        plotWidth = Convert.ToInt32(pixel);
                    }
                }

                if (this.valueAxisList.Count > 0)
                {
                    // Horizontal grid lines come only from the first value axis's tick rows.
                    foreach (float step in this.valueAxisList[0].ScaleStepsInPixel)
                    {
                        float pixel = (float)step;
                        g.DrawLine(this.GridLinePen, 0, pixel, plotWidth, pixel);
                    }
                }

                g.DrawRectangle(this.LinePen, 0, 0, plotWidth, plotHeight);

                // Drawn in reverse order, so the first trend added is painted last and ends up on
                // top.
                for (int trendIdx = this.trendList.Count - 1; trendIdx >= 0; trendIdx--)
                {
                    Trend t = this.trendList[trendIdx];
                    t.Draw(g);
                }
            }

            return trendControl;
        }
    }
}
