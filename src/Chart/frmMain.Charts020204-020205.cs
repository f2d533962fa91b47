/*
 * Renders two radial charts from the rows of gridView1 and shows a cropped image of each in
 * picChart. Each method reads its sizes, spacings and colours from the form's editors, collects
 * the rows whose first column is non-empty, and draws around a centre point placed in the middle
 * of an oversized bitmap. It then asks MyFunction.GetDrawRange for the drawn rectangle and moves
 * that rectangle's top or bottom to make room for the title. Finally it adds the margins, draws
 * the title, and passes the result to AcquireRectangleImage. Both methods read the blReg flag,
 * which decides whether a watermark is drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraBars.Ribbon.Gallery;
using System.Management;

namespace Chart
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region 公共函数

        /// <summary>
        /// 020204绘图函数 饼图
        /// </summary>
        private void drawchart020204()
        {
            // Draws rays from a common centre, one per data row, spaced evenly over 360 degrees.
            // Each ray's length scales between the small radius r and the big radius R with its
            // value, and its label sits just beyond R. A filled inner circle of radius r can hide
            // the ray starts.
            int i, j = 0, k, TopMargin, LeftMargin, r, ChartWidth, H, R, TitleFontWidth = 0;
            float iPercent;
            Point TitlePosition = new Point(), LeftTopPosition = new Point(), RightBottomPosition = new Point();
            int blank = 0;
            bool SectorSort;
            int Bubian;
            int RightBorder, BottomBorder;
            int RBlank = 0;
            // Controls.Find searches all child controls and [0] takes the first match. Every
            // numeric editor must hold integer text, or Convert.ToInt32 throws a FormatException.
            SectorSort = ((CheckEdit)this.tabNavigationPage1.Controls.Find("CheckA1", true)[0]).Checked;
            TopMargin = Convert.ToInt32(txtTopMargin.Text.ToString());//图片上下空白
            LeftMargin = Convert.ToInt32(txtLeftMargin.Text.ToString());//图片左右空白
            R = Convert.ToInt32(((TextEdit)this.tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text.ToString());//大半径
            r = Convert.ToInt32(((TextEdit)this.tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text.ToString());//小半径
            Bubian = Convert.ToInt32(((TextEdit)this.tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text.ToString());//边宽
            Color TitleColor = this.clrFontTitle.Color;//标题颜色
            int DrawDegree = 360;
            blank = Convert.ToInt32(txtTitleSpace.Text.ToString());
            RBlank = Convert.ToInt32(txtLabelSpace.Text.ToString());

            System.Drawing.Graphics g = this.CreateGraphics();
            SizeF Tx1 = GetTextBounds(this.txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            int textHeight = (int)Tx1.Height;
            // The arrays are sized to RowCount, but only the first k slots are filled. The unused
            // slots keep null, 0 or Color.Empty, and DataY.Max() still scans those zero slots.
            string[] DataX = new string[gridView1.RowCount];
            string[] DataYmain = new string[gridView1.RowCount];
            double[] DataY = new double[gridView1.RowCount];
            Color[] DataYcolor = new Color[gridView1.RowCount];
            j = 0;
            for (i = 0; i < this.gridView1.RowCount; i++)
            {
                // Rows whose first column is empty are skipped, and j counts only the kept rows,
                // so the data stays packed at the start of the arrays.
                if (!String.IsNullOrEmpty(this.gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {
                    DataX[j] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
                    DataY[j] = Convert.ToDouble(gridView1.GetRowCellValue(i, "gridColumn1"));
                    DataYcolor[j] = System.Drawing.ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2")));
                    j++;
                }
            }
            k = j;
            if (SectorSort == true)
            {
                // For each i counting down, any earlier item smaller than item i is swapped into
                // slot i, so slot i ends up with the minimum of 0..i. The result is in descending
                // order, and names and colours move with their values.
                for (i = k - 1; i > 0; i--)
                {
                    for (j = 0; j < i; j++)
                    {
                        if (DataY[j] < DataY[i])
                        {
                            string str;
                            double Ps;
                            Color tp;
                            Ps = DataY[j];
                            DataY[j] = DataY[i];
                            DataY[i] = Ps;
                            str = DataX[j];
                            DataX[j] = DataX[i];
                            DataX[i] = str;
                            tp = DataYcolor[j];
                            DataYcolor[j] = DataYcolor[i];
                            DataYcolor[i] = tp;
                        }
                    }
                }
            }
            ChartWidth = 0;
            for (i = 0; i < k; i++)
            {
                if (chkLabelPercent.Checked)
                {
                    // The percentage is taken against the largest value, not the total: values 50
                    // and 100 give "50%" and "100%".
                    string x1 = (DataY[i] / DataY.Max()).ToString("0%");
                    DataYmain[i] = x1;
                }
                else
                {
                    DataYmain[i] = DataY[i].ToString();
                }
                // ChartWidth ends up as the widest label text. It is reserved on every side of the
                // centre, since a label can point in any direction.
                TitleFontWidth = (int)g.MeasureString(DataYmain[i] + " - " + DataX[i], this.txtLabelFont.Font).Width;
                if (TitleFontWidth > ChartWidth)//求最宽的字符串
                {
                    ChartWidth = TitleFontWidth;
                }
            }
            // Each item gets an equal angle, whatever its value: k=5 gives 72 degrees apart.
            iPercent = (float)DrawDegree / (float)k;//以360度为基准进行分列
            string s = txtTitle.Text.ToString();
            SizeF ss = g.MeasureString(s, this.txtTitleFont.Font);

            // (RightBorder, BottomBorder) is the centre of the rays. BottomBorder also reserves
            // room for the title height and its spacing.
            RightBorder = LeftMargin + ChartWidth + RBlank + R;
            BottomBorder = R + ChartWidth + RBlank + TopMargin + (int)ss.Height + blank;
            int X;
            // Doubling the centre coordinates puts the centre in the middle of the bitmap, with
            // the same free space on each side.
            X = 2 * RightBorder;
            H = 2 * BottomBorder;
            Bitmap bit = new Bitmap(X, H); //创建一张图像
            System.Drawing.Graphics g1 = System.Drawing.Graphics.FromImage(bit);
            g1.Clear(this.clrBack.Color);
            g1.SmoothingMode = SmoothingMode.AntiAlias;
            StringFormat DrawFormat = StringFormat.GenericTypographic;
            int DpiY = (int)(g1.DpiY);
            float StartDegree = 0;
            for (i = 0; i < k; i++)
            {
                // Worked example: r=20, R=100 and a value half the maximum give L = 20 + 80*0.5 =
                // 60 pixels.
                int L = (int)(r + (R - r) * (DataY[i] / DataY.Max()));
                System.Drawing.Pen p1 = new System.Drawing.Pen(DataYcolor[i], (float)(Bubian));//设置线颜色，宽度
                SizeF s2;

                string AxisMark = DataX[i];
                s2 = g1.MeasureString(DataYmain[i] + " - " + AxisMark, this.txtLabelFont.Font);

                // A negative cosine means the angle points into the left half. There the canvas is
                // turned by StartDegree-180 and the ray is drawn leftward, so the label reads left
                // to right instead of upside down.
                if ((Math.Cos(3.1415926535897931 * StartDegree / 180)) < 0)
                {
                    Matrix myMatrix;
                    myMatrix = g1.Transform;
                    // The Transform getter hands back a matrix that is changed and then assigned
                    // back. Setting it is what rotates the later DrawLine and DrawString about the
                    // centre.
                    myMatrix.RotateAt((float)(StartDegree - 180), new PointF(RightBorder, BottomBorder));
                    g1.Transform = myMatrix;
                    g1.DrawLine(p1, new Point(RightBorder, BottomBorder), new Point(RightBorder - L, BottomBorder));
                    g1.DrawString(DataYmain[i] + " - " + AxisMark, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color),
                        RightBorder - R - RBlank - s2.Width, BottomBorder - s2.Height / 2);
                }
                else
                {
                    Matrix myMatrix = g1.Transform;
                    myMatrix.RotateAt((float)StartDegree, new PointF(RightBorder, BottomBorder));
                    g1.Transform = myMatrix;
                    g1.DrawLine(p1, new Point(RightBorder, BottomBorder), new Point(RightBorder + L, BottomBorder));
                    // On the right half the name comes first and the label starts at R+RBlank
                    // right of the centre. In the left branch the value comes first and the label
                    // ends at the same distance left of the centre.
                    g1.DrawString(AxisMark + " - " + DataYmain[i], this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color),
                        RightBorder + R + RBlank, BottomBorder - s2.Height / 2);
                }
                // The rotation is undone after each item, so rotations do not build up and each
                // item is turned only by its own StartDegree.
                g1.ResetTransform();
                StartDegree += iPercent;
            }
            // The disc in the background colour covers the first r pixels of every ray, so the
            // rays appear to start on the inner circle, which gets a black outline.
            if (r > 0)
            {
                SolidBrush b = new SolidBrush(this.clrBack.Color);
                Rectangle rg = new Rectangle(RightBorder - r, BottomBorder - r, 2 * r, 2 * r);
                g1.FillEllipse(b, rg);
                g1.DrawEllipse(new Pen(Color.Black, 1), rg);
            }

            // The watermark size uses integer division: R=100 gives 6. An R below 15 uses a size
            // of 1, since the Font constructor rejects 0.
            Font fount = new Font("宋体", (float)Math.Max(1, R / 15));
            // Three copies of the watermark are stacked around the centre at -R/2, 0 and +R/2,
            // with the middle copy less transparent.
            if (!blReg)
            {
                System.Drawing.SizeF ssxx1 = g1.MeasureString("本图由不凡统计图制作", fount);
                g1.DrawString("本图由不凡统计图制作", fount, new SolidBrush(Color.FromArgb(120, this.clrLabelFont.Color)), new Point(RightBorder - (int)ssxx1.Width / 2, BottomBorder - R / 2));
                g1.DrawString("本图由不凡统计图制作", fount, new SolidBrush(Color.FromArgb(180, this.clrLabelFont.Color)), new Point(RightBorder - (int)ssxx1.Width / 2, BottomBorder));
                g1.DrawString("本图由不凡统计图制作", fount, new SolidBrush(Color.FromArgb(120, this.clrLabelFont.Color)), new Point(RightBorder - (int)ssxx1.Width / 2, BottomBorder + R / 2));
            }
            //完成作图部分

            Rectangle ImageRectangle = MyFunction.GetDrawRange(bit, this.clrBack.Color);
            // The crop box starts as the rectangle returned by MyFunction.GetDrawRange for the
            // bitmap and background colour. It is measured before the title is drawn because the
            // title is placed relative to it.
            LeftTopPosition.X = ImageRectangle.Left;
            LeftTopPosition.Y = ImageRectangle.Top;
            RightBottomPosition.X = ImageRectangle.Right;
            RightBottomPosition.Y = ImageRectangle.Bottom;
            //绘制标题ss======
            if (this.chkTitleVisible.Checked)
            {
                // Indexes 0-2 put the title above the chart at left, centre or right, and raise
                // the crop box's top edge. Indexes 3-5 put it below and lower the bottom edge. The
                // gap is blank pixels in both cases.
                switch (this.cmbTitlePosition.SelectedIndex)
                {
                    case 0:
                        TitlePosition.X = ImageRectangle.Left;
                        TitlePosition.Y = ImageRectangle.Top - blank - (int)ss.Height;
                        LeftTopPosition.Y = ImageRectangle.Top - blank - (int)ss.Height;
                        break;
                    case 1:
                        TitlePosition.X = ImageRectangle.Left + (ImageRectangle.Width - (int)ss.Width) / 2;
                        TitlePosition.Y = ImageRectangle.Top - blank - (int)ss.Height;
                        LeftTopPosition.Y = ImageRectangle.Top - blank - (int)ss.Height;
                        break;
                    case 2:
                        TitlePosition.X = ImageRectangle.Right - (int)ss.Width;
                        TitlePosition.Y = ImageRectangle.Top - blank - (int)ss.Height;
                        LeftTopPosition.Y = ImageRectangle.Top - blank - (int)ss.Height;
                        break;
                    case 3:
                        TitlePosition.X = ImageRectangle.Left;
                        TitlePosition.Y = ImageRectangle.Bottom + blank;
                        RightBottomPosition.Y = ImageRectangle.Bottom + blank + (int)ss.Height;
                        break;
                    case 4:
                        TitlePosition.X = ImageRectangle.Left + (ImageRectangle.Width - (int)ss.Width) / 2;
                        TitlePosition.Y = ImageRectangle.Bottom + blank;
                        RightBottomPosition.Y = ImageRectangle.Bottom + blank + (int)ss.Height;
                        break;
                    case 5:
                        TitlePosition.X = ImageRectangle.Right - (int)ss.Width;
                        TitlePosition.Y = ImageRectangle.Bottom + blank;
                        RightBottomPosition.Y = ImageRectangle.Bottom + blank + (int)ss.Height;
                        break;
                    default:
                        break;
                }
            }
            //绘制完成,截取图像部分设置为lptLeftTop,ptRightBottom
            LeftTopPosition.X = LeftTopPosition.X - LeftMargin;
            LeftTopPosition.Y = LeftTopPosition.Y - TopMargin;
            RightBottomPosition.X = RightBottomPosition.X + LeftMargin;
            RightBottomPosition.Y = RightBottomPosition.Y + TopMargin;
            // picChart is resized to the crop box after the margins are added on both sides, so
            // the control's width and height match the cropped image.
            picChart.Width = RightBottomPosition.X - LeftTopPosition.X;
            picChart.Height = RightBottomPosition.Y - LeftTopPosition.Y;
            if (this.chkTitleVisible.Checked)
            {
                // The title goes onto the bitmap only after the crop box has been fixed, and it
                // lands inside the box's extended edge.
                g1.DrawString(s, this.txtTitleFont.Font, new SolidBrush(TitleColor), TitlePosition);
            }
            // Copies the chosen rectangle out of the large bitmap and shows it.
            picChart.Image = AcquireRectangleImage(bit,
                new Rectangle(LeftTopPosition.X, LeftTopPosition.Y, picChart.Width, picChart.Height));
        }

        /// <summary>
        /// Draws a spiral chart. Each item is a wedge spanning CharBord degrees, followed by a gap
        /// of CharBord1 degrees, and the winding continues past a full turn so the inner radius
        /// keeps growing. Each wedge reaches out beyond the spiral by a length that scales with its
        /// value.
        /// </summary>
        private void drawchart020205()
        {
            int i, j = 0, k, TopMargin, LeftMargin, ChartWidth, H, TitleFontWidth = 0;
            Point TitlePosition = new Point(), LeftTopPosition = new Point(), RightBottomPosition = new Point();
            int blank = 0;
            int MaxR, CharBord, CharBord1, RBlank = 0;
            // In this chart, TextA1 is the radius growth per full turn, TextA2 is the wedge width
            // in degrees (and its point count), and TextA3 is the gap between wedges in degrees.
            MaxR = Convert.ToInt32(((TextEdit)this.tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text.ToString());//大半径
            CharBord = Convert.ToInt32(((TextEdit)this.tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text.ToString());//边宽
            CharBord1 = Convert.ToInt32(((TextEdit)this.tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text.ToString());//分宽
            TopMargin = Convert.ToInt32(txtTopMargin.Text.ToString());//图片上下空白
            LeftMargin = Convert.ToInt32(txtLeftMargin.Text.ToString());//图片左右空白
            Color TitleColor = this.clrFontTitle.Color;//标题颜色
            blank = Convert.ToInt32(txtTitleSpace.Text.ToString());
            RBlank = Convert.ToInt32(txtLabelSpace.Text.ToString());

            System.Drawing.Graphics g = this.CreateGraphics();
            SizeF Tx1 = GetTextBounds(this.txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            int textHeight = (int)Tx1.Height;
            string[] DataX = new string[gridView1.RowCount];
            string[] DataYmain = new string[gridView1.RowCount];
            double[] DataY = new double[gridView1.RowCount];
            Color[] DataYcolor = new Color[gridView1.RowCount];
            j = 0;
            for (i = 0; i < this.gridView1.RowCount; i++)
            {
                if (!String.IsNullOrEmpty(this.gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {
                    DataX[j] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
                    // The value is read as a float and widened to double.
                    DataY[j] = Convert.ToSingle(gridView1.GetRowCellValue(i, "gridColumn1"));
                    DataYcolor[j] = System.Drawing.ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2")));
                    j++;
                }
            }
            k = j;
            // Integer arithmetic: MaxR=100, k=10, CharBord=30, CharBord1=6 gives 10*36/360 = 1, so
            // ChartWidth = 100*(1+1) + LeftMargin = 200 + LeftMargin.
            ChartWidth = MaxR * (k * (CharBord1 + CharBord) / 360 + 1) + LeftMargin;
            string s = txtTitle.Text.ToString();
            SizeF ss = g.MeasureString(s, this.txtTitleFont.Font);

            // TitleFontWidth is still 0 here, so the centre lies ChartWidth + RBlank + LeftMargin
            // from the left. Vertically it also adds room for the title and its spacing.
            var RightBorder = ChartWidth + TitleFontWidth + RBlank + LeftMargin;
            var BottomBorder = ChartWidth + TitleFontWidth + RBlank + TopMargin + (int)ss.Height + blank;

            int X;
            X = 2 * RightBorder;
            H = 2 * BottomBorder;

            Bitmap bit = new Bitmap(X, H); //创建一张图像
            System.Drawing.Graphics g1 = System.Drawing.Graphics.FromImage(bit);
            g1.Clear(this.clrBack.Color);
            g1.SmoothingMode = SmoothingMode.AntiAlias;
            SolidBrush b;
            var DrawDegree = 360;
            var Pi = 3.1415926535897931;
            // Angle is one degree in radians, so Angle*n converts n degrees.
            double Angle = 2 * Pi / DrawDegree;
            double StartAngle = 0;
            double EndAngle = 0;
            // The first wedge starts at 60 degrees, and each later wedge starts where the previous
            // wedge and its gap end.
            int AxisDegree = 60;//不再平均分配，只用从起始角开始，依次顺延
            for (i = 0; i < k; i++)
            {
                // The outward reach is at most 0.9*MaxR, for the largest value, and shrinks in
                // proportion for smaller ones.
                int L = (int)((0.9f) * MaxR * (DataY[i] / DataY.Max()));
                
                System.Drawing.Drawing2D.GraphicsPath oPath = new System.Drawing.Drawing2D.GraphicsPath();
                //点取值就是起始角度，每次加一个连续固定值AxisDegree，控制角度的偏移
                PointF[] myPointf = new PointF[CharBord + 2];
                // Inner edge points lie on the spiral, with radius = degree*MaxR/360 in integer
                // division. With MaxR=100, degree 60 gives 16 pixels and degree 89 gives 24.
                for (j = 0; j < CharBord; j++)
                {
                    StartAngle = (j + AxisDegree) * MaxR / DrawDegree;
                    EndAngle = Angle * (j + AxisDegree);
                    myPointf[j].X = RightBorder + (float)(StartAngle * Math.Cos(EndAngle));
                    myPointf[j].Y = BottomBorder + (float)(StartAngle * Math.Sin(EndAngle));
                }
                // The last two points lie at the last inner radius plus L, at the wedge's end
                // angle and then at its start angle. They form a straight outer edge.
                myPointf[CharBord].X = RightBorder + (float)((StartAngle + L) * Math.Cos(EndAngle));
                myPointf[CharBord].Y = BottomBorder + (float)((StartAngle + L) * Math.Sin(EndAngle));
                myPointf[CharBord + 1].X = RightBorder + (float)((StartAngle + L) * Math.Cos(Angle * AxisDegree));
                myPointf[CharBord + 1].Y = BottomBorder + (float)((StartAngle + L) * Math.Sin(Angle * AxisDegree));
                // FillPath closes the figure, which joins the outer start point back to the first
                // spiral point.
                oPath.AddLines(myPointf);
                b = new System.Drawing.SolidBrush(DataYcolor[i]);
                g1.FillPath(b, oPath);
                // Moves the start to the next wedge, CharBord+CharBord1 degrees on. Past 360 this
                // keeps growing, which pushes later wedges outward.
                AxisDegree += CharBord + CharBord1;
            }
            // Only the first item's name is drawn, shifted left by a third of its width from the
            // centre.
            SizeF s2 = g1.MeasureString(DataX[0], this.txtLabelFont.Font);
            g1.DrawString(DataX[0], this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color),
                RightBorder - s2.Width / 3, BottomBorder - s2.Height / 2);

            if (!blReg)
            {
                // Two watermark copies sit at ChartWidth/2 above and below the centre, with a font
                // size of ChartWidth/15 in integer division.
                Font fount = new Font("宋体", (float)(ChartWidth / 15));
                System.Drawing.SizeF ssxx1 = g1.MeasureString("本图由不凡统计图制作", fount);
                g1.DrawString("本图由不凡统计图制作", fount, new SolidBrush(Color.FromArgb(150, this.clrLabelFont.Color)), new Point(RightBorder - (int)ssxx1.Width / 2, BottomBorder - ChartWidth / 2));
                g1.DrawString("本图由不凡统计图制作", fount, new SolidBrush(Color.FromArgb(150, this.clrLabelFont.Color)), new Point(RightBorder - (int)ssxx1.Width / 2, BottomBorder + ChartWidth / 2));
            }
            // Same cropping as the ray chart: the drawn range is measured first, then extended for
            // the title and padded by the margins.
            Rectangle ImageRectangle = MyFunction.GetDrawRange(bit, this.clrBack.Color);
            LeftTopPosition.X = ImageRectangle.Left;
            LeftTopPosition.Y = ImageRectangle.Top;
            RightBottomPosition.X = ImageRectangle.Right;
            RightBottomPosition.Y = ImageRectangle.Bottom;
            //绘制标题ss======
            if (this.chkTitleVisible.Checked)
            {
                // Indexes 0-2 place the title above the chart and raise the top edge. Indexes 3-5
                // place it below and lower the bottom edge.
                switch (this.cmbTitlePosition.SelectedIndex)
                {
                    case 0:
                        TitlePosition.X = ImageRectangle.Left;
                        TitlePosition.Y = ImageRectangle.Top - blank - (int)ss.Height;
                        LeftTopPosition.Y = ImageRectangle.Top - blank - (int)ss.Height;
                        break;
                    case 1:
                        TitlePosition.X = ImageRectangle.Left + (ImageRectangle.Width - (int)ss.Width) / 2;
                        TitlePosition.Y = ImageRectangle.Top - blank - (int)ss.Height;
                        LeftTopPosition.Y = ImageRectangle.Top - blank - (int)ss.Height;
                        break;
                    case 2:
                        TitlePosition.X = ImageRectangle.Right - (int)ss.Width;
                        TitlePosition.Y = ImageRectangle.Top - blank - (int)ss.Height;
                        LeftTopPosition.Y = ImageRectangle.Top - blank - (int)ss.Height;
                        break;
                    case 3:
                        TitlePosition.X = ImageRectangle.Left;
                        TitlePosition.Y = ImageRectangle.Bottom + blank;
                        RightBottomPosition.Y = ImageRectangle.Bottom + blank + (int)ss.Height;
                        break;
                    case 4:
                        TitlePosition.X = ImageRectangle.Left + (ImageRectangle.Width - (int)ss.Width) / 2;
                        TitlePosition.Y = ImageRectangle.Bottom + blank;
                        RightBottomPosition.Y = ImageRectangle.Bottom + blank + (int)ss.Height;
                        break;
                    case 5:
                        TitlePosition.X = ImageRectangle.Right - (int)ss.Width;
                        TitlePosition.Y = ImageRectangle.Bottom + blank;
                        RightBottomPosition.Y = ImageRectangle.Bottom + blank + (int)ss.Height;
                        break;
                    default:
                        break;
                }
            }
            //绘制完成,截取图像部分设置为lptLeftTop,ptRightBottom
            LeftTopPosition.X = LeftTopPosition.X - LeftMargin;
            LeftTopPosition.Y = LeftTopPosition.Y - TopMargin;
            RightBottomPosition.X = RightBottomPosition.X + LeftMargin;
            RightBottomPosition.Y = RightBottomPosition.Y + TopMargin;
            // The control's size becomes the padded crop box, which is also the size of the image
            // cut out below.
            picChart.Width = RightBottomPosition.X - LeftTopPosition.X;
            picChart.Height = RightBottomPosition.Y - LeftTopPosition.Y;
            if (this.chkTitleVisible.Checked)
            {
                // The title is drawn after the crop box is fixed, into the space reserved by the
                // switch.
                g1.DrawString(s, this.txtTitleFont.Font, new SolidBrush(TitleColor), TitlePosition);
            }
            picChart.Image = AcquireRectangleImage(bit,
                new Rectangle(LeftTopPosition.X, LeftTopPosition.Y, picChart.Width, picChart.Height));
        }

        #endregion
    }
}
