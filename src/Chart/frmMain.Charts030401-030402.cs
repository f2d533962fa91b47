/*
 * Renders two variants of a pictorial column chart into picChart. Each kept grid row becomes a
 * column made by stacking copies of a resource image, and the number of copies is proportional to
 * the row's value. Each method reads sizes, margins and fonts from the form's controls and the
 * TextA1/TextA2 editors, collects rows from gridView1, and draws columns and labels onto an
 * oversized bitmap. It then trims to the rectangle returned by MyFunction.GetDrawRange, adds the
 * optional title and the margins, and crops with AcquireRectangleImage. The two methods differ
 * only in the image file, the vertical step between copies and the maximum copy count (50 or 30).
 */
using System;
using System.Drawing;
using System.Linq;

namespace Chart
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws the 030401 variant: copies of 030401.png are stacked 22 source pixels apart, up to
        /// 50 per column, and scaled so one copy is iA1 pixels wide.
        /// </summary>
        private void drawchart030401()
        {
            // Its Y becomes the common baseline on which every column's bottom sits; after
            // trimming, this point becomes the crop origin.
            Point pRangeLT = new Point();
            /// <summary>
            /// 绘图范围右下点（去除边距）
            /// </summary>
            Point pRangeRB = new Point();
            /// <summary>
            /// 主标题
            /// </summary>
            Point pMainTitle = new Point();

            int iSpaceLT = 0;//图周边距
            float iTitleH = 0;//投影主标题高度
            int iLabelH = 0;//标签间距

            int iMargin = 0;//页边距
            iMargin = System.Convert.ToInt32(txtTopMargin.Text);
            int iMarginLR = 0;//页边距
            iMarginLR = System.Convert.ToInt32(txtLeftMargin.Text);
            // iA1 is the drawn width of one image copy in pixels and iA2 is the gap between
            // neighbouring columns; Find(...)[0] expects each editor to exist under
            // tabNavigationPage1.
            int iA1 = System.Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)this.tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            int iA2 = System.Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)this.tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);

            Color clrFontTitle = this.clrFontTitle.Color;

            iSpaceLT = System.Convert.ToInt32(txtTitleSpace.Text);//图标题
            iLabelH = System.Convert.ToInt32(txtLabelSpace.Text);//标签间按钮
            Bitmap imgLabel = new Bitmap(@"../../Resources/030401.png");
            int wImg, hImg;//（花瓶）图片宽、高
            // Vertical step between stacked copies, in source pixels; a copy taller than this
            // overlaps the copy below it.
            int hDraw = 22;//（花瓶）增量高
            wImg = imgLabel.Width;
            hImg = imgLabel.Height;
            double dZoom;//绘制尺寸比例
            // Scale factor from source pixels to chart pixels, applied to both column width and
            // column height; for example, iA1 of 40 over an 80-pixel-wide image gives 0.5.
            dZoom = iA1 * 1.00 / wImg;
            Graphics g = this.CreateGraphics();
            // The height of a reference string in the label font is used as one label line height
            // for all vertical label spacing below.
            SizeF size = GetTextBounds(this.txtLabelFont.Font, System.Drawing.StringFormat.GenericTypographic, "统计图高度基准");
            iTitleH = size.Height;

            string[] lTitle = new string[this.gridView1.RowCount];
            double[] lValues = new double[this.gridView1.RowCount];
            //获取统计图数据
            int n = 0;
            // Rows whose gridColumn0 text is empty are skipped and the rest are packed to the
            // front, so n counts the kept rows and any slots from n onward stay null and 0.
            for (int i = 0; i < this.gridView1.RowCount; i++)
            {
                if (!string.IsNullOrEmpty(this.gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {
                    lTitle[n] = System.Convert.ToString(this.gridView1.GetRowCellValue(i, "gridColumn0"));
                    lValues[n] = System.Convert.ToDouble(this.gridView1.GetRowCellValue(i, "gridColumn1"));
                    n++;
                }
            }
            int r = n;
            // Scaled height of the tallest possible column (50 copies); with hImg 60 and dZoom 0.5
            // it is (50*22+60)*0.5 = 580.
            int hDistance = (int)((50 * hDraw + hImg) * dZoom);//－－－－－－－标签距离底部距离（图坐标高度，与背景高计算有关）
            string sTitle = this.txtTitle.Text;//图标题文字
            SizeF sizeTitle = g.MeasureString(sTitle, this.txtTitleFont.Font);
            pRangeLT.X = 100 + iMarginLR;
            // The baseline sits low enough to leave room above it for the tallest column, two
            // label lines, the label spacing, the title, the title spacing and the top margin.
            pRangeLT.Y = hDistance + (int)iTitleH + iLabelH + iMargin + (int)sizeTitle.Height + iSpaceLT;//－－－－－－－－绘制范围左上点
            // An upper estimate of width: 100 pixels plus both side margins, plus, for each
            // column, the scaled image width with 10 extra pixels and the gap; any surplus is
            // trimmed later.
            pRangeRB.X = pRangeLT.X + (int)(r * ((wImg + 10) * dZoom + iA2)) + iMarginLR;//－－－－－－－－绘制范围右下点
            // Below the baseline there is room for the bottom-label variant (2.4 label lines plus
            // spacing), a title and the margin.
            pRangeRB.Y = pRangeLT.Y + (int)(iTitleH * 2.4) + iLabelH + iMargin + (int)sizeTitle.Height + iSpaceLT;//－－－－－－－－绘制范围右下点
            picChart.Width = pRangeRB.X;
            picChart.Height = pRangeRB.Y;
            // Canvas at the estimated size; it is cleared to the background colour, and that same
            // colour is passed to the trimming step later.
            Bitmap bmpC = new Bitmap(pRangeRB.X, pRangeRB.Y);//－－主画板－－绘制范围＊比例－－
            Graphics gBase = Graphics.FromImage(bmpC);
            gBase.Clear(this.clrBack.Color);
            gBase.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            PointF pDraw;
            StringFormat strFmt = System.Drawing.StringFormat.GenericTypographic;
            // Supplies a 0–5 pixel horizontal jitter for each stacked copy; the 7 extra pixels in
            // iWidth leave room for that shift.
            System.Random rd = new System.Random();//－－－－－－－－－背景材质起始位置－－－－－－－－－
            int wLabel = pRangeLT.X;
            for (int i = 0; i < r; i++)//绘制右边n个棒面及左右两端标签－－－－－－－
            {
                string sTitleLabel = lTitle[i];//－－－－－－－－－－大标签－－－－－－－－－－
                string sBtnLabel;//－－－－－－－－－－小标签－－－－－－－－－－
                if (chkLabelPercent.Checked)//－－－－－－－－－－－－－－－－－－百分比－－－－－－－－－－－－－
                {
                    // Percentage of the largest value; for example, 30 with a maximum of 60 gives
                    // "50%".
                    sBtnLabel = (lValues[i] / lValues.Max()).ToString("0%");
                }
                else
                {
                    sBtnLabel = lValues[i].ToString();
                }
                int iWidth = wImg + 7;
                // Copy count is 50 times value/max, truncated; 30 of 60 gives 25 copies, and a
                // count that truncates to zero is raised to one copy.
                int nTile = (int)(50.0 * (lValues[i] / lValues.Max()));//－－－－－绘制n个；
                int hImgAct;//－－－－－－－－－－和花瓶自然贴合的实际图片高－－－－－－－－－－－－
                if (nTile == 0)
                {
                    nTile = 1;
                    hImgAct = hImg;
                }
                else
                {
                    // Height of the stack: 25 copies with step 22 and image height 60 give
                    // 24*22+60 = 588 pixels.
                    hImgAct = (nTile - 1) * hDraw + hImg;
                }
                // Each column is composed at source resolution on its own bitmap and then scaled
                // once onto the canvas.
                Bitmap bmpB = new Bitmap(iWidth, hImgAct);
                Graphics g2 = Graphics.FromImage(bmpB);
                g2.Clear(this.clrBack.Color);
                g2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                for (int j = 0; j < nTile; j++)
                {
                    // j = 0 places the bottom copy at y = hImgAct - hImg, and each later copy is
                    // hDraw higher; in the 588 example, j = 24 lands at y = 0, and every later
                    // copy is painted over the top of the one below.
                    g2.DrawImage(imgLabel, new Rectangle(rd.Next(6), hImgAct - hImg - (j * hDraw), wImg, hImg), new Rectangle(0, 0, wImg, hImg), GraphicsUnit.Pixel);
                }
                // The scaled column is placed so its bottom lands on the baseline pRangeLT.Y and
                // its top is at the baseline minus dZoom*hImgAct.
                gBase.DrawImage(bmpB, new Rectangle(wLabel, (int)(pRangeLT.Y - (dZoom * hImgAct)), (int)(iWidth * dZoom), (int)(hImgAct * dZoom)), new Rectangle(0, 0, iWidth, hImgAct), GraphicsUnit.Pixel);
                // Above-column labels: the name goes 2.4 line heights above the column top and the
                // value one line height above it, both raised by iLabelH and centred within iA1
                // pixels.
                if (this.cmbLabelPosition.SelectedIndex == 0)//标签显示在柱子上
                {
                    size = GetTextBounds(this.txtLabelFont.Font, strFmt, sTitleLabel);
                    pDraw = new PointF((int)(wLabel + ((iA1 - size.Width) / 2.0f)), (int)(pRangeLT.Y - (dZoom * hImgAct) - (iTitleH * 2.4) - iLabelH));
                    gBase.DrawString(sTitleLabel, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), pDraw);
                    size = GetTextBounds(this.txtLabelFont.Font, strFmt, sBtnLabel);
                    pDraw = new PointF((int)(wLabel + ((iA1 - size.Width) / 2.0f)), (int)(pRangeLT.Y - (dZoom * hImgAct) - iTitleH - iLabelH));
                    gBase.DrawString(sBtnLabel, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), pDraw);
                }
                else if (this.cmbLabelPosition.SelectedIndex == 1)//标签显示在底部
                {
                    // Bottom labels: the name goes iLabelH below the baseline and the value 1.4
                    // line heights lower; any other selected index draws no labels.
                    size = GetTextBounds(this.txtLabelFont.Font, strFmt, sTitleLabel);
                    pDraw = new PointF((int)(wLabel + ((iA1 - size.Width) / 2.0f)), pRangeLT.Y + iLabelH);
                    gBase.DrawString(sTitleLabel, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), pDraw);
                    size = GetTextBounds(this.txtLabelFont.Font, strFmt, sBtnLabel);
                    pDraw = new PointF((int)(wLabel + ((iA1 - size.Width) / 2.0f)), pRangeLT.Y + iLabelH + (int)(iTitleH * 1.4));
                    gBase.DrawString(sBtnLabel, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), pDraw);
                }

                // Advances to the next column by the scaled column width plus the gap iA2.
                wLabel = wLabel + (int)(iWidth * dZoom) + iA2;
            }
            // Both range corners are replaced by the rectangle GetDrawRange returns for the
            // background colour, so all later placement is relative to this rectangle rather than
            // to the estimated canvas.
            Rectangle rectOrigin = MyFunction.GetDrawRange(bmpC, this.clrBack.Color);//－－去边－－
            pRangeLT.X = rectOrigin.Left;
            pRangeLT.Y = rectOrigin.Top;
            pRangeRB.X = rectOrigin.Right;
            pRangeRB.Y = rectOrigin.Bottom;
            // When frmMain.blReg is false, a semi-transparent string is drawn. Its font size is
            // one twentieth of the content width, it is centred horizontally, and its top sits at
            // the content's vertical middle.
            if (!frmMain.blReg)
            {
                Font fontBGSize = new Font("宋体", (pRangeRB.X - pRangeLT.X) / 20);
                SizeF sizeADV = gBase.MeasureString("本图由不凡统计图制作", fontBGSize);//获取文字尺寸
                gBase.DrawString("本图由不凡统计图制作", fontBGSize, new SolidBrush(Color.FromArgb(150, Color.Black)), new Point((pRangeLT.X + pRangeRB.X) / 2 - ((int)sizeADV.Width) / 2, (pRangeLT.Y + pRangeRB.Y) / 2));
            }
            if (chkTitleVisible.Checked)
            {
                // Indexes 0–2 place the title above the content and 3 or more place it below; the
                // matching range edge is extended by the title height and iSpaceLT so the crop
                // includes the title.
                if (cmbTitlePosition.SelectedIndex < 3)
                {
                    pRangeLT.Y = rectOrigin.Top - iSpaceLT - (int)sizeTitle.Height;

                }
                else
                {
                    pRangeRB.Y = rectOrigin.Bottom + iSpaceLT + (int)sizeTitle.Height;
                }
                pMainTitle.Y = cmbTitlePosition.SelectedIndex < 3 ? rectOrigin.Top - iSpaceLT - (int)sizeTitle.Height : rectOrigin.Bottom + iSpaceLT;
                // Index modulo 3 chooses left, centre or right alignment against the trimmed
                // content; for example, index 4 gives bottom centre.
                switch (cmbTitlePosition.SelectedIndex % 3)
                {
                    case 0:
                        pMainTitle.X = rectOrigin.Left;
                        break;
                    case 1:
                        pMainTitle.X = rectOrigin.Left + (rectOrigin.Width - (int)sizeTitle.Width) / 2;
                        break;
                    case 2:
                        pMainTitle.X = rectOrigin.Right - (int)sizeTitle.Width;
                        break;
                }

            }
            // Margins are added after trimming, so their size does not depend on how far off the
            // earlier canvas estimate was.
            pRangeLT.X = pRangeLT.X - iMarginLR;
            pRangeLT.Y = pRangeLT.Y - iMargin;
            pRangeRB.X = pRangeRB.X + iMarginLR;
            pRangeRB.Y = pRangeRB.Y + iMargin;
            picChart.Width = pRangeRB.X - pRangeLT.X;
            picChart.Height = pRangeRB.Y - pRangeLT.Y;
            if (chkTitleVisible.Checked)//－－－－－－－－主标题内容－－－－－－－－
            {
                // The title is drawn last on the same canvas, after the watermark, so it lies
                // inside the crop rectangle computed above.
                gBase.DrawString(sTitle, this.txtTitleFont.Font, new SolidBrush(clrFontTitle), pMainTitle);
            }
            // The crop starts at the margin-adjusted top-left corner, and its size equals the
            // picChart size set just above.
            picChart.Image = AcquireRectangleImage(bmpC, new Rectangle(pRangeLT.X, pRangeLT.Y, picChart.Width, picChart.Height));
        }

        /// <summary>
        /// Draws the 030402 variant with the same layout steps as drawchart030401, but using
        /// 030402.png, a 53-pixel step between copies and at most 30 copies per column.
        /// </summary>
        private void drawchart030402()
        {
            Point pRangeLT = new Point();
            /// <summary>
            /// 绘图范围右下点（去除边距）
            /// </summary>
            Point pRangeRB = new Point();
            /// <summary>
            /// 主标题
            /// </summary>
            Point pMainTitle = new Point();

            int iSpaceLT = 0;//图周边距
            float iTitleH = 0;//投影主标题高度
            int iLabelH = 0;//标签间距

            int iMargin = 0;//页边距
            iMargin = System.Convert.ToInt32(txtTopMargin.Text);
            int iMarginLR = 0;//页边距
            iMarginLR = System.Convert.ToInt32(txtLeftMargin.Text);
            int iA1 = System.Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)this.tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            int iA2 = System.Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)this.tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);


            Color clrFontTitle = this.clrFontTitle.Color;

            iSpaceLT = System.Convert.ToInt32(txtTitleSpace.Text);//图标题
            iLabelH = System.Convert.ToInt32(txtLabelSpace.Text);//标签间按钮
            Bitmap imgLabel = new Bitmap(@"../../Resources/030402.png");
            int wImg, hImg;//（花瓶）图片宽、高
            // A larger step than the 030401 variant; copies overlap only where the image is taller
            // than 53 pixels.
            int hDraw = 53;//（花瓶）增量高
            wImg = imgLabel.Width;
            hImg = imgLabel.Height;
            double dZoom;//绘制尺寸比例
            dZoom = iA1 * 1.00 / wImg;
            Graphics g = this.CreateGraphics();
            SizeF size = GetTextBounds(this.txtLabelFont.Font, System.Drawing.StringFormat.GenericTypographic, "统计图高度基准");
            iTitleH = size.Height;

            string[] lTitle = new string[this.gridView1.RowCount];
            double[] lValues = new double[this.gridView1.RowCount];
            //获取统计图数据
            int n = 0;
            for (int i = 0; i < this.gridView1.RowCount; i++)
            {
                if (!string.IsNullOrEmpty(this.gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {
                    lTitle[n] = System.Convert.ToString(this.gridView1.GetRowCellValue(i, "gridColumn0"));
                    lValues[n] = System.Convert.ToDouble(this.gridView1.GetRowCellValue(i, "gridColumn1"));
                    n++;
                }
            }
            int r = n;
            // Tallest possible column here is 30 copies at step 53; with hImg 60 and dZoom 0.5 it
            // is (30*53+60)*0.5 = 825.
            int hDistance = (int)((30 * hDraw + hImg) * dZoom);//－－－－－－－标签距离底部距离（图坐标高度，与背景高计算有关）
            string sTitle = this.txtTitle.Text;//图标题文字
            SizeF sizeTitle = g.MeasureString(sTitle, this.txtTitleFont.Font);
            pRangeLT.X = 100 + iMarginLR;
            pRangeLT.Y = hDistance + (int)iTitleH + iLabelH + iMargin + (int)sizeTitle.Height + iSpaceLT;//－－－－－－－－绘制范围左上点
            pRangeRB.X = pRangeLT.X + (int)(r * ((wImg + 10) * dZoom + iA2)) + iMarginLR;//－－－－－－－－绘制范围右下点
            pRangeRB.Y = pRangeLT.Y + (int)(iTitleH * 2.4) + iLabelH + iMargin + (int)sizeTitle.Height + iSpaceLT;//－－－－－－－－绘制范围右下点
            picChart.Width = pRangeRB.X;
            picChart.Height = pRangeRB.Y;
            Bitmap bmpC = new Bitmap(pRangeRB.X, pRangeRB.Y);//－－主画板－－绘制范围＊比例－－
            Graphics gBase = Graphics.FromImage(bmpC);
            gBase.Clear(this.clrBack.Color);
            gBase.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            PointF pDraw;
            StringFormat strFmt = System.Drawing.StringFormat.GenericTypographic;
            System.Random rd = new System.Random();//－－－－－－－－－背景材质起始位置－－－－－－－－－
            // Column x position, advanced after each column by its scaled width plus iA2.
            int wLabel = pRangeLT.X;
            for (int i = 0; i < r; i++)//绘制右边n个棒面及左右两端标签－－－－－－－
            {
                string sTitleLabel = lTitle[i];//－－－－－－－－－－大标签－－－－－－－－－－
                string sBtnLabel;//－－－－－－－－－－小标签－－－－－－－－－－
                if (chkLabelPercent.Checked)//－－－－－－－－－－－－－－－－－－百分比－－－－－－－－－－－－－
                {
                    sBtnLabel = (lValues[i] / lValues.Max()).ToString("0%");
                }
                else
                {
                    sBtnLabel = lValues[i].ToString();
                }
                int iWidth = wImg + 7;
                // Copy count is 30 times value/max, truncated; 30 of 60 gives 15 copies and a
                // stack height of 14*53+hImg.
                int nTile = (int)(30.0 * (lValues[i] / lValues.Max()));//－－－－－绘制n个；
                int hImgAct;//－－－－－－－－－－和花瓶自然贴合的实际图片高－－－－－－－－－－－－
                if (nTile == 0)
                {
                    nTile = 1;
                    hImgAct = hImg;
                }
                else
                {
                    hImgAct = (nTile - 1) * hDraw + hImg;
                }
                Bitmap bmpB = new Bitmap(iWidth, hImgAct);
                Graphics g2 = Graphics.FromImage(bmpB);
                g2.Clear(this.clrBack.Color);
                g2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                for (int j = 0; j < nTile; j++)
                {
                    g2.DrawImage(imgLabel, new Rectangle(rd.Next(6), hImgAct - hImg - (j * hDraw), wImg, hImg), new Rectangle(0, 0, wImg, hImg), GraphicsUnit.Pixel);
                }
                gBase.DrawImage(bmpB, new Rectangle(wLabel, (int)(pRangeLT.Y - (dZoom * hImgAct)), (int)(iWidth * dZoom), (int)(hImgAct * dZoom)), new Rectangle(0, 0, iWidth, hImgAct), GraphicsUnit.Pixel);
                if (this.cmbLabelPosition.SelectedIndex == 0)//标签显示在柱子上
                {
                    size = GetTextBounds(this.txtLabelFont.Font, strFmt, sTitleLabel);
                    pDraw = new PointF((int)(wLabel + ((iA1 - size.Width) / 2.0f)), (int)(pRangeLT.Y - (dZoom * hImgAct) - (iTitleH * 2.4) - iLabelH));
                    gBase.DrawString(sTitleLabel, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), pDraw);
                    size = GetTextBounds(this.txtLabelFont.Font, strFmt, sBtnLabel);
                    pDraw = new PointF((int)(wLabel + ((iA1 - size.Width) / 2.0f)), (int)(pRangeLT.Y - (dZoom * hImgAct) - iTitleH - iLabelH));
                    gBase.DrawString(sBtnLabel, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), pDraw);
                }
                else if (this.cmbLabelPosition.SelectedIndex == 1)//标签显示在底部
                {
                    size = GetTextBounds(this.txtLabelFont.Font, strFmt, sTitleLabel);
                    pDraw = new PointF((int)(wLabel + ((iA1 - size.Width) / 2.0f)), pRangeLT.Y + iLabelH);
                    gBase.DrawString(sTitleLabel, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), pDraw);
                    size = GetTextBounds(this.txtLabelFont.Font, strFmt, sBtnLabel);
                    pDraw = new PointF((int)(wLabel + ((iA1 - size.Width) / 2.0f)), pRangeLT.Y + iLabelH + (int)(iTitleH * 1.4));
                    gBase.DrawString(sBtnLabel, this.txtLabelFont.Font, new SolidBrush(this.clrLabelFont.Color), pDraw);
                }
                wLabel = wLabel + (int)(iWidth * dZoom) + iA2;
            }
            // The trimmed content rectangle becomes the reference for the watermark, the title and
            // the margins.
            Rectangle rectOrigin = MyFunction.GetDrawRange(bmpC, this.clrBack.Color);//－－去边－－
            pRangeLT.X = rectOrigin.Left;
            pRangeLT.Y = rectOrigin.Top;
            pRangeRB.X = rectOrigin.Right;
            pRangeRB.Y = rectOrigin.Bottom;
            if (!frmMain.blReg)
            {
                Font fontBGSize = new Font("宋体", (pRangeRB.X - pRangeLT.X) / 20);
                SizeF sizeADV = gBase.MeasureString("本图由不凡统计图制作", fontBGSize);//获取文字尺寸
                gBase.DrawString("本图由不凡统计图制作", fontBGSize, new SolidBrush(Color.FromArgb(150, Color.Black)), new Point((pRangeLT.X + pRangeRB.X) / 2 - ((int)sizeADV.Width) / 2, (pRangeLT.Y + pRangeRB.Y) / 2));
            }
            if (chkTitleVisible.Checked)
            {
                if (cmbTitlePosition.SelectedIndex < 3)
                {
                    pRangeLT.Y = rectOrigin.Top - iSpaceLT - (int)sizeTitle.Height;

                }
                else
                {
                    pRangeRB.Y = rectOrigin.Bottom + iSpaceLT + (int)sizeTitle.Height;
                }
                pMainTitle.Y = cmbTitlePosition.SelectedIndex < 3 ? rectOrigin.Top - iSpaceLT - (int)sizeTitle.Height : rectOrigin.Bottom + iSpaceLT;
                switch (cmbTitlePosition.SelectedIndex % 3)
                {
                    case 0:
                        pMainTitle.X = rectOrigin.Left;
                        break;
                    case 1:
                        pMainTitle.X = rectOrigin.Left + (rectOrigin.Width - (int)sizeTitle.Width) / 2;
                        break;
                    case 2:
                        pMainTitle.X = rectOrigin.Right - (int)sizeTitle.Width;
                        break;
                }

            }
            // Side and top/bottom margins are applied around the trimmed content and the title
            // before the crop size is set.
            pRangeLT.X = pRangeLT.X - iMarginLR;
            pRangeLT.Y = pRangeLT.Y - iMargin;
            pRangeRB.X = pRangeRB.X + iMarginLR;
            pRangeRB.Y = pRangeRB.Y + iMargin;
            picChart.Width = pRangeRB.X - pRangeLT.X;
            picChart.Height = pRangeRB.Y - pRangeLT.Y;
            if (chkTitleVisible.Checked)//－－－－－－－－主标题内容－－－－－－－－
            {
                gBase.DrawString(sTitle, this.txtTitleFont.Font, new SolidBrush(clrFontTitle), pMainTitle);
            }
            picChart.Image = AcquireRectangleImage(bmpC, new Rectangle(pRangeLT.X, pRangeLT.Y, picChart.Width, picChart.Height));
        }
    }
}
