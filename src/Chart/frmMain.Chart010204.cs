/*
 * Renders a dot-matrix chart in which each named value from the grid view becomes a 10×10 block of
 * circles, with a share of solid circles equal to the value divided by the largest value and the
 * rest drawn translucent. The single method reads its layout numbers from text boxes and collects
 * the non-empty rows. It then sizes the canvas from the blocks per row, the label placement and
 * the title setting, resizes picChart, paints everything into a new bitmap and assigns that bitmap
 * as the picture box image. The label-position combo index picks one of five placements, and each
 * has its own block and text offsets.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Management;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using DevExpress.XtraGrid.Columns;
using NPOI.POIFS.FileSystem;
using NPOI.HPSF;

namespace Chart
{
    public partial class frmMain : Form
    {
        //图表绘制
        #region
        //绘制第一种样式图表：条状
        private void drawchart010204()
        {
            //定义变量
            int i, j, k = 0, l = 0, m = 0, n = 0, s = 0, t = 0, contwide = 0, contleft = 0, contbottommost = 0;
            //标题位置的处理
            int xpadding = Convert.ToInt32(txtTopMargin.Text), ypadding = Convert.ToInt32(txtLeftMargin.Text), rightmostpoint = 0;
            // xpadding comes from the top margin and acts as a vertical offset, while ypadding is
            // the horizontal one; rightmostpoint ends up as the left x of each block.
            rightmostpoint = ypadding;
            //矩形条属性
            int barheight = 10, ns = 10, nm = 10, ns2 = 10, nm2 = 10;
            // ns2 is the circle diameter and each circle takes a pitch of ns2+1, so a block of ten
            // circles across is barheight = 10*(ns2+1) square; for example ns2=9 gives 100 pixels.
            ns2 = Convert.ToInt32((this.tabNavigationPage1.Controls.Find("TextA4", true)[0] as DevExpress.XtraEditors.TextEdit).Text);
            barheight = 10 * (ns2 + 1);
            // nm is the number of blocks per row, ns the vertical gap between rows and nm2 the
            // horizontal gap between blocks; non-numeric text makes Convert.ToInt32 throw.
            nm = Convert.ToInt32((this.tabNavigationPage1.Controls.Find("TextA1", true)[0] as DevExpress.XtraEditors.TextEdit).Text);
            ns = Convert.ToInt32((this.tabNavigationPage1.Controls.Find("TextA3", true)[0] as DevExpress.XtraEditors.TextEdit).Text);
            nm2 = Convert.ToInt32((this.tabNavigationPage1.Controls.Find("TextA2", true)[0] as DevExpress.XtraEditors.TextEdit).Text);

            float barmargin;
            Color pathLinecolor;
            pathLinecolor = clrFontTitle.Color;
            // s separates the title from the chart body and t separates the labels from the
            // blocks.
            s = Convert.ToInt32(txtTitleSpace.Text);
            t = Convert.ToInt32(txtLabelSpace.Text);
            Graphics g = this.CreateGraphics();
            // The height of a sample string in the label font sets barmargin, the label line
            // height used by every offset below.
            SizeF f = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            barmargin = f.Height;
            //条形小球数据底图的高度
            string[] barsname = new string[gridView1.RowCount];
            // The arrays are sized to all grid rows, but only the first j entries are filled
            // because rows with an empty name are skipped.
            float[] barsdata = new float[gridView1.RowCount];
            Color[] barscolor = new Color[gridView1.RowCount];
            j = 0;
            for (i = 0; i < gridView1.RowCount; i++)
            {
                //如果值不为空
                if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {
                    barsname[j] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
                    barsdata[j] = Convert.ToSingle(gridView1.GetRowCellValue(i, "gridColumn1"));
                    // Column 2 must hold an HTML colour string such as "#FF0000" for
                    // ColorTranslator.
                    barscolor[j] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2")));
                    j++;
                }
            }


            // k is the count of usable rows; n becomes the number of block rows, a ceiling
            // division, e.g. k=7, nm=3 gives (6/3)+1 = 3.
            k = j;
            if (k >= nm)
            {
                n = (k - 1) / nm + 1;
                // Width spans nm blocks with nm-1 gaps between them, and height spans n blocks
                // with n-1 row gaps.
                contwide = nm * (barheight + nm2) - nm2;
                contbottommost = n * (barheight + ns) - ns;

            }
            else
            {
                n = 1;
                // With fewer items than nm there is one row, and the width covers only the k
                // blocks that exist.
                contwide = k * (barheight + nm2) - nm2;
                contbottommost = barheight;
            }
            //加上标签的位置影响
            if (cmbLabelPosition.SelectedIndex == 0 || cmbLabelPosition.SelectedIndex == 4)
            {
                // Positions 0 and 4 stack two label lines (about 2.4 line heights) per row,
                // positions 1 and 3 need one line, and position 2 prints inside the block, so it
                // adds nothing.
                contbottommost = contbottommost + n * ((int)(2.4 * barmargin) + t);
            }
            else if (cmbLabelPosition.SelectedIndex == 1 || cmbLabelPosition.SelectedIndex == 3)
            {
                contbottommost = contbottommost + n * ((int)barmargin + t);
            }

            string strT = txtTitle.Text;
            SizeF size = g.MeasureString(strT, txtTitleFont.Font);
            if (chkTitleVisible.Checked)
            {
                // Title indices 0–2 place the title above the body, so the body top m moves down
                // by the title height plus s; indices 3–5 put the title at y l below the body.
                m = (cmbTitlePosition.SelectedIndex < 3) ? (xpadding + s + (int)size.Height) : xpadding;
                l = (cmbTitlePosition.SelectedIndex < 3) ? xpadding : xpadding + contbottommost + s;
                // Index mod 3 picks left, centre or right alignment against the body width; for
                // centre, with contwide 200, title width 80 and ypadding 20, contleft = 60+20 =
                // 80.
                switch (cmbTitlePosition.SelectedIndex % 3)
                {
                    case 0:
                        contleft = ypadding;
                        break;
                    case 1:
                        contleft = (contwide - (int)size.Width) / 2 + ypadding;
                        break;
                    case 2:
                        contleft = (contwide - (int)size.Width) + ypadding;
                        break;
                }

                // The picture box is sized first because the bitmap takes its dimensions from the
                // resulting ClientSize.
                picChart.Width = 2 * ypadding + contwide;
                picChart.Height = 2 * xpadding + contbottommost + (int)size.Height + s;
            }
            else
            {
                m = xpadding;
                picChart.Width = 2 * ypadding + contwide;
                picChart.Height = 2 * xpadding + contbottommost;
            }

            Bitmap TempBmp = new Bitmap(picChart.ClientSize.Width, this.picChart.ClientSize.Height);
            Graphics TempGher = Graphics.FromImage(TempBmp);
            TempGher.Clear(clrBack.Color);
            TempGher.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r;
            PointF p;
            SolidBrush sb;
            GraphicsPath gpath;
            StringFormat f2;
            float dpi;
            Font fontdesc;
            if (chkTitleVisible.Checked)
            {
                RectangleF rf = new RectangleF((float)contleft, (float)l, size.Width, size.Height);
                TempGher.DrawString(strT, txtTitleFont.Font, new SolidBrush(pathLinecolor), rf);
            }
            f2 = StringFormat.GenericTypographic;
            dpi = TempGher.DpiY;
            for (i = 0; i < j; i++)
            {
                string barsdataview;
                string barnameview = barsname[i];
                if (chkLabelPercent.Checked)
                {
                    // Percent labels are relative to the largest value, not to the sum, so the
                    // largest item always reads 100%.
                    barsdataview = (barsdata[i] / barsdata.Max()).ToString("0%");
                }
                else
                {
                    barsdataview = barsdata[i].ToString();
                }
                int r1, r2;
                // r1 is the block's row and r2 its column in the layout.
                r1 = i / nm;
                r2 = i % nm;
                // When items fill at least one row, the last row is centred by shifting half the
                // width of its empty slots; with nm=3 and j=7 the last row holds one block and
                // shifts by (3-1)*(barheight+nm2)/2, one full slot.
                if (r1 + 1 == n && j >= nm)
                {
                    rightmostpoint = ypadding + r2 * (barheight + nm2) + (nm - (((j - 1) % nm + 1))) * (barheight + nm2) / 2;
                }
                else
                {
                    rightmostpoint = ypadding + r2 * (barheight + nm2);
                }
                int fightnum, fightnum_minus;
                // contpoint is the number of translucent circles; a value at 37% of the maximum
                // gives 100-37 = 63.
                int contpoint = 100 - (int)Math.Round(barsdata[i] / barsdata.Max() * 100);
                if (cmbLabelPosition.SelectedIndex == 0)
                {
                    // Circles k at or above contpoint are solid, so solid circles fill the block
                    // from the bottom row upward.
                    for (k = 99; k >= 0; k--)
                    {
                        if (k >= contpoint)
                        {
                            sb = new SolidBrush(barscolor[i]);
                        }
                        else
                        {
                            sb = new SolidBrush(Color.FromArgb(90, barscolor[i]));            //这里是空心的颜色
                        }
                        // fightnum is the circle's row inside the block; fightnum_minus mirrors
                        // the column, so in each row the higher k sits further left; at 37%, rows
                        // 7–9 are solid and row 6 has k 63–69 solid, which covers its seven
                        // leftmost circles.
                        fightnum = k / 10;
                        fightnum_minus = 9 - k % 10;
                        // For position 0 the block sits below its own two-line label area, hence
                        // the (r1+1) label blocks added to the row offset.
                        r = new Rectangle(rightmostpoint + fightnum_minus * (ns2 + 1), m + r1 * (barheight + ns) + (r1 + 1) * ((int)(2.4 * barmargin) + t) + fightnum * (ns2 + 1), ns2, ns2);
                        TempGher.FillEllipse(sb, r);
                    }
                    f = GetTextBounds(txtLabelFont.Font, f2, barnameview);
                    // Labels are centred horizontally on the block; the name starts at the row top
                    // and the value 1.4 line heights lower.
                    p = new PointF(rightmostpoint + (barheight) / 2 - f.Width / 2, m + r1 * (barheight + ns) + r1 * ((int)(2.4 * barmargin) + t));
                    TempGher.DrawString(barnameview, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), p);
                    f = GetTextBounds(txtLabelFont.Font, f2, barsdataview);
                    p = new PointF(rightmostpoint + (barheight) / 2 - f.Width / 2, m + r1 * (barheight + ns) + r1 * ((int)(2.4 * barmargin) + t) + (int)(1.4 * barmargin));
                    TempGher.DrawString(barsdataview, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), p);
                }
                else if (cmbLabelPosition.SelectedIndex == 1)
                {
                    for (k = 99; k >= 0; k--)
                    {
                        if (k >= contpoint)
                        {
                            sb = new SolidBrush(barscolor[i]);
                        }
                        else
                        {
                            sb = new SolidBrush(Color.FromArgb(90, barscolor[i]));            //这里是空心的颜色
                        }
                        fightnum = k / 10;
                        fightnum_minus = 9 - k % 10;
                        // For position 1 the block sits under a single name line.
                        r = new Rectangle(rightmostpoint + fightnum_minus * (ns2 + 1), m + r1 * (barheight + ns) + (r1 + 1) * ((int)barmargin + t) + fightnum * (ns2 + 1), ns2, ns2);
                        TempGher.FillEllipse(sb, r);
                    }
                    f = GetTextBounds(txtLabelFont.Font, f2, barnameview);
                    p = new PointF(rightmostpoint + (barheight) / 2 - f.Width / 2, m + r1 * (barheight + ns) + r1 * ((int)barmargin + t));
                    TempGher.DrawString(barnameview, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), p);
                    f = GetTextBounds(txtLabelFont.Font, f2, barsdataview);
                    // The value is centred vertically on the block and drawn as an outlined text
                    // path so it stays readable over the circles.
                    p = new PointF(rightmostpoint + (barheight) / 2 - f.Width / 2, m + r1 * (barheight + ns) + (r1 + 1) * ((int)barmargin + t) + barheight / 2 - (int)(barmargin / 2));
                    gpath = GetStringPath(barsdataview, dpi, p, txtLabelFont.Font, f2);
                    TempGher.DrawPath(new Pen(Color.LightGreen, 1), gpath);
                    TempGher.FillPath(new SolidBrush(clrLabelFont.Color), gpath);
                }
                else if (cmbLabelPosition.SelectedIndex == 2)
                {
                    for (k = 99; k >= 0; k--)
                    {
                        if (k >= contpoint)
                        {
                            sb = new SolidBrush(barscolor[i]);
                        }
                        else
                        {
                            sb = new SolidBrush(Color.FromArgb(90, barscolor[i]));            //这里是空心的颜色
                        }
                        fightnum = k / 10;
                        fightnum_minus = 9 - k % 10;
                        // Position 2 reserves no label space, so blocks depend only on the row
                        // pitch.
                        r = new Rectangle(rightmostpoint + fightnum_minus * (ns2 + 1), m + r1 * (barheight + ns) + fightnum * (ns2 + 1), ns2, ns2);
                        TempGher.FillEllipse(sb, r);
                    }
                    f = GetTextBounds(txtLabelFont.Font, f2, barnameview);
                    // Name and value are printed inside the block, above and below its vertical
                    // centre by 1.2 and 0.2 text heights.
                    p = new PointF(rightmostpoint + (barheight) / 2 - f.Width / 2, m + r1 * (barheight + ns) + barheight / 2 - (int)(f.Height * 1.2));
                    TempGher.DrawString(barnameview, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), p);
                    f = GetTextBounds(txtLabelFont.Font, f2, barsdataview);
                    p = new PointF(rightmostpoint + (barheight) / 2 - f.Width / 2, m + r1 * (barheight + ns) + barheight / 2 + (int)(f.Height * 0.2));
                    TempGher.DrawString(barsdataview, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), p);
                }
                else if (cmbLabelPosition.SelectedIndex == 3)
                {
                    for (k = 99; k >= 0; k--)
                    {
                        if (k >= contpoint)
                        {
                            sb = new SolidBrush(barscolor[i]);
                        }
                        else
                        {
                            sb = new SolidBrush(Color.FromArgb(90, barscolor[i]));            //这里是空心的颜色
                        }
                        fightnum = k / 10;
                        fightnum_minus = 9 - k % 10;
                        // Position 3 draws the block first, and its label line lies below, so only
                        // the previous rows' label lines (r1) are added.
                        r = new Rectangle(rightmostpoint + fightnum_minus * (ns2 + 1), m + r1 * (barheight + ns) + r1 * ((int)barmargin + t) + fightnum * (ns2 + 1), ns2, ns2);
                        TempGher.FillEllipse(sb, r);
                    }
                    f = GetTextBounds(txtLabelFont.Font, f2, barnameview);
                    // The name goes t pixels below the block and the value is centred over the
                    // block.
                    p = new PointF(rightmostpoint + (barheight) / 2 - f.Width / 2, m + r1 * (barheight + ns) + r1 * ((int)barmargin + t) + (barheight + t));
                    TempGher.DrawString(barnameview, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), p);
                    f = GetTextBounds(txtLabelFont.Font, f2, barsdataview);
                    p = new PointF(rightmostpoint + (barheight) / 2 - f.Width / 2, m + r1 * (barheight + ns) + r1 * ((int)barmargin + t) + barheight / 2 - (int)(barmargin / 2));
                    TempGher.DrawString(barsdataview, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), p);
                }
                else if (cmbLabelPosition.SelectedIndex == 4)
                {
                    for (k = 99; k >= 0; k--)
                    {
                        if (k >= contpoint)
                        {
                            sb = new SolidBrush(barscolor[i]);
                        }
                        else
                        {
                            sb = new SolidBrush(Color.FromArgb(90, barscolor[i]));            //这里是空心的颜色
                        }
                        fightnum = k / 10;
                        fightnum_minus = 9 - k % 10;
                        // Position 4 also draws the block first, with two label lines below it,
                        // which matches the 2.4-line allowance made when sizing.
                        r = new Rectangle(rightmostpoint + fightnum_minus * (ns2 + 1), m + r1 * (barheight + ns) + r1 * ((int)(2.4 * barmargin) + t) + fightnum * (ns2 + 1), ns2, ns2);
                        TempGher.FillEllipse(sb, r);
                    }
                    f = GetTextBounds(txtLabelFont.Font, f2, barnameview);
                    p = new PointF(rightmostpoint + (barheight) / 2 - f.Width / 2, m + r1 * (barheight + ns) + r1 * ((int)(2.4 * barmargin) + t) + (barheight + t));
                    TempGher.DrawString(barnameview, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), p);
                    f = GetTextBounds(txtLabelFont.Font, f2, barsdataview);
                    // The value line is 1.4 line heights below the name that sits under the block.
                    p = new PointF(rightmostpoint + (barheight) / 2 - f.Width / 2, m + r1 * (barheight + ns) + r1 * ((int)(2.4 * barmargin) + t) + barheight + t + (int)(1.4 * barmargin));
                    TempGher.DrawString(barsdataview, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), p);
                }
            }
            // The notice font scales with the body width, e.g. contwide 300 gives 20-point text.
            fontdesc = new System.Drawing.Font(@"宋体", (float)(contwide / 15));
            // When blReg is false, a translucent fixed notice is drawn at the left margin and
            // vertically centred on the first block row's bottom edge.
            if (blReg == false)
            {
                SizeF lsize = TempGher.MeasureString("本图由不凡统计图作成", fontdesc);
                TempGher.DrawString("本图由不凡统计图制作", fontdesc, new SolidBrush(Color.FromArgb(120, Color.Black)), new PointF(ypadding, m + barheight - lsize.Height / 2));
            }
            // Assigning the bitmap shows the finished chart; the picture box was already resized
            // above.
            picChart.Image = TempBmp;

        }
        #endregion

    }
}
