/*
 * Draws the main form's charts into picChart.Image. drawchart030105 and drawchart030301 read
 * sizes, margins, fonts and colours straight from the form's editors and rows from gridView1, then
 * paint with GDI+ onto an off-screen bitmap. Each value is scaled against the largest value read.
 * The 0302xx methods first fill the shared settings fields through the Get* calls, always in the
 * same order, then pass them to DrawChart and size picChart to the returned image. drawchart030203
 * also routes DrawChart's ShowProgress event to f_SetProgress, so pBar follows the drawing.
 */
using DevExpress.XtraEditors;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using DevExpress.XtraRichEdit.Helpers;
using System.Drawing.Drawing2D;
using Chart.Properties;
using System.IO;
using DevExpress.Utils.Drawing;
using System.Drawing.Imaging;

namespace Chart
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region
        /// <summary>
        /// 图表绘制：030105
        /// </summary>
        private void drawchart030105()
        {
            int W1;
            int w = 0;
            // AA1 is the vertical height of a full-value spike, AA2 the horizontal step between
            // spikes, AA3 the height the icon is scaled to, X the gap between title and chart, and
            // YS the gap between a label and its anchor point.
            int AA1, AA2, AA3, X, MarginUp, MarginLeft;
            int YS = 0;
            int HS;
            Color backColor;

            MarginUp = Convert.ToInt32(txtTopMargin.Text);
            MarginLeft = Convert.ToInt32(txtLeftMargin.Text);

            AA1 = Convert.ToInt32(((TextEdit)this.tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            AA2 = Convert.ToInt32(((TextEdit)this.tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
            AA3 = Convert.ToInt32(((TextEdit)this.tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text);
            Color colorTitle = clrFontTitle.Color;

            X = Convert.ToInt32(txtTitleSpace.Text);
            YS = Convert.ToInt32(txtLabelSpace.Text);

            // The path is relative to the process working directory, and the same Bitmap is reused
            // and recoloured for every item below.
            Bitmap image1 = new Bitmap("../../Resources/030105.png");
            int width1 = image1.Width;
            int height1 = image1.Height;
            // rate scales the icon so its height becomes AA3, and fn1W keeps the aspect ratio; for
            // a 100x200 icon with AA3=50, rate=0.25 and fn1W=25.
            double rate = AA3 * 1.0 / height1;
            int fn1W = (int)(rate * width1);

            Graphics controlGraph = this.CreateGraphics();
            SizeF txtybi = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            float Hjzw = txtybi.Height; //一个字符的高度


            //读取数据
            string[] aLabel = new string[gridView1.RowCount];
            float[] aValue = new float[gridView1.RowCount];
            Color[] aColor = new Color[gridView1.RowCount];

            // W1 counts only rows whose label cell is non-empty, so the arrays are filled from the
            // front and any unused tail keeps default values (null, 0, Color.Empty).
            W1 = 0;
            for (int h = 0; h < gridView1.RowCount; h++)
            {
                if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(h, "gridColumn0").ToString()))
                {
                    aLabel[W1] = Convert.ToString(gridView1.GetRowCellValue(h, "gridColumn0"));
                    aValue[W1] = Convert.ToSingle(gridView1.GetRowCellValue(h, "gridColumn1"));
                    // The colour cell is parsed as an HTML colour string such as "#FF0000" or a
                    // named colour.
                    aColor[W1] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(h, "gridColumn2")));
                    W1++;
                }
            }

            //图形整体大小关系求解
            HS = W1;

            string strTitle = txtTitle.Text;
            SizeF szTitle = controlGraph.MeasureString(strTitle, txtTitleFont.Font);

            // X0 is the base x of the first spike. Y0 is the shared baseline, placed low enough to
            // leave room above it for the margins, the tallest spike AA1, the icon AA3 and the
            // title.
            int X0 = MarginLeft + YS + 100;
            int Y0 = 2 * MarginUp + AA1 + AA3 + (int)szTitle.Height + X;

            // The canvas is deliberately generous; the drawn area is found and cropped afterwards,
            // so these sizes only need to be large enough. Example: HS=3, AA2=60, AA1=100,
            // fn1W=25, MarginLeft=10, YS=5 gives WT0=180+50+25+50+100=405.
            int WT0 = HS * AA2 + AA1 / 2 + fn1W + 2 * (2 * MarginLeft + YS) + 100;
            int HT0 = HS * (AA3 + AA2) + AA1 + AA3 + 2 * (int)(szTitle.Height + X + MarginUp);

            Bitmap myImage = new Bitmap(WT0, HT0);
            Graphics g = Graphics.FromImage(myImage);

            backColor = clrBack.Color;
            g.Clear(backColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;//启用消除锯齿  
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;//高质量的插值方法 

            Color colorBottom, colorTop;
            GraphicsPath Path = new GraphicsPath();

            DrawStrError drawStrErr = MyFunction.DrawStringError(txtLabelFont.Font);

            for (int m = 0; m < HS; m++)
            {
                string strLabel;
                if (chkLabelPercent.Checked)
                {
                    // The label shows the share of the maximum with at least two digits, so 0.5
                    // gives "50%" and 0.05 gives "05%".
                    strLabel = (aValue[m] / (float)aValue.Max()).ToString("00%");
                }
                else
                {
                    strLabel = aValue[m].ToString();
                }

                colorTop = aColor[m];
                // The bottom colour is the same hue at alpha 10, so the gradient fades out toward
                // the base.
                colorBottom = Color.FromArgb(10, aColor[m]);

                w = X0 + m * AA2;
                // h is measured along a 60° line, so its vertical rise h·sin60 is AA1 times the
                // value's share of the maximum.
                int h = (int)((AA1 / Math.Sin(Math.PI / 3)) * (aValue[m] / (float)aValue.Max()));
                // P1 is the apex, reached by going h along 60° from the base point P4. P2 and P3
                // are where lines at 62° and 58° from the apex meet the baseline. Example with
                // AA1=100 at full value: P1=(w+57, Y0-100), P2.x≈w+4 and P3.x≈w-5, giving a narrow
                // spike that leans right.
                Point P1 = new Point((int)(w + h * Math.Cos(Math.PI / 3)), (int)(Y0 - h * Math.Sin(Math.PI / 3)));
                Point P2 = new Point((int)(P1.X - (Y0 - P1.Y) * 1 / Math.Tan(62 * Math.PI / 180)), Y0);
                Point P3 = new Point((int)(P1.X - (Y0 - P1.Y) * 1 / Math.Tan(58 * Math.PI / 180)), Y0);
                Point P4 = new Point(w, Y0);
                // Path is shared across iterations, so it must be reset or earlier triangles would
                // be filled again.
                Path.Reset();//清空Path中的数据
                Path.AddLine(P1, P2);
                Path.AddLine(P2, P3);
                Path.AddLine(P3, P1);

                Brush bush = new LinearGradientBrush(P1, P3, colorTop, colorBottom);
                g.FillPath(bush, Path);

                //将图片中不透明的像素修改为标签颜色
                Rectangle rect = new Rectangle(0, 0, image1.Width, image1.Height);

                // The icon's pixels are copied out, edited and copied back. Each 4 bytes are
                // treated as B, G, R, A, the layout of 32-bit ARGB bitmaps. Every pixel with
                // non-zero alpha takes the item's colour and keeps its alpha, so the icon's shape
                // and antialiasing survive.
                System.Drawing.Imaging.BitmapData bmpData = image1.LockBits(rect, ImageLockMode.ReadWrite, image1.PixelFormat);

                IntPtr ptr = bmpData.Scan0;

                // Stride can be negative for bottom-up bitmaps, hence Math.Abs; the buffer covers
                // whole rows, padding included.
                int bytes = Math.Abs(bmpData.Stride) * image1.Height;
                byte[] rgbValues = new byte[bytes];

                System.Runtime.InteropServices.Marshal.Copy(ptr, rgbValues, 0, bytes);

                int i0, Length;
                Length = rgbValues.Length;

                for (i0 = 0; i0 < Length; i0 += 4)
                {
                    if (rgbValues[i0 + 3] != 0)
                    {
                        rgbValues[i0] = aColor[m].B;
                        rgbValues[i0 + 1] = aColor[m].G;
                        rgbValues[i0 + 2] = aColor[m].R;
                    }
                }

                System.Runtime.InteropServices.Marshal.Copy(rgbValues, 0, ptr, bytes);

                // UnlockBits must come before DrawImage, or the locked bitmap cannot be drawn.
                image1.UnlockBits(bmpData);

                // The destination is offset by 41 and 145 source pixels scaled by rate, so that
                // source point of the icon lands on the apex P1, and the icon is drawn fn1W by
                // AA3.
                g.DrawImage(image1, new RectangleF((float)(P1.X - 41 * rate), (float)(P1.Y - 145 * rate), (float)fn1W, (float)AA3), new Rectangle(0, 0, width1, height1), GraphicsUnit.Pixel);

                txtybi = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, strLabel + " - " + aLabel[m]);

                // Index 0 draws the text so it ends YS before P4, then rotates it by -60° about
                // P4. It therefore lies on the spike's own line extended below the baseline,
                // reading toward the base. Every label position has the DrawStrError offsets
                // subtracted.
                if (cmbLabelPosition.SelectedIndex == 0)
                {
                    Matrix transform = g.Transform;

                    transform.RotateAt(-60, P4);
                    g.Transform = transform;
                    g.DrawString(strLabel + " - " + aLabel[m], txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), (float)P4.X - txtybi.Width - YS - drawStrErr.Error_X, (float)Y0 - txtybi.Height / 2 - drawStrErr.Error_Y);
                    // ResetTransform clears the rotation so later spikes, icons and the title are
                    // drawn unrotated.
                    g.ResetTransform();
                }
                else if (cmbLabelPosition.SelectedIndex == 1)
                {
                    // Index 1 rotates by -58° about the apex, matching the left edge P3–P1. The
                    // text ends YS before P1 and is lifted 1.1 text heights so it sits outside
                    // that edge.
                    Matrix transform = g.Transform;
                    transform.RotateAt(-58, new PointF(P1.X, P1.Y));
                    g.Transform = transform;
                    g.DrawString(strLabel + " - " + aLabel[m], txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), (float)P1.X - txtybi.Width - YS - drawStrErr.Error_X, (float)P1.Y - (int)(txtybi.Height * 1.10) - drawStrErr.Error_Y);
                    g.ResetTransform();
                }
            }
            Point PLT = new Point();
            Point PRB = new Point();
            Point Draw5XY = new Point();

            // The crop starts from the rectangle GetDrawRange reports for myImage against the
            // background colour. It is taken before the title is drawn, so title space is added by
            // hand below.
            Rectangle rectDrow = MyFunction.GetDrawRange(myImage, clrBack.Color);
            PLT.X = rectDrow.Left;
            PLT.Y = rectDrow.Top;
            PRB.X = rectDrow.Right;
            PRB.Y = rectDrow.Bottom;

            if (!blReg)
            {
                // The font size is one twentieth of the drawn width, using integer division, so a
                // 300-pixel-wide drawing gets size 15. The text is drawn at the drawing's centre.
                var wtmEdition = new Font("宋体", (float)((PRB.X - PLT.X) / 20));
                txtybi = g.MeasureString("本图由不凡统计图制作", wtmEdition);
                g.DrawString("本图由不凡统计图制作", wtmEdition, new SolidBrush(Color.FromArgb(150, Color.Black)), new Point((PLT.X + PRB.X) / 2 - (int)txtybi.Width / 2, (PLT.Y + PRB.Y) / 2));
            }

            if (chkTitleVisible.Checked)
            {
                // Title indexes 0–2 put the title above the drawing and 3–5 below it, and
                // SelectedIndex % 3 picks left, centre or right. Example: index 4 puts it at
                // Bottom+X, centred as Left+(Width-titleWidth)/2.
                if (cmbTitlePosition.SelectedIndex < 3)
                {
                    PLT.Y = rectDrow.Top - X - (int)szTitle.Height;
                }
                else
                {
                    PRB.Y = rectDrow.Bottom + X + (int)szTitle.Height;
                }

                Draw5XY.Y = cmbTitlePosition.SelectedIndex < 3 ? rectDrow.Top - X - (int)szTitle.Height : rectDrow.Bottom + X;
                switch (cmbTitlePosition.SelectedIndex % 3)
                {
                    case 0:
                        Draw5XY.X = rectDrow.Left;
                        break;
                    case 1:
                        Draw5XY.X = rectDrow.Left + (rectDrow.Width - (int)szTitle.Width) / 2;
                        break;
                    case 2:
                        Draw5XY.X = rectDrow.Right - (int)szTitle.Width;
                        break;
                }
            }

            // The crop grows by the margins on every side after the title space has been added.
            PLT.X = PLT.X - MarginLeft;
            PLT.Y = PLT.Y - MarginUp;
            PRB.X = PRB.X + MarginLeft;
            PRB.Y = PRB.Y + MarginUp;

            picChart.Width = PRB.X - PLT.X;
            picChart.Height = PRB.Y - PLT.Y;

            if (chkTitleVisible.Checked)
            {
                g.DrawString(strTitle, txtTitleFont.Font, new SolidBrush(colorTitle), Draw5XY);
            }

            // The cropped region of myImage, which now includes the title, becomes the displayed
            // image at the size just given to picChart.
            picChart.Image = AcquireRectangleImage(myImage, new Rectangle(PLT.X, PLT.Y, picChart.Width, picChart.Height));
        }

        /// <summary>
        /// 图表绘制：030201
        /// </summary>
        private void drawchart030201()
        {
            // The Get* calls fill the fields passed below (myData1 and the settings objects); they
            // must all run before DrawChart reads them.
            GetData1();
            GetLabelSet();
            GetLegendSet();
            GetChartSet();
            GetChartImageSet();
            GetTitleSet();

            picChart.Image = DrawChart.DrawChart030201(myData1, myChartSet, myChartImageSet, myTitleSet, myLabelSet, myLegendSet, blReg);

            // picChart follows the returned image's size, since DrawChart decides the chart's
            // final dimensions.
            picChart.Width = picChart.Image.Width;
            picChart.Height = picChart.Image.Height;
        }

        /// <summary>
        /// 图表绘制：030202
        /// </summary>
        private void drawchart030202()
        {
            // Same sequence as drawchart030201, using the 030202 drawing routine.
            GetData1();
            GetLabelSet();
            GetLegendSet();
            GetChartSet();
            GetChartImageSet();
            GetTitleSet();

            picChart.Image = DrawChart.DrawChart030202(myData1, myChartSet, myChartImageSet, myTitleSet, myLabelSet, myLegendSet, blReg);

            picChart.Width = picChart.Image.Width;
            picChart.Height = picChart.Image.Height;
        }

        /// <summary>
        /// 图表绘制：030203
        /// </summary>
        private void drawchart030203()
        {
            GetData1();
            GetLabelSet();
            GetLegendSet();
            GetChartSet();
            GetChartImageSet();
            GetTitleSet();

            // An instance is used here so that its ShowProgress event can be subscribed; a new
            // instance is made, and subscribed, on each call.
            DrawChart drawchart = new DrawChart();

            drawchart.ShowProgress += new SetMainProgress(f_SetProgress);
            picChart.Image = drawchart.DrawChart030203(myData1, myChartSet, myChartImageSet, myTitleSet, myLabelSet, myLegendSet, blReg);
            picChart.Width = picChart.Image.Width;
            picChart.Height = picChart.Image.Height;
        }

        //设置进度条
        private void f_SetProgress(double progress)
        {
            // The fractional part is dropped, so 42.9 sets the position to 42.
            pBar.Position = (int)progress;
        }

        /// <summary>
        /// 图表绘制：030204
        /// </summary>
        private void drawchart030204()
        {
            // Same sequence as drawchart030201, using the 030204 drawing routine.
            GetData1();
            GetLabelSet();
            GetLegendSet();
            GetChartSet();
            GetChartImageSet();
            GetTitleSet();

            picChart.Image = DrawChart.DrawChart030204(myData1, myChartSet, myChartImageSet, myTitleSet, myLabelSet, myLegendSet, blReg);

            picChart.Width = picChart.Image.Width;
            picChart.Height = picChart.Image.Height;
        }

        /// <summary>
        /// 图表绘制：030301
        /// </summary>
        private void drawchart030301()
        {
            // W is the number of items read, WS the chart's total width, HS its height, WT the
            // running x of the current glyph, and Y and X0 the title's position. Y0 is the top of
            // the chart area, and YS, equal to the left margin, is where the first glyph starts.
            int W1, W, WT;
            int Y = 0;
            int X0 = 0;
            int Y0 = 0;
            int AA1, AA2, X, MarginUp, MarginLeft;
            int YS;
            int YSL = 0;
            int WS = 0;
            int HS;
            Color backColor;

            MarginUp = Convert.ToInt32(txtTopMargin.Text);
            MarginLeft = Convert.ToInt32(txtLeftMargin.Text);
            YS = MarginLeft;

            AA1 = Convert.ToInt32(((TextEdit)this.tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            AA2 = Convert.ToInt32(((TextEdit)this.tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);

            double rate;
            Color colorTitle = clrFontTitle.Color;

            X = Convert.ToInt32(txtTitleSpace.Text);
            YSL = Convert.ToInt32(txtLabelSpace.Text);

            // image1 is the full glyph. image2 is drawn over it from a cut-off row down to its
            // bottom, so a larger value shows more of image2.
            Bitmap image1 = new Bitmap("../../Resources/030301-1.png");
            Bitmap image2 = new Bitmap("../../Resources/030301-2.png");

            //然后得到合理的输出图形  
            int width1 = image1.Width;
            int height1 = image1.Height;
            // fn1H is the width a glyph gets when scaled to height AA1. fn2Y0 and fn2H map source
            // rows 455 and 375 to that scale; for a 200x500 image with AA1=100 they are 40, 91 and
            // 75.
            int fn1H = AA1 * width1 / height1;
            int fn2Y0 = 455 * AA1 / height1;
            int fn2H = 375 * AA1 / height1;

            Graphics controlGraph = this.CreateGraphics();

            SizeF txtybi = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            float Hjzw = txtybi.Height; //一个字符的高度

            //读取数据
            string[] aLabel = new string[gridView1.RowCount];
            float[] aValue = new float[gridView1.RowCount];

            W1 = 0;
            for (int h1 = 0; h1 < gridView1.RowCount; h1++)
            {
                if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(h1, "gridColumn0").ToString()))
                {
                    aLabel[W1] = Convert.ToString(gridView1.GetRowCellValue(h1, "gridColumn0"));
                    aValue[W1] = Convert.ToSingle(gridView1.GetRowCellValue(h1, "gridColumn1"));
                    W1++;
                }
            }

            //图形整体大小关系求解
            W = W1;

            // The width covers W glyphs and W-1 gaps; W=3, fn1H=40, AA2=20 gives 160.
            WS = WS + W * (fn1H + AA2) - AA2;
            // The height is the glyph plus two text lines (2.4 character heights) and the label
            // spacing.
            HS = AA1 + (int)(2.4 * Hjzw) + YSL;

            string strTitle = txtTitle.Text;
            SizeF szTitle = controlGraph.MeasureString(strTitle, txtTitleFont.Font);
            if (chkTitleVisible.Checked)
            {
                // Cases 0–2 put the title at the top and push the chart start Y0 below it. Cases
                // 3–5 start the chart at the top margin and place the title below at Y0+HS+X.
                // Within each group X0 aligns the title left, centre or right.
                switch (cmbTitlePosition.SelectedIndex)
                {
                    case 0://左
                        Y = MarginUp;
                        X0 = YS;
                        Y0 = Y + X + (int)szTitle.Height;
                        break;
                    case 1://中
                        Y = MarginUp;
                        X0 = YS + (WS - (int)szTitle.Width) / 2;
                        Y0 = Y + X + (int)szTitle.Height;
                        break;
                    case 2://右
                        Y = MarginUp;
                        X0 = YS + (WS - (int)szTitle.Width);
                        Y0 = Y + X + (int)szTitle.Height;
                        break;
                    case 3://左
                        Y0 = MarginUp;
                        Y = Y0 + HS + X;
                        X0 = YS;
                        break;
                    case 4://中
                        Y0 = MarginUp;
                        Y = Y0 + HS + X;
                        X0 = YS + (WS - (int)szTitle.Width) / 2;
                        break;
                    case 5://右
                        Y0 = MarginUp;
                        Y = Y0 + HS + X;
                        X0 = YS + (WS - (int)szTitle.Width);
                        break;
                }

                // picChart is sized before the bitmap is created, because the bitmap takes
                // picChart's client size.
                picChart.Width = 2 * MarginLeft + WS;
                picChart.Height = 2 * MarginUp + HS + (int)szTitle.Height + X;
            }
            else
            {
                Y0 = MarginUp;
                picChart.Width = 2 * MarginLeft + WS;
                picChart.Height = 2 * MarginUp + HS;
            }

            Bitmap myImage = new Bitmap(picChart.ClientSize.Width, picChart.ClientSize.Height);
            Graphics g = Graphics.FromImage(myImage);

            backColor = clrBack.Color;
            g.Clear(backColor);

            g.SmoothingMode = SmoothingMode.AntiAlias;//启用消除锯齿  

            if (chkTitleVisible.Checked)
            {
                RectangleF drawRect = new RectangleF(X0, Y, szTitle.Width, szTitle.Height);
                g.DrawString(strTitle, txtTitleFont.Font, new SolidBrush(colorTitle), drawRect);
            }

            StringFormat k = StringFormat.GenericTypographic;

            WT = YS;

            // Each glyph is drawn in two steps: the full image1, then image2 clipped from a source
            // row that rises with the value's share of the maximum.
            for (int m = 0; m < W; m++)
            {

                string strLabel = aLabel[m];
                string strValue;
                if (chkLabelPercent.Checked)
                {
                    strValue = (aValue[m] / (float)aValue.Max()).ToString("0%");
                }
                else
                {
                    strValue = aValue[m].ToString();
                }
                rate = aValue[m] / (float)aValue.Max();
                // Index 0 puts the label at Y0 and the value 1.4 character heights lower, then the
                // glyph below both. Index 1 draws the glyph at Y0 with the text under it. Any
                // other index draws nothing, but WT still advances.
                if (cmbLabelPosition.SelectedIndex == 0)
                {
                    Rectangle drawRect = new Rectangle(WT, (int)(Y0 + 2.4 * Hjzw + YSL), fn1H, AA1);
                    g.DrawImage(image1, drawRect, new Rectangle(0, 0, width1, height1), GraphicsUnit.Pixel);

                    // The destination top is lowered by fn2Y0-rate·fn2H, and the source rect
                    // starts at the matching source row, so the fill stays aligned with image1.
                    // Example: rate 0.5 starts at source row 267.
                    drawRect = new Rectangle(WT, (int)(Y0 + 2.4 * Hjzw + YSL + fn2Y0 - rate * fn2H), fn1H, (int)(AA1 - (fn2Y0 - rate * fn2H)));
                    g.DrawImage(image2, drawRect, new Rectangle(0, (int)(455 - rate * 375), width1, (int)(height1 - (455 - rate * 375))), GraphicsUnit.Pixel);


                    szTitle = GetTextBounds(txtLabelFont.Font, k, strLabel);
                    drawRect.X = (int)(WT + (fn1H - szTitle.Width) / 2);
                    drawRect.Y = Y0;
                    g.DrawString(strLabel, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), drawRect.X, drawRect.Y);

                    szTitle = GetTextBounds(txtLabelFont.Font, k, strValue);
                    drawRect.X = (int)(WT + (fn1H - szTitle.Width) / 2);
                    drawRect.Y = (int)(Y0 + 1.4 * Hjzw);
                    g.DrawString(strValue, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), drawRect.X, drawRect.Y);

                }
                else if (cmbLabelPosition.SelectedIndex == 1)
                {
                    Rectangle drawRect = new Rectangle(WT, Y0, fn1H, AA1);
                    g.DrawImage(image1, drawRect, new Rectangle(0, 0, width1, height1), GraphicsUnit.Pixel);

                    drawRect = new Rectangle(WT, (int)(Y0 + fn2Y0 - rate * fn2H), fn1H, (int)(AA1 - (fn2Y0 - rate * fn2H)));
                    g.DrawImage(image2, drawRect, new Rectangle(0, (int)(455 - rate * 375), width1, (int)(height1 - (455 - rate * 375))), GraphicsUnit.Pixel);

                    szTitle = GetTextBounds(txtLabelFont.Font, k, strLabel);
                    drawRect.X = (int)(WT + (fn1H - szTitle.Width) / 2);
                    drawRect.Y = Y0 + AA1 + YSL;
                    g.DrawString(strLabel, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), drawRect.X, drawRect.Y);

                    szTitle = GetTextBounds(txtLabelFont.Font, k, strValue);
                    drawRect.X = (int)(WT + (fn1H - szTitle.Width) / 2);
                    drawRect.Y = (int)(Y0 + AA1 + YSL + 1.4 * Hjzw);
                    g.DrawString(strValue, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), drawRect.X, drawRect.Y);
                }

                // Each glyph advances by its width plus the AA2 gap, matching the width formula
                // for WS.
                WT = WT + fn1H + AA2;
            }

            picChart.Image = myImage;
        }
        #endregion 图表绘制结束：030301
    }
}
