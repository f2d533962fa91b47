/*
 * Renders a grid of round level gauges into a bitmap shown in picChart, one gauge per gridView1
 * row whose first column is not empty, using that row's name, value and HTML color from its first
 * three columns. Layout values are read from the form's text boxes and combo boxes, and the chart
 * area and picture box size are computed first. Each item is then drawn at its row and column
 * position, with its labels placed according to cmbLabelPosition. Each gauge is a colored disk
 * whose upper part is covered by a background-colored wavy polygon, so the visible colored height
 * reflects the value relative to the largest value. An optional title and, when blReg is false, a
 * translucent caption are drawn before the finished bitmap is assigned to picChart.Image.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;
using NPOI.HSSF.UserModel;

namespace Chart
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Settings are read with Convert.ToInt32 on text box contents, so an empty or non-numeric
        /// entry throws a FormatException before anything is drawn.
        /// </summary>
        private void drawchart010103()
        {
            // k and l start as the left and top margins but are reused inside the drawing loop as
            // the row and column index of the current item, so anything that needs the margins
            // must run before that loop; the picture box size is computed there.
            int i, j, k, l;
            int nTitleMargineY = 0;
            int iStringY = 0;
            int iChartX = 0;
            int iChartXCenter = 0;
            int iChartY;
            int iStringXCenter = 0;
            float nHeightStringY;
            int nTitleSpace, nLabelSpace;
            int x, iCountX, iCountY;
            int iXSpace, iArcMargin, iCircleMargin;
            l = Convert.ToInt32(txtTopMargin.Text); //上边距
            k = Convert.ToInt32(txtLeftMargin.Text); //左边距
            iChartXCenter = k;                                         //统计图基准x
            // TextA1 to TextA4 are looked up by name anywhere under tabNavigationPage1, and [0]
            // throws if no such control exists. iCircleMargin is the circle radius in pixels,
            // iCountX the number of circles per row, iArcMargin the vertical gap between rows and
            // iXSpace the horizontal gap between circles.
            iCircleMargin = Convert.ToInt32(tabNavigationPage1.Controls.Find("TextA4", true)[0].Text);
            iCountX = Convert.ToInt32(tabNavigationPage1.Controls.Find("TextA1", true)[0].Text);
            iArcMargin = Convert.ToInt32(tabNavigationPage1.Controls.Find("TextA3", true)[0].Text);
            iXSpace = Convert.ToInt32(tabNavigationPage1.Controls.Find("TextA2", true)[0].Text);
            Color nFontColor = clrFontTitle.Color;
            nTitleSpace = Convert.ToInt32(txtTitleSpace.Text);
            nLabelSpace = Convert.ToInt32(txtLabelSpace.Text);
            Graphics g = CreateGraphics();
            // The height of a fixed sample string in the label font is the unit height for every
            // label band below, whatever the actual label texts are.
            SizeF ssLabel = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            nHeightStringY = ssLabel.Height;                 //标准标签高度
            // The arrays are sized to all grid rows, but rows with an empty first column are
            // skipped, so only the first j entries are filled and the rest keep their defaults
            // (null, 0, empty Color).
            string[] AxisLabel = new string[gridView1.RowCount];
            float[] AxisValue = new float[gridView1.RowCount];
            Color[] AxisColor = new Color[gridView1.RowCount];
            j = 0;
            for (i = 0; i < gridView1.RowCount; i++)
            {
                if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {
                    AxisLabel[j] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));       //统计图各个列的项目名的一维数组
                    AxisValue[j] = Convert.ToSingle(gridView1.GetRowCellValue(i, "gridColumn1"));      //统计图各个列的项目值的一维数组
                    // ColorTranslator.FromHtml accepts forms such as "#FF0000" or a known color
                    // name.
                    AxisColor[j] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2"))); //统计图各个列的项目颜色Color的一维数组
                    j++;
                }
            }
            // iCountY is the number of items that will actually be drawn.
            iCountY = j;
            if (iCountY >= iCountX)
            {
                // The row count is a ceiling division: 7 items with 3 per row gives (7-1)/3+1 = 3
                // rows, and 6 items gives 5/3+1 = 2. The width counts only the gaps between
                // circles: 3 per row, radius 50 and gap 10 give 3*(100+10)-10 = 320.
                x = (iCountY - 1) / iCountX + 1;                       //统计图的行数
                iChartX = iCountX * (2 * iCircleMargin + iXSpace) - iXSpace;  //统计图宽度
                iChartY = x * (2 * iCircleMargin + iArcMargin) - iArcMargin; //统计图高度
            }
            else
            {
                // With fewer items than columns there is a single row, and the width shrinks to
                // the item count so no empty columns are reserved.
                x = 1;
                iChartX = iCountY * (2 * iCircleMargin + iXSpace) - iXSpace;
                iChartY = (2 * iCircleMargin);
            }
            // Positions 0 and 4 put both name and value outside the circle and reserve a band of
            // 2.4 label heights plus nLabelSpace per row. Positions 1 and 3 put only the name
            // outside and reserve one label height plus nLabelSpace. Position 2 keeps both inside
            // and adds nothing.
            if (cmbLabelPosition.SelectedIndex == 0 ||cmbLabelPosition.SelectedIndex == 4)
            {
                iChartY = iChartY + x * ((int)(2.4 * nHeightStringY)+nLabelSpace);   //显示数值的统计图的高度
            }
            else if (cmbLabelPosition.SelectedIndex == 1|| cmbLabelPosition.SelectedIndex == 3)
            {
                iChartY = iChartY + x * ((int)nHeightStringY+nLabelSpace);
            }
            string sTitle = txtTitle.Text;
            SizeF ssSize = g.MeasureString(sTitle, txtTitleFont.Font);
            if (chkTitleVisible.Checked)
            {
                // nTitleMargineY is the y where the chart area begins. Indices below 3 put the
                // title above the chart, so the chart starts below the top margin, the title
                // height and nTitleSpace. Higher indices put the title under the chart, at the top
                // margin plus the chart height plus nTitleSpace.
                nTitleMargineY = cmbTitlePosition.SelectedIndex < 3 ? (l + nTitleSpace + (int)ssSize.Height) : (l);
                iStringY = cmbTitlePosition.SelectedIndex < 3 ? (l) : (l + iChartY + nTitleSpace);
                // The remainder chooses alignment against the chart width: 0 left, 1 centered, 2
                // right. For example, a 320 px chart, a 100 px title and a left margin of 20 give
                // a centered title starting at 20+110 = 130.
                switch (cmbTitlePosition.SelectedIndex % 3)
                {
                    case 0:
                        iStringXCenter = iChartXCenter;
                        break;
                    case 1:
                        iStringXCenter = iChartXCenter + (iChartX - (int)ssSize.Width) / 2;
                        break;
                    case 2:
                        iStringXCenter = iChartXCenter + (iChartX - (int)ssSize.Width);
                        break;
                }
                // The picture box gets the left margin on both sides and the top margin above and
                // below. The title height and its spacing are added only when the title is shown.
                picChart.Width = 2 * k + iChartX;
                picChart.Height = 2 * l + iChartY + (int)ssSize.Height + nTitleSpace;
            }
                else
            {
                nTitleMargineY = l;
                picChart.Width = 2 * k + iChartX;
                picChart.Height = 2 * l + iChartY;
            }
            // The bitmap takes the client size after the resize above, so its dimensions follow
            // the computed layout.
            Bitmap img = new Bitmap(picChart.ClientSize.Width, picChart.ClientSize.Height);
            Graphics g2 = Graphics.FromImage(img);
            g2.Clear(clrBack.Color);
            // HighQuality smoothing antialiases the circles, the wave edge and the text paths.
            g2.SmoothingMode = SmoothingMode.HighQuality;
            Rectangle ArcRect;
            PointF pfLabelTextLocation;
            Pen grayPen;
            SolidBrush oRealBrush;
            GraphicsPath path;
            StringFormat stringFormat;
            float emSize;
            if (chkTitleVisible.Checked)
            {
                RectangleF TitleRect = new RectangleF(iStringXCenter, iStringY, ssSize.Width, ssSize.Height);        //标题区域
                g2.DrawString(sTitle, txtTitleFont.Font, new SolidBrush(nFontColor), TitleRect);            //显示标题
            }
            // GenericTypographic leaves out the default padding, so measured widths are the text's
            // own and centering by half the width lines up.
            stringFormat = StringFormat.GenericTypographic;
            // The bitmap's vertical DPI is passed to GetStringPath as its emSize argument.
            emSize = g2.DpiY;
            int A;
            for (i = 0; i < iCountY; i++)
            {
                // A is how far the wave sits below the top of the inner disk: 2*(radius-3)*(1 -
                // value/max). The largest value gives 0 and leaves the disk almost full. With
                // radius 50, a value half the maximum gives 2*47*0.5 = 47, covering roughly the
                // upper half. Max is taken over the whole array, including any unfilled trailing
                // zeros.
                A = (int)(2 * (iCircleMargin - 3) * (1 - (AxisValue[i] / AxisValue.Max())));//波浪线的高度由数据大小决定
                string sLabel = AxisLabel[i];
                string sLabel1;
                if (chkLabelPercent.Checked)
                {
                    // The percentage is relative to the largest value, not to a total: 0.5 shows
                    // "50%", 0.05 shows "05%" and the maximum shows "100%".
                    sLabel1 = ((float)(AxisValue[i] / AxisValue.Max())).ToString("00%");
                }
                else
                {
                    sLabel1 = AxisValue[i].ToString();
                }
                grayPen = new Pen(AxisColor[i], 1);     //画圆的画笔
                oRealBrush = new SolidBrush(AxisColor[i]);  //填充用的画刷
                // Row k and column l come from the item index: with 3 per row, item 4 is in row 1,
                // column 1.
                k = i / iCountX;
                l = i % iCountX;
                // Only the last row of a multi-row chart is shifted, to center a partly filled
                // row.
                if (k + 1 == x && iCountY >= iCountX)
                {
                    // The shift is half the width of the empty slots. With 7 items, 3 per row and
                    // a pitch of 110, the last row holds (6%3+1) = 1 item and is shifted
                    // (3-1)*110/2 = 110, which places it under the middle column. A full last row
                    // gets a shift of 0.
                    iStringXCenter = iChartXCenter + l * (iXSpace + 2 * iCircleMargin) + (iCountX - ((iCountY - 1) % iCountX + 1)) * (iXSpace + 2 * iCircleMargin) / 2;
                }
                else
                {
                    // From here iStringXCenter holds the left edge of the current circle's
                    // bounding square, not its center, and replaces the title x computed earlier.
                    iStringXCenter = iChartXCenter + l * (iXSpace + 2 * iCircleMargin);
                }
// Each case follows the same drawing order with a different circle top y. It fills the inner disk
// and outlines it, paints the wave polygon in the background color, then draws the outer ring last
// so the polygon does not cut it, and finally draws the labels.
switch (cmbLabelPosition.SelectedIndex)
                {
                    case 0://标签位于圆外上方（标签内容包括名称和数值两行）
                       PointF[] polypoints = new PointF[52];
                        // Points 0 to 49 trace the wave across the circle. Points 50 and 51 are
                        // the top corners of the bounding square, so the closed polygon covers
                        // everything between the wave and the top of the square.
                        for (int p = 0; p < 50; p++)
                        {
                            // X advances with integer division from left+2 to left+2r-2. With
                            // radius 50, p=49 gives 49*96/49 = 96, ending at left+98.
                            polypoints[p].X = (iStringXCenter + 2 + p * (2 * (iCircleMargin - 2)) / (50 - 1));
                            // Wave y is the circle top + 3 + A, plus a sine whose amplitude is
                            // (radius-3)/8 in integer division (radius 50 gives 5 px). The phase
                            // advances 3π/50 per point, about one and a half periods across the
                            // circle. The circle top for row k adds k rows of circles and gaps,
                            // and k+1 label bands because each row's labels sit above it.
                            polypoints[p].Y = (nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + (k + 1) * ((int)(2.4 * nHeightStringY) + nLabelSpace) + 3 +A + (iCircleMargin - 3) / 8 * (float)Math.Sin(3 * Math.PI / 50 * p + Math.PI/2));
                        }
                        polypoints[50] = new PointF(iStringXCenter + 2 * iCircleMargin, nTitleMargineY + k *(2 * iCircleMargin + iArcMargin) + (k + 1) * ((int)(2.4 * nHeightStringY) + nLabelSpace));
                        polypoints[51] = new PointF(iStringXCenter, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + (k + 1) * ((int)(2.4 * nHeightStringY) + nLabelSpace));
                        GraphicsPath myPath = new GraphicsPath();    //弧形事例
                        GraphicsPath CirclePath = new GraphicsPath();    //圆形实体事例
                        myPath.AddLines(polypoints);
                        // The inner disk is inset 3 px from the outer ring on every side, with
                        // diameter 2*(radius-3).
                        CirclePath.AddArc(iStringXCenter + 3, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + (k + 1) * ((int)(2.4 * nHeightStringY) + nLabelSpace) + 3, 2 * (iCircleMargin - 3), 2 * (iCircleMargin - 3), 0, 360);
                        g2.FillPath(oRealBrush, CirclePath);
                        g2.DrawPath(grayPen, CirclePath);
                        // Filling the wave polygon with the background color hides the disk above
                        // the wave, so only the colored level below it remains.
                        g2.FillPath(new SolidBrush(clrBack.Color), myPath);
                        g2.DrawPath(new Pen(clrBack.Color, 1), myPath);
                        // The outer ring has diameter 2*radius and is drawn after the background
                        // polygon so it stays complete.
                        ArcRect = new Rectangle(iStringXCenter, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + (k + 1) * ((int)(2.4 * nHeightStringY) + nLabelSpace), 2 * iCircleMargin, 2 * iCircleMargin);
                        g2.DrawEllipse(grayPen, ArcRect);
                        ssLabel = GetTextBounds(txtLabelFont.Font, stringFormat, sLabel);
                        // Labels are centered on the circle by subtracting half the measured
                        // width. The name sits at the top of this row's label band and the value
                        // 1.4 label heights below it.
                        pfLabelTextLocation = new PointF(iStringXCenter + iCircleMargin - ssLabel.Width / 2, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + k * ((int)(2.4 * nHeightStringY) + nLabelSpace));
                        g2.DrawString(sLabel, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pfLabelTextLocation);
                        ssLabel = GetTextBounds(txtLabelFont.Font, stringFormat, sLabel1);
                        pfLabelTextLocation = new PointF(iStringXCenter + iCircleMargin - ssLabel.Width / 2, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + k * ((int)(2.4 * nHeightStringY) + nLabelSpace) + (int)(1.4 * nHeightStringY));
                        g2.DrawString(sLabel1, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pfLabelTextLocation);
                        break;
                    // Here each row adds a band of one label height plus nLabelSpace above the
                    // circle: the name goes in that band and the value goes inside the circle.
                    case 1://名称位于圆外上方，数值位于圆内
                        PointF[] polypoints1 = new PointF[52];
                        for (int p = 0; p < 50; p++)
                        {
                            polypoints1[p].X = (iStringXCenter + 2 + p * (2 * (iCircleMargin - 2)) / (50 - 1));
                            polypoints1[p].Y = nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + (k + 1) * ((int)nHeightStringY + nLabelSpace) + 3 + A + (iCircleMargin - 3) / 8 * (float)Math.Sin(3 * Math.PI / 50 * p + Math.PI/2);
                        }
						polypoints1[50] = new PointF(iStringXCenter + 2 * iCircleMargin, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + (k + 1) * ((int)nHeightStringY + nLabelSpace));
						polypoints1[51] = new PointF(iStringXCenter, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + (k + 1) * ((int)nHeightStringY + nLabelSpace));
						GraphicsPath myPath1 = new GraphicsPath();
                        GraphicsPath CirclePath1 = new GraphicsPath();
                        myPath1.AddLines(polypoints1);
                        CirclePath1.AddArc(iStringXCenter + 3, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + (k + 1) * ((int)nHeightStringY + nLabelSpace) + 3, 2 * (iCircleMargin - 3), 2 * (iCircleMargin - 3), 0, 360);
                        g2.FillPath(oRealBrush, CirclePath1);  //填充圆形实体
                        g2.DrawPath(grayPen, CirclePath1);  //填充圆形实体的边线
                        g2.FillPath(new SolidBrush(clrBack.Color), myPath1); //弧形填充
                        g2.DrawPath(new Pen(clrBack.Color, 1), myPath1);
                        ArcRect = new Rectangle(iStringXCenter, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + (k + 1) * ((int)nHeightStringY + nLabelSpace), 2 * iCircleMargin, 2 * iCircleMargin);
                        g2.DrawEllipse(grayPen, ArcRect);
                        ssLabel = GetTextBounds(txtLabelFont.Font, stringFormat, sLabel);
                        pfLabelTextLocation = new PointF(iStringXCenter + iCircleMargin - ssLabel.Width / 2, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + k * ((int)nHeightStringY + nLabelSpace));
                        g2.DrawString(sLabel, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pfLabelTextLocation);
                        ssLabel = GetTextBounds(txtLabelFont.Font, stringFormat, sLabel1);
                        // The y is the circle top + radius - half a label height, which centers
                        // the value vertically in the circle.
                        pfLabelTextLocation = new PointF(iStringXCenter + iCircleMargin - ssLabel.Width / 2, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + (k + 1) * ((int)nHeightStringY + nLabelSpace) + iCircleMargin - (int)(nHeightStringY / 2));
                        // The value is drawn as a path, outlined in the item color and filled with
                        // the label color, so it stays readable over both the colored level and
                        // the background.
                        path = GetStringPath(sLabel1, emSize, pfLabelTextLocation, txtLabelFont.Font, stringFormat);
                        g2.DrawPath(grayPen, path);
                        g2.FillPath(new SolidBrush(clrLabelFont.Color), path);
                        break;
                    // With no label band, the circle tops depend only on the row index, the
                    // diameter and the row gap.
                    case 2://名称和数值均位于圆内
                        PointF[] polypoints2 = new PointF[52];
                        for (int p = 0; p < 50; p++)
                        {
                            polypoints2[p].X = (iStringXCenter + 2 + p * (2 * (iCircleMargin - 2)) / (50 - 1));
                            polypoints2[p].Y = (nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + 3 + A + (iCircleMargin - 3) / 8 * (float)Math.Sin(3 * Math.PI / 50 * p + Math.PI/2));
                        }
                        polypoints2[50] = new PointF(iStringXCenter + 2 * iCircleMargin, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin));
                        polypoints2[51] = new PointF(iStringXCenter, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin));
                        GraphicsPath myPath2 = new GraphicsPath();
                        GraphicsPath CirclePath2 = new GraphicsPath();
                        myPath2.AddLines(polypoints2);
                        CirclePath2.AddArc(iStringXCenter + 3, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + 3, 2 * (iCircleMargin - 3), 2 * (iCircleMargin - 3), 0, 360);
                        g2.FillPath(oRealBrush, CirclePath2);  //填充圆形实体
                        g2.DrawPath(grayPen, CirclePath2);  //填充圆形实体的边线
                        g2.FillPath(new SolidBrush(clrBack.Color), myPath2); //弧形填充
                        g2.DrawPath(new Pen(clrBack.Color, 1), myPath2);
                        ArcRect = new Rectangle(iStringXCenter, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin), 2 * iCircleMargin, 2 * iCircleMargin);
                        g2.DrawEllipse(grayPen, ArcRect);
                        ssLabel = GetTextBounds(txtLabelFont.Font, stringFormat, sLabel);
                        // The name starts 1.2 label heights above the circle's center and the
                        // value starts 0.2 below it, so the two lines sit around the center with a
                        // gap of about 0.4 label heights.
                        pfLabelTextLocation = new PointF(iStringXCenter + iCircleMargin - ssLabel.Width / 2, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + iCircleMargin - (int)(ssLabel.Height * 1.2));
                        path = GetStringPath(sLabel, emSize, pfLabelTextLocation, txtLabelFont.Font, stringFormat);
                        g2.DrawPath(grayPen, path);
                        g2.FillPath(new SolidBrush(clrLabelFont.Color), path);
                        ssLabel = GetTextBounds(txtLabelFont.Font, stringFormat, sLabel1);
                        pfLabelTextLocation = new PointF(iStringXCenter + iCircleMargin - ssLabel.Width / 2, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + iCircleMargin + (int)(ssLabel.Height*0.2));
                        path = GetStringPath(sLabel1, emSize, pfLabelTextLocation, txtLabelFont.Font, stringFormat);
                        g2.DrawPath(grayPen, path);
                        g2.FillPath(new SolidBrush(clrLabelFont.Color), path);
                        break;
                    // With the name below the circle, each row's block is the circle, the row gap
                    // and one label band. The circle top for row k is therefore nTitleMargineY +
                    // k*(2r + gap + band + nLabelSpace).
                    case 3://名称位于圆外下方，数值位于圆内
                        PointF[] polypoints3 = new PointF[52];
                        for (int p = 0; p < 50; p++)
                        {
                            polypoints3[p].X = (iStringXCenter + 2 + p * (2 * (iCircleMargin - 2)) / (50 - 1));
                            polypoints3[p].Y = (nTitleMargineY + k * (2 * iCircleMargin + iArcMargin + (int)nHeightStringY + nLabelSpace) + 3 + A + (iCircleMargin - 3) / 8 * (float)Math.Sin(3 * Math.PI / 50 * p + Math.PI/2));     //给出每个点的坐标							
						}
                        polypoints3[50] = new PointF(iStringXCenter + 2 * iCircleMargin, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin + (int)nHeightStringY + nLabelSpace));
                        polypoints3[51] = new PointF(iStringXCenter, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin + (int)nHeightStringY + nLabelSpace));
                        GraphicsPath myPath3 = new GraphicsPath();
                        GraphicsPath CirclePath3 = new GraphicsPath();
                        myPath3.AddLines(polypoints3);
                        CirclePath3.AddArc(iStringXCenter + 3, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin + (int)nHeightStringY + nLabelSpace) + 3, 2 * (iCircleMargin - 3), 2 * (iCircleMargin - 3), 0, 360);
                        g2.FillPath(oRealBrush, CirclePath3);  //填充圆形实体
                        g2.DrawPath(grayPen, CirclePath3);  //填充圆形实体的边线
                        g2.FillPath(new SolidBrush(clrBack.Color), myPath3); //弧形填充
                        g2.DrawPath(new Pen(clrBack.Color, 1), myPath3);
                        ArcRect = new Rectangle(iStringXCenter, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin + (int)nHeightStringY + nLabelSpace), 2 * iCircleMargin, 2 * iCircleMargin);
                        g2.DrawEllipse(grayPen, ArcRect);
                        ssLabel = GetTextBounds(txtLabelFont.Font, stringFormat, sLabel);
                        // The name starts nLabelSpace below the bottom of the outer ring. The
                        // value is drawn with DrawString, centered vertically inside the circle.
                        pfLabelTextLocation = new PointF(iStringXCenter + iCircleMargin - ssLabel.Width / 2, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + k * ((int)nHeightStringY + nLabelSpace) + 2 * iCircleMargin + nLabelSpace);
                        g2.DrawString(sLabel, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pfLabelTextLocation);
                        ssLabel = GetTextBounds(txtLabelFont.Font, stringFormat, sLabel1);
                        pfLabelTextLocation = new PointF(iStringXCenter + iCircleMargin - ssLabel.Width / 2, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + k * ((int)nHeightStringY + nLabelSpace) + iCircleMargin - (int)(nHeightStringY / 2));
                        g2.DrawString(sLabel1, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pfLabelTextLocation);
                        break;
                    // The layout matches position 3 but with a band of 2.4 label heights: the name
                    // goes under the circle and the value 1.4 label heights below the name.
                    case 4://标签位于圆外下方（标签内容包括名称和数值两行）
                        PointF[] polypoints4 = new PointF[52];
                        for (int p = 0; p < 50; p++)
                        {
                            polypoints4[p].X = (iStringXCenter + 2 + p * (2 * (iCircleMargin - 2)) / (50 - 1));
                            polypoints4[p].Y = (nTitleMargineY + k * (2 * iCircleMargin + iArcMargin + (int)(2.4 * nHeightStringY) + nLabelSpace) + 3 + A + (iCircleMargin - 3) / 8 * (float)Math.Sin(3 * Math.PI / 50 * p + Math.PI/2));
                        }
                        polypoints4[50] = new PointF(iStringXCenter + 2 * iCircleMargin, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin + (int)(2.4 * nHeightStringY) + nLabelSpace));
                        polypoints4[51] = new PointF(iStringXCenter, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin + (int)(2.4 * nHeightStringY) + nLabelSpace));
                        GraphicsPath myPath4 = new GraphicsPath();
                        GraphicsPath CirclePath4 = new GraphicsPath();
                        myPath4.AddLines(polypoints4);
                        CirclePath4.AddArc(iStringXCenter + 3, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin + (int)(2.4 * nHeightStringY) + nLabelSpace) + 3, 2 * (iCircleMargin - 3), 2 * (iCircleMargin - 3), 0, 360);
                        g2.FillPath(oRealBrush, CirclePath4);  //填充圆形实体
						g2.DrawPath(grayPen, CirclePath4);  //填充圆形实体的边线
						g2.FillPath(new SolidBrush(clrBack.Color), myPath4); //弧形填充
						g2.DrawPath(new Pen(clrBack.Color, 1), myPath4);
                        ArcRect = new Rectangle(iStringXCenter, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin + (int)(2.4 * nHeightStringY) + nLabelSpace), 2 * iCircleMargin, 2 * iCircleMargin);
                        g2.DrawEllipse(grayPen, ArcRect);
                        ssLabel = GetTextBounds(txtLabelFont.Font, stringFormat, sLabel);
                        pfLabelTextLocation = new PointF(iStringXCenter + iCircleMargin - ssLabel.Width / 2, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + k * ((int)(2.4 * nHeightStringY) + nLabelSpace) + 2 * iCircleMargin + nLabelSpace);
                        g2.DrawString(sLabel, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pfLabelTextLocation);
                        ssLabel = GetTextBounds(txtLabelFont.Font, stringFormat, sLabel1);
                        pfLabelTextLocation = new PointF(iStringXCenter + iCircleMargin - ssLabel.Width / 2, nTitleMargineY + k * (2 * iCircleMargin + iArcMargin) + k * ((int)(2.4 * nHeightStringY) + nLabelSpace) + 2 * iCircleMargin + nLabelSpace + (int)(1.4 * nHeightStringY));
                        g2.DrawString(sLabel1, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pfLabelTextLocation);
                        break;
                }
            }
            // The caption font size is one fifteenth of the chart width; a 320 px chart gives 21.
            Font Font = new Font("宋体", iChartX / 15, FontStyle.Regular);       //该统计图的标语文字字体为宋体，大小为统计图宽度的1/15
            // When blReg is false, a caption with alpha 120 is drawn from the left margin. Its y
            // is the chart top plus one radius, minus half the caption height.
            if (!blReg)
            {
                SizeF ssFont20 = g2.MeasureString("本图由不凡统计图作成", Font);
                g2.DrawString("本图由不凡统计图制作", Font, new SolidBrush(Color.FromArgb(120, Color.Black)), new PointF(iChartXCenter, nTitleMargineY + iCircleMargin - ssFont20.Height / 2));     //该统计图的标语文字
            }
            // Only at this point does the new bitmap replace the image shown in picChart.
            picChart.Image = img;
        }
    }
}
