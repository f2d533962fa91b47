/*
 * Renders three chart types into the picChart picture box, using the rows of gridView1 and the
 * form's settings controls. drawchart020303 draws a pie of gradient-filled petal-shaped wedges
 * with rotated or outside labels. drawchart030101 draws horizontal bars, each followed by a
 * recolored icon. The other two methods collect settings through the Get* methods and hand them to
 * DrawChart. The two hand-drawn methods share one flow: keep rows whose first cell is non-empty,
 * draw onto an oversized bitmap, take the drawn extent from MyFunction.GetDrawRange, grow it for
 * the title and margins, and crop it with AcquireRectangleImage.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
namespace Chart
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Draws the pie chart. Each series gets 360 * value / total degrees, laid out clockwise
        /// from the positive x axis, and the result is cropped into picChart.
        /// </summary>
        private void drawchart020303()
        {            
            int i, j, k, l, m, n, c1, c2;
            float angle, gapangle;
            int width;
            int xCenter = 0, yCenter = 0;
            Point point1 = new Point(), point2 = new Point(), point3 = new Point();
            int kCenter = 0;
            int pic_width, pic_height;
            int imedge;
            int arrsum = 0;
            // l and m are the top and left margins. They pad the canvas here and later widen the
            // crop rectangle on every side.
            l = Convert.ToInt32(txtTopMargin.Text);
            m = Convert.ToInt32(txtLeftMargin.Text);            
            // imedge is the pie radius in pixels, read from the TextA1 editor on the first tab
            // page. Find searches child controls, and indexing [0] requires that editor to exist.
            imedge = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            // gapangle is the TextA2 entry divided by 10, so an entry of 20 gives 2 degrees. Each
            // petal is narrowed by gapangle/2 on both sides, which leaves a gap of gapangle
            // between neighbours.
            gapangle = (float)(Convert.ToDouble(((TextEdit)tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text) / 10);
            Color FontColor = clrFontTitle.Color;
            kCenter = Convert.ToInt32(txtTitleSpace.Text);
            arrsum = Convert.ToInt32(txtLabelSpace.Text);
            Graphics g = CreateGraphics();
            // This initial measurement is overwritten per label before any use.
            SizeF sizestr = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            // The arrays are sized to the full row count, but only the first n entries are filled,
            // because skipped rows are compacted out.
            string[] seriestxts = new string[gridView1.RowCount];
            string[] seriestxtv = new string[gridView1.RowCount];
            double[] seriesvalues = new double[gridView1.RowCount];
            Color[] seriescolors = new Color[gridView1.RowCount];
            j = 0;
            double sumseriesvalues = 0;
            width = 0;
            for (i = 0; i < gridView1.RowCount; i++)
            {
                // Rows with an empty first cell are skipped. j counts the kept rows and is the
                // write index.
                if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {
                    seriestxts[j] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
                    seriesvalues[j] = Convert.ToDouble(gridView1.GetRowCellValue(i, "gridColumn1"));
                    // The third column holds an HTML color string, such as "#FF0000" or a named
                    // color, which ColorTranslator.FromHtml parses.
                    seriescolors[j] = System.Drawing.ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2")));
                    sumseriesvalues = sumseriesvalues + seriesvalues[j];
                    j = j + 1;
                }
            }
            n = j; 
            for (i = 0; i < n; i++)
            {
                if(chkLabelPercent.Checked)
                {
                    // In percent mode, values 1 and 3 give "25.0%" and "75.0%".
                    seriestxtv[i] = (seriesvalues[i] / sumseriesvalues).ToString("0.0%");
                }
                else {
                    seriestxtv[i] = seriesvalues[i].ToString();
                }
                // width ends as the widest "value - name" label measured on the form's Graphics.
                // That width is reserved around the pie so labels fit.
                k = (int)g.MeasureString(seriestxtv[i] + " - " + seriestxts[i], txtLabelFont.Font).Width;
                if (k > width)
                {
                    width = k;
                }
            }
            string title = txtTitle.Text;
            SizeF titlesizestr = g.MeasureString(title, txtTitleFont.Font);
            // The centre is offset by radius + widest label + label spacing + margin. With imedge
            // 200, width 80, arrsum 10 and m 20, xCenter is 310 and the canvas is 620 wide.
            xCenter = imedge + width + arrsum + m;
            // The vertical offset also includes the title height and title gap, so a title fits
            // either above or below the pie.
            yCenter = imedge + width + arrsum + l + (int)titlesizestr.Height + kCenter;            
            pic_width = 2 * xCenter;
            pic_height = 2 * yCenter;
            Bitmap bitmap = new Bitmap(pic_width, pic_height);
            Graphics gChar = System.Drawing.Graphics.FromImage(bitmap);
            gChar.Clear(clrBack.Color);
            gChar.SmoothingMode = SmoothingMode.AntiAlias; //使绘图质量最高，即消除锯齿
            GraphicsPath gPath = new GraphicsPath();
            // rect is the circle's bounding square, used by AddArc.
            Rectangle rect = new Rectangle(xCenter - imedge, yCenter - imedge, 2 * imedge, 2 * imedge);
            float startangle;
            // startangle accumulates the wedge angles. GDI+ measures angles clockwise because y
            // points down.
            startangle = 0;
            for (i = 0; i < n; i++)
            {
                Pen penborder = new Pen(seriescolors[i], 1);
                // For values 1 and 3, the angles are 90 and 270.
                angle = (float)(360 * seriesvalues[i] / sumseriesvalues);
                Color strcolor = seriescolors[i];
                Color strcolortrans = Color.FromArgb(0, seriescolors[i]);
                gPath.Reset();
                c1 = xCenter; c2 = yCenter;
                // Wedges of 16 degrees or more get two rounded 8-degree shoulders joined by a rim
                // arc. Narrower wedges are two shoulders meeting on the middle ray. In both
                // branches, the final shape spans startangle + 8 + gapangle/2 to startangle +
                // angle + 8 - gapangle/2. For example, angle 90, startangle 0 and gapangle 2 give
                // 9 to 97 degrees.
                if (angle >= 16)
                {
                    // The upper shoulder is built around the 0-degree ray. A line runs from the
                    // centre to 0.85 radius, at 8 - gapangle/2 degrees above the axis. A Bezier
                    // then curves out to the rim point (xCenter + imedge, yCenter). Its control
                    // points are midpoints toward a point on the vertical tangent line x = xCenter
                    // + imedge.
                    float  x12 = xCenter + (float)((0.85) * imedge * Math.Cos((Math.PI) * (8 - gapangle / 2) / 180));
                    float y12 = yCenter - (float)((0.85) * imedge * Math.Sin((Math.PI) * (8 - gapangle / 2) / 180));
                    float x02 = xCenter + imedge;
                    float y02 = yCenter;
                    float x22 = xCenter + imedge;
                    float y22 = yCenter - (int)(imedge * Math.Tan((Math.PI) * (8 - gapangle / 2) / 180));
                    float xx02 = (x12 + x22) / 2;
                    float yy02 = (y12 + y22) / 2;
                    float xx12 = (x02 + x22) / 2;
                    float yy12 = (y02 + y22) / 2;
                    gPath.AddLine(new Point(c1, c2), new PointF(x12, y12));
                    gPath.AddBezier(new PointF(x12, y12), new PointF(xx02, yy02), new PointF(xx12, yy12), new PointF(x02, y02));
                    // The arc starts at the rim point where the shoulder ends and sweeps the
                    // wedge's remaining angle - 16 degrees.
                    gPath.AddArc(rect, 0, angle - 16);
                    Matrix myMatrix = new Matrix();
                    // Rotating the path back by angle - 16 moves the arc's end onto the 0-degree
                    // rim point. The mirrored lower shoulder, built next around that same ray,
                    // therefore continues from the path's last point.
                    myMatrix.RotateAt(-1 * (angle - 16), new PointF(xCenter, yCenter));
                    gPath.Transform(myMatrix);
                    x12 = xCenter + (float)((0.85) * imedge * Math.Cos((Math.PI) * (8 - gapangle / 2) / 180));
                    y12 = yCenter + (float)((0.85) * imedge * Math.Sin((Math.PI) * (8 - gapangle / 2) / 180));
                    x22 = xCenter + imedge;
                    y22 = yCenter + (int)(imedge * Math.Tan((Math.PI) * (8 - gapangle / 2) / 180));
                    xx02 = (x12 + x22) / 2;
                    yy02 = (y12 + y22) / 2;
                    xx12 = (x02 + x22) / 2;
                    yy12 = (y02 + y22) / 2;
                    // The gradient axis runs from the rim point (angle - 8)/2 degrees above the
                    // axis, through the centre, to its mirror point. The fill fades from the
                    // series color to fully transparent.
                    float x31 = xCenter + (float)(imedge * Math.Cos(2 * Math.PI * (-8 + angle) / 4 / 180));
                    float y31 = yCenter - (float)(imedge * Math.Sin(2 * Math.PI * (-8 + angle) / 4 / 180));
                    gPath.AddBezier(new PointF(x02, y02), new PointF(xx12, yy12), new PointF(xx02, yy02), new PointF(x12, y12));                    
                    gPath.AddLine(new PointF(x12, y12), new Point(c1, c2));
                    Brush gradeFillBrush = new LinearGradientBrush(
                    new PointF(x31, y31),
                    new PointF(2 * c1 - x31, 2 * c2 - y31),
                       strcolor,
                       strcolortrans
                     );                  
                    // Graphics.Transform returns a copy, so the matrix is rotated and then
                    // assigned back. Rotating by startangle + angle moves the shape into its slot.
                    Matrix M31 = gChar.Transform;
                    M31.RotateAt(startangle + angle, new PointF(xCenter, yCenter));
                    gChar.Transform = M31;
                    gChar.FillPath(gradeFillBrush, gPath);
                }
                else
                {
                    // Shoulders sit at ±(angle/2 - gapangle/2) degrees with no arc between them.
                    // For example, angle 10 and gapangle 2 give ±4 degrees.
                    float x12 = xCenter + (float)((0.85) * imedge * Math.Cos((Math.PI) * (angle / 2 - gapangle / 2 ) / 180));
                    float y12 = yCenter - (float)((0.85) * imedge * Math.Sin((Math.PI) * (angle / 2 - gapangle / 2 ) / 180));
                    float x02 = xCenter + imedge;
                    float y02 = yCenter;
                    float x22 = xCenter + imedge;
                    float y22 = yCenter - (int)(imedge * Math.Tan((Math.PI) * (angle / 2 - gapangle / 2) / 180));
                    float xx02 = (x12 + x22) / 2;
                    float yy02 = (y12 + y22) / 2;
                    float xx12 = (x02 + x22) / 2;
                    float yy12 = (y02 + y22) / 2;
                    gPath.AddLine(new Point(c1, c2), new PointF(x12, y12));
                    gPath.AddBezier(new PointF(x12, y12), new PointF(xx02, yy02), new PointF(xx12, yy12), new PointF(x02, y02));
                    x12 = xCenter + (float)((0.85) * imedge * Math.Cos((Math.PI) * (angle / 2 - gapangle / 2 ) / 180));
                    y12 = yCenter + (float)((0.85) * imedge * Math.Sin((Math.PI) * (angle / 2 - gapangle / 2) / 180));
                    x22 = xCenter + imedge;
                    y22 = yCenter + (int)(imedge * Math.Tan((Math.PI) * (angle / 2 - gapangle / 2) / 180));
                    xx02 = (x12 + x22) / 2;
                    yy02 = (y12 + y22) / 2;
                    xx12 = (x02 + x22) / 2;
                    yy12 = (y02 + y22) / 2;
                    gPath.AddBezier(new PointF(x02, y02), new PointF(xx12, yy12), new PointF(xx02, yy02), new PointF(x12, y12));
                    gPath.AddLine(new PointF(x12, y12), new Point(c1, c2));
                    // Here the gradient runs along the 0-degree ray, from the rim point to its
                    // mirror through the centre.
                    Brush gradeFillBrush = new LinearGradientBrush(
                    new PointF(x02, y02),
                    new PointF(2 * c1 - x02, 2 * c2 - y02),
                       strcolor,
                       strcolortrans
                     );                   
                    Matrix M31 = gChar.Transform;
                    // This rotation aligns the shape's middle ray with startangle + angle/2 + 8,
                    // the same ray the labels use.
                    M31.RotateAt(startangle + angle / 2 + 8, new PointF(xCenter, yCenter));
                    gChar.Transform = M31;                  
                    gChar.FillPath(gradeFillBrush, gPath);                   
                }   
                // The transform is reset so label placement starts from identity.
                gChar.ResetTransform();
                sizestr = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, seriestxtv[i] + " - " + seriestxts[i]);
                // The Error_X and Error_Y offsets returned for this font are subtracted from label
                // positions.
                DrawStrError dserr_1 = MyFunction.DrawStringError(txtLabelFont.Font);
                // Label position 0 writes the label inside the wedge, rotated along its middle
                // ray.
                if (cmbLabelPosition.SelectedIndex == 0)
                {
                    // When the middle ray points left (negative cosine), text on that ray would be
                    // upside down. It is therefore rotated 180 degrees less and drawn as "value -
                    // name" from near the rim inward. On the right it is drawn as "name - value",
                    // ending arrsum inside the rim. Either way the value sits nearest the rim.
                    if (Math.Cos(Math.PI * (startangle + 8 + angle / 2) / 180) < 0)
                    {
                        Matrix M31 = gChar.Transform;
                        M31.RotateAt(startangle + 8 + angle / 2 - 180, new PointF(xCenter, yCenter));
                        gChar.Transform = M31;
                        gChar.DrawString(seriestxtv[i] + " - " + seriestxts[i],
                            this.txtLabelFont.Font,
                            new System.Drawing.SolidBrush(clrLabelFont.Color),
                            xCenter - imedge + arrsum, yCenter - sizestr.Height / 2 - dserr_1.Error_Y);
                    }
                    else
                    {
                        Matrix M31 = gChar.Transform;
                        M31.RotateAt(startangle + 8 + angle / 2, new PointF(xCenter, yCenter));
                        gChar.Transform = M31;
                        gChar.DrawString(seriestxts[i] + " - " + seriestxtv[i],
                            this.txtLabelFont.Font,
                            new System.Drawing.SolidBrush(clrLabelFont.Color),
                            xCenter + imedge - arrsum - sizestr.Width - dserr_1.Error_X, yCenter - sizestr.Height / 2-dserr_1.Error_Y);
                    }                   
                    gChar.ResetTransform();
                }
                else
                {
                    // Any other position puts the label outside the pie, next to the rim point on
                    // the wedge's middle ray. Sine is added because screen y grows downward.
                    PointF p = new PointF();
                    PointF ps = new PointF();
                    p.X = (int)(xCenter + imedge * Math.Cos(Math.PI * (startangle + 8 + angle / 2) / 180));
                    p.Y = (int)((int)(yCenter + imedge * Math.Sin(Math.PI * (startangle + 8 + angle / 2) / 180)));
                    // Right-half labels start arrsum to the right of the rim point, and left-half
                    // labels end arrsum to its left. Upper-half labels are raised by their own
                    // height so they sit above the point.
                    if (p.X >= xCenter)
                    {
                        ps.X = p.X + arrsum;
                        if (p.Y <= yCenter)
                        {
                            ps.Y = p.Y - sizestr.Height;
                        }
                        else
                        {
                            ps.Y = p.Y;
                        }
                    }
                    else
                    {
                        ps.X = p.X - sizestr.Width - arrsum;
                        if (p.Y <= yCenter)
                        {
                            ps.Y = p.Y - sizestr.Height;
                        }
                        else
                        {
                            ps.Y = p.Y;
                        }
                    }
                    gChar.DrawString(seriestxts[i] + " - " + seriestxtv[i],
                    this.txtLabelFont.Font,
                    new System.Drawing.SolidBrush(clrLabelFont.Color), ps.X, ps.Y);
                }                
                //标志位更新
                startangle = startangle + angle;
            }
            // Without blReg, a fixed string is drawn twice as a watermark: half a radius above and
            // half a radius below the centre. It uses alpha 150 and a font size of imedge / 15.
            if (!blReg)
            {
                Font drawFontd = new Font("宋体", imedge / 15);
                sizestr = gChar.MeasureString("本图由不凡统计图制作", drawFontd);
                gChar.DrawString("本图由不凡统计图制作", drawFontd,
                        new System.Drawing.SolidBrush(Color.FromArgb(150, clrLabelFont.Color)), new Point(xCenter - (int)sizestr.Width / 2, yCenter - (int)imedge / 2));
                gChar.DrawString("本图由不凡统计图制作", drawFontd,
                         new System.Drawing.SolidBrush(Color.FromArgb(150, clrLabelFont.Color)), new Point(xCenter - (int)sizestr.Width / 2, yCenter + (int)imedge / 2));
            }
            // The rectangle from GetDrawRange for this bitmap and background color is taken as the
            // chart's extent. point2 and point3 are its top-left and bottom-right corners, and the
            // crop grows from them.
            Rectangle drawrange = MyFunction.GetDrawRange(bitmap, clrBack.Color);
            point2.X = drawrange.Left;
            point2.Y = drawrange.Top;
            point3.X = drawrange.Right;
            point3.Y = drawrange.Bottom;
            if (chkTitleVisible.Checked)
            {
                // Indexes 0 to 2 place the title kCenter above the extent (left, centred or right)
                // and raise the crop top. Indexes 3 to 5 place it kCenter below the extent and
                // lower the crop bottom.
                switch (cmbTitlePosition.SelectedIndex)
                {
                    case 0:
                        //左上
                        point1.X = drawrange.Left;
                        point1.Y = drawrange.Top - kCenter - (int)titlesizestr.Height;
                        point2.Y = drawrange.Top - kCenter - (int)titlesizestr.Height;
                        break;
                    case 1:
                        //上
                        point1.X = drawrange.Left + (drawrange.Width - (int)titlesizestr.Width) / 2;
                        point1.Y = drawrange.Top - kCenter - (int)titlesizestr.Height;
                        point2.Y = drawrange.Top - kCenter - (int)titlesizestr.Height;
                        break;
                    case 2:
                        //右上
                        point1.X = drawrange.Right - (int)titlesizestr.Width;
                        point1.Y = drawrange.Top - kCenter - (int)titlesizestr.Height;
                        point2.Y = drawrange.Top - kCenter - (int)titlesizestr.Height;
                        break;
                    case 3:
                        //左下                   
                        point1.X = drawrange.Left;
                        point1.Y = drawrange.Bottom + kCenter;
                        point3.Y = drawrange.Bottom + kCenter + (int)titlesizestr.Height;
                        break;
                    case 4:
                        //下
                        point1.X = drawrange.Left + (drawrange.Width - (int)titlesizestr.Width) / 2;
                        point1.Y = drawrange.Bottom + kCenter;
                        point3.Y = drawrange.Bottom + kCenter + (int)titlesizestr.Height;
                        break;
                    case 5:
                        //右下
                        point1.X = drawrange.Right - (int)titlesizestr.Width;
                        point1.Y = drawrange.Bottom + kCenter;
                        point3.Y = drawrange.Bottom + kCenter + (int)titlesizestr.Height;
                        break;
                }
            }
            // Margins widen the crop on every side. For example, an extent from x 100 to 500 with
            // m 20 crops 80 to 520, making picChart 440 wide.
            point2.X = point2.X - m;
            point2.Y = point2.Y - l;
            point3.X = point3.X + m;
            point3.Y = point3.Y + l;            
            picChart.Width = (point3.X - point2.X);
            picChart.Height = (point3.Y - point2.Y);
            if (chkTitleVisible.Checked)
            {
                // The title is drawn after the extent was taken, so its position depends only on
                // the chart's extent.
                gChar.DrawString(title, this.txtTitleFont.Font, new System.Drawing.SolidBrush(FontColor), point1);
            }
            // The bitmap is cropped to the computed rectangle, and picChart already has the
            // matching size.
            picChart.Image = AcquireRectangleImage( bitmap, new Rectangle(point2.X , point2.Y , picChart.Width, picChart.Height));   
        }
        /// <summary>
        /// Fills the setting fields through the Get* methods, which must run first because
        /// DrawChart020401 reads myData1 and the set objects. The returned image is shown, and
        /// picChart is sized to it.
        /// </summary>
        private void drawchart020401()
        {
            GetData1();
            GetLabelSet();
            GetLegendSet();
            GetChartSet();
            GetChartImageSet();
            GetTitleSet();
            picChart.Image = DrawChart.DrawChart020401(myData1, myChartSet, myChartImageSet, myTitleSet, myLabelSet, myLegendSet, blReg);                   
            picChart.Width = picChart.Image.Width;
            picChart.Height = picChart.Image.Height;
        }

        /// <summary>
        /// Follows the same flow as drawchart020401, but on a DrawChart instance. Its ShowProgress
        /// event is wired to f_SetProgress before drawing, so progress is reported during
        /// rendering.
        /// </summary>
        private void drawchart020402()
        {
            GetData1();
            GetLabelSet();
            GetLegendSet();
            GetChartSet();
            GetChartImageSet();
            GetTitleSet();
            DrawChart d = new DrawChart();
            d.ShowProgress += this.f_SetProgress;
            picChart.Image = d.DrawChart020402(myData1, myChartSet, myChartImageSet, myTitleSet, myLabelSet, myLegendSet, blReg);
            picChart.Width = picChart.Image.Width;
            picChart.Height = picChart.Image.Height;
        }            
        /// <summary>
        /// Draws one horizontal bar per kept row. Each bar is scaled to the row's share of the
        /// largest value and followed by an icon tinted in the row's color, and the result is
        /// cropped into picChart.
        /// </summary>
        private void drawchart030101()
        {
            int i, j, k, l, m, n;
            int arrsum = 0;
            int pic_width, pic_height;
            int imedge_width, lay_width;
            int picbar_length_max, picbar_height;
            int kCenter;
            l = Convert.ToInt32(txtTopMargin.Text);
            m = Convert.ToInt32(txtLeftMargin.Text);
            // TextA1 sets the longest bar length, TextA2 the row (bar and icon) height, and TextA3
            // the gap between rows.
            picbar_length_max = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            picbar_height = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
            lay_width = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text);
            Color FontColor = clrFontTitle.Color;
            kCenter = Convert.ToInt32(txtTitleSpace.Text);
            arrsum = Convert.ToInt32(txtLabelSpace.Text);
            // The paths are relative to the working directory. bitmap_1 supplies the pixels that
            // are kept as they are, and bitmap_2 supplies the shape that gets tinted. The pixel
            // loop treats both as 4 bytes per pixel and locks both with bitmap_2's size.
            Bitmap bitmap_1 = new Bitmap("../../Resources/car0.png");
            Bitmap bitmap_2 = new Bitmap("../../Resources/car1.png");
            int mage_width = bitmap_1.Width;
            int mage_height = bitmap_1.Height;
            IntPtr ptr, ptr_1;
            int bytes, bytes_1;
            Graphics g1 = this.CreateGraphics();
            SizeF sizestr = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            string[] ptype = new string[gridView1.RowCount];            
            float[] pnum = new float[gridView1.RowCount];
            Color[] pcolor = new Color[gridView1.RowCount];            
            j = 0;            
            imedge_width = 0;
            for (i = 0; i < gridView1.RowCount; i++)
            {
                if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {                   
                    ptype[j] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
                    pnum[j] = Convert.ToSingle(gridView1.GetRowCellValue(i, "gridColumn1"));
                    pcolor[j] = System.Drawing.ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2"))); 
                    // At this point imedge_width holds the widest category name. It is reused
                    // below as each bar's length.
                    k = (int)g1.MeasureString(ptype[j], txtLabelFont.Font).Width;

                    if (k > imedge_width)
                    {
                        imedge_width = k;
                    }
                    j = j + 1;
                }
            }
            n = j;
            string title = txtTitle.Text;
            SizeF titlesizestr = g1.MeasureString(title, this.txtTitleFont.Font);
            // x0 is the bars' left edge: margin, widest name, margin, then label spacing. y0 is
            // the first row's top, below the title reserve.
            int x0 = m + (imedge_width + m + arrsum);
            int y0 = l + (int)titlesizestr.Height + kCenter;
            // The width covers the longest bar, the icon scaled to row height, and the left
            // reserve on both sides. For example, a 100x50 icon with picbar_height 40 is drawn 80
            // wide.
            pic_width = picbar_length_max + mage_width * picbar_height / mage_height + 2 * (imedge_width + m + arrsum);
            // Each row takes its height plus the gap, and title space plus top margin is reserved
            // both above and below.
            pic_height = n * (picbar_height + lay_width) + 2 * (int)(titlesizestr.Height + kCenter + l);
            Bitmap bitmap = new Bitmap(pic_width, pic_height);
            Graphics g2 = System.Drawing.Graphics.FromImage(bitmap);
            g2.Clear(clrBack.Color);
            g2.SmoothingMode = SmoothingMode.AntiAlias; //使绘图质量最高，即消除锯齿
            for (i = 0; i < n; i++)
            {
                string label_type = ptype[i];
                string label_num;                
                if (chkLabelPercent.Checked)
                {
                    // Percentages are relative to the largest value, not the total. Values 30 and
                    // 60 give "50%" and "100%", and 0.05 shows as "05%".
                    label_num = (pnum[i] / pnum.Max()).ToString("00%");
                }
                else
                {
                    label_num = pnum[i].ToString();
                }
                
                Color strcolor = pcolor[i];
                Color strcolortrans = Color.FromArgb(80, pcolor[i]);
                j = i;
                k = x0;
                // Bars scale to the largest value. With picbar_length_max 400, a value of 30
                // against a maximum of 60 gives 200.
                imedge_width = (int)(picbar_length_max * ((float)pnum[i] / pnum.Max()));
                // The bar fills the bottom third of its row, using integer division of the row
                // height.
                Rectangle bar_sh_r = new Rectangle(k,  y0 + j * (picbar_height + lay_width)+2*picbar_height/3, imedge_width, picbar_height/3);
                // The fill runs diagonally from the series color at alpha 80 to the solid color.
                Brush gradeFillBrush = new LinearGradientBrush(
                    bar_sh_r,
                    strcolortrans,
                    strcolor,                     
                    LinearGradientMode.ForwardDiagonal
                    );
                g2.FillRectangle(gradeFillBrush, bar_sh_r);
                Bitmap image = new Bitmap(mage_width, mage_height);
                // image refers to bitmap_2 itself, so each row's tint is written into that shared
                // bitmap. The alpha tests below read only alpha, which the tinting never changes,
                // so each row still receives exactly its own color.
                image = bitmap_2;
                System.Drawing.Rectangle rectColor = new System.Drawing.Rectangle(0, 0, image.Width, image.Height);
                System.Drawing.Imaging.BitmapData bmpData_c = image.LockBits(rectColor, System.Drawing.Imaging.ImageLockMode.ReadWrite, image.PixelFormat);
                ptr = bmpData_c.Scan0;
                //图像对应内存区域的总字节数，相当于行距x高度(byte)
                bytes = Math.Abs(bmpData_c.Stride) * image.Height;
                byte[] rgbValuescolor = new byte[bytes];
                System.Runtime.InteropServices.Marshal.Copy(ptr, rgbValuescolor, 0, bytes);
                int length = rgbValuescolor.Length;      
                System.Drawing.Imaging.BitmapData bmpData = bitmap_1.LockBits(rectColor, System.Drawing.Imaging.ImageLockMode.ReadOnly, bitmap_1.PixelFormat);
                ptr_1 = bmpData.Scan0;
                //图像对应内存区域的总字节数，相当于行距x高度(byte)
                bytes_1 = Math.Abs(bmpData.Stride) * bitmap_1.Height;
                byte[] rgbValues = new byte[bytes_1];
                System.Runtime.InteropServices.Marshal.Copy(ptr_1, rgbValues, 0, bytes_1);
                // Pixels are 4 bytes in B, G, R, A order. Where bitmap_1 is non-transparent, its
                // pixel is copied whole. Otherwise, where bitmap_2 has any alpha, its B, G and R
                // are replaced by the series color and its alpha is kept.
                for (int m1 = 0; m1 < length; m1 += 4)
                {
                    if (rgbValues[m1 + 3] != 0)
                    {
                        rgbValuescolor[m1] = rgbValues[m1];
                        rgbValuescolor[m1 + 1] = rgbValues[m1 + 1];
                        rgbValuescolor[m1 + 2] = rgbValues[m1 + 2];
                        rgbValuescolor[m1 + 3] = rgbValues[m1 + 3];
                    }
                    else if (rgbValuescolor[m1 + 3] != 0)
                    {
                        rgbValuescolor[m1] = pcolor[i].B;
                        rgbValuescolor[m1 + 1] = pcolor[i].G;
                        rgbValuescolor[m1 + 2] = pcolor[i].R;                        
                    }
                }                
                // The tinted bytes are written back before both locks are released, and both
                // unlocks must run before the image is drawn.
                System.Runtime.InteropServices.Marshal.Copy(rgbValuescolor, 0, ptr, bytes);
                image.UnlockBits(bmpData_c);
                bitmap_1.UnlockBits(bmpData);
                g2.SmoothingMode = SmoothingMode.HighQuality;
                g2.InterpolationMode = InterpolationMode.HighQualityBicubic;

                // The icon is placed 5 pixels past the bar's end, scaled to the row height with
                // its aspect ratio kept, at the top of the row.
                g2.DrawImage(image, 
                    new System.Drawing.Rectangle(k + imedge_width + 5, y0 + j * (picbar_height + lay_width), mage_width * picbar_height / mage_height, picbar_height), 
                    new System.Drawing.Rectangle(0, 0, mage_width, mage_height),
                           GraphicsUnit.Pixel);
                //重新定位
                sizestr = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, label_type);
                // The category name is right-aligned arrsum to the left of the bars, with its
                // bottom on the row's bottom edge.
                PointF labelxy_1 = new PointF(k - arrsum - sizestr.Width, (int)(y0 + j * (picbar_height + lay_width) + picbar_height - sizestr.Height));

                g2.DrawString(label_type,
                txtLabelFont.Font,
                new System.Drawing.SolidBrush(clrLabelFont.Color), labelxy_1);
                // The value label sits 5 pixels above the bar's top. Positions 0, 1 and 2 align it
                // to the bar's start, centre and end. Any other index draws no value.
                if(cmbLabelPosition.SelectedIndex == 0)
                {
                    sizestr = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, label_num);
                    PointF labelxy_2 = new PointF(x0, (int)(y0 + j * (picbar_height + lay_width) + 2*picbar_height / 3 - 5 - sizestr.Height));

                    g2.DrawString(label_num,
                    txtLabelFont.Font,
                    new System.Drawing.SolidBrush(clrLabelFont.Color), labelxy_2);
                }
                else if (cmbLabelPosition.SelectedIndex == 1)
                {
                    sizestr = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, label_num);
                    PointF labelxy_2 = new PointF(x0 + (imedge_width - sizestr.Width) / 2 , (int)(y0 + j * (picbar_height + lay_width) + 2 * picbar_height / 3 - 5 - sizestr.Height));

                    g2.DrawString(label_num,
                    txtLabelFont.Font,
                    new System.Drawing.SolidBrush(clrLabelFont.Color), labelxy_2);
                }
                else if(cmbLabelPosition.SelectedIndex == 2)
                {
                    sizestr = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic,label_num);
                    PointF labelxy_2 = new PointF(x0 + imedge_width - sizestr.Width, (int)(y0 + j * (picbar_height + lay_width) + 2 * picbar_height / 3 - 5 - sizestr.Height));

                    g2.DrawString(label_num,
                    txtLabelFont.Font,
                    new System.Drawing.SolidBrush(clrLabelFont.Color), labelxy_2);
                }
            }
            Point point1 = new Point(), point2 = new Point(), point3 = new Point();
            Rectangle drawrange = MyFunction.GetDrawRange(bitmap, clrBack.Color);
            point2.X = drawrange.Left;
            point2.Y = drawrange.Top;
            point3.X = drawrange.Right;
            point3.Y = drawrange.Bottom;
            // Without blReg, the watermark is centred in the extent, with a font size of one
            // twentieth of the extent's width. It is drawn after the extent was taken, so it does
            // not enlarge the crop.
            if (!blReg)
            {
                Font drawFont = new Font("宋体", (point3.X - point2.X) / 20);

                sizestr = g2.MeasureString("本图由不凡统计图制作", drawFont);
                g2.DrawString("本图由不凡统计图制作", drawFont,
                        new System.Drawing.SolidBrush(Color.FromArgb(150, Color.Black)), new Point((point2.X + point3.X )/ 2 - (int)sizestr.Width / 2, (point2.Y + point3.Y )/ 2));
            }
            // The title placement cases match the pie chart: above the extent for indexes 0 to 2,
            // below it for 3 to 5.
            if(chkTitleVisible.Checked)
            {
                switch (cmbTitlePosition.SelectedIndex)
                {
                    case 0:
                        //左上
                        point1.X = drawrange.Left;
                        point1.Y = drawrange.Top - kCenter - (int)titlesizestr.Height;
                        point2.Y = drawrange.Top - kCenter - (int)titlesizestr.Height;
                        break;
                    case 1:
                        //上
                        point1.X = drawrange.Left + (drawrange.Width - (int)titlesizestr.Width) / 2;
                        point1.Y = drawrange.Top - kCenter - (int)titlesizestr.Height;
                        point2.Y = drawrange.Top - kCenter - (int)titlesizestr.Height;
                        break;
                    case 2:
                        //右上
                        point1.X = drawrange.Right - (int)titlesizestr.Width;
                        point1.Y = drawrange.Top - kCenter - (int)titlesizestr.Height;
                        point2.Y = drawrange.Top - kCenter - (int)titlesizestr.Height;
                        break;
                    case 3:
                        //左下                   
                        point1.X = drawrange.Left;
                        point1.Y = drawrange.Bottom + kCenter;
                        point3.Y = drawrange.Bottom + kCenter + (int)titlesizestr.Height;
                        break;
                    case 4:
                        //下
                        point1.X = drawrange.Left + (drawrange.Width - (int)titlesizestr.Width) / 2;
                        point1.Y = drawrange.Bottom + kCenter;
                        point3.Y = drawrange.Bottom + kCenter + (int)titlesizestr.Height;
                        break;
                    case 5:
                        //右下
                        point1.X = drawrange.Right - (int)titlesizestr.Width;
                        point1.Y = drawrange.Bottom + kCenter;
                        point3.Y = drawrange.Bottom + kCenter + (int)titlesizestr.Height;
                        break;
                }
            }
           
            // Margins are added on every side of the crop, as in the pie chart.
            point2.X = point2.X - m;
            point2.Y = point2.Y - l;
            point3.X = point3.X + m;
            point3.Y = point3.Y + l;
            picChart.Width = (point3.X - point2.X);
            picChart.Height = (point3.Y - point2.Y);
            if (chkTitleVisible.Checked)
            {
                g2.DrawString(title, this.txtTitleFont.Font, new System.Drawing.SolidBrush(FontColor), point1);
            }
            // The bitmap is cropped to the extent plus the title and margins.
            picChart.Image = AcquireRectangleImage( bitmap, new Rectangle(point2.X , point2.Y , picChart.Width, picChart.Height));
        } 

    }
   
    
}
