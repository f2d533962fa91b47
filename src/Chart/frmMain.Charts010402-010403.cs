/*
 * Renders the grid's named rows as a bitmap of circular progress gauges and assigns it to
 * picChart, in two styles: drawchart010402 splits each item's ratio across several concentric
 * rings, while drawchart010403 sweeps one arc around a filled disc. Both methods follow the same
 * sequence. They read the layout numbers from the form's text boxes and the tab page's DevExpress
 * editors, and copy the rows whose first column is non-empty into parallel arrays. Next they
 * compute the grid size and resize picChart. They then paint the title, each gauge with its two
 * labels, and, when blReg is false, a translucent watermark. Each value is scaled against the
 * largest value, not the total.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Chart {
	public partial class frmMain : Form {
		/// <summary>
		/// Each item is shown as rings that shrink from outer radius padSpace1 in steps of
		/// 2*padSpace3. The item's share of the combined ring length is filled from the innermost
		/// ring outward: inner rings are drawn fully in the item colour, one ring is drawn partly,
		/// and the outer rings stay in skyColor.
		/// </summary>
		void drawchart010402() {
			// Label band height, measured in label-line heights. The name takes one line and the
			// value starts 1.4 lines lower, so 2.4 lines fit both.
			const double f = 2.4;

			int topSpace, leftSpace, padSpace1, padSpace2, padSpace3, maxSector, digitSpace;
			int half, rowNum, remainder;
			int width, height;
			int spaceBetweenItem;
			int titleSpace;
			int labelSpace;
			Color skyColor;

			int x1=0;
			int y1 = 0;
			int y2 = 0;
			int x;
			double height1;
			Color titleFontColor = clrFontTitle.Color;

			topSpace = Convert.ToInt32(txtTopMargin.Text);
			leftSpace = Convert.ToInt32(txtLeftMargin.Text);
			x = leftSpace;
			// Controls.Find searches nested children, so these editors may sit in any container on
			// the page. Indexing [0] requires that a control with each name exists.
			padSpace1 = Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)tabNavigationPage1.Controls.Find("TextA4", true)[0]).Text);
			padSpace2 = Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)tabNavigationPage1.Controls.Find("TextA5", true)[0]).Text);
			padSpace3 = Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)tabNavigationPage1.Controls.Find("TextA6", true)[0]).Text);
			maxSector = Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
			skyColor = ((DevExpress.XtraEditors.ColorPickEdit)this.tabNavigationPage1.Controls.Find("clrItemBackCir", true)[0]).Color;


			spaceBetweenItem = Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text);
			digitSpace = Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);

			titleSpace = Convert.ToInt32(txtTitleSpace.Text);
			labelSpace = Convert.ToInt32(txtLabelSpace.Text);

			// Ring count is computed as ceil(floor((padSpace1 - padSpace2) / padSpace3) / 2),
			// clamped to at least 1. For example, padSpace1=50, padSpace2=10 and padSpace3=8 give
			// 40/8=5, then (5+1)/2=3 rings. padSpace3 must be nonzero because it is a divisor.
			half = (padSpace1 - padSpace2) / padSpace3;
			half = (half + 1) / 2;
			if (half < 1) {
				half = 1;
			}

			Graphics graph = CreateGraphics();
			// Only the Height of this reference string is used. It sets the label line height for
			// all vertical spacing below.
			SizeF size1 = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
			height1 = size1.Height;

			string[] names = new string[gridView1.RowCount];
			float[] data = new float[gridView1.RowCount];
			Color[] colors = new Color[gridView1.RowCount];

			// z counts the kept rows. Rows with an empty name are skipped and the rest are packed
			// to the front, so only indexes below rowNum are valid.
			int z = 0;
			for (int i = 0; i < gridView1.RowCount; i++) {
				if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(i, "gridColumn0").ToString())) {
					names[z] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
					data[z] = Convert.ToSingle(gridView1.GetRowCellValue(i, "gridColumn1"));
					// The colour column is parsed as an HTML colour string, such as "#FF0000" or a
					// named colour.
					colors[z] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2")));
					z++;
				}
			}

			rowNum = z;

			// Items are laid out in rows of maxSector cells, each padSpace1*2 + padSpace3 +
			// digitSpace wide, with no gap after the last cell. remainder is the row count. For
			// example, 10 items with maxSector=4 give (9/4)+1 = 3 rows. With fewer items than
			// maxSector, the chart narrows to fit a single row.
			if (rowNum >= maxSector) {
				remainder = (((rowNum - 1) / maxSector) + 1);
				width = (maxSector * (padSpace1 * 2 + padSpace3 + digitSpace) - digitSpace);
				height = remainder * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) - spaceBetweenItem;
			} else {
				remainder = 1;
				width = (rowNum * (padSpace1 * 2 + padSpace3 + digitSpace) - digitSpace);
				height = (padSpace1 * 2 + padSpace3);
			}

			// Each row of gauges gets its own label band, which is added to the height once per
			// row.
			height = height + remainder * ((int)(f * height1) + labelSpace);

			string title = txtTitle.Text;
			SizeF size = graph.MeasureString(title, txtTitleFont.Font);

			if (chkTitleVisible.Checked) {
				// Title positions 0–2 put the title above the gauges and push the gauges down by
				// its height plus titleSpace. Positions 3–5 put it below the gauges.
				if (cmbTitlePosition.SelectedIndex < 3) {
					y2 = topSpace + titleSpace + (int)size.Height;
				}
				else {
					y2 = topSpace;
				}

				if (cmbTitlePosition.SelectedIndex < 3) {
					y1 = topSpace;
				}
				else {
					y1 = topSpace + height + titleSpace;
				}

				// The position index modulo 3 picks the alignment: left, centred, or right-aligned
				// to the chart width.
				if (cmbTitlePosition.SelectedIndex % 3 == 0) {
					x1 = x;
				}
				else if (cmbTitlePosition.SelectedIndex % 3 == 1) {
					x1 = x + (width - (int)size.Width) / 2;
				}
				else if (cmbTitlePosition.SelectedIndex % 3 == 2) {
					x1 = x + (width - (int)size.Width);
				}

				// The picture box is resized before the bitmap is created, because the bitmap
				// takes its size from ClientSize.
				picChart.Width = 2 * leftSpace + width;
				picChart.Height = 2 * topSpace + height + (int)size.Height + titleSpace;
			}
			else {
				y2 = topSpace;
				picChart.Width = 2 * leftSpace + width;
				picChart.Height = 2 * topSpace + height;
			}

			Bitmap bm = new Bitmap(picChart.ClientSize.Width, picChart.ClientSize.Height);
			Graphics g = Graphics.FromImage(bm);
			g.Clear(clrBack.Color);
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			Rectangle rect;
			PointF pointf;
			Pen pen;
			// 显示统计图标题
			if (chkTitleVisible.Checked) {
				RectangleF rectf = new RectangleF(x1, y1, size.Width, size.Height);
				g.DrawString(title, txtTitleFont.Font, new SolidBrush(titleFontColor), rectf);
			}

			// Each item goes to grid row half3 and column c.
			for (int i = 0; i < rowNum; i++) {
				string str3;

				string str1 = names[i];
				if (chkLabelPercent.Checked) {
					// With 30 against a maximum of 40, the label is "75%". The largest item always
					// shows "100%".
					str3 = (data[i] / data.Max()).ToString("00%");
				} else {
					str3 = data[i].ToString();
				}


				int half3 = i / maxSector;
				int c = i % maxSector;

				// The last row is centred when it is not full. The shift is half a cell per empty
				// slot. With 10 items and maxSector=4, the last row holds 2 items, leaving (4 - 1
				// - 1) = 2 empty slots, so it moves right by one full cell.
				if (half3 + 1 == remainder && rowNum >= maxSector) {
					x = leftSpace + c * (padSpace1 * 2 + padSpace3 + digitSpace) + (maxSector - ((rowNum - 1) % maxSector) - 1) * (padSpace1 * 2 + padSpace3 + digitSpace) / 2;
				} else {
					x = leftSpace + c * (padSpace1 * 2 + padSpace3 + digitSpace);
				}

				// Radius j is padSpace1 - 2*j*padSpace3. With the numbers above, the radii are 50,
				// 34 and 18, which sum to 102.
				int[] radii = new int[half];

				int nthRadiiSum = 0;
				for (int j = 0; j < half; j++) {
					radii[j] = padSpace1 - j * 2 * padSpace3;
					nthRadiiSum = nthRadiiSum + radii[j];
				}

				// The item's filled length is its ratio times the radius sum. A ratio of 0.6 gives
				// (int)(102*0.6) = 61.
				int sumRadiiPer = (int)(nthRadiiSum * (data[i] / data.Max()));

				int nthRadii = half - 1;
				int nthRadiiPer = 0;
				int sumRadiiStart = 0;

				// The filled length is consumed from the innermost ring outward. For 61, ring 2
				// (18) and ring 1 (34) are full, which uses 52. Ring 0 is the partial ring, with 9
				// left over. If no ring is reached, nthRadii stays at the innermost ring with
				// nothing filled.
				for (int j = half - 1; j >= 0; j--) {
					if (sumRadiiStart + radii[j] >= sumRadiiPer) {
						nthRadii = j;
						nthRadiiPer = sumRadiiPer - sumRadiiStart;
						break;
					}
					sumRadiiStart = sumRadiiStart + radii[j];
				}

				// The leftover length is turned into a sweep angle using integer arithmetic. For
				// example, 360*9/50 = 64 degrees.
				int degree = (360 * nthRadiiPer / radii[nthRadii]);


				// Label position 0 puts the name and value above the rings. Position 1 puts them
				// below.
				if (cmbLabelPosition.SelectedIndex == 0) {
					for (int j = 0; j < half; j++) {
						// Each ring's box is inset by padSpace3/2 so the pen's stroke, which is
						// centred on the path, stays inside the cell. Ring j is inset by a further
						// j*2*padSpace3, so every ring shares the centre x + padSpace3/2 +
						// padSpace1. The y term skips this row's label band, hence (half3 + 1)
						// bands.
						rect = new Rectangle(x + (padSpace3 / 2 + j * 2 * padSpace3), (int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + (half3 + 1) * ((f * height1) + labelSpace) + padSpace3 / 2 + j * 2 * padSpace3), 2 * radii[j], 2 * radii[j]);

						if (j < nthRadii) {
							pen = new Pen(skyColor, padSpace3);
							g.DrawEllipse(pen, rect);
						}
						else if (j == nthRadii) {
							// This is the partial ring. A full skyColor ring is drawn first as the
							// track, then a round-capped arc in the item colour is drawn clockwise
							// from 12 o'clock.
							pen = new Pen(skyColor, padSpace3);
							g.DrawEllipse(pen, rect);
							pen.Color = colors[i];
							pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
							pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
							g.DrawArc(pen, rect, -90f, (float)degree);
						}
						else {
							// These rings are inside the partial ring, so they are fully filled.
							pen = new Pen(colors[i], padSpace3);
							g.DrawEllipse(pen, rect);
						}


					}
					size1 = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, str1);
					// The label is centred horizontally on the ring centre and sits at the top of
					// the row's label band.
					pointf = new PointF(x + padSpace1 + padSpace3 / 2 - size1.Width / 2, (float)((int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + half3 * ((f * height1) + labelSpace))));

					g.DrawString(str1, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointf);

					size1 = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, str3);
					pointf = new PointF(x + padSpace1 + padSpace3 / 2 - size1.Width / 2, (float)((int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + half3 * ((f *height1) + labelSpace) + 1.4 * height1 )));

					g.DrawString(str3, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointf);
				}
				else if (cmbLabelPosition.SelectedIndex == 1) {
					for (int j = 0; j < half; j++) {
						// With labels below, the rings start at the top of the row, and the band
						// follows the rings.
						rect = new Rectangle(x + (padSpace3 / 2 + j * 2 * padSpace3), (int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + half3 * ((f * height1) + labelSpace) + padSpace3 / 2 + j * 2 * padSpace3), 2 * radii[j], 2 * radii[j]);

						if (j < nthRadii) {
							pen = new Pen(skyColor, padSpace3);
							g.DrawEllipse(pen, rect);
						}
						else if (j == nthRadii) {
							pen = new Pen(skyColor, padSpace3);
							g.DrawEllipse(pen, rect);
							pen.Color = colors[i];
							pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
							pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
							g.DrawArc(pen, rect, -90f, (float)degree);
						}
						else {
							pen = new Pen(colors[i], padSpace3);
							g.DrawEllipse(pen, rect);
						}
					}

					size1 = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, str1);
					// The name sits labelSpace below the bottom of the cell's ring area, and the
					// value is 1.4 lines below the name.
					pointf = new PointF(x + padSpace1 + padSpace3 / 2 - size1.Width / 2, (float)((int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + half3 * ((f * height1) + labelSpace) + padSpace1 * 2 + padSpace3 + labelSpace)));

					g.DrawString(str1, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointf);

					size1 = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, str3);
					pointf = new PointF(x + padSpace1 + padSpace3 / 2 - size1.Width / 2, (float)((int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + half3 * ((f * height1) + labelSpace) + padSpace1 * 2 + padSpace3 + labelSpace + 1.4 * height1)));

					g.DrawString(str3, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointf);
				}
			}

			// The watermark font scales with the chart width. For example, a 300-pixel-wide chart
			// uses a size of 20 after integer division.
			Font fnt = new Font("宋体", (float)(width / 15));
			if (!blReg) {
				SizeF size2 = g.MeasureString("本图由不凡统计图作成", fnt);
				// The watermark is semi-transparent black, left-aligned at the margin, and
				// vertically centred about y2 + padSpace1.
				g.DrawString("本图由不凡统计图制作", fnt, new SolidBrush(Color.FromArgb(100, Color.Black)), new PointF(leftSpace, (y2 + padSpace1 - size2.Height / 2)));
			}

			// The finished bitmap replaces the picture box image. The Graphics objects and pens
			// created above are not disposed here.
			picChart.Image = bm;

		}
		/// <summary>
		/// Each item gets one arc of radius padSpace1 and pen width padSpace3. The arc sweeps ratio
		/// × 360 degrees clockwise from 12 o'clock around a solid disc of radius padSpace2 in the
		/// same colour. Label positions 0–4 place the name and value above, inside or below the
		/// gauge.
		/// </summary>
		void drawchart010403() {
			const double f = 2.4;

			int topSpace, leftSpace, padSpace1, padSpace2, padSpace3, maxSector, digitSpace;
			int rowNum, remainder, width, height, spaceBetweenItem, itemStartMode, itemEndMode;
			int y1 = 0, y2 = 0;
			int titleSpace, labelSpace;

			int x1=0,x;
			double height1;
			Color titleFontColor = clrFontTitle.Color;

			topSpace = Convert.ToInt32(txtTopMargin.Text);
			leftSpace = Convert.ToInt32(txtLeftMargin.Text);
			x = leftSpace;
			padSpace1 = Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)tabNavigationPage1.Controls.Find("TextA4", true)[0]).Text);
			padSpace3 = Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)tabNavigationPage1.Controls.Find("TextA6", true)[0]).Text);
			padSpace2 = Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)tabNavigationPage1.Controls.Find("TextA5", true)[0]).Text);
			maxSector = Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);

			// These SelectedIndex values control the arc caps. Index 0 gives a flat cap and any
			// other index gives a round cap.
			itemStartMode = ((DevExpress.XtraEditors.ComboBoxEdit)this.tabNavigationPage1.Controls.Find("cmbItemStartMode", true)[0]).SelectedIndex;
			itemEndMode = ((DevExpress.XtraEditors.ComboBoxEdit)this.tabNavigationPage1.Controls.Find("cmbItemEndMode", true)[0]).SelectedIndex;


			spaceBetweenItem = Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text);
			digitSpace = Convert.ToInt32(((DevExpress.XtraEditors.TextEdit)tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);

			titleSpace = Convert.ToInt32(txtTitleSpace.Text);
			labelSpace = Convert.ToInt32(txtLabelSpace.Text);

			Graphics graph = CreateGraphics();

			SizeF size1 = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
			height1 = size1.Height;

			string[] chartNames = new string[gridView1.RowCount];
			float[] chartData = new float[gridView1.RowCount];
			Color[] chartColor = new Color[gridView1.RowCount];

			int z = 0;
			for (int i = 0; i < gridView1.RowCount; i++) {
				if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(i, "gridColumn0").ToString())) {
					chartNames[z] = Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn0"));
					chartData[z] = Convert.ToSingle(gridView1.GetRowCellValue(i, "gridColumn1"));
					chartColor[z] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(i, "gridColumn2")));
					z++;
				}
			}

			rowNum = z;

            if (rowNum >= maxSector) {
				remainder = (((rowNum - 1) / maxSector) + 1);
				width = (maxSector * (padSpace1 * 2 + padSpace3 + digitSpace) - digitSpace);
				height = remainder * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) - spaceBetweenItem;
			} else {
				remainder = 1;
				width = (rowNum * (padSpace1 * 2 + padSpace3 + digitSpace) - digitSpace);
				height = (padSpace1 * 2 + padSpace3);
			}

			// The extra height per row depends on the label layout. Positions 0 and 4 stack both
			// labels outside the gauge (2.4 lines). Positions 1 and 3 put only the name outside
			// (one line). Position 2 keeps both labels inside the ring, so no height is added.
			if (cmbLabelPosition.SelectedIndex == 0 || cmbLabelPosition.SelectedIndex == 4) {
				height = height + remainder * ((int)(f * height1) + labelSpace);
			}
			else if (cmbLabelPosition.SelectedIndex == 1 || cmbLabelPosition.SelectedIndex == 3) {
				height = height + remainder * ((int)height1 + labelSpace);
			}

			string title = txtTitle.Text;
			SizeF size = graph.MeasureString(title, txtTitleFont.Font);

			if (chkTitleVisible.Checked) {
				if (cmbTitlePosition.SelectedIndex < 3) {
					y2 = topSpace + titleSpace + (int)size.Height;
				}
				else {
					y2 = topSpace;
				}

				if (cmbTitlePosition.SelectedIndex < 3) {
					y1 = topSpace;
				}
				else {
					y1 = topSpace + height + titleSpace;
				}

				if (cmbTitlePosition.SelectedIndex % 3 == 0) {
					x1 = x;
				}
				else if (cmbTitlePosition.SelectedIndex % 3 == 1) {
					x1 = x + (width - (int)size.Width) / 2;
				}
				else if (cmbTitlePosition.SelectedIndex % 3 == 2) {
					x1 = x + (width - (int)size.Width);
				}

				picChart.Width = 2 * leftSpace + width;
				picChart.Height = 2 * topSpace + height + (int)size.Height + titleSpace;
			}
			else {
				y2 = topSpace;
				picChart.Width = 2 * leftSpace + width;
				picChart.Height = 2 * topSpace + height;
			}

			Bitmap bm = new Bitmap(picChart.ClientSize.Width, picChart.ClientSize.Height);
			Graphics g = Graphics.FromImage(bm);
			g.Clear(clrBack.Color);
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			Rectangle rect;
			PointF pointf;
			Pen pen;
			SolidBrush wbrush;
			StringFormat f1 = System.Drawing.StringFormat.GenericTypographic;

			// 显示统计图标题
			if (chkTitleVisible.Checked) {
				RectangleF rectf = new RectangleF(x1, y1, size.Width, size.Height);
				g.DrawString(title, txtTitleFont.Font, new SolidBrush(titleFontColor), rectf);
			}

			for (int j1 = 0; j1 < rowNum; j1++) {
				string str3;

				string str1 = chartNames[j1];
				if (chkLabelPercent.Checked) {
					str3 = (chartData[j1] / chartData.Max()).ToString("00%");
				} else {
					str3 = chartData[j1].ToString();
				}
	
				// A new pen and brush are created per item, because the colour and caps can vary
				// per item.
				pen = new Pen(chartColor[j1], padSpace3);
				wbrush = new SolidBrush(chartColor[j1]);
				if (itemStartMode == 0) {
					pen.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
				} 
				else {
					pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
				}

				if (itemEndMode == 0) {
					pen.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
				} 
				else {
					pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
				}

				int half3 = j1 / maxSector;
				int c = j1 % maxSector;

				if (half3 + 1 == remainder && rowNum >= maxSector) {
					x = leftSpace + c * (padSpace1 * 2 + padSpace3 + digitSpace) + (maxSector - ((rowNum - 1) % maxSector) - 1) * (padSpace1 * 2 + padSpace3 + digitSpace) / 2;
				} else {
					x = leftSpace + c * (padSpace1 * 2 + padSpace3 + digitSpace);
				}

				// This is a direct proportion of a full turn: the largest value draws a complete
				// circle, and half the maximum draws 180 degrees.
				int degree = (int)(360 * (chartData[j1] / chartData.Max()));

				if (cmbLabelPosition.SelectedIndex == 0) {
					// Position 0 puts both label lines above, so the gauge starts after this row's
					// 2.4-line band.
					rect = new Rectangle(x + padSpace3 / 2, (int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + (half3 + 1) * ((f * height1) + labelSpace) + padSpace3 / 2), 2 * padSpace1, 2 * padSpace1);
					g.DrawArc(pen, rect, -90f, (float)degree);
					// The disc box is offset by padSpace1 - padSpace2 from the arc's box, so both
					// share the centre x + padSpace3/2 + padSpace1.
					rect = new Rectangle(x + padSpace3 / 2 + padSpace1 - padSpace2, (int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + (half3 + 1) * ((f * height1) + labelSpace) + padSpace3 / 2) + padSpace1 - padSpace2, 2 * padSpace2, 2 * padSpace2);
					g.FillEllipse(wbrush, rect);
					size1 = GetTextBounds(txtLabelFont.Font, f1, str1);
					pointf = new PointF(x + padSpace1 + padSpace3 / 2 - size1.Width / 2, (float)((int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + half3 * ((f * height1) + labelSpace))));
					g.DrawString(str1, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointf);
					size1 = GetTextBounds(txtLabelFont.Font, f1, str3);
					pointf = new PointF(x + padSpace1 + padSpace3 / 2 - size1.Width / 2, (float)((int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + half3 * ((f * height1) + labelSpace) + 1.4 * height1 )));
					g.DrawString(str3, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointf);
				}
				else if (cmbLabelPosition.SelectedIndex == 1) {
					// Position 1 puts the name above in a one-line band. The value is drawn in the
					// middle of the ring.
					rect = new Rectangle(x + padSpace3 / 2, (int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + (half3 + 1) * (height1 + labelSpace) + padSpace3 / 2), 2 * padSpace1, 2 * padSpace1);
					g.DrawArc(pen, rect, -90f, (float)degree);
					rect = new Rectangle(x + padSpace3 / 2 + padSpace1 - padSpace2, (int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + (half3 + 1) * (height1 + labelSpace)  + padSpace3 / 2) + padSpace1 - padSpace2, 2 * padSpace2, 2 * padSpace2);
					g.FillEllipse(wbrush, rect);
					size1 = GetTextBounds(txtLabelFont.Font, f1, str1);
					pointf = new PointF(x + padSpace1 + padSpace3 / 2 - size1.Width / 2, (float)((int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + half3 * (height1 + labelSpace))));
					g.DrawString(str1, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointf);
					size1 = GetTextBounds(txtLabelFont.Font, f1, str3);
					// The ring centre is the gauge top plus padSpace1 + padSpace3/2. Subtracting
					// half a line height centres the value vertically on it.
					pointf = new PointF(x + padSpace1 + padSpace3 / 2 - size1.Width / 2, (float)((int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + (half3 + 1) * (height1 + labelSpace) + padSpace1  + padSpace3  / 2 - height1 / 2.0f)));
					g.DrawString(str3, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointf);
				}
				else if (cmbLabelPosition.SelectedIndex == 2) {
					// Position 2 has no label band, so rows are spaced by cell height and
					// spaceBetweenItem only.
					rect = new Rectangle(x + (padSpace3 / 2), (int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem ) + (padSpace3 / 2)), 2 * padSpace1, 2 * padSpace1);
					g.DrawArc(pen, rect, -90f, (float)degree);
					rect = new Rectangle(x + padSpace3 / 2 + padSpace1 - padSpace2, (int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + padSpace3 / 2) + (padSpace1 - padSpace2), 2 * padSpace2, 2 * padSpace2);
					g.FillEllipse(wbrush, rect);
					size1 = GetTextBounds(txtLabelFont.Font, f1, str1);
					// Both labels sit inside the ring. The name's top is 1.2 line heights above
					// the centre and the value's top is 0.2 below it, which leaves a small gap
					// between them around the centre.
					pointf = new PointF(x + padSpace1 + padSpace3 / 2 - size1.Width / 2, (float)((int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + padSpace1 + padSpace3 / 2 - size1.Height * 1.2)));
					g.DrawString(str1, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointf);
					size1 = GetTextBounds(txtLabelFont.Font, f1, str3);
					pointf = new PointF(x + padSpace1 + padSpace3 / 2 - size1.Width / 2, (float)((int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + padSpace1 + padSpace3 / 2 + size1.Height * 0.2)));
					g.DrawString(str3, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointf);
				}
				else if (cmbLabelPosition.SelectedIndex == 3) {
					// Position 3 draws the gauge first. The one-line band below it holds the name,
					// and the value is centred in the ring.
					rect = new Rectangle(x + padSpace3 / 2, (int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + (half3) * (height1 + labelSpace) + padSpace3 / 2), 2 * padSpace1, 2 * padSpace1);
					g.DrawArc(pen, rect, -90f, (float)degree);
					rect = new Rectangle(x + padSpace3 / 2 + padSpace1 - padSpace2, (int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + (half3) * (height1 + labelSpace)  + padSpace3 / 2) + padSpace1 - padSpace2, 2 * padSpace2, 2 * padSpace2);
					g.FillEllipse(wbrush, rect);
					size1 = GetTextBounds(txtLabelFont.Font, f1, str1);
					
					// The name sits labelSpace below the gauge cell's full height.
					pointf = new PointF(x + padSpace1 + padSpace3 / 2 - size1.Width / 2, (float)((int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + (half3) * (height1 + labelSpace) + padSpace1 * 2 + padSpace3 + labelSpace)));
					g.DrawString(str1, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointf);
					size1 = GetTextBounds(txtLabelFont.Font, f1, str3);
					
					pointf = new PointF(x + padSpace1 + padSpace3 / 2 - size1.Width / 2,(float)((int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + (half3) * (height1 + labelSpace) + padSpace1 + padSpace3 / 2 - (int)(height1 / 2.0f))));
					g.DrawString(str3, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointf);
				}
				else if (cmbLabelPosition.SelectedIndex == 4) {
					// Position 4 mirrors position 0 with both label lines below the gauge, so
					// earlier rows each add a 2.4-line band.
					rect = new Rectangle(x + padSpace3 / 2, (int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + (half3) * (f * height1 + labelSpace) + padSpace3 / 2), 2 * padSpace1, 2 * padSpace1);
					g.DrawArc(pen, rect, -90f, (float)degree);
					rect = new Rectangle(x + padSpace3 / 2 + padSpace1 - padSpace2, (int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + (half3) * (f * height1 + labelSpace)  + padSpace3 / 2) + padSpace1 - padSpace2, 2 * padSpace2, 2 * padSpace2);
					g.FillEllipse(wbrush, rect);
					size1 = GetTextBounds(txtLabelFont.Font, f1, str1);
					pointf = new PointF(x + padSpace1 + padSpace3 / 2 - size1.Width / 2, (float)((int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + (half3) * ( f * height1 + labelSpace) + padSpace1 * 2 + padSpace3 + labelSpace)));
					g.DrawString(str1, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointf);
					size1 = GetTextBounds(txtLabelFont.Font, f1, str3);
					pointf = new PointF(x + padSpace1 + padSpace3 / 2 - size1.Width / 2, (float)((int)(y2 + half3 * (padSpace1 * 2 + padSpace3 + spaceBetweenItem) + (half3) * (f * height1 + labelSpace) + padSpace1 * 2 + padSpace3 + labelSpace + 1.4 * height1)));
					g.DrawString(str3, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), pointf);
				}
			}

			// The watermark step matches the one in drawchart010402.
			Font fnt = new Font("宋体", (float)(width / 15));
			if (!blReg) {
				SizeF size2 = g.MeasureString("本图由不凡统计图作成", fnt);
				g.DrawString("本图由不凡统计图制作", fnt, new SolidBrush(Color.FromArgb(100, Color.Black)), new PointF(leftSpace, (y2 + padSpace1 - size2.Height / 2)));
			}

			picChart.Image = bm;

		}
	}
}
