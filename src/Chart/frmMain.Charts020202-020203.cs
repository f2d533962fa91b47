/*
 * Draws two radial statistical charts from the rows of gridView1 onto an oversized bitmap, then
 * crops the result into picChart. Each method reads its layout numbers from the edit controls and
 * compacts the grid rows that have a title. It can sort them by value, sizes the canvas from the
 * radius and the widest label, and draws one slice per row with a rotated label. It then finds the
 * drawn area with GetDrawRange, adds the optional title and the margins, and copies that rectangle
 * out with AcquireRectangleImage. drawchart020202 varies each slice's outer radius with its value,
 * while drawchart020203 keeps the outer edge fixed and varies the inner edge.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Navigation;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraBars;
using System.Drawing.Drawing2D;

namespace Chart
{
    public partial class frmMain
    {
        /// <summary>
        /// Rose-style chart: every slice starts at the common start angle plus earlier slices and
        /// gaps, and its outer radius grows linearly from iDrawTo (value 0) to iRadius (the largest
        /// value). A background-coloured disc of radius iDrawTo is painted last, which turns the
        /// centre into a hole.
        /// </summary>
        void drawchart020202()
        {
            #region +++++声明区块
            int i, iDrawTo, iSumToTo, iAngleSpace, iMargin_Top, iMargin_Left, iRadius, iStart, iChart_Angle;
            float iAngleDv;
            int imgwidth = 0, imgheight;
            int iLabelWidth1, LabeltoDrawline = 0;
            Point ptStart = new Point();
            Point ptMin = new Point();
            Point ptMax = new Point();
            int inLabelWidth2 = 0;
            int iTitle_Space;
            #endregion

            #region////// 初始化绘图因数
            //基本图形设定

            iMargin_Top = Convert.ToInt32(txtTopMargin.Text);
            iMargin_Left = Convert.ToInt32(txtLeftMargin.Text);
            // TextA1…TextA5 and CheckA1 are found by name anywhere under tabNavigationPage1. Index
            // [0] requires that each control exists, and each text must parse as an integer or
            // Convert.ToInt32 throws.
            iRadius = Convert.ToInt32((this.tabNavigationPage1.Controls.Find("TextA1", true)[0] as TextEdit).Text);
            iDrawTo = Convert.ToInt32((this.tabNavigationPage1.Controls.Find("TextA2", true)[0] as TextEdit).Text);
            iAngleSpace = Convert.ToInt32((this.tabNavigationPage1.Controls.Find("TextA3", true)[0] as TextEdit).Text);
            iStart = Convert.ToInt32((this.tabNavigationPage1.Controls.Find("TextA4", true)[0] as TextEdit).Text);
            iChart_Angle = Convert.ToInt32((this.tabNavigationPage1.Controls.Find("TextA5", true)[0] as TextEdit).Text);
            var blChart_Dsc = (this.tabNavigationPage1.Controls.Find("CheckA1", true)[0] as CheckEdit).Checked;

            //文本设定
            Boolean blTitle_Visable = chkTitleVisible.Checked;
            // Folds the sweep into one turn: 720 becomes 0 and is then treated as 360 (full
            // circle), and 450 becomes 90. A negative value keeps its sign under C#'s % operator,
            // so -90 stays -90.
            int iChart_Angle_d = iChart_Angle % 360;
            if (iChart_Angle_d == 0) iChart_Angle_d = 360;
            Color colTitle_font_color = (Color)clrFontTitle.Color;
            iTitle_Space = Convert.ToInt32(txtTitleSpace.Text);
            LabeltoDrawline = Convert.ToInt32(txtLabelSpace.Text);
            #endregion

            //做字符测量用图像
            Graphics gp = this.CreateGraphics();
            GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");

            //导入数据
            String[] strTitle_Level1 = new String[gridView1.RowCount];
            // The four arrays are sized to the full row count, but only the first iSumToTo slots
            // are filled. Slots for skipped rows stay null, 0 or Color.Empty.
            String[] str2_Level1 = new String[gridView1.RowCount];
            double[] fValue_Level1 = new double[gridView1.RowCount];
            Color[] color_level1 = new Color[gridView1.RowCount];
            iLabelWidth1 = 0;


            //爬梳数据
            i = 0;//现在的有效行数
            int cnt = 0;//当前行数，从0开始
            // Rows whose gridColumn0 is empty are skipped, and i packs the kept rows to the front.
            // The value column must parse as a double, and the colour column goes through
            // ColorTranslator.FromHtml, which accepts forms such as "#FF0000" or a named colour.
            for (cnt = 0; cnt < gridView1.RowCount; cnt++)
            {
                if (!Convert.ToString(gridView1.GetRowCellValue(cnt, "gridColumn0")).ToString().Equals(""))
                {
                    strTitle_Level1[i] = Convert.ToString(gridView1.GetRowCellValue(cnt, "gridColumn0"));
                    fValue_Level1[i] = Convert.ToDouble(gridView1.GetRowCellValue(cnt, "gridColumn1"));
                    color_level1[i] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(cnt, "gridColumn2")));
                    i++;

                }
            }
            iSumToTo = i;

            //AutoSortdata
            if (blChart_Dsc == true)
            {
                // Descending sort: each outer pass moves the smallest remaining value to position
                // cnt, and titles and colours are swapped in lockstep. Example [3,5,1]: the pass
                // with cnt=2 makes no swap, and the pass with cnt=1 swaps 3 and 5, giving [5,3,1].
                for (cnt = iSumToTo - 1; cnt > 0; cnt--)
                {
                    for (i = 0; i < cnt; i++)
                    {
                        if (fValue_Level1[i] < fValue_Level1[cnt])
                        {
                            double dtemp = fValue_Level1[i];
                            fValue_Level1[i] = fValue_Level1[cnt];
                            fValue_Level1[cnt] = dtemp;
                            string Strtemp = strTitle_Level1[i];
                            strTitle_Level1[i] = strTitle_Level1[cnt];
                            strTitle_Level1[cnt] = Strtemp;
                            Color c1 = color_level1[i];
                            color_level1[i] = color_level1[cnt];
                            color_level1[cnt] = c1;

                        }
                    }
                }
            }
            //进行爬梳

            inLabelWidth2 = 0;

            for (cnt = 0; cnt < iSumToTo; cnt++)
            {
                // Percentages are relative to the largest value, not to the total, and the "0%"
                // format multiplies by 100. With a maximum of 120, a value of 30 shows "25%".
                // Max() scans the whole array, including the unused zero slots past iSumToTo.
                if (chkLabelPercent.Checked)
                    str2_Level1[cnt] =(fValue_Level1[cnt] / fValue_Level1.Max()).ToString("0%");
                else
                    str2_Level1[cnt] =fValue_Level1[cnt].ToString();

                // The widest label text, measured on the form's Graphics because the canvas does
                // not exist yet, sets how far labels may reach beyond the radius.
                iLabelWidth1 = (int)gp.MeasureString(str2_Level1[cnt] + " - " + strTitle_Level1[cnt], txtLabelFont.Font).Width;

                if (iLabelWidth1 > inLabelWidth2)
                    inLabelWidth2 = iLabelWidth1;

            }
            //进行基本运算
            if (iChart_Angle_d == 360)
            {
                //当显示为满圆时，扣除每项的间隔后除以数量
                iAngleDv = (float)(iChart_Angle_d - iSumToTo * iAngleSpace) / iSumToTo;
            }
            else
            {
                //当显示为非满圆时，扣除数量-1个间隔后除以数量
                iAngleDv = (float)(iChart_Angle_d - iAngleSpace * (iSumToTo - 1)) / iSumToTo;
            }//

            String strDrawTitle = null;
            strDrawTitle = txtTitle.Text;
            var blDraw_size = gp.MeasureString(strDrawTitle, txtTitleFont.Font);

            // (imgwidth, imgheight) is the chart centre. Each half-size reserves the radius, the
            // widest label, the label gap and the margin, and the height also reserves the title
            // height and title gap. Doubling them below leaves room on every side, so labels at
            // any angle stay on the bitmap.
            imgwidth = iRadius + inLabelWidth2 + LabeltoDrawline + iMargin_Left;//绘图区域
            imgheight = iRadius + inLabelWidth2 + LabeltoDrawline + iMargin_Top + (int)blDraw_size.Height + iTitle_Space;

            int drawwidth = 2 * imgwidth;
            int drawheight = 2 * imgheight;
            Bitmap btTemp = new Bitmap(drawwidth, drawheight);
            Graphics g = Graphics.FromImage(btTemp);
            g.Clear((Color)clrBack.Color);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            //开始绘制
            float SweepAngleStart = iStart;
            // Slice angle example: for a full circle with 4 rows and a gap of 10, each slice spans
            // (360-4*10)/4 = 80 degrees. For a 180-degree chart with the same data, the slice is
            // (180-3*10)/4 = 37.5 degrees, because the last slice has no trailing gap. With no
            // valid rows this loop does not run.
            for (i = 0; i < iSumToTo; i++)
            {
                // Example with iRadius 200 and iDrawTo 50: a value of 50 against a maximum of 100
                // gives 50 + 150*0.5 = 125 px, and the maximum value gives 200 px.
                int R = (int)(iDrawTo + (iRadius - iDrawTo) * (fValue_Level1[i] / fValue_Level1.Max()));  //当前的半径
                Pen p = new Pen(color_level1[i], 1);
                SolidBrush b = new SolidBrush(color_level1[i]);
                Rectangle rectDraw = new Rectangle(imgwidth - R, imgheight - R, 2 * R, 2 * R);
                // The arc uses a rectangle 2 px larger on each side than the filled pie, so a 1 px
                // line in the slice colour is traced just outside the slice's outer edge.
                Rectangle rectDrawBG = new Rectangle(imgwidth - R - 2, imgheight - R - 2, 2 * (R + 2), 2 * (R + 2));
                g.FillPie(b, rectDraw, SweepAngleStart, iAngleDv);//绘制图像
                g.DrawArc(p, rectDrawBG, SweepAngleStart, iAngleDv);
                //绘制文本
                SizeF labelMeasure = g.MeasureString(str2_Level1[i] + " - " + strTitle_Level1[i], txtLabelFont.Font);

                // GDI+ angles run clockwise from the positive x axis, so a negative cosine of the
                // slice's middle angle means the slice lies in the left half. At a middle angle of
                // 135 degrees the label takes this branch.
                if (Math.Cos(Math.PI * ((float)SweepAngleStart + (float)iAngleDv / 2) / 180) < 0)
                {
                    //绘制文本 - 左侧的时候
                    Matrix aa = g.Transform;
                    // Rotating by the middle angle minus 180 keeps left-side text upright. The
                    // text is then laid out to the left of the centre, and the rotation swings it
                    // onto the slice's direction.
                    aa.RotateAt((float)SweepAngleStart + (float)iAngleDv / 2 - 180, new PointF(imgwidth, imgheight));
                    g.Transform = aa;
                    // The x position right-aligns the text so that it ends LabeltoDrawline beyond
                    // radius R. "value - title" therefore places the title next to the slice, and
                    // is vertically centred on the ray.
                    g.DrawString(str2_Level1[i] + " - " + strTitle_Level1[i], txtLabelFont.Font, new SolidBrush((Color)clrLabelFont.Color), imgwidth - R - LabeltoDrawline - labelMeasure.Width, imgheight - (float)labelMeasure.Height / 2);

                }
                else
                {
                    //绘制文本 - 右侧的时候
                    Matrix aa = g.Transform;
                    aa.RotateAt((float)SweepAngleStart + (float)iAngleDv / 2, new PointF(imgwidth, imgheight));
                    g.Transform = aa;
                    // On the right side the text starts LabeltoDrawline past R and reads "title -
                    // value", so the title again sits next to the slice.
                    g.DrawString(strTitle_Level1[i] + " - " + str2_Level1[i], txtLabelFont.Font, new SolidBrush((Color)clrLabelFont.Color), (float)(imgwidth + R + LabeltoDrawline), imgheight -(float)labelMeasure.Height / 2);


                }
                // Each label rotation is applied on top of the current transform, so the transform
                // must be reset before the next slice or the angles would add up.
                g.ResetTransform();

                // The next slice begins after this slice's sweep plus one gap. On a full circle
                // the last gap closes the turn back to iStart.
                SweepAngleStart = SweepAngleStart + iAngleDv + iAngleSpace;
            }

            // This runs after all slices, so the background disc covers their centres and leaves a
            // hole of radius iDrawTo. With iDrawTo of 0 or less the centre stays solid.
            if (iDrawTo > 0)
            {
                SolidBrush b = new SolidBrush((Color)clrBack.Color);
                Rectangle rectDraw = new Rectangle(imgwidth - iDrawTo, imgheight - iDrawTo, 2 * iDrawTo, 2 * iDrawTo);
                g.FillEllipse(b, rectDraw);//绘制空心的圆
            }

            //开始制作水印
            Font fa = new Font("宋体", iRadius / 15);
            // When blReg is false, three watermark lines are drawn, centred horizontally at half a
            // radius above the centre, at the centre and at half a radius below it. The middle
            // line is more opaque (alpha 180 instead of 100). The font size uses integer division,
            // so a radius of 300 gives 20.
            if(!blReg)
            {
            SizeF strmeasure = g.MeasureString("本图由不凡统计图制作", fa);
            g.DrawString("本图由不凡统计图制作", fa, new SolidBrush(Color.FromArgb(100, Color.Black)), new Point(imgwidth - (int)strmeasure.Width / 2, imgheight - iRadius / 2));
            g.DrawString("本图由不凡统计图制作", fa, new SolidBrush(Color.FromArgb(180, Color.Black)), new Point(imgwidth - (int)strmeasure.Width / 2, imgheight));
            g.DrawString("本图由不凡统计图制作", fa, new SolidBrush(Color.FromArgb(100, Color.Black)), new Point(imgwidth - (int)strmeasure.Width / 2, imgheight + iRadius / 2));
            }
            // rect1 comes from the finished bitmap and the background colour, and serves as the
            // bounds of everything drawn so far. The title is not yet drawn, so it is placed
            // relative to these bounds.
            Rectangle rect1 = MyFunction.GetDrawRange(btTemp, (Color)clrBack.Color);

            ptMin.X = rect1.Left;
            ptMin.Y = rect1.Top;
            ptMax.X = rect1.Right;
            ptMax.Y = rect1.Bottom;

            // Title positions 0–2 sit above the drawing (left, centred, right) and lift ptMin.Y,
            // while 3–5 sit below it and push ptMax.Y down. Any other index leaves the bounds and
            // ptStart unchanged.
            if (blTitle_Visable == true)
            {
                switch (cmbTitlePosition.SelectedIndex)
                {
                    case 0:     //上方左
                        ptStart.X = rect1.Left;
                        ptStart.Y = rect1.Top - iTitle_Space - (int)blDraw_size.Height;
                        ptMin.Y = rect1.Top - iTitle_Space - (int)blDraw_size.Height;
                        break;
                    case 1:         //上方中
                        ptStart.X = rect1.Left + (rect1.Width - (int)blDraw_size.Width) / 2;
                        ptStart.Y = rect1.Top - iTitle_Space - (int)blDraw_size.Height;
                        ptMin.Y = rect1.Top - iTitle_Space - (int)blDraw_size.Height;
                        break;
                    case 2:         //上方右
                        ptStart.X = rect1.Right - (int)blDraw_size.Width;
                        ptStart.Y = rect1.Top - iTitle_Space - (int)blDraw_size.Height;
                        ptMin.Y = rect1.Top - iTitle_Space - (int)blDraw_size.Height;
                        break;
                    case 3:         //下方左
                        ptStart.X = rect1.Left;
                        ptStart.Y = rect1.Bottom + iTitle_Space;
                        ptMax.Y = rect1.Bottom + iTitle_Space + (int)blDraw_size.Height;
                        break;
                    case 4:
                        ptStart.X = rect1.Left + (rect1.Width - (int)blDraw_size.Width) / 2;
                        ptStart.Y = rect1.Bottom + iTitle_Space;
                        ptMax.Y = rect1.Bottom + iTitle_Space + (int)blDraw_size.Height;
                        break;
                    case 5:
                        ptStart.X = rect1.Right - (int)blDraw_size.Width;
                        ptStart.Y = rect1.Bottom + iTitle_Space;
                        ptMax.Y = rect1.Bottom + iTitle_Space + (int)blDraw_size.Height;
                        break;
                }

            }
            // Margins are added on both sides of the combined drawing-and-title bounds, which
            // gives the final crop rectangle.
            ptMin.X = ptMin.X - iMargin_Left;
            ptMin.Y = ptMin.Y - iMargin_Top;
            ptMax.X = ptMax.X + iMargin_Left;
            ptMax.Y = ptMax.Y + iMargin_Top;

            // picChart is resized to the crop size before the title is drawn, and the same width
            // and height then define the rectangle copied from btTemp.
            picChart.Width = ptMax.X - ptMin.X;
            picChart.Height = ptMax.Y - ptMin.Y;


            // The title must go onto btTemp after its position is known and before the crop below,
            // or it would be missing from the copied image.
            if (blTitle_Visable == true)
            {
                g.DrawString(strDrawTitle, txtTitleFont.Font, new SolidBrush(colTitle_font_color), ptStart);
            }
            picChart.Image = AcquireRectangleImage(btTemp, new Rectangle(ptMin.X, ptMin.Y, picChart.Width, picChart.Height));

        }//End of Draw0202
        /// <summary>
        /// Band chart: every slice is an annular sector whose outer edge is fixed at iRadius, and
        /// whose inner edge moves from iRadius (value 0) to iDrawTo (the largest value). Larger
        /// values therefore give thicker bands, and all labels sit at the same distance outside
        /// iRadius.
        /// </summary>
        void drawchart020203()
        {
            #region +++++声明区块
            int i, iDrawTo, iSumToTo, iAngleSpace, iMargin_Top, iMargin_Left, iRadius, iStart, iChart_Angle;
            float iAngleDv;
            int imgwidth = 0, imgheight;
            int iLabelWidth1, LabeltoDrawline = 0;
            Point ptStart = new Point();
            Point ptMin = new Point();
            Point ptMax = new Point();
            int inLabelWidth2 = 0;
            int iTitle_Space;
            #endregion

            #region////// 初始化绘图因数
            //基本图形设定

            iMargin_Top = Convert.ToInt32(txtTopMargin.Text);
            iMargin_Left = Convert.ToInt32(txtLeftMargin.Text);
            iRadius = Convert.ToInt32((this.tabNavigationPage1.Controls.Find("TextA1", true)[0] as TextEdit).Text);
            // The radius is passed through SetNumberRange with bounds 2 and 2000, and the inner
            // radius with bounds 1 and one less than the radius, so the band formula below works
            // within those limits.
            iRadius = MyFunction.SetNumberRange(iRadius, 2, 2000);
            iDrawTo = Convert.ToInt32((this.tabNavigationPage1.Controls.Find("TextA2", true)[0] as TextEdit).Text);
            iDrawTo = MyFunction.SetNumberRange(iDrawTo, 1, iRadius - 1);
            iAngleSpace = Convert.ToInt32((this.tabNavigationPage1.Controls.Find("TextA3", true)[0] as TextEdit).Text);
            iStart = Convert.ToInt32((this.tabNavigationPage1.Controls.Find("TextA4", true)[0] as TextEdit).Text);
            iChart_Angle = Convert.ToInt32((this.tabNavigationPage1.Controls.Find("TextA5", true)[0] as TextEdit).Text);
            var blChart_Dsc = (this.tabNavigationPage1.Controls.Find("CheckA1", true)[0] as CheckEdit).Checked;

            //文本设定
            Boolean blTitle_Visable = chkTitleVisible.Checked;
            int iChart_Angle_d = iChart_Angle % 360;
            if (iChart_Angle_d == 0) iChart_Angle_d = 360;
            Color colTitle_font_color = (Color)clrFontTitle.Color;
            iTitle_Space = Convert.ToInt32(txtTitleSpace.Text);
            LabeltoDrawline = Convert.ToInt32(txtLabelSpace.Text);
            #endregion

            //做字符测量用图像
            Graphics gp = this.CreateGraphics();
            GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");

            //导入数据
            String[] strTitle_Level1 = new String[gridView1.RowCount];
            String[] str2_Level1 = new String[gridView1.RowCount];
            double[] fValue_Level1 = new double[gridView1.RowCount];
            Color[] color_level1 = new Color[gridView1.RowCount];
            iLabelWidth1 = 0;


            //爬梳数据
            i = 0;//现在的有效行数
            int cnt = 0;//当前行数，从0开始
            for (cnt = 0; cnt < gridView1.RowCount; cnt++)
            {
                if (!Convert.ToString(gridView1.GetRowCellValue(cnt, "gridColumn0")).ToString().Equals(""))
                {
                    strTitle_Level1[i] = Convert.ToString(gridView1.GetRowCellValue(cnt, "gridColumn0"));
                    fValue_Level1[i] = Convert.ToDouble(gridView1.GetRowCellValue(cnt, "gridColumn1"));
                    color_level1[i] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(cnt, "gridColumn2")));
                    i++;

                }
            }
            iSumToTo = i;

            //AutoSortdata
            if (blChart_Dsc == true)
            {
                for (cnt = iSumToTo - 1; cnt > 0; cnt--)
                {
                    for (i = 0; i < cnt; i++)
                    {
                        if (fValue_Level1[i] < fValue_Level1[cnt])
                        {
                            double dtemp = fValue_Level1[i];
                            fValue_Level1[i] = fValue_Level1[cnt];
                            fValue_Level1[cnt] = dtemp;
                            string Strtemp = strTitle_Level1[i];
                            strTitle_Level1[i] = strTitle_Level1[cnt];
                            strTitle_Level1[cnt] = Strtemp;
                            Color c1 = color_level1[i];
                            color_level1[i] = color_level1[cnt];
                            color_level1[cnt] = c1;

                        }
                    }
                }
            }
            //进行爬梳

            inLabelWidth2 = 0;

            for (cnt = 0; cnt < iSumToTo; cnt++)
            {


                if (chkLabelPercent.Checked)
                    str2_Level1[cnt] =(fValue_Level1[cnt] / fValue_Level1.Max()).ToString("0%");
                else
                    str2_Level1[cnt] =fValue_Level1[cnt].ToString();

                iLabelWidth1 = (int)gp.MeasureString(str2_Level1[cnt] + " - " + strTitle_Level1[cnt], txtLabelFont.Font).Width;

                if (iLabelWidth1 > inLabelWidth2)
                    inLabelWidth2 = iLabelWidth1;
                

            }
            //进行基本运算
            if (iChart_Angle_d == 360)
            {
                //当显示为满圆时，扣除每项的间隔后除以数量
                iAngleDv = (float)(iChart_Angle_d - iSumToTo * iAngleSpace) / iSumToTo;
            }
            else
            {
                //当显示为非满圆时，扣除数量-1个间隔后除以数量
                iAngleDv = (float)(iChart_Angle_d - iAngleSpace * (iSumToTo - 1)) / iSumToTo;
            }//

            String strDrawTitle = null;
            strDrawTitle = txtTitle.Text;
            var blDraw_size = gp.MeasureString(strDrawTitle, txtTitleFont.Font);

            imgwidth = iRadius + inLabelWidth2 + LabeltoDrawline + iMargin_Left;//绘图区域
            imgheight = iRadius + inLabelWidth2 + LabeltoDrawline + iMargin_Top + (int)blDraw_size.Height + iTitle_Space;
            int drawwidth = 2 * imgwidth;
            int drawheight = 2 * imgheight;
            Bitmap btTemp = new Bitmap(drawwidth, drawheight);
            Graphics g = Graphics.FromImage(btTemp);
            g.Clear((Color)clrBack.Color);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // One path object is reused for every slice and is cleared with Reset at the start of
            // each iteration.
            GraphicsPath myPath = new GraphicsPath();
            
            //开始绘制
            float SweepAngleStart = iStart;
            for (i = 0; i < iSumToTo; i++)
            {
                // Inverted mapping: with iRadius 200 and iDrawTo 50, a value of 50 against a
                // maximum of 100 gives 200 - 150*0.5 = 125 px, so the band runs from 125 to 200.
                // The maximum value reaches down to 50.
                int R =(int)(iRadius - (iRadius - iDrawTo) * (fValue_Level1[i] / fValue_Level1.Max()));  //当前的半径

                SolidBrush b = new SolidBrush(color_level1[i]);
                // rectDraw1 bounds the fixed outer circle, and rectDraw bounds this slice's inner
                // circle.
                Rectangle rectDraw1 = new Rectangle(imgwidth - iRadius, imgheight - iRadius, 2 * iRadius, 2 * iRadius);
                Rectangle rectDraw = new Rectangle(imgwidth - R, imgheight - R, 2 * R, 2 * R);
                
                myPath.Reset();
                myPath.AddArc(rectDraw1, SweepAngleStart, iAngleDv);
                // After Reverse, the outer arc runs from the slice's end angle back to its start.
                // The inner arc added next joins from the start point and sweeps forward, and
                // FillPath closes the shape back to the outer end. Without the reversal, the
                // connecting lines would cross and the fill would form a bow-tie instead of a
                // band.
                myPath.Reverse();

                myPath.AddArc(rectDraw, SweepAngleStart, iAngleDv);
                
                g.FillPath(b, myPath);
                //绘制文本
                SizeF labelMeasure = g.MeasureString(str2_Level1[i] + " - " + strTitle_Level1[i], txtLabelFont.Font);

                if (Math.Cos(Math.PI * ((float)SweepAngleStart + (float)iAngleDv / 2) / 180) < 0)
                {
                    //绘制文本 - 左侧的时候
                    Matrix aa = g.Transform;
                    aa.RotateAt((float)SweepAngleStart + (float)iAngleDv / 2 - 180, new PointF(imgwidth, imgheight));
                    g.Transform = aa;
                    // Unlike the rose chart, the label offset is based on iRadius rather than R,
                    // because every band reaches the outer radius.
                    g.DrawString(str2_Level1[i] + " - " + strTitle_Level1[i], txtLabelFont.Font, new SolidBrush((Color)clrLabelFont.Color), imgwidth - iRadius - LabeltoDrawline - labelMeasure.Width, imgheight - (float)labelMeasure.Height / 2);
                    

                }
                else
                {
                    //绘制文本 - 右侧的时候
                    Matrix aa = g.Transform;
                    aa.RotateAt((float)SweepAngleStart + (float)iAngleDv / 2, new PointF(imgwidth, imgheight));
                    g.Transform = aa;
                    g.DrawString(strTitle_Level1[i] + " - " + str2_Level1[i], txtLabelFont.Font, new SolidBrush((Color)clrLabelFont.Color), (float)(imgwidth + iRadius + LabeltoDrawline), imgheight -(float)labelMeasure.Height / 2);


                }
                g.ResetTransform();

                // Start angles advance by one sweep plus one gap, as in the rose chart, so both
                // charts place their slices identically.
                SweepAngleStart = SweepAngleStart + iAngleDv + iAngleSpace;
            }



            //开始制作水印
            Font fa = new Font("宋体", iRadius / 15);
            // There is no centre disc here: the inner hole is formed by the paths themselves. The
            // watermark follows directly, under the same blReg condition and with the same layout.
            if (!blReg)
            {
                SizeF strmeasure = g.MeasureString("本图由不凡统计图制作", fa);
                g.DrawString("本图由不凡统计图制作", fa, new SolidBrush(Color.FromArgb(100, Color.Black)), new Point(imgwidth - (int)strmeasure.Width / 2, imgheight - iRadius / 2));
                g.DrawString("本图由不凡统计图制作", fa, new SolidBrush(Color.FromArgb(180, Color.Black)), new Point(imgwidth - (int)strmeasure.Width / 2, imgheight));
                g.DrawString("本图由不凡统计图制作", fa, new SolidBrush(Color.FromArgb(100, Color.Black)), new Point(imgwidth - (int)strmeasure.Width / 2, imgheight + iRadius / 2));
            }
            // The same crop and title steps as in the rose chart follow. Bounds come from the
            // drawn pixels, titles 0–2 extend upward and 3–5 downward, and the margins are then
            // added.
            Rectangle rect1 = MyFunction.GetDrawRange(btTemp, (Color)clrBack.Color);

            ptMin.X = rect1.Left;
            ptMin.Y = rect1.Top;
            ptMax.X = rect1.Right;
            ptMax.Y = rect1.Bottom;

            if (blTitle_Visable == true)
            {
                switch (cmbTitlePosition.SelectedIndex)
                {
                    case 0:     //上方左
                        ptStart.X = rect1.Left;
                        ptStart.Y = rect1.Top - iTitle_Space - (int)blDraw_size.Height;
                        ptMin.Y = rect1.Top - iTitle_Space - (int)blDraw_size.Height;
                        break;
                    case 1:         //上方中
                        ptStart.X = rect1.Left + (rect1.Width - (int)blDraw_size.Width) / 2;
                        ptStart.Y = rect1.Top - iTitle_Space - (int)blDraw_size.Height;
                        ptMin.Y = rect1.Top - iTitle_Space - (int)blDraw_size.Height;
                        break;
                    case 2:         //上方右
                        ptStart.X = rect1.Right - (int)blDraw_size.Width;
                        ptStart.Y = rect1.Top - iTitle_Space - (int)blDraw_size.Height;
                        ptMin.Y = rect1.Top - iTitle_Space - (int)blDraw_size.Height;
                        break;
                    case 3:         //下方左
                        ptStart.X = rect1.Left;
                        ptStart.Y = rect1.Bottom + iTitle_Space;
                        ptMax.Y = rect1.Bottom + iTitle_Space + (int)blDraw_size.Height;
                        break;
                    case 4:
                        ptStart.X = rect1.Left + (rect1.Width - (int)blDraw_size.Width) / 2;
                        ptStart.Y = rect1.Bottom + iTitle_Space;
                        ptMax.Y = rect1.Bottom + iTitle_Space + (int)blDraw_size.Height;
                        break;
                    case 5:
                        ptStart.X = rect1.Right - (int)blDraw_size.Width;
                        ptStart.Y = rect1.Bottom + iTitle_Space;
                        ptMax.Y = rect1.Bottom + iTitle_Space + (int)blDraw_size.Height;
                        break;
                }

            }
            ptMin.X = ptMin.X - iMargin_Left;
            ptMin.Y = ptMin.Y - iMargin_Top;
            ptMax.X = ptMax.X + iMargin_Left;
            ptMax.Y = ptMax.Y + iMargin_Top;

            picChart.Width = ptMax.X - ptMin.X;
            picChart.Height = ptMax.Y - ptMin.Y;


            if (blTitle_Visable == true)
            {
                g.DrawString(strDrawTitle, txtTitleFont.Font, new SolidBrush(colTitle_font_color), ptStart);
            }
            // The title has already been drawn onto btTemp by this point, so the copied rectangle
            // contains the bands, labels, watermark and title together.
            picChart.Image = AcquireRectangleImage(btTemp, new Rectangle(ptMin.X, ptMin.Y, picChart.Width, picChart.Height));
        }//End of Draw0203
    }//End of Class FrmMain

}//End of namespace
