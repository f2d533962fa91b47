/*
 * Renders two map charts from the rows of gridView1 (name, value, HTML colour) and shows the
 * cropped result in picChart. drawchart040102 scales a base image and draws semi-transparent
 * circles at city positions read from an XML file, with each circle's area proportional to its
 * value. drawchart040103 recolours province regions by matching each province's key colour in the
 * raw pixel bytes, then adds name and value labels and an optional legend built from gridView2.
 * Both methods use the same sequence: draw offscreen, find the drawn extent with
 * MyFunction.GetDrawRange, add title room and margins, then crop with AcquireRectangleImage. The
 * grid handlers make column 2 a colour picker that can only be set through colorDialog1.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Chart
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class frmMain : Form
    {
        #region 040101统计图

        /// <summary>
        /// 040101
        /// </summary>
        private void drawchart040102()
        {
            int i, j, TopMargin, LeftMargin;
            int ChartHeight = 0;
            int MinWidthFrom, MaxWidthFrom, MinHeightFrom, MaxHeightFrom;
            double objCount;

            int ChartWidth = 0;
            // These two constants are the full-scale map dimensions that the percentage in TextA1
            // scales down.
            const int ConstWidthFrom = 2090;
            const int ConstHeightFrom = 1560;


            // The relative path resolves against the process's current directory, so the image is
            // found only when the program runs from its build output folder.
            Bitmap bitChina = new Bitmap("../../Resources/040101.png");


            // Convert.ToInt32 throws on empty or non-numeric text, so every one of these text
            // boxes must hold an integer before a redraw.
            TopMargin = Convert.ToInt32(txtTopMargin.Text);
            LeftMargin = Convert.ToInt32(txtLeftMargin.Text);
            MaxWidthFrom = Convert.ToInt32(TextA2.Text);
            MaxHeightFrom = Convert.ToInt32(TextA1.Text);
            // MaxHeightFrom is a percentage. With TextA1 = 50, MinWidthFrom = 1560*50/100 = 780
            // and MinHeightFrom = 2090*50/100 = 1045. DrawImage below uses MinHeightFrom as the
            // width and MinWidthFrom as the height, so the map is drawn 1045 by 780.
            MinWidthFrom = ConstHeightFrom * MaxHeightFrom / 100;
            MinHeightFrom = ConstWidthFrom * MaxHeightFrom / 100;
            Graphics g = CreateGraphics();

            SizeF bTextBounds = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");

            //获取属性值
            string[] strstrname = new string[gridView1.RowCount];
            // The arrays are sized to the full row count, but only the first j slots are filled.
            // The rest stay 0 (or an empty colour), and Max() below still scans them.
            double[] dblobjCount = new double[gridView1.RowCount];
            Color[] clrobjColor = new Color[gridView1.RowCount];
            j = 0;
            for (i = 0; i < gridView1.RowCount; i++)
            {
                // Rows with an empty name are skipped, and kept rows are packed to the front, so
                // index i below matches the i-th non-empty row rather than the grid row. A null
                // cell makes ToString throw.
                if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {
                    strstrname[j] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
                    dblobjCount[j] = Convert.ToDouble(gridView1.GetRowCellValue(i, "gridColumn1"));
                    // FromHtml accepts forms such as "#FF8000" or a colour name, which is how
                    // gridView1_MouseUp stores the colour.
                    clrobjColor[j] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2")));

                    j++;
                }
            }
            // objCount is the number of kept rows and bounds both drawing loops.
            objCount = j;

            //计算统计图高度及宽度
            Color ChartTitleColor = clrFontTitle.Color;
            int ChartTitleSpace = Convert.ToInt32(txtTitleSpace.Text);
            string ChartTitleText = txtTitle.Text;
            SizeF ChartTitleSize = g.MeasureString(ChartTitleText, txtTitleFont.Font);

            // The map origin leaves room for the left margin, the title height, the title gap and
            // a fixed 50-pixel pad. For example, TopMargin 20, title height 30 and gap 10 give
            // yChina = 110.
            int xChina = LeftMargin + 50;
            int yChina = TopMargin + (int)ChartTitleSize.Height + ChartTitleSpace + 50;

            // The canvas reserves the same margin and title band on both sides of the map, so the
            // title fits above or below it. With the numbers above, ChartHeight = 780 + 2*110 =
            // 1000.
            ChartWidth = MinHeightFrom + 2 * (LeftMargin + 50);
            ChartHeight = MinWidthFrom + 2 * (TopMargin + (int)ChartTitleSize.Height + ChartTitleSpace + 50);
            Bitmap bitChart = new Bitmap(ChartWidth, ChartHeight);
            Graphics gMap = Graphics.FromImage(bitChart);
            gMap.Clear(clrBack.Color);
            gMap.SmoothingMode = SmoothingMode.AntiAlias;       //使绘图质量最高，即消除锯齿
            gMap.InterpolationMode = InterpolationMode.High;
            // The whole source image is stretched into the scaled rectangle, and interpolation is
            // set to high beforehand.
            gMap.DrawImage(bitChina,
                new Rectangle(xChina, yChina, MinHeightFrom, MinWidthFrom),
                new Rectangle(0, 0, bitChina.Width, bitChina.Height),
                GraphicsUnit.Pixel);

            //获取坐标文件
            XmlDocument myXmlDocument = new XmlDocument();
            XmlReaderSettings myXmlReaderSetting = new XmlReaderSettings();
            myXmlReaderSetting.IgnoreComments = true;
            // The reader stays open until the end of the method and is closed only on the normal
            // path.
            XmlReader myXmlReader = XmlReader.Create("..\\..\\example\\cityposition.xml", myXmlReaderSetting);
            myXmlDocument.Load(myXmlReader);

            //绘制散点
            for (i = 0; i < objCount; i++)
            {
                // The XPath picks the first city element whose id attribute equals the row name.
                // Names with no match, or a match with no children, are silently skipped.
                string strCityPosition = "cities/ province / city [@id='" + strstrname[i] + "']";
                XmlNode xnCityPosition = myXmlDocument.SelectSingleNode(strCityPosition);
                if (xnCityPosition != null)
                {
                    if (xnCityPosition.HasChildNodes)
                    {
                        int ix = Convert.ToInt32(xnCityPosition.SelectSingleNode("X").InnerText);
                        int iy = Convert.ToInt32(xnCityPosition.SelectSingleNode("Y").InnerText);
                        // XML positions are in full-scale pixels and are scaled by the same
                        // percentage as the map, with integer truncation: X = 400 at 50% gives
                        // 200.
                        ix = ix * MaxHeightFrom / 100;
                        iy = iy * MaxHeightFrom / 100;
                        // The radius is scaled so that circle area is proportional to the value.
                        // With TextA2 = 30, value 25 and max 100, sqrt(0.25) = 0.5 gives a radius
                        // of 15. The largest value always gets the full radius from TextA2.
                        int iDotWidth = (int)(MaxWidthFrom * Math.Sqrt(dblobjCount[i] / dblobjCount.Max()));
                        // The rectangle is 2r+1 pixels square and centred on the city point, so a
                        // radius of 15 gives a 31 by 31 circle.
                        RectangleF rectCity = new Rectangle(xChina + ix - iDotWidth, yChina + iy - iDotWidth, 2 * iDotWidth + 1, 2 * iDotWidth + 1);

                        // The fill is drawn at alpha 180 and the outline at alpha 220, so
                        // overlapping circles and the map beneath stay partly visible.
                        SolidBrush solidBrushDot = new SolidBrush(Color.FromArgb(180, clrobjColor[i]));
                        Pen pen = new Pen(Color.FromArgb(220, clrobjColor[i]), 1);

                        gMap.FillEllipse(solidBrushDot, rectCity);
                        gMap.DrawEllipse(pen, rectCity);
                    }
                }
            }

            Point TitleString_point = new Point();
            Point point_min = new Point();
            Point point_max = new Point();
            // Everything used for cropping derives from this rectangle, which is taken after the
            // map and circles are drawn but before the notice text and the title.
            Rectangle rec = MyFunction.GetDrawRange(bitChart, clrBack.Color);//求得图像真实绘制范围
            point_min.X = rec.Left;
            point_min.Y = rec.Top;
            point_max.X = rec.Right;
            point_max.Y = rec.Bottom;
            // When blReg is false, a fixed notice is drawn three times, horizontally centred on
            // rec. Its point size is a twentieth of rec's width, with integer division, so a width
            // of 1045 gives 52. The three Y positions are half, a third and two thirds of rec.Top
            // + rec.Bottom.
            if (!blReg)
            {
                Font font = new Font("宋体", (rec.Right - rec.Left) / 20);
                bTextBounds = gMap.MeasureString("本图由不凡统计图制作", font);
                gMap.DrawString("本图由不凡统计图制作", font, new SolidBrush(Color.FromArgb(150, Color.Black)), new Point((rec.Left + rec.Right) / 2 - (int)bTextBounds.Width / 2, (rec.Top + rec.Bottom) / 2));
                gMap.DrawString("本图由不凡统计图制作", font, new SolidBrush(Color.FromArgb(150, Color.Black)), new Point((rec.Left + rec.Right) / 2 - (int)bTextBounds.Width / 2, (rec.Top + rec.Bottom) / 3));
                gMap.DrawString("本图由不凡统计图制作", font, new SolidBrush(Color.FromArgb(150, Color.Black)), new Point((rec.Left + rec.Right) / 2 - (int)bTextBounds.Width / 2, 2 * (rec.Top + rec.Bottom) / 3));
            }
            // Indexes 0–2 put the title above rec and extend point_min.Y by the gap plus the title
            // height. Indexes 3–5 put it below and extend point_max.Y instead. Any other index
            // leaves the title at (0,0) and the bounds unchanged.
            if (chkTitleVisible.Checked)
            {
                switch (cmbTitlePosition.SelectedIndex)
                {
                    case 0:
                        //居左
                        TitleString_point.X = rec.Left;
                        TitleString_point.Y = rec.Top - ChartTitleSpace - (int)ChartTitleSize.Height;
                        point_min.Y = rec.Top - ChartTitleSpace - (int)ChartTitleSize.Height;
                        break;
                    case 1:
                        //居中对齐
                        TitleString_point.X = rec.Left + (rec.Width - (int)ChartTitleSize.Width) / 2;
                        TitleString_point.Y = rec.Top - ChartTitleSpace - (int)ChartTitleSize.Height;
                        point_min.Y = rec.Top - ChartTitleSpace - (int)ChartTitleSize.Height;
                        break;
                    case 2:
                        //居右
                        TitleString_point.X = rec.Right - (int)ChartTitleSize.Width;
                        TitleString_point.Y = rec.Top - ChartTitleSpace - (int)ChartTitleSize.Height;
                        point_min.Y = rec.Top - ChartTitleSpace - (int)ChartTitleSize.Height;
                        break;
                    case 3:
                        //居左下
                        TitleString_point.X = rec.Left;
                        TitleString_point.Y = rec.Bottom + ChartTitleSpace;
                        point_max.Y = rec.Bottom + ChartTitleSpace + (int)ChartTitleSize.Height;
                        break;
                    case 4:
                        //居底下
                        TitleString_point.X = rec.Left + (rec.Width - (int)ChartTitleSize.Width) / 2;
                        TitleString_point.Y = rec.Bottom + ChartTitleSpace;
                        point_max.Y = rec.Bottom + ChartTitleSpace + (int)ChartTitleSize.Height;
                        break;
                    case 5:
                        //居右下
                        TitleString_point.X = rec.Right - (int)ChartTitleSize.Width;
                        TitleString_point.Y = rec.Bottom + ChartTitleSpace;
                        point_max.Y = rec.Bottom + ChartTitleSpace + (int)ChartTitleSize.Height;
                        break;
                }
            }
            //图像的真实坐标范围已求得下面开始输出图像
            point_min.X = point_min.X - LeftMargin;
            point_min.Y = point_min.Y - TopMargin;
            point_max.X = point_max.X + LeftMargin;
            point_max.Y = point_max.Y + TopMargin;
            // The picture box is resized to exactly the crop size before the image is assigned.
            picChart.Width = point_max.X - point_min.X;
            picChart.Height = point_max.Y - point_min.Y;
            if (chkTitleVisible.Checked)
            {
                // The title is drawn only now, so GetDrawRange could not see it. Its room was
                // added to the bounds by the switch above.
                gMap.DrawString(ChartTitleText, txtTitleFont.Font, new SolidBrush(ChartTitleColor), TitleString_point);
            }
            // This crops the bounds from the full canvas into a new bitmap, which becomes the
            // displayed chart.
            picChart.Image = AcquireRectangleImage(bitChart, new Rectangle(point_min.X, point_min.Y, picChart.Width, picChart.Height));
            myXmlReader.Close();

        }

        #endregion

        #region 040102统计图

        /// <summary>
        /// 040102
        /// </summary>
        private void drawchart040103()
        {
            int i, j, TopMargin, LeftMargin;
            int ChartHeight = 0;
            int MinWidthFrom, MinHeightFrom;
            double objCount, Multiper;

            int ChartWidth = 0;
            const int ConstWidthFrom = 2090;
            const int ConstHeightFrom = 1560;


            // This base image's province regions are painted in key colours, which are listed per
            // province in province.xml.
            Bitmap bitChina = new Bitmap("../../Resources/040102.png");


            TopMargin = Convert.ToInt32(txtTopMargin.Text);
            LeftMargin = Convert.ToInt32(txtLeftMargin.Text);
            // MinHeightFrom first holds the percentage from TextA1. Multiper and MinWidthFrom must
            // be taken from it before the next line overwrites it with the scaled height.
            MinHeightFrom = Convert.ToInt32(TextA1.Text);
            //放大的比例 消除变形产生的距离误差
            Multiper = MinHeightFrom / 100d;
            // With TextA1 = 50: width = 2090*50/100 = 1045 and height = 1560*50/100 = 780. Unlike
            // drawchart040102, width and height are passed to DrawImage in their natural order.
            MinWidthFrom = ConstWidthFrom * MinHeightFrom / 100;
            MinHeightFrom = ConstHeightFrom * MinHeightFrom / 100;//目前的图片高度

            Graphics g = CreateGraphics();

            SizeF bTextBounds = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");

            //获取属性值
            string[] strstrname = new string[gridView1.RowCount];
            double[] dblobjCount = new double[gridView1.RowCount];
            Color[] clrobjColor = new Color[gridView1.RowCount];
            j = 0;
            for (i = 0; i < gridView1.RowCount; i++)
            {
                if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {
                    strstrname[j] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
                    dblobjCount[j] = Convert.ToDouble(gridView1.GetRowCellValue(i, "gridColumn1"));
                    clrobjColor[j] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2")));

                    j++;
                }
            }
            objCount = j;

            //绘制图形外接图
            //根据标题字体计算标题所在位置
            Color ChartTitleColor = clrFontTitle.Color;
            int ChartTitleSpace = Convert.ToInt32(txtTitleSpace.Text);
            string ChartTitleText = txtTitle.Text;
            SizeF ChartTitleSize = g.MeasureString(ChartTitleText, txtTitleFont.Font);

            int xChina = LeftMargin + 50;
            int yChina = TopMargin + (int)ChartTitleSize.Height + ChartTitleSpace + 50;

            //统计图总图的宽度高度
            ChartWidth = MinWidthFrom + 2 * (LeftMargin + 50);
            ChartHeight = MinHeightFrom + 2 * (TopMargin + (int)ChartTitleSize.Height + ChartTitleSpace + 50);
            Bitmap bitChart = new Bitmap(ChartWidth, ChartHeight);
            Graphics gMap = Graphics.FromImage(bitChart);
            gMap.Clear(clrBack.Color);
            gMap.SmoothingMode = SmoothingMode.AntiAlias;       //使绘图质量最高，即消除锯齿
            gMap.InterpolationMode = InterpolationMode.High;

            //获取坐标文件
            XmlDocument myXmlDocument = new XmlDocument();
            XmlReaderSettings myXmlReaderSetting = new XmlReaderSettings();
            myXmlReaderSetting.IgnoreComments = true;
            XmlReader myXmlReader = XmlReader.Create("..\\..\\example\\province.xml", myXmlReaderSetting);
            myXmlDocument.Load(myXmlReader);


            //绘绘制相连的地图
            Rectangle rectLock = new Rectangle(0, 0, bitChina.Width, bitChina.Height);
            // The bitmap is locked in its own pixel format, and its raw bytes, including any
            // stride padding, are copied into a managed array for editing.
            BitmapData bmpdata = bitChina.LockBits(rectLock, ImageLockMode.ReadWrite, bitChina.PixelFormat);
            IntPtr ptr = bmpdata.Scan0;
            int bytes = Math.Abs(bmpdata.Stride) * bitChina.Height;
            byte[] grayValues = new byte[bytes];
            Marshal.Copy(ptr, grayValues, 0, bytes);

            int ch = grayValues.Length;
            // Each kept row recolours its province in place. The edited bytes are written back
            // only after all rows are done.
            for (i = 0; i < objCount; i++)
            {
                string strProvince = "provinces/ province [@id='" + strstrname[i] + "']";
                XmlNode xnProvince = myXmlDocument.SelectSingleNode(strProvince);
                if (xnProvince != null)
                {
                    if (xnProvince.HasChildNodes)
                    {
                        // C is a packed 0xRRGGBB integer. For example, 16711680 splits into R =
                        // 255, G = 0, B = 0.
                        int RGB = Convert.ToInt32(xnProvince.SelectSingleNode("C").InnerText);
                        int R = RGB / 65536;
                        int G = (RGB / 256) % 256;
                        int B = RGB % 256;

                        //遍历字节数组计算RGB值找到当前省份的所有颜色
                        for (int k = 0; k < ch; k += 4)
                        {
                            // Alpha is left as is. A pixel recoloured for one row can match a
                            // later row's key colour and be recoloured again.
                            if (grayValues[k] == B && grayValues[k + 1] == G && grayValues[k + 2] == R)
                            {
                                grayValues[k] = clrobjColor[i].B;
                                grayValues[k + 1] = clrobjColor[i].G;
                                grayValues[k + 2] = clrobjColor[i].R;
                            }
                        }
                    }
                }
            }
            // The edits must be copied back before UnlockBits, or the bitmap keeps its original
            // colours.
            Marshal.Copy(grayValues, 0, ptr, bytes);
            bitChina.UnlockBits(bmpdata);
            //绘制地图
            gMap.DrawImage(bitChina,
                new Rectangle(xChina, yChina, MinWidthFrom, MinHeightFrom),
                new Rectangle(0, 0, bitChina.Width, bitChina.Height),
                GraphicsUnit.Pixel);

            //获取标签位置
            Point LabelString_point = new Point();
            // The Error_X and Error_Y offsets returned for the label font are subtracted from
            // every label position below.
            DrawStrError strInfo = MyFunction.DrawStringError(txtLabelFont.Font);
            // Name labels cover every province in MyFunction.strCNProvince, whether or not it has
            // a grid row. strCNProvince_EN is read at the same index and must be at least as long.
            for (i = 0; i < MyFunction.strCNProvince.Length; i++)
            {
                string strCNProvince = MyFunction.strCNProvince[i];
                string strENProvince = MyFunction.strCNProvince_EN[i];
                string strProvince = "provinces/ province [@id='" + strCNProvince + "']";
                XmlNode xnProvince = myXmlDocument.SelectSingleNode(strProvince);
                if (xnProvince != null)
                {
                    if (xnProvince.HasChildNodes)
                    {
                        int ix = Convert.ToInt32(xnProvince.SelectSingleNode("X").InnerText);
                        int iy = Convert.ToInt32(xnProvince.SelectSingleNode("Y").InnerText);
                        // Label position index: 1 and 4 draw the Chinese name, and 2 and 5 draw
                        // the English name. The text is centred horizontally with its bottom at
                        // the anchor point. Indexes 0 and 3 draw no names.
                        if (cmbLabelPosition.SelectedIndex == 1)
                        {
                            bTextBounds = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, strCNProvince);
                            LabelString_point.X = (int)(xChina + ix * Multiper - (bTextBounds.Width / 2) - strInfo.Error_X);
                            LabelString_point.Y = (int)(yChina + iy * Multiper - bTextBounds.Height - strInfo.Error_Y);
                            gMap.DrawString(strCNProvince, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), LabelString_point);

                        }
                        else if (cmbLabelPosition.SelectedIndex == 2)
                        {
                            bTextBounds = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, strENProvince);
                            LabelString_point.X = (int)(xChina + ix * Multiper - (bTextBounds.Width / 2) - strInfo.Error_X);
                            LabelString_point.Y = (int)(yChina + iy * Multiper - bTextBounds.Height - strInfo.Error_Y);
                            gMap.DrawString(strENProvince, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), LabelString_point);

                        }
                        else if (cmbLabelPosition.SelectedIndex == 4)
                        {
                            bTextBounds = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, strCNProvince);
                            LabelString_point.X = (int)(xChina + ix * Multiper - (bTextBounds.Width / 2) - strInfo.Error_X);
                            LabelString_point.Y = (int)(yChina + iy * Multiper - bTextBounds.Height - strInfo.Error_Y);
                            gMap.DrawString(strCNProvince, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), LabelString_point);
                        }
                        else if (cmbLabelPosition.SelectedIndex == 5)
                        {
                            bTextBounds = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, strENProvince);
                            LabelString_point.X = (int)(xChina + ix * Multiper - (bTextBounds.Width / 2) - strInfo.Error_X);
                            LabelString_point.Y = (int)(yChina + iy * Multiper - bTextBounds.Height - strInfo.Error_Y);
                            gMap.DrawString(strENProvince, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), LabelString_point);


                        }
                    }
                }
            }
            // Value labels cover only kept grid rows. Index 3 puts the value above the anchor.
            // Indexes 4 and 5 put it below the anchor, under the name drawn by the loop above.
            for (i = 0; i < objCount; i++)
            {
                string strCount;

                if (chkLabelPercent.Checked)
                {
                    // The value is shown as a fraction of the largest value: "00%" multiplies by
                    // 100 and pads to two digits, so 0.05 gives "05%" and 1.0 gives "100%".
                    strCount = (dblobjCount[i] / dblobjCount.Max()).ToString("00%");
                }
                else
                {
                    strCount = dblobjCount[i].ToString();
                }

                string strProvince = "provinces/ province [@id='" + strstrname[i] + "']";
                XmlNode xnProvince = myXmlDocument.SelectSingleNode(strProvince);
                if (xnProvince != null)
                {
                    if (xnProvince.HasChildNodes)
                    {
                        int ix = Convert.ToInt32(xnProvince.SelectSingleNode("X").InnerText);
                        int iy = Convert.ToInt32(xnProvince.SelectSingleNode("Y").InnerText);
                        if (cmbLabelPosition.SelectedIndex == 3)
                        {
                            bTextBounds = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, strCount);
                            LabelString_point.X = (int)(xChina + ix * Multiper - (bTextBounds.Width / 2) - strInfo.Error_X);
                            LabelString_point.Y = (int)(yChina + iy * Multiper - bTextBounds.Height - strInfo.Error_Y);
                            gMap.DrawString(strCount, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), LabelString_point);


                        }
                        else if (cmbLabelPosition.SelectedIndex == 4 || cmbLabelPosition.SelectedIndex == 5)
                        {
                            bTextBounds = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, strCount);
                            LabelString_point.X = (int)(xChina + ix * Multiper - (bTextBounds.Width / 2) - strInfo.Error_X);
                            // The text height is not subtracted here, so the value's top sits at
                            // the anchor and it does not overlap the name drawn above it.
                            LabelString_point.Y = (int)(yChina + iy * Multiper - strInfo.Error_Y);
                            gMap.DrawString(strCount, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), LabelString_point);

                        }
                    }
                }
            }


            //绘绘制图例
            //仅支持颜色绘制，不支持图例绘制对应省市
            if (chkShowLegend.Checked)
            {
                int LegendStringPosition;
                int iDotDia;
                Point LegendString_point = new Point();

                LegendStringPosition = yChina + MinHeightFrom - 2;
                strInfo = MyFunction.DrawStringError(txtLegendFont.Font);
                for (i = 0; i < gridView2.RowCount; i++)
                {
                    bTextBounds = GetTextBounds(txtLegendFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
                    // The row height is the outline height of a reference string. Each swatch is
                    // an ellipse twice as wide as that height.
                    iDotDia = (int)bTextBounds.Height;
                    int legendx = xChina;
                    int legendy = LegendStringPosition - iDotDia / 2;
                    Color objColor = ColorTranslator.FromHtml(gridView2.GetRowCellValue(i, "gridColumn2").ToString());
                    SolidBrush solidBrushDot = new SolidBrush(Color.FromArgb(180, objColor));
                    // The swatch spans from LegendStringPosition minus the height up to
                    // LegendStringPosition. A 20-pixel height gives a 40 by 20 ellipse.
                    RectangleF rectLegend = new Rectangle(legendx, legendy - (iDotDia / 2), 2 * iDotDia, iDotDia);
                    gMap.FillEllipse(solidBrushDot, rectLegend);

                    string strobjLegend = gridView2.GetRowCellValue(i, "gridColumn1").ToString();
                    // The label starts after the swatch width plus one more text height of
                    // spacing, corrected by the legend font's offsets.
                    LegendString_point.X = legendx + iDotDia * 2 + (int)bTextBounds.Height - strInfo.Error_X;
                    LegendString_point.Y = legendy - (int)(bTextBounds.Height / 2) - strInfo.Error_Y;
                    gMap.DrawString(strobjLegend, txtLegendFont.Font, new SolidBrush(clrLegendFont.Color), LegendString_point);
                    // Each entry moves 1.5 text heights up, so a height of 20 places rows 30
                    // pixels apart.
                    LegendStringPosition = LegendStringPosition - iDotDia - (int)(0.5 * bTextBounds.Height);
                }
            }
            //获取图像的实际像素范围以处理多余的空白
            //图像真实节点信息，需要和原始坐标作比较求出真实的左下角坐标，
            //以及真实的位标，以便于从原始图像中切除多余的边距
            Point point_min = new Point();
            Point point_max = new Point();
            Point TitleString_point = new Point();
            // This step and everything after it follow drawchart040102: the bounds are measured
            // before the notice text and the title are drawn, then grown for the title and
            // margins.
            Rectangle rec = MyFunction.GetDrawRange(bitChart, clrBack.Color);//求得图像真实绘制范围
            point_min.X = rec.Left;
            point_min.Y = rec.Top;
            point_max.X = rec.Right;
            point_max.Y = rec.Bottom;
            if (!blReg)
            {
                Font font = new Font("宋体", (rec.Right - rec.Left) / 20);
                bTextBounds = gMap.MeasureString("本图由不凡统计图制作", font);
                gMap.DrawString("本图由不凡统计图制作", font, new SolidBrush(Color.FromArgb(150, Color.Black)), new Point((rec.Left + rec.Right) / 2 - (int)bTextBounds.Width / 2, (rec.Top + rec.Bottom) / 2));
                gMap.DrawString("本图由不凡统计图制作", font, new SolidBrush(Color.FromArgb(150, Color.Black)), new Point((rec.Left + rec.Right) / 2 - (int)bTextBounds.Width / 2, (rec.Top + rec.Bottom) / 3));
                gMap.DrawString("本图由不凡统计图制作", font, new SolidBrush(Color.FromArgb(150, Color.Black)), new Point((rec.Left + rec.Right) / 2 - (int)bTextBounds.Width / 2, 2 * (rec.Top + rec.Bottom) / 3));
            }
            if (chkTitleVisible.Checked)
            {
                switch (cmbTitlePosition.SelectedIndex)
                {
                    case 0:
                        //居左
                        TitleString_point.X = rec.Left;
                        TitleString_point.Y = rec.Top - ChartTitleSpace - (int)ChartTitleSize.Height;
                        point_min.Y = rec.Top - ChartTitleSpace - (int)ChartTitleSize.Height;
                        break;
                    case 1:
                        //居中对齐
                        TitleString_point.X = rec.Left + (rec.Width - (int)ChartTitleSize.Width) / 2;
                        TitleString_point.Y = rec.Top - ChartTitleSpace - (int)ChartTitleSize.Height;
                        point_min.Y = rec.Top - ChartTitleSpace - (int)ChartTitleSize.Height;
                        break;
                    case 2:
                        //居右
                        TitleString_point.X = rec.Right - (int)ChartTitleSize.Width;
                        TitleString_point.Y = rec.Top - ChartTitleSpace - (int)ChartTitleSize.Height;
                        point_min.Y = rec.Top - ChartTitleSpace - (int)ChartTitleSize.Height;
                        break;
                    case 3:
                        //居左下
                        TitleString_point.X = rec.Left;
                        TitleString_point.Y = rec.Bottom + ChartTitleSpace;
                        point_max.Y = rec.Bottom + ChartTitleSpace + (int)ChartTitleSize.Height;
                        break;
                    case 4:
                        //居底下
                        TitleString_point.X = rec.Left + (rec.Width - (int)ChartTitleSize.Width) / 2;
                        TitleString_point.Y = rec.Bottom + ChartTitleSpace;
                        point_max.Y = rec.Bottom + ChartTitleSpace + (int)ChartTitleSize.Height;
                        break;
                    case 5:
                        //居右下
                        TitleString_point.X = rec.Right - (int)ChartTitleSize.Width;
                        TitleString_point.Y = rec.Bottom + ChartTitleSpace;
                        point_max.Y = rec.Bottom + ChartTitleSpace + (int)ChartTitleSize.Height;
                        break;
                }
            }
            //图像的真实坐标范围已求得下面开始输出图像
            point_min.X = point_min.X - LeftMargin;
            point_min.Y = point_min.Y - TopMargin;
            point_max.X = point_max.X + LeftMargin;
            point_max.Y = point_max.Y + TopMargin;
            picChart.Width = point_max.X - point_min.X;
            picChart.Height = point_max.Y - point_min.Y;
            if (chkTitleVisible.Checked)
            {
                gMap.DrawString(ChartTitleText, txtTitleFont.Font, new SolidBrush(ChartTitleColor), TitleString_point);
            }
            picChart.Image = AcquireRectangleImage(bitChart, new Rectangle(point_min.X, point_min.Y, picChart.Width, picChart.Height));
            myXmlReader.Close();
        }
        #endregion

        #region 辅助函数

        private void chkTitleVisible_CheckedChanged(object sender, EventArgs e)
        {
            // The title settings panel can be edited only while the title is shown.
            pnTitle.Enabled = chkTitleVisible.Checked;

        }
        private void txtLabelFont_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The dialog opens on the current label font, which changes only when the user
            // confirms with OK.
            fontDialog1.Font = txtLabelFont.Font;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                txtLabelFont.Font = fontDialog1.Font;
            }
        }
        /// <summary>
        /// 将字符串变成矢量图形
        /// </summary>
        /// <param name="s">要绘制的字符串</param>
        /// <param name="dpi">水平分辨率</param>
        /// <param name="origin">绘制的原点</param>
        /// <param name="font">使用的字体</param>
        /// <param name="format">格式化选项</param>
        /// <returns>一个图形路径对象，包含一条字符串所组成的各个字符的图形</returns>
        GraphicsPath GetStringPath(string s, float dpi, PointF origin, Font font, StringFormat format)
        {
            GraphicsPath path = new GraphicsPath();
            // The point size is converted to pixels at the given resolution. For example, 12 pt at
            // 96 dpi gives an em size of 16.
            float emSize = dpi * font.SizeInPoints / 72;
            path.AddString(s, font.FontFamily, (int)font.Style, emSize, origin, format);
            return path;
        }/// <summary>
         /// 获取字符的宽度和高度
         /// </summary>
         /// <param name="font">使用的字体</param>
         /// <param name="strFormat">格式化选项</param>
        SizeF GetTextBounds(Font font, StringFormat strFormat, string szText)
        {
            // The size comes from the bounds of the glyph outlines at the form's vertical DPI, not
            // from MeasureString's padded layout box. It is therefore tighter, and it is what the
            // label centring above relies on.
            Graphics g = this.CreateGraphics();
            GraphicsPath pathString = new GraphicsPath();
            float emSize = g.DpiY * font.SizeInPoints / 72;
            pathString.AddString(szText, font.FontFamily, (int)font.Style, emSize, new Point(0, 0), strFormat);
            RectangleF rec = pathString.GetBounds();

            return new SizeF(rec.Width, rec.Height);
        }
        public static Image AcquireRectangleImage(Image source, Rectangle rect)
        {
            // A null source or an empty rectangle gives null, which leaves picChart with no image.
            if (source == null || rect.IsEmpty)
            {
                return null;
            }
            // The output has no alpha channel, and the rect's part of the source is copied
            // one-to-one into it.
            Bitmap image = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppRgb);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.DrawImage(source, new Rectangle(0, 0, image.Width, image.Height), rect, GraphicsUnit.Pixel);
                graphics.Dispose();
            }
            return image;
        }
        #endregion

        private void gridView1_MouseUp(object sender, MouseEventArgs e)
        {
            // The hit info tells whether the click landed on a data cell and which column and row
            // it was.
            GridHitInfo gridHitInfo = gridView1.CalcHitInfo(e.Location);
            GridColumn aColumn = gridHitInfo.Column;//用户点击的列 

            bool InRowCell = gridHitInfo.InRowCell;
            int RowHandle = gridHitInfo.RowHandle;
            // Only clicks on a data cell are handled, so the column is not null when AbsoluteIndex
            // is read.
            if (InRowCell)
            {
                if (aColumn.AbsoluteIndex == 2)
                {
                    if (colorDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // The colour is stored as an HTML string, either a name for known colours
                        // or "#RRGGBB", which the drawing methods read back with FromHtml.
                        gridView1.SetRowCellValue(RowHandle, aColumn, ColorTranslator.ToHtml(colorDialog1.Color));
                    }


                }

            }
        }
        private void gridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // When blShowColor is on, the colour cell gets a gradient from white to its stored
            // colour. The white text, shrunk by 8 points, keeps the string inconspicuous.
            if (blShowColor == true)
            {
                if (e.Column.AbsoluteIndex == 2)
                {
                    e.Appearance.BackColor = Color.White;
                    e.Appearance.BackColor2 = ColorTranslator.FromHtml(e.CellValue.ToString());


                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.FontSizeDelta = -8;
                }
            }
        }

        private void gridView1_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The inline editor is blocked for the colour column, so its value can change only
            // through the dialog in gridView1_MouseUp.
            if (gridView1.FocusedColumn.AbsoluteIndex == 2)
            {
                e.Cancel = true;
            }
        }
    }
}
