/*
 * Renders horizontal pictorial bar charts into picChart from the rows of gridView1, one chart
 * style per method. Each method reads margins, spacing and element size from the form's text boxes
 * and loads a PNG from Resources. It collects the rows whose first column is not empty, builds
 * value labels and measures the widest name and value. From those widths it sizes picChart, draws
 * the optional title into a new bitmap, and draws each row's graphic and labels before assigning
 * the bitmap to picChart.Image. Bar lengths are fractions of the largest value in the grid, so the
 * row holding the maximum always gets the full length.
 */
namespace Chart
{
    using DevExpress.XtraEditors;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class frmMain : Form
    {
        /// <summary>
        /// Builds each bar from a partial unit image, then whole unit images, then one head image,
        /// so the longest bar is ten units plus the head and shorter bars are cut to tenths with a
        /// sub-unit remainder.
        /// </summary>
        private void drawchart030102()
        {
            int i;
            int textWidth;
            int topMargin;
            int leftMargin;
            int chartTop = 0;
            int chartWidth = 0;
            int chartHeight = 0;
            int titleLeftBase = 0;
            int barHeight;
            int headWidth;
            int unitWidth;
            int maxBarWidth;
            int maxNameWidth;
            int maxValueWidth = 0;
            int barX = 0;
            int barGap;
            int labelRight = 0;
            int titleTop = 0;
            int titleLeft = 0;
            int titleSpace;
            int labelSpace = 0;
            // Convert.ToInt32 throws FormatException on non-numeric text, so every spacing box
            // must hold an integer before drawing.
            topMargin = Convert.ToInt32(this.txtTopMargin.Text);
            leftMargin = Convert.ToInt32(this.txtLeftMargin.Text);
            titleLeftBase = leftMargin;
            // Controls.Find searches nested controls by name; indexing [0] throws when no control
            // named TextA1 or TextA2 exists on the page.
            barHeight = Convert.ToInt32(((TextEdit) this.tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            barGap = Convert.ToInt32(((TextEdit) this.tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
            Color titleColor = this.clrFontTitle.Color;
            titleSpace = Convert.ToInt32(this.txtTitleSpace.Text);
            labelSpace = Convert.ToInt32(this.txtLabelSpace.Text);
            // Relative path, resolved against the process's current directory.
            Bitmap headImage = new Bitmap(@"../../Resources/030202-1.png");
            int headImageWidth = headImage.Width;
            int headImageHeight = headImage.Height;
            // Scales the head to barHeight while keeping its aspect ratio, truncated by integer
            // division, e.g. barHeight 40 and a 60x120 image give 40*60/120 = 20.
            headWidth = (barHeight * headImageWidth) / headImageHeight;
            Bitmap unitImage = new Bitmap(@"../../Resources/030202-2.png");
            int unitImageWidth = unitImage.Width;
            int unitImageHeight = unitImage.Height;
            unitWidth = (barHeight * unitImageWidth) / unitImageHeight;
            // Reserves room for the longest possible bar: ten full units plus the head.
            maxBarWidth = (10 * unitWidth) + headWidth;
            // Window graphics used only to measure text widths for the layout.
            Graphics graphics = base.CreateGraphics();
            SizeF textSize = GetTextBounds(this.txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            // Arrays are sized to every grid row, but only the first count slots get filled, so
            // later loops stop at count rather than the array length.
            string[] names = new string[this.gridView1.RowCount];
            float[] values = new float[this.gridView1.RowCount];
            string[] valueLabels = new string[this.gridView1.RowCount];
            int count = 0;
            maxNameWidth = 0;
            for (i = 0; i < this.gridView1.RowCount; i++)
            {
                // Rows with an empty name are skipped and the kept rows are packed to the front,
                // so index i below counts kept rows, not grid rows.
                if (!string.IsNullOrEmpty(this.gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {
                    names[count] = Convert.ToString(this.gridView1.GetRowCellValue(i, "gridColumn0"));
                    values[count] = Convert.ToSingle(this.gridView1.GetRowCellValue(i, "gridColumn1"));
                    count++;
                }
            }
            for (i = 0; i < count; i++)
            {
                if (this.chkLabelPercent.Checked)
                {
                    // Percent is relative to the largest value, not to the total, e.g. 30 with a
                    // maximum of 60 becomes "50%".
                    valueLabels[i] = (values[i] / values.Max()).ToString("0%");
                }
                else
                {
                    valueLabels[i] = values[i].ToString();
                }
                // Tracks the widest name and the widest value label so that label columns can be
                // reserved left of the bars.
                textWidth = (int) graphics.MeasureString(names[i], this.txtLabelFont.Font).Width;
                if (textWidth > maxNameWidth)
                {
                    maxNameWidth = textWidth;
                }
                textWidth = (int) graphics.MeasureString(valueLabels[i], this.txtLabelFont.Font).Width;
                if (textWidth > maxValueWidth)
                {
                    maxValueWidth = textWidth;
                }
            }
            // Total width is name column, value column, longest bar, two label gaps and 10 px of
            // slack, e.g. 80 + 40 + 520 + 2*10 + 10 = 670.
            chartWidth = maxNameWidth + maxValueWidth + maxBarWidth + (2 * labelSpace) + 10;
            // Rows of barHeight separated by barGap with no gap after the last, e.g. 3 rows of 40
            // with gap 10 give 3*50 - 10 = 140.
            chartHeight = chartHeight + (count * (barHeight + barGap)) - barGap;
            string text = this.txtTitle.Text;
            SizeF titleSize = graphics.MeasureString(text, this.txtTitleFont.Font);
            if (this.chkTitleVisible.Checked)
            {
                // Title position indices below 3 put the title above the chart, pushing the chart
                // down by the title height plus titleSpace; indices 3 and up put it below.
                chartTop = (this.cmbTitlePosition.SelectedIndex < 3) ? (topMargin + titleSpace + ((int) titleSize.Height)) : topMargin;
                titleTop = (this.cmbTitlePosition.SelectedIndex < 3) ? topMargin : (topMargin + chartHeight + titleSpace);
                // Index modulo 3 picks horizontal alignment: 0 left, 1 centered, 2 right, e.g.
                // index 4 is below and centered.
                switch ((this.cmbTitlePosition.SelectedIndex % 3))
                {
                    case 0:
                        titleLeft = titleLeftBase;
                        break;

                    case 1:
                        // Centers within the chart width, e.g. chartWidth 400 and a 100 px title
                        // give leftMargin + 150.
                        titleLeft = titleLeftBase + ((chartWidth - ((int) titleSize.Width)) / 2);
                        break;

                    case 2:
                        titleLeft = titleLeftBase + (chartWidth - ((int) titleSize.Width));
                        break;
                }
                // Margins are applied on both sides; the visible title adds its height and
                // titleSpace to the box height.
                this.picChart.Width = (2 * leftMargin) + chartWidth;
                this.picChart.Height = (2 * topMargin) + chartHeight + ((int) titleSize.Height) + titleSpace;
            }
            else
            {
                chartTop = topMargin;
                this.picChart.Width = (2 * leftMargin) + chartWidth;
                this.picChart.Height = (2 * topMargin) + chartHeight;
            }
            // The bitmap matches the client area just produced by the Width and Height settings
            // above.
            Bitmap image = new Bitmap(this.picChart.ClientSize.Width, this.picChart.ClientSize.Height);
            Graphics chartGraphics = Graphics.FromImage(image);
            chartGraphics.Clear(this.clrBack.Color);
            chartGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            chartGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            if (this.chkTitleVisible.Checked)
            {
                RectangleF rect = new RectangleF((float) titleLeft, (float) titleTop, titleSize.Width, titleSize.Height);
                chartGraphics.DrawString(text, this.txtTitleFont.Font, new SolidBrush(titleColor), rect);
            }
            StringFormat typographic = StringFormat.GenericTypographic;
            // Position 0 puts name and value together left of the bars, so both columns are
            // reserved; position 1 reserves only the name column and puts the value after the bar.
            // Other indices leave labelRight at 0 and draw no labels.
            if (this.cmbLabelPosition.SelectedIndex == 0)
            {
                labelRight = maxNameWidth + maxValueWidth + leftMargin + labelSpace;
            }
            else if (this.cmbLabelPosition.SelectedIndex == 1)
            {
                labelRight = maxNameWidth + leftMargin + labelSpace;
            }
            for (i = 0; i < count; i++)
            {
                string valueText = valueLabels[i];
                string nameText = names[i];
                barX = labelRight;
                // For ratio r = value/max, wholeUnits is the tenths digit and fraction the next
                // two digits, e.g. r = 0.375 gives 37/10 = 3 whole units and 375 % 100 = 75, so
                // fractionRatio 0.75; r = 1 gives 10 units and no fraction.
                int wholeUnits = ((int) (100f * (values[i] / values.Max()))) / 10;
                int fraction = ((int) (1000f * (values[i] / values.Max()))) % 100;
                double fractionRatio = fraction / 100d;
                int rowTop = chartTop + (i * (barHeight + barGap));
                if (fraction != 0)
                {
                    // The partial unit comes first, taking the right-hand part of the source image
                    // (source x starts at width*(1 - ratio)), e.g. a 50 px wide unit image and
                    // ratio 0.7 copy source x 15 with width 35.
                    chartGraphics.DrawImage(unitImage, new System.Drawing.Rectangle(barX, rowTop, (int) (unitWidth * fractionRatio), barHeight), new System.Drawing.Rectangle((int) (unitImageWidth * (1d - fractionRatio)), 0, (int) (unitImageWidth * fractionRatio), unitImageHeight), GraphicsUnit.Pixel);
                    // Moves past the partial piece so whole units follow it without a gap.
                    barX = (int) (barX + (unitWidth * fractionRatio));
                }
                for (int unit = 0; unit < wholeUnits; unit++)
                {
                    chartGraphics.DrawImage(unitImage, new System.Drawing.Rectangle(barX, rowTop, unitWidth, barHeight), new System.Drawing.Rectangle(0, 0, unitImageWidth, unitImageHeight), GraphicsUnit.Pixel);
                    barX += unitWidth;
                }
                // The head is drawn on every row, so even a zero value shows a head at labelRight.
                chartGraphics.DrawImage(headImage, new System.Drawing.Rectangle(barX, rowTop, headWidth, barHeight), new System.Drawing.Rectangle(0, 0, headImageWidth, headImageHeight), GraphicsUnit.Pixel);
                if (this.cmbLabelPosition.SelectedIndex == 0)
                {
                    textSize = GetTextBounds(this.txtLabelFont.Font, typographic, nameText + " " + valueText);
                    // Right-aligned to the reserved column, with its bottom 10 px above the bar's
                    // bottom edge; y is truncated to whole pixels.
                    PointF point = new PointF(labelRight - labelSpace - textSize.Width, (float) ((int) (rowTop + barHeight - textSize.Height - 10f)));
                    chartGraphics.DrawString(nameText + " " + valueText, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), point);
                }
                else if (this.cmbLabelPosition.SelectedIndex == 1)
                {
                    textSize = GetTextBounds(this.txtLabelFont.Font, typographic, nameText);
                    PointF namePoint = new PointF(labelRight - labelSpace - textSize.Width, (float) ((int) (rowTop + barHeight - textSize.Height - 10f)));
                    chartGraphics.DrawString(nameText, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), namePoint);
                    textSize = GetTextBounds(this.txtLabelFont.Font, typographic, valueText);
                    // The value starts one labelSpace after the head's right edge.
                    PointF valuePoint = new PointF((float) (barX + headWidth + labelSpace), (float) ((int) (rowTop + barHeight - textSize.Height - 10f)));
                    chartGraphics.DrawString(valueText, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), valuePoint);
                }
            }
            this.picChart.Image = image;
        }

        /// <summary>
        /// Recolors one unit image per row with that row's color from gridColumn2 and draws up to
        /// ten units; the fractional tenth is drawn as a whole unit with part of it painted over in
        /// the background color.
        /// </summary>
        private void drawchart030103()
        {
            int i;
            int textWidth;
            int topMargin;
            int leftMargin;
            int chartTop = 0;
            int chartWidth = 0;
            int chartHeight = 0;
            int titleLeftBase = 0;
            int barHeight;
            int unitWidth;
            int maxBarWidth;
            int maxNameWidth;
            int maxValueWidth = 0;
            int barX = 0;
            int barGap;
            int labelRight = 0;
            int titleTop = 0;
            int titleLeft = 0;
            int titleSpace;
            int labelSpace = 0;
            topMargin = Convert.ToInt32(this.txtTopMargin.Text);
            leftMargin = Convert.ToInt32(this.txtLeftMargin.Text);
            titleLeftBase = leftMargin;
            barHeight = Convert.ToInt32(((TextEdit) this.tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            barGap = Convert.ToInt32(((TextEdit) this.tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
            Color titleColor = this.clrFontTitle.Color;
            titleSpace = Convert.ToInt32(this.txtTitleSpace.Text);
            labelSpace = Convert.ToInt32(this.txtLabelSpace.Text);
            Bitmap original = new Bitmap(@"../../Resources/030203.png");
            int imageWidth = original.Width;
            int imageHeight = original.Height;
            // Maps pixel offsets in the source image to drawn size; used by the partial-unit cover
            // below.
            double scale = (1d * barHeight) / imageHeight;
            unitWidth = (barHeight * imageWidth) / imageHeight;
            // No head image in this style, so the longest bar is exactly ten units.
            maxBarWidth = 10 * unitWidth;
            Graphics graphics = base.CreateGraphics();
            SizeF textSize = GetTextBounds(this.txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            string[] names = new string[this.gridView1.RowCount];
            float[] values = new float[this.gridView1.RowCount];
            string[] valueLabels = new string[this.gridView1.RowCount];
            Color[] colors = new Color[this.gridView1.RowCount];
            int count = 0;
            maxNameWidth = 0;
            for (i = 0; i < this.gridView1.RowCount; i++)
            {
                if (!string.IsNullOrEmpty(this.gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {
                    names[count] = Convert.ToString(this.gridView1.GetRowCellValue(i, "gridColumn0"));
                    values[count] = Convert.ToSingle(this.gridView1.GetRowCellValue(i, "gridColumn1"));
                    // ColorTranslator.FromHtml parses HTML color text such as "#RRGGBB" or named
                    // colors.
                    colors[count] = ColorTranslator.FromHtml(Convert.ToString(this.gridView1.GetRowCellValue(i, "gridColumn2")));
                    count++;
                }
            }
            for (i = 0; i < count; i++)
            {
                if (this.chkLabelPercent.Checked)
                {
                    valueLabels[i] = (values[i] / values.Max()).ToString("0%");
                }
                else
                {
                    valueLabels[i] = values[i].ToString();
                }
                textWidth = (int) graphics.MeasureString(names[i], this.txtLabelFont.Font).Width;
                if (textWidth > maxNameWidth)
                {
                    maxNameWidth = textWidth;
                }
                textWidth = (int) graphics.MeasureString(valueLabels[i], this.txtLabelFont.Font).Width;
                if (textWidth > maxValueWidth)
                {
                    maxValueWidth = textWidth;
                }
            }
            chartWidth = maxNameWidth + maxValueWidth + maxBarWidth + (2 * labelSpace) + 10;
            chartHeight = chartHeight + (count * (barHeight + barGap)) - barGap;
            string text = this.txtTitle.Text;
            SizeF titleSize = graphics.MeasureString(text, this.txtTitleFont.Font);
            if (this.chkTitleVisible.Checked)
            {
                chartTop = (this.cmbTitlePosition.SelectedIndex < 3) ? (topMargin + titleSpace + ((int) titleSize.Height)) : topMargin;
                titleTop = (this.cmbTitlePosition.SelectedIndex < 3) ? topMargin : (topMargin + chartHeight + titleSpace);
                switch ((this.cmbTitlePosition.SelectedIndex % 3))
                {
                    case 0:
                        titleLeft = titleLeftBase;
                        break;

                    case 1:
                        titleLeft = titleLeftBase + ((chartWidth - ((int) titleSize.Width)) / 2);
                        break;

                    case 2:
                        titleLeft = titleLeftBase + (chartWidth - ((int) titleSize.Width));
                        break;
                }
                this.picChart.Width = (2 * leftMargin) + chartWidth;
                this.picChart.Height = (2 * topMargin) + chartHeight + ((int) titleSize.Height) + titleSpace;
            }
            else
            {
                chartTop = topMargin;
                this.picChart.Width = (2 * leftMargin) + chartWidth;
                this.picChart.Height = (2 * topMargin) + chartHeight;
            }
            Bitmap image = new Bitmap(this.picChart.ClientSize.Width, this.picChart.ClientSize.Height);
            Graphics chartGraphics = Graphics.FromImage(image);
            chartGraphics.Clear(this.clrBack.Color);
            chartGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            chartGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            if (this.chkTitleVisible.Checked)
            {
                RectangleF rect = new RectangleF((float) titleLeft, (float) titleTop, titleSize.Width, titleSize.Height);
                chartGraphics.DrawString(text, this.txtTitleFont.Font, new SolidBrush(titleColor), rect);
            }
            StringFormat typographic = StringFormat.GenericTypographic;
            if (this.cmbLabelPosition.SelectedIndex == 0)
            {
                labelRight = maxNameWidth + maxValueWidth + leftMargin + labelSpace;
            }
            else if (this.cmbLabelPosition.SelectedIndex == 1)
            {
                labelRight = maxNameWidth + leftMargin + labelSpace;
            }
            for (i = 0; i < count; i++)
            {
                // unitImage refers to the same Bitmap as original, so each row's recolor
                // overwrites the previous one; the draws that follow in the same iteration still
                // use the current row's color.
                Bitmap unitImage = original;
                System.Drawing.Rectangle lockRect = new System.Drawing.Rectangle(0, 0, unitImage.Width, unitImage.Height);
                // Locks the whole image for reading and writing in its own pixel format; the bytes
                // are copied out, changed and copied back before unlocking.
                BitmapData bitmapData = unitImage.LockBits(lockRect, ImageLockMode.ReadWrite, unitImage.PixelFormat);
                IntPtr scan0 = bitmapData.Scan0;
                int byteCount = Math.Abs(bitmapData.Stride) * unitImage.Height;
                byte[] pixels = new byte[byteCount];
                Marshal.Copy(scan0, pixels, 0, byteCount);
                int length = pixels.Length;
                // Reads the buffer as 4-byte pixels in B, G, R, A order, the layout of 32-bit ARGB
                // bitmaps, and replaces the color of each pixel whose alpha is non-zero while
                // keeping its alpha, so the shape's edges stay as they were.
                for (int offset = 0; offset < length; offset += 4)
                {
                    if (pixels[offset + 3] != 0)
                    {
                        pixels[offset] = colors[i].B;
                        pixels[offset + 1] = colors[i].G;
                        pixels[offset + 2] = colors[i].R;
                    }
                }
                Marshal.Copy(pixels, 0, scan0, byteCount);
                // Unlocking writes the changes back; the bitmap must be unlocked before DrawImage
                // can use it.
                unitImage.UnlockBits(bitmapData);
                string valueText = valueLabels[i];
                string nameText = names[i];
                barX = labelRight;
                // Same tenths split as in drawchart030102, e.g. r = 0.37 gives 3 whole units and
                // fractionRatio 0.7.
                int wholeUnits = ((int) (100f * (values[i] / values.Max()))) / 10;
                int fraction = ((int) (1000f * (values[i] / values.Max()))) % 100;
                double fractionRatio = fraction / 100d;
                int rowTop = chartTop + (i * (barHeight + barGap));
                for (int unit = 0; unit < wholeUnits; unit++)
                {
                    chartGraphics.DrawImage(unitImage, new System.Drawing.Rectangle(barX, rowTop, unitWidth, barHeight), new System.Drawing.Rectangle(0, 0, imageWidth, imageHeight), GraphicsUnit.Pixel);
                    barX += unitWidth;
                }
                // Draws a full unit, then covers a rectangle starting 91 source pixels in and
                // reaching to the unit's right edge. Its height is (2 + 80*(1 - ratio)) source
                // pixels scaled, so larger fractions leave more of the unit visible, e.g. ratio
                // 0.7 and scale 0.5 cover 45.5 px in and 13 px down.
                if (fraction != 0)
                {
                    chartGraphics.DrawImage(unitImage, new System.Drawing.Rectangle(barX, rowTop, unitWidth, barHeight), new System.Drawing.Rectangle(0, 0, imageWidth, imageHeight), GraphicsUnit.Pixel);
                    chartGraphics.FillRectangle(new SolidBrush(this.clrBack.Color), new RectangleF(barX + ((float) (91d * scale)), (float) rowTop, (float) (unitWidth - (91d * scale)), (float) ((2d + (80d - (80d * fractionRatio))) * scale)));
                    // The partial unit still advances barX by a full unit width.
                    barX += unitWidth;
                }
                if (this.cmbLabelPosition.SelectedIndex == 0)
                {
                    textSize = GetTextBounds(this.txtLabelFont.Font, typographic, nameText + " " + valueText);
                    PointF point = new PointF(labelRight - labelSpace - textSize.Width, (float) ((int) (rowTop + barHeight - textSize.Height - 10f)));
                    chartGraphics.DrawString(nameText + " " + valueText, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), point);
                }
                else if (this.cmbLabelPosition.SelectedIndex == 1)
                {
                    textSize = GetTextBounds(this.txtLabelFont.Font, typographic, nameText);
                    PointF namePoint = new PointF(labelRight - labelSpace - textSize.Width, (float) ((int) (rowTop + barHeight - textSize.Height - 10f)));
                    chartGraphics.DrawString(nameText, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), namePoint);
                    textSize = GetTextBounds(this.txtLabelFont.Font, typographic, valueText);
                    // No head here, so the value starts one labelSpace after the last unit drawn.
                    PointF valuePoint = new PointF((float) (barX + labelSpace), (float) ((int) (rowTop + barHeight - textSize.Height - 10f)));
                    chartGraphics.DrawString(valueText, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), valuePoint);
                }
            }
            this.picChart.Image = image;
        }

        /// <summary>
        /// Draws one icon per row, moved right in proportion to its value and overlaid with up to
        /// 70 small cells in the row's color, the cell count also proportional to the value.
        /// </summary>
        private void drawchart030104()
        {
            int i;
            int textWidth;
            int topMargin;
            int leftMargin;
            int chartTop = 0;
            int chartWidth = 0;
            int chartHeight = 0;
            int titleLeftBase = 0;
            int iconWidth;
            int rowHeight;
            int maxBarWidth;
            int maxNameWidth;
            int maxValueWidth = 0;
            int barX = 0;
            int rowGap;
            int labelRight = 0;
            int titleTop = 0;
            int titleLeft = 0;
            int titleSpace;
            int labelSpace = 0;
            topMargin = Convert.ToInt32(this.txtTopMargin.Text);
            leftMargin = Convert.ToInt32(this.txtLeftMargin.Text);
            titleLeftBase = leftMargin;
            iconWidth = Convert.ToInt32(((TextEdit) this.tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            rowGap = Convert.ToInt32(((TextEdit) this.tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
            Color titleColor = this.clrFontTitle.Color;
            titleSpace = Convert.ToInt32(this.txtTitleSpace.Text);
            labelSpace = Convert.ToInt32(this.txtLabelSpace.Text);
            Bitmap original = new Bitmap(@"../../Resources/030104.png");
            int imageWidth = original.Width;
            int imageHeight = original.Height;
            // TextA1 sets the icon width here; the row height follows from the image's aspect
            // ratio, and scale maps source-image pixel coordinates onto the drawn icon.
            double scale = (1d * iconWidth) / imageWidth;
            rowHeight = (iconWidth * imageHeight) / imageWidth;
            // Room for the icon plus its largest shift of 0.4 * iconWidth.
            maxBarWidth = (int) (1.4 * iconWidth);
            Graphics graphics = base.CreateGraphics();
            SizeF textSize = GetTextBounds(this.txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            string[] names = new string[this.gridView1.RowCount];
            float[] values = new float[this.gridView1.RowCount];
            string[] valueLabels = new string[this.gridView1.RowCount];
            Color[] colors = new Color[this.gridView1.RowCount];
            int count = 0;
            maxNameWidth = 0;
            for (i = 0; i < this.gridView1.RowCount; i++)
            {
                if (!string.IsNullOrEmpty(this.gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {
                    names[count] = Convert.ToString(this.gridView1.GetRowCellValue(i, "gridColumn0"));
                    values[count] = Convert.ToSingle(this.gridView1.GetRowCellValue(i, "gridColumn1"));
                    colors[count] = ColorTranslator.FromHtml(Convert.ToString(this.gridView1.GetRowCellValue(i, "gridColumn2")));
                    count++;
                }
            }
            for (i = 0; i < count; i++)
            {
                if (this.chkLabelPercent.Checked)
                {
                    valueLabels[i] = (values[i] / values.Max()).ToString("0%");
                }
                else
                {
                    valueLabels[i] = values[i].ToString();
                }
                textWidth = (int) graphics.MeasureString(names[i], this.txtLabelFont.Font).Width;
                if (textWidth > maxNameWidth)
                {
                    maxNameWidth = textWidth;
                }
                textWidth = (int) graphics.MeasureString(valueLabels[i], this.txtLabelFont.Font).Width;
                if (textWidth > maxValueWidth)
                {
                    maxValueWidth = textWidth;
                }
            }
            chartWidth = maxNameWidth + maxValueWidth + maxBarWidth + (2 * labelSpace) + 10;
            chartHeight = chartHeight + (count * (rowHeight + rowGap)) - rowGap;
            string text = this.txtTitle.Text;
            SizeF titleSize = graphics.MeasureString(text, this.txtTitleFont.Font);
            if (this.chkTitleVisible.Checked)
            {
                chartTop = (this.cmbTitlePosition.SelectedIndex < 3) ? (topMargin + titleSpace + ((int) titleSize.Height)) : topMargin;
                titleTop = (this.cmbTitlePosition.SelectedIndex < 3) ? topMargin : (topMargin + chartHeight + titleSpace);
                switch ((this.cmbTitlePosition.SelectedIndex % 3))
                {
                    case 0:
                        titleLeft = titleLeftBase;
                        break;

                    case 1:
                        titleLeft = titleLeftBase + ((chartWidth - ((int) titleSize.Width)) / 2);
                        break;

                    case 2:
                        titleLeft = titleLeftBase + (chartWidth - ((int) titleSize.Width));
                        break;
                }
                this.picChart.Width = (2 * leftMargin) + chartWidth;
                this.picChart.Height = (2 * topMargin) + chartHeight + ((int) titleSize.Height) + titleSpace;
            }
            else
            {
                chartTop = topMargin;
                this.picChart.Width = (2 * leftMargin) + chartWidth;
                this.picChart.Height = (2 * topMargin) + chartHeight;
            }
            Bitmap image = new Bitmap(this.picChart.ClientSize.Width, this.picChart.ClientSize.Height);
            Graphics chartGraphics = Graphics.FromImage(image);
            chartGraphics.Clear(this.clrBack.Color);
            chartGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            chartGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            if (this.chkTitleVisible.Checked)
            {
                RectangleF rect = new RectangleF((float) titleLeft, (float) titleTop, titleSize.Width, titleSize.Height);
                chartGraphics.DrawString(text, this.txtTitleFont.Font, new SolidBrush(titleColor), rect);
            }
            StringFormat typographic = StringFormat.GenericTypographic;
            if (this.cmbLabelPosition.SelectedIndex == 0)
            {
                labelRight = maxNameWidth + maxValueWidth + leftMargin + labelSpace;
            }
            else if (this.cmbLabelPosition.SelectedIndex == 1)
            {
                labelRight = maxNameWidth + leftMargin + labelSpace;
            }
            for (i = 0; i < count; i++)
            {
                string valueText = valueLabels[i];
                string nameText = names[i];
                Color color = colors[i];
                // Cell grid layout in the source image's pixel coordinates; each value is
                // multiplied by scale when drawn.
                int cellLeft = 150;
                int cellBottom = 73;
                int cellWidth = 24;
                int cellHeight = 10;
                int cellGapX = 4;
                int groupGap = 2;
                int cellGapY = 1;
                barX = labelRight;
                // Right shift grows with the value, e.g. iconWidth 200 and r = 0.5 give
                // 0.4*200*0.5 = 40 px.
                int shift = (int) ((0.4 * iconWidth) * (values[i] / values.Max()));
                // Truncated to whole cells; the maximum value gets 70 cells, five rows of 14.
                int cellCount = (int) (70f * (values[i] / values.Max()));
                int rowTop = chartTop + (i * (rowHeight + rowGap));
                // The icon is drawn before its cells so that the cells paint over it.
                chartGraphics.DrawImage(original, new System.Drawing.Rectangle(barX + shift, rowTop, iconWidth, rowHeight), new System.Drawing.Rectangle(0, 0, imageWidth, imageHeight), GraphicsUnit.Pixel);
                for (int cell = 0; cell < cellCount; cell++)
                {
                    // Column is cell % 14 and row is cell / 14. Each column pair gets an extra
                    // groupGap, and rows stack upward from cellBottom. For example, cell 15
                    // (column 1, row 1) sits at source x 150 + 28 + 0 = 178 and y 73 - 22 = 51,
                    // then both are scaled.
                    RectangleF cellRect = new RectangleF(barX + shift + ((float) (scale * (cellLeft + ((cell % 14) * (cellWidth + cellGapX)) + (((cell % 14) / 2) * groupGap)))), rowTop + ((float) (scale * (cellBottom - (((cell / 14) + 1) * (cellHeight + cellGapY))))), (float) (scale * cellWidth), (float) (scale * cellHeight));
                    chartGraphics.FillRectangle(new SolidBrush(color), cellRect);
                }
                if (this.cmbLabelPosition.SelectedIndex == 0)
                {
                    textSize = GetTextBounds(this.txtLabelFont.Font, typographic, nameText + " " + valueText);
                    PointF point = new PointF(labelRight - labelSpace - textSize.Width, (float) ((int) (rowTop + rowHeight - textSize.Height - 10f)));
                    chartGraphics.DrawString(nameText + " " + valueText, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), point);
                }
                else if (this.cmbLabelPosition.SelectedIndex == 1)
                {
                    textSize = GetTextBounds(this.txtLabelFont.Font, typographic, nameText + " " + valueText);
                    // Position 1 places the combined label so it ends at source x 591 and its
                    // bottom sits at source y 98 within the shifted icon, scaled to the drawn
                    // size.
                    PointF point = new PointF(barX + shift + ((int) (scale * 591d)) - textSize.Width, (float) ((int) (rowTop + ((int) (scale * 98d)) - textSize.Height)));
                    chartGraphics.DrawString(nameText + " " + valueText, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), point);
                }
            }
            this.picChart.Image = image;
        }
    }
}
