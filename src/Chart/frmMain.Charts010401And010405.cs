/*
 * Builds two chart images on the form from the grid rows and the layout settings in the form's
 * text boxes, combo boxes and colour editors. Each routine reads its settings, copies the rows
 * that have a name into parallel arrays, works out rows, width and height from the items-per-line
 * count, reserves label space, places the optional title, then resizes picChart and draws into a
 * new bitmap that becomes picChart.Image. drawchart010401 draws each item as a ring: a full frame
 * circle with an arc over it whose sweep is the item's share of the largest value. drawchart010405
 * draws each item as a spiral of 100 dots, with the item's share of the largest value deciding how
 * many dots take the item colour. When blReg is false, both routines also overlay translucent
 * text.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Microsoft.Win32;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Management;

namespace Chart
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// 绘制图表（01_04_01圆环统计图）
        /// </summary>
        private void drawchart010401()
        {
            #region
            //统计图最上边距 
            int TopMargin;
            //统计图左边距
            int LeftMargin;
            //左侧预留空白
            int startx = 0;

            //统计图总高度（根据项目高度及项目数调整）
            int ChartHigh;
            // starty is the y of the top edge of the first item row. It moves down by the title
            // height plus TDis when the title sits above the chart.
            int starty = 0;

            //统计图总宽度
            int ChartWid;

            //标题上下间隔
            int TDis;
            //标题坐标
            int TPointx = 0;
            // TPointx and TPointy give the top-left corner of the title rectangle and are only
            // used when the title is visible.
            int TPointy = 0;

            //标签上下间隔
            int LDis;

            //图标项总数
            int ItemNum;
            //一行中图表项数
            int ItemNumInLine;
            //图标项直径
            int ItemDiameterX;
            //图标项文字高度基准
            float ItemStringHeight;

            //图标项边框
            int ItemBorder;
            //图标项颜色
            System.Drawing.Color ItemColor;
            //图标项起始端点形状枚举（0001_平头端，0002_圆头端）
            int ILineStartMode;
            //图标项终止端点形状枚举（0001_平头端，0002_圆头端）
            int ILineEndMode;

            //图标项横向间距
            int ItemDisX;
            //图标项纵向间距
            int ItemDisY;
            #endregion

            #region
            //统计图最上边距
            TopMargin = Convert.ToInt32(txtTopMargin.Text.ToString());
            //统计图左边距
            LeftMargin = Convert.ToInt32(txtLeftMargin.Text.ToString());

            //轮廓线左侧开始位置
            startx = LeftMargin;

            //图表项直径
            ItemDiameterX = 2 * Convert.ToInt32(((TextEdit)(this.tabNavigationPage1.Controls.Find("TextA4", true)[0])).Text.ToString());

            //图标项轮廓宽度
            ItemBorder = Convert.ToInt32(((TextEdit)(this.tabNavigationPage1.Controls.Find("TextA5", true)[0])).Text.ToString());
            //图标边框宽度
            int ItemFrameBorder = Convert.ToInt32(((TextEdit)(this.tabNavigationPage1.Controls.Find("TextA6", true)[0])).Text.ToString());
            //图标轮廓和边框最大宽度
            int ItemMaxBorder = Math.Max(ItemBorder, ItemFrameBorder);

            //图标项起始端点形状枚举（0001_平头端，0002_圆头端）
            ILineStartMode = ((ComboBoxEdit)(this.tabNavigationPage1.Controls.Find("cmbItemStartMode", true)[0])).SelectedIndex;
            //图标项终止端点形状枚举（0001_平头端，0002_圆头端）
            ILineEndMode = ((ComboBoxEdit)(this.tabNavigationPage1.Controls.Find("cmbItemEndMode", true)[0])).SelectedIndex;

            //图标项颜色
            ItemColor = ((ColorEdit)(ColorPickEdit)(this.tabNavigationPage1.Controls.Find("clrItemBackCir", true)[0])).Color;

            //一行中图表项数
            ItemNumInLine = Convert.ToInt32(((TextEdit)(this.tabNavigationPage1.Controls.Find("TextA1", true)[0])).Text.ToString());

            //图标项纵向间距
            ItemDisY = Convert.ToInt32(((TextEdit)(this.tabNavigationPage1.Controls.Find("TextA3", true)[0])).Text.ToString());
            //图标项横向间距
            ItemDisX = Convert.ToInt32(((TextEdit)(this.tabNavigationPage1.Controls.Find("TextA2", true)[0])).Text.ToString());

            //标题字体颜色
            System.Drawing.Color TFClr = ((ColorEdit)clrFontTitle).Color;
            //标题上下间隔
            TDis = Convert.ToInt32(txtTitleSpace.Text.ToString());

            //标签上下间隔
            LDis = Convert.ToInt32(txtLabelSpace.Text.ToString());

            // This form Graphics is only used to measure the title, because the bitmap it will be
            // drawn on does not exist yet.
            Graphics g = CreateGraphics();

            // The height of this fixed sample string is used as the single line height for every
            // label offset below, whatever the label text is.
            SizeF textItemSize = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");

            //图标项文字高度基准
            ItemStringHeight = textItemSize.Height;

            // All three arrays are sized to the full grid row count, but only the first j slots
            // get filled; ItemNum later limits the drawing loop to those slots.
            string[] ItemString = new string[gridView1.RowCount];
            float[] ItemNumber = new float[gridView1.RowCount];
            System.Drawing.Color[] ItemColorArray = new System.Drawing.Color[gridView1.RowCount];

            int j = 0;
            for (int i = 0; i < gridView1.RowCount; i++)
            {
                // Rows whose name column is empty are skipped and the kept rows are packed
                // together. For example, with rows 0 and 2 named and row 1 blank, j ends at 2 and
                // row 2's data lands in slot 1.
                if (!(string.IsNullOrEmpty(((GridView)gridView1).GetRowCellValue(i, "gridColumn0").ToString())))
                {
                    ItemString[j] = Convert.ToString(((GridView)gridView1).GetRowCellValue(i, "gridColumn0"));
                    // A value cell that Convert.ToSingle cannot parse throws here. The colour cell
                    // must be text that ColorTranslator.FromHtml accepts, such as "#FF8000" or a
                    // colour name.
                    ItemNumber[j] = Convert.ToSingle(((GridView)gridView1).GetRowCellValue(i, "gridColumn1"));
                    ItemColorArray[j] = System.Drawing.ColorTranslator.FromHtml(Convert.ToString(((GridView)gridView1).GetRowCellValue(i, "gridColumn2")));
                    j += 1;
                }
            }

            //有效项目数
            ItemNum = j;

            //row是示意图标项所占行数
            int row;

            // Row count is a ceiling division, and the last gap is subtracted once. With 7 items,
            // 3 per line, diameter 100, wider border 10, gaps 20 across and 30 down: row = 6/3+1 =
            // 3, ChartWid = 3*130-20 = 370, ChartHigh = 3*140-30 = 390. A per-line count of zero
            // makes the division throw.
            if (ItemNum >= ItemNumInLine)
            {
                //row是示意图标项所占行数
                row = ((ItemNum - 1) / ItemNumInLine) + 1;

                //统计图宽度计算
                //统计图宽度 
                ChartWid = ItemNumInLine * (ItemDiameterX + ItemMaxBorder + ItemDisX) - ItemDisX;

                //统计图高度计算
                //统计图高度
                ChartHigh = row * (ItemDiameterX + ItemMaxBorder + ItemDisY) - ItemDisY;
            }
            else
            {
                //row是示意图标项所占行数
                row = 1;

                //统计图宽度计算
                //统计图宽度 
                ChartWid = ItemNum * (ItemDiameterX + ItemMaxBorder + ItemDisX) - ItemDisX;

                //统计图高度计算
                //统计图高度
                ChartHigh = row * (ItemDiameterX + ItemMaxBorder + ItemDisY) - ItemDisY;
            }

            //增加标签
            if (cmbLabelPosition.SelectedIndex == 0 || cmbLabelPosition.SelectedIndex == 4)
            {
                // Positions 0 and 4 stack two lines per row (name, then value 1.4 lines lower), so
                // 2.4 line heights, truncated to int, plus LDis are added per row. For example, a
                // line height of 15 adds 36+LDis per row.
                ChartHigh = ChartHigh + row * ((int)(1.2 * 2 * ItemStringHeight) + LDis);
            }
            else if (cmbLabelPosition.SelectedIndex == 1 || cmbLabelPosition.SelectedIndex == 3)
            {
                // Positions 1 and 3 put only one text line outside the ring, so they add one line
                // per row. Position 2 adds nothing because both labels sit inside the ring.
                ChartHigh = ChartHigh + row * ((int)ItemStringHeight + LDis);
            }

            //计算垂直高度
            string ChartTitle = txtTitle.Text.ToString();
            // The title is measured with MeasureString rather than GetTextBounds, and this one
            // size drives both the title placement and the extra picture height.
            SizeF sizeChartTitle = g.MeasureString(ChartTitle, txtTitleFont.Font);

            // Title indices 3 and above put the title below the chart; lower indices put it above.
            // The index modulo 3 picks left, centre or right alignment.
            if (chkTitleVisible.Checked)
            {
                //纵向有标题需要标题的高度
                if (cmbTitlePosition.SelectedIndex >= 3)
                {
                    starty = TopMargin;
                }
                else
                {
                    // With the title above, the items start below the title height plus the TDis
                    // gap.
                    starty = TopMargin + TDis + (int)sizeChartTitle.Height;
                }

                //纵向有标题需要标题的高度
                if (cmbTitlePosition.SelectedIndex >= 3)
                {
                    // With the title below, it goes TDis under the chart body. ChartHigh already
                    // includes the reserved label space here.
                    TPointy = TopMargin + ChartHigh + TDis;
                }
                else
                {
                    TPointy = TopMargin;
                }
                //横向有标题需要标题的宽度
                switch (cmbTitlePosition.SelectedIndex % 3)
                {
                    case 0:
                        TPointx = startx;
                        break;
                    case 1:
                        // Centring example: with ChartWid 370 and a title width of 100, TPointx =
                        // startx + 135.
                        TPointx = startx + ((ChartWid - (int)sizeChartTitle.Width) / 2);
                        break;
                    case 2:
                        // Right alignment puts the title's right edge on the chart's right edge.
                        TPointx = startx + (ChartWid - (int)sizeChartTitle.Width);
                        break;
                }

                //纵向有标题需要标题的高度
                picChart.Width = 2 * LeftMargin + ChartWid;
                // Margins are doubled so the chart sits between equal margins. The title height
                // and TDis are added once, whichever side the title is on.
                picChart.Height = 2 * TopMargin + ChartHigh + (int)sizeChartTitle.Height + TDis;
            }
            else
            {
                starty = TopMargin;
                picChart.Width = 2 * LeftMargin + ChartWid;
                picChart.Height = 2 * TopMargin + ChartHigh;
            }
            #endregion

            // The bitmap takes its size from ClientSize after the resize, so it matches the
            // picture box's inner drawing area.
            Bitmap bmp = new Bitmap(picChart.ClientSize.Width, picChart.ClientSize.Height);
            Graphics graph = System.Drawing.Graphics.FromImage(bmp);
            // The background is cleared to the clrBack colour before anything else is drawn, and
            // antialiasing smooths the rings and text.
            graph.Clear(((ColorEdit)clrBack).Color);
            graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            if (chkTitleVisible.Checked)
            {
                RectangleF sf = new RectangleF(TPointx, TPointy, sizeChartTitle.Width, sizeChartTitle.Height);
                // The title is drawn into a rectangle exactly the size that was measured for it.
                graph.DrawString(ChartTitle, txtTitleFont.Font, new SolidBrush(TFClr), sf);
            }

            Pen ItemCircle;
            // One frame pen is shared by all items, using ItemColor and the frame width. The arc
            // pens are made per item so each arc gets its own row colour.
            Pen Frame = new Pen(ItemColor, ItemFrameBorder);

            // GenericTypographic is passed only to the measurements used for centring labels; the
            // DrawString calls do not pass it.
            StringFormat format1 = System.Drawing.StringFormat.GenericTypographic;
            //整个chart界面分辨率
            float DpiChart = (float)(graph.DpiY);

            //统计图实体
            for (int i = 0; i < ItemNum; i++)
            {
                string ItemStrings = ItemString[i];
                string ItemNumbers;
                if (chkLabelPercent.Checked)
                {
                    // Percentages are relative to the largest value, not to the total. With values
                    // 30 and 60, the labels read "50%" and "100%"; the "00%" format pads, so 0.05
                    // shows as "05%".
                    ItemNumbers = (ItemNumber[i] / ItemNumber.Max()).ToString("00%");
                }
                else
                {
                    ItemNumbers = ItemNumber[i].ToString();
                }

                RectangleF LabelRectangleS;
                PointF stringPointS;

                PointF startP = new PointF();
                int EndDegS;

                //计算图标项相对横坐标
                int ix = i / ItemNumInLine;
                // ix is the row index and iy the column index. For example, i = 4 with 3 per line
                // gives ix = 1 and iy = 1.
                int iy = i % ItemNumInLine;
                // A partial last row is shifted right by half of its empty cells. With 7 items and
                // 3 per line, the last row holds (6%3)+1 = 1 item, so it leaves 2 cells empty; the
                // shift is 2*130/2 = 130, which centres the lone ring. A full last row gives a
                // shift of 0.
                if (ix + 1 == row && ItemNum >= ItemNumInLine)
                {
                    startP.X = startx + (iy * (ItemDiameterX + ItemMaxBorder + ItemDisX)) + (ItemNumInLine - ((ItemNum - 1) % ItemNumInLine + 1)) * (ItemDiameterX + ItemMaxBorder + ItemDisX) / 2;
                }
                else
                {
                    startP.X = startx + (iy * (ItemDiameterX + ItemMaxBorder + ItemDisX));
                }
                // The sweep is the value's share of the maximum times 360, truncated. For example,
                // 30 of a maximum 120 gives 90 degrees, and the largest item always closes the
                // full circle.
                EndDegS = (int)(360 * (ItemNumber[i] / ItemNumber.Max()));
                ItemCircle = new Pen(ItemColorArray[i], ItemBorder);

                // Combo index 0 gives a flat start cap. Any other index gives a round cap, which
                // rounds the ends of thick arcs.
                if (ILineStartMode == 0)
                {
                    ItemCircle.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
                }
                else
                {
                    ItemCircle.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                }

                if (ILineEndMode == 0)
                {
                    ItemCircle.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
                    ItemCircle.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                }
                else
                {
                    ItemCircle.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                }

                // Every case draws the full frame circle first and the arc over it in the same
                // rectangle, then the name and the value. The rectangle is offset by half the
                // wider stroke (integer division) because GDI+ centres strokes on the path, so the
                // stroke stays inside the cell.
                switch (cmbLabelPosition.SelectedIndex)
                {
                    case 0:
                        // Row ix is pushed down by ix+1 two-line label blocks, so every row's name
                        // and value block sits directly above its rings.
                        LabelRectangleS = new Rectangle((int)(startP.X + ItemMaxBorder / 2), (int)(starty + ((ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY)) + ((ix + 1) * (1.2 * 2 * ItemStringHeight + LDis)) + ItemMaxBorder / 2), (ItemDiameterX), (ItemDiameterX));
                        graph.DrawEllipse(Frame, LabelRectangleS);

                        LabelRectangleS = new Rectangle((int)(startP.X + ItemMaxBorder / 2), (int)(starty + ((ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY)) + ((ix + 1) * (1.2 * 2 * ItemStringHeight + LDis)) + ItemMaxBorder / 2), (ItemDiameterX), (ItemDiameterX));
                        // The arc starts at -90 degrees, which is 12 o'clock, and a positive sweep
                        // runs clockwise.
                        graph.DrawArc(ItemCircle, LabelRectangleS, -90, EndDegS);

                        textItemSize = GetTextBounds(txtLabelFont.Font, format1, ItemStrings);
                        // The x position centres the text on the ring centre, startP.X +
                        // diameter/2 + border/2. For example, a 100 px ring with border 10 and
                        // text 40 wide puts the text at startP.X + 35.
                        stringPointS = new PointF(startP.X + ItemDiameterX / 2 + ItemMaxBorder / 2 - textItemSize.Width / 2f, (int)(starty + (ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY) + (ix) * (1.2 * 2 * ItemStringHeight + LDis)));
                        graph.DrawString(ItemStrings, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), stringPointS);

                        textItemSize = GetTextBounds(txtLabelFont.Font, format1, ItemNumbers);
                        // The value line sits 1.4 line heights under the name, inside the 2.4-line
                        // block reserved per row.
                        stringPointS = new PointF(startP.X + ItemDiameterX / 2 + ItemMaxBorder / 2 - textItemSize.Width / 2f, (int)(starty + (ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY) + (ix) * (1.2 * 2 * ItemStringHeight + LDis) + (1.4 * ItemStringHeight)));
                        graph.DrawString(ItemNumbers, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), stringPointS);
                        break;
                    case 1:
                        // Position 1 reserves one line per row above the ring for the name; the
                        // value goes in the middle of the ring.
                        LabelRectangleS = new Rectangle((int)(startP.X + ItemMaxBorder / 2), (int)(starty + ((ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY)) + ((ix + 1) * (ItemStringHeight + LDis)) + ItemMaxBorder / 2), (ItemDiameterX), (ItemDiameterX));
                        graph.DrawEllipse(Frame, LabelRectangleS);

                        LabelRectangleS = new Rectangle((int)(startP.X + ItemMaxBorder / 2), (int)(starty + ((ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY)) + ((ix + 1) * (ItemStringHeight + LDis)) + ItemMaxBorder / 2), (ItemDiameterX), (ItemDiameterX));
                        graph.DrawArc(ItemCircle, LabelRectangleS, -90, EndDegS);

                        textItemSize = GetTextBounds(txtLabelFont.Font, format1, ItemStrings);
                        stringPointS = new PointF(startP.X + ItemDiameterX / 2 + ItemMaxBorder / 2 - textItemSize.Width / 2f, (int)(starty + (ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY) + (ix) * (ItemStringHeight + LDis)));
                        graph.DrawString(ItemStrings, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), stringPointS);

                        textItemSize = GetTextBounds(txtLabelFont.Font, format1, ItemNumbers);
                        // The value's y is the ring's vertical centre minus half a line height, so
                        // the text is centred in the hole.
                        stringPointS = new PointF(startP.X + ItemDiameterX / 2 + ItemMaxBorder / 2 - textItemSize.Width / 2f, (int)(starty + (ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY) + (ix + 1) * (ItemStringHeight + LDis) + ItemDiameterX / 2 + ItemMaxBorder / 2 - ItemStringHeight / 2f));
                        graph.DrawString(ItemNumbers, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), stringPointS);
                        break;
                    case 2:
                        // Position 2 reserves no label space, so the ring starts at the top of its
                        // cell.
                        LabelRectangleS = new Rectangle((int)(startP.X + ItemMaxBorder / 2), (int)(starty + ((ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY)) + ItemMaxBorder / 2), (ItemDiameterX), (ItemDiameterX));
                        graph.DrawEllipse(Frame, LabelRectangleS);

                        LabelRectangleS = new Rectangle((int)(startP.X + ItemMaxBorder / 2), (int)(starty + ((ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY)) + ItemMaxBorder / 2), (ItemDiameterX), (ItemDiameterX));
                        graph.DrawArc(ItemCircle, LabelRectangleS, -90, EndDegS);

                        textItemSize = GetTextBounds(txtLabelFont.Font, format1, ItemStrings);
                        // Both labels sit inside the ring: the name ends 1.2 of its own heights
                        // above the centre, and the value starts 0.2 heights below the centre.
                        stringPointS = new PointF(startP.X + ItemDiameterX / 2 + ItemMaxBorder / 2 - textItemSize.Width / 2f, (int)(starty + (ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY) + ItemDiameterX / 2 + ItemMaxBorder / 2 - textItemSize.Height * 1.2));
                        graph.DrawString(ItemStrings, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), stringPointS);

                        textItemSize = GetTextBounds(txtLabelFont.Font, format1, ItemNumbers);
                        stringPointS = new PointF(startP.X + ItemDiameterX / 2 + ItemMaxBorder / 2 - textItemSize.Width / 2f, (int)(starty + (ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY) + ItemDiameterX / 2 + ItemMaxBorder / 2 + textItemSize.Height * 0.2));
                        graph.DrawString(ItemNumbers, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), stringPointS);
                        break;
                    case 3:
                        // Position 3 draws the ring first; only the label lines of the rows above
                        // (ix of them) push it down.
                        LabelRectangleS = new Rectangle((int)(startP.X + ItemMaxBorder / 2), (int)(starty + ((ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY)) + ((ix) * (ItemStringHeight + LDis)) + ItemMaxBorder / 2), (ItemDiameterX), (ItemDiameterX));
                        graph.DrawEllipse(Frame, LabelRectangleS);

                        LabelRectangleS = new Rectangle((int)(startP.X + ItemMaxBorder / 2), (int)(starty + ((ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY)) + ((ix) * (ItemStringHeight + LDis)) + ItemMaxBorder / 2), (ItemDiameterX), (ItemDiameterX));
                        graph.DrawArc(ItemCircle, LabelRectangleS, -90, EndDegS);

                        textItemSize = GetTextBounds(txtLabelFont.Font, format1, ItemStrings);
                        // The name goes LDis below the bottom of the cell, which is the ring
                        // diameter plus the wider border.
                        stringPointS = new PointF(startP.X + ItemDiameterX / 2 + ItemMaxBorder / 2 - textItemSize.Width / 2f, (int)(starty + (ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY) + (ix) * (ItemStringHeight + LDis) + ItemDiameterX + ItemMaxBorder + LDis));
                        graph.DrawString(ItemStrings, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), stringPointS);

                        textItemSize = GetTextBounds(txtLabelFont.Font, format1, ItemNumbers);
                        // The value is centred vertically in the ring, using a truncated half line
                        // height.
                        stringPointS = new PointF(startP.X + ItemDiameterX / 2 + ItemMaxBorder / 2 - textItemSize.Width / 2f, (int)(starty + (ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY) + (ix) * (ItemStringHeight + LDis) + ItemDiameterX / 2 + ItemMaxBorder / 2 - (int)(ItemStringHeight / 2f)));
                        graph.DrawString(ItemNumbers, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), stringPointS);
                        break;
                    case 4:
                        // Position 4 is laid out like position 3, except that a two-line block
                        // follows each row.
                        LabelRectangleS = new Rectangle((int)(startP.X + ItemMaxBorder / 2), (int)(starty + ((ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY)) + ((ix) * (1.2 * 2 * ItemStringHeight + LDis)) + ItemMaxBorder / 2), (ItemDiameterX), (ItemDiameterX));
                        graph.DrawEllipse(Frame, LabelRectangleS);

                        LabelRectangleS = new Rectangle((int)(startP.X + ItemMaxBorder / 2), (int)(starty + ((ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY)) + ((ix) * (1.2 * 2 * ItemStringHeight + LDis)) + ItemMaxBorder / 2), (ItemDiameterX), (ItemDiameterX));
                        graph.DrawArc(ItemCircle, LabelRectangleS, -90, EndDegS);

                        textItemSize = GetTextBounds(txtLabelFont.Font, format1, ItemStrings);
                        stringPointS = new PointF(startP.X + ItemDiameterX / 2 + ItemMaxBorder / 2 - textItemSize.Width / 2f, (int)(starty + (ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY) + (ix) * (1.2 * 2 * ItemStringHeight + LDis) + ItemDiameterX + ItemMaxBorder + LDis));
                        graph.DrawString(ItemStrings, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), stringPointS);

                        textItemSize = GetTextBounds(txtLabelFont.Font, format1, ItemNumbers);
                        // The value line sits 1.4 line heights below the name, under the ring.
                        stringPointS = new PointF(startP.X + ItemDiameterX / 2 + ItemMaxBorder / 2 - textItemSize.Width / 2f, (int)(starty + (ix) * (ItemDiameterX + ItemMaxBorder + ItemDisY) + (ix) * (1.2 * 2 * ItemStringHeight + LDis) + ItemDiameterX + ItemMaxBorder + LDis + (1.4 * ItemStringHeight)));
                        graph.DrawString(ItemNumbers, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), stringPointS);
                        break;
                }
            }

            //图片水纹
            Font Pf = new Font("宋体", Math.Max(1, ChartWid / 15));

            // When blReg is false, text in black at alpha 100 of 255 is drawn from startx,
            // vertically centred about half a diameter below starty.
            if (!blReg)
            {
                SizeF sf = graph.MeasureString("本图由不凡统计图作成", Pf);
                graph.DrawString("本图由不凡统计图制作", Pf, new SolidBrush(System.Drawing.Color.FromArgb(100, System.Drawing.Color.Black)), new PointF(startx, starty + ItemDiameterX / 2f - sf.Height / 2));
            }

            // Assigning the bitmap replaces the image shown in picChart; nothing shows until this
            // line runs.
            picChart.Image = bmp;
        }
        /// <summary>
        /// 绘制图表（01_04_05象形统计图）
        /// </summary>
        private void drawchart010405()
        {
            #region
            //统计图最上边距 
            int TopMargin;
            //统计图左边距
            int LeftMargin;
            //左侧预留空白
            int startx = 0;

            //统计图总高度（根据项目高度及项目数调整）
            int ChartHigh;
            // The diameter here is a fixed 160, so the ring sizes and border settings (TextA4 to
            // TextA6) do not affect this chart's cell size.
            int starty = 0;

            //统计图总宽度
            int ChartWid;

            //标题上下间隔
            int TDis;
            //标题坐标
            int TPointx = 0;
            int TPointy = 0;

            //标签上下间隔
            int LDis;

            //图标项总数
            int ItemNum;
            //一行中图表项数
            int ItemNumInLine;
            //图标项直径
            int ItemDiameterX;
            //图标项文字高度基准
            float ItemStringHeight;

            //图标项颜色
            System.Drawing.Color ItemColor;

            //图标项横向间距
            int ItemDisX;
            //图标项纵向间距
            int ItemDisY;
            #endregion

            #region
            //统计图最上边距
            TopMargin = Convert.ToInt32(txtTopMargin.Text.ToString());
            //统计图左边距
            LeftMargin = Convert.ToInt32(txtLeftMargin.Text.ToString());

            //轮廓线左侧开始位置
            startx = LeftMargin;

            //图表项直径
            ItemDiameterX = 2 * 80;

            //图标项颜色
            ItemColor = ((ColorEdit)(ColorPickEdit)(this.tabNavigationPage1.Controls.Find("clrItemBack", true)[0])).Color;

            //一行中图表项数
            ItemNumInLine = Convert.ToInt32(((TextEdit)(this.tabNavigationPage1.Controls.Find("TextA1", true)[0])).Text.ToString());

            //图标项纵向间距
            ItemDisY = Convert.ToInt32(((TextEdit)(this.tabNavigationPage1.Controls.Find("TextA3", true)[0])).Text.ToString());
            //图标项横向间距
            ItemDisX = Convert.ToInt32(((TextEdit)(this.tabNavigationPage1.Controls.Find("TextA2", true)[0])).Text.ToString());

            //标题字体颜色
            System.Drawing.Color TFClr = ((ColorEdit)clrFontTitle).Color;
            //标题上下间隔
            TDis = Convert.ToInt32(txtTitleSpace.Text.ToString());

            //标签上下间隔
            LDis = Convert.ToInt32(txtLabelSpace.Text.ToString());

            // As in the ring chart, this Graphics is only used to measure the title.
            Graphics g = CreateGraphics();

            SizeF textItemSize = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");

            //图标项文字高度基准
            ItemStringHeight = textItemSize.Height;

            // The same compaction of named rows into the first ItemNum slots is used here.
            string[] ItemString = new string[gridView1.RowCount];
            float[] ItemNumber = new float[gridView1.RowCount];
            System.Drawing.Color[] ItemColorArray = new System.Drawing.Color[gridView1.RowCount];

            int j = 0;
            for (int i = 0; i < gridView1.RowCount; i++)
            {
                if (!(string.IsNullOrEmpty(((GridView)gridView1).GetRowCellValue(i, "gridColumn0").ToString())))
                {
                    ItemString[j] = Convert.ToString(((GridView)gridView1).GetRowCellValue(i, "gridColumn0"));
                    ItemNumber[j] = Convert.ToSingle(((GridView)gridView1).GetRowCellValue(i, "gridColumn1"));
                    ItemColorArray[j] = System.Drawing.ColorTranslator.FromHtml(Convert.ToString(((GridView)gridView1).GetRowCellValue(i, "gridColumn2")));
                    j += 1;
                }
            }

            //有效项目数
            ItemNum = j;

            //row是示意图标项所占行数
            int row;

            // There is no border term in the cell pitch. With 5 items, 3 per line and a gap of 20,
            // row = 2 and ChartWid = 3*180-20 = 520.
            if (ItemNum >= ItemNumInLine)
            {
                //row是示意图标项所占行数
                row = ((ItemNum - 1) / ItemNumInLine) + 1;

                //统计图宽度计算
                //统计图宽度 
                ChartWid = ItemNumInLine * (ItemDiameterX + ItemDisX) - ItemDisX;

                //统计图高度计算
                //统计图高度
                ChartHigh = row * (ItemDiameterX + ItemDisY) - ItemDisY;
            }
            else
            {
                //row是示意图标项所占行数
                row = 1;

                //统计图宽度计算
                //统计图宽度 
                ChartWid = ItemNum * (ItemDiameterX + ItemDisX) - ItemDisX;

                //统计图高度计算
                //统计图高度
                ChartHigh = row * (ItemDiameterX + ItemDisY) - ItemDisY;
            }

            //增加标签
            // labelBlock is the room each row keeps above its dots for the label position.
            double labelBlock = 0;
            if (cmbLabelPosition.SelectedIndex == 0 || cmbLabelPosition.SelectedIndex == 4)
            {
                ChartHigh = ChartHigh + row * ((int)(1.2 * 2 * ItemStringHeight) + LDis);
                // labelBlock feeds each row's vertical offset to the dot centre, while ChartHigh
                // gets the per-row sum.
                labelBlock = 1.2 * 2 * ItemStringHeight + LDis;
            }
            else if (cmbLabelPosition.SelectedIndex == 1 || cmbLabelPosition.SelectedIndex == 3)
            {
                ChartHigh = ChartHigh + row * ((int)ItemStringHeight + LDis);
                labelBlock = (int)ItemStringHeight + LDis;
            }

            //计算垂直高度
            string ChartTitle = txtTitle.Text.ToString();
            SizeF sizeChartTitle = g.MeasureString(ChartTitle, txtTitleFont.Font);

            if (chkTitleVisible.Checked)
            {
                //纵向有标题需要标题的高度
                if (cmbTitlePosition.SelectedIndex >= 3)
                {
                    starty = TopMargin;
                }
                else
                {
                    starty = TopMargin + TDis + (int)sizeChartTitle.Height;
                }

                //纵向有标题需要标题的高度
                if (cmbTitlePosition.SelectedIndex >= 3)
                {
                    TPointy = TopMargin + ChartHigh + TDis;
                }
                else
                {
                    TPointy = TopMargin;
                }
                //横向有标题需要标题的宽度
                switch (cmbTitlePosition.SelectedIndex % 3)
                {
                    case 0:
                        TPointx = startx;
                        break;
                    case 1:
                        TPointx = startx + ((ChartWid - (int)sizeChartTitle.Width) / 2);
                        break;
                    case 2:
                        TPointx = startx + (ChartWid - (int)sizeChartTitle.Width);
                        break;
                }

                //纵向有标题需要标题的高度
                picChart.Width = 2 * LeftMargin + ChartWid;
                picChart.Height = 2 * TopMargin + ChartHigh + (int)sizeChartTitle.Height + TDis;
            }
            else
            {
                starty = TopMargin;
                picChart.Width = 2 * LeftMargin + ChartWid;
                picChart.Height = 2 * TopMargin + ChartHigh;
            }
            #endregion

            // The bitmap is sized after the resize, for the same reason as in the ring chart.
            Bitmap bmp = new Bitmap(picChart.ClientSize.Width, picChart.ClientSize.Height);
            Graphics graph = System.Drawing.Graphics.FromImage(bmp);
            graph.Clear(((ColorEdit)clrBack).Color);
            graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            if (chkTitleVisible.Checked)
            {
                RectangleF sf = new RectangleF(TPointx, TPointy, sizeChartTitle.Width, sizeChartTitle.Height);
                graph.DrawString(ChartTitle, txtTitleFont.Font, new SolidBrush(TFClr), sf);
            }

            // ib is the per-item brush for the filled dots. iz, in ItemColor, paints the remaining
            // dots of every item.
            SolidBrush ib;
            SolidBrush iz = new SolidBrush(ItemColor);

            StringFormat format1 = System.Drawing.StringFormat.GenericTypographic;
            //整个chart界面分辨率
            float DpiChart = (float)(graph.DpiY);

            //统计图实体
            for (int i = 0; i < ItemNum; i++)
            {
                string ItemStrings = ItemString[i];
                string ItemNumbers;
                if (chkLabelPercent.Checked)
                {
                    ItemNumbers = (ItemNumber[i] / ItemNumber.Max()).ToString("00%");
                }
                else
                {
                    ItemNumbers = ItemNumber[i].ToString();
                }

                PointF stringPointS;

                PointF startP = new PointF();
                int EndDegS;

                //计算图标项相对横坐标
                int ix = i / ItemNumInLine;
                int iy = i % ItemNumInLine;
                if (ix + 1 == row && ItemNum >= ItemNumInLine)
                {
                    // A partial last row is centred as in the ring chart, using the pitch without
                    // a border term.
                    startP.X = startx + (iy * (ItemDiameterX + ItemDisX)) + (ItemNumInLine - ((ItemNum - 1) % ItemNumInLine + 1)) * (ItemDiameterX + ItemDisX) / 2;
                }
                else
                {
                    startP.X = startx + (iy * (ItemDiameterX + ItemDisX));
                }
                //填充点数
                int FillNum = (int)(100 * (ItemNumber[i] / ItemNumber.Max()));
                // The FillNum on the line above scales the value to 0–100. For example, 45 of a
                // maximum 90 gives 50, so dots 0 to 50 (51 dots) take the row colour and the other
                // 49 use ItemColor. The maximum value gives 100, so all 100 dots are coloured.
                ib = new SolidBrush(ItemColorArray[i]);

                #region 绘制螺旋点阵
                // n steps make one turn, so hudu is half a degree. The point at step t = k+th lies
                // at angle t*hudu and radius t*16/720 = t/45 px, which means the spiral widens by
                // 16 px per turn.
                int n = 720;
                double hudu = (2 * Math.PI) / n;
                double hudu2 = 0;
                double hudu3 = 0;
                // th is the step at which each search begins. It starts at 90, so the first step
                // tried is at radius 2 px and 45 degrees.
                double th = 90;
                PointF p1 = new PointF();
                PointF p2 = new PointF();
                int x0 = (int)startP.X + ItemDiameterX / 2;
                // The dot centre leaves room above the ring for the label block that the label
                // position reserves. In this chart only position 0 draws labels.
                int y0 = (int)(starty + ix * (ItemDiameterX + ItemDisY) + (ix + 1) * labelBlock) + ItemDiameterX / 2;
                // p1 tracks the last dot drawn and starts at the centre, so the first dot is
                // placed by its distance from the centre.
                p1.X = x0;
                p1.Y = y0;
                p2.X = x0;
                p2.Y = y0;
                // EndDegS is reused here as the dot radius of 5 px.
                EndDegS = 5;
                // Each of the 100 passes draws one dot. For example, the first pass needs a point
                // more than 10 px from the centre: t/45 > 10 first holds at k = 361, so the first
                // dot lands at radius about 10.02.
                for (int l = 0; l < 100; l++)
                {
                    for (int k = 0; k < n; k++)
                    {
                        double xx = hudu * (k + th);
                        hudu2 = ((k + th) * 16 * 1.0) / n;
                        hudu3 = xx;
                        p2.X = x0 + (float)(hudu2 * Math.Cos(hudu3));
                        p2.Y = y0 + (float)(hudu2 * Math.Sin(hudu3));
                        // A dot is placed at the first spiral point more than two radii (10 px)
                        // from the previous dot, so neighbouring dots along the spiral do not
                        // overlap.
                        if (Math.Sqrt(Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2)) > 2 * EndDegS)
                        {
                            RectangleF LabelRectangleS1 = new Rectangle((int)(p2.X - EndDegS), (int)(p2.Y - EndDegS), 2 * EndDegS, 2 * EndDegS);
                            // Passes 0 through FillNum use the row colour, so the coloured dots
                            // fill the spiral from the centre outward.
                            if (l <= FillNum)
                            {
                                graph.FillEllipse(ib, LabelRectangleS1);
                            }
                            else
                            {
                                graph.FillEllipse(iz, LabelRectangleS1);
                            }

                            p1 = p2;
                            // Adding k moves th to the step of the dot just drawn, so the next
                            // pass continues outward from there; its k = 0 point is the same dot,
                            // at distance 0, and is passed over.
                            th += k;
                            break;
                        }

                    }
                }
                #endregion

                // This switch has only case 0: the name goes at the top of the row's two-line
                // block and the value 1.4 lines lower, both centred on the spiral's x centre.
                switch (cmbLabelPosition.SelectedIndex)
                {
                    case 0:
                        textItemSize = GetTextBounds(txtLabelFont.Font, format1, ItemStrings);
                        // Here the centring uses the float half-diameter and has no border term,
                        // matching x0.
                        stringPointS = new PointF(startP.X + ItemDiameterX / 2f - textItemSize.Width / 2f, (int)(starty + (ix) * (ItemDiameterX + ItemDisY) + (ix) * (1.2 * 2 * ItemStringHeight + LDis)));
                        graph.DrawString(ItemStrings, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), stringPointS);

                        textItemSize = GetTextBounds(txtLabelFont.Font, format1, ItemNumbers);
                        stringPointS = new PointF(startP.X + ItemDiameterX / 2f - textItemSize.Width / 2f, (int)(starty + (ix) * (ItemDiameterX + ItemDisY) + (ix) * (1.2 * 2 * ItemStringHeight + LDis) + (1.4 * ItemStringHeight)));
                        graph.DrawString(ItemNumbers, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), stringPointS);
                        break;
                }
            }

            //图片水纹
            Font Pf = new Font("宋体", ChartWid / 15);

            // The watermark font size is ChartWid/15 with no floor here. For example, a width of
            // 520 gives size 34.
            if (!blReg)
            {
                SizeF sf = graph.MeasureString("本图由不凡统计图作成", Pf);
                // The text is vertically centred about starty plus half of the 160 px cell, which
                // does not include the labelBlock offset given to the dots.
                graph.DrawString("本图由不凡统计图制作", Pf, new SolidBrush(System.Drawing.Color.FromArgb(100, System.Drawing.Color.Black)), new PointF(startx, starty + ItemDiameterX / 2f - sf.Height / 2));
            }

            // Showing the bitmap in picChart is the last step, as in the ring chart.
            picChart.Image = bmp;
        }
    }
}
