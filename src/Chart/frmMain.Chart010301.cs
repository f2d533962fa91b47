/*
 * Renders a chart of nested triangles into a bitmap shown in picChart, with one cell for each grid
 * row whose first cell is not empty. drawchart010301 first reads layout numbers from text boxes
 * and collects label, value and color from gridView1. It then works out the total chart size from
 * the column count, the triangle side and the height of the label band, and resizes picChart to
 * fit the margins and the optional title. Each cell is an outlined equilateral triangle holding a
 * filled inner triangle with the same centroid, and the inner side scales with the square root of
 * value over the largest value, so the filled area tracks the value. cmbLabelPosition selects one
 * of five label layouts, and the same index drives both the sizing step and the drawing branch.
 * The watermark is drawn last, and only when blReg is false.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Chart {
    public partial class frmMain : System.Windows.Forms.Form {

        /// <summary>
        /// Builds the whole image in one pass: settings, data, sizing, picChart resize, bitmap,
        /// title, cells, then watermark. Every numeric text box is parsed with Convert.ToInt32, so
        /// non-numeric text throws FormatException. Each Controls.Find lookup takes element [0], so
        /// a missing TextA control throws before anything is drawn.
        /// </summary>
        private void drawchart010301() {
            SizeF stringSize = new SizeF();

            int rowIndex;

            int nMarginTop = 0;
            int nMarginLeft = 0;
            int nTitleMarginTop = 0;
            int nTitleMarginLeft = 0;
            int nChartMarginTop = 0;

            int nColPercentAxisX = 0;

            int nTitleSpace;
            int nLabelSpace;

            int nColCount;
            // nColCount is the number of cells per row and is used as a divisor, so a value of
            // zero throws DivideByZeroException at the row-count step.
            nColCount = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);

            nMarginTop = Convert.ToInt32(txtTopMargin.Text);
            nMarginLeft = Convert.ToInt32(txtLeftMargin.Text);
            // The chart's left edge equals the left margin, and the title and every cell x
            // position are measured from it.
            nColPercentAxisX = nMarginLeft;

            int nHexagonWidth, nSpaceX, nSpaceY;
            // nHexagonWidth is the side length of each outer triangle. nSpaceX is the gap between
            // cells in a row and nSpaceY the gap between rows.
            nHexagonWidth = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA4", true)[0]).Text);
            nSpaceX = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
            nSpaceY = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text);

            int nChartWidth, nChartHeight;
            int rowCount;
            Color colorTitle;
            colorTitle = clrFontTitle.Color;
            nTitleSpace = Convert.ToInt32(txtTitleSpace.Text);
            nLabelSpace = Convert.ToInt32(txtLabelSpace.Text);

            Graphics g1 = this.CreateGraphics();
            // The measured height of this sample string in the label font serves as the single
            // text-line height for every label band and offset below.
            SizeF stringSizeB = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");

            float numLetterHeight = stringSizeB.Height;

            // All three arrays are sized to every grid row, but only the first nSectorCount
            // entries are filled. Unfilled value slots stay 0 and are still seen by
            // arrSectorValue.Max() later.
            string[] arrSectorString = new string[gridView1.RowCount];
            float[] arrSectorValue = new float[gridView1.RowCount];
            Color[] arrChartColor = new Color[gridView1.RowCount];

            int nSectorCount; //求出扇形总个数

            rowIndex = 0;

            // Rows with an empty first cell are skipped and the rest are packed to the front. For
            // example, grid rows A, empty, B fill entries 0 and 1 and give nSectorCount 2. The
            // third column is read as an HTML color string.
            for (int i = 0; i < gridView1.RowCount; i++) {
                if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(i, "gridColumn0").ToString())) {
                    arrSectorString[rowIndex] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
                    arrSectorValue[rowIndex] = Convert.ToSingle(gridView1.GetRowCellValue(i, "gridColumn1"));
                    arrChartColor[rowIndex] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2")));
                    rowIndex++;
                }
            }
            nSectorCount = rowIndex;

            //求出统计图总大小

            if (nSectorCount >= nColCount) {
                // This is ceiling division: 7 cells in 3 columns gives (7-1)/3+1 = 3 rows. The
                // width spans nColCount cells with gaps only between them. Each row's height is
                // the triangle height side·√3/2, truncated to int, so side 100 gives 86.
                rowCount = (nSectorCount - 1) / nColCount + 1;
                nChartWidth = nColCount * (nHexagonWidth + nSpaceX) - nSpaceX;
                nChartHeight = rowCount * ((int)(nHexagonWidth * (Math.Sqrt(3) / 2)) + nSpaceY) - nSpaceY;
            } else {
                // With fewer cells than columns there is one row, only as wide as the cells
                // present. The later last-row centring shift is also skipped, because it requires
                // nSectorCount >= nColCount.
                rowCount = 1;
                nChartWidth = nSectorCount * (nHexagonWidth + nSpaceX) - nSpaceX;
                nChartHeight = (int)(1 * (nHexagonWidth * (Math.Sqrt(3) / 2)));
            }

            // Adds a label band to every row. Layouts 0 and 4 reserve two text lines (the second
            // line starts 1.4 line heights down, so 2.4 in all) plus nLabelSpace. Layouts 1 and 3
            // reserve one line, and layout 2 reserves nothing because both texts go inside the
            // triangle. These band sizes must match the offsets used in the drawing branches, or
            // text lands outside the sized area.
            if (cmbLabelPosition.SelectedIndex == 0 || cmbLabelPosition.SelectedIndex == 4) {
                nChartHeight = nChartHeight + rowCount * ((int)(2.4 * numLetterHeight) + nLabelSpace);
            } else if (cmbLabelPosition.SelectedIndex == 1 || cmbLabelPosition.SelectedIndex == 3) {
                nChartHeight = nChartHeight + rowCount * ((int)(numLetterHeight) + nLabelSpace);
            }

            string chartTitle = txtTitle.Text;
            // The title is measured on a Graphics from the form, since the bitmap does not exist
            // yet.
            SizeF titleSize = g1.MeasureString(chartTitle, txtTitleFont.Font);

            if (chkTitleVisible.Checked == true) {
                // Title positions 0 to 2 put the title above the chart, pushing the chart down by
                // the title height plus nTitleSpace. Positions 3 to 5 put it below, after the
                // chart height plus nTitleSpace.
                nChartMarginTop = cmbTitlePosition.SelectedIndex < 3 ? nMarginTop + nTitleSpace + (int)(titleSize.Height) : nMarginTop;
                nTitleMarginTop = cmbTitlePosition.SelectedIndex < 3 ? nMarginTop : nMarginTop + nChartHeight + nTitleSpace;

                // The index modulo 3 picks left, centre or right alignment within the chart width.
                // Centring uses integer halves: a chart 400 wide with a title 101 wide gives an
                // offset of 149. A title wider than the chart gets a negative offset and starts
                // left of the chart edge.
                switch (cmbTitlePosition.SelectedIndex % 3) {
                    case 0: //左
                        nTitleMarginLeft = nColPercentAxisX;
                        break;
                    case 1: //中
                        nTitleMarginLeft = (nColPercentAxisX) + ((nChartWidth - (int)titleSize.Width) / 2);
                        break;
                    case 2: //右
                        nTitleMarginLeft = (nColPercentAxisX) + ((nChartWidth - (int)titleSize.Width));
                        break;
                }

                // The picture is the chart plus both margins on each axis, plus the title height
                // and nTitleSpace when the title is visible.
                picChart.Width = nMarginLeft + nMarginLeft + nChartWidth;
                picChart.Height = nMarginTop + nMarginTop + nChartHeight + (int)titleSize.Height + nTitleSpace;
            } else {
                nChartMarginTop = nMarginTop;
                picChart.Width = nMarginLeft + nMarginLeft + nChartWidth;
                picChart.Height = nMarginTop + nMarginTop + nChartHeight;
            }

            // The bitmap takes picChart's client size, so it must be created after the resize
            // above. Client size excludes any border of the control.
            Bitmap bmp = new Bitmap(picChart.ClientSize.Width, picChart.ClientSize.Height);

            Graphics g = Graphics.FromImage(bmp);
            // The background color fills the whole bitmap, margins included, before anything else
            // is drawn.
            g.Clear(clrBack.Color);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            //绘图开始
            if (chkTitleVisible.Checked == true) {
                RectangleF rectf = new RectangleF(nTitleMarginLeft, nTitleMarginTop, titleSize.Width, titleSize.Height);
                g.DrawString(chartTitle, txtTitleFont.Font, new SolidBrush(colorTitle), rectf);
            }

            // GenericTypographic is used both to measure and to build text paths, so the
            // half-width centring offsets below match the drawn text.
            StringFormat sf = StringFormat.GenericTypographic;

            // The bitmap's vertical DPI is passed to GetStringPath for the texts that layouts 1
            // and 2 draw as paths.
            float DpiY = g.DpiY;

            for (rowIndex = 0; rowIndex < nSectorCount; rowIndex++) {
                string strLabel = arrSectorString[rowIndex];
                string strLabelPercent;


                // Percent mode divides by the largest value, not by the total, so the largest cell
                // shows 100%. The "00%" format multiplies by 100 and pads to two digits, so 5 out
                // of 100 gives "05%". Otherwise the raw value is shown with default formatting.
                if (chkLabelPercent.Checked) {
                    strLabelPercent = (arrSectorValue[rowIndex] / arrSectorValue.Max()).ToString("00%");
                } else {
                    strLabelPercent = arrSectorValue[rowIndex].ToString();
                }


                Pen penChart = new Pen(arrChartColor[rowIndex], 1);
                SolidBrush brushChart = new SolidBrush(arrChartColor[rowIndex]);

                // Cells fill rows left to right: with 3 columns, index 4 is row 1, column 1.
                int rowGroup = rowIndex / nColCount;
                int colGroup = rowIndex % (nColCount);
                int nHexagonTopX; //单个六角形起点X
                int nRadiusP; //单个六角形半径（百分比折算）

                // A short last row is shifted right by half the width of its missing cells so that
                // it sits centred. With 7 cells in 3 columns the last row holds (6%3)+1 = 1 cell
                // and shifts by (3-1)*(w+sx)/2, one full cell pitch, landing in the middle column.
                // A full last row gets a shift of 0.
                if (rowGroup + 1 == rowCount && nSectorCount >= nColCount) {
                    nHexagonTopX = nColPercentAxisX + colGroup * (nHexagonWidth + nSpaceX) + (nColCount - ((nSectorCount - 1) % (nColCount) + 1)) * (nHexagonWidth + nSpaceX) / 2;
                } else {
                    nHexagonTopX = nColPercentAxisX + colGroup * (nHexagonWidth + nSpaceX);
                }

                // Inner side = side × √(value/max), truncated to int. For example, side 100, value
                // 25 and max 100 give 50, a triangle with a quarter of the outer area.
                nRadiusP = (int)(nHexagonWidth * Math.Sqrt(arrSectorValue[rowIndex] / arrSectorValue.Max()));


                //这里看起来是反的，因为在GDI+绘图，Y坐标是反的
                if (cmbLabelPosition.SelectedIndex == 0) {
                    //绘图区域写在项目
                    GraphicsPath gphHexagon = new GraphicsPath();
                    GraphicsPath gphHexagonP = new GraphicsPath();

                    // The four points trace base-right, base-left, apex and back to base-right, so
                    // DrawPath outlines a closed triangle. In layout 0 the apex sits below
                    // rowGroup+1 label bands: those of all earlier rows plus this row's own band
                    // on top.
                    PointF[] ptHexagon = new PointF[] { new PointF(nHexagonTopX + nHexagonWidth, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup+1)*( 2.4 * numLetterHeight+ nLabelSpace)+nHexagonWidth* (Math.Sqrt(3) / 2))),
                                                        new PointF(nHexagonTopX, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup+1)*( 2.4 * numLetterHeight+ nLabelSpace)+nHexagonWidth* (Math.Sqrt(3) / 2) )),
                                                        new PointF(nHexagonTopX + nHexagonWidth / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup+1)*( 2.4 * numLetterHeight+ nLabelSpace) )),
                                                        new PointF(nHexagonTopX + nHexagonWidth, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup+1)*( 2.4 * numLetterHeight+ nLabelSpace) + nHexagonWidth* (Math.Sqrt(3) / 2)))
                                                      };

                    gphHexagon.AddLines(ptHexagon);
                    g.DrawPath(penChart, gphHexagon);


                    // The inner base sits at top + (2w+r)·√3/6 and its apex at top + (2w−2r)·√3/6,
                    // so its height is r·√3/2 and it shares the outer centroid at top + w·√3/3.
                    // With w 100 and r 50 it runs from about 28.9 to 72.2 below the outer apex.
                    PointF[] ptHexagonP = new PointF[] { new PointF(nHexagonTopX + (nHexagonWidth + nRadiusP) / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup+1)*( 2.4 * numLetterHeight+ nLabelSpace) + (2 * nHexagonWidth + nRadiusP) * Math.Sqrt(3) / 6)),
                                                           new PointF(nHexagonTopX + (nHexagonWidth - nRadiusP) / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup+1)*( 2.4 * numLetterHeight+ nLabelSpace) + (2 * nHexagonWidth + nRadiusP) * Math.Sqrt(3) / 6)),
                                                           new PointF(nHexagonTopX + nHexagonWidth / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup+1)*( 2.4 * numLetterHeight+ nLabelSpace) + (2 * nHexagonWidth - nRadiusP * 2) * Math.Sqrt(3) / 6)),
                                                         };
                    gphHexagonP.AddLines(ptHexagonP);
                    g.FillPath(brushChart, gphHexagonP);


                    //绘制legend
                    stringSize = GetTextBounds(txtLabelFont.Font, sf, strLabel);
                    // Layout 0 writes the label at the top of this row's band and the value 1.4
                    // line heights below it. Both are centred on the triangle's vertical axis by
                    // subtracting half their measured width.
                    PointF pointLegend = new PointF(nHexagonTopX + nHexagonWidth / 2 - stringSize.Width / 2, (float)(int)(nChartMarginTop + rowGroup * (nHexagonWidth * (Math.Sqrt(3) / 2) + nSpaceY) + (rowGroup) * (2.4 * numLetterHeight + nLabelSpace)));
                    g.DrawString(strLabel, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointLegend);


                    //绘制百分比
                    stringSize = GetTextBounds(txtLabelFont.Font, sf, strLabelPercent);
                    PointF pointLegendP = new PointF(nHexagonTopX + nHexagonWidth / 2 - stringSize.Width / 2, (float)(int)( nChartMarginTop + rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+rowGroup*( 2.4 * numLetterHeight+ nLabelSpace)+1.4* numLetterHeight));
                    g.DrawString(strLabelPercent, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointLegendP);


                } else if (cmbLabelPosition.SelectedIndex == 1) {
                    //绘图区域写在项目
                    GraphicsPath gphHexagon = new GraphicsPath();
                    GraphicsPath gphHexagonP = new GraphicsPath();

                    // Layout 1 keeps a one-line band above each triangle for the label, and the
                    // value goes inside the triangle.
                    PointF[] ptHexagon = new PointF[] { new PointF(nHexagonTopX + nHexagonWidth, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup+1)*( numLetterHeight+ nLabelSpace)+nHexagonWidth* (Math.Sqrt(3) / 2))),
                                                        new PointF(nHexagonTopX, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup+1)*( numLetterHeight+ nLabelSpace)+nHexagonWidth* (Math.Sqrt(3) / 2) )),
                                                        new PointF(nHexagonTopX + nHexagonWidth / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup+1)*( numLetterHeight+ nLabelSpace) )),
                                                        new PointF(nHexagonTopX + nHexagonWidth, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup+1)*( numLetterHeight+ nLabelSpace) + nHexagonWidth* (Math.Sqrt(3) / 2)))
                                                      };

                    gphHexagon.AddLines(ptHexagon);
                    g.DrawPath(penChart, gphHexagon);


                    PointF[] ptHexagonP = new PointF[] { new PointF(nHexagonTopX + (nHexagonWidth + nRadiusP) / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup+1)*( numLetterHeight+ nLabelSpace) + (2 * nHexagonWidth + nRadiusP) * Math.Sqrt(3) / 6)),
                                                           new PointF(nHexagonTopX + (nHexagonWidth - nRadiusP) / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup+1)*( numLetterHeight+ nLabelSpace) + (2 * nHexagonWidth + nRadiusP) * Math.Sqrt(3) / 6)),
                                                           new PointF(nHexagonTopX + nHexagonWidth / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup+1)*( numLetterHeight+ nLabelSpace) + (2 * nHexagonWidth - nRadiusP * 2) * Math.Sqrt(3) / 6)),
                                                         };
                    gphHexagonP.AddLines(ptHexagonP);
                    g.FillPath(brushChart, gphHexagonP);


                    //绘制legend
                    stringSize = GetTextBounds(txtLabelFont.Font, sf, strLabel);
                    PointF pointLegend = new PointF(nHexagonTopX + nHexagonWidth / 2 - stringSize.Width / 2, (float)(int)(nChartMarginTop + rowGroup * (nHexagonWidth * (Math.Sqrt(3) / 2) + nSpaceY) + (rowGroup) * (numLetterHeight + nLabelSpace)));
                    g.DrawString(strLabel, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointLegend);

                    //绘制百分比
                    stringSize = GetTextBounds(txtLabelFont.Font, sf, strLabelPercent);
                    // The value's top is half the side minus half a line below the apex. This uses
                    // side/2 rather than the triangle height. The text is then drawn as a path,
                    // outlined with the cell's pen and filled in the label color.
                    PointF pointLegendP = new PointF(nHexagonTopX + nHexagonWidth / 2 - stringSize.Width / 2, (float)(int)(nChartMarginTop + rowGroup * (nHexagonWidth * (Math.Sqrt(3) / 2) + nSpaceY) + (rowGroup + 1) * (numLetterHeight + nLabelSpace) + nHexagonWidth/2 - numLetterHeight/2));
                    GraphicsPath gphLegendP = new GraphicsPath();
                    gphLegendP = GetStringPath(strLabelPercent, DpiY, pointLegendP, txtLabelFont.Font, sf);
                    g.DrawPath(penChart, gphLegendP);
                    g.FillPath(new SolidBrush(clrLabelFont.Color), gphLegendP);
                } else if (cmbLabelPosition.SelectedIndex == 2) {
                    //绘图区域写在六边形中间
                    GraphicsPath gphHexagon = new GraphicsPath();
                    GraphicsPath gphHexagonP = new GraphicsPath();

                    // Layout 2 reserves no band, so each triangle's apex is just the row offset
                    // from nChartMarginTop.
                    PointF[] ptHexagon = new PointF[] { new PointF(nHexagonTopX + nHexagonWidth, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+nHexagonWidth* (Math.Sqrt(3) / 2))),
                                                        new PointF(nHexagonTopX, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+nHexagonWidth* (Math.Sqrt(3) / 2) )),
                                                        new PointF(nHexagonTopX + nHexagonWidth / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)) ),
                                                        new PointF(nHexagonTopX + nHexagonWidth, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+nHexagonWidth* (Math.Sqrt(3) / 2)))
                                                      };

                    gphHexagon.AddLines(ptHexagon);
                    g.DrawPath(penChart, gphHexagon);


                    PointF[] ptHexagonP = new PointF[] { new PointF(nHexagonTopX + (nHexagonWidth + nRadiusP) / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(int)(( 2 * nHexagonWidth + nRadiusP) * Math.Sqrt(3) / 6))),
                                                           new PointF(nHexagonTopX + (nHexagonWidth - nRadiusP) / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(int)(( 2 * nHexagonWidth + nRadiusP) * Math.Sqrt(3) / 6))),
                                                           new PointF(nHexagonTopX + nHexagonWidth / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(int)(( 2 * nHexagonWidth - nRadiusP * 2) * Math.Sqrt(3) / 6))),
                                                         };
                    gphHexagonP.AddLines(ptHexagonP);
                    g.FillPath(brushChart, gphHexagonP);


                    //绘制legend
                    stringSize = GetTextBounds(txtLabelFont.Font, sf, strLabel);
                    // Both texts sit around the point half a side below the apex. The label ends
                    // 0.2 of its height above that point and the value starts 0.2 of its height
                    // below it, leaving a gap of about 0.4 text heights. Both are drawn as
                    // outlined, filled paths.
                    PointF pointLegend = new PointF(nHexagonTopX + nHexagonWidth / 2 - stringSize.Width / 2, (float)(int)(nChartMarginTop + rowGroup * (nHexagonWidth * (Math.Sqrt(3) / 2) + nSpaceY) + nHexagonWidth / 2 - stringSize.Height * 1.2));
                    GraphicsPath gphLegend = new GraphicsPath();
                    gphLegend = GetStringPath(strLabel, DpiY, pointLegend, txtLabelFont.Font, sf);
                    g.DrawPath(penChart, gphLegend);
                    g.FillPath(new SolidBrush(clrLabelFont.Color), gphLegend);

                    //绘制百分比
                    stringSize = GetTextBounds(txtLabelFont.Font, sf, strLabelPercent);
                    PointF pointLegendP = new PointF(nHexagonTopX + nHexagonWidth / 2 - stringSize.Width / 2, (float)(int)(nChartMarginTop + rowGroup * (nHexagonWidth * (Math.Sqrt(3) / 2) + nSpaceY) + nHexagonWidth / 2 + stringSize.Height * 0.2 ));
                    GraphicsPath gphLegendP = new GraphicsPath();
                    gphLegendP = GetStringPath(strLabelPercent, DpiY, pointLegendP, txtLabelFont.Font, sf);
                    g.DrawPath(penChart, gphLegendP);
                    g.FillPath(new SolidBrush(clrLabelFont.Color), gphLegendP);
                } else if (cmbLabelPosition.SelectedIndex == 3) {
                    //绘图区域写在项目
                    GraphicsPath gphHexagon = new GraphicsPath();
                    GraphicsPath gphHexagonP = new GraphicsPath();

                    // Layout 3 puts the band below each row, so only the bands of earlier rows,
                    // rowGroup of them, come before this triangle.
                    PointF[] ptHexagon = new PointF[] { new PointF(nHexagonTopX + nHexagonWidth, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup)*(numLetterHeight+ nLabelSpace)+nHexagonWidth* (Math.Sqrt(3) / 2))),
                                                        new PointF(nHexagonTopX, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup)*(numLetterHeight+ nLabelSpace)+nHexagonWidth* (Math.Sqrt(3) / 2) )),
                                                        new PointF(nHexagonTopX + nHexagonWidth / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup)*( numLetterHeight+ nLabelSpace) )),
                                                        new PointF(nHexagonTopX + nHexagonWidth, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup)*( (int)numLetterHeight+ nLabelSpace) + nHexagonWidth* (Math.Sqrt(3) / 2)))
                                                      };

                    gphHexagon.AddLines(ptHexagon);
                    g.DrawPath(penChart, gphHexagon);


                    PointF[] ptHexagonP = new PointF[] { new PointF(nHexagonTopX + (nHexagonWidth + nRadiusP) / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup)*( numLetterHeight+ nLabelSpace) + (2 * nHexagonWidth + nRadiusP) * Math.Sqrt(3) / 6)),
                                                           new PointF(nHexagonTopX + (nHexagonWidth - nRadiusP) / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup)*( numLetterHeight+ nLabelSpace) + (2 * nHexagonWidth + nRadiusP) * Math.Sqrt(3) / 6)),
                                                           new PointF(nHexagonTopX + nHexagonWidth / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup)*( numLetterHeight+ nLabelSpace) + (2 * nHexagonWidth - nRadiusP * 2) * Math.Sqrt(3) / 6)),
                                                         };
                    gphHexagonP.AddLines(ptHexagonP);
                    g.FillPath(brushChart, gphHexagonP);


                    //绘制legend
                    stringSize = GetTextBounds(txtLabelFont.Font, sf, strLabel);
                    // The label starts nLabelSpace below the triangle base, inside this row's
                    // band.
                    PointF pointLegend = new PointF(nHexagonTopX + nHexagonWidth / 2 - stringSize.Width / 2, (float)(int)(nChartMarginTop + rowGroup * (nHexagonWidth * (Math.Sqrt(3) / 2) + nSpaceY) + rowGroup * (numLetterHeight + nLabelSpace) + nHexagonWidth * (Math.Sqrt(3) / 2) + nLabelSpace));
                    g.DrawString(strLabel, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointLegend);


                    //绘制百分比
                    stringSize = GetTextBounds(txtLabelFont.Font, sf, strLabelPercent);
                    // The value is drawn as plain text inside the triangle, its top half a side
                    // minus half a line below the apex.
                    PointF pointLegendP = new PointF(nHexagonTopX + nHexagonWidth / 2 - stringSize.Width / 2, (float)(int)(nChartMarginTop + rowGroup * (nHexagonWidth * (Math.Sqrt(3) / 2) + nSpaceY) + rowGroup * (numLetterHeight + nLabelSpace) + nHexagonWidth/2- (int)(numLetterHeight/2)));
                    g.DrawString(strLabelPercent, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointLegendP);
                } else if (cmbLabelPosition.SelectedIndex == 4) {
                    //绘图区域写在项目
                    GraphicsPath gphHexagon = new GraphicsPath();
                    GraphicsPath gphHexagonP = new GraphicsPath();

                    // Layout 4 mirrors layout 3 but with the two-line band below each row,
                    // matching the 2.4-line band added for index 4 in the sizing step.
                    PointF[] ptHexagon = new PointF[] { new PointF(nHexagonTopX + nHexagonWidth, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup)*( 2.4 * numLetterHeight+ nLabelSpace)+nHexagonWidth* (Math.Sqrt(3) / 2))),
                                                        new PointF(nHexagonTopX, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup)*( 2.4 * numLetterHeight+ nLabelSpace)+nHexagonWidth* (Math.Sqrt(3) / 2) )),
                                                        new PointF(nHexagonTopX + nHexagonWidth / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup)*( 2.4 * numLetterHeight+ nLabelSpace) )),
                                                        new PointF(nHexagonTopX + nHexagonWidth, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup)*( (int)(2.4 * numLetterHeight)+ nLabelSpace) + nHexagonWidth* (Math.Sqrt(3) / 2)))
                                                      };

                    gphHexagon.AddLines(ptHexagon);
                    g.DrawPath(penChart, gphHexagon);


                    PointF[] ptHexagonP = new PointF[] { new PointF(nHexagonTopX + (nHexagonWidth + nRadiusP) / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup)*( 2.4 * numLetterHeight+ nLabelSpace) + (2 * nHexagonWidth + nRadiusP) * Math.Sqrt(3) / 6)),
                                                           new PointF(nHexagonTopX + (nHexagonWidth - nRadiusP) / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup)*( 2.4 * numLetterHeight+ nLabelSpace) + (2 * nHexagonWidth + nRadiusP) * Math.Sqrt(3) / 6)),
                                                           new PointF(nHexagonTopX + nHexagonWidth / 2, (int)( nChartMarginTop+rowGroup*( nHexagonWidth* (Math.Sqrt(3) / 2) +nSpaceY)+(rowGroup)*( 2.4 * numLetterHeight+ nLabelSpace) + (2 * nHexagonWidth - nRadiusP * 2) * Math.Sqrt(3) / 6)),
                                                         };
                    gphHexagonP.AddLines(ptHexagonP);
                    g.FillPath(brushChart, gphHexagonP);


                    //绘制legend
                    stringSize = GetTextBounds(txtLabelFont.Font, sf, strLabel);
                    // The label starts nLabelSpace below the base, and the value starts 1.4 line
                    // heights under the label.
                    PointF pointLegend = new PointF(nHexagonTopX + nHexagonWidth / 2 - stringSize.Width / 2, (float)(int)(nChartMarginTop + rowGroup * (nHexagonWidth * (Math.Sqrt(3) / 2) + nSpaceY) + rowGroup * (2.4 * numLetterHeight + nLabelSpace) + nHexagonWidth * (Math.Sqrt(3) / 2) + nLabelSpace));
                    g.DrawString(strLabel, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointLegend);

                    //绘制百分比
                    stringSize = GetTextBounds(txtLabelFont.Font, sf, strLabelPercent);
                    PointF pointLegendP = new PointF(nHexagonTopX + nHexagonWidth / 2 - stringSize.Width / 2, (float)(int)(nChartMarginTop + rowGroup * (nHexagonWidth * (Math.Sqrt(3) / 2) + nSpaceY) + rowGroup * (2.4 * numLetterHeight + nLabelSpace) + nHexagonWidth * (Math.Sqrt(3) / 2) + nLabelSpace + 1.4 * numLetterHeight));
                    g.DrawString(strLabelPercent, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointLegendP);
                }
            }


            //水印
            Font fontWatermark = new Font("宋体", nChartWidth / 15);
            // The watermark is black at alpha 100 of 255. It starts at the chart's left edge,
            // vertically centred on nChartMarginTop plus one triangle side.
            if (!blReg) {
                SizeF sizeWatermark = g.MeasureString("本图由不凡统计图作成", fontWatermark);
                g.DrawString("本图由不凡统计图制作", fontWatermark, new SolidBrush(Color.FromArgb(100, Color.Black)), new PointF(nColPercentAxisX, nChartMarginTop + nHexagonWidth - sizeWatermark.Height / 2));
            }
            // The bitmap is assigned only after all drawing, so picChart shows the finished image.
            picChart.Image = bmp;
        }
    }
}
