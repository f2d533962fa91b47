/*
 * Renders a bubble map: a background map image is scaled onto an in-memory canvas, and one
 * translucent circle is drawn per grid row at that row's position from an XML position file. Each
 * circle's radius grows with the square root of the row's share of the largest value. The content
 * bounds are then measured on the canvas, and a watermark (when blReg is false) and an optional
 * title are drawn. The canvas is cropped to those bounds plus the margins, and the result is shown
 * in picChart.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Xml;
using DevExpress.XtraBars.Navigation;
using DevExpress.Utils;

namespace Chart {
    public partial class frmMain {
        /// <summary>
        /// 气泡分布图
        /// </summary>
        private void drawchart040101() {
            int i, n, numCt, heightAll = 0;
            int leftMargin, topMargin, bakY, biaozhuSpace, akY;
            int yaLen = 0;
            int yaHeigt = 0;
            double mapWidth = 2090;
            double mapHeight = 1560;
            Bitmap bitMap = new(@"../../Resources/040101.png");
            int bmapWidth = bitMap.Width;
            int bmapHeight = bitMap.Height;
            // Each text box is parsed with Convert.ToInt32, so empty or non-numeric input throws
            // before anything is drawn.
            topMargin = System.Convert.ToInt32(txtTopMargin.Text);
            leftMargin = System.Convert.ToInt32(txtLeftMargin.Text);
            akY = System.Convert.ToInt32(TextA2.Text);
            bakY = System.Convert.ToInt32(TextA1.Text);
            // The cast binds to mapHeight alone, so the scaling is integer arithmetic. For
            // example, bakY = 50 gives a 1045 x 780 map from the 2090 x 1560 base.
            yaHeigt = (int)mapHeight * bakY / 100;
            yaLen = (int)mapWidth * bakY / 100;
            Color colorId;
            Graphics g = CreateGraphics();
            SizeF size;
            size = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
            int textHeight = (int)size.Height; ;
            string[] label = new string[gridView1.RowCount];
            string[] value = new string[gridView1.RowCount];
            double[] chartNum = new double[gridView1.RowCount];
            Color[] color = new Color[gridView1.RowCount]; ;
            n = 0;
            // Rows with an empty first column are skipped, and kept rows are packed from index 0.
            // Only the first n slots are filled; the remaining slots keep default values.
            for (int cn = 0; cn < gridView1.RowCount; cn++) {
                if (!String.IsNullOrEmpty(gridView1.GetRowCellValue(cn, "gridColumn0").ToString())) {
                    label[n] = Convert.ToString(gridView1.GetRowCellValue(cn, "gridColumn0"));
                    chartNum[n] = Convert.ToSingle(gridView1.GetRowCellValue(cn, "gridColumn1"));
                    color[n] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(cn, "gridColumn2")));
                    n++;
                }
            }
            numCt = n;
            colorId = clrFontTitle.Color;
            biaozhuSpace = Convert.ToInt32(txtTitleSpace.Text);
            string tt = txtTitle.Text;
            SizeF titlesize = g.MeasureString(tt, txtTitleFont.Font);
            // Despite its name, topMarginEdit is the X offset of the map on the canvas, and
            // chartMarginEdit is its Y offset below the title band.
            int topMarginEdit = leftMargin + 50;
            int chartMarginEdit = topMargin + (int)titlesize.Height + biaozhuSpace + 50;
            // The canvas is padded on every side by the margin plus 50, and vertically also by the
            // title height and spacing. This leaves room for the title above or below the map.
            int widthAll = yaLen + 2 * (leftMargin + 50);
            heightAll = yaHeigt + 2 * (topMargin + (int)titlesize.Height + biaozhuSpace + 50);
            Bitmap bitmapAll = new(widthAll, heightAll);
            Graphics gA = Graphics.FromImage(bitmapAll);
            gA.Clear(clrBack.Color);
            gA.SmoothingMode = SmoothingMode.AntiAlias;
            gA.InterpolationMode = InterpolationMode.High;
            // The whole source image is stretched into the scaled map rectangle, so bubble
            // coordinates scaled by the same bakY percentage line up with it.
            gA.DrawImage(bitMap, new Rectangle(topMarginEdit, chartMarginEdit, yaLen, yaHeigt), new Rectangle(0, 0, bitMap.Width, bitMap.Height), GraphicsUnit.Pixel);
            //绘制气泡图
            XmlDocument xmlDoc = new();//定义xmldocument
            XmlReaderSettings settings2 = new(); //解决XMLTextReader已过时问题
            settings2.IgnoreComments = true;  //忽略文档里面的注释
            // Each label is matched against the id attribute of the cities/province nodes. Labels
            // with no matching node, or a node without children, draw no bubble.
            XmlReader reader = XmlReader.Create(@"..\..\example\provinceposition.xml", settings2);
            xmlDoc.Load(reader);
            for (i = 0; i < numCt; i++) {
                XmlNode xn = null;
                foreach (XmlNode node in xmlDoc.SelectNodes("cities/province")) {
                    if (node.Attributes != null && node.Attributes["id"] != null && node.Attributes["id"].Value == label[i]) {
                        xn = node;
                        break;
                    }
                }
                if (xn != null) {
                    if (xn.HasChildNodes) {
                        int a, b;
                        // X and Y in the file are map pixels at 100% scale. They are scaled by
                        // bakY/100 like the map itself, then offset by the map's canvas position.
                        a = System.Convert.ToInt32(xn.SelectSingleNode("X").InnerText);
                        b = System.Convert.ToInt32(xn.SelectSingleNode("Y").InnerText);
                        a = a * bakY / 100;
                        b = b * bakY / 100;
                        // The radius is proportional to the square root of value/max, so bubble
                        // area tracks the value. For example, akY = 40, value 25 and max 100 give
                        // sqrt(0.25) = 0.5, a radius of 20 and a 41 x 41 box.
                        int bubbleSize = (int)(akY * Math.Sqrt(chartNum[i] / chartNum.Max()));
                        RectangleF bubble0 = new System.Drawing.Rectangle(topMarginEdit + a - bubbleSize, chartMarginEdit + b - bubbleSize, 2 * bubbleSize + 1, 2 * bubbleSize + 1);
                        // Fill alpha 180 and outline alpha 220 keep overlapping bubbles and the
                        // map beneath visible.
                        SolidBrush bubble1 = new SolidBrush(Color.FromArgb(180, color[i]));
                        Pen bubble2 = new(Color.FromArgb(220, color[i]), 1);
                        gA.FillEllipse(bubble1, bubble0);
                        gA.DrawEllipse(bubble2, bubble0);
                    }
                }
            }
           Point topleft = new();
            Point bottomRight = new();
            Point topleftTitle = new();
            // rec serves as the content bounds; the title and the final crop are placed relative
            // to it.
            Rectangle rec = MyFunction.GetDrawRange(bitmapAll, clrBack.Color);
            topleft.X = rec.Left;
            topleft.Y = rec.Top;
            bottomRight.X = rec.Right;
            bottomRight.Y = rec.Bottom;
            // The watermark font size is a twentieth of the content width, computed in integer
            // division. For example, a 400 px width gives 20. The text is drawn at three heights
            // derived from the sum of the top and bottom coordinates.
            if (!blReg) {
                Font f = new("宋体", (float)((bottomRight.X - topleft.X) / 20));
                size = gA.MeasureString("本图由不凡统计图制作", f);
                gA.DrawString("本图由不凡统计图制作", f, new SolidBrush(Color.FromArgb(150, Color.Black)), new System.Drawing.Point((topleft.X + bottomRight.X) / 2 - ((int)(size.Width)) / 2, (topleft.Y + bottomRight.Y) / 2));
                gA.DrawString("本图由不凡统计图制作", f, new SolidBrush(Color.FromArgb(150, Color.Black)), new System.Drawing.Point((topleft.X + bottomRight.X) / 2 - ((int)(size.Width)) / 2, (topleft.Y + bottomRight.Y) / 3));
                gA.DrawString("本图由不凡统计图制作", f, new SolidBrush(Color.FromArgb(150, Color.Black)), new System.Drawing.Point((topleft.X + bottomRight.X) / 2 - ((int)(size.Width)) / 2, 2 * (topleft.Y + bottomRight.Y) / 3));
            }
            // Cases 0–2 put the title above the content (left, centred, right) and raise topleft.Y
            // to include it. Cases 3–5 put it below and lower bottomRight.Y.
            if (chkTitleVisible.Checked) {
                switch (cmbTitlePosition.SelectedIndex) {
                    case 0:
                        topleftTitle.X = rec.Left;
                        topleftTitle.Y = rec.Top - biaozhuSpace - (int)titlesize.Height;
                        topleft.Y = rec.Top - biaozhuSpace - (int)titlesize.Height;
                        break;
                    case 1:
                        topleftTitle.X = rec.Left + (rec.Width - (int)titlesize.Width) / 2;
                        topleftTitle.Y = rec.Top - biaozhuSpace - (int)titlesize.Height;
                        topleft.Y = rec.Top - biaozhuSpace - (int)titlesize.Height;
                        break;
                    case 2:
                        topleftTitle.X = rec.Right - (int)titlesize.Width;
                        topleftTitle.Y = rec.Top - biaozhuSpace - (int)titlesize.Height;
                        topleft.Y = rec.Top - biaozhuSpace - (int)titlesize.Height;
                        break;
                    case 3:
                        topleftTitle.X = rec.Left;
                        topleftTitle.Y = rec.Bottom + biaozhuSpace;
                        bottomRight.Y = rec.Bottom + biaozhuSpace + (int)titlesize.Height;
                        break;
                    case 4:
                        topleftTitle.X = rec.Left + (rec.Width - (int)titlesize.Width) / 2;
                        topleftTitle.Y = rec.Bottom + biaozhuSpace;
                        bottomRight.Y = rec.Bottom + biaozhuSpace + (int)titlesize.Height;
                        break;
                    case 5:
                        topleftTitle.X = rec.Right - (int)titlesize.Width;
                        topleftTitle.Y = rec.Bottom + biaozhuSpace;
                        bottomRight.Y = rec.Bottom + biaozhuSpace + (int)titlesize.Height;
                        break;
                }
            }
            // The margins are added after the title adjustment, so they surround both the content
            // and the title.
            topleft.X = topleft.X - leftMargin;
            topleft.Y = topleft.Y - topMargin;
            bottomRight.X = bottomRight.X + leftMargin;
            bottomRight.Y = bottomRight.Y + topMargin;
            picChart.Width = bottomRight.X - topleft.X;
            picChart.Height = bottomRight.Y - topleft.Y;
            if (chkTitleVisible.Checked) {
                gA.DrawString(tt, txtTitleFont.Font, new SolidBrush(colorId), topleftTitle);
            }
            // The title is drawn before this crop, and the crop rectangle already includes it.
            picChart.Image = AcquireRectangleImage(bitmapAll, new Rectangle(topleft.X, topleft.Y, picChart.Width, picChart.Height));
            reader.Close();
        }
    }
}
