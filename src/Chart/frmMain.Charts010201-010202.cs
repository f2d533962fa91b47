/*
 * Renders the rows of gridView1 as a grid of square cells, one per non-empty row, into a bitmap
 * that becomes picChart's image. Each cell has an outline square of full side W and a filled inner
 * square whose area is proportional to the row's value relative to the largest value. Both methods
 * read the same layout settings from the form's text boxes, combo boxes and check boxes, size
 * picChart, and draw the title, cells and labels. They then add a semi-transparent text overlay
 * when blReg is false. The two methods differ only in where the filled square sits inside its
 * outline: centred, or pinned to the bottom-left corner.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;

#endregion

namespace Chart {
    public partial class frmMain : Form {
        #region 10201 绘图

        /// <summary>
        /// Builds the chart with each filled square centred in its outline. It sizes picChart
        /// before creating the bitmap because the bitmap takes picChart's client size, so the
        /// layout values must all be known first.
        /// </summary>
        private void drawchart010201() {
            int i, nLine, mtop, mleft;
            int py0 = 0;
            int W; // 一个图形的宽度
            int ChartW; // 图片统计图部分的宽度
            int H; // 图片统计图部分的高度
            int px0 = 0;
            int nCount, nLinePerRow, py, py1, nCol, px, py2, px1;
            int titleTop = 0;
            int loffset = 0;
            int gap;
            int gap1 = 0;
            float TextH;
            mtop = Convert.ToInt32(txtTopMargin.Text);
            mleft = Convert.ToInt32(txtLeftMargin.Text);
            px0 = mleft;
            // W is the side of one cell, in pixels. Controls.Find searches nested controls, and
            // the [0] index requires a control with that name to exist. Convert.ToInt32 throws if
            // the box does not hold an integer.
            W = Convert.ToInt32(((TextEdit) tabNavigationPage1.Controls.Find("TextA4", true)[0]).Text);
            // nLinePerRow is the number of cells per row. It is used as a divisor below, so it
            // must not be zero.
            nLinePerRow = Convert.ToInt32(((TextEdit) tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            py2 = Convert.ToInt32(((TextEdit) tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text);
            px1 = Convert.ToInt32(((TextEdit) tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
            Color titleColor = clrFontTitle.Color;
            gap = Convert.ToInt32(txtTitleSpace.Text);
            gap1 = Convert.ToInt32(txtLabelSpace.Text);
            Graphics graphicsV = CreateGraphics();
            // TextH is the height of one label line, measured from a fixed sample string. This
            // makes the row spacing independent of the actual label texts.
            SizeF size = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            TextH = size.Height;
            // The three arrays are sized for every grid row, but only the first nLine slots are
            // filled. Rows whose first column is empty are skipped and the kept rows are packed to
            // the front.
            var vData = new string[gridView1.RowCount];
            var vData1 = new float[gridView1.RowCount];
            var vData2 = new Color[gridView1.RowCount];
            nLine = 0;
            for (i = 0; i < gridView1.RowCount; i++) {
                if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(i, "gridColumn0").ToString())) {
                    vData[nLine] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
                    vData1[nLine] = Convert.ToSingle(gridView1.GetRowCellValue(i, "gridColumn1"));
                    // ColorTranslator.FromHtml accepts HTML colour text such as "#FF0000" or a
                    // named colour, so the third column must hold one of these.
                    vData2[nLine] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2")));
                    nLine++;
                }
            }
            nCount = nLine;
            // Grid size example: nLinePerRow=4, nCount=6, W=100, px1=10, py2=20 gives py=(5/4)+1=2
            // rows, ChartW=4*110-10=430 and H=2*120-20=220. The trailing gap is subtracted once in
            // each direction.
            if (nCount >= nLinePerRow) {
                py = (nCount - 1)/nLinePerRow + 1;
                ChartW = nLinePerRow*(W + px1) - px1;
                H = py*(W + py2) - py2;
            } else {
                py = 1;
                ChartW = nCount*(W + px1) - px1;
                H = W;
            }
            // Each row gets a label band. Positions 0 and 4 hold two lines, key and value, with
            // the value line starting 1.4*TextH down, so the band is 2.4*TextH. Positions 1 and 3
            // hold one outside line. Position 2 adds nothing because both labels sit inside the
            // square. Example: TextH=12 and gap1=5 add 33 pixels per row.
            if (cmbLabelPosition.SelectedIndex == 0 || cmbLabelPosition.SelectedIndex == 4) {
                H += py*((int) (2.4*TextH) + gap1);
            } else if (cmbLabelPosition.SelectedIndex == 1 || cmbLabelPosition.SelectedIndex == 3) {
                H += py*((int) TextH + gap1);
            } //设置标签相关参数
            string sTitle = txtTitle.Text;
            SizeF TitleSize = graphicsV.MeasureString(sTitle, txtTitleFont.Font);
            if (chkTitleVisible.Checked) {
                // Title positions 0–2 put the title above the grid, so py0, the top of the grid,
                // moves down by the title height plus gap. Positions 3–5 put the title below the
                // grid at mtop+H+gap.
                py0 = (cmbTitlePosition.SelectedIndex < 3 ? (mtop + gap + (int) TitleSize.Height) : mtop);
                titleTop = (cmbTitlePosition.SelectedIndex < 3 ? mtop : (mtop + H + gap));
                // The remainder picks the horizontal alignment against the grid width: left edge,
                // centred, or right-aligned. Example: ChartW=430 and a title 130 wide centres at
                // px0+150.
                switch (cmbTitlePosition.SelectedIndex%3) {
                    case 0:
                        loffset = px0;
                        break;
                    case 1:
                        loffset = px0 + (ChartW - (int) TitleSize.Width)/2;
                        break;
                    case 2:
                        loffset = px0 + (ChartW - (int) TitleSize.Width);
                        break;
                }
                // The picture gets the margins on both sides plus the grid, and the title height
                // plus gap only when the title is shown.
                picChart.Width = 2*mleft + ChartW;
                picChart.Height = 2*mtop + H + (int) TitleSize.Height + gap;
            }
            else {
                py0 = mtop;
                picChart.Width = 2*mleft + ChartW;
                picChart.Height = 2*mtop + H;
            }

#region 画图
            // Everything is drawn off-screen into this bitmap, which is shown only when it is
            // assigned to picChart at the end.
            var spriteImg = new Bitmap(picChart.ClientSize.Width, picChart.ClientSize.Height);
            Graphics spriteG = Graphics.FromImage(spriteImg);
            spriteG.Clear(clrBack.Color);
            spriteG.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rect;
            PointF vPoint;
            Pen pen;
            SolidBrush brush;
            GraphicsPath path;
            StringFormat drawFormat;
            float dpiY;
            Font font;
            if (chkTitleVisible.Checked) {
                var rectangle = new RectangleF((float) loffset, (float) titleTop, TitleSize.Width, TitleSize.Height);
                spriteG.DrawString(sTitle, txtTitleFont.Font, new SolidBrush(titleColor), rectangle);
            }
            //绘制标题
            drawFormat = StringFormat.GenericTypographic;
            dpiY = spriteG.DpiY;
            // Item i goes to row i/nLinePerRow and column i%nLinePerRow. Example: i=5 with 4 per
            // row lands in row 1, column 1.
            for (i = 0; i < nCount; i++) {
                string sKey = vData[i];
                string sText;
                // The percentage is relative to the largest value, not the total. Example: 30 with
                // a maximum of 120 gives 0.25, shown as "25%". The "00%" format pads to two
                // digits, so 0.05 shows "05%".
                if (chkLabelPercent.Checked) {
                    sText = (vData1[i]/vData1.Max()).ToString("00%");
                }
                else {
                    sText = vData1[i].ToString();
                }
                pen = new Pen(vData2[i], 1);
                brush = new SolidBrush(vData2[i]);
                py1 = i/nLinePerRow;
                nCol = i%nLinePerRow;
                // Only the last row is shifted right by half the width of its empty cells, which
                // centres it. Example: 4 per row and 6 items gives (5%4)+1=2 items in the last
                // row, so the shift is (4-2)*(W+px1)/2, one full cell step.
                if ((py1 + 1) == py) {
                    px = px0 + nCol*(W + px1) + (Math.Min(nLinePerRow, nCount) - ((nCount - 1)%nLinePerRow + 1))*(W + px1)/2;
                }
                else {
                    px = px0 + nCol*(W + px1);
                }
                // The side scales with the square root of the ratio, so the filled area is
                // proportional to the value. Example: W=100 and a value at a quarter of the
                // maximum give w=50, an area of 2500 against 10000.
                int w = (int) (W*Math.Sqrt(vData1[i]/vData1.Max()));

                // Position 0: key and value stacked above the square. Each row's vertical stride
                // is W+py2 plus one label band, and the square sits below its own row's band.
                if (cmbLabelPosition.SelectedIndex == 0) {
                    //headtail
                    rect = new Rectangle(px, py0 + py1*(W + py2) + (py1 + 1)*((int) (2.4*TextH) + gap1), W, W);
                    spriteG.DrawRectangle(pen, rect);
                    // The inner square is offset by (W-w)/2 on both axes so that it shares the
                    // outline's centre. Example: W=100 and w=50 give an inset of 25.
                    rect = new Rectangle(px + (W - w)/2, py0 + py1*(W + py2) + (py1 + 1)*((int) (2.4*TextH) + gap1) + (W - w)/2, w, w);
                    spriteG.FillRectangle(brush, rect);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sKey);
                    vPoint = new PointF(px + W/2 - size.Width/2, (py0 + py1*(W + py2) + py1*((int) (2.4*TextH) + gap1)));
                    spriteG.DrawString(sKey, txtLabelFont.Font,
                        new SolidBrush(clrLabelFont.Color), vPoint);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sText);
                    // The value line starts 1.4*TextH below the key line, which gives the band its
                    // 2.4*TextH height.
                    vPoint = new PointF(px + W/2 - size.Width/2, (py0 + py1*(W + py2) + py1*((int) (2.4*TextH) + gap1) + (int) (1.4*TextH)));
                    spriteG.DrawString(sText, txtLabelFont.Font,
                        new SolidBrush(clrLabelFont.Color), vPoint);
                }
                else if (cmbLabelPosition.SelectedIndex == 1) {
                    //headside
                    rect = new Rectangle(px, py0 + py1*(W + py2) + (py1 + 1)*((int) TextH + gap1), W, W);
                    spriteG.DrawRectangle(pen, rect);
                    rect = new Rectangle(px + (W - w)/2, py0 + py1*(W + py2) + (py1 + 1)*((int) TextH + gap1) + (W - w)/2, w, w);
                    spriteG.FillRectangle(brush, rect);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sKey);
                    vPoint = new PointF(px + W/2 - size.Width/2, (py0 + py1*(W + py2) + py1*((int) TextH + gap1)));
                    spriteG.DrawString(sKey, txtLabelFont.Font,
                        new SolidBrush(clrLabelFont.Color), vPoint);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sText);
                    // The value's top is set half a text line above the square's middle, so the
                    // text is centred vertically on the square.
                    vPoint = new PointF(px + W/2 - size.Width/2, py0 + py1*(W + py2) + (py1 + 1)*((int) TextH + gap1) + W/2 - (int) (TextH/2.0));
                    path = GetStringPath(sText, dpiY, vPoint, txtLabelFont.Font, drawFormat);
                    // The text path is stroked with the item-coloured 1-pixel pen and then filled
                    // with the label colour. This outlines the label in the cell's colour so it
                    // stays visible over the fill.
                    spriteG.DrawPath(pen, path);
                    spriteG.FillPath(new SolidBrush(clrLabelFont.Color), path);
                }
                else if (cmbLabelPosition.SelectedIndex == 2) {
                    //standedge
                    rect = new Rectangle(px, py0 + py1*(W + py2), W, W);
                    spriteG.DrawRectangle(pen, rect);
                    rect = new Rectangle(px + (W - w)/2, py0 + py1*(W + py2) + (W - w)/2, w, w);
                    spriteG.FillRectangle(brush, rect);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sKey);
                    // The key's top is 1.2 text heights above the square's centre and the value's
                    // top is 0.2 heights below it. The two lines sit on either side of the centre
                    // with a small gap between them.
                    vPoint = new PointF(px + W/2 - size.Width/2, (py0 + py1*(W + py2) + W/2 - (int) (size.Height*1.2)));
                    path = GetStringPath(sKey, dpiY, vPoint, txtLabelFont.Font, drawFormat);
                    spriteG.DrawPath(pen, path);
                    spriteG.FillPath(new SolidBrush(clrLabelFont.Color), path);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sText);
                    vPoint = new PointF(px + W/2 - size.Width/2, (py0 + py1*(W + py2) + W/2 + (int) (size.Height*0.2)));
                    path = GetStringPath(sText, dpiY, vPoint, txtLabelFont.Font, drawFormat);
                    spriteG.DrawPath(pen, path);
                    spriteG.FillPath(new SolidBrush(clrLabelFont.Color), path);
                }
                else if (cmbLabelPosition.SelectedIndex == 3) {
                    //sideheat
                    rect = new Rectangle(px, py0 + py1*(W + py2 + (int) TextH + gap1), W, W);
                    spriteG.DrawRectangle(pen, rect);
                    rect = new Rectangle(px + (W - w)/2, py0 + py1*(W + py2 + (int) TextH + gap1) + (W - w)/2, w, w);
                    spriteG.FillRectangle(brush, rect);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sKey);
                    // The key is placed gap1 below the square's bottom edge, at W+gap1 from the
                    // row block's top.
                    vPoint = new PointF(px + W/2 - size.Width/2, (py0 + py1*(W + py2) + py1*((int) TextH + gap1) + W + gap1));
                    spriteG.DrawString(sKey, txtLabelFont.Font,
                        new SolidBrush(clrLabelFont.Color), vPoint);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sText);
                    // The value is drawn as plain text centred vertically inside the square.
                    // Unlike positions 1 and 2, it has no coloured outline.
                    vPoint = new PointF(px + W/2 - size.Width/2, (py0 + py1*(W + py2) + py1*((int) TextH + gap1) + W/2 - (int) (TextH/2.0)));
                    spriteG.DrawString(sText, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), vPoint);
                }
                else if (cmbLabelPosition.SelectedIndex == 4) {
                    //sidebody
                    rect = new Rectangle(px, py0 + py1*(W + py2 + (int) (2.4*TextH) + gap1), W, W);
                    spriteG.DrawRectangle(pen, rect);
                    rect = new Rectangle(px + (W - w)/2, py0 + py1*(W + py2 + (int) (2.4*TextH) + gap1) + (W - w)/2, w, w);
                    spriteG.FillRectangle(brush, rect);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sKey);
                    vPoint = new PointF(px + W/2 - size.Width/2, (py0 + py1*(W + py2) + py1*((int) (2.4*TextH) + gap1) + W + gap1));
                    spriteG.DrawString(sKey, txtLabelFont.Font,
                        new SolidBrush(clrLabelFont.Color), vPoint);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sText);
                    // The value sits 1.4*TextH below the key, both under the square.
                    vPoint = new PointF(px + W/2 - size.Width/2, (py0 + py1*(W + py2) + py1*((int) (2.4*TextH) + gap1) + W + gap1 + (int) (1.4*TextH)));
                    spriteG.DrawString(sText, txtLabelFont.Font,
                        new SolidBrush(clrLabelFont.Color), vPoint);
                }
            }
            //绘图
            font = new Font("宋体", (float) (ChartW/15));
            // When blReg is false, text at alpha 120 of 255 is drawn from the left margin. It is
            // vertically centred on py0+W, the first row's square bottom in positions 2 and 3.
            if (blReg == false) {
                SizeF size1 = spriteG.MeasureString("本图由不凡统计图作成", font);
                spriteG.DrawString("本图由不凡统计图制作", font,
                    new SolidBrush(Color.FromArgb(120, Color.Black)), new PointF(px0, py0 + W - size1.Height/2));
            } //注册信息
            // Assigning the bitmap displays the finished chart, and picChart keeps the reference.
            picChart.Image = spriteImg;

#endregion
        }

        #endregion

        #region 10202 绘图

        /// <summary>
        /// Builds the same chart as drawchart010201 with the same layout, labels and overlay. The
        /// only difference is that each filled square is pinned to the bottom-left corner of its
        /// outline instead of centred.
        /// </summary>
        private void drawchart010202() {
            //以下是图形相关处理

            int i, nLine, mtop, mleft;
            int py0 = 0;
            int W; // 一个图形的宽度
            int ChartW; // 图片统计图部分的宽度
            int H; // 图片统计图部分的高度
            int px0 = 0;
            int nCount, nLinePerRow, py, py1, nCol, px, py2, px1;
            int titleTop = 0;
            int loffset = 0;
            int gap;
            int gap1 = 0;
            float TextH;
            mtop = Convert.ToInt32(txtTopMargin.Text);
            mleft = Convert.ToInt32(txtLeftMargin.Text);
            px0 = mleft;
            W = Convert.ToInt32(((TextEdit) tabNavigationPage1.Controls.Find("TextA4", true)[0]).Text);
            nLinePerRow = Convert.ToInt32(((TextEdit) tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            py2 = Convert.ToInt32(((TextEdit) tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text);
            px1 = Convert.ToInt32(((TextEdit) tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
            Color titleColor = clrFontTitle.Color;
            gap = Convert.ToInt32(txtTitleSpace.Text);
            gap1 = Convert.ToInt32(txtLabelSpace.Text);
            Graphics graphicsV = CreateGraphics();
            SizeF size = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            TextH = size.Height;
            var vData = new string[gridView1.RowCount];
            var vData1 = new float[gridView1.RowCount];
            var vData2 = new Color[gridView1.RowCount];
            nLine = 0;
            for (i = 0; i < gridView1.RowCount; i++) {
                if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(i, "gridColumn0").ToString())) {
                    vData[nLine] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
                    vData1[nLine] = Convert.ToSingle(gridView1.GetRowCellValue(i, "gridColumn1"));
                    vData2[nLine] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2")));
                    nLine++;
                }
            }
            nCount = nLine;
            if (nCount >= nLinePerRow) {
                // Row count is a ceiling division. Example: 9 items at 4 per row give (8/4)+1=3
                // rows.
                py = (nCount - 1)/nLinePerRow + 1;
                ChartW = nLinePerRow*(W + px1) - px1;
                H = py*(W + py2) - py2;
            } else {
                py = 1;
                ChartW = nCount*(W + px1) - px1;
                H = W;
            }
            if (cmbLabelPosition.SelectedIndex == 0 || cmbLabelPosition.SelectedIndex == 4) {
                // Label band heights follow the same per-position rule as the first method: two
                // lines for 0 and 4, one for 1 and 3, none for 2.
                H += py*((int) (2.4*TextH) + gap1);
            } else if (cmbLabelPosition.SelectedIndex == 1 || cmbLabelPosition.SelectedIndex == 3) {
                H += py*((int) TextH + gap1);
            } //设置标签相关参数
            string sTitle = txtTitle.Text;
            SizeF TitleSize = graphicsV.MeasureString(sTitle, txtTitleFont.Font);
            if (chkTitleVisible.Checked) {
                // py0 becomes the grid top, shifted down only when the title is shown above the
                // grid (positions 0–2).
                py0 = (cmbTitlePosition.SelectedIndex < 3 ? (mtop + gap + (int) TitleSize.Height) : mtop);
                titleTop = (cmbTitlePosition.SelectedIndex < 3 ? mtop : (mtop + H + gap));
                switch (cmbTitlePosition.SelectedIndex%3) {
                    case 0:
                        loffset = px0;
                        break;
                    case 1:
                        loffset = px0 + (ChartW - (int) TitleSize.Width)/2;
                        break;
                    case 2:
                        loffset = px0 + (ChartW - (int) TitleSize.Width);
                        break;
                }
                picChart.Width = 2*mleft + ChartW;
                picChart.Height = 2*mtop + H + (int) TitleSize.Height + gap;
            }
            else {
                py0 = mtop;
                picChart.Width = 2*mleft + ChartW;
                picChart.Height = 2*mtop + H;
            }

#region 画图
            var spriteImg = new Bitmap(picChart.ClientSize.Width, picChart.ClientSize.Height);
            Graphics spriteG = Graphics.FromImage(spriteImg);
            spriteG.Clear(clrBack.Color);
            spriteG.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rect;
            PointF vPoint;
            Pen pen;
            SolidBrush brush;
            GraphicsPath path;
            StringFormat drawFormat;
            float dpiY;
            Font font;
            if (chkTitleVisible.Checked) {
                var rectangle = new RectangleF((float) loffset, (float) titleTop, TitleSize.Width, TitleSize.Height);
                spriteG.DrawString(sTitle, txtTitleFont.Font, new SolidBrush(titleColor), rectangle);
            }
            //绘制标题
            drawFormat = StringFormat.GenericTypographic;
            dpiY = spriteG.DpiY;
            for (i = 0; i < nCount; i++) {
                string sKey = vData[i];
                string sText;
                if (chkLabelPercent.Checked) {
                    sText = (vData1[i]/vData1.Max()).ToString("00%");
                }
                else {
                    sText = vData1[i].ToString();
                }
                pen = new Pen(vData2[i], 1);
                brush = new SolidBrush(vData2[i]);
                py1 = i/nLinePerRow;
                nCol = i%nLinePerRow;
                if ((py1 + 1) == py) {
                    // Same last-row centring as before. Example: 7 items at 3 per row leave 1 in
                    // the last row, which shifts right by a full cell step.
                    px = px0 + nCol*(W + px1) + (Math.Min(nLinePerRow, nCount) - ((nCount - 1)%nLinePerRow + 1))*(W + px1)/2;
                }
                else {
                    px = px0 + nCol*(W + px1);
                }
                // Area is proportional to the value, as in the first method. Example: a ratio of
                // 0.49 with W=100 gives w=70.
                int w = (int) (W*Math.Sqrt(vData1[i]/vData1.Max()));

                if (cmbLabelPosition.SelectedIndex == 0) {
                    //headtail
                    rect = new Rectangle(px, py0 + py1*(W + py2) + (py1 + 1)*((int) (2.4*TextH) + gap1), W, W);
                    spriteG.DrawRectangle(pen, rect);
                    // The fill keeps the outline's left x and is pushed down by W-w, so it grows
                    // up and to the right from the bottom-left corner. Example: W=100 and w=50 put
                    // the fill's top 50 pixels below the outline's top.
                    rect = new Rectangle(px, py0 + py1*(W + py2) + (py1 + 1)*((int) (2.4*TextH) + gap1) + (W - w), w, w);
                    spriteG.FillRectangle(brush, rect);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sKey);
                    vPoint = new PointF(px + W/2 - size.Width/2, (py0 + py1*(W + py2) + py1*((int) (2.4*TextH) + gap1)));
                    spriteG.DrawString(sKey, txtLabelFont.Font,
                        new SolidBrush(clrLabelFont.Color), vPoint);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sText);
                    vPoint = new PointF(px + W/2 - size.Width/2, (py0 + py1*(W + py2) + py1*((int) (2.4*TextH) + gap1) + (int) (1.4*TextH)));
                    spriteG.DrawString(sText, txtLabelFont.Font,
                        new SolidBrush(clrLabelFont.Color), vPoint);
                }
                else if (cmbLabelPosition.SelectedIndex == 1) {
                    //headside
                    rect = new Rectangle(px, py0 + py1*(W + py2) + (py1 + 1)*((int) TextH + gap1), W, W);
                    spriteG.DrawRectangle(pen, rect);
                    // Same bottom-left anchoring within the position 1 layout, where the square
                    // sits below a one-line band.
                    rect = new Rectangle(px, py0 + py1*(W + py2) + (py1 + 1)*((int) TextH + gap1) + (W - w), w, w);
                    spriteG.FillRectangle(brush, rect);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sKey);
                    vPoint = new PointF(px + W/2 - size.Width/2, (py0 + py1*(W + py2) + py1*((int) TextH + gap1)));
                    spriteG.DrawString(sKey, txtLabelFont.Font,
                        new SolidBrush(clrLabelFont.Color), vPoint);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sText);
                    // The value text is still centred on the full outline, not on the anchored
                    // fill, so small fills may not sit under the text.
                    vPoint = new PointF(px + W/2 - size.Width/2, py0 + py1*(W + py2) + (py1 + 1)*((int) TextH + gap1) + W/2 - (int) (TextH/2.0));
                    path = GetStringPath(sText, dpiY, vPoint, txtLabelFont.Font, drawFormat);
                    spriteG.DrawPath(pen, path);
                    spriteG.FillPath(new SolidBrush(clrLabelFont.Color), path);
                }
                else if (cmbLabelPosition.SelectedIndex == 2) {
                    //standedge
                    rect = new Rectangle(px, py0 + py1*(W + py2), W, W);
                    spriteG.DrawRectangle(pen, rect);
                    // In position 2 both labels straddle the outline's centre while the fill hugs
                    // the bottom-left corner.
                    rect = new Rectangle(px, py0 + py1*(W + py2) + (W - w), w, w);
                    spriteG.FillRectangle(brush, rect);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sKey);
                    vPoint = new PointF(px + W/2 - size.Width/2, (py0 + py1*(W + py2) + W/2 - (int) (size.Height*1.2)));
                    path = GetStringPath(sKey, dpiY, vPoint, txtLabelFont.Font, drawFormat);
                    spriteG.DrawPath(pen, path);
                    spriteG.FillPath(new SolidBrush(clrLabelFont.Color), path);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sText);
                    vPoint = new PointF(px + W/2 - size.Width/2, (py0 + py1*(W + py2) + W/2 + (int) (size.Height*0.2)));
                    path = GetStringPath(sText, dpiY, vPoint, txtLabelFont.Font, drawFormat);
                    spriteG.DrawPath(pen, path);
                    spriteG.FillPath(new SolidBrush(clrLabelFont.Color), path);
                }
                else if (cmbLabelPosition.SelectedIndex == 3) {
                    //sideheat
                    rect = new Rectangle(px, py0 + py1*(W + py2 + (int) TextH + gap1), W, W);
                    spriteG.DrawRectangle(pen, rect);
                    // The position 3 stride is unchanged, and only the fill's offset within the
                    // outline differs.
                    rect = new Rectangle(px, py0 + py1*(W + py2 + (int) TextH + gap1) + (W - w), w, w);
                    spriteG.FillRectangle(brush, rect);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sKey);
                    vPoint = new PointF(px + W/2 - size.Width/2, (py0 + py1*(W + py2) + py1*((int) TextH + gap1) + W + gap1));
                    spriteG.DrawString(sKey, txtLabelFont.Font,
                        new SolidBrush(clrLabelFont.Color), vPoint);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sText);
                    vPoint = new PointF(px + W/2 - size.Width/2, (py0 + py1*(W + py2) + py1*((int) TextH + gap1) + W/2 - (int) (TextH/2.0)));
                    spriteG.DrawString(sText, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), vPoint);
                }
                else if (cmbLabelPosition.SelectedIndex == 4) {
                    //sidebody
                    rect = new Rectangle(px, py0 + py1*(W + py2 + (int) (2.4*TextH) + gap1), W, W);
                    spriteG.DrawRectangle(pen, rect);
                    // Position 4 follows the same pattern: a full band below each square and the
                    // fill in the corner.
                    rect = new Rectangle(px, py0 + py1*(W + py2 + (int) (2.4*TextH) + gap1) + (W - w), w, w);
                    spriteG.FillRectangle(brush, rect);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sKey);
                    vPoint = new PointF(px + W/2 - size.Width/2, (py0 + py1*(W + py2) + py1*((int) (2.4*TextH) + gap1) + W + gap1));
                    spriteG.DrawString(sKey, txtLabelFont.Font,
                        new SolidBrush(clrLabelFont.Color), vPoint);
                    size = GetTextBounds(txtLabelFont.Font, drawFormat, sText);
                    vPoint = new PointF(px + W/2 - size.Width/2, (py0 + py1*(W + py2) + py1*((int) (2.4*TextH) + gap1) + W + gap1 + (int) (1.4*TextH)));
                    spriteG.DrawString(sText, txtLabelFont.Font,
                        new SolidBrush(clrLabelFont.Color), vPoint);
                }
            }

            //绘图
            font = new Font("宋体", (float) (ChartW/15));
            if (blReg == false) {
                SizeF size1 = spriteG.MeasureString("本图由不凡统计图作成", font);
                // The overlay matches the first method: the same scaled font, alpha and position.
                spriteG.DrawString("本图由不凡统计图制作", font,
                    new SolidBrush(Color.FromArgb(120, Color.Black)), new PointF(px0, py0 + W - size1.Height/2));
            } //注册信息

            // The finished bitmap replaces whatever image picChart showed before.
            picChart.Image = spriteImg;

#endregion
        }

        #endregion
    }
}
