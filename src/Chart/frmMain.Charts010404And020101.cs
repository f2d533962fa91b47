/*
 * Draws two picture charts onto bitmaps and shows each in picChart. drawchart010404 draws one ring
 * of radial ticks per grid row. Each ring colors a share of its ticks equal to the row's value
 * over the largest value, and cmbLabelPosition decides where the name and value labels go.
 * drawchart020101 splits a TYPE by TYPE2 grid of square cells among the rows in proportion to
 * their values and fills the cells column by column, then adds a legend and a title and shows a
 * cropped rectangle. Both read their settings from form controls and tabNavigationPage1 text
 * boxes, use only grid rows whose gridColumn0 is not empty, and draw watermark text when blReg is
 * false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Linq;
using System.Management;


using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTab;
using DevExpress.XtraBars.Navigation;

//图片转换
using DevExpress.XtraRichEdit.Export;
using System.Drawing.Drawing2D;
namespace Chart
{
    public partial class frmMain : Form
    {
        #region "不规则象形图1-4"
        //不规则象形图1-4
        private void drawchart010404()
        {
            int i;
            int itemsnum, xpoint;
            int Height, width;
            int itemTK, TEXTINTERVAL, Height1, scaleleft = 0;
            int label_space = 0, temp, LEFTBASE, scaleTopBase = 0;
            System.Drawing.Color ACTIVECOLOR;
            int AngleTK, ANGLE, UNITS1, Angle;
            float xpointgap, ypointgap;
            int scaleTK, anglecount, tm_i;
            int sub = 0, tm_x;
            int hm, labeltop;
            // Angle holds the top margin, not an angle; it offsets every vertical position and is
            // added twice to the picture height.
            Angle = System.Convert.ToInt32(this.txtTopMargin.Text);
            LEFTBASE = System.Convert.ToInt32(this.txtLeftMargin.Text);
            // width is the ring's outer radius: each ring occupies a 2*width square, and every
            // tick ends at this radius.
            width = System.Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)this.tabNavigationPage1.Controls.Find("TextA4", true)[0]).Text);
            float Scaleheight;
            System.Drawing.Color ACTIVECOLORGLOBAL;
            // distance is the inner radius where each tick starts, so ticks run from distance out
            // to width.
            int distance = System.Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)this.tabNavigationPage1.Controls.Find("TextA5", true)[0]).Text);
            scaleTK = System.Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)this.tabNavigationPage1.Controls.Find("TextA6", true)[0]).Text);
            // The same input sets both scaleTK and AngleTK, and AngleTK becomes the tick pen
            // width.
            AngleTK = scaleTK;
            // ANGLE is the step in degrees between ticks, so a full ring has 360/ANGLE ticks; for
            // example, 10 gives 36.
            ANGLE = System.Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)this.tabNavigationPage1.Controls.Find("txtAngle", true)[0]).Text);
            // UNITS1 is the number of rings in one row of the layout.
            UNITS1 = System.Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)this.tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            // ACTIVECOLOR paints the ticks beyond the item's share, which form the unfilled part
            // of each ring.
            ACTIVECOLOR = ((DevExpress.XtraEditors.ColorEdit)this.tabNavigationPage1.Controls.Find("clrItemBack", true)[0]).Color;
            itemTK = System.Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)this.tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text);
            // itemTK is the vertical gap between layout rows, and TEXTINTERVAL is the horizontal
            // gap between rings.
            TEXTINTERVAL = System.Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)this.tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
            ACTIVECOLORGLOBAL = ((DevExpress.XtraEditors.ColorEdit)this.clrFontTitle).Color;
            label_space = System.Convert.ToInt32(this.txtTitleSpace.Text);
            temp = System.Convert.ToInt32(this.txtLabelSpace.Text);
            Graphics mygraphics = this.CreateGraphics();
            // The height of a fixed sample string in the label font serves as the line-height unit
            // for every label block below.
            SizeF stringSize2 = GetTextBounds(this.txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            Scaleheight = stringSize2.Height;
            // The arrays are sized to all grid rows, but only the first itemsnum entries are
            // filled, because rows with an empty name are skipped and the rest are packed to the
            // front.
            string[] items = new string[gridView1.RowCount];
            float[] Data = new float[gridView1.RowCount];
            System.Drawing.Color[] itemcolor = new System.Drawing.Color[gridView1.RowCount];
            i = 0;
            itemsnum = 0;
            for (tm_i = 0; tm_i < gridView1.RowCount; tm_i++)
            {
                if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(tm_i, "gridColumn0").ToString()))
                {
                    items[i] = System.Convert.ToString(gridView1.GetRowCellValue(tm_i, "gridColumn0"));
                    Data[i] = System.Convert.ToSingle(gridView1.GetRowCellValue(tm_i, "gridColumn1"));
                    itemcolor[i] = System.Drawing.ColorTranslator.FromHtml(System.Convert.ToString(gridView1.GetRowCellValue(tm_i, "gridColumn2")));
                    i++;
                }
            }
            itemsnum = i;
            // With at least UNITS1 items, the width is fixed at one full row and hm =
            // ceil(itemsnum / UNITS1) rows are used; for example, 6 items with UNITS1 = 4 give hm
            // = 5/4 + 1 = 2.
            if (itemsnum >= UNITS1)
            {
                hm = (itemsnum - 1) / UNITS1 + 1;
                // Despite its name, Height is the horizontal extent of the rings: UNITS1 pitches
                // of 2*width + TEXTINTERVAL minus the trailing gap, so width 30 gives 4*(60+10)-10
                // = 270.
                Height = UNITS1 * (2 * width + TEXTINTERVAL) - TEXTINTERVAL;
                // Height1 is the vertical extent of hm rows of rings, without a trailing row gap;
                // label blocks are added to it below.
                Height1 = hm * (2 * width + itemTK) - itemTK;
            }
            else
            {
                // With fewer items than UNITS1, a single row is used and its width shrinks to fit
                // just those items.
                hm = 1;
                Height = itemsnum * (2 * width + TEXTINTERVAL) - TEXTINTERVAL;
                Height1 = 2 * width;
            }
            // Positions 0 and 4 stack both the name and the value outside the ring, taking 2.4
            // line heights plus the label spacing per row. Positions 1 and 3 put one label
            // outside, taking one line height. Position 2 puts both labels inside the ring and
            // adds nothing.
            if (this.cmbLabelPosition.SelectedIndex == 0 || this.cmbLabelPosition.SelectedIndex == 4)
            {
                Height1 += hm * ((int)(2.4 * Scaleheight) + temp);
            }
            else if (this.cmbLabelPosition.SelectedIndex == 1 || this.cmbLabelPosition.SelectedIndex == 3)
            {
                Height1 += hm * ((int)(1.0 * Scaleheight) + temp);
            }
            string strTitle = this.txtTitle.Text;
            SizeF stringSize = mygraphics.MeasureString(strTitle, this.txtTitleFont.Font);

            if (this.chkTitleVisible.Checked)
            {
                // Title positions 0–2 sit above the chart, so labels and rings start below the
                // title and its spacing. Positions 3–5 sit below, so rings start at the top margin
                // and the title goes after Height1.
                labeltop = this.cmbTitlePosition.SelectedIndex < 3 ? Angle + label_space + (int)stringSize.Height : Angle;
                scaleTopBase = this.cmbTitlePosition.SelectedIndex < 3 ? Angle : Angle + Height1 + label_space;
                // The remainder picks left, centered or right alignment of the title across the
                // ring area, for top and bottom positions alike.
                switch (this.cmbTitlePosition.SelectedIndex % 3)
                {
                    case 0:
                        scaleleft = LEFTBASE;
                        break;
                    case 1:
                        scaleleft = LEFTBASE + (Height - (int)stringSize.Width) / 2;
                        break;
                    case 2:
                        scaleleft = LEFTBASE + (Height - (int)stringSize.Width);
                        break;
                }
                // The picture width is the ring area plus the left margin on both sides; the
                // height is the ring block plus twice the top margin, plus the title and its
                // spacing.
                picChart.Width = 2 * LEFTBASE + Height;
                picChart.Height = 2 * Angle + Height1 + (int)stringSize.Height + label_space;
            }
            else
            {
                // Without a title, the picture is just the ring block framed by the margins.
                labeltop = Angle;
                picChart.Width = 2 * LEFTBASE + Height;
                picChart.Height = 2 * Angle + Height1;
            }
            // The bitmap takes the client size just set on picChart, so it matches the picture
            // box.
            Bitmap oBmp = new Bitmap(picChart.ClientSize.Width, picChart.ClientSize.Height);
            Graphics mygraph = Graphics.FromImage(oBmp);
            mygraph.Clear(this.clrBack.Color);
            mygraph.SmoothingMode = SmoothingMode.AntiAlias;
            if (this.chkTitleVisible.Checked)
            {
                RectangleF rect_value = new RectangleF(scaleleft, scaleTopBase, stringSize.Width, stringSize.Height);
                mygraph.DrawString(strTitle, this.txtTitleFont.Font, new SolidBrush(ACTIVECOLORGLOBAL), rect_value);
            }
            // Round caps give each radial tick rounded ends; the pen color is changed per tick
            // below.
            Pen penend = new Pen(System.Drawing.Color.Black, AngleTK);
            penend.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            penend.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            StringFormat drawFormatend = StringFormat.GenericTypographic;
            for (tm_i = 0; tm_i < itemsnum; tm_i++)
            {
                string labels1 = items[tm_i];
                string labels2;
                // With percent labels, each value is shown relative to the largest value; for
                // example, 30 against a maximum of 60 formats as "50%" with "00%".
                if (this.chkLabelPercent.Checked == true)
                {
                    labels2 = (Data[tm_i] / Data.Max()).ToString("00%");
                }
                else
                {
                    labels2 = Data[tm_i].ToString();
                }
                // tm_x is the layout row of this item and sub is its column within that row.
                tm_x = tm_i / UNITS1; sub = tm_i % UNITS1;
                // Only the last row of a layout with full rows is centered, by shifting it half
                // the width of its empty slots. For example, 6 items with UNITS1 = 4 and a pitch
                // of 70 leave 2 in the last row, so the shift is (4-2)*70/2 = 70.
                if (tm_x + 1 == hm && itemsnum >= UNITS1)
                {
                    xpoint = LEFTBASE + sub * (2 * width + TEXTINTERVAL) + (UNITS1 - ((itemsnum - 1) % UNITS1 + 1)) * (2 * width + TEXTINTERVAL) / 2;
                }
                else
                {
                    xpoint = LEFTBASE + sub * (2 * width + TEXTINTERVAL);
                }
                // anglecount is the number of ticks drawn in the item's own color; ANGLE 10 and a
                // value half the maximum give 36*0.5 = 18, and the cast truncates any fraction.
                anglecount = (int)(360.0 / ANGLE * (Data[tm_i] / Data.Max()));
                //提示
                if (this.cmbLabelPosition.SelectedIndex == 0)
                {
                    #region 提示在顶部
                    // The color is reset for each item because the previous item's tick loop left
                    // the pen in ACTIVECOLOR.
                    penend.Color = itemcolor[tm_i];
                    // Ticks start at -90 degrees, the top of the ring, and advance clockwise on
                    // screen because y grows downward. From index anglecount on, they switch to
                    // ACTIVECOLOR. The loop runs for each whole i below 360/ANGLE.
                    for (i = 0; i < 360.0 / ANGLE; i++)
                    {
                        if (i == anglecount)
                            penend.Color = ACTIVECOLOR;
                        // The ring center is (xpoint + width, row top + width). In this position
                        // each row's ring sits under its own label block, so (tm_x + 1) label
                        // blocks lie above it.
                        PointF point_start = new PointF((float)(xpoint + width + distance * Math.Cos((-90 + i * ANGLE) * System.Math.PI / 180.0)), (float)(labeltop + tm_x * (2 * width + itemTK) + (tm_x + 1) * (2.4 * Scaleheight + temp) + width + distance * Math.Sin((-90 + i * ANGLE) * System.Math.PI / 180.0)));
                        PointF point_end = new PointF((float)(xpoint + width + width * Math.Cos((-90 + i * ANGLE) * System.Math.PI / 180.0)), (float)(labeltop + tm_x * (2 * width + itemTK) + (tm_x + 1) * (2.4 * Scaleheight + temp) + width + width * Math.Sin((-90 + i * ANGLE) * System.Math.PI / 180.0)));
                        mygraph.DrawLine(penend, point_start, point_end);
                    }
                    SizeF sizeDraw = GetTextBounds(this.txtLabelFont.Font, drawFormatend, labels1);
                    xpointgap = xpoint + width - sizeDraw.Width / 2.0f;
                    // The name starts at the row's top and the value 1.4 line heights lower,
                    // leaving the rest of the 2.4-line block as space above the ring.
                    ypointgap = (int)(labeltop + tm_x * (2 * width + itemTK) + tm_x * (2.4 * Scaleheight + temp));
                    PointF pt1end = new PointF(xpointgap, ypointgap);
                    mygraph.DrawString(labels1, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), pt1end);
                    sizeDraw = GetTextBounds(this.txtLabelFont.Font, drawFormatend, labels2);
                    xpointgap = xpoint + width - sizeDraw.Width / 2.0f;
                    ypointgap = (int)(labeltop + tm_x * (2 * width + itemTK) + tm_x * (2.4 * Scaleheight + temp) + 1.4 * Scaleheight);
                    PointF pt2end = new PointF(xpointgap, ypointgap);
                    mygraph.DrawString(labels2, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), pt2end);
                    #endregion
                }
                else if (this.cmbLabelPosition.SelectedIndex == 1)
                {
                    #region 提示在顶部
                    // Here a one-line block holding the name sits above each ring, so the ring is
                    // shifted by (tm_x + 1) such blocks.
                    penend.Color = itemcolor[tm_i];
                    for (i = 0; i < 360.0 / ANGLE; i++)
                    {
                        if (i == anglecount)
                            penend.Color = ACTIVECOLOR;
                        PointF point_start = new PointF((float)(xpoint + width + distance * Math.Cos((-90 + i * ANGLE) * System.Math.PI / 180.0)), (float)(labeltop + tm_x * (2 * width + itemTK) + (tm_x + 1) * (Scaleheight + temp) + width + distance * Math.Sin((-90 + i * ANGLE) * System.Math.PI / 180.0)));
                        PointF point_end = new PointF((float)(xpoint + width + width * Math.Cos((-90 + i * ANGLE) * System.Math.PI / 180.0)), (float)(labeltop + tm_x * (2 * width + itemTK) + (tm_x + 1) * (Scaleheight + temp) + width + width * Math.Sin((-90 + i * ANGLE) * System.Math.PI / 180.0)));
                        mygraph.DrawLine(penend, point_start, point_end);
                    }
                    SizeF sizeDraw = GetTextBounds(this.txtLabelFont.Font, drawFormatend, labels1);
                    xpointgap = xpoint + width - sizeDraw.Width / 2.0f;
                    ypointgap = (int)(labeltop + tm_x * (2 * width + itemTK) + tm_x * (Scaleheight + temp));
                    PointF pt1end = new PointF(xpointgap, ypointgap);
                    mygraph.DrawString(labels1, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), pt1end);
                    sizeDraw = GetTextBounds(this.txtLabelFont.Font, drawFormatend, labels2);
                    xpointgap = xpoint + width - sizeDraw.Width / 2.0f;
                    // The value is centered vertically on the ring center by subtracting half a
                    // line height.
                    ypointgap = (int)(labeltop + tm_x * (2 * width + itemTK) + (tm_x + 1) * (Scaleheight + temp) + width - Scaleheight / 2.0f);
                    PointF pt2end = new PointF(xpointgap, ypointgap);
                    mygraph.DrawString(labels2, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), pt2end);
                    #endregion
                }
                else if (this.cmbLabelPosition.SelectedIndex == 2)
                {
                    #region 提示在中部
                    // Both labels sit inside the ring, so the ring position carries no label-block
                    // offset.
                    penend.Color = itemcolor[tm_i];
                    for (i = 0; i < 360.0 / ANGLE; i++)
                    {
                        if (i == anglecount)
                            penend.Color = ACTIVECOLOR;
                        PointF point_start = new PointF((float)(xpoint + width + distance * Math.Cos((-90 + i * ANGLE) * System.Math.PI / 180.0)), (float)(labeltop + tm_x * (2 * width + itemTK) + width + distance * Math.Sin((-90 + i * ANGLE) * System.Math.PI / 180.0)));
                        PointF point_end = new PointF((float)(xpoint + width + width * Math.Cos((-90 + i * ANGLE) * System.Math.PI / 180.0)), (float)(labeltop + tm_x * (2 * width + itemTK) + width + width * Math.Sin((-90 + i * ANGLE) * System.Math.PI / 180.0)));
                        mygraph.DrawLine(penend, point_start, point_end);
                    }
                    SizeF sizeDraw = GetTextBounds(this.txtLabelFont.Font, drawFormatend, labels1);
                    xpointgap = xpoint + width - sizeDraw.Width / 2.0f;
                    // The name ends a little above the center, 1.2 text heights up, and the value
                    // starts just below it, 0.2 down, so the two frame the center.
                    ypointgap = (int)(labeltop + tm_x * (2 * width + itemTK) + width - sizeDraw.Height * 1.2);
                    PointF pt1end = new PointF(xpointgap, ypointgap);
                    mygraph.DrawString(labels1, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), pt1end);
                    sizeDraw = GetTextBounds(this.txtLabelFont.Font, drawFormatend, labels2);
                    xpointgap = xpoint + width - sizeDraw.Width / 2.0f;
                    ypointgap = (int)(labeltop + tm_x * (2 * width + itemTK) + width + sizeDraw.Height * 0.2);
                    PointF pt2end = new PointF(xpointgap, ypointgap);
                    mygraph.DrawString(labels2, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), pt2end);
                    #endregion
                }
                else if (this.cmbLabelPosition.SelectedIndex == 3)
                {
                    #region 提示在中部
                    penend.Color = itemcolor[tm_i];
                    for (i = 0; i < 360.0 / ANGLE; i++)
                    {
                        if (i == anglecount)
                            penend.Color = ACTIVECOLOR;
                        // The ring comes first in each row, with its one-line name block below it,
                        // so only the blocks of earlier rows (tm_x) shift it down.
                        PointF point_start = new PointF((float)(xpoint + width + distance * Math.Cos((-90 + i * ANGLE) * System.Math.PI / 180.0)), (float)(labeltop + tm_x * (2 * width + itemTK) + tm_x * (Scaleheight + temp) + width + distance * Math.Sin((-90 + i * ANGLE) * System.Math.PI / 180.0)));
                        PointF point_end = new PointF((float)(xpoint + width + width * Math.Cos((-90 + i * ANGLE) * System.Math.PI / 180.0)), (float)(labeltop + tm_x * (2 * width + itemTK) + tm_x * (Scaleheight + temp) + width + width * Math.Sin((-90 + i * ANGLE) * System.Math.PI / 180.0)));
                        mygraph.DrawLine(penend, point_start, point_end);
                    }
                    SizeF sizeDraw = GetTextBounds(this.txtLabelFont.Font, drawFormatend, labels1);
                    xpointgap = xpoint + width - sizeDraw.Width / 2.0f;
                    // The name goes below the ring, one label spacing past its bottom edge at
                    // 2*width, while the value is centered in the ring.
                    ypointgap = (int)(labeltop + tm_x * (2 * width + itemTK) + tm_x * (Scaleheight + temp) + width * 2 + temp);
                    PointF pt1end = new PointF(xpointgap, ypointgap);
                    mygraph.DrawString(labels1, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), pt1end);
                    sizeDraw = GetTextBounds(this.txtLabelFont.Font, drawFormatend, labels2);
                    xpointgap = xpoint + width - sizeDraw.Width / 2.0f;
                    ypointgap = (int)(labeltop + tm_x * (2 * width + itemTK) + tm_x * (Scaleheight + temp) + width - (int)(Scaleheight / 2.0f));
                    PointF pt2end = new PointF(xpointgap, ypointgap);
                    mygraph.DrawString(labels2, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), pt2end);
                    #endregion
                }
                else if (this.cmbLabelPosition.SelectedIndex == 4)
                {
                    #region 提示在底部
                    penend.Color = itemcolor[tm_i];
                    for (i = 0; i < 360.0 / ANGLE; i++)
                    {
                        if (i == anglecount)
                            penend.Color = ACTIVECOLOR;
                        // The ring is placed as in position 3, but each row's block below the ring
                        // holds two lines, 2.4 line heights.
                        PointF point_start = new PointF((float)(xpoint + width + distance * Math.Cos((-90 + i * ANGLE) * System.Math.PI / 180.0)), (float)(labeltop + tm_x * (2 * width + itemTK) + tm_x * (2.4 * Scaleheight + temp) + width + distance * Math.Sin((-90 + i * ANGLE) * System.Math.PI / 180.0)));
                        PointF point_end = new PointF((float)(xpoint + width + width * Math.Cos((-90 + i * ANGLE) * System.Math.PI / 180.0)), (float)(labeltop + tm_x * (2 * width + itemTK) + tm_x * (2.4 * Scaleheight + temp) + width + width * Math.Sin((-90 + i * ANGLE) * System.Math.PI / 180.0)));
                        mygraph.DrawLine(penend, point_start, point_end);
                    }
                    SizeF sizeDraw = GetTextBounds(this.txtLabelFont.Font, drawFormatend, labels1);
                    xpointgap = xpoint + width - sizeDraw.Width / 2.0f;
                    ypointgap = (int)(labeltop + tm_x * (2 * width + itemTK) + tm_x * (2.4 * Scaleheight + temp) + width * 2 + temp);
                    PointF pt1end = new PointF(xpointgap, ypointgap);
                    mygraph.DrawString(labels1, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), pt1end);
                    sizeDraw = GetTextBounds(this.txtLabelFont.Font, drawFormatend, labels2);
                    xpointgap = xpoint + width - sizeDraw.Width / 2.0f;
                    // The value sits 1.4 line heights under the name, and both are below the ring.
                    ypointgap = (int)(labeltop + tm_x * (2 * width + itemTK) + tm_x * (2.4 * Scaleheight + temp) + width * 2 + temp + 1.4 * Scaleheight);
                    PointF pt2end = new PointF(xpointgap, ypointgap);
                    mygraph.DrawString(labels2, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), pt2end);
                    #endregion
                }
            }
            // The watermark font scales with the ring area width, at Height / 15 points.
            Font labelfont = new Font("宋体", Height / 15);
            if (!blReg)
            {
                SizeF size1 = mygraph.MeasureString("本图由不凡统计图作成", labelfont);
                // The watermark is drawn in semi-transparent black at the left margin, vertically
                // centered on labeltop + width.
                mygraph.DrawString("本图由不凡统计图制作", labelfont, new SolidBrush(System.Drawing.Color.FromArgb(100, System.Drawing.Color.Black)), new PointF(LEFTBASE, labeltop + width - size1.Height / 2.0f));
            }
            // The full bitmap, uncropped, becomes picChart's image.
            picChart.Image = oBmp;
        }
        #endregion

        #region "横向进度图1-1"
        /// <summary>
        /// Fills a grid of square cells, giving each item a cell count in proportion to its value,
        /// then adds a legend, a title and a watermark, and shows a cropped part of the bitmap.
        /// </summary>
        private void drawchart020101()
        {
            int i, j, filllen, unitsnum;
            int topoffset = 0;
            int itemsnum, xpoint, width;
            int itembreakTK;
            int TYPE, TYPE2, LEFTBASE;
            int TEXTAREAWIDTH, picWidth, picHeight;
            int label_space = 0, temp;
            System.Drawing.Color ACTIVECOLORGLOBAL;
            topoffset = System.Convert.ToInt32(this.txtTopMargin.Text);
            LEFTBASE = System.Convert.ToInt32(this.txtLeftMargin.Text);
            // width is the side of one square cell; cells are placed one pixel apart, so the pitch
            // itembreakTK is width + 1.
            width = System.Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)this.tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            itembreakTK = width + 1;
            TYPE = System.Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)this.tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text);
            TYPE2 = System.Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)this.tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
            // TYPE is the number of rows and TYPE2 the number of columns, so TEXTAREAWIDTH is the
            // total cell count; 10 by 10 gives 100.
            TEXTAREAWIDTH = TYPE2 * TYPE;
            ACTIVECOLORGLOBAL = ((DevExpress.XtraEditors.ColorEdit)this.clrFontTitle).Color;
            label_space = System.Convert.ToInt32(this.txtTitleSpace.Text);
            temp = System.Convert.ToInt32(this.txtLabelSpace.Text);
            Graphics mygraphics = this.CreateGraphics();//建立与当前控件相关的 Graphics 对象
            SizeF stringSize2 = GetTextBounds(this.txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            string[] items = new string[gridView1.RowCount];
            float[] Data = new float[gridView1.RowCount];
            int[] itemnum = new int[gridView1.RowCount];
            // itemsum totals the packed values so that each item's share of the cells can be
            // computed.
            double itemsum = 0;
            System.Drawing.Color[] itemcolor = new System.Drawing.Color[gridView1.RowCount];
            i = 0;
            itemsum = 0;
            for (j = 0; j < gridView1.RowCount; j++)
            {
                if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(j, "gridColumn0").ToString()))
                {
                    items[i] = System.Convert.ToString(gridView1.GetRowCellValue(j, "gridColumn0"));
                    Data[i] = System.Convert.ToSingle(gridView1.GetRowCellValue(j, "gridColumn1"));
                    itemcolor[i] = System.Drawing.ColorTranslator.FromHtml(System.Convert.ToString(gridView1.GetRowCellValue(j, "gridColumn2")));
                    itemsum += Data[i];
                    i++;
                }
            }
            itemsnum = i;
            filllen = 0;
            double temp1;
            i = 0;
            // Every item except the last gets its share rounded to whole cells, capped so the
            // running total i never exceeds the cell count; once the grid is full, later items get
            // 0.
            for (j = 0; j < itemsnum - 1; j++)
            {
                // Math.Round rounds halves to the nearest even number here, so 12.5 becomes 12.
                temp1 = Math.Round(TEXTAREAWIDTH * (Data[j] / itemsum));
                filllen = (int)temp1;
                if (i + filllen <= TEXTAREAWIDTH)
                {
                    itemnum[j] = filllen;
                    i = i + filllen;
                }
                else if (i < TEXTAREAWIDTH)
                {
                    // An item that would overflow the grid gets only the cells still free, which
                    // fills the grid.
                    itemnum[j] = TEXTAREAWIDTH - i;
                    i = TEXTAREAWIDTH;
                }
                else
                {
                    itemnum[j] = 0;
                }
            }
            // The last item takes whatever remains, which absorbs the rounding so the counts add
            // up to exactly TEXTAREAWIDTH; values 1, 1, 1 on 100 cells give 33, 33 and 34.
            if (i < TEXTAREAWIDTH)
            {
                itemnum[itemsnum - 1] = TEXTAREAWIDTH - i;
            }
            else
            {
                itemnum[itemsnum - 1] = 0;
            }
            string strTitle = this.txtTitle.Text;
            SizeF stringSize = mygraphics.MeasureString(strTitle, this.txtTitleFont.Font);
            // Cells start below the top margin plus the title height and spacing, which leaves
            // room for a title above the grid.
            int scaleleft = LEFTBASE, scaleTopBase1 = topoffset + (int)stringSize.Height + label_space;
            // The bitmap is wider than the grid by 200 pixels, leaving space for the legend to its
            // right; only the rectangle computed below is shown.
            picWidth = (int)(TYPE2 * itembreakTK + 2 * LEFTBASE + 200);
            // The height adds the title block and margin above and below, plus 50 pixels on each
            // side.
            picHeight = (int)(TYPE * itembreakTK + 2 * (topoffset + (int)stringSize.Height + label_space + 50));

            Bitmap oBmp = new Bitmap(picWidth, picHeight);
            Graphics mygraph = Graphics.FromImage(oBmp);
            mygraph.Clear(this.clrBack.Color);
            mygraph.SmoothingMode = SmoothingMode.AntiAlias;
            // yeastep counts the cells already filled by earlier items, so each item continues
            // where the previous one stopped.
            int yeastep = 0;
            Rectangle itemrect;
            SolidBrush itemcolorbrush;
            for (i = 0; i < itemsnum; i++)
            {
                itemcolorbrush = new SolidBrush(itemcolor[i]);
                for (j = 0; j < itemnum[i]; j++)
                {
                    // Cells are filled column by column: the running index divided by TYPE gives
                    // the column and the remainder gives the row; with TYPE 10, index 23 lands in
                    // column 2, row 3.
                    unitsnum = (yeastep + j) / TYPE;
                    xpoint = (yeastep + j) % TYPE;
                    itemrect = new Rectangle(scaleleft + unitsnum * itembreakTK, scaleTopBase1 + xpoint * itembreakTK, width, width);
                    mygraph.FillRectangle(itemcolorbrush, itemrect);
                }
                yeastep = yeastep + itemnum[i];
            }
            Point tltopLeft = new Point();
            Point arrowPoint = new Point();
            Point toptitlePoint = new Point();
            // The legend is placed three cell pitches to the right of the rectangle that
            // GetDrawRange returns for this bitmap and background color.
            Rectangle itemrange = MyFunction.GetDrawRange(oBmp, this.clrBack.Color);
            // Error_Y from DrawStringError is added to the swatch top only, lining each swatch up
            // with its text.
            DrawStrError mydrawerror = MyFunction.DrawStringError(this.txtLegendFont.Font);
            //图例
            if (this.chkShowLegend.Checked)
            {
                tltopLeft.X = itemrange.Right + 3 * itembreakTK; tltopLeft.Y = itemrange.Top;
                for (i = 0; i < this.gridView2.RowCount; i++)
                {
                    string labelcontent = this.gridView2.GetRowCellValue(i, "gridColumn1").ToString();
                    SizeF stringSize1 = GetTextBounds(this.txtLegendFont.Font, StringFormat.GenericDefault, labelcontent);
                    System.Drawing.Color legendcolor = System.Drawing.ColorTranslator.FromHtml(this.gridView2.GetRowCellValue(i, "gridColumn2").ToString());
                    // Each legend row sits 1.8 text heights below the previous one; the swatch is
                    // two text heights wide and one high, and the text begins one height past it.
                    mygraph.FillRectangle(new SolidBrush(legendcolor), tltopLeft.X, tltopLeft.Y + (int)(i * 1.8 * stringSize1.Height) + mydrawerror.Error_Y, (int)(2 * stringSize1.Height), (int)stringSize1.Height);
                    mygraph.DrawString(labelcontent, this.txtLegendFont.Font, new SolidBrush(this.clrLegendFont.Color), (float)(tltopLeft.X + (int)(3 * stringSize1.Height)), (float)(tltopLeft.Y + (int)(i * 1.8 * stringSize1.Height)));
                }
            }
            //图脚
            itemrange = MyFunction.GetDrawRange(oBmp, this.clrBack.Color);
            // The range is taken again after the legend is drawn, so the crop bounds follow the
            // bitmap as it now stands; the title is drawn later, and its room is added by hand
            // below.
            tltopLeft.X = itemrange.Left; tltopLeft.Y = itemrange.Top;
            arrowPoint.X = itemrange.Right; arrowPoint.Y = itemrange.Bottom;
            if (this.chkTitleVisible.Checked)
            {
                switch (this.cmbTitlePosition.SelectedIndex)
                {
                    // Positions 0–2 put the title above the range and move the crop top up by the
                    // title height and spacing. Positions 3–5 put it below and move the crop
                    // bottom down instead.
                    case 0: toptitlePoint.X = itemrange.Left; toptitlePoint.Y = itemrange.Top - label_space - (int)stringSize.Height; tltopLeft.Y = itemrange.Top - label_space - (int)stringSize.Height; break;
                    case 1: toptitlePoint.X = itemrange.Left + (itemrange.Width - (int)stringSize.Width) / 2; toptitlePoint.Y = itemrange.Top - label_space - (int)stringSize.Height; tltopLeft.Y = itemrange.Top - label_space - (int)stringSize.Height; break;
                    case 2: toptitlePoint.X = itemrange.Right - (int)stringSize.Width; toptitlePoint.Y = itemrange.Top - label_space - (int)stringSize.Height; tltopLeft.Y = itemrange.Top - label_space - (int)stringSize.Height; break;
                    case 3: toptitlePoint.X = itemrange.Left; toptitlePoint.Y = itemrange.Bottom + label_space; arrowPoint.Y = itemrange.Bottom + label_space + (int)stringSize.Height; break;
                    case 4: toptitlePoint.X = itemrange.Left + (itemrange.Width - (int)stringSize.Width) / 2; toptitlePoint.Y = itemrange.Bottom + label_space; arrowPoint.Y = itemrange.Bottom + label_space + (int)stringSize.Height; break;
                    case 5: toptitlePoint.X = itemrange.Right - (int)stringSize.Width; toptitlePoint.Y = itemrange.Bottom + label_space; arrowPoint.Y = itemrange.Bottom + label_space + (int)stringSize.Height; break;
                    default: break;
                }
            }
            // The left and top margins are added around the range on both sides to form the crop
            // rectangle, whose size becomes picChart's size.
            tltopLeft.X = tltopLeft.X - LEFTBASE; tltopLeft.Y = tltopLeft.Y - topoffset;
            arrowPoint.X = arrowPoint.X + LEFTBASE; arrowPoint.Y = arrowPoint.Y + topoffset;
            picChart.Width = arrowPoint.X - tltopLeft.X; picChart.Height = arrowPoint.Y - tltopLeft.Y;
            if (this.chkTitleVisible.Checked)
            {
                // The title is drawn only now, after both range measurements, at the point chosen
                // above.
                mygraph.DrawString(strTitle, this.txtTitleFont.Font, new SolidBrush(ACTIVECOLORGLOBAL), toptitlePoint);
            }
            // The watermark font scales with the full bitmap width, not the cropped width.
            Font labelfont = new Font("宋体", picWidth / 15);
            if (!blReg)
            {
                SizeF sizeMark = mygraph.MeasureString("本图由不凡统计图作成", labelfont);
                // The watermark is centered horizontally in the crop rectangle, and its top sits
                // at the rectangle's vertical middle.
                mygraph.DrawString("本图由不凡统计图制作", labelfont, new SolidBrush(System.Drawing.Color.FromArgb(120, System.Drawing.Color.Black)), new PointF(tltopLeft.X + (picChart.Width - sizeMark.Width) / 2, tltopLeft.Y + picChart.Height / 2));
            }
            // Only the crop rectangle of the bitmap is passed to AcquireRectangleImage, and the
            // result becomes picChart's image.
            picChart.Image = AcquireRectangleImage(oBmp, new Rectangle(tltopLeft.X, tltopLeft.Y, picChart.Width, picChart.Height));

        }
        #endregion

    }
}
