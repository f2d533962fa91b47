using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Chart
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Draws the pie. TextA1 is the radius, TextA2 the starting angle in degrees, TextA3 the
        /// total sweep shared by all slices, TextA4 the width of the separator lines drawn from the
        /// centre, and CheckA1 requests descending order.
        /// </summary>
        private void drawchart020301()
        {
            int i, n, m, ht, hm, hb, w, w2, space, size;
            int leftMargin;
            int max = 0;
            Point aa = new Point();
            Point a1 = new Point();
            Point a3 = new Point();
            int titlespace = 0;
            bool desc;
            int isothreshold;
            int direction;
            int labelSpace = 0;


            hb = Convert.ToInt32(txtTopMargin.Text);
            leftMargin = Convert.ToInt32(txtLeftMargin.Text);
            size =
                Convert.ToInt32(((TextEdit) (tabNavigationPage1.Controls.Find("TextA1", true))[0]).Text);
            space =
                Convert.ToInt32(((TextEdit) (tabNavigationPage1.Controls.Find("TextA2", true))[0]).Text);
            // The total sweep is reduced modulo 360 and 0 then becomes 360, so 360 or 720 give a
            // full circle and 400 gives 40 degrees; a negative entry keeps its sign because the C#
            // remainder follows the dividend.
            isothreshold =
                Convert.ToInt32(((TextEdit) (tabNavigationPage1.Controls.Find("TextA3", true))[0]).Text)%360;
            direction =
                Convert.ToInt32(((TextEdit) (tabNavigationPage1.Controls.Find("TextA4", true))[0]).Text);

            desc =
                ((CheckEdit) (tabNavigationPage1.Controls.Find("CheckA1", true))[0])
                    .Checked;
            if (isothreshold == 0)
            {
                isothreshold = 360;
            }

            Color fc = clrFontTitle.Color;

            titlespace = Convert.ToInt32(txtTitleSpace.Text);
            labelSpace = Convert.ToInt32(txtLabelSpace.Text);

            Graphics g = CreateGraphics();
            SizeF size1 = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            float units1 = size1.Height;

            //读入数据
            string[] strs = new string[gridView1.RowCount];
            string[] strs2 = new string[gridView1.RowCount];
            double[] values = new double[gridView1.RowCount];
            System.Drawing.Color[] cols = new Color[gridView1.RowCount];
            n = 0;
            double total = 0;
            max = 0;
            for (i = 0; i < gridView1.RowCount; i++)
            {
                // Rows whose name cell is empty are skipped, so n counts only the kept rows and
                // the arrays are filled from index 0 without gaps; slots from n onward stay
                // unused.
                if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {
                    strs[n] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
                    values[n] = Convert.ToDouble(gridView1.GetRowCellValue(i, "gridColumn1"));
                    // Colour cells are parsed as HTML colour text, such as "#FF0000" or a named
                    // colour.
                    cols[n] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2")));
                    total = total + values[n];
                    n++;
                }
            }
            m = n;

            if (desc)
            {
                // Exchange sort: for each i from the end down, any earlier entry smaller than
                // values[i] is swapped into i, leaving the smallest of 0..i at i, so the result is
                // descending and equal values keep their order. Names and colours are swapped with
                // their values so all three arrays stay aligned by index.
                for (i = m - 1; i > 0; i--)
                {
                    for (int j = 0; j < i; j++)
                    {
                        if (values[j] < values[i])
                        {
                            double tempvn = values[j];
                            values[j] = values[i];
                            values[i] = tempvn;
                            string tempsn = strs[j];
                            strs[j] = strs[i];
                            strs[i] = tempsn;
                            Color tempcn = cols[j];
                            cols[j] = cols[i];
                            cols[i] = tempcn;
                        }
                    }
                }
            }
            for (i = 0; i < m; i++)
            {
                // The value text is either the share of the total with one decimal (25 of 200
                // gives "12.5%") or the raw number. max ends as the pixel width of the widest
                // "value - name" string, measured with the form's Graphics.
                if (chkLabelPercent.Checked)
                {
                    strs2[i] = (values[i]/total).ToString("0.0%");
                }
                else
                {

                    strs2[i] = values[i].ToString();
                }
                w = (int) (g.MeasureString(strs2[i] + " - " + strs[i], txtLabelFont.Font).Width);
                if (w > max)
                {
                    max = w;
                }
            }

            //确定总宽度和高度
            var title = txtTitle.Text;
            var size2 = g.MeasureString(title, txtTitleFont.Font);

            // The bitmap is built around the centre (w2, hm). The half-width must hold the radius,
            // the widest label, its gap and the margin; the half-height also holds the top margin,
            // title height and title gap, so a title above or below still lands inside the bitmap.
            // Example: size 100, max 80, labelSpace 10, leftMargin 20 give w2 = 210 and a
            // 420-pixel-wide bitmap.
            w2 = size + max + labelSpace + leftMargin; //控制绘图范围水平半轴长度
            hm = size + max + labelSpace + hb + (int) (size2.Height) + titlespace;  //控制绘图范围纵向半轴长度

            int fw = 2*w2; //最终绘图范围的长度和高度
            ht = 2*hm;
            var b = new Bitmap(fw, ht);
            var g2 = Graphics.FromImage(b);
            g2.Clear(clrBack.Color);
            g2.SmoothingMode = SmoothingMode.AntiAlias;
            g2.InterpolationMode = InterpolationMode.HighQualityBicubic;
            GraphicsPath gp = new GraphicsPath();
            Pen pen;
            double sweepAngle;
            // Slices start at the TextA2 angle. GDI+ angles are degrees measured clockwise from
            // the positive x axis, because y grows downward.
            double angle = space;
            for (i = 0; i < m; i++)
            {
                var brush = new SolidBrush(cols[i]);
                pen = new Pen(Color.White, 3f);


                //计算每块对应的范围
                sweepAngle = isothreshold*values[i]/total;

                // Each slice gets its share of the total sweep. With sweep 360 and values 1 and 3,
                // the slices span 90 and 270 degrees.
                g2.FillPie(brush, new Rectangle(w2 - size, hm - size, 2*size, 2*size), (float) (angle),
                    (float) sweepAngle);
                SizeF sizetext = g2.MeasureString(strs2[i] + " - " + strs[i], txtLabelFont.Font);
                // Labels follow the slice's mid-angle ray. When that ray points left (negative
                // cosine), the canvas is rotated by mid-angle minus 180 so the text stays upright,
                // and "value - name" is drawn ending labelSpace before the rim. Otherwise the
                // rotation is the mid-angle itself and "name - value" starts labelSpace beyond the
                // rim. Either way the name is the part nearest the pie.
                if (Math.Cos(Math.PI*(angle + sweepAngle/2)/180) < 0)
                {
                    var matrix = g2.Transform;
                    matrix.RotateAt((float) ((angle + sweepAngle/2) - 180), new PointF(w2, hm));
                    g2.Transform = matrix;
                    g2.DrawString(strs2[i] + " - " + strs[i], txtLabelFont.Font, new SolidBrush(clrLabelFont.Color),
                        w2 - size - labelSpace - sizetext.Width,
                        hm - sizetext.Height/2);
                }
                else
                {
                    var matrix = g2.Transform;
                    matrix.RotateAt((float) (angle + sweepAngle/2), new PointF(w2, hm));
                    g2.Transform = matrix;
                    g2.DrawString(strs[i] + " - " + strs2[i], txtLabelFont.Font, new SolidBrush(clrLabelFont.Color),
                        w2 + size + labelSpace,
                        hm - sizetext.Height/2);
                }
                // Each rotation is built on the current g2.Transform, so without this reset the
                // rotations would pile up from slice to slice.
                g2.ResetTransform();
                angle = angle + sweepAngle;
            }

            // Separators use the background colour at alpha 240 and are TextA4 pixels wide, so
            // they read as gaps cut into the pie.
            pen = new Pen(Color.FromArgb(240, clrBack.Color), direction);
            angle = space;

            for (i = 0; i < m; i++)
            {
                sweepAngle = isothreshold*values[i]/total;
                // Point where this slice's closing edge meets the rim.
                float x2 = w2 + (float) (size*Math.Cos(Math.PI*(angle + sweepAngle)/180));
                float y2 = hm + (float) (size*Math.Sin(Math.PI*(angle + sweepAngle)/180));
                // The last slice's closing edge is drawn only for a full circle, where it
                // coincides with the first slice's start and splits first from last; on a partial
                // fan it would be the fan's outer edge. No line is drawn on the first slice's own
                // start edge.
                if (i < m - 1 || isothreshold == 360)
                {
                    g2.DrawLine(pen, new PointF(w2, hm), new PointF(x2, y2));
                }
                angle = angle + sweepAngle;
            }
            // When blReg is false, a fixed caption is drawn twice, half a radius above and below
            // the centre and horizontally centred, in the label colour at alpha 150; its font size
            // is size/15 by integer division.
            if (!blReg)
            {
                Font fontdes = new Font("宋体", size/15);
                var s = g2.MeasureString("本图由不凡统计图制作", fontdes);
                g2.DrawString("本图由不凡统计图制作", fontdes,
                    new SolidBrush(Color.FromArgb(150, clrLabelFont.Color)),
                    new Point(w2 - ((int) s.Width/2), hm - size/2));
                g2.DrawString("本图由不凡统计图制作", fontdes,
                    new SolidBrush(Color.FromArgb(150, clrLabelFont.Color)),
                    new Point(w2 - ((int) s.Width/2), hm + size/2));
            }

            // Content bounds come from MyFunction.GetDrawRange on the bitmap and background
            // colour. The title is not drawn yet, so the rectangle covers only the chart and
            // labels and is widened for the title below. a1 becomes the crop's top-left and a3 its
            // bottom-right.
            Rectangle rect = MyFunction.GetDrawRange(b, clrBack.Color);
            a1.X = rect.Left;
            a1.Y = rect.Top;
            a3.X = rect.Right;
            a3.Y = rect.Bottom;


            if (chkTitleVisible.Checked)
            {
                // Positions 0 to 2 put the title above the content at left, centre or right, and
                // move the crop top up by title height plus gap. Positions 3 to 5 put it below and
                // move the crop bottom down. Any other index leaves the title point at (0,0) and
                // the crop unchanged.
                switch (cmbTitlePosition.SelectedIndex)
                {
                    case 0:
                        aa.X = rect.Left;
                        aa.Y = rect.Top - titlespace - (int) size2.Height;
                        a1.Y = rect.Top - titlespace - (int) size2.Height;
                        break;
                    case 1:
                        aa.X = rect.Left + (rect.Width - (int) size2.Width)/2;
                        aa.Y = rect.Top - titlespace - (int) size2.Height;
                        a1.Y = rect.Top - titlespace - (int) size2.Height;
                        break;

                    case 2:
                        aa.X = rect.Right - (int) size2.Width;
                        aa.Y = rect.Top - titlespace - (int) size2.Height;
                        a1.Y = rect.Top - titlespace - (int) size2.Height;
                        break;

                    case 3:
                        aa.X = rect.Left;
                        aa.Y = rect.Bottom + titlespace;
                        a3.Y = rect.Bottom + titlespace + (int) size2.Height;
                        break;
                    case 4:
                        aa.X = rect.Left + (rect.Width - (int) size2.Width)/2;
                        aa.Y = rect.Bottom + titlespace;
                        a3.Y = rect.Bottom + titlespace + (int) size2.Height;
                        break;
                    case 5:
                        aa.X = rect.Right - (int) size2.Width;
                        aa.Y = rect.Bottom + titlespace;
                        a3.Y = rect.Bottom + titlespace + (int) size2.Height;
                        break;
                }
            }
            // Margins are added on each side, leftMargin horizontally and the top margin
            // vertically. picChart is resized to the crop, and the title is painted on the full
            // bitmap before AcquireRectangleImage receives it with the crop rectangle.
            a1.X = a1.X - leftMargin;
            a1.Y = a1.Y - hb;
            a3.X = a3.X + leftMargin;
            a3.Y = a3.Y + hb;
            picChart.Width = a3.X - a1.X;
            picChart.Height = a3.Y - a1.Y;
            if (chkTitleVisible.Checked)
            {
                g2.DrawString(title, txtTitleFont.Font, new SolidBrush(fc), aa);
            }
            picChart.Image = AcquireRectangleImage(b,
                new Rectangle(a1.X, a1.Y, picChart.Width, picChart.Height));
        }

        /// <summary>
        /// Draws the ring. TextA1 is used as the outer radius, TextA2 as the gap in degrees after
        /// each piece, and CheckA1 requests descending order; pieces start at angle 0 and always
        /// share the full 360 degrees.
        /// </summary>
        private void drawchart020302()//环形统计图
        {
            int i, n, m, ht, hm, hb, w, w2, space, size;
            int leftMargin;
            int max = 0;
            Point aa = new Point();
            Point a1 = new Point();
            Point a3 = new Point();
            int titlespace = 0;
            bool desc;
            int labelSpace = 0;


            hb = Convert.ToInt32(txtTopMargin.Text);
            leftMargin = Convert.ToInt32(txtLeftMargin.Text);

            size =
                Convert.ToInt32(((TextEdit) (tabNavigationPage1.Controls.Find("TextA1", true))[0]).Text);//轮廓线宽度
            space =
                Convert.ToInt32(((TextEdit) (tabNavigationPage1.Controls.Find("TextA2", true))[0]).Text);//两块间的空白


            desc =
                ((CheckEdit) (tabNavigationPage1.Controls.Find("CheckA1", true))[0])
                    .Checked;


            Color fc = clrFontTitle.Color;

            titlespace = Convert.ToInt32(txtTitleSpace.Text);
            labelSpace = Convert.ToInt32(txtLabelSpace.Text);

            Graphics g = CreateGraphics();
            SizeF size1 = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            float units1 = size1.Height;

            //读入数据
            string[] strs = new string[gridView1.RowCount];
            string[] strs2 = new string[gridView1.RowCount];
            double[] values = new double[gridView1.RowCount];
            System.Drawing.Color[] cols = new Color[gridView1.RowCount];
            n = 0;
            double total = 0;
            max = 0;
            for (i = 0; i < gridView1.RowCount; i++)
            {
                if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {
                    strs[n] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
                    values[n] = Convert.ToDouble(gridView1.GetRowCellValue(i, "gridColumn1"));
                    cols[n] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2")));
                    total = total + values[n];
                    n++;
                }
            }
            m = n;
            // Same descending exchange sort as the pie, moving names and colours with their
            // values.
            if (desc)
            {
                for (i = m - 1; i > 0; i--)
                {
                    for (int j = 0; j < i; j++)
                    {
                        if (values[j] < values[i])
                        {
                            double tempvn = values[j];
                            values[j] = values[i];
                            values[i] = tempvn;
                            string tempsn = strs[j];
                            strs[j] = strs[i];
                            strs[i] = tempsn;
                            Color tempcn = cols[j];
                            cols[j] = cols[i];
                            cols[i] = tempcn;
                        }
                    }
                }
            }

            // Label text and widest-label measurement repeat the pie's.
            for (i = 0; i < m; i++)
            {
                if (chkLabelPercent.Checked)
                {
                    strs2[i] = (values[i]/total).ToString("0.0%");
                }
                else
                {

                    strs2[i] = values[i].ToString();
                }
                w = (int) (g.MeasureString(strs2[i] + " - " + strs[i], txtLabelFont.Font).Width);
                if (w > max)
                {
                    max = w;
                }
            }

            //确定总宽度和高度
            var title = txtTitle.Text;
            var size2 = g.MeasureString(title, txtTitleFont.Font);

            w2 = size + max + labelSpace + leftMargin; //控制绘图范围水平半轴长度
            hm = size + max + labelSpace + hb + (int) (size2.Height) + titlespace;  //控制绘图范围纵向半轴长度
            // (x0, y0) is the centre shifted up and left by half a radius. Adding a point at
            // radius size/2 to it gives the top-left corner of a size-by-size square centred on
            // that point.
            int x0 = w2 - size/2;
            int y0 = hm - size/2;
            int fw = 2*w2; //最终绘图范围的长度和高度
            ht = 2*hm;
            var b = new Bitmap(fw, ht);
            var g2 = Graphics.FromImage(b);
            g2.Clear(clrBack.Color);
            g2.SmoothingMode = SmoothingMode.AntiAlias;
            GraphicsPath gp = new GraphicsPath();
            double angle = 0;
            for (i = 0; i < m; i++)
            {
                gp.Reset();
                var brush = new SolidBrush(cols[i]);

                // The gaps are taken out first and the remaining degrees are shared by value, so
                // the sweeps plus m gaps make exactly 360. Example: four equal values with space 5
                // give sweeps of 85 starting at 0, 90, 180 and 270.
                double sweepAngle = (360 - m*space)*values[i]/total;

                // (x1, y1) and (x2, y2) are corners of circles of radius size/2 centred halfway
                // along the start and end rays; each circle passes through the centre and through
                // its ray's rim point. size/2 uses integer division, so an odd radius loses half a
                // pixel.
                int x1 = x0 + (int) (size/2*Math.Cos(Math.PI*angle/180));
                int y1 = y0 + (int) (size/2*Math.Sin(Math.PI*angle/180));
                int x2 = x0 + (int) (size/2*Math.Cos(Math.PI*(angle + sweepAngle)/180));
                int y2 = y0 + (int) (size/2*Math.Sin(Math.PI*(angle + sweepAngle)/180));


                Rectangle v = new Rectangle((w2 - size), (hm - size), 2*size, 2*size);
                Rectangle v1 = new Rectangle(x1, y1, size, size);
                Rectangle v2 = new Rectangle(x2, y2, size, size);

                // The outline runs as a half circle from the centre out to the rim along the start
                // ray, then the outer arc across the sweep, then a reversed half circle from the
                // rim back to the centre along the end ray. Positive sweeps run clockwise on
                // screen, so both half circles bulge toward the counter-clockwise side of their
                // ray. The facing edges of neighbouring pieces are the same curve rotated by space
                // degrees.
                gp.AddArc(v1, (float) (angle + 180), 180);
                gp.AddArc(v, (float) angle, (float) sweepAngle); //一块
                gp.AddArc(v2, (float) (angle + sweepAngle), -180);

                g2.FillPath(brush, gp);

                SizeF sizetext = g2.MeasureString(strs2[i] + " - " + strs[i], txtLabelFont.Font);

                // Label position index 0 uses the pie's rotated labels; any other index draws
                // unrotated labels just outside the rim.
                if (cmbLabelPosition.SelectedIndex == 0)
                {
                    if (Math.Cos(Math.PI * (angle + sweepAngle / 2) / 180) < 0)
                    {
                        var matrix = g2.Transform;
                        matrix.RotateAt((float)((angle + sweepAngle / 2) - 180), new PointF(w2, hm));
                        g2.Transform = matrix;
                        g2.DrawString(strs2[i] + " - " + strs[i], txtLabelFont.Font, new SolidBrush(clrLabelFont.Color),
                            w2 - size - labelSpace - sizetext.Width,
                            hm - sizetext.Height / 2);
                    }
                    else
                    {
                        var matrix = g2.Transform;
                        matrix.RotateAt((float)(angle + sweepAngle / 2), new PointF(w2, hm));
                        g2.Transform = matrix;
                        g2.DrawString(strs[i] + " - " + strs2[i], txtLabelFont.Font, new SolidBrush(clrLabelFont.Color),
                            w2 + size + labelSpace,
                            hm - sizetext.Height / 2);
                    }
                }
                else
                {
                    PointF p = new PointF();
                    PointF p1 = new PointF();
                    // p is the rim point on the mid-angle ray, cut to whole pixels. Right of
                    // centre the label starts labelSpace beyond it; left of centre it ends
                    // labelSpace before it. At or above the centre (smaller y) it is raised by its
                    // height so its bottom meets the point; below, its top does. The width used is
                    // the one measured for "value - name".
                    p.X = (int)(w2 + size * Math.Cos(Math.PI * (angle + sweepAngle / 2) / 180));//矢量方向    
                    p.Y = (int)(hm + size * Math.Sin(Math.PI * (angle + sweepAngle / 2) / 180));

                    if (p.X >= w2)
                    {
                        p1.X = p.X + labelSpace;
                        if (p.Y <= hm)
                        {
                            p1.Y = p.Y - sizetext.Height;
                        }
                        else
                            p1.Y = p.Y;
                    }
                    else
                    {
                        p1.X = p.X - sizetext.Width - labelSpace;
                        if (p.Y <= hm)
                        {
                            p1.Y = p.Y - sizetext.Height;
                        }
                        else
                            p1.Y = p.Y;
                    }
                    g2.DrawString(strs[i] + " - " + strs2[i], txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), p1.X,
                        p1.Y);
                }

                // Has no effect for unrotated labels, but undoes the rotation of index-0 labels
                // before the next piece.
                g2.ResetTransform();
                // The next piece starts after this sweep plus one gap.
                angle = angle + sweepAngle + space;

            }


            if (!blReg)
            {
                Font fontdes = new Font("宋体", size/15);
                var s = g2.MeasureString("本图由不凡统计图制作", fontdes);
                g2.DrawString("本图由不凡统计图制作", fontdes,
                    new SolidBrush(Color.FromArgb(150, clrLabelFont.Color)),
                    new Point(w2 - ((int) s.Width/2), hm - size/2));
                g2.DrawString("本图由不凡统计图制作", fontdes,
                    new SolidBrush(Color.FromArgb(150, clrLabelFont.Color)),
                    new Point(w2 - ((int) s.Width/2), hm + size/2));
            }

            // Cropping works as in the pie, but here aa is the crop's top-left, a1 its
            // bottom-right and a3 the title origin.
            Rectangle rect = MyFunction.GetDrawRange(b, clrBack.Color);
            aa.X = rect.Left;
            aa.Y = rect.Top;
            a1.X = rect.Right;
            a1.Y = rect.Bottom;


            if (chkTitleVisible.Checked)
            {
                switch (cmbTitlePosition.SelectedIndex)
                {
                    case 0:
                        a3.X = rect.Left;
                        a3.Y = rect.Top - titlespace - (int) size2.Height;
                        aa.Y = rect.Top - titlespace - (int) size2.Height;
                        break;
                    case 1:
                        a3.X = rect.Left + (rect.Width - (int) size2.Width)/2;
                        a3.Y = rect.Top - titlespace - (int) size2.Height;
                        aa.Y = rect.Top - titlespace - (int) size2.Height;
                        break;

                    case 2:
                        a3.X = rect.Right - (int) size2.Width;
                        a3.Y = rect.Top - titlespace - (int) size2.Height;
                        aa.Y = rect.Top - titlespace - (int) size2.Height;
                        break;

                    case 3:
                        a3.X = rect.Left;
                        a3.Y = rect.Bottom + titlespace;
                        a1.Y = rect.Bottom + titlespace + (int) size2.Height;
                        break;
                    case 4:
                        a3.X = rect.Left + (rect.Width - (int) size2.Width)/2;
                        a3.Y = rect.Bottom + titlespace;
                        a1.Y = rect.Bottom + titlespace + (int) size2.Height;
                        break;
                    case 5:
                        a3.X = rect.Right - (int) size2.Width;
                        a3.Y = rect.Bottom + titlespace;
                        a1.Y = rect.Bottom + titlespace + (int) size2.Height;
                        break;
                }
            }
            // Margins, picture box sizing, title painting and cropping follow the pie's order.
            aa.X = aa.X - leftMargin;
            aa.Y = aa.Y - hb;
            a1.X = a1.X + leftMargin;
            a1.Y = a1.Y + hb;
            picChart.Width = a1.X - aa.X;
            picChart.Height = a1.Y - aa.Y;
            if (chkTitleVisible.Checked)
            {
                g2.DrawString(title, txtTitleFont.Font, new SolidBrush(fc), a3);
            }
            picChart.Image = AcquireRectangleImage(b,
                new Rectangle(aa.X, aa.Y, picChart.Width, picChart.Height));
        }
    }
}
