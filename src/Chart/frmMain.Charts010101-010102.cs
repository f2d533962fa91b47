/*
 * Renders a bubble-grid chart from the rows of gridView1. Each row with a non-empty first cell
 * becomes an outline circle of radius BaseR, plus a concentric filled circle sized by the square
 * root of its share of the largest value. Items are placed Ra per row, with the last row centered.
 * Label bands, title and margins then set picChart's size, and everything is drawn into a new
 * Bitmap assigned to picChart.Image. drawchart010101 reads margins, back color and title settings
 * from myChartSet and myTitleSet; drawchart010102 reads them from form controls and applies no
 * DrawStringError offsets.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Chart
{
    public partial class frmMain : Form
    {
        #region 绘制统计图
        //制作统计图010101
        private void drawchart010101()
        {
            // Every size computed here is in bitmap pixels, and all positions derive from t_Top,
            // L_Cov, BaseR and the two gaps, so changing one formula means changing the matching
            // size formula above it.
            int i, ItemCount, j, k;
            int t_Top = 0;
            int ChartWidth = 0, ChartHeight = 0;
            int L_Cov = 0;
            int L_Length;
            int T_Top = 0;
            int BaseR, Ra, Rb, Rd;
            int L;
            Color DrawColor;
            int L_Len = 0, T_Len = 0;
            int k5;

            // GetChartSet and GetTitleSet are called before myChartSet and myTitleSet are read
            // below; margins and back color come from those objects, not from text boxes.
            GetChartSet();
            GetTitleSet();
            T_Top = myChartSet.TopMargin;
            L_Cov = myChartSet.LeftMargin;
            DrawColor = myChartSet.BackColor;

            // Controls.Find searches nested controls of tabNavigationPage1. Indexing [0] throws
            // when no control has that name, and Convert.ToInt32 throws on non-integer text.
            // TextA4 is the circle radius, TextA1 the circles per row, TextA2 the horizontal gap
            // and TextA3 the vertical gap, as the layout below uses them.
            BaseR = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA4", true)[0]).Text);
            Ra = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            Rd = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text);
            Rb = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
            float d;
            Color TitleColor = myTitleSet.TitleColor;
            int TitleSpace = myTitleSet.Space;
            int LabelSpace = Convert.ToInt32(txtLabelSpace.Text);
            Graphics g = this.CreateGraphics();
            // d is the measured height of a fixed sample string in the label font and acts as the
            // label line height: one line takes d, two stacked lines take 2.4*d, with the second
            // line starting 1.4*d below the first.
            SizeF height = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            d = height.Height;

            // Arrays are sized to every grid row but only the first k slots are filled; ItemCount
            // limits every later loop to those.
            string[] Str = new string[gridView1.RowCount];
            float[] Value = new float[gridView1.RowCount];
            Color[] ValueColor = new Color[gridView1.RowCount];

            k = 0;
            for (i = 0; i < gridView1.RowCount; i++)
            {
                // Rows with an empty first cell are skipped, so blank rows leave no gap. Column 1
                // must convert to float and column 2 must be a color ColorTranslator.FromHtml
                // accepts, such as #FF0000 or a named color, or the conversion throws.
                if (string.IsNullOrEmpty((gridView1.GetRowCellValue(i, "gridColumn0")).ToString()))
                {
                }
                else
                {
                    Str[k] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
                    Value[k] = Convert.ToSingle(gridView1.GetRowCellValue(i, "gridColumn1"));
                    ValueColor[k] = System.Drawing.ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2")));
                    k++;
                }
            }

            // L_Length is the number of circle rows. Example: 7 items with Ra 3 give (6/3)+1 = 3
            // rows; with BaseR 40 and Rb 10 the width is 3*(80+10)-10 = 260, the trailing gap
            // removed. With fewer items than Ra there is one row only as wide as those items.
            ItemCount = k;
            if (ItemCount >= Ra)
            {
                L_Length = ((ItemCount - 1) / Ra) + 1;
                ChartWidth = Ra * (2 * BaseR + Rb) - Rb;
                ChartHeight = L_Length * (2 * BaseR + Rd) - Rd;
            }
            else
            {
                L_Length = 1;
                ChartWidth = ItemCount * (2 * BaseR + Rb) - Rb;
                ChartHeight = 2 * BaseR;
            }
            // Label positions 0 and 4 stack name and value outside the circle, adding a 2.4*d +
            // LabelSpace band per row. Positions 1 and 3 put one line outside, adding d +
            // LabelSpace. Position 2 draws both labels inside the circle and adds nothing.
            if (cmbLabelPosition.SelectedIndex == 0 || cmbLabelPosition.SelectedIndex == 4)
            {
                ChartHeight = ChartHeight + L_Length * ((int)(2.4 * d) + LabelSpace);
            }
            else if (cmbLabelPosition.SelectedIndex == 1 || cmbLabelPosition.SelectedIndex == 3)
            {
                ChartHeight = ChartHeight + L_Length * ((int)d + LabelSpace);
            }

            string TitleStr = txtTitle.Text;
            SizeF sizeTitle = g.MeasureString(TitleStr, txtTitleFont.Font);

            // Title positions 0 to 2 put the title above the chart, so t_Top, the top of the first
            // row, moves down by the title height plus TitleSpace; 3 to 5 put it below. Index % 3
            // picks left, center or right within ChartWidth; a 100-pixel title over a 260-pixel
            // chart centers at L_Len = L_Cov + 80.
            if (chkTitleVisible.Checked)
            {
                t_Top = cmbTitlePosition.SelectedIndex < 3 ? T_Top + TitleSpace + (int)sizeTitle.Height : T_Top;
                T_Len = cmbTitlePosition.SelectedIndex < 3 ? T_Top : T_Top + ChartHeight + TitleSpace;
                switch (cmbTitlePosition.SelectedIndex % 3)
                {
                    case 0:
                        L_Len = L_Cov;
                        break;
                    case 1:
                        L_Len = L_Cov + (ChartWidth - (int)sizeTitle.Width) / 2;
                        break;
                    case 2:
                        L_Len = L_Cov + (ChartWidth - (int)sizeTitle.Width);
                        break;
                }
                // Margins are added on both sides, and the height reserves the title line and its
                // spacing on whichever side the title sits.
                picChart.Width = 2 * L_Cov + ChartWidth;
                picChart.Height = 2 * T_Top + ChartHeight + (int)sizeTitle.Height + TitleSpace;
            }
            else
            {
                t_Top = T_Top;
                picChart.Width = 2 * L_Cov + ChartWidth;
                picChart.Height = 2 * T_Top + ChartHeight;
            }

            // The bitmap matches the picture box size just set and is cleared to the back color
            // before anything is drawn on it.
            Bitmap bmp = new Bitmap(picChart.Width, picChart.Height);
            Graphics gh = Graphics.FromImage(bmp);
            gh.Clear(DrawColor);
            gh.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Rectangle TitleRect;
            PointF offsetPointStr;
            Pen mpen;
            SolidBrush mSolidBrush;
            GraphicsPath gpath;
            float YY;

            if (chkTitleVisible.Checked)
            {
                RectangleF strP = new RectangleF(L_Len, T_Len, sizeTitle.Width, sizeTitle.Height);
                gh.DrawString(TitleStr, txtTitleFont.Font, new SolidBrush(TitleColor), strP);
            }
            // DpiY is passed to GetStringPath for the outlined text in positions 1 and 2. The
            // DrawStringError result is fetched once, and its Error_X and Error_Y are subtracted
            // from text positions in the branches that use them.
            YY = gh.DpiY;
            DrawStrError ValueFontError = MyFunction.DrawStringError(txtLabelFont.Font);
            for (i = 0; i < ItemCount; i++)
            {
                string StrItem = Str[i];
                string ValueStr;
                // Percent mode shows each value over the largest value with format 00%: 0.25 gives
                // 25%, 0.05 gives 05%, and the maximum itself 100%.
                if (chkLabelPercent.Checked)
                {
                    ValueStr = (Value[i] / Value.Max()).ToString("00%");
                }
                else
                {
                    ValueStr = Value[i].ToString();
                }
                mpen = new Pen(ValueColor[i], 1);
                mSolidBrush = new SolidBrush(ValueColor[i]);
                // j is the row and k the column of item i; k no longer holds the item count here.
                j = i / Ra;
                k = i % Ra;
                // The last row shifts right by half the width of its empty cells so it is
                // centered. Example: 7 items, Ra 3, cell 90: the last row holds (6%3)+1 = 1 item,
                // so it shifts by (3-1)*90/2 = 90, one full cell, into the middle slot. Full last
                // rows shift by 0.
                if (j + 1 == L_Length)
                {//最后一行
                    k5 = L_Cov + k * (2 * BaseR + Rb) + (Math.Min(Ra, ItemCount) - ((ItemCount - 1) % Ra + 1)) * (2 * BaseR + Rb) / 2;
                }
                else
                {
                    k5 = L_Cov + k * (2 * BaseR + Rb);
                }
                // The fill radius grows with the square root of the value share, so filled area is
                // proportional to value. For value 25 of max 100 with BaseR 40, L = 20, and the
                // inner square is inset by BaseR-L = 20 to stay concentric.
                L = (int)(BaseR * Math.Sqrt(Value[i] / Value.Max()));
                // Position 0: name and value sit above each circle. A row's label band starts at
                // t_Top plus j rows plus j bands, and its circle starts one band lower.
                if (cmbLabelPosition.SelectedIndex == 0)
                {
                    TitleRect = new Rectangle(k5, t_Top + j * (2 * BaseR + Rd) + (j + 1) * ((int)(2.4 * d) + LabelSpace), 2 * BaseR, 2 * BaseR);
                    gh.DrawEllipse(mpen, TitleRect);
                    TitleRect = new Rectangle(k5 + (BaseR - L), t_Top + j * (2 * BaseR + Rd) + (j + 1) * ((int)(2.4 * d) + LabelSpace) + (BaseR - L), 2 * L, 2 * L);
                    gh.FillEllipse(mSolidBrush, TitleRect);
                    height = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, StrItem);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2 - ValueFontError.Error_X, t_Top + j * (2 * BaseR + Rd) + j * ((int)(2.4 * d) + LabelSpace));
                    gh.DrawString(StrItem, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), offsetPointStr);

                    height = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, ValueStr);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2 - ValueFontError.Error_X, t_Top + j * (2 * BaseR + Rd) + j * ((int)(2.4 * d) + LabelSpace) + (int)(1.4 * d));
                    gh.DrawString(ValueStr, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), offsetPointStr);
                }
                else if (cmbLabelPosition.SelectedIndex == 1)
                {
                    // Position 1: the name fills a d + LabelSpace band above the circle. The value
                    // is drawn as a path, outlined in the item color and filled with the label
                    // color, starting at circle top + BaseR - d/2 so it is centered vertically.
                    TitleRect = new Rectangle(k5, t_Top + j * (2 * BaseR + Rd) + (j + 1) * ((int)d + LabelSpace), 2 * BaseR, 2 * BaseR);
                    gh.DrawEllipse(mpen, TitleRect);
                    TitleRect = new Rectangle(k5 + (BaseR - L), t_Top + j * (2 * BaseR + Rd) + (j + 1) * ((int)d + LabelSpace) + (BaseR - L), 2 * L, 2 * L);
                    gh.FillEllipse(mSolidBrush, TitleRect);
                    height = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, StrItem);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2 - ValueFontError.Error_X, t_Top + j * (2 * BaseR + Rd) + j * ((int)d + LabelSpace));
                    gh.DrawString(StrItem, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), offsetPointStr);

                    height = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, ValueStr);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2, t_Top + j * (2 * BaseR + Rd) + (j + 1) * ((int)d + LabelSpace) + BaseR - (int)(d / 2.0f) - ValueFontError.Error_Y);
                    gpath = GetStringPath(ValueStr, YY, offsetPointStr, txtLabelFont.Font, StringFormat.GenericTypographic);
                    gh.DrawPath(mpen, gpath);
                    gh.FillPath(new SolidBrush(clrLabelFont.Color), gpath);
                }
                else if (cmbLabelPosition.SelectedIndex == 2)
                {
                    // Position 2: no label band. The name path ends 0.2 of its height above the
                    // circle center, and the value path starts 0.2 of its height below it.
                    TitleRect = new Rectangle(k5, t_Top + j * (2 * BaseR + Rd), 2 * BaseR, 2 * BaseR);
                    gh.DrawEllipse(mpen, TitleRect);
                    TitleRect = new Rectangle(k5 + (BaseR - L), t_Top + j * (2 * BaseR + Rd) + (BaseR - L), 2 * L, 2 * L);
                    gh.FillEllipse(mSolidBrush, TitleRect);
                    height = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, StrItem);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2, t_Top + j * (2 * BaseR + Rd) + BaseR - (int)(height.Height * 1.2));
                    gpath = GetStringPath(StrItem, YY, offsetPointStr, txtLabelFont.Font, StringFormat.GenericTypographic);
                    gh.DrawPath(mpen, gpath);
                    gh.FillPath(new SolidBrush(clrLabelFont.Color), gpath);

                    height = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, ValueStr);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2, t_Top + j * (2 * BaseR + Rd) + BaseR + (int)(height.Height * 0.2));
                    gpath = GetStringPath(ValueStr, YY, offsetPointStr, txtLabelFont.Font, StringFormat.GenericTypographic);
                    gh.DrawPath(mpen, gpath);
                    gh.FillPath(new SolidBrush(clrLabelFont.Color), gpath);
                }
                else if (cmbLabelPosition.SelectedIndex == 3)
                {
                    // Position 3: the value is centered vertically inside the circle and the name
                    // sits LabelSpace below the circle's bottom. The row pitch adds d + LabelSpace
                    // for that line.
                    TitleRect = new Rectangle(k5, t_Top + j * (2 * BaseR + Rd + (int)d + LabelSpace), 2 * BaseR, 2 * BaseR);
                    gh.DrawEllipse(mpen, TitleRect);
                    TitleRect = new Rectangle(k5 + (BaseR - L), t_Top + j * (2 * BaseR + Rd + (int)d + LabelSpace) + (BaseR - L), 2 * L, 2 * L);
                    gh.FillEllipse(mSolidBrush, TitleRect);
                    height = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, StrItem);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2 - ValueFontError.Error_X, t_Top + j * (2 * BaseR + Rd) + j * ((int)d + LabelSpace) + 2 * BaseR + LabelSpace);
                    gh.DrawString(StrItem, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), offsetPointStr);

                    height = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, ValueStr);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2 - ValueFontError.Error_X, t_Top + j * (2 * BaseR + Rd) + j * ((int)d + LabelSpace) + BaseR - (int)(d / 2.0f) - ValueFontError.Error_Y);
                    gh.DrawString(ValueStr, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), offsetPointStr);
                }
                else if (cmbLabelPosition.SelectedIndex == 4)
                {
                    // Position 4: name and value both go below the circle, the value 1.4*d under
                    // the name, within a 2.4*d + LabelSpace band per row.
                    TitleRect = new Rectangle(k5, t_Top + j * (2 * BaseR + Rd + (int)(2.4 * d) + LabelSpace), 2 * BaseR, 2 * BaseR);
                    gh.DrawEllipse(mpen, TitleRect);
                    TitleRect = new Rectangle(k5 + (BaseR - L), t_Top + j * (2 * BaseR + Rd + (int)(2.4 * d) + LabelSpace) + (BaseR - L), 2 * L, 2 * L);
                    gh.FillEllipse(mSolidBrush, TitleRect);
                    height = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, StrItem);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2 - ValueFontError.Error_X, t_Top + j * (2 * BaseR + Rd) + j * ((int)(2.4 * d) + LabelSpace) + 2 * BaseR + LabelSpace);
                    gh.DrawString(StrItem, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), offsetPointStr);

                    height = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, ValueStr);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2 - ValueFontError.Error_X, t_Top + j * (2 * BaseR + Rd) + j * ((int)(2.4 * d) + LabelSpace) + 2 * BaseR + LabelSpace + (int)(1.4 * d));
                    gh.DrawString(ValueStr, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), offsetPointStr);
                }
            }
            // The watermark font size is ChartWidth/15 in integer points, such as 17 for a
            // 260-pixel chart. It is drawn only when blReg is false, in black at alpha 120, at x =
            // L_Cov and vertically centered on t_Top + BaseR.
            Font copyright = new Font("宋体", ChartWidth / 15);
            if (!blReg)
            {
                SizeF size = gh.MeasureString("本图由不凡统计图作成", copyright);
                gh.DrawString("本图由不凡统计图制作", copyright, new SolidBrush(Color.FromArgb(120, Color.Black)), new PointF(L_Cov, t_Top + BaseR - size.Height / 2));
            }
            // Assigning the bitmap replaces whatever image picChart showed before.
            picChart.Image = bmp;
        }
        //制作统计图010102
        private void drawchart010102()
        {
            // This uses the same layout as drawchart010101, but the gaps are named Rd (horizontal,
            // from TextA2) and Rc (vertical, from TextA3).
            int i, ItemCount, j, k;
            int t_Top = 0;
            int ChartWidth = 0, ChartHeight = 0;
            int L_Cov = 0;
            int L_Length;
            int T_Top = 0;
            int BaseR, Ra, Rc, Rd;
            int L;
            int L_Len = 0, T_Len = 0;
            int k5;
            float d;

            // txtTopMargin, txtLeftMargin, txtTitleSpace and txtLabelSpace must hold integers, or
            // Convert.ToInt32 throws.
            T_Top = Convert.ToInt32(txtTopMargin.Text);
            L_Cov = Convert.ToInt32(txtLeftMargin.Text);
            BaseR = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA4", true)[0]).Text);
            Ra = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            Rc = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text);
            Rd = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
            Color TitleColor = clrFontTitle.Color;
            int TitleSpace = Convert.ToInt32(txtTitleSpace.Text);
            int LabelSpace = Convert.ToInt32(txtLabelSpace.Text);
            Graphics g = this.CreateGraphics();
            // d is again the label line height, from the same sample string.
            SizeF height = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            d = height.Height;

            string[] Str = new string[gridView1.RowCount];
            float[] Value = new float[gridView1.RowCount];
            Color[] ValueColor = new Color[gridView1.RowCount];

            k = 0;
            for (i = 0; i < gridView1.RowCount; i++)
            {
                // Empty-name rows are skipped as in drawchart010101, so k ends as the count of
                // usable rows.
                if (string.IsNullOrEmpty((gridView1.GetRowCellValue(i, "gridColumn0")).ToString()))
                {
                }
                else
                {
                    Str[k] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
                    Value[k] = Convert.ToSingle(gridView1.GetRowCellValue(i, "gridColumn1"));
                    ValueColor[k] = System.Drawing.ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2")));
                    k++;
                }
            }

            // With 7 items, Ra 3, BaseR 40 and Rd 10, there are 3 rows and the width is 260; Rc
            // separates rows vertically.
            ItemCount = k;
            if (ItemCount >= Ra)
            {
                L_Length = ((ItemCount - 1) / Ra) + 1;
                ChartWidth = Ra * (2 * BaseR + Rd) - Rd;
                ChartHeight = L_Length * (2 * BaseR + Rc) - Rc;
            }
            else
            {
                L_Length = 1;
                ChartWidth = ItemCount * (2 * BaseR + Rd) - Rd;
                ChartHeight = 2 * BaseR;
            }
            // Band heights per label position match drawchart010101: 2.4*d for two outside lines,
            // d for one, none for position 2.
            if (cmbLabelPosition.SelectedIndex == 0 || cmbLabelPosition.SelectedIndex == 4)
            {
                ChartHeight = ChartHeight + L_Length * ((int)(2.4 * d) + LabelSpace);
            }
            else if (cmbLabelPosition.SelectedIndex == 1 || cmbLabelPosition.SelectedIndex == 3)
            {
                ChartHeight = ChartHeight + L_Length * ((int)d + LabelSpace);
            }

            string TitleStr = txtTitle.Text;
            SizeF sizeTitle = g.MeasureString(TitleStr, txtTitleFont.Font);

            // Title placement and picture box sizing follow the same rules as drawchart010101.
            if (chkTitleVisible.Checked)
            {
                t_Top = cmbTitlePosition.SelectedIndex < 3 ? T_Top + TitleSpace + (int)sizeTitle.Height : T_Top;
                T_Len = cmbTitlePosition.SelectedIndex < 3 ? T_Top : T_Top + ChartHeight + TitleSpace;
                switch (cmbTitlePosition.SelectedIndex % 3)
                {
                    case 0:
                        L_Len = L_Cov;
                        break;
                    case 1:
                        L_Len = L_Cov + (ChartWidth - (int)sizeTitle.Width) / 2;
                        break;
                    case 2:
                        L_Len = L_Cov + (ChartWidth - (int)sizeTitle.Width);
                        break;
                }
                picChart.Width = 2 * L_Cov + ChartWidth;
                picChart.Height = 2 * T_Top + ChartHeight + (int)sizeTitle.Height + TitleSpace;
            }
            else
            {
                t_Top = T_Top;
                picChart.Width = 2 * L_Cov + ChartWidth;
                picChart.Height = 2 * T_Top + ChartHeight;
            }

            // The bitmap is sized from picChart's client area after the resize above, and the
            // background comes from clrBack rather than a settings object.
            Bitmap bmp = new Bitmap(picChart.ClientSize.Width, picChart.ClientSize.Height);
            Graphics gh = Graphics.FromImage(bmp);
            gh.Clear(clrBack.Color);
            gh.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Rectangle TitleRect;
            PointF offsetPointStr;
            Pen mpen;
            SolidBrush mSolidBrush;
            GraphicsPath gpath;
            StringFormat vStringFormat;
            float YY;

            if (chkTitleVisible.Checked)
            {
                RectangleF strP = new RectangleF(L_Len, T_Len, sizeTitle.Width, sizeTitle.Height);
                gh.DrawString(TitleStr, txtTitleFont.Font, new SolidBrush(TitleColor), strP);
            }
            // GenericTypographic is kept in vStringFormat and used for every label measurement and
            // path below.
            vStringFormat = StringFormat.GenericTypographic;
            YY = gh.DpiY;
            for (i = 0; i < ItemCount; i++)
            {
                string StrItem = Str[i];
                string ValueStr;
                if (chkLabelPercent.Checked)
                {
                    // Percent mode gives the same 00% ratio to the largest value.
                    ValueStr = (Value[i] / Value.Max()).ToString("00%");
                }
                else
                {
                    ValueStr = Value[i].ToString();
                }
                mpen = new Pen(ValueColor[i], 1);
                mSolidBrush = new SolidBrush(ValueColor[i]);
                // Row j and column k place item i; k is reused after counting items.
                j = i / Ra;
                k = i % Ra;
                // The last row is centered by half its empty-cell width, as in drawchart010101.
                if (j + 1 == L_Length)
                {//最后一行
                    k5 = L_Cov + k * (2 * BaseR + Rd) + (Math.Min(Ra, ItemCount) - ((ItemCount - 1) % Ra + 1)) * (2 * BaseR + Rd) / 2;
                }
                else
                {
                    k5 = L_Cov + k * (2 * BaseR + Rd);
                }
                // The square-root scaling keeps filled area proportional to value.
                L = (int)(BaseR * Math.Sqrt(Value[i] / Value.Max()));
                // Position 0 text is centered horizontally on the circle without any Error_X
                // correction.
                if (cmbLabelPosition.SelectedIndex == 0)
                {
                    TitleRect = new Rectangle(k5, t_Top + j * (2 * BaseR + Rc) + (j + 1) * ((int)(2.4 * d) + LabelSpace), 2 * BaseR, 2 * BaseR);
                    gh.DrawEllipse(mpen, TitleRect);
                    TitleRect = new Rectangle(k5 + (BaseR - L), t_Top + j * (2 * BaseR + Rc) + (j + 1) * ((int)(2.4 * d) + LabelSpace) + (BaseR - L), 2 * L, 2 * L);
                    gh.FillEllipse(mSolidBrush, TitleRect);
                    height = GetTextBounds(txtLabelFont.Font, vStringFormat, StrItem);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2, t_Top + j * (2 * BaseR + Rc) + j * ((int)(2.4 * d) + LabelSpace));
                    gh.DrawString(StrItem, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), offsetPointStr);

                    height = GetTextBounds(txtLabelFont.Font, vStringFormat, ValueStr);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2, t_Top + j * (2 * BaseR + Rc) + j * ((int)(2.4 * d) + LabelSpace) + (int)(1.4 * d));
                    gh.DrawString(ValueStr, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), offsetPointStr);
                }
                else if (cmbLabelPosition.SelectedIndex == 1)
                {
                    // Position 1 centers the value path at circle top + BaseR - d/2, with no
                    // Error_Y shift.
                    TitleRect = new Rectangle(k5, t_Top + j * (2 * BaseR + Rc) + (j + 1) * ((int)d + LabelSpace), 2 * BaseR, 2 * BaseR);
                    gh.DrawEllipse(mpen, TitleRect);
                    TitleRect = new Rectangle(k5 + (BaseR - L), t_Top + j * (2 * BaseR + Rc) + (j + 1) * ((int)d + LabelSpace) + (BaseR - L), 2 * L, 2 * L);
                    gh.FillEllipse(mSolidBrush, TitleRect);
                    height = GetTextBounds(txtLabelFont.Font, vStringFormat, StrItem);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2, t_Top + j * (2 * BaseR + Rc) + j * ((int)d + LabelSpace));
                    gh.DrawString(StrItem, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), offsetPointStr);

                    height = GetTextBounds(txtLabelFont.Font, vStringFormat, ValueStr);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2, t_Top + j * (2 * BaseR + Rc) + (j + 1) * ((int)d + LabelSpace) + BaseR - (int)(d / 2.0f));
                    gpath = GetStringPath(ValueStr, YY, offsetPointStr, txtLabelFont.Font, vStringFormat);
                    gh.DrawPath(mpen, gpath);
                    gh.FillPath(new SolidBrush(clrLabelFont.Color), gpath);
                }
                else if (cmbLabelPosition.SelectedIndex == 2)
                {
                    // Position 2 places name and value paths around the circle center, 0.2 of a
                    // text height away on each side.
                    TitleRect = new Rectangle(k5, t_Top + j * (2 * BaseR + Rc), 2 * BaseR, 2 * BaseR);
                    gh.DrawEllipse(mpen, TitleRect);
                    TitleRect = new Rectangle(k5 + (BaseR - L), t_Top + j * (2 * BaseR + Rc) + (BaseR - L), 2 * L, 2 * L);
                    gh.FillEllipse(mSolidBrush, TitleRect);
                    height = GetTextBounds(txtLabelFont.Font, vStringFormat, StrItem);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2, t_Top + j * (2 * BaseR + Rc) + BaseR - (int)(height.Height * 1.2));
                    gpath = GetStringPath(StrItem, YY, offsetPointStr, txtLabelFont.Font, vStringFormat);
                    gh.DrawPath(mpen, gpath);
                    gh.FillPath(new SolidBrush(clrLabelFont.Color), gpath);

                    height = GetTextBounds(txtLabelFont.Font, vStringFormat, ValueStr);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2, t_Top + j * (2 * BaseR + Rc) + BaseR + (int)(height.Height * 0.2));
                    gpath = GetStringPath(ValueStr, YY, offsetPointStr, txtLabelFont.Font, vStringFormat);
                    gh.DrawPath(mpen, gpath);
                    gh.FillPath(new SolidBrush(clrLabelFont.Color), gpath);
                }
                else if (cmbLabelPosition.SelectedIndex == 3)
                {
                    // Position 3 centers the value in the circle and puts the name LabelSpace
                    // below it.
                    TitleRect = new Rectangle(k5, t_Top + j * (2 * BaseR + Rc + (int)d + LabelSpace), 2 * BaseR, 2 * BaseR);
                    gh.DrawEllipse(mpen, TitleRect);
                    TitleRect = new Rectangle(k5 + (BaseR - L), t_Top + j * (2 * BaseR + Rc + (int)d + LabelSpace) + (BaseR - L), 2 * L, 2 * L);
                    gh.FillEllipse(mSolidBrush, TitleRect);
                    height = GetTextBounds(txtLabelFont.Font, vStringFormat, StrItem);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2, t_Top + j * (2 * BaseR + Rc) + j * ((int)d + LabelSpace) + 2 * BaseR + LabelSpace);
                    gh.DrawString(StrItem, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), offsetPointStr);

                    height = GetTextBounds(txtLabelFont.Font, vStringFormat, ValueStr);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2, t_Top + j * (2 * BaseR + Rc) + j * ((int)d + LabelSpace) + BaseR - (int)(d / 2.0f));
                    gh.DrawString(ValueStr, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), offsetPointStr);
                }
                else if (cmbLabelPosition.SelectedIndex == 4)
                {
                    // Position 4 stacks name and value below the circle, 1.4*d apart.
                    TitleRect = new Rectangle(k5, t_Top + j * (2 * BaseR + Rc + (int)(2.4 * d) + LabelSpace), 2 * BaseR, 2 * BaseR);
                    gh.DrawEllipse(mpen, TitleRect);
                    TitleRect = new Rectangle(k5 + (BaseR - L), t_Top + j * (2 * BaseR + Rc + (int)(2.4 * d) + LabelSpace) + (BaseR - L), 2 * L, 2 * L);
                    gh.FillEllipse(mSolidBrush, TitleRect);
                    height = GetTextBounds(txtLabelFont.Font, vStringFormat, StrItem);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2, t_Top + j * (2 * BaseR + Rc) + j * ((int)(2.4 * d) + LabelSpace) + 2 * BaseR + LabelSpace);
                    gh.DrawString(StrItem, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), offsetPointStr);

                    height = GetTextBounds(txtLabelFont.Font, vStringFormat, ValueStr);
                    offsetPointStr = new PointF(k5 + BaseR - height.Width / 2, t_Top + j * (2 * BaseR + Rc) + j * ((int)(2.4 * d) + LabelSpace) + 2 * BaseR + LabelSpace + (int)(1.4 * d));
                    gh.DrawString(ValueStr, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), offsetPointStr);
                }
            }
            // The watermark is drawn only when blReg is false, at size ChartWidth/15, centered on
            // t_Top + BaseR.
            Font copyright = new Font("宋体", ChartWidth / 15);
            if (!blReg)
            {
                SizeF size = gh.MeasureString("本图由不凡统计图作成", copyright);
                gh.DrawString("本图由不凡统计图制作", copyright, new SolidBrush(Color.FromArgb(120, Color.Black)), new PointF(L_Cov, t_Top + BaseR - size.Height / 2));
            }
            // The finished bitmap replaces picChart's image.
            picChart.Image = bmp;
        }
        #endregion
    }
}
