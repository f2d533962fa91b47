/*
 * Draws a triangle chart into a new bitmap and shows it in picChart. It reads layout numbers from
 * the form's text fields and compacts the grid rows that have a category name into parallel
 * arrays. From these it works out the rows, columns and total size, including the label bands and
 * an optional title, and resizes the picture box to fit. Each category is then drawn as an
 * outlined triangle of side w, holding a filled triangle whose area is scaled by its value against
 * the largest value. Labels are placed according to cmbLabelPosition. The method also relies on
 * the form's GetTextBounds and GetStringPath helpers and on the blReg flag.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Base;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace Chart
{
    /// <summary>
    /// frmMain 窗体
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// 画图表（三角形）
        /// </summary>
        private void drawchart010302()
        {
            #region 变量声明
            // k and l are the row and column of the current item, m is its left x, q is the item
            // count, and y is the row count. s and t are the drawing width and height, and r is
            // the y where the triangle area starts.
            int e, i, j, k, l, m = 0, n = 0;
            int q, r = 0, s, t, u = 0, w, x, y, ac, ad, ag, ah = 0;
            int top, left, x1;
            #endregion
            // Convert.ToInt32 throws FormatException on non-numeric text, so every numeric field
            // read here must hold an integer.
            top = Convert.ToInt32(txtTopMargin.Text);
            left = Convert.ToInt32(txtLeftMargin.Text);
            x1 = left;

            // In the code below, w is used as the triangle side and x as the number of triangles
            // per row. x must be positive: with zero, q >= x is always true and the row division
            // throws DivideByZeroException.
            w = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA4", true)[0]).Text);
            x = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            // ac is added between rows and ad between columns, so ac is the vertical gap and ad
            // the horizontal gap.
            ac = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text);
            ad = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);

            #region // 取得标题颜色
            float fontsize;
            Color colortitle = this.clrFontTitle.Color;
            #endregion
            #region // 取得标题、类别名字字号
            // ag separates the title from the triangle area, and ah pads each label band.
            ag = Convert.ToInt32(txtTitleSpace.Text);
            ah = Convert.ToInt32(txtLabelSpace.Text);
            Graphics g = this.CreateGraphics();
            // The height of a fixed sample string in the label font is the unit for every label
            // band below; a band of 2.4 * fontsize holds two text lines.
            SizeF wordsize = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            fontsize = wordsize.Height;
            #endregion
            #region 数据整理
            // The arrays are sized to the full row count, but only the first q entries are filled;
            // rows with an empty first cell are skipped, so the later entries keep their defaults.
            string[] categoryname = new string[gridView1.RowCount];
            float[] datavalue = new float[gridView1.RowCount];
            Color[] colority = new Color[gridView1.RowCount];
            j = 0;
            for (i = 0; i < gridView1.RowCount; i++)
            {
                // Only rows with a category name are copied, and j counts them so that the kept
                // entries stay contiguous.
                if (!string.IsNullOrEmpty(this.gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {
                    categoryname[j] = Convert.ToString(this.gridView1.GetRowCellValue(i, "gridColumn0"));
                    datavalue[j] = Convert.ToSingle(this.gridView1.GetRowCellValue(i, "gridColumn1"));
                    // The third column is read as an HTML colour string through
                    // ColorTranslator.FromHtml.
                    colority[j] = ColorTranslator.FromHtml(Convert.ToString(this.gridView1.GetRowCellValue(i, "gridColumn2")));
                    j = j + 1;
                }
            }
            q = j;

            // With at least one full row, the grid is x columns wide and has as many rows as
            // needed; otherwise a single row of q triangles is drawn.
            if (q >= x)
            {
                // This is the ceiling of q / x in integer arithmetic. For q = 7 and x = 3, (6 / 3)
                // + 1 gives 3 rows.
                y = ((q - 1) / x) + 1;
                // Width is x triangles plus x - 1 gaps. For w = 100 and ad = 10, 3 * 110 - 10
                // gives 320.
                s = x * (w + ad) - ad;
                // Triangle height is w * sqrt(3) / 2, truncated. For w = 100 that is 86, so with
                // ac = 20 the height is 3 * (86 + 20) - 20 = 298.
                t = y * ((int)(w * (Math.Sqrt(3) / 2)) + ac) - ac;
            }
            else
            {
                y = 1;
                // If q is 0, s becomes -ad and the loop below draws nothing.
                s = q * (w + ad) - ad;
                t = (int)(w * (Math.Sqrt(3) / 2));
            }
            // Positions 0 and 4 reserve a two-line band per row, and positions 1 and 3 a one-line
            // band. Position 2 adds nothing because its labels are drawn inside the triangles.
            if (cmbLabelPosition.SelectedIndex == 0 || cmbLabelPosition.SelectedIndex == 4)
            {
                t = t + y * ((int)(2.4 * fontsize) + ah);
            }
            else if (cmbLabelPosition.SelectedIndex == 1 || cmbLabelPosition.SelectedIndex == 3)
            {
                t = t + y * ((int)fontsize + ah);
            }
            #endregion

            string tit = txtTitle.Text;
            SizeF z0 = g.MeasureString(tit, txtTitleFont.Font);

            if (chkTitleVisible.Checked == true)
            {
                // Title positions 0 to 2 put the title above the triangles, so r moves down by the
                // title height plus ag. Positions 3 to 5 put it below, at top + t + ag.
                r = cmbTitlePosition.SelectedIndex < 3 ? top + ag + (int)z0.Height : top;
                u = cmbTitlePosition.SelectedIndex < 3 ? top : top + t + ag;
                // SelectedIndex % 3 picks the alignment: 0 is left, 1 is centred on width s, and 2
                // is right-aligned.
                switch (cmbTitlePosition.SelectedIndex % 3)
                {
                    case 0:
                        n = x1;
                        break;
                    case 1:
                        n = x1 + (s - (int)z0.Width) / 2;
                        break;
                    case 2:
                        n = x1 + (s - (int)z0.Width);
                        break;
                }
                // The box gets equal margins on both sides; its height also makes room for the
                // title and the gap ag.
                picChart.Width = 2 * left + s;
                picChart.Height = 2 * top + t + (int)z0.Height + ag;
            }
            else
            {
                // Without a title, the triangle area starts at the top margin.
                r = top;
                picChart.Width = 2 * left + s;
                picChart.Height = 2 * top + t;
            }

            // The bitmap takes the picture box's client size after the resize above, so all
            // drawing goes onto this off-screen image.
            Bitmap olmp = new Bitmap(picChart.ClientSize.Width, picChart.ClientSize.Height);
            Graphics g1 = Graphics.FromImage(olmp);
            g1.Clear(this.clrBack.Color);
            g1.SmoothingMode = SmoothingMode.AntiAlias;

            PointF point;
            Pen pen;
            SolidBrush brush;
            if (chkTitleVisible.Checked == true)
            {
                RectangleF Rectangle2 = new RectangleF(n, u, z0.Width, z0.Height);
                g1.DrawString(tit, txtTitleFont.Font, new SolidBrush(colortitle), Rectangle2);
            }
            GraphicsPath graphicsPath;
            StringFormat stringFormat = StringFormat.GenericTypographic;
            float dpiY = g1.DpiY;
            // Each item's geometry is computed from r, its row k and the band size of the chosen
            // label position, which must match the t reserved above.
            for (e = 0; e < q; e++)
            {
                string item = categoryname[e];
                string label;
                if (chkLabelPercent.Checked == true)
                {
                    // The format "00%" multiplies by 100, so a value of 45 against a maximum of 90
                    // gives "50%", and 5 against 100 gives "05%".
                    label = ((datavalue[e] / datavalue.Max())).ToString("00%");
                }
                else
                {
                    label = datavalue[e].ToString();
                }
                pen = new Pen(colority[e], 1);
                brush = new SolidBrush(colority[e]);
                // Items fill rows left to right; with x = 3, item 4 is in row 1, column 1.
                k = e / x;  //行号
                l = e % x; //列号
                // The last row is centred when it is short, by shifting it half the width of its
                // missing slots. For q = 7 and x = 3 the last row holds (6 % 3) + 1 = 1 item, so
                // the shift is (3 - 1) * 110 / 2 = 110.
                if (k + 1 == y && q >= x)
                {
                    m = x1 + l * (w + ad) + (x - ((q - 1) % x + 1)) * (w + ad) / 2;
                }
                else
                {
                    m = x1 + l * (w + ad);
                }
                // The filled side is w times the square root of the value ratio, so its area is
                // proportional to the value. A value of a quarter of the maximum gives h = w / 2.
                int h = (int)(w * Math.Sqrt(datavalue[e] / datavalue.Max()));
                // The label band sits above each triangle, so the triangle top for row k is offset
                // by (k + 1) bands and the band itself starts after k bands.
                if (cmbLabelPosition.SelectedIndex == 0)//地平线显示，三角反色
                {
                    GraphicsPath daosan1 = new GraphicsPath();
                    GraphicsPath daosan2 = new GraphicsPath();
                    PointF[] newTran1 = new PointF[4];
                    // The outline repeats its first point so that AddLines closes the triangle,
                    // since DrawPath does not close an open figure.
                    newTran1[0] = new PointF(m + w, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + (k + 1) * (2.4 * fontsize + ah) + w * (Math.Sqrt(3) / 2)));
                    newTran1[1] = new PointF(m, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + (k + 1) * (2.4 * fontsize + ah) + w * (Math.Sqrt(3) / 2)));
                    newTran1[2] = new PointF((m + w / 2), (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + (k + 1) * (2.4 * fontsize + ah)));
                    newTran1[3] = new PointF((m + w), (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + (k + 1) * (2.4 * fontsize + ah) + w * (Math.Sqrt(3) / 2)));
                    daosan1.AddLines(newTran1);
                    g1.DrawPath(pen, daosan1);

                    PointF[] newTran2 = new PointF[3];
                    // The filled triangle shares the outline's baseline and left corner, and its
                    // apex is (w - h) * sqrt(3) / 2 below the outline's apex, so it grows from the
                    // bottom-left corner.
                    newTran2[0] = new PointF(m + h, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + (k + 1) * (2.4 * fontsize + ah) + w * Math.Sqrt(3) / 2));
                    newTran2[1] = new PointF(m, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + (k + 1) * (2.4 * fontsize + ah) + w * Math.Sqrt(3) / 2));
                    newTran2[2] = new PointF(m + h / 2, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + (k + 1) * (2.4 * fontsize + ah) + ((w - h) * Math.Sqrt(3) / 2)));
                    daosan2.AddLines(newTran2);
                    g1.FillPath(brush, daosan2);

                    SizeF textSize = GetTextBounds(txtLabelFont.Font, stringFormat, item);
                    // The category name is centred on the triangle at the top of its band, and the
                    // value is drawn 1.4 * fontsize lower.
                    point = new PointF(m + w / 2 - textSize.Width / 2, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (2.4 * fontsize + ah)));
                    g1.DrawString(item, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), point);
                    SizeF textSize1 = GetTextBounds(txtLabelFont.Font, stringFormat, label);
                    point = new PointF(m + w / 2 - textSize1.Width / 2, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (2.4 * fontsize + ah) + 1.4 * fontsize));
                    g1.DrawString(label, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), point);
                }
                else if (cmbLabelPosition.SelectedIndex == 1)//地平线显示之二，三角正色
                {
                    GraphicsPath daosan1 = new GraphicsPath();
                    GraphicsPath daosan2 = new GraphicsPath();
                    PointF[] newTran1 = new PointF[4];
                    // Same layout as position 0, but with a one-line band above each triangle that
                    // holds only the category name.
                    newTran1[0] = new PointF(m + w, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + (k + 1) * (fontsize + ah) + w * (Math.Sqrt(3) / 2)));
                    newTran1[1] = new PointF(m, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + (k + 1) * (fontsize + ah) + w * (Math.Sqrt(3) / 2)));
                    newTran1[2] = new PointF((m + w / 2), (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + (k + 1) * (fontsize + ah)));
                    newTran1[3] = new PointF((m + w), (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + (k + 1) * (fontsize + ah) + w * (Math.Sqrt(3) / 2)));
                    daosan1.AddLines(newTran1);
                    g1.DrawPath(pen, daosan1);
                    PointF[] newTran2 = new PointF[3];
                    newTran2[0] = new PointF(m + h, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + (k + 1) * (fontsize + ah) + w * Math.Sqrt(3) / 2));
                    newTran2[1] = new PointF(m, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + (k + 1) * (fontsize + ah) + w * Math.Sqrt(3) / 2));
                    newTran2[2] = new PointF(m + h / 2, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + (k + 1) * (fontsize + ah) + ((w - h) * Math.Sqrt(3) / 2)));
                    daosan2.AddLines(newTran2);
                    g1.FillPath(brush, daosan2);
                    SizeF textSize = GetTextBounds(txtLabelFont.Font, stringFormat, item);
                    point = new PointF(m + w / 2 - textSize.Width / 2, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (fontsize + ah)));
                    g1.DrawString(item, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), point);
                    SizeF textSize1 = GetTextBounds(txtLabelFont.Font, stringFormat, label);
                    // The value is placed inside the triangle, about half a side below its apex
                    // and shifted up by half a line.
                    point = new PointF(m + w / 2 - textSize1.Width / 2, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + (k + 1) * (fontsize + ah) + w / 2 - fontsize / 2));
                    // The value is turned into a path so it can be outlined with the category
                    // colour pen and filled with the label colour.
                    graphicsPath = GetStringPath(label, dpiY, point, txtLabelFont.Font, stringFormat);
                    g1.DrawPath(pen, graphicsPath);
                    g1.FillPath(new SolidBrush(clrLabelFont.Color), graphicsPath);
                }
                else if (cmbLabelPosition.SelectedIndex == 2)//地平线隐藏之一，三角正色
                {
                    GraphicsPath daosan1 = new GraphicsPath();
                    GraphicsPath daosan2 = new GraphicsPath();
                    PointF[] newTran1 = new PointF[4];
                    // With no band, the rows follow each other with only the gap ac.
                    newTran1[0] = new PointF(m + w, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + w * (Math.Sqrt(3) / 2)));
                    newTran1[1] = new PointF(m, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + w * (Math.Sqrt(3) / 2)));
                    newTran1[2] = new PointF((m + w / 2), (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac)));
                    newTran1[3] = new PointF((m + w), (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + w * (Math.Sqrt(3) / 2)));
                    daosan1.AddLines(newTran1);
                    g1.DrawPath(pen, daosan1);
                    PointF[] newTran2 = new PointF[3];
                    newTran2[0] = new PointF(m + h, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + w * Math.Sqrt(3) / 2));
                    newTran2[1] = new PointF(m, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + w * Math.Sqrt(3) / 2));
                    newTran2[2] = new PointF(m + h / 2, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + ((w - h) * Math.Sqrt(3) / 2)));
                    daosan2.AddLines(newTran2);
                    g1.FillPath(brush, daosan2);
                    SizeF textSize = GetTextBounds(txtLabelFont.Font, stringFormat, item);
                    // The name is drawn as a path above the triangle's mid-height, moved up by 1.2
                    // text heights.
                    point = new PointF(m + w / 2 - textSize.Width / 2, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + w / 2 - textSize.Height * 1.2));
                    graphicsPath = GetStringPath(item, dpiY, point, txtLabelFont.Font, stringFormat);
                    g1.DrawPath(pen, graphicsPath);
                    g1.FillPath(new SolidBrush(clrLabelFont.Color), graphicsPath);
                    SizeF textSize1 = GetTextBounds(txtLabelFont.Font, stringFormat, label);
                    // The value goes just below the mid-height line, 0.2 of a text height down.
                    point = new PointF(m + w / 2 - textSize1.Width / 2, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + w / 2 + textSize1.Height * 0.2));
                    graphicsPath = GetStringPath(label, dpiY, point, txtLabelFont.Font, stringFormat);
                    g1.DrawPath(pen, graphicsPath);
                    g1.FillPath(new SolidBrush(clrLabelFont.Color), graphicsPath);
                }
                else if (cmbLabelPosition.SelectedIndex == 3)//地平线隐藏之二，三角反色
                {
                    GraphicsPath daosan1 = new GraphicsPath();
                    GraphicsPath daosan2 = new GraphicsPath();
                    PointF[] newTran1 = new PointF[4];
                    // The one-line band now lies below each triangle, so row k only adds k bands
                    // before its apex.
                    newTran1[0] = new PointF(m + w, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (fontsize + ah) + w * (Math.Sqrt(3) / 2)));
                    newTran1[1] = new PointF(m, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (fontsize + ah) + w * (Math.Sqrt(3) / 2)));
                    newTran1[2] = new PointF((m + w / 2), (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (fontsize + ah)));
                    newTran1[3] = new PointF((m + w), (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * ((int)fontsize + ah) + w * (Math.Sqrt(3) / 2)));
                    daosan1.AddLines(newTran1);
                    g1.DrawPath(pen, daosan1);
                    PointF[] newTran2 = new PointF[3];
                    newTran2[0] = new PointF(m + h, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (fontsize + ah) + w * Math.Sqrt(3) / 2));
                    newTran2[1] = new PointF(m, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (fontsize + ah) + w * Math.Sqrt(3) / 2));
                    newTran2[2] = new PointF(m + h / 2, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (fontsize + ah) + ((w - h) * Math.Sqrt(3) / 2)));
                    daosan2.AddLines(newTran2);
                    g1.FillPath(brush, daosan2);
                    SizeF textSize = GetTextBounds(txtLabelFont.Font, stringFormat, item);
                    // The category name is drawn below the baseline, ah lower.
                    point = new PointF(m + w / 2 - textSize.Width / 2, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (fontsize + ah) + w * (Math.Sqrt(3) / 2) + ah));
                    g1.DrawString(item, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), point);
                    SizeF textSize1 = GetTextBounds(txtLabelFont.Font, stringFormat, label);
                    // The value is drawn as plain text inside the triangle, at about half a side
                    // below its apex.
                    point = new PointF(m + w / 2 - textSize1.Width / 2, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (fontsize + ah) + w / 2 - (int)(fontsize / 2)));
                    g1.DrawString(label, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), point);
                }
                else if (cmbLabelPosition.SelectedIndex == 4)//地平线隐藏之三，三角反色
                {
                    GraphicsPath daosan1 = new GraphicsPath();
                    GraphicsPath daosan2 = new GraphicsPath();
                    PointF[] newTran1 = new PointF[4];
                    // Like position 3, but each band below the triangle is 2.4 * fontsize + ah
                    // tall so it can hold two lines.
                    newTran1[0] = new PointF(m + w, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (2.4 * fontsize + ah) + w * (Math.Sqrt(3) / 2)));
                    newTran1[1] = new PointF(m, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (2.4 * fontsize + ah) + w * (Math.Sqrt(3) / 2)));
                    newTran1[2] = new PointF((m + w / 2), (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (2.4 * fontsize + ah)));
                    newTran1[3] = new PointF((m + w), (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * ((int)(2.4 * fontsize) + ah) + w * (Math.Sqrt(3) / 2)));
                    daosan1.AddLines(newTran1);
                    g1.DrawPath(pen, daosan1);
                    PointF[] newTran2 = new PointF[3];
                    newTran2[0] = new PointF(m + h, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (2.4 * fontsize + ah) + w * Math.Sqrt(3) / 2));
                    newTran2[1] = new PointF(m, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (2.4 * fontsize + ah) + w * Math.Sqrt(3) / 2));
                    newTran2[2] = new PointF(m + h / 2, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (2.4 * fontsize + ah) + ((w - h) * Math.Sqrt(3) / 2)));
                    daosan2.AddLines(newTran2);
                    g1.FillPath(brush, daosan2);
                    SizeF textSize = GetTextBounds(txtLabelFont.Font, stringFormat, item);
                    point = new PointF(m + w / 2 - textSize.Width / 2, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (2.4 * fontsize + ah) + w * (Math.Sqrt(3) / 2) + ah));
                    g1.DrawString(item, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), point);
                    SizeF textSize1 = GetTextBounds(txtLabelFont.Font, stringFormat, label);
                    // The value sits 1.4 * fontsize under the category name, which starts ah below
                    // the baseline.
                    point = new PointF(m + w / 2 - textSize1.Width / 2, (int)(r + k * (w * (Math.Sqrt(3) / 2) + ac) + k * (2.4 * fontsize + ah) + w * (Math.Sqrt(3) / 2) + ah + 1.4 * fontsize));
                    g1.DrawString(label, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), point);
                }
            }
            // The watermark font size is s/15 in integer division, at least 1, so it scales with
            // the chart width.
            Font myfont = new Font("宋体", (float)Math.Max(1, s / 15));

            // 真正产生的统计图则移除以下水印
            if (!blReg)
            {
                SizeF textSize30 = g1.MeasureString("本图由不凡统计图作成", myfont);
                // The text is drawn from the left margin, with its vertical centre at r + w, using
                // semi-transparent black (alpha 100).
                g1.DrawString("本图由不凡统计图制作", myfont, new SolidBrush(Color.FromArgb(100, Color.Black)), new PointF(x1, r + w - textSize30.Height / 2));
            }

            // The finished bitmap replaces the picture box image; the resize above has already set
            // the box size.
            this.picChart.Image = olmp;
        }
    }
}
