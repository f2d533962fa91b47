/*
 * Renders three chart styles for the main form and shows each result in picChart: nested arcs with
 * end dots (drawchart020102), a grid of icon outlines partly traced in proportion to each value
 * (drawchart020103), and concentric ring arcs (drawchart020201). Each method reads margins and
 * style settings from form controls and from TextEdit or ComboBoxEdit controls found by name under
 * tabNavigationPage1. It then collects the non-empty rows of gridView1 into parallel name, value
 * and colour arrays. Sizes and sweeps are scaled against the largest value, so the largest item
 * gets the full size. Each method then draws the title if enabled, the items and their labels, and
 * an overlay text when frmMain.blReg is false.
 */
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace Chart
{
	public partial class frmMain : Form
	{

		private void drawchart020102()
		{
			int i;
			int row;
			int Z1_X;
			int Z1_Y;
			int Z2_X;
			int Z2_Y;
			int barLabelMaxWidth = 0;
			
			// Z1_X is read from the top margin and Z1_Y from the left margin; below, Z1_X offsets
			// vertical positions and Z1_Y horizontal ones.
			Z1_X = Convert.ToInt32(txtTopMargin.Text);
			Z1_Y = Convert.ToInt32(txtLeftMargin.Text);
			// Z2_X and Z2_Y are the half-width and half-height of the arc for the largest value;
			// smaller values shrink both in proportion.
			Z2_X = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
			Z2_Y = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
			int LineWidth = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text);
			int DotRadius = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA4", true)[0]).Text);
			// With a draw mode index of 1, odd-numbered items open downward; with index 0, every
			// arc sits above the baseline.
			int intDrawMode = ((ComboBoxEdit)tabNavigationPage1.Controls.Find("cmbDrawMode", true)[0]).SelectedIndex;
			Color TitleColor = clrFontTitle.Color;
			int TitleSpace = Convert.ToInt32(txtTitleSpace.Text);
			int LabelSpace = Convert.ToInt32(txtLabelSpace.Text);

			Graphics gs1 = CreateGraphics();
			SizeF bsize = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
			string[] items = new string[gridView1.RowCount];
			double[] itemValues = new double[gridView1.RowCount];
			double valuesTotal = 0;
			Color[] itemColors = new Color[gridView1.RowCount];
			i = 0;
			valuesTotal = 0;
			string sItemValue;
			string sItemColor;
			double dItemValue;
			Color cItemColor;
			row = 0;
			// Only rows with a non-empty name are kept, packed to the front of the arrays, so i
			// ends as the item count; the trailing slots keep default values.
			while (row < gridView1.RowCount)
			{
				if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(row, "gridColumn0").ToString()))
				{
					
					items[i] = Convert.ToString(gridView1.GetRowCellValue(row, "gridColumn0"));
					itemValues[i] = Convert.ToDouble(gridView1.GetRowCellValue(row, "gridColumn1"));
					itemColors[i] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(row, "gridColumn2")));
					valuesTotal = valuesTotal + itemValues[row];
					
					i = i + 1;
				}
				row = row + 1;
			}
			// Sorts by value in descending order, swapping names and colours with the values so
			// the three arrays stay aligned. Each pass moves the smallest of positions 0..row into
			// row; e.g. values 3, 5, 1: the pass with row 2 swaps nothing, and the pass with row 1
			// swaps 3 and 5, giving 5, 3, 1.
			int numOfItem = i;
			row = numOfItem - 1;
			while (row > 0)
			{
				i = 0;
				while (i < row)
				{
					if (itemValues[i] < itemValues[row])
					{
						dItemValue = itemValues[i];
						itemValues[i] = itemValues[row];
						itemValues[row] = dItemValue;
						sItemValue = items[i];
						items[i] = items[row];
						items[row] = sItemValue;
						cItemColor = itemColors[i];
						itemColors[i] = itemColors[row];
						itemColors[row] = cItemColor;
					}
					i = i + 1;

				}
				row = row - 1;
			}


			//计算标题文字区域
			string drawString = txtTitle.Text;
			SizeF drawSizeF = gs1.MeasureString(drawString, txtTitleFont.Font);
			// posX, posY is the shared left end and baseline of every arc; the vertical offset
			// leaves room for the title and for the tallest arc above the baseline.
			int posX = Z1_Y + 50;
			int posY = Z1_X + (int)drawSizeF.Height + TitleSpace + Z2_Y;

			
			// The canvas has spare room (200 extra pixels wide, title space counted twice in
			// height); the drawn area is later located with MyFunction.GetDrawRange and cropped,
			// so exact sizing is not needed here.
			int chartWidth = 2 * Z2_X + 2 * Z1_Y + 200;
			int chartHeight = 2 * Z2_Y + 2 * (Z1_X+(int)drawSizeF.Height+TitleSpace+50) ;
			Bitmap b1 = new Bitmap(chartWidth, chartHeight);
			Graphics g1 = Graphics.FromImage(b1);
			g1.Clear(clrBack.Color);

			g1.SmoothingMode = SmoothingMode.AntiAlias;//抗锯齿

			for (i = 0; i < numOfItem; i++)
			{
				
				string drawNumString;//图形数值
				if (chkLabelPercent.Checked)
				{
					// Percentages are relative to the largest value, not to the total: values 50
					// and 200 give 25% and 100%.
					drawNumString = (itemValues[i] / itemValues.Max()).ToString("0%");
				}
				else
				{
					drawNumString = itemValues[i].ToString();
				}
				

				//绘制柱形图
				SolidBrush brushItem = new SolidBrush(itemColors[i]);
				// Scales both half-axes by value over max; with Z2_X 150 and a value at half the
				// max, Z2_x is 75, so the arc spans 150 pixels right of posX.
				int Z2_x = (int)(Z2_X * itemValues[i] / itemValues.Max());
				int Z2_y = (int)(Z2_Y * itemValues[i] / itemValues.Max());
				// rect1 is the ellipse centred at (posX + Z2_x, posY); rect2 is the same ellipse
				// shrunk by LineWidth at top and bottom, so filling the path enclosed by the two
				// arcs leaves a band about LineWidth thick at the crest.
				Rectangle rect1 = new Rectangle(posX, posY - Z2_y, 2 * Z2_x, 2 * Z2_y);
				Rectangle rect2 = new Rectangle(posX, posY - Z2_y, 2 * Z2_x, 2 * Z2_y);
				// rect3 is the end dot, centred on the arc's right end at (posX + 2 * Z2_x, posY).
				Rectangle rect3 = new Rectangle(posX+2*Z2_x-DotRadius, posY - DotRadius, 2 * DotRadius, 2 * DotRadius);
				rect2.Y = rect2.Y + LineWidth;
				rect2.Height = rect2.Height - 2 * LineWidth;
				var path1 = new GraphicsPath();
				path1.Reset();
				// GDI+ angles run clockwise from the positive x-axis, so a start of 180 sweeps
				// over the top half and a start of 360 over the bottom half; (intDrawMode * i) % 2
				// picks 360 only for odd i when the mode index is odd.
				path1.AddArc(rect1, 180 * (intDrawMode * i % 2 + 1), 180);
				path1.AddArc(rect2, 180 * (intDrawMode * i % 2 + 1), 180);

				g1.FillPath(brushItem, path1);

				g1.FillEllipse(brushItem, rect3);

				//绘制条形图标签
				SizeF strSizeF = g1.MeasureString(drawNumString + " - " + items[i], txtLabelFont.Font);//注意柱形图数值+柱形图名称的长度

				
				// Rotates 90 degrees about the arc's right end so the label runs downward from the
				// dot, starting LabelSpace past it; ResetTransform afterwards keeps the next item
				// unrotated.
				Matrix mySaveTransform = g1.Transform;
				mySaveTransform.RotateAt(90, new PointF(posX + 2 * Z2_x, posY));
				g1.Transform = mySaveTransform;
				g1.DrawString(items[i] + " - " + drawNumString, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), posX + 2* Z2_x + LabelSpace, posY - strSizeF.Height / 2);
				g1.ResetTransform();
			}


			
			Point DrawStartPoint = new Point();
			Point DrawEndPoint = new Point();
			Point TitleStartPoint = new Point();
			Rectangle rectLB;
			// rectLB is used as the bounds of the drawn arcs and labels; the title is drawn only
			// afterwards, so it does not affect these bounds and is added to the crop rectangle by
			// hand below.
			rectLB = MyFunction.GetDrawRange(b1, clrBack.Color);

			MyFunction.DrawStringError(txtLegendFont.Font);



			rectLB = MyFunction.GetDrawRange(b1, clrBack.Color);

			DrawStartPoint.X = rectLB.Left;
			DrawStartPoint.Y = rectLB.Top;
			DrawEndPoint.X = rectLB.Right;
			DrawEndPoint.Y = rectLB.Bottom;

			if (chkTitleVisible.Checked)
			{
				// Indices 0-2 put the title above the drawn area (left, centred, right) and raise
				// the crop top; indices 3-5 put it below and lower the crop bottom.
				switch (cmbTitlePosition.SelectedIndex)
				{
					case 0:
						TitleStartPoint.X = rectLB.Left;
						TitleStartPoint.Y = rectLB.Top - TitleSpace - (int)drawSizeF.Height;
						DrawStartPoint.Y = rectLB.Top - TitleSpace - (int)drawSizeF.Height;
						break;
					case 1:
						TitleStartPoint.X = rectLB.Left + (rectLB.Width - (int)drawSizeF.Width) / 2;
						TitleStartPoint.Y = rectLB.Top - TitleSpace - (int)drawSizeF.Height;
						DrawStartPoint.Y = rectLB.Top - TitleSpace - (int)drawSizeF.Height;
						break;
					case 2:
						TitleStartPoint.X = rectLB.Right - (int)drawSizeF.Width;
						TitleStartPoint.Y = rectLB.Top - TitleSpace - (int)drawSizeF.Height;
						DrawStartPoint.Y = rectLB.Top- TitleSpace - (int)drawSizeF.Height;
						break;
					case 3:
						TitleStartPoint.X = rectLB.Left;
						TitleStartPoint.Y = rectLB.Bottom + TitleSpace;
						DrawEndPoint.Y = rectLB.Bottom + TitleSpace + (int)drawSizeF.Height;
						break;
					case 4:
						TitleStartPoint.X = rectLB.Left + (rectLB.Width - (int)drawSizeF.Width) / 2;
						TitleStartPoint.Y = rectLB.Bottom + TitleSpace;
						DrawEndPoint.Y = rectLB.Bottom + TitleSpace + (int)drawSizeF.Height;
						break;
					case 5:
						TitleStartPoint.X = rectLB.Right - (int)drawSizeF.Width;
						TitleStartPoint.Y = rectLB.Bottom + TitleSpace;
						DrawEndPoint.Y = rectLB.Bottom + TitleSpace + (int)drawSizeF.Height;
						break;
				}
			}



			// Adds the margins on every side of the crop rectangle; picChart is sized to it before
			// the cropped image is assigned.
			DrawStartPoint.X = DrawStartPoint.X - Z1_Y;
			DrawStartPoint.Y = DrawStartPoint.Y - Z1_X;

			DrawEndPoint.X = DrawEndPoint.X + Z1_Y;
			DrawEndPoint.Y = DrawEndPoint.Y + Z1_X;

			picChart.Width = (DrawEndPoint.X - DrawStartPoint.X);
			picChart.Height = (DrawEndPoint.Y - DrawStartPoint.Y);

			if (chkTitleVisible.Checked)
				g1.DrawString(drawString, txtTitleFont.Font, new SolidBrush(TitleColor), TitleStartPoint);

			

			// The overlay font size follows the canvas width, e.g. a 600-pixel canvas gives size
			// 40.
			Font f12 = new Font("宋体", chartWidth / 15);
			if (!frmMain.blReg)
			{
				SizeF strSizeF1 = g1.MeasureString("本图由不凡统计图作成", f12);
				g1.DrawString("本图由不凡统计图制作", f12, new SolidBrush(Color.FromArgb(120, Color.Black)), new PointF(DrawStartPoint.X + (picChart.Width - strSizeF1.Width) / 2, DrawStartPoint.Y + picChart.Height / 2));
			}
			picChart.Image = AcquireRectangleImage(b1, new Rectangle(DrawStartPoint.X, DrawStartPoint.Y, picChart.Width, picChart.Height));
		}
		/// <summary>
		/// Lays out one icon per item in a grid of itemColumn columns, draws each icon's outline in
		/// itemColor and overlays the path MyFunction.NewPath returns for the item's percentage of
		/// the largest value.
		/// </summary>
		private void drawchart020103()
		{
			int i;
			int row;
			int Z1_X;
			int Z1_Y;
			int ChartStartX;
			int ChartStartY;
			int Z2_X;
			int Z2_Y;
			int itemMarginX, itemMarginY, itemColumn, itemRows, itemWidth, itemHeight;
			int barLabelMaxWidth = 0;
			int chartWidth;
			int chartHeight;

			int TitlePosX;
			int TitlePosY = 0;
			int TitlePosXA = 0;
			int TitleSpace;
			var iconPoints = new List<PointF>();
			// The first loaded point carries the icon's width and height at scale 100 and the
			// second the label anchor; both are removed before the remaining points, reversed,
			// become the outline.
			iconPoints = MyFunction.GetPath(@"..\..\example\天坛.txt");
			double normalizingW = iconPoints[0].X;
			double normalizingH = iconPoints[0].Y;
			PointF posLabel = iconPoints[1];
			iconPoints.RemoveRange(0, 2);
			iconPoints.Reverse();
			PointF[] currentPoints = iconPoints.ToArray();
			Z1_X = Convert.ToInt32(txtTopMargin.Text);
			Z1_Y = Convert.ToInt32(txtLeftMargin.Text);
			ChartStartX = Z1_Y;
			Z2_X = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA4", true)[0]).Text);
			// Z2_X is a percentage scale for the icon, floored at 20; e.g. 50 halves every
			// coordinate. Z2_Y is the pen width, which is also added to each cell so thick strokes
			// fit.
			if(Z2_X<20) {Z2_X = 20;}
			Z2_Y = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA5", true)[0]).Text);
			itemColumn = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
			itemMarginY = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text);
			itemMarginX = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
			Color itemColor = ((ColorPickEdit)tabNavigationPage1.Controls.Find("clrItemBack", true)[0]).Color;
			Color TitleColor = clrFontTitle.Color;
			TitleSpace = Convert.ToInt32(txtTitleSpace.Text);
			int LabelSpace = Convert.ToInt32(txtLabelSpace.Text);


			Graphics gs1 = CreateGraphics();
			// ChartHeightSetting, the height of a sample label string, is the unit for label line
			// heights below.
			SizeF bsize = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
			float ChartHeightSetting = bsize.Height;
			string[] items = new string[gridView1.RowCount];
			float[] itemValues = new float[gridView1.RowCount];
			Color[] itemColors = new Color[gridView1.RowCount];
			// Icon size and label anchor are scaled by the same Z2_X / 100 factor as the outline
			// points further down.
			normalizingW = normalizingW * Z2_X / 100;
			normalizingH = normalizingH * Z2_X / 100;
			posLabel = new PointF(posLabel.X * Z2_X / 100, posLabel.Y * Z2_X / 100);
			i = 0;
			string sItemValue;
			string sItemColor;
			float dItemValue;
			Color cItemColor;
			row = 0;
			while (row < gridView1.RowCount)
			{
				if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(row, "gridColumn0").ToString()))
				{
					items[i] = Convert.ToString(gridView1.GetRowCellValue(row, "gridColumn0"));
					itemValues[i] = Convert.ToSingle(gridView1.GetRowCellValue(row, "gridColumn1"));
					itemColors[i] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(row, "gridColumn2")));
					
					i = i + 1;
				}
				row = row + 1;
			}
			int numOfItem = i;
			// Fewer items than columns gives one row just wide enough for them; otherwise rows =
			// ceiling(numOfItem / itemColumn), e.g. 7 items in 3 columns gives (6 / 3) + 1 = 3
			// rows, and the width spans all columns with margins only between cells.
			if(numOfItem < itemColumn)
			{ 
			itemRows = 1;
			itemHeight = (int)normalizingH + Z2_Y;
			itemWidth = numOfItem * ((int)normalizingW + Z2_Y + itemMarginX) - itemMarginX;
			}
			else
			{
				itemRows = (numOfItem - 1) / itemColumn + 1;
				itemWidth = itemColumn * ((int)normalizingW + Z2_Y + itemMarginX) - itemMarginX;
				itemHeight = itemRows * ((int)normalizingH + Z2_Y + itemMarginY) - itemMarginY;
			}
			// Label position 0 or 4 reserves two text lines per row (2.4 text heights, leaving a
			// gap), 1 or 3 reserves one, and other indices add nothing.
			if (cmbLabelPosition.SelectedIndex == 0 || cmbLabelPosition.SelectedIndex == 4)
			{
				itemHeight = itemHeight + itemRows * ((int)(2.4 * ChartHeightSetting) + LabelSpace);
			}
			else if (cmbLabelPosition.SelectedIndex == 1 || cmbLabelPosition.SelectedIndex == 3)
			{
				itemHeight = itemHeight + itemRows * ((int)ChartHeightSetting + LabelSpace);
			}

			//计算标题文字区域
			string drawString = txtTitle.Text;
			SizeF drawSizeF = gs1.MeasureString(drawString, txtTitleFont.Font);
			// Here TitlePosX holds the top y of the grid and TitlePosY the title's y: indices 0-2
			// place the title above, pushing the grid down by the title height and TitleSpace,
			// while 3-5 place it below; the index modulo 3 picks left, centred or right alignment
			// across itemWidth.
			if(chkTitleVisible.Checked)
			{
				//如果标题在上方,绘图起点+标题文字区域高度+间距
					//否则，绘图起点
				TitlePosX = cmbTitlePosition.SelectedIndex < 3 ? Z1_X + TitleSpace + (int)drawSizeF.Height: Z1_X;
				//如果标题在上方,绘图起点
				//否则，绘图起点+图高度+标题文字区域间距
				TitlePosY = cmbTitlePosition.SelectedIndex < 3 ? Z1_X : Z1_X + itemHeight + TitleSpace;
				//如果标题在左，绘图起点
				//如果标题在中，绘图起点+(x轴-标题文字区域宽度)/2
				//如果标题在右，绘图起点+(x轴-标题文字区域宽度)
				switch(cmbTitlePosition.SelectedIndex % 3)
				{
					case 0:
						TitlePosXA = ChartStartX;
						break;
					case 1:
						TitlePosXA = ChartStartX + (itemWidth - (int)drawSizeF.Width) / 2;
						break;
					case 2:
						TitlePosXA = ChartStartX +  (itemWidth - (int)drawSizeF.Width) ;
						break;
				}
				picChart.Width = 2 * Z1_Y + itemWidth;
				picChart.Height = 2 * Z1_X + itemHeight + (int)drawSizeF.Height + TitleSpace ;
			}
			else
			{
				TitlePosX = Z1_X;
				picChart.Width = 2 * Z1_Y + itemWidth;
				picChart.Height = 2 * Z1_X + itemHeight;
			}
			// The bitmap uses picChart's client size after the resize, so it matches the visible
			// area.
			Bitmap b1 = new Bitmap(picChart.ClientSize.Width, picChart.ClientSize.Height);
			Graphics g1 = Graphics.FromImage(b1);
			g1.Clear(clrBack.Color);
			g1.SmoothingMode = SmoothingMode.AntiAlias;//抗锯齿

			if (chkTitleVisible.Checked)
			{
				RectangleF Rect = new RectangleF(TitlePosXA, TitlePosY, drawSizeF.Width, drawSizeF.Height);
				g1.DrawString(drawString, txtTitleFont.Font, new SolidBrush(TitleColor), Rect);
			}
				

			Pen pathPen = new Pen(itemColor, Z2_Y);
			pathPen.StartCap = LineCap.Round; // 线条始端点为圆
			pathPen.EndCap = LineCap.Round; // 线条末端点为圆
			pathPen.LineJoin = LineJoin.Round; // 线条连接处是圆弧

			StringFormat stringformat = StringFormat.GenericTypographic;
			// Scales the outline in place once, before the item loop; each item then offsets these
			// shared points, so running this loop again would compound the scale.
			for (i = 0; i < currentPoints.Length; i++)
			{
				currentPoints[i].X = currentPoints[i].X  * Z2_X / 100;
				currentPoints[i].Y = currentPoints[i].Y * Z2_X / 100;
			}

			for (i = 0; i < numOfItem; i++)
			{
				Pen scalePen = new Pen(itemColors[i], Z2_Y);
				scalePen.StartCap = LineCap.Round; // 线条始端点为圆
				scalePen.EndCap = LineCap.Round; // 线条末端点为圆
				scalePen.LineJoin = LineJoin.Round; // 线条连接处是圆弧
				string labelString;
				string labelValueString;
				labelString = items[i];
				if (chkLabelPercent.Checked)
				{
					labelValueString = (itemValues[i] / itemValues.Max()).ToString("00%");
				}
				else
				{
					labelValueString = itemValues[i].ToString();
				}
				
				// item_X is the item's row and item_Y its column.
				int item_X = i/itemColumn; // 项目纵坐标
				int item_Y = i%itemColumn; // 项目横坐标
				int ItemPoint_X_SpaceStart;
				// The last row is centred by shifting its start by half the width of its empty
				// cells. With 7 items in 3 columns, the last row holds (6 % 3) + 1 = 1 item, so it
				// shifts by (3 - 1) / 2 = one cell step.
				if((item_X+1)==itemRows) 
				{
					ItemPoint_X_SpaceStart = (int)(Z1_Y + item_Y * (normalizingW + itemMarginX) + (Math.Min(itemColumn, numOfItem) - ((numOfItem - 1) % itemColumn + 1)) * (normalizingW + itemMarginX) / 2);
				}
				else
				{
					ItemPoint_X_SpaceStart = (int)(Z1_Y + item_Y * (normalizingW + itemMarginX));
				}
				// Each row above this one takes its icon height, margin and two label lines of
				// vertical space.
				int item_PosY_SpaceStart = (int)(TitlePosX + item_X * (normalizingH + itemMarginY) + item_X * (2.4 * ChartHeightSetting + LabelSpace));
				// Drawing rate as a whole percent of the largest value: 30 against a max of 120
				// gives 25.
				int PathDrawRate = (int)((float)100 * (itemValues[i] / itemValues.Max()));
				PointF[] currentPoints1 = new PointF[currentPoints.Length];

				for (row = 0; row < currentPoints.Length; row++)
				{
					currentPoints1[row] = new PointF(ItemPoint_X_SpaceStart + currentPoints[row].X, item_PosY_SpaceStart + currentPoints[row].Y);

				}

				GraphicsPath path = new GraphicsPath();
				path.AddLines(currentPoints1);

				PointF[] newPoint = MyFunction.NewPath(currentPoints1, PathDrawRate).ToArray();

				GraphicsPath newPath = new GraphicsPath();
				newPath.AddLines(newPoint);

				// For label position 0 the full outline is drawn first and the partial path over
				// it, then the name and value are centred on the icon width, the name 2.4 text
				// heights and the value one text height above the label anchor's y.
				if (cmbLabelPosition.SelectedIndex == 0)
				{
					g1.DrawPath(pathPen, path);
					g1.DrawPath(scalePen, newPath);
					SizeF sizeString = GetTextBounds(txtLabelFont.Font, stringformat, labelString );
					PointF drawPointF = new PointF(ItemPoint_X_SpaceStart + (int)(normalizingW / 2) - sizeString.Width / 2, (int)(item_PosY_SpaceStart + posLabel.Y - 2.4 * ChartHeightSetting));
					g1.DrawString(labelString, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), drawPointF);
					sizeString = GetTextBounds(txtLabelFont.Font, stringformat, labelValueString);
					drawPointF = new PointF(ItemPoint_X_SpaceStart + (int)(normalizingW / 2) - sizeString.Width / 2, (int)(item_PosY_SpaceStart + posLabel.Y - ChartHeightSetting));
					g1.DrawString(labelValueString, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), drawPointF);
				}
			}

			// The overlay text is sized from the grid width and placed near the top of the grid.
			Font f12 = new Font("宋体", itemWidth / 15);
			if (!frmMain.blReg)
			{
				SizeF strSizeF1 = g1.MeasureString("本图由不凡统计图作成", f12);
				g1.DrawString("本图由不凡统计图制作", f12, new SolidBrush(Color.FromArgb(100, Color.Black)), new PointF((float)Z1_Y, (float)TitlePosX + Z2_X - strSizeF1.Height  / 2));
			}
			picChart.Image = b1;
		}

		/// <summary>
		/// Draws each item as an arc on its own ring, all rings concentric inside a square of side
		/// 2 * Z2_X, with the sweep proportional to the value.
		/// </summary>
		private void drawchart020201()
		{
			int i;
			int row;
			int Z1_X;
			int Z1_Y;
			int ChartStartX;
			int ChartStartY = 0;
			int Z2_X;
			int Z2_Y;
			int itemMarginX, itemColumn, itemStartMode, itemEndMode,itemOpenSpace,itemCloseSpace, itemDataSpace, itemWidth, itemHeight;
			int barLabelMaxWidth = 0;
			int chartWidth;
			int chartHeight;

			int TitlePosX = 0;
			int TitlePosY;
			int TitlePosXA = 0;
			int TitleSpace;
			Z1_X = Convert.ToInt32(txtTopMargin.Text);
			Z1_Y = Convert.ToInt32(txtLeftMargin.Text);
			ChartStartX = Z1_Y;
			// Z2_X is the outer radius; Z2_Y is the number of extra empty ring slots left inside
			// the innermost item.
			Z2_X = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA1", true)[0]).Text);
			Z2_Y = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA2", true)[0]).Text);
			itemStartMode = ((ComboBoxEdit)tabNavigationPage1.Controls.Find("cmbItemStartMode", true)[0]).SelectedIndex;
			itemEndMode = ((ComboBoxEdit)tabNavigationPage1.Controls.Find("cmbItemEndMode", true)[0]).SelectedIndex;
			itemMarginX = Convert.ToInt32(((TextEdit)tabNavigationPage1.Controls.Find("TextA3", true)[0]).Text);
			Color TitleColor = clrFontTitle.Color;
			TitleSpace = Convert.ToInt32(txtTitleSpace.Text);
			int LabelSpace = Convert.ToInt32(txtLabelSpace.Text);

			Graphics gs1 = CreateGraphics();
			SizeF bsize = GetTextBounds(txtLabelFont.Font, StringFormat.GenericTypographic, "统计图高度基准");
			float ChartHeightSetting = bsize.Height;
			string[] items = new string[gridView1.RowCount];
			double[] itemValues = new double[gridView1.RowCount];
			Color[] itemColors = new Color[gridView1.RowCount];
			i = 0;
			string sItemValue;
			string sItemColor;
			double dItemValue;
			Color cItemColor;
			row = 0;
			while (row < gridView1.RowCount)
			{
				if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(row, "gridColumn0").ToString()))
				{
					items[i] = Convert.ToString(gridView1.GetRowCellValue(row, "gridColumn0"));
					itemValues[i] = Convert.ToDouble(gridView1.GetRowCellValue(row, "gridColumn1"));
					itemColors[i] = ColorTranslator.FromHtml(Convert.ToString(gridView1.GetRowCellValue(row, "gridColumn2")));
					i = i + 1;
				}
				row = row + 1;
			}
			int numOfItem = i;
			row = numOfItem - 1;
			while (row > 0)
			{
				i = 0;
				while (i < row)
				{
					if (itemValues[i] < itemValues[row])
					{
						dItemValue = itemValues[i];
						itemValues[i] = itemValues[row];
						itemValues[row] = dItemValue;
						sItemValue = items[i];
						items[i] = items[row];
						items[row] = sItemValue;
						cItemColor = itemColors[i];
						itemColors[i] = itemColors[row];
						itemColors[row] = cItemColor;
					}
					i = i + 1;

				}
				row = row - 1;
			}

			// Ring thickness: the radius is split into numOfItem + Z2_Y slots with itemMarginX
			// between them. E.g. Z2_X 200, 3 items, Z2_Y 2 and margin 5 give (200 - 4 * 5) / 5 =
			// 36.
			itemColumn = (Z2_X - ((numOfItem + Z2_Y - 1)) * itemMarginX) / (numOfItem + Z2_Y);
			itemWidth = 2 * Z2_X;
			itemHeight = 2 * Z2_X;

			//计算标题文字区域
			string drawString = txtTitle.Text;
			SizeF drawSizeF = gs1.MeasureString(drawString, txtTitleFont.Font);
			if (chkTitleVisible.Checked)
			{
				// TitlePosX here is the title's y; indices 0-2 put the title above and push the
				// chart start down, while 3-5 put it below the chart; alignment uses the square's
				// width.
				switch(cmbTitlePosition.SelectedIndex)
				{
					case 0:
						TitlePosX = Z1_X;
						TitlePosXA = Z1_Y;
						ChartStartY = TitlePosX + TitleSpace + (int)drawSizeF.Height;
						break;
					case 1:
						TitlePosX = Z1_X;
						TitlePosXA = Z1_Y + (itemWidth - (int)drawSizeF.Width) / 2;
						ChartStartY = TitlePosX + TitleSpace + (int)drawSizeF.Height;
						break;
					case 2:
						TitlePosX = Z1_X;
						TitlePosXA = Z1_Y + (itemWidth - (int)drawSizeF.Width) ;
						ChartStartY = TitlePosX + TitleSpace + (int)drawSizeF.Height;
						break;
					case 3:
						ChartStartY = Z1_X;
						TitlePosX = ChartStartY +  itemHeight + TitleSpace;
						TitlePosXA = Z1_Y;
						break;
					case 4:
						ChartStartY = Z1_X;
						TitlePosX = ChartStartY + itemHeight + TitleSpace;
						TitlePosXA = Z1_Y + (itemWidth - (int)drawSizeF.Width) / 2;
						break;
					case 5:
						ChartStartY = Z1_X;
						TitlePosX = ChartStartY + itemHeight + TitleSpace;
						TitlePosXA = Z1_Y + (itemWidth - (int)drawSizeF.Width);
						break;
				}
				picChart.Width = 2 * Z1_Y + itemWidth;
				picChart.Height = 2 * Z1_X + itemHeight + (int)drawSizeF.Height + TitleSpace;
			}
			else
			{
				ChartStartY = Z1_X;
				picChart.Width = 2 * Z1_Y + itemWidth;
				picChart.Height = 2 * Z1_X + itemHeight;
			}
			Bitmap b1 = new Bitmap(picChart.ClientSize.Width, picChart.ClientSize.Height);

			Graphics g1 = Graphics.FromImage(b1);
			g1.Clear(clrBack.Color);
			g1.SmoothingMode = SmoothingMode.AntiAlias;//抗锯齿

			if (chkTitleVisible.Checked)
			{
				RectangleF Rect = new RectangleF(TitlePosXA, TitlePosX, drawSizeF.Width, drawSizeF.Height);
				g1.DrawString(drawString, txtTitleFont.Font, new SolidBrush(TitleColor), Rect);
			}

			StringFormat stringformat = StringFormat.GenericTypographic;

			for (i = 0; i < numOfItem; i++)
			{
				string labelString;
				string labelValueString;
				labelString = items[i];
				if (chkLabelPercent.Checked)
				{
					labelValueString = (itemValues[i] / itemValues.Max()).ToString("00%");
				}
				else
				{
					labelValueString = itemValues[i].ToString();
				}

				// This 1-pixel pen is replaced when label position 0 draws the arc.
				Pen scalePen = new Pen(itemColors[i], 1);
				// item_R is the radius of the ring's centre line, so a pen itemColumn wide fills
				// the slot. Continuing the example, items 0, 1, 2 get radii 182, 141 and 100, the
				// largest value outermost since values were sorted descending.
				int item_R = Z2_X - i * (itemColumn + itemMarginX) - (itemColumn / 2 );
				// The sweep is 270 degrees at the max, starting at -90 (12 o'clock) and running
				// clockwise; half the max gives 135.
				int itemValueR = (int)(270 * (itemValues[i] / itemValues.Max()));
				if (cmbLabelPosition.SelectedIndex == 0)
				{
					scalePen = new Pen(itemColors[i], itemColumn);
					if(itemStartMode == 0)
					{
						scalePen.StartCap = LineCap.Flat;
					}
					else
					{
						scalePen.StartCap = LineCap.Round;
					}
					if (itemEndMode == 0)
					{
						scalePen.EndCap = LineCap.Flat;
					}
					else
					{
						scalePen.EndCap = LineCap.Round;
					}
					// Square bounding the ring, centred at (ChartStartX + Z2_X, ChartStartY +
					// Z2_X).
					Rectangle Rect = new Rectangle(ChartStartX + (Z2_X - item_R), ChartStartY + Z2_X - item_R, 2 * item_R, 2 * item_R);
					g1.DrawArc(scalePen, Rect, -90, itemValueR);

					SizeF strSizeF = GetTextBounds(txtLabelFont.Font, stringformat, labelString + " " + labelValueString);

					PointF itemLabelPos;
					// Labels end LabelSpace left of the vertical centre line, level with the
					// ring's top; a round start cap extends half the pen width before the arc
					// start, so the label moves a further itemColumn / 2 left to clear it.
					if (itemStartMode == 0)
					{
						itemLabelPos = new PointF(ChartStartX + Z2_X - strSizeF.Width - LabelSpace, ChartStartY + Z2_X - item_R - strSizeF.Height / 2 - 1);
					}
					else
					{
						itemLabelPos = new PointF(ChartStartX + Z2_X - strSizeF.Width - LabelSpace - itemColumn/2, ChartStartY + Z2_X - item_R - strSizeF.Height / 2 - 1);
					}

					g1.DrawString(labelString + " " + labelValueString, txtLabelFont.Font, new SolidBrush(clrLabelFont.Color), itemLabelPos);
				}
			}

			// Three copies of the overlay text start at the centre x, at a quarter, half and three
			// quarters of the square's height.
			Font f12 = new Font("宋体", Z2_X / 15);
			if (!frmMain.blReg)
			{
				g1.DrawString("本图由不凡统计图制作", f12, new SolidBrush(Color.FromArgb(180, Color.Black)), (PointF)new Point(ChartStartX+Z2_X, ChartStartY + Z2_X/2));
				g1.DrawString("本图由不凡统计图制作", f12, new SolidBrush(Color.FromArgb(180, Color.Black)), (PointF)new Point(ChartStartX + Z2_X, ChartStartY + Z2_X ));
				g1.DrawString("本图由不凡统计图制作", f12, new SolidBrush(Color.FromArgb(180, Color.Black)), (PointF)new Point(ChartStartX + Z2_X, ChartStartY + 3 * Z2_X / 2));
			}

			picChart.Image = b1;
		}
	}
}
