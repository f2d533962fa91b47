/*
 * Renders two pictogram bar charts from the grid rows, each on an oversized in-memory canvas that
 * is then cropped to its drawn content. Both methods use the same flow: read the layout numbers
 * from the text boxes, collect the non-empty rows, and size the canvas. Each row gets an icon
 * whose opaque pixels are recoloured in place to the row's colour, then the labels are drawn. The
 * content bounds are measured, a watermark is added when blReg is false, and an optional title is
 * placed above or below in one of six positions. Finally the canvas is cropped with the margins
 * into picChart.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.Util;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars.Navigation;
using DevExpress.Utils;

namespace Chart {
    public partial class frmMain {
        /// <summary>
        /// Draws one horizontal band per row: a thin bar whose length is proportional to value/max,
        /// the recoloured icon just past the bar's end, the row label to the left, and the value
        /// text above the bar.
        /// </summary>
        private void drawchart030701() {
            int i, n, ctHeight, ctWidth, heightAll = 0;
            int topMargin, leftMargin, chartWidth, chartHeight, widthLabel, maxWidthLabel, akY, bkY, cakY;
            int heightText = 0;
            topMargin = System.Convert.ToInt32(txtTopMargin.Text);
            leftMargin = System.Convert.ToInt32(txtLeftMargin.Text);
            // Controls.Find searches nested controls. Indexing [0] throws when no control with
            // that name exists, and the cast throws if it is not a TextEdit.
            chartWidth = System.Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            chartHeight = System.Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
            akY = System.Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text);
            Color titleColor = clrFontTitle.Color;
            int titleSpace = System.Convert.ToInt32(txtTitleSpace.Text);
            heightText = System.Convert.ToInt32(txtLabelSpace.Text);
            Bitmap bitmap = new(@"../../Resources/030701.png");
            int bmapWidth = bitmap.Width;
            int bmapHeight = bitmap.Height;
            int w; ;
            Graphics g = CreateGraphics();
            SizeF size;
            size = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            int textHeight = (int)size.Height; ;
            string[] label = new string[gridView1.RowCount];
            float[] value = new float[gridView1.RowCount];
            Color[] color = new Color[gridView1.RowCount]; ;
            n = 0;
            maxWidthLabel = 0;
            // Alongside collecting rows, this loop tracks the widest label in the label font. That
            // width reserves the left gutter so that every right-aligned label fits.
            for (int cn = 0; cn < gridView1.RowCount; cn++) {
                if (!String.IsNullOrEmpty(gridView1.GetRowCellValue(cn, "gridColumn0").ToString())) {
                    label[n] = Convert.ToString(gridView1.GetRowCellValue(cn, "gridColumn0"));
                    value[n] = Convert.ToSingle(gridView1.GetRowCellValue(cn, "gridColumn1"));
                    color[n] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(cn, "gridColumn2")));
                    widthLabel = (int)g.MeasureString(label[n], txtLabelFont.Font).Width;
                    if (widthLabel > maxWidthLabel) {
                        maxWidthLabel = widthLabel;
                    }
                    n++;
                }
            }
            ctHeight = n;
            string tt = txtTitle.Text;
            SizeF titlesize = g.MeasureString(tt, txtTitleFont.Font);
            // This is the X where every bar starts: the left margin, plus the gutter of
            // maxWidthLabel, leftMargin and heightText.
            int topMarginEditOld = leftMargin + (maxWidthLabel + leftMargin + heightText);
            int chartMarginEditOld = topMargin + (int)titlesize.Height + titleSpace;
            // The width covers the longest bar (chartWidth), the icon scaled to chartHeight with
            // its aspect kept, and the label gutter on both sides.
            int widthAll = chartWidth + bmapWidth * chartHeight / bmapHeight + 2 * (maxWidthLabel + leftMargin + heightText);
            // Each row takes chartHeight plus an akY gap, and the title band plus top margin is
            // reserved both above and below.
            heightAll = ctHeight * (chartHeight + akY) + 2 * (int)(titlesize.Height + titleSpace + topMargin);
            Bitmap bitmapAll = new(widthAll, heightAll);
            Graphics gA = Graphics.FromImage(bitmapAll);
            gA.Clear(clrBack.Color);
            gA.SmoothingMode = SmoothingMode.AntiAlias;
            for (i = 0; i < ctHeight; i++) {
                string tap;
                // The "00%" format multiplies by 100 and pads to two digits. For example, 0.05
                // becomes "05%", 0.5 becomes "50%" and 1 becomes "100%".
                if (chkLabelPercent.Checked) {
                    tap = (value[i] / value.Max()).ToString("00%");
                }
                else {
                    tap = value[i].ToString();
                }
                Color colorId = color[i];
                cakY = i;
                bkY = topMarginEditOld;
                // For example, chartWidth = 300, value 20 and max 80 give a 75 px bar. The largest
                // row always spans the full chartWidth.
                ctWidth = (int)(chartWidth * (value[i] / value.Max()));
                // The bar is a strip one ninth of chartHeight tall, sitting in the bottom ninth of
                // the row's band.
                Rectangle r1 = new(bkY, chartMarginEditOld + cakY * (chartHeight + akY) + chartHeight * 8 / 9, ctWidth, chartHeight / 9);
                SolidBrush a = new(colorId);
                gA.FillRectangle(a, r1);
                Rectangle rect = new(0, 0, bitmap.Width, bitmap.Height);
                // The same bitmap is recoloured on every pass, overwriting the previous row's
                // colour before it is drawn again.
                BitmapData bmpData = bitmap.LockBits(rect, ImageLockMode.ReadWrite, bitmap.PixelFormat);
                IntPtr ptr = bmpData.Scan0;
                int nBytes = Math.Abs(bmpData.Stride) * bitmap.Height;
                byte[] regbyte = new byte[nBytes];
                Marshal.Copy(ptr, regbyte, 0, nBytes);
                int iterations;
                // The loop steps 4 bytes per pixel and treats byte 3 as alpha in B, G, R, A order,
                // so it relies on a 32-bit ARGB image. Only pixels that are not fully transparent
                // get the row colour; alpha is untouched.
                for (iterations = regbyte.Length, w = 0; w < iterations; w += 4) {
                    if (regbyte[w + 3] != 0) {
                        regbyte[w] = color[i].B;
                        regbyte[w + 1] = color[i].G;
                        regbyte[w + 2] = color[i].R;
                    }
                }
                Marshal.Copy(regbyte, 0, ptr, nBytes);
                bitmap.UnlockBits(bmpData);
                gA.SmoothingMode = SmoothingMode.HighQuality;
                gA.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // The icon starts 5 px after the bar's end and fills the full band height, with
                // its width scaled to keep the aspect ratio. For example, a 200 x 100 image at
                // chartHeight 60 is drawn 120 x 60.
                gA.DrawImage(bitmap, new Rectangle(bkY + ctWidth + 5, chartMarginEditOld + cakY * (chartHeight + akY), bmapWidth * chartHeight / bmapHeight, chartHeight), new Rectangle(0, 0, bmapWidth, bmapHeight), GraphicsUnit.Pixel);
                size = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, label[i]);
                // The label is right-aligned to end heightText before the bar start, and its
                // bottom is aligned with the bottom of the band.
                PointF p1 = new(bkY - heightText - size.Width, (int)(chartMarginEditOld + cakY * (chartHeight + akY) + chartHeight - size.Height));
                gA.DrawString(label[i], txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), p1);
                // Index 0 puts the value text at the bar's left end, 1 centres it over the bar,
                // and 2 right-aligns it to the bar's end. In every case it sits 8 px above the
                // bar. Any other index draws no value.
                if (cmbLabelPosition.SelectedIndex == 0) {
                    size = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, tap);
                    p1 = new PointF(topMarginEditOld, (int)(chartMarginEditOld + cakY * (chartHeight + akY) + chartHeight * 8 / 9 - 8 - size.Height));
                    gA.DrawString(tap, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), p1);
                }
                else if (cmbLabelPosition.SelectedIndex == 1) {
                    size = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, tap);
                    p1 = new PointF(topMarginEditOld + (ctWidth - size.Width) / 2, (int)(chartMarginEditOld + cakY * (chartHeight + akY) + chartHeight * 8 / 9 - 8 - size.Height));
                    gA.DrawString(tap, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), p1);
                }
                else if (cmbLabelPosition.SelectedIndex == 2) {
                    size = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, tap);
                    p1 = new PointF(topMarginEditOld + ctWidth - size.Width, (int)(chartMarginEditOld + cakY * (chartHeight + akY) + chartHeight * 8 / 9 - 8 - size.Height));
                    gA.DrawString(tap, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), p1);
                }
            }
            Point topleft = new();
            Point bottomRight = new();
            Point topleftTitle = new();
            // The watermark and title are positioned from the drawn bounds, not the canvas size,
            // so unused canvas padding does not shift them.
            Rectangle rec = MyFunction.GetDrawRange(bitmapAll, clrBack.Color);
            topleft.X = rec.Left;
            topleft.Y = rec.Top;
            bottomRight.X = rec.Right;
            bottomRight.Y = rec.Bottom;
            // The font size is a twentieth of the content width, computed with integer division,
            // and the text is centred on the content's midpoint.
            if (!blReg) {
                Font f = new("宋体", (float)((bottomRight.X - topleft.X) / 20));
                size = gA.MeasureString("本图由不凡统计图制作", f);
                gA.DrawString("本图由不凡统计图制作", f, new SolidBrush(Color.FromArgb(150, Color.Black)), new System.Drawing.Point((topleft.X + bottomRight.X) / 2 - ((int)(size.Width)) / 2, (topleft.Y + bottomRight.Y) / 2));
            }
            // Cases 0–2 place the title above the content (left, centred, right) and extend
            // topleft.Y. Cases 3–5 place it below and extend bottomRight.Y.
            if (chkTitleVisible.Checked) {
                switch (cmbTitlePosition.SelectedIndex) {
                    case 0:
                        topleftTitle.X = rec.Left;
                        topleftTitle.Y = rec.Top - titleSpace - (int)titlesize.Height;
                        topleft.Y = rec.Top - titleSpace - (int)titlesize.Height;
                        break;
                    case 1:
                        topleftTitle.X = rec.Left + (rec.Width - (int)titlesize.Width) / 2;
                        topleftTitle.Y = rec.Top - titleSpace - (int)titlesize.Height;
                        topleft.Y = rec.Top - titleSpace - (int)titlesize.Height;
                        break;
                    case 2:
                        topleftTitle.X = rec.Right - (int)titlesize.Width;
                        topleftTitle.Y = rec.Top - titleSpace - (int)titlesize.Height;
                        topleft.Y = rec.Top - titleSpace - (int)titlesize.Height;
                        break;
                    case 3:
                        topleftTitle.X = rec.Left;
                        topleftTitle.Y = rec.Bottom + titleSpace;
                        bottomRight.Y = rec.Bottom + titleSpace + (int)titlesize.Height;
                        break;
                    case 4:
                        topleftTitle.X = rec.Left + (rec.Width - (int)titlesize.Width) / 2;
                        topleftTitle.Y = rec.Bottom + titleSpace;
                        bottomRight.Y = rec.Bottom + titleSpace + (int)titlesize.Height;
                        break;
                    case 5:
                        topleftTitle.X = rec.Right - (int)titlesize.Width;
                        topleftTitle.Y = rec.Bottom + titleSpace;
                        bottomRight.Y = rec.Bottom + titleSpace + (int)titlesize.Height;
                        break;
                }
            }
            // The margins are applied after the title extension, so the crop surrounds both.
            topleft.X = topleft.X - leftMargin;
            topleft.Y = topleft.Y - topMargin;
            bottomRight.X = bottomRight.X + leftMargin;
            bottomRight.Y = bottomRight.Y + topMargin;
            picChart.Width = bottomRight.X - topleft.X;
            picChart.Height = bottomRight.Y - topleft.Y;
            if (chkTitleVisible.Checked) {
                gA.DrawString(tt, txtTitleFont.Font, new SolidBrush(titleColor), topleftTitle);
            }
            // The title is drawn onto the canvas before cropping, inside the crop rectangle
            // computed above.
            picChart.Image = AcquireRectangleImage(bitmapAll, new Rectangle(topleft.X, topleft.Y, picChart.Width, picChart.Height));
        }

        /// <summary>
        /// Draws the rows sorted ascending along a gray line rising at a 77:430 slope. Each row's
        /// recoloured icon stands on the line at a distance proportional to value/max, and "value -
        /// label" text runs downward beneath it.
        /// </summary>
        private void drawchart030702() {
            int i, n, ctHeight, ctWidth, heightAll = 0;
            int topMargin, leftMargin, heightLabel, maxWidthLabel, widthLabel, akY;
            int heightText = 0;
            topMargin = System.Convert.ToInt32(txtTopMargin.Text);
            leftMargin = System.Convert.ToInt32(txtLeftMargin.Text);
            // TextA1 is the horizontal run of the sloped line, and TextA2 is the icon height.
            heightLabel = System.Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
            akY = System.Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
            Color titleColor = clrFontTitle.Color;
            int titleSpace = System.Convert.ToInt32(txtTitleSpace.Text);
            heightText = System.Convert.ToInt32(txtLabelSpace.Text);
            Bitmap bitmap = new(@"../../Resources/030702.png");
            int bmapWidth = bitmap.Width;
            int bmapHeight = bitmap.Height;
            int ctWidthY = akY / bmapHeight;
            int w;
            Graphics g = CreateGraphics();
            SizeF size;
            size = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            int textHeight = (int)size.Height; ;
            string[] label = new string[gridView1.RowCount];
            double[] value = new double[gridView1.RowCount];
            Color[] color = new Color[gridView1.RowCount]; ;
            n = 0;
            maxWidthLabel = 0;
            for (int cn = 0; cn < gridView1.RowCount; cn++) {
                if (!String.IsNullOrEmpty(gridView1.GetRowCellValue(cn, "gridColumn0").ToString())) {
                    label[n] = Convert.ToString(gridView1.GetRowCellValue(cn, "gridColumn0"));
                    value[n] = Convert.ToSingle(gridView1.GetRowCellValue(cn, "gridColumn1"));
                    color[n] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(cn, "gridColumn2")));
                    widthLabel = (int)g.MeasureString(label[n], txtLabelFont.Font).Width;
                    if (widthLabel > maxWidthLabel) {
                        maxWidthLabel = widthLabel;
                    }
                    n++;
                }
            }
            ctHeight = n;
            // An exchange sort moves the largest remaining value to position cn on each pass,
            // leaving the rows ascending. Label and colour are swapped with the value so each row
            // stays intact. Only the first ctHeight entries take part.
            for (int cn = ctHeight - 1; cn > 0; cn--) {
                for (n = 0; n < cn; n++) {
                    if (value[n] > value[cn]) {
                        double tmpD;
                        string tmpS;
                        Color tmpC;
                        tmpD = value[n];
                        value[n] = value[cn];
                        value[cn] = tmpD;
                        tmpS = label[n];
                        label[n] = label[cn];
                        label[cn] = tmpS;
                        tmpC = color[n];
                        color[n] = color[cn];
                        color[cn] = tmpC;
                    }
                }
            }
            string tt = txtTitle.Text;
            SizeF titlesize = g.MeasureString(tt, txtTitleFont.Font);
            int topMarginEdit = leftMargin + heightText;
            // This is the baseline Y of the line's left end. It leaves room above for the line's
            // rise, one full icon, and the title band. For example, heightLabel 430, akY 100, a 30
            // px title, titleSpace 10 and topMargin 20 give 77 + 100 + 60 = 237.
            int chartMarginEdit = (int)(heightLabel * 77 / 430) + akY + (int)(titlesize.Height + titleSpace + topMargin);
            // The width covers the line run, one icon of height akY at its aspect ratio, and a
            // label gutter on both sides.
            int widthAll = heightLabel + bmapWidth * akY / bmapHeight + 2 * (maxWidthLabel + leftMargin + heightText);
            // Below the baseline, maxWidthLabel of room is reserved for the rotated text, then the
            // title band and margin once more.
            heightAll = chartMarginEdit + maxWidthLabel + (int)(titlesize.Height + titleSpace + topMargin);
            Bitmap bitmapAll = new(widthAll, heightAll);
            Graphics gA = Graphics.FromImage(bitmapAll);
            gA.Clear(clrBack.Color);
            gA.SmoothingMode = SmoothingMode.AntiAlias;
            Pen pen1 = new(Color.Gray, 3);
            pen1.StartCap = LineCap.Round;
            pen1.EndCap = LineCap.Round;
            // The line rises heightLabel*77/430 over its run. For example, a run of 430 rises 77
            // px. The round caps soften its ends.
            gA.DrawLine(pen1, new System.Drawing.Point(topMarginEdit, chartMarginEdit), new System.Drawing.Point(topMarginEdit + heightLabel, chartMarginEdit - heightLabel * 77 / 430));
            for (i = 0; i < ctHeight; i++) {
                string tap;
                if (chkLabelPercent.Checked) {
                    tap = (value[i] / value.Max()).ToString("00%");
                }
                else {
                    tap = value[i].ToString();
                }
                Color colorId = color[i];
                int bkY = topMarginEdit;
                // Positions reach only 90% of the line, so the largest value's icon plus its 5 px
                // offset stays near the upper end. Because of the sort, that icon is drawn last.
                ctWidth = (int)(0.9 * heightLabel * (value[i] / value.Max()));
                Rectangle rect = new(0, 0, bitmap.Width, bitmap.Height);
                // As in drawchart030701, the shared bitmap's opaque pixels are overwritten with
                // this row's colour before each draw, assuming 4-byte pixels with alpha last.
                BitmapData bmpData = bitmap.LockBits(rect, ImageLockMode.ReadWrite, bitmap.PixelFormat);
                IntPtr ptr = bmpData.Scan0;
                int nBytes = Math.Abs(bmpData.Stride) * bitmap.Height;
                byte[] regbyte = new byte[nBytes];
                Marshal.Copy(ptr, regbyte, 0, nBytes);
                int iterations;
                for (iterations = regbyte.Length, w = 0; w < iterations; w += 4) {
                    if (regbyte[w + 3] != 0) {
                        regbyte[w] = color[i].B;
                        regbyte[w + 1] = color[i].G;
                        regbyte[w + 2] = color[i].R;
                    }
                }
                Marshal.Copy(regbyte, 0, ptr, nBytes);
                bitmap.UnlockBits(bmpData);
                gA.SmoothingMode = SmoothingMode.HighQuality;
                gA.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // The icon's Y follows the line's slope at its X offset, and it sits 3 px above
                // the line. Its width is scaled from akY to keep the aspect ratio.
                gA.DrawImage(bitmap, new Rectangle(bkY + ctWidth + 5, (int)(chartMarginEdit - ctWidth * 77 / 430 - akY - 3), bmapWidth * akY / bmapHeight, akY), new Rectangle(0, 0, bmapWidth, bmapHeight), GraphicsUnit.Pixel);
                size = gA.MeasureString(tap + " - " + label[i], txtLabelFont.Font);
                // RotateAt(90) turns the drawing a quarter turn clockwise about a point one text
                // height below the draw origin, so the text runs downward beneath the line near
                // the icon.
                Matrix trans = gA.Transform;
                trans.RotateAt(90, new PointF(bkY + ctWidth + 5, (int)(chartMarginEdit - ctWidth * 77 / 430 - 2 + size.Height)));
                gA.Transform = trans;
                gA.DrawString(tap + " - " + label[i], txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), bkY + ctWidth + 5, (int)(chartMarginEdit - ctWidth * 77 / 430 - 2));
                // The rotation is cleared after each label; otherwise it would accumulate onto the
                // next row's icon and text.
                gA.ResetTransform();
            }
            Point topleft = new();
            Point bottomRight = new();
            Point topleftTitle = new();
            // From here on, the bounds, watermark and title placement are the same as in
            // drawchart030701.
            Rectangle rec = MyFunction.GetDrawRange(bitmapAll, clrBack.Color);
            topleft.X = rec.Left;
            topleft.Y = rec.Top;
            bottomRight.X = rec.Right;
            bottomRight.Y = rec.Bottom;
            if (!blReg) {
                Font f = new("宋体", (float)((bottomRight.X - topleft.X) / 20));
                size = gA.MeasureString("本图由不凡统计图制作", f);
                gA.DrawString("本图由不凡统计图制作", f, new SolidBrush(Color.FromArgb(150, Color.Black)), new System.Drawing.Point((topleft.X + bottomRight.X) / 2 - ((int)(size.Width)) / 2, (topleft.Y + bottomRight.Y) / 2));
            }
            if (chkTitleVisible.Checked) {
                switch (cmbTitlePosition.SelectedIndex) {
                    case 0:
                        topleftTitle.X = rec.Left;
                        topleftTitle.Y = rec.Top - titleSpace - (int)titlesize.Height;
                        topleft.Y = rec.Top - titleSpace - (int)titlesize.Height;
                        break;
                    case 1:
                        topleftTitle.X = rec.Left + (rec.Width - (int)titlesize.Width) / 2;
                        topleftTitle.Y = rec.Top - titleSpace - (int)titlesize.Height;
                        topleft.Y = rec.Top - titleSpace - (int)titlesize.Height;
                        break;
                    case 2:
                        topleftTitle.X = rec.Right - (int)titlesize.Width;
                        topleftTitle.Y = rec.Top - titleSpace - (int)titlesize.Height;
                        topleft.Y = rec.Top - titleSpace - (int)titlesize.Height;
                        break;
                    case 3:
                        topleftTitle.X = rec.Left;
                        topleftTitle.Y = rec.Bottom + titleSpace;
                        bottomRight.Y = rec.Bottom + titleSpace + (int)titlesize.Height;
                        break;
                    case 4:
                        topleftTitle.X = rec.Left + (rec.Width - (int)titlesize.Width) / 2;
                        topleftTitle.Y = rec.Bottom + titleSpace;
                        bottomRight.Y = rec.Bottom + titleSpace + (int)titlesize.Height;
                        break;
                    case 5:
                        topleftTitle.X = rec.Right - (int)titlesize.Width;
                        topleftTitle.Y = rec.Bottom + titleSpace;
                        bottomRight.Y = rec.Bottom + titleSpace + (int)titlesize.Height;
                        break;
                }
            }
            // The margins are added after the title extension, so the crop encloses the title as
            // well.
            topleft.X = topleft.X - leftMargin;
            topleft.Y = topleft.Y - topMargin;
            bottomRight.X = bottomRight.X + leftMargin;
            bottomRight.Y = bottomRight.Y + topMargin;
            picChart.Width = bottomRight.X - topleft.X;
            picChart.Height = bottomRight.Y - topleft.Y;
            if (chkTitleVisible.Checked) {
                gA.DrawString(tt, txtTitleFont.Font, new SolidBrush(titleColor), topleftTitle);
            }
            // The crop is taken from the canvas after the title is drawn, giving picChart the
            // content, the title and the margins.
            picChart.Image = AcquireRectangleImage(bitmapAll, new Rectangle(topleft.X, topleft.Y, picChart.Width, picChart.Height));
        }
    }
}
