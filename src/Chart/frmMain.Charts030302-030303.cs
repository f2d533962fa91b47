/*
 * Two chart-drawing methods on the main form draw a table of named values as picture charts in
 * picChart. Each one reads layout settings from text boxes and from the fields on
 * tabNavigationPage1. It keeps only gridView1 rows whose first column is not empty, sizes picChart
 * to the computed layout plus margins and an optional title, and then paints into a new bitmap
 * that becomes picChart.Image. drawchart030302 places one circular picture per value in a grid and
 * shows a pie slice of a foreground image over a background image, sized by the value.
 * drawchart030303 places items side by side and shows each value as up to ten scaled copies of one
 * image, plus one shrunken copy for the remainder. In both, cmbLabelPosition puts a name line and
 * a value line above or below the pictures.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using DevExpress.XtraEditors;

namespace Chart
{
    public partial class frmMain : Form
    {
        //2.3.2 正方形
        private void drawchart030302()
        {
            // Margins, gaps and sizes below are whole pixels parsed from text boxes, so a
            // non-numeric entry makes Convert.ToInt32 throw before anything is drawn.
            int i, TopMargin, LeftMargin;
            int y = 0;
            int y1, y2 = 0;
            int x0 = 0;
            int x, totH, totW;
            int iRowCount, n;
            int isPicHeight = 0, isPicLeft = 0;
            int titlespace;
            int labelspace, nPicWidth, nPicHeight;
            //取数据
            TopMargin = Convert.ToInt32(txtTopMargin.Text);
            LeftMargin = Convert.ToInt32(txtLeftMargin.Text);
            x0 = LeftMargin;


            titlespace = Convert.ToInt32(txtTitleSpace.Text);
            labelspace = Convert.ToInt32(txtLabelSpace.Text);
            Color color = clrFontTitle.Color;
            //读取图片
            Bitmap pic = new Bitmap(@"../../Resources/030302.png");
            Bitmap pic1 = new Bitmap(@"../../Resources/030302-3.png");
            int OriginalWidth = pic.Width;
            int OriginalHeight = pic.Height;
            // nPicWidth acts as a radius, because every picture is drawn as a 2*nPicWidth square.
            // x is the number of pictures per row, nPicHeight is the vertical gap between rows,
            // and n is the horizontal gap between pictures.
            nPicWidth = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA4", true)[0]).Text);
            x = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            nPicHeight = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text);
            n = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
            //进行绘图
            Graphics graph = this.CreateGraphics();

            // The height of this sample string in the label font is the unit for the label block.
            // Each picture reserves 2.4 units: the name starts at 0 and the value line at 1.4.
            SizeF TextSize = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            float fYIndex = TextSize.Height;
            //读取表格数据
            String[] title = new string[gridView1.RowCount];
            float[] Data = new float[gridView1.RowCount];
            i = 0;
            for (int r = 0; r < gridView1.RowCount; r++)
            {
                if (!String.IsNullOrEmpty(gridView1.GetRowCellValue(r, "gridColumn0").ToString()))
                {
                    title[i] = Convert.ToString(gridView1.GetRowCellValue(r, "gridColumn0"));
                    Data[i] = Convert.ToSingle(gridView1.GetRowCellValue(r, "gridColumn1"));
                    i = i + 1;
                }
            }
            iRowCount = i;
            // With at least x items the chart is a grid of full rows. Otherwise a single row holds
            // just the items present, so the width shrinks to fit them.
            if (iRowCount >= x)
            {
                // Row count is a ceiling division. For example, 7 items with x = 3 give (7-1)/3+1
                // = 3 rows, and with nPicWidth = 50 and n = 10 the width is 3*(100+10)-10 = 320.
                y = (iRowCount - 1) / x + 1;
                totW = x * (2 * nPicWidth + n) - n;
                totH = y * (2 * nPicWidth + nPicHeight) - nPicHeight;
            }
            else
            {
                y = 1;
                totW = iRowCount * (2 * nPicWidth + n) - n;
                totH = 2 * nPicWidth;
            }
            // Each row also gets room for its two label lines plus labelspace, whether the labels
            // sit above or below the picture.
            totH = totH+y * ((int)(2.4 * fYIndex)+labelspace);

            //标题
            String sTitle = txtTitle.Text;
            SizeF titleF = graph.MeasureString(sTitle, txtTitleFont.Font);
            if (chkTitleVisible.Checked)
            {
                // Cases 0 to 2 put the title above the chart (left, centred, right) and push the
                // pictures down by the title height plus titlespace. Cases 3 to 5 keep the
                // pictures at TopMargin and put the title below them.
                switch (cmbTitlePosition.SelectedIndex)
                {
                    case 0:
                        y2 = TopMargin;
                        isPicLeft = x0;
                        isPicHeight = y2 + titlespace + (int)titleF.Height;
                        break;
                    case 1:
                        y2 = TopMargin;
                        isPicLeft = x0 + (totW - (int)titleF.Width) / 2;
                        isPicHeight = y2 + titlespace + (int)titleF.Height;
                        break;
                    case 2:
                        y2 = TopMargin;
                        isPicLeft = x0 + (totW - (int)titleF.Width);
                        isPicHeight = y2 + titlespace + (int)titleF.Height;
                        break;
                    case 3:
                        isPicHeight = TopMargin;
                        y2 = isPicHeight + totH + titlespace;
                        isPicLeft = x0;
                        break;
                    case 4:
                        isPicHeight = TopMargin;
                        y2 = isPicHeight + totH + titlespace;
                        isPicLeft = x0 + (totW - (int)titleF.Width) / 2;
                        break;
                    case 5:
                        isPicHeight = TopMargin;
                        y2 = isPicHeight + totH + titlespace;
                        isPicLeft = x0 + (totW - (int)titleF.Width);
                        break;
                }
                // picChart is resized before the bitmap is created, because the bitmap takes its
                // size from picChart.ClientSize.
                picChart.Width = 2 * LeftMargin + totW;
                picChart.Height = 2 * TopMargin + totH + (int)titleF.Height + titlespace;
            }
            else
            {
                // Without a title the pictures start at TopMargin and the canvas holds only the
                // chart and margins.
                isPicHeight = TopMargin;
                picChart.Width = 2 * LeftMargin + totW;
                picChart.Height = 2 * TopMargin + totH;
            }

            Bitmap graphimage = new Bitmap(picChart.ClientSize.Width, picChart.ClientSize.Height);
            Graphics graph1 = Graphics.FromImage(graphimage);
            float bXOffset = 0;
            graph1.Clear(clrBack.Color);
            graph1.SmoothingMode = SmoothingMode.AntiAlias;
            //绘制标题
            PointF dataPoint;
            Pen geflines;
            GraphicsPath AreaPath1;
            StringFormat stringFormat;
            if (chkTitleVisible.Checked)
            {
                RectangleF rc = new RectangleF(isPicLeft, y2, titleF.Width, titleF.Height);
                graph1.DrawString(sTitle, txtTitleFont.Font, new SolidBrush(color), rc);
            }
            AreaPath1 = new GraphicsPath();
            stringFormat = StringFormat.GenericTypographic;
            //创建绘图对象
            geflines = new Pen(clrBack.Color, 0.5f);
            for (i = 0; i < iRowCount; i++)
            {
                String sName = title[i];
                String dataLabel;
                if (chkLabelPercent.Checked)
                {
                    // Percent labels are relative to the largest value, not to the total. The
                    // "00%" format pads to two digits, so a ratio of 0.05 prints as 05%.
                    dataLabel = (Data[i] / Data.Max()).ToString("00%");
                }
                else
                {
                    dataLabel = Data[i].ToString();
                }
                // y1 is the item's row and x0 (reused here) its column. For example, item 4 with x
                // = 3 sits at row 1, column 1.
                y1 = i / x;
                x0 = i % x;
                // Only the last row of a multi-row grid is centred. It is shifted by half a cell
                // pitch for each empty slot: 7 items with x = 3 leave 2 empty slots, so the lone
                // last picture moves 2*110/2 = 110 pixels into the middle column.
                if ((y1 + 1) == y && iRowCount >= x)
                {
                    bXOffset = LeftMargin + x0 * (2 * nPicWidth + n) + (x - (iRowCount - 1) % x - 1) * (2 * nPicWidth + n) / 2;
                }
                else
                {
                    bXOffset = LeftMargin + x0 * (2 * nPicWidth + n);
                }
                // The angle grows with the value relative to the largest one and is truncated to
                // whole degrees. The largest value gets exactly 360 and skips the clipping path.
                int sweepAngle = (int)(360 * (Data[i] / Data.Max()));
                Rectangle d1;
                // Label position 0 draws labels above the picture, so the picture drops by the
                // label block (2.4 label heights plus labelspace) inside its row.
                if (cmbLabelPosition.SelectedIndex == 0)
                {
                    d1 = new Rectangle((int)bXOffset, isPicHeight + y1 * (2 * nPicWidth + nPicHeight + (int)(2.4 * fYIndex) + labelspace) + (int)(2.4 * fYIndex) + labelspace, 2 * nPicWidth, 2 * nPicWidth);
                    graph1.DrawImage(pic1, d1, new Rectangle(0, 0, OriginalWidth, OriginalHeight), GraphicsUnit.Pixel);
                    // A partial value is shown by clipping the foreground to a pie slice. The arc
                    // starts at -90 degrees (twelve o'clock) and runs clockwise through
                    // sweepAngle.
                    if (sweepAngle != 360)
                    {
                        PointF p = new PointF(0, 0);
                        // The shared path is reset for each item so that earlier slices do not
                        // build up in the clip region.
                        AreaPath1.Reset();
                        AreaPath1.AddArc(d1, -90, sweepAngle);
                        p = AreaPath1.GetLastPoint();
                        PointF ty1 = new PointF(bXOffset + nPicWidth, isPicHeight + y1 * (2 * nPicWidth + nPicHeight + (int)(2.4 * fYIndex) + labelspace) + (int)(2.4 * fYIndex) + labelspace + nPicWidth);
                        PointF ty2 = new PointF(bXOffset + nPicWidth, isPicHeight + y1 * (2 * nPicWidth + nPicHeight + (int)(2.4 * fYIndex) + labelspace) + (int)(2.4 * fYIndex) + labelspace);
                        // The slice is closed from the arc's end point to the circle centre (ty1)
                        // and back up to the top of the circle (ty2), where the arc began.
                        AreaPath1.AddLine(p, ty1);
                        AreaPath1.AddLine(ty1, ty2);
                        Region rg = new Region();
                        rg.MakeEmpty();
                        rg.Union(AreaPath1);
                        // Clip is reset straight after the foreground is drawn. Otherwise the
                        // separator lines and the labels would also be cut to the slice.
                        graph1.Clip = rg;
                        graph1.DrawImage(pic, d1, new Rectangle(0, 0, OriginalWidth, OriginalHeight), GraphicsUnit.Pixel);
                        graph1.ResetClip();
                        graph1.DrawLine(geflines, p, ty1);
                        graph1.DrawLine(geflines, ty1, ty2);
                    }
                    else
                    {
                        graph1.DrawImage(pic, d1, new Rectangle(0, 0, OriginalWidth, OriginalHeight), GraphicsUnit.Pixel);
                    }
                    TextSize = GetTextBounds(txtLabelFont.Font, stringFormat, sName);
                    // Both label lines are centred horizontally on the circle's centre, bXOffset +
                    // nPicWidth. Vertically they start at the row top, which is the same row
                    // origin the picture uses.
                    dataPoint = new PointF(bXOffset + nPicWidth - TextSize.Width / 2, isPicHeight + y1 * (2 * nPicWidth + nPicHeight) + y1 * ((int)(2.4 * fYIndex) + labelspace));
                    graph1.DrawString(sName, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), dataPoint);
                    TextSize = GetTextBounds(txtLabelFont.Font, stringFormat, dataLabel);
                    dataPoint = new PointF(bXOffset + nPicWidth - TextSize.Width / 2, isPicHeight + y1 * (2 * nPicWidth + nPicHeight) + y1 * ((int)(2.4 * fYIndex) + labelspace)
                        + (int)(1.4 * fYIndex));
                    graph1.DrawString(dataLabel, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), dataPoint);
                }
                else if (cmbLabelPosition.SelectedIndex == 1)
                {
                    // Label position 1 puts the picture at the row top and moves the labels below
                    // it.
                    d1 = new Rectangle((int)bXOffset, isPicHeight + y1 * (2 * nPicWidth + nPicHeight + (int)(2.4 * fYIndex) + labelspace), 2 * nPicWidth, 2 * nPicWidth);
                    graph1.DrawImage(pic1, d1, new Rectangle(0, 0, OriginalWidth, OriginalHeight), GraphicsUnit.Pixel);
                    if (sweepAngle != 360)
                    {
                        PointF p = new PointF(0, 0);
                        AreaPath1.Reset();
                        AreaPath1.AddArc(d1, -90, sweepAngle);
                        p = AreaPath1.GetLastPoint();
                        PointF ty1 = new PointF(bXOffset + nPicWidth, isPicHeight + y1 * (2 * nPicWidth + nPicHeight + (int)(2.4 * fYIndex) + labelspace) + nPicWidth);
                        PointF ty2 = new PointF(bXOffset + nPicWidth, isPicHeight + y1 * (2 * nPicWidth + nPicHeight + (int)(2.4 * fYIndex) + labelspace));
                        AreaPath1.AddLine(p, ty1);
                        AreaPath1.AddLine(ty1, ty2);
                        Region rg = new Region();
                        rg.MakeEmpty();
                        rg.Union(AreaPath1);
                        graph1.Clip = rg;
                        graph1.DrawImage(pic, d1, new Rectangle(0, 0, OriginalWidth, OriginalHeight), GraphicsUnit.Pixel);
                        graph1.ResetClip();
                        graph1.DrawLine(geflines, p, ty1);
                        graph1.DrawLine(geflines, ty1, ty2);
                    }
                    else
                    {
                        graph1.DrawImage(pic, d1, new Rectangle(0, 0, OriginalWidth, OriginalHeight), GraphicsUnit.Pixel);
                    }
                    TextSize = GetTextBounds(txtLabelFont.Font, stringFormat, sName);
                    // The name line starts labelspace below the bottom of the circle (row top +
                    // 2*nPicWidth), and the value line sits 1.4 label heights under it.
                    dataPoint = new PointF(bXOffset + nPicWidth - TextSize.Width / 2, isPicHeight + y1 * (2 * nPicWidth + nPicHeight) + y1 * ((int)(2.4 * fYIndex) + labelspace)
                        + 2 * nPicWidth + labelspace);
                    graph1.DrawString(sName, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), dataPoint);
                    TextSize = GetTextBounds(txtLabelFont.Font, stringFormat, dataLabel);
                    dataPoint = new PointF(bXOffset + nPicWidth - TextSize.Width / 2, isPicHeight + y1 * (2 * nPicWidth + nPicHeight) + y1 * ((int)(2.4 * fYIndex) + labelspace)
                        + 2 * nPicWidth + labelspace + (int)(1.4 * fYIndex));
                    graph1.DrawString(dataLabel, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), dataPoint);
                }
            }
            // The finished bitmap replaces the PictureBox image, and this is the method's only
            // output.
            picChart.Image = graphimage;
        }
        //2.3.3 矩形
        private void drawchart030303()
        {
            int i, j, TopMargin, LeftMargin;
            int y2 = 0;
            int x0 = 0;
            int x, totH, totW;
            int iRowCount;
            int isPicHeight = 0, isPicLeft = 0;
            int titlespace;
            int labelspace, nPicSize, nPicWidth, nPicHeight;
            double fPicZoomRatio;
            //取数据
            TopMargin = Convert.ToInt32(txtTopMargin.Text);
            LeftMargin = Convert.ToInt32(txtLeftMargin.Text);
            x0 = LeftMargin;


            
            titlespace = Convert.ToInt32(txtTitleSpace.Text);
            labelspace = Convert.ToInt32(txtLabelSpace.Text);
            Color color = clrFontTitle.Color;
            //读取图片
            Bitmap pic = new Bitmap(@"../../Resources/030303.png");
            int[] startW = new int[] {0,109,218,327,0,109,218,0,109, 0};
            int[] startH = new int[] {0,27,54,81,55,82,109,110,137, 165};
            int fidePicH=65, fideH=135;
            int OriginalWidth = pic.Width;
            int OriginalHeight = pic.Height;
            // Here TextA1 is the overall picture height in pixels and TextA2 (x) is the horizontal
            // gap between items. These are different meanings from drawchart030302's fields.
            nPicSize = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            x = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
            // The source height plus 165 is the unscaled height that nPicSize must fit. For
            // example, with OriginalHeight = 100 and nPicSize = 265 the ratio is 1.0, and each
            // copy keeps the image's own size.
            nPicWidth = nPicSize * OriginalWidth / (OriginalHeight + 165);
            nPicHeight = nPicSize * OriginalHeight / (OriginalHeight + 165);
            // fPicZoomRatio converts the source-pixel offsets in startW, startH, fidePicH and
            // fideH into output pixels. It matches the integer scaling of nPicWidth and nPicHeight
            // above, except that it is not truncated.
            fPicZoomRatio = nPicSize / (OriginalHeight + 165.0);
            //进行绘图
            Graphics graph = this.CreateGraphics();
            

            SizeF TextSize = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            float fYIndex = TextSize.Height;
            //读取表格数据
            String[] title = new string[gridView1.RowCount];
            float[] Data = new float[gridView1.RowCount];
            i = 0;
            for (int r = 0; r < gridView1.RowCount; r++)
            {
                if (!String.IsNullOrEmpty(gridView1.GetRowCellValue(r, "gridColumn0").ToString()))
                {
                    title[i] = Convert.ToString(gridView1.GetRowCellValue(r, "gridColumn0"));
                    Data[i] = Convert.ToSingle(gridView1.GetRowCellValue(r, "gridColumn1"));
                    i = i + 1;
                }
            }
            iRowCount = i;
            i = 0;
            totW = 0;
            // This pre-pass adds up item widths with the same formulas the drawing loop later uses
            // to advance bXCurrOffset, so the canvas width matches where the items actually land.
            for (int k = 0; k < iRowCount; k++)
            {
                // num is the count of whole copies, from 0 to 10. p1 is the leftover in hundredths
                // of one copy. For example, a ratio of 0.437 gives num = 4 and p1 = 437 % 100 =
                // 37.
                int num = (int)(10.0 * Data[k] / Data.Max());
                int p1 = (int)(1000.0 * Data[k] / Data.Max()) % 100;
                // The partial copy is scaled in both dimensions by the cube root of the leftover,
                // so p1 = 37 draws it at about 0.72 of full width and height.
                double p2= Math.Pow(p1 / 100.0, 0.333333);
                // From four copies on, the rightmost extent is taken as the copy at startW[3] plus
                // one full image width, whatever the remainder.
                if (num >= 4)
                {
                    totW = (int)(totW + startW[3] * fPicZoomRatio + nPicWidth + x);
                }
                else
                {
                    // With a remainder, the item ends at the right edge of the shrunken copy at
                    // index num. That copy is shifted right by (1-p2)*fidePicH source pixels and
                    // is nPicWidth*p2 wide.
                    if (p1 != 0)
                    {
                        totW = (int)(totW + startW[num] * fPicZoomRatio + fPicZoomRatio * (1-p2)* fidePicH) + (int)(nPicWidth *p2 )+ x;
                    }
                    else
                    {
                        // With no remainder, the item ends at the last whole copy (index num-1). A
                        // zero value (num = 0) still reserves the width of one image at index 0.
                        totW = (int)(totW + startW[Math.Max(num - 1, 0)] * fPicZoomRatio + nPicWidth ) + x;
                    }
                    
                }
                
            }
            // The gap added after each item is removed once, because no gap follows the last item.
            totW = totW - x;
            // All items share one row: picture height plus the two-line label block and
            // labelspace.
            totH = nPicSize + (int)(2.4 * fYIndex) + labelspace;

            //标题
            String sTitle = txtTitle.Text;
            SizeF titleF = graph.MeasureString(sTitle, txtTitleFont.Font);
            if (chkTitleVisible.Checked)
            {
                switch (cmbTitlePosition.SelectedIndex)
                {
                    case 0:
                        y2 = TopMargin;
                        isPicLeft = x0;
                        isPicHeight = y2 + titlespace + (int)titleF.Height;
                        break;
                    case 1:
                        y2 = TopMargin;
                        isPicLeft = x0 + (totW - (int)titleF.Width) / 2;
                        isPicHeight = y2 + titlespace + (int)titleF.Height;
                        break;
                    case 2:
                        y2 = TopMargin;
                        isPicLeft = x0 + (totW - (int)titleF.Width);
                        isPicHeight = y2 + titlespace + (int)titleF.Height;
                        break;
                    case 3:
                        isPicHeight = TopMargin;
                        y2 = isPicHeight + totH + titlespace;
                        isPicLeft = x0;
                        break;
                    case 4:
                        isPicHeight = TopMargin;
                        y2 = isPicHeight + totH + titlespace;
                        isPicLeft = x0 + (totW - (int)titleF.Width) / 2;
                        break;
                    case 5:
                        isPicHeight = TopMargin;
                        y2 = isPicHeight + totH + titlespace;
                        isPicLeft = x0 + (totW - (int)titleF.Width);
                        break;
                }
                picChart.Width = 2 * LeftMargin + totW;
                picChart.Height = 2 * TopMargin + totH + (int)titleF.Height + titlespace;
            }
            else
            {
                isPicHeight = TopMargin;
                picChart.Width = 2 * LeftMargin + totW;
                picChart.Height = 2 * TopMargin + totH;
            }

            Bitmap graphimage = new Bitmap(picChart.ClientSize.Width, picChart.ClientSize.Height);
            Graphics graph1 = Graphics.FromImage(graphimage);
            float bXOffset = 0;
            graph1.Clear(clrBack.Color);
            graph1.SmoothingMode = SmoothingMode.AntiAlias;
            // High-quality interpolation is set because every copy is drawn scaled down from the
            // source image.
            graph1.InterpolationMode = InterpolationMode.High;
            //绘制标题
            PointF dataPoint;
            StringFormat stringFormat;
            if (chkTitleVisible.Checked)
            {
                RectangleF rc = new RectangleF(isPicLeft, y2, titleF.Width, titleF.Height);
                graph1.DrawString(sTitle, txtTitleFont.Font, new SolidBrush(color), rc);
            }
            stringFormat = StringFormat.GenericTypographic;
            // bXCurrOffset advances item by item, and x1 keeps each item's starting x so that its
            // labels can be centred over it.
            bXOffset = LeftMargin;
            float bXCurrOffset = bXOffset;
            for (i = 0; i < iRowCount; i++)
            {
                String sName = title[i];
                String dataLabel;
                if (chkLabelPercent.Checked)
                {
                    // The format here is "0%", so a ratio of 0.05 prints as 5%, unlike the "00%"
                    // padding in drawchart030302.
                    dataLabel = (Data[i] / Data.Max()).ToString("0%");
                }
                else
                {
                    dataLabel = Data[i].ToString();
                }
                // num, kw and p2 are worked out as in the width pre-pass, so the drawn copies and
                // the advance use the same figures.
                int num = (int)(10.0 * Data[i] / Data.Max());
                int kw = (int)(1000.0 * Data[i] / Data.Max()) % 100;
                double p2 = Math.Pow(kw / 100.0, 0.333333);
                Rectangle d1;
                if (cmbLabelPosition.SelectedIndex == 0)
                {
                    int x1 = (int)bXCurrOffset;
                    // Whole copies are drawn in index order, so later copies are painted over
                    // earlier ones where they overlap.
                    for (j = 0; j < num; j++)
                    {
                       
                        // In label position 0 every copy drops by labelspace plus 2.4 label
                        // heights, so that the name and value lines fit above it.
                        d1 = new Rectangle((int)(bXCurrOffset + startW[j] * fPicZoomRatio), (int)(isPicHeight + startH[j] * fPicZoomRatio + labelspace + 2.4 * fYIndex), nPicWidth, nPicHeight);
                        graph1.DrawImage(pic, d1, new Rectangle(0, 0, OriginalWidth, OriginalHeight), GraphicsUnit.Pixel);

                    }
                    // The partial copy takes the next offset slot (num). Its extra (1-p2) shift
                    // moves the shrunken image right and down, toward where the full-size copy
                    // would sit.
                    if (kw != 0)
                    {
                        d1 = new Rectangle((int)(bXCurrOffset + startW[num] * fPicZoomRatio + fPicZoomRatio* (1-p2)* fidePicH), (int)(isPicHeight + startH[num] * fPicZoomRatio + (fPicZoomRatio * (1-p2) *fideH) + labelspace + 2.4 * fYIndex), (int)(nPicWidth * p2), (int)(nPicHeight * p2));
                        graph1.DrawImage(pic, d1, new Rectangle(0, 0, OriginalWidth, OriginalHeight), GraphicsUnit.Pixel);
                    }
                    // The advance below repeats the width pre-pass exactly, ending with the gap x,
                    // so the next item starts where totW assumed it would.
                    if (num >= 4)
                    {
                        bXCurrOffset = (int)(bXCurrOffset + startW[3] * fPicZoomRatio + nPicWidth + x);
                    }
                    else
                    {
                        if (kw != 0)
                        {
                            bXCurrOffset = (int)(bXCurrOffset + startW[num] * fPicZoomRatio + fPicZoomRatio* (1-p2) * fidePicH) + (int)(nPicWidth* p2) + x;
                        }
                        else
                        {
                            bXCurrOffset = (int)(bXCurrOffset + startW[Math.Max(num - 1, 0)] * fPicZoomRatio + nPicWidth ) + x;
                        }

                    }

                    TextSize = GetTextBounds(txtLabelFont.Font, stringFormat, sName);
                    // Labels are centred between x1 and the item's right edge, which is
                    // bXCurrOffset minus the trailing gap x. The name is at the top of the chart
                    // area and the value 1.4 label heights below it.
                    dataPoint = new PointF((int)(x1 + (bXCurrOffset - x - x1 - TextSize.Width) / 2), isPicHeight);
                    graph1.DrawString(sName, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), dataPoint);
                    TextSize = GetTextBounds(txtLabelFont.Font, stringFormat, dataLabel);
                    dataPoint = new PointF((int)(x1 + (bXCurrOffset - x-x1 - TextSize.Width) / 2), isPicHeight + (int)(1.4 * fYIndex));
                    graph1.DrawString(dataLabel, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), dataPoint);
                }
                else if (cmbLabelPosition.SelectedIndex == 1)
                {
                    // Label position 1 draws the copies without the downward shift and places the
                    // labels below the picture height.
                    int x1 = (int)bXCurrOffset;
                    for (j = 0; j < num ;j++)
                    {
                        d1 = new Rectangle((int)(bXCurrOffset + startW[j] * fPicZoomRatio), (int)(isPicHeight + startH[j] * fPicZoomRatio), nPicWidth, nPicHeight);
                        graph1.DrawImage(pic, d1, new Rectangle(0, 0, OriginalWidth, OriginalHeight), GraphicsUnit.Pixel);
                    }
                    if (kw != 0)
                    {
                        d1 = new Rectangle((int)(bXCurrOffset + startW[num] * fPicZoomRatio + fPicZoomRatio * (1 - p2) * fidePicH), (int)(isPicHeight + startH[num] * fPicZoomRatio + (fPicZoomRatio * (1 - p2) * fideH)), (int)(nPicWidth * p2), (int)(nPicHeight * p2));
                        graph1.DrawImage(pic, d1, new Rectangle(0, 0, OriginalWidth, OriginalHeight), GraphicsUnit.Pixel);
                    }
                    if (num >= 4)
                    {
                        bXCurrOffset = (int)(bXCurrOffset + startW[3] * fPicZoomRatio + nPicWidth + x);
                    }
                    else
                    {
                        if (kw != 0)
                        {
                            bXCurrOffset = (int)(bXCurrOffset + startW[num] * fPicZoomRatio + fPicZoomRatio * (1 - p2) * fidePicH) + (int)(nPicWidth * p2) + x;
                        }
                        else
                        {
                            bXCurrOffset = (int)(bXCurrOffset + startW[Math.Max(num - 1, 0)] * fPicZoomRatio + nPicWidth ) + x;
                        }

                    }
                    TextSize = GetTextBounds(txtLabelFont.Font, stringFormat, sName);
                    // The name line starts labelspace below the nominal picture height nPicSize,
                    // and the value line follows 1.4 label heights lower.
                    dataPoint = new PointF((int)(x1 + (bXCurrOffset - x -x1- TextSize.Width) / 2), isPicHeight + nPicSize + labelspace);
                    graph1.DrawString(sName, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), dataPoint);
                    TextSize = GetTextBounds(txtLabelFont.Font, stringFormat, dataLabel);
                    dataPoint = new PointF((int)(x1 + (bXCurrOffset -x- x1 - TextSize.Width) / 2), isPicHeight + nPicSize + labelspace + (int)(1.4 * fYIndex));
                    graph1.DrawString(dataLabel, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), dataPoint);
                }
            }
            // As in drawchart030302, the new bitmap replaces picChart.Image.
            picChart.Image = graphimage;
        }

    }
}
