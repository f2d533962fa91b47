/*
 * Draws a waffle-style chart into picChart: each named data row from gridView1 becomes a 10×10
 * square of cells, and the share of cells filled is proportional to the row's value relative to
 * the largest value. Layout numbers come from margin, spacing and size text boxes on the form. The
 * method first gathers the label, value and colour rows, then works out the grid of squares, the
 * label bands, the title placement and the picture size. It then paints everything onto a new
 * bitmap and assigns that bitmap to picChart.Image. All inputs are read from form controls at call
 * time, so the method can be called again at any point to redraw.
 */
using System;
using System.Management;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using System.Data.OleDb;
using System.Linq;
using MessageBox = System.Windows.Forms.MessageBox;
using DevExpress.XtraBars.Navigation;
using System.Drawing.Drawing2D;

namespace Chart
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the whole chart from scratch on each call. The square grid wraps after cols
        /// squares per row. The label placement comes from cmbLabelPosition: 0 puts name and value
        /// stacked above, 1 puts the name above and the value centred on the square, 2 puts both
        /// inside, 3 puts the name below and the value centred, and 4 puts both stacked below.
        /// </summary>
        private void drawchart010203()
        {
            //以gridView1中的第1-3列为基准绘制作图

            int i, j, k;
            int px;
            int py = 0;
            int pw, ph;
            int cols; //每行方阵的个数
            int nwidth = 0; //方阵的行数
            int sw, lw, lh, pa, li, ty;  //sw:方阵的宽度	pa:各行之间的间隔	lw:每个小格的大小	li:各方阵之间的间隔
                                                 // lh:图表的总高度
            int stx = 0, sty = 0; //左边距和图表的起始纵坐标
            int topMargin = 0; //上边距
            int lhMargin = 0; //lhMargin文字与方阵之间的距离
            // Convert.ToInt32 throws FormatException on non-numeric text, so every layout box must
            // hold an integer before drawing.
            stx = System.Convert.ToInt32(txtLeftMargin.Text);
            sty = System.Convert.ToInt32(txtTopMargin.Text);
            topMargin = sty;
            px = stx;
            // Controls.Find searches the tab page recursively, and indexing [0] throws if no
            // control with that name exists.
            lw = System.Convert.ToInt32(((TextEdit)(tabNavigationPage1.Controls.Find("TextA4", true)[0])).Text);//每个散列的大小
            // A square is 10 cells of lw pixels, each followed by a 1-pixel gap; for example, lw=8
            // gives sw=10×9=90.
            sw = 10 * (lw + 1);
            cols = System.Convert.ToInt32(((TextEdit)(tabNavigationPage1.Controls.Find("TextA1", true)[0])).Text);//散列排数
            pa = System.Convert.ToInt32(((TextEdit)(tabNavigationPage1.Controls.Find("TextA3", true)[0])).Text);//各柱之间的间隔
            li = System.Convert.ToInt32(((TextEdit)(tabNavigationPage1.Controls.Find("TextA2", true)[0])).Text);//散列之间的间隔
            Graphics tempgraphics;
            Color sum_color = (Color)clrFontTitle.Color;
            int bhz;//原数据的行个数
            float fy;
            ty = System.Convert.ToInt32(txtTitleSpace.Text);//标题与起始点的距离
            lhMargin = System.Convert.ToInt32(txtLabelSpace.Text);

            tempgraphics = this.CreateGraphics();//创建画一个控件
            // The height of a sample string in the label font serves as the line height fy for
            // every label band calculation below.
            SizeF sfz = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            fy = sfz.Height;
            // The arrays are sized for all grid rows but only the first j slots are filled; the
            // unused tail stays zero or default, and row2.Max() also scans that tail.
            string[] row1 = new string[gridView1.RowCount];
            float[] row2 = new float[gridView1.RowCount];
            Color[] row3 = new Color[gridView1.RowCount];

            j = 0;
            for (i = 0; i < gridView1.RowCount; i++)
            {
                // Rows with an empty first column are skipped and the remaining rows are packed to
                // the front, so index j counts only drawn items.
                if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {
                    row1[j] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
                    row2[j] = Convert.ToSingle(gridView1.GetRowCellValue(i, "gridColumn1"));
                    // The colour column is parsed as an HTML colour string, such as a #RRGGBB
                    // value or a named colour.
                    row3[j] = ColorTranslator.FromHtml(
                        Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2")));
                    j++;
                }
            }

            bhz = j;
            if (bhz >= cols)
            {
                // This is a ceiling division giving the number of square rows; for example, bhz=7
                // and cols=3 gives (6/3)+1=3 rows.
                nwidth = (bhz - 1) / cols + 1;
                // Total width is cols squares with li gaps between them and none after the last;
                // total height lh is counted the same way, using pa between rows.
                pw = cols * (sw + li) - li; //图表的总宽度
                lh = nwidth * (sw + pa) - pa;
            }
            else
            {
                // With fewer items than cols, a single row is used and the width covers only the
                // items present.
                nwidth = 1;
                pw = bhz * (sw + li) - li;//图表的总宽度
                lh = (sw);
            }

            //如果显示文字        
            if (cmbLabelPosition.SelectedIndex == 0 || cmbLabelPosition.SelectedIndex == 4)
            {
                // Modes 0 and 4 stack two label lines, so each square row gets a band of 2.4 line
                // heights plus lhMargin. Modes 1 and 3 need one line per row. Mode 2 writes inside
                // the squares and adds no band.
                lh = lh + nwidth * ((int)(2.4 * fy) + lhMargin); //被画柱的量的长度
            }
            else if (cmbLabelPosition.SelectedIndex == 1 || cmbLabelPosition.SelectedIndex == 3)
            {
                lh = lh + nwidth * ((int)fy + lhMargin); //被画柱的量的长度
            }

            string tslm2;
            int gz = 0;

            tslm2 = txtTitle.Text;
            SizeF tit_fieldwidth = tempgraphics.MeasureString(tslm2, txtTitleFont.Font); //标题文本所占的尺寸
            if (chkTitleVisible.Checked)
            {
                // Title positions 0–2 are above the chart, which pushes the drawing origin sty
                // down by the title height plus ty, and gz keeps the title's own y at the original
                // top margin. Positions 3–5 place the title ty below the chart body.
                if ((cmbTitlePosition.SelectedIndex) < 3)
                {
                    //上方字符串
                    sty = sty + ty + (int)tit_fieldwidth.Height;
                    gz = sty - (int)tit_fieldwidth.Height - ty;
                }
                else
                {
                    //下方字符串
                    gz = sty + lh + ty;
                }

                // Position modulo 3 picks the horizontal alignment within the chart width: 0 is
                // left, 1 is centred and 2 is right-aligned. py holds the title's x, not a y
                // value.
                switch ((cmbTitlePosition.SelectedIndex) % 3)
                {
                    case 0:
                        py = px;
                        break;
                    case 1:
                        py = px + (pw - (int)tit_fieldwidth.Width) / 2;
                        break;
                    case 2:
                        py = px + (pw - (int)tit_fieldwidth.Width);
                        break;
                }


                // topMargin keeps the unshifted top margin, so the title height and ty are added
                // here explicitly rather than through the shifted sty.
                picChart.Width = 2 * stx + pw;
                picChart.Height = 2 * topMargin + lh + (int)tit_fieldwidth.Height + ty;
            }
            else
            {
                // Without a title sty was never shifted, so doubling it gives equal top and bottom
                // margins.
                picChart.Width = 2 * stx + pw;
                picChart.Height = 2 * sty + lh;
            }

            //+创建并初始化位图及其画布对象
            Bitmap b = new Bitmap(picChart.ClientSize.Width, picChart.ClientSize.Height);
            // The bitmap takes picChart's client size, so picChart must be resized before this
            // point for the canvas to match the computed layout.
            Graphics g = Graphics.FromImage(b);
            g.Clear(clrBack.Color);
            g.SmoothingMode = SmoothingMode.AntiAlias;


            if (chkTitleVisible.Checked)
            {
                //绘制Title字符串
                System.Drawing.RectangleF rect2 = new System.Drawing.RectangleF(py, gz, tit_fieldwidth.Width,
                    tit_fieldwidth.Height);
                g.DrawString(tslm2, txtTitleFont.Font,
                    new SolidBrush(sum_color), rect2);
            }

            //绘制各个方阵
            // 绘制矩形框  
            Rectangle rect;

            PointF ptString;
            SolidBrush sb;
            GraphicsPath drawPath;
            StringFormat stringFormat;
            int i2;

            stringFormat = StringFormat.GenericTypographic; //为了获得准像的对齐
            float ydpi = g.DpiY;

            // Each iteration places one item's square by its row ph and column k, then paints 100
            // cells and two label strings according to the label mode.
            for (i = 0; i < bhz; i++)
            {
                string lmc;
                string str1;
                lmc = row1[i];
                //打印原始数据
                if (chkLabelPercent.Checked)
                {
                    // The percentage is relative to the largest value, not to the total; for
                    // example, 35 against a maximum of 70 gives "50%".
                    str1 = (row2[i] / row2.Max()).ToString("0%");
                }
                else
                {
                    str1 = row2[i].ToString();
                }

                //计算px的位置以实现折行

                //在第几行
                ph = i / cols;
                //在第几列
                k = i % cols;
                //如果是最后一行
                if (ph + 1 == nwidth)
                {
                    // Only the last row is shifted right by half the width of its empty slots,
                    // which centres it. For example, with bhz=7 and cols=3 the last row holds one
                    // item, so the shift is (3−1)×(sw+li)/2 = sw+li, one full slot.
                    px = stx + (k * (sw + li)) + (Math.Min(cols, bhz) - ((bhz - 1) % cols + 1)) * (sw + li) / 2;
                }
                else
                {
                    px = stx + (k * (sw + li));
                }


                //获取价值比例
                var val = (int)Math.Round(row2[i] / row2.Max() * 100);
                // val is the number of cells to fill, from 0 to 100, and hv is the first cell
                // index that is filled. For example, a value at 35% of the maximum gives hv=65,
                // which fills cells 65–99.
                int hv = 100 - val; //高于
                // Any index other than 0–4 draws no squares or labels, though the canvas has
                // already been sized.
                if (cmbLabelPosition.SelectedIndex == 0)
                {
                    //文字在上方方形
                    for (i2 = 99; i2 >= 0; i2--)
                    {
                        // Filled cells use the full colour; empty cells use the same colour at
                        // alpha 90, so the whole 10×10 outline stays visible.
                        if (i2 >= hv)
                        {
                            sb = new SolidBrush(row3[i]);
                        }
                        else
                        {
                            sb = new SolidBrush(Color.FromArgb(90, row3[i]));
                        }

                        //第几行
                        int hx = i2 / 10;
                        //第几列
                        int hy = 9 - i2 % 10;
                        // hx=i2/10 puts high indices in the bottom rows, and hy=9−i2%10 mirrors
                        // the columns. As a result, filling runs up from the bottom and a partial
                        // row fills from the left; for example, cells 65–69 fill the left five
                        // cells of row 6. In this mode every square row sits below its own label
                        // band, hence the (ph+1) bands in the offset.
                        rect = new Rectangle(px + hy * (lw + 1),
                            sty + ph * (sw + pa) + (ph + 1) * ((int)(2.4 * fy) + lhMargin) + hx * (lw + 1),
                            lw, lw);
                        g.FillRectangle(sb, rect);
                    }

                    sfz = GetTextBounds(txtLabelFont.Font, stringFormat, lmc);
                    // The name is centred horizontally over the square at the top of this row's
                    // band, and the value follows 1.4 line heights lower.
                    ptString = new PointF(px + sw / 2 - sfz.Width / 2,
                        sty + ph * (sw + pa) + ph * ((int)(2.4 * fy) + lhMargin));
                    g.DrawString(lmc, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), ptString);

                    sfz = GetTextBounds(txtLabelFont.Font, stringFormat, str1);
                    ptString = new PointF(px + sw / 2 - sfz.Width / 2,
                        sty + ph * (sw + pa) + ph * ((int)(2.4 * fy) + lhMargin) + (int)(1.4 * fy));
                    g.DrawString(str1, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), ptString);
                }
                else if (cmbLabelPosition.SelectedIndex == 1)
                {
                    //文字在上方竖着
                    for (i2 = 99; i2 >= 0; i2--)
                    {
                        if (i2 >= hv)
                        {
                            sb = new SolidBrush(row3[i]);
                        }
                        else
                        {
                            sb = new SolidBrush(Color.FromArgb(90, row3[i]));
                        }

                        //第几行
                        int hx = i2 / 10;
                        //第几列
                        int hy = 9 - i2 % 10;
                        rect = new Rectangle(px + hy * (lw + 1),
                            sty + ph * (sw + pa) + (ph + 1) * ((int)(fy) + lhMargin) + hx * (lw + 1), lw, lw);
                        g.FillRectangle(sb, rect);
                    }

                    sfz = GetTextBounds(txtLabelFont.Font, stringFormat, lmc);
                    ptString = new PointF(px + sw / 2 - sfz.Width / 2,
                        sty + ph * (sw + pa) + ph * ((int)(fy) + lhMargin));

                    g.DrawString(lmc, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), ptString);

                    sfz = GetTextBounds(txtLabelFont.Font, stringFormat, str1);
                    // The value is vertically centred on the square rather than placed in the
                    // band.
                    ptString = new PointF(px + sw / 2 - sfz.Width / 2,
                        sty + ph * (sw + pa) + (ph + 1) * ((int)(fy) + lhMargin) + sw / 2 - (int)(fy / 2));
                    // The value is turned into a path using the bitmap's vertical DPI, then
                    // outlined in light green and filled with the label colour, so it stays
                    // readable over coloured cells.
                    drawPath = GetStringPath(str1, ydpi, ptString, txtLabelFont.Font, stringFormat);
                    g.DrawPath(new Pen(Color.LightGreen, 1), drawPath);
                    g.FillPath(new SolidBrush(clrLabelFont.Color), drawPath);
                }
                else if (cmbLabelPosition.SelectedIndex == 2)
                {
                    //文字在图内
                    for (i2 = 99; i2 >= 0; i2--)
                    {
                        if (i2 >= hv)
                        {
                            sb = new SolidBrush(row3[i]);
                        }
                        else
                        {
                            sb = new SolidBrush(Color.FromArgb(90, row3[i]));
                        }

                        //第几行
                        int hx = i2 / 10;
                        //第几列
                        int hy = 9 - i2 % 10;
                        // Mode 2 reserves no band, so squares sit directly on the row pitch sw+pa.
                        rect = new Rectangle(px + hy * (lw + 1), sty + ph * (sw + pa) + hx * (lw + 1), lw, lw);
                        g.FillRectangle(sb, rect);
                    }

                    sfz = GetTextBounds(txtLabelFont.Font, stringFormat, lmc);
                    // The name ends about 1.2 text heights above the square's centre, and the
                    // value starts 0.2 heights below it, so the pair is centred as a block.
                    ptString = new PointF(px + sw / 2 - sfz.Width / 2,
                        sty + ph * (sw + pa) + sw / 2 - (int)(sfz.Height * 1.2));

                    g.DrawString(lmc, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), ptString);

                    sfz = GetTextBounds(txtLabelFont.Font, stringFormat, str1);
                    ptString = new PointF(px + sw / 2 - sfz.Width / 2,
                        sty + ph * (sw + pa) + sw / 2 + (int)(sfz.Height * 0.2));
                    g.DrawString(str1, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), ptString);
                }
                else if (cmbLabelPosition.SelectedIndex == 3)
                {
                    //文字在下边竖着
                    for (i2 = 99; i2 >= 0; i2--)
                    {
                        if (i2 >= hv)
                        {
                            sb = new SolidBrush(row3[i]);
                        }
                        else
                        {
                            sb = new SolidBrush(Color.FromArgb(90, row3[i]));
                        }

                        //第几行
                        int hx = i2 / 10;
                        //第几列
                        int hy = 9 - i2 % 10;
                        // In mode 3 the bands follow the squares, so only the ph bands of earlier
                        // rows are added above this square.
                        rect = new Rectangle(px + hy * (lw + 1),
                            sty + ph * (sw + pa) + ph * ((int)(fy) + lhMargin) + hx * (lw + 1), lw, lw);
                        g.FillRectangle(sb, rect);
                    }

                    sfz = GetTextBounds(txtLabelFont.Font, stringFormat, lmc);
                    // The name sits lhMargin below the bottom edge of the square, inside this
                    // row's band.
                    ptString = new PointF(px + sw / 2 - sfz.Width / 2,
                        sty + ph * (sw + pa) + ph * ((int)(fy) + lhMargin) + sw + lhMargin);

                    g.DrawString(lmc, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), ptString);

                    sfz = GetTextBounds(txtLabelFont.Font, stringFormat, str1);
                    // As in mode 1, the value is centred on the square, but here it is drawn as
                    // plain text.
                    ptString = new PointF(px + sw / 2 - sfz.Width / 2,
                        sty + ph * (sw + pa) + ph * ((int)(fy) + lhMargin) + sw / 2 - (int)(fy / 2));
                    g.DrawString(str1, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), ptString);
                }
                else if (cmbLabelPosition.SelectedIndex == 4)
                {
                    //文字在下边方形
                    for (i2 = 99; i2 >= 0; i2--)
                    {
                        if (i2 >= hv)
                        {
                            sb = new SolidBrush(row3[i]);
                        }
                        else
                        {
                            sb = new SolidBrush(Color.FromArgb(90, row3[i]));
                        }

                        //第几行
                        int hx = i2 / 10;
                        //第几列
                        int hy = 9 - i2 % 10;
                        // In mode 4 the squares are followed by a two-line band, and earlier rows
                        // contribute ph bands of 2.4 line heights each.
                        rect = new Rectangle(px + hy * (lw + 1),
                            sty + ph * (sw + pa) + ph * ((int)(2.4 * fy) + lhMargin) + hx * (lw + 1), lw, lw);
                        g.FillRectangle(sb, rect);
                    }

                    sfz = GetTextBounds(txtLabelFont.Font, stringFormat, lmc);
                    ptString = new PointF(px + sw / 2 - sfz.Width / 2,
                        sty + ph * (sw + pa) + ph * ((int)(2.4 * fy) + lhMargin) + sw + lhMargin);
                    g.DrawString(lmc, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), ptString);

                    sfz = GetTextBounds(txtLabelFont.Font, stringFormat, str1);
                    // The value line sits 1.4 line heights below the name, matching the stacking
                    // used in mode 0.
                    ptString = new PointF(px + sw / 2 - sfz.Width / 2,
                        sty + ph * (sw + pa) + ph * ((int)(2.4 * fy) + lhMargin) + sw + lhMargin + (int)(1.4 * fy));
                    g.DrawString(str1, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), ptString);
                }
            }


            //在图表的内部绘制一行文字
            Font tfont = new Font("宋体", pw / 15);

            // When blReg is false, a semi-transparent notice is drawn across the first square row.
            // Its font size is pw/15, so it scales with the chart width; for example, pw=300 gives
            // size 20.
            if (!blReg)
            {
                SizeF cw = g.MeasureString("本图由不凡统计图作成", tfont);
                g.DrawString("本图由不凡统计图制作", tfont, new SolidBrush(Color.FromArgb(120, Color.Black)),
                    new PointF(stx, sty + sw - cw.Height / 2));
            }

            // The bitmap becomes the PictureBox image, so the chart is shown only after all
            // drawing is finished.
            picChart.Image = b;
        }
    }
}
