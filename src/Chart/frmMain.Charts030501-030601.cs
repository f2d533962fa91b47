/*
 * Two chart renderers for the form, each reading the rows of gridView1 whose gridColumn0 is
 * non-empty (label in gridColumn0, value in gridColumn1) and drawing them into a bitmap that ends
 * up as picChart.Image. drawchart030501 draws one pin-shaped gauge per row on an oversized canvas,
 * whose fill height follows the value's share of the maximum. It then redraws that canvas scaled
 * by a percentage, adds labels, an optional watermark and the title, and crops to the drawn area
 * plus margins. drawchart030601 first computes the final size and sizes picChart, then draws one
 * recolored, resized copy of a resource image per row side by side.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Management;
using System.Linq;




namespace Chart
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Draws onto bmp at full size, copies it scaled into madcopy, then adds labels, watermark
        /// and title on madcopy so they are not scaled. Finally it crops madcopy to the detected
        /// drawing range plus margins.
        /// </summary>
        private void drawchart030501()
        {
            int i, j, topMargin, leftMargin, w1, w2, l, w3, r, l1, l3, rw, rh;
            Point pnt = new Point(); Point p1 = new Point(); Point p2 = new Point();
            int deltaLeft = 0;
            //根据数据源重新绘制
            topMargin = Convert.ToInt32(txtTopMargin.Text);
            leftMargin = Convert.ToInt32(txtLeftMargin.Text);
            w1 = 95;//外半径
            w2 = 87;// 内半径
            // Percentage scale from the TextA1 editor; 100 keeps the gauge drawing at full size
            // when it is copied into madcopy.
            w3 = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            Color titleColor = clrFontTitle.Color;
            deltaLeft = Convert.ToInt32(txtTitleSpace.Text);
             Convert.ToInt32(txtLabelSpace.Text);
            // Image drawn above the baseline of every gauge; its width and height feed both the
            // layout (l1) and each DrawImage call.
            Bitmap bmp0 = new Bitmap(@"../../Resources/030501.png");
            int w = bmp0.Width;
            int h = bmp0.Height;
            Graphics g = this.CreateGraphics();
            // Height of one label line in the label font; label rows are offset from top2 in
            // multiples of it.
            SizeF cFont = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            float th = cFont.Height;


            string[] values = new string[gridView1.RowCount];
            double[] data = new double[gridView1.RowCount];

            j = 0;
            // Only rows with a non-empty gridColumn0 are kept, packed to the front of the arrays;
            // j counts them and becomes r, so array entries from r onward stay null or 0.
            for (i = 0; i < gridView1.RowCount; i++)
            {
                if (!string.IsNullOrEmpty((gridView1.GetRowCellValue(i, "gridColumn0")).ToString()))
                {
                    values[j] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
                    data[j] = Convert.ToDouble(gridView1.GetRowCellValue(i, "gridColumn1"));
                    j++;
                }
            }
            r = j;
            string sTitle = txtTitle.Text;
            SizeF sizeToDraw = g.MeasureString(sTitle, txtTitleFont.Font);
            // Baseline y: resource image height, title spacing, title height and 80 px of extra
            // room.
            l1 = h + deltaLeft + (int)sizeToDraw.Height + 80;//基线位置非统计图上方位置
            // Centre y of every gauge circle: 2.5 * 95 = 237.5, truncated to 237 below the
            // baseline.
            l3 = l1 + (int)(2.5 * w1);//最大扇形基线位置
            // Height of the gray band, 10 + (int)427.5 = 437.
            int lblText = 10 + (int)(4.5 * w1);

            // Each row gets a 220 px slot plus 120 px spare and both side margins; e.g. r = 3 and
            // leftMargin = 20 give 660 + 120 + 40 = 820.
            rw = r * 220 + 120 + 2 * leftMargin;
            rh = l1 + lblText + 2 * topMargin;
            Bitmap bmp = new Bitmap(rw, rh); //统计图原始图像
            Graphics g1 = Graphics.FromImage(bmp);
            g1.Clear(clrBack.Color);
            g1.SmoothingMode = SmoothingMode.AntiAlias;

            
                                             //画圆弧   
            GraphicsPath gpath = new GraphicsPath();
            StringFormat stringFormat = StringFormat.GenericTypographic;

            // A 10 px beige strip at the baseline, then the gray band below it, both spanning the
            // width inside the side margins.
            Rectangle gRec = new Rectangle(leftMargin, l1, rw - 2 * leftMargin, 10);
            g1.FillRectangle(new SolidBrush(Color.Beige), gRec);
            gRec = new Rectangle(leftMargin, l1 + 10, rw - 2 * leftMargin, lblText);
            g1.FillRectangle(new SolidBrush(Color.Gray), gRec);

  //绘制扇形图和色条
            for (i = 0; i < r; i++)
            {
                // Fill height relative to the largest value; the inner shape is 3 * 87 = 261 px
                // tall, so the maximum fills it completely and half the maximum gives 130.5.
                double h1 = w2 * 3 * (data[i] / data.Max());
                // Horizontal centre of gauge i; the same formula, scaled, places its labels later.
                l = leftMargin + 100 + i * 220 + w1;
                // The resource image sits with its bottom on the baseline, shifted 37 px further
                // left than the circle's left edge.
                g1.DrawImage(bmp0, new Rectangle(l - w1 - 37, l1 - h, w, h), new Rectangle(0, 0, w, h), GraphicsUnit.Pixel);

                gpath.Reset();
                  //扇形
                PointF point1 = new PointF(); PointF point2 = new PointF(); PointF point3 = new PointF();
                point3.X = l;
                point3.Y = l3 - 2 * w1;
                // point1 lies on the circle at 150 degrees (upper left) and point2 at 30 degrees
                // (upper right); y is subtracted because screen y grows downward.
                point1.X = l +   (float)(w1 * Math.Cos(150 * (Math.PI / 180)));
                point1.Y = l3  -  (float)(w1 * Math.Sin(150 * (Math.PI / 180)));
                point2.X = l   +  (float)(w1 * Math.Cos((180 - 150) * (Math.PI / 180)));
                point2.Y = l3  -  (float)(w1 * Math.Sin((180 - 150) * (Math.PI / 180)));
                gRec = new Rectangle(l - w1, l3 - w1, 2 * w1, 2 * w1);
                // GDI+ measures angles clockwise, so starting at -30 (upper right) and sweeping
                // 240 degrees runs around the bottom and ends at point1. The two lines then go up
                // to the apex 2 * w1 above the centre and back to point2, the arc's start, giving
                // a pin shape.
                gpath.AddArc(gRec, -30, 240);
                gpath.AddLine(point1, point3);
                gpath.AddLine(point3, point2);
                g1.FillPath(new SolidBrush(Color.White), gpath);
                g1.DrawPath(new Pen(Color.White), gpath);
                //数据比例图形

                gpath.Reset();
                // The same pin shape with the inner radius, spanning from l3 + 87 down to the apex
                // at l3 - 174.
                point3.X = l;
                point3.Y = l3 - 2 * w2;
                point1.X = l + (float)(w2 * Math.Cos(150 * (Math.PI / 180)));
                point1.Y = l3       - (float)(w2 * Math.Sin(150 * (Math.PI / 180)));
                point2.X = l + (float)(w2 * Math.Cos((180 - 150) * (Math.PI / 180)));
                point2.Y = l3      - (float)(w2 * Math.Sin((180 - 150) * (Math.PI / 180)));
                gRec = new Rectangle(l - w2, l3 - w2, 2 * w2, 2 * w2);
                gpath.AddArc(gRec, -30, 240);
                gpath.AddLine(point1, point3);
                gpath.AddLine(point3, point2);
                g1.DrawPath(new Pen(Color.White), gpath);
                gpath.CloseFigure();
                // The region of the inner shape is clipped to a band rising h1 pixels from the
                // inner bottom (l3 + w2), so the black fill grows upward from the bottom in
                // proportion to the value. The band's 200 px width from l - w1 covers the whole
                // shape.
                Region rg = new Region(gpath);
                gRec = new Rectangle(l - w1, l3 + w2 - (int)h1, 200, (int)h1 + 1);
                rg.Intersect(gRec);
                g1.FillRegion(Brushes.Black, rg);
                g1.DrawPath(new Pen(Color.White), gpath);
                //绘制色条
                g1.DrawLine(new Pen(Color.White, 8), new Point(l, l1), new Point(l, l3 - 2 * w2));
                g1.DrawLine(new Pen(Color.Black, 2), new Point(l, l1), new Point(l, l3 + w2 - 1));
            }

            //复制自己  以至于只为了让下面的内容后绘制  
            Bitmap madcopy = new Bitmap(bmp.Width, bmp.Height);
            Graphics g2 = Graphics.FromImage(madcopy);  //创建绘图底层对象区域
            g2.Clear(clrBack.Color);
            g2.SmoothingMode = SmoothingMode.AntiAlias;

            // Offsets that centre the scaled copy; e.g. a width of 820 at w3 = 80 gives (820 -
            // 656) / 2 = 82.
            int top11 = (bmp.Height - madcopy.Height * w3 / 100) / 2;
            int left11 = (bmp.Width - madcopy.Width * w3 / 100) / 2;
            // Label anchor y: the scaled position of l1 + 4 * w1 (380 px below the baseline) plus
            // the top offset.
            int top2 = top11 + (l1 + (int)(w1 * 4)) * w3 / 100;
            g2.DrawImage(bmp, new Rectangle(left11, top11, madcopy.Width * w3 / 100, madcopy.Height * w3 / 100),
                new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);

            //等比例缩放标签
            for (i = 0; i < r; i++)
            {
                string sLable = values[i], sData;
                // Percent mode shows the ratio to the largest value, e.g. 45 of a maximum 90
                // prints "50%"; otherwise the raw number is shown.
                if (chkLabelPercent.Checked) sData = (data[i] / data.Max()).ToString("0%"); else sData = data[i].ToString();

                l = left11 + (leftMargin + 100 + i * 220 + w1) * w3 / 100;
                cFont = GetTextBounds(txtLabelFont.Font, stringFormat, sLable);
                // Label name goes 1.4 line heights above top2 and the value at top2, both centred
                // on the gauge's scaled centre.
                PointF pnt0 = new Point((int)(l - cFont.Width / 2), top2 - (int)(1.4 * th));
                g2.DrawString(sLable, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pnt0);
                cFont = GetTextBounds(txtLabelFont.Font, stringFormat, sData);
                pnt0 = new Point((int)(l - cFont.Width / 2), (int)(top2));
                g2.DrawString(sData, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pnt0);

            }
            // 截掉白边
            Rectangle rImage = MyFunction.GetDrawRange(madcopy, clrBack.Color);
            p1.X = rImage.Left; p1.Y = rImage.Top;
            p2.X = rImage.Right; p2.Y = rImage.Bottom;


            //生成水印
            if (blReg == false) { Font myFont = new Font("宋体", (p2.X - p1.X) / 20);
                cFont = g2.MeasureString("本图由不凡统计图制作", myFont);
                g2.DrawString("本图由不凡统计图制作", myFont, new SolidBrush(Color.FromArgb(150, Color.Yellow)),
                    new Point((p1.X + p2.X) / 2 - (int)cFont.Width / 2, (p1.Y + p2.Y) / 2));
            }
            // Indexes 0–2 put the title above the range (left, centre, right) and raise p1.Y to
            // include it; indexes 3–5 put it below and lower p2.Y. Any other index leaves pnt at
            // the origin and the range unchanged.
            if (chkTitleVisible.Checked)
            {
                switch (cmbTitlePosition.SelectedIndex)
                {
                    case 0:
                        pnt.X = rImage.Left; pnt.Y = rImage.Top - deltaLeft - (int)sizeToDraw.Height;
                        p1.Y = rImage.Top - deltaLeft - (int)sizeToDraw.Height;
                        break;
                    case 1:
                        pnt.X = rImage.Left + (rImage.Width - (int)sizeToDraw.Width) / 2;
                        pnt.Y = rImage.Top - deltaLeft - (int)sizeToDraw.Height;
                        p1.Y = rImage.Top - deltaLeft - (int)sizeToDraw.Height;
                        break;
                    case 2:
                        pnt.X = rImage.Right - (int)sizeToDraw.Width;
                        pnt.Y = rImage.Top - deltaLeft - (int)sizeToDraw.Height;
                        p1.Y = rImage.Top - deltaLeft - (int)sizeToDraw.Height;
                        break;
                    case 3:
                        pnt.X = rImage.Left; pnt.Y = rImage.Bottom + deltaLeft;
                        p2.Y = rImage.Bottom + deltaLeft + (int)sizeToDraw.Height;
                        break;
                    case 4:
                        pnt.X = rImage.Left + (rImage.Width - (int)sizeToDraw.Width) / 2;
                        pnt.Y = rImage.Bottom + deltaLeft;
                        p2.Y = rImage.Bottom + deltaLeft + (int)sizeToDraw.Height;
                        break;
                    case 5:
                        pnt.X = rImage.Right - (int)sizeToDraw.Width; pnt.Y = rImage.Bottom + deltaLeft;
                        p2.Y = rImage.Bottom + deltaLeft + (int)sizeToDraw.Height;
                        break;
                }
            }
            //按图表边沿截取
            p1.X = p1.X - leftMargin; p1.Y = p1.Y - topMargin;
            p2.X = p2.X + leftMargin; p2.Y = p2.Y + topMargin;
            picChart.Width = p2.X - p1.X;//矩形宽度 
            picChart.Height = p2.Y - p1.Y;//矩形高度
            // The title is drawn onto madcopy after the crop rectangle is fixed, at the position
            // chosen in the switch.
            if (chkTitleVisible.Checked) g2.DrawString(sTitle, txtTitleFont.Font, new SolidBrush(titleColor), pnt);


            // The crop rectangle's size equals the new picChart size, so the image fills the box.
            picChart.Image = AcquireRectangleImage(madcopy, new Rectangle(p1.X, p1.Y, picChart.Width, picChart.Height));
        }

        /// <summary>
        /// Sizes are computed first and picChart is resized before drawing, because the canvas is
        /// created from picChart's client size.
        /// </summary>
        private void drawchart030601()
        {
            int i, j, topMargin, leftMargin, yWidth, w2, r;

            int x = 0, w = 0, h = 0, y = 0, deltaLeft = 0;
            int ww = 0;
            PointF pnt = new PointF(); Point p1 = new Point();
            //根据数据源重新绘制
            topMargin = Convert.ToInt32(txtTopMargin.Text);//上边距
            leftMargin = Convert.ToInt32(txtLeftMargin.Text);//左边距
            x = leftMargin;
            // Height of a bar for the maximum value; ww keeps the resource image's aspect, e.g. a
            // 40×100 image with yWidth 200 gives ww = 80.
            yWidth = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);//直方图高度
            w2 = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);// 直方条间距
            Color titleColor = clrFontTitle.Color;
            deltaLeft = Convert.ToInt32(txtTitleSpace.Text);//标题和下面的图的间距
            int i2 = Convert.ToInt32(txtLabelSpace.Text); //标签和上面的图之间的间距
            Bitmap bmp0 = new Bitmap(@"../../Resources/030602.png");
            int w4 = bmp0.Width;
            int h4 = bmp0.Height;
            ww = yWidth * w4 / h4;

            Graphics g = this.CreateGraphics();
            SizeF cFont = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            float th = cFont.Height;


            string[] labels = new string[gridView1.RowCount];
            float[] data = new float[gridView1.RowCount];
            Color[] colors = new Color[gridView1.RowCount];

            j = 0;
            for (i = 0; i < gridView1.RowCount; i++)
            {
                if (!string.IsNullOrEmpty((gridView1.GetRowCellValue(i, "gridColumn0")).ToString()))
                {
                    labels[j] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
                    data[j] = Convert.ToSingle(gridView1.GetRowCellValue(i, "gridColumn1"));
                    // Each row's bar color is parsed from gridColumn2 as an HTML color string.
                    colors[j] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2")));
                    j++;
                }
            }
            r = j;
            // Total width is the sum of every scaled bar width plus the gaps; e.g. values 100 and
            // 25 with ww = 80 give 80 + 40 + w2.
            for (i = 0; i < r; i++)
            {
                w += (int)(ww * Math.Sqrt(data[i] / data.Max()));
            }
            w += (r - 1) * w2;
            // Chart height: the full bar height, two label lines (1 + 1.4 line heights) and the
            // label spacing.
            h = yWidth + (int)(2.4 * th) + i2; //统计图总高度

            string sTitle = txtTitle.Text;
            SizeF sizeToDraw = g.MeasureString(sTitle, txtTitleFont.Font);

            // Top positions place the title at topMargin and start the chart (p1.Y) below it.
            // Bottom positions start the chart at topMargin and place the title below the chart
            // height h.
            if (chkTitleVisible.Checked)
            {
                switch (cmbTitlePosition.SelectedIndex)
                {
                    case 0: //上左
                        y = topMargin;
                        x = leftMargin;
                        p1.Y = y + deltaLeft + (int)sizeToDraw.Height;
                        break;
                    case 1: //上中央
                        y = topMargin;
                        x = leftMargin + (w - (int)sizeToDraw.Width) / 2;
                        p1.Y = y + deltaLeft + (int)sizeToDraw.Height;
                        break;
                    case 2: //上右
                        y = topMargin;
                        x = leftMargin + (w - (int)sizeToDraw.Width); ;
                        p1.Y = y + deltaLeft + (int)sizeToDraw.Height;
                        break;
                    case 3://下左
                        p1.Y = topMargin;
                        y = p1.Y + h + deltaLeft;
                        x = leftMargin;
                        break;
                    case 4://下中央
                        p1.Y = topMargin;
                        y = p1.Y + h + deltaLeft;
                        x = leftMargin + (w - (int)sizeToDraw.Width) / 2;
                        break;
                    case 5://下右
                        p1.Y = topMargin;
                        y = p1.Y + h + deltaLeft;
                        x = leftMargin + (w - (int)sizeToDraw.Width);
                        break;
                }
                picChart.Width = 2 * leftMargin + w;//矩形宽度 
                picChart.Height = 2 * topMargin + h + (int)sizeToDraw.Height + deltaLeft;
            }
            else
            {
                p1.Y = topMargin;
                picChart.Width = 2 * leftMargin + w;//矩形宽度 
                picChart.Height = 2 * topMargin + h;//统计图总高度
            }


            // Created after picChart is resized, so the canvas already includes margins and title
            // space.
            Bitmap bmp = new Bitmap(picChart.ClientSize.Width, picChart.ClientSize.Height); //统计图
            Graphics g1 = Graphics.FromImage(bmp);  //创建绘图底层对象区域
            g1.Clear(clrBack.Color);
            g1.SmoothingMode = SmoothingMode.AntiAlias;
            if (chkTitleVisible.Checked)
            {
                RectangleF recf = new RectangleF(x, y, sizeToDraw.Width, sizeToDraw.Height);
                g1.DrawString(sTitle, txtTitleFont.Font, new SolidBrush(titleColor), recf);
            }

            StringFormat stringFormat = StringFormat.GenericTypographic;

            int x1 = leftMargin;//起始位置

            for (i = 0; i < r; i++)
            {
                string sLable = labels[i], sData;
                if (chkLabelPercent.Checked) sData = (data[i] / data.Max()).ToString("0%"); else sData = data[i].ToString();
                // 读取统计图直方图并替换颜色
                Rectangle rect = new Rectangle(0, 0, bmp0.Width, bmp0.Height);
                // bmp0 is locked and edited in place for every row, so each pass overwrites the
                // previous row's color before drawing.
                System.Drawing.Imaging.BitmapData bmpData = bmp0.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite,
                                                       bmp0.PixelFormat);
                IntPtr ptr = bmpData.Scan0;
                int bytes = Math.Abs(bmpData.Stride) * bmp0.Height;
                byte[] rgbValues = new byte[bytes];
                System.Runtime.InteropServices.Marshal.Copy(ptr, rgbValues, 0, bytes);
                //这个for循环比较费时
                for (int i1 = 0; i1 < rgbValues.Length; i1 += 4)
                {
                    if (rgbValues[i1 + 3] != 0)
                    {
                        rgbValues[i1] = colors[i].B;//B
                        rgbValues[i1 + 1] = colors[i].G;//G 
                        rgbValues[i1 + 2] = colors[i].R;//R
                    }
                }
                System.Runtime.InteropServices.Marshal.Copy(rgbValues, 0, ptr, bytes);
                bmp0.UnlockBits(bmpData);
                // Both width and height scale by the square root of the value's share, so the
                // drawn area is proportional to the value. E.g. 25 of a maximum 100 gives 0.5 and
                // a 40×100 bar from ww 80 and yWidth 200.
                double lambda = Math.Sqrt(data[i] / data.Max());
                //绘制图形
                if (cmbLabelPosition.SelectedIndex == 0)
                {
                    // Adding (1 - lambda) * yWidth aligns every bar's bottom with the full-height
                    // bar's bottom.
                    Rectangle tRec =
                        new Rectangle(x1, (int)(p1.Y + 2.4 * th + i2 + (1 - lambda) * yWidth),
                        (int)(ww * lambda), (int)(yWidth * lambda));
                    g1.DrawImage(bmp0, tRec, new Rectangle(0, 0, w4, h4), GraphicsUnit.Pixel);

                    cFont = GetTextBounds(txtLabelFont.Font, stringFormat, sLable);
                    // Text is centred over the bar's own scaled width, not the full width ww.
                    pnt = new PointF((int)(x1 + (ww * lambda - cFont.Width) / 2), p1.Y);
                    g1.DrawString(sLable, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pnt);
                    cFont = GetTextBounds(txtLabelFont.Font, stringFormat, sData);
                    pnt = new PointF((int)(x1 + (ww * lambda - cFont.Width) / 2), (int)(p1.Y + 1.4 * th));
                    g1.DrawString(sData, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pnt);
                }
                else if (cmbLabelPosition.SelectedIndex == 1)
                {
                    Rectangle tRec = new Rectangle(x1, (int)(p1.Y + (1 - lambda) * yWidth),
                        (int)(ww * lambda), (int)(yWidth * lambda));
                    g1.DrawImage(bmp0, tRec, new Rectangle(0, 0, w4, h4), GraphicsUnit.Pixel);

                    cFont = GetTextBounds(txtLabelFont.Font, stringFormat, sLable);
                    pnt = new PointF((int)(x1 + (ww * lambda - cFont.Width) / 2), p1.Y + yWidth + i2);
                    g1.DrawString(sLable, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pnt);
                    cFont = GetTextBounds(txtLabelFont.Font, stringFormat, sData);
                    pnt = new PointF((int)(x1 + (ww * lambda - cFont.Width) / 2), p1.Y + yWidth + i2 + (int)(1.4 * th));
                    g1.DrawString(sData, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pnt);
                }

                // The next bar starts after this bar's truncated width plus the gap, matching how
                // w was summed.
                x1 = x1 + (int)(ww * lambda) + w2; //下一条直方条的左边位置

            }
            // The bitmap already has picChart's client size, so it is shown without cropping.
            picChart.Image = bmp;
        }

    }
}
