/*
 * Event handlers for the main form's chart editor. The data grid (gridView1) holds a label, a
 * numeric value and a colour per row in gridColumn0, gridColumn1 and gridColumn2. Pasting
 * clipboard text rebuilds the grid's DataTable, and the clear and add-row commands keep the last
 * column filled with white. The colour-mode combo picks one of three ways to fill gridColumn2 when
 * cmdSetColor is pressed: one colour, value ranges, or a palette group. cmdDrawChart checks that
 * the grid holds data and then calls the draw routine selected by intChartID. The remaining
 * handlers pick a title font, reset out-of-range text boxes on tabNavigationPage1, and strip
 * controls from that page except six fixed label/text pairs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Management;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Chart
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Builds a new DataTable from tab-separated clipboard text and binds it to gridControl1 in
        /// place of the previous data. If the clipboard holds no text, the grid is left untouched.
        /// </summary>
        private void cmdPaste_Click(object sender, EventArgs e)
        {
            try
            {
                // Any SystemException thrown from here to the end of the block is swallowed by the
                // empty catch. A bad paste therefore fails silently and does not rebind the grid.
                String strData = Clipboard.GetText();
                if (!string.IsNullOrEmpty(strData))
                {
                    // Trim removes leading and trailing blank lines before the text is split into
                    // rows on line feeds.
                    String[] inarrread = strData.Trim().Split('\n');   //读出的作为整体的字符串
                    // The first line alone decides how many columns are read for every row.
                    String[] inarrreadc = mergesame_t(inarrread[0]).Split('\t');

                    int arrLen = inarrread.Length;  //行数
                    int colLen = inarrreadc.Length; //列数
                    // Columns beyond intDataColCount are dropped. For example, with 10 pasted
                    // cells and intDataColCount 3, only the first three cells of each line are
                    // kept.
                    if (colLen > intDataColCount)
                    {
                        colLen = intDataColCount;
                    }

                    // The table gets intDataColCount + 1 columns, gridColumn0 through gridColumnN
                    // inclusive, so the column after the pasted ones is always present.
                    System.Data.DataTable dt = new System.Data.DataTable();
                    for (int i = 0; i <= intDataColCount; i++)
                    {
                        dt.Columns.Add("gridColumn" + i.ToString());
                    }
                    // Holds the cells in a staging array before any rows are created.
                    String[,] result = new String[arrLen, colLen];

                    for (int i = 0; i < arrLen; i++)
                    {
                        String[] inarrreadcn = mergesame_t(inarrread[i]).Split('\t');

                        for (int j = 0; j < colLen; j++)
                        {
                            // A line with fewer cells than the first line throws
                            // IndexOutOfRangeException here. The catch swallows it and the grid
                            // keeps its old data.
                            result[i, j] = inarrreadcn[j];
                        }
                    }

                    for (int i = 0; i < arrLen; i++)
                    {
                        System.Data.DataRow rws = dt.NewRow();
                        for (int j = 0; j < colLen; j++)
                        {
                            rws["gridColumn" + j.ToString()] = result[i, j];
                        }
                        dt.Rows.Add(rws);
                    }

                    // Five empty rows are appended after the data, leaving blank rows for typing
                    // extra entries by hand.
                    for (int i = 0; i < 5; i++)
                    {
                        System.Data.DataRow rws = dt.NewRow();
                        dt.Rows.Add(rws);
                    }

                    // Setting the source to null first makes the control drop its old columns
                    // before the new table is bound.
                    gridControl1.DataSource = null; //刷新datagridview，NEW DATATABLE
                    gridControl1.DataSource = dt;
                    // Only the first intDataColCount columns get letter captions. The extra column
                    // gridColumnN keeps its default caption.
                    for (int i = 0; i < intDataColCount; i++)
                    {
                        System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
                        // 65 is ASCII 'A', so i = 0 gives "A" and i = 2 gives "C".
                        byte[] byteArray = new byte[] { (byte)(65 + i) };
                        gridView1.Columns["gridColumn" + i.ToString()].Caption = ascii.GetString(byteArray);  //列标题为ABCDEF
                    }
                }
            }
            catch (SystemException Ex)
            {
            }
        }

        /// <summary>
        /// Blanks every cell except those in the last column, then sets that last column to
        /// "#FFFFFF" in every row.
        /// </summary>
        private void cmdClearGrid_Click(object sender, EventArgs e)
        {
            int j;
            int i;
            i = 0;
            j = 0;
            int intColumnCount = gridView1.Columns.Count;
            int intRowCount = (int)gridView1.RowCount;
            // The bound stops at the second-to-last column, so the last column is skipped and
            // handled by the next loop.
            for (j = 0; j <= intColumnCount - 1-1; j++)
            {
                for (i = 0; i <= intRowCount - 1; i++)
                {
                    this.gridView1.SetRowCellValue(i, gridView1.Columns[j], "");
                }
            }
            // The last column is the colour column, and white is written as its reset value.
            for (i = 0; i <= intRowCount - 1; i++)
            {
                this.gridView1.SetRowCellValue(i, gridView1.Columns[intColumnCount - 1], "#FFFFFF");
            }
            gridView1.UpdateSummary();
        }

        /// <summary>
        /// AddNewRow followed by UpdateCurrentRow commits a new row. The code then takes the last
        /// visible row to be that new row.
        /// </summary>
        private void cmdAddRow_Click(object sender, EventArgs e)
        {
            this.gridView1.AddNewRow();
            this.gridView1.UpdateCurrentRow();
            int intColumnCount;
            intColumnCount = gridView1.Columns.Count;
            int intRowCount;
            intRowCount = (int)gridView1.RowCount;
            // The last column is set to the HTML form of white, matching what cmdClearGrid writes.
            this.gridView1.SetRowCellValue(intRowCount - 1, gridView1.Columns[intColumnCount - 1], ColorTranslator.ToHtml(Color.White));
        }

        /// <summary>
        /// Index 0 shows the single colour picker, index 1 shows the range-colour grid, and any
        /// higher index shows a palette preview.
        /// </summary>
        private void cmbColorMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbColorMode.SelectedIndex == 0)
            {
                labChart1.Visible = true;
                clrChart1.Visible = true;
                cmdRColorSet.Visible = false;
                gridControl3.Visible = false;
                labColorShow.Visible = false;
                pictureBox1.Visible = false;
            }
            else if (cmbColorMode.SelectedIndex == 1)
            {
                labChart1.Visible = false;
                clrChart1.Visible = false;
                cmdRColorSet.Visible = true;
                gridControl3.Visible = true;
                labColorShow.Visible = false;
                pictureBox1.Visible = false;
            }
            else
            {
                labChart1.Visible = false;
                clrChart1.Visible = false;
                cmdRColorSet.Visible = false;
                gridControl3.Visible = false;
                labColorShow.Visible = true;
                pictureBox1.Visible = true;
                int i;

                int intClrGroupIndex;
                // Combo entries from index 2 onward map to intClrGroup entries starting at 0.
                intClrGroupIndex = cmbColorMode.SelectedIndex - 2;
                Bitmap bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                Graphics g = Graphics.FromImage(bmp);
                g.Clear(tabPane2.BackColor);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                Rectangle rec;
                // Draws ten 11×11 circles on a 12-pixel pitch starting at x = 1, so the preview
                // spans about 120 pixels.
                for (i = 0; i <= 10 - 1; i++)
                {
                    rec = new Rectangle(i * 12 + 1, 1, 11, 11);
                    // Palette indices wrap at 83. For example, a group starting at 80 draws
                    // entries 80, 81, 82, then 0 through 6.
                    SolidBrush K = new SolidBrush(this.clrList[(this.intClrGroup[intClrGroupIndex] + i) % 83]);
                    g.FillEllipse(K, rec);
                }

                pictureBox1.Image = bmp;
            }
        }

        /// <summary>
        /// Writes a colour into gridColumn2 for each row whose label is not empty, using the mode
        /// chosen in cmbColorMode.
        /// </summary>
        private void cmdSetColor_Click(object sender, EventArgs e)
        {
            int i;
            double fltA;
            if (cmbColorMode.SelectedIndex == 0)
            {
                // Mode 0: every labelled row gets the picker's colour as an HTML string.
                for (i = 0; i <= this.gridView1.RowCount - 1; i++)
                {
                    if (!string.IsNullOrEmpty(this.gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                    {
                        gridView1.SetRowCellValue(i, "gridColumn2", ColorTranslator.ToHtml(this.clrChart1.Color));
                    }
                }
            }
            else if (cmbColorMode.SelectedIndex == 1)
            {
                double fltMax;
                double fltMin;
                int j;
                // Mode 1: each labelled row's value is matched against rangecolor in list order.
                // If no range matches, the row's existing colour is kept.
                for (i = 0; i <= gridView1.RowCount - 1; i++)
                {
                    if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                    {
                        // A non-numeric value in gridColumn1 throws here, and nothing catches it.
                        fltA = Convert.ToDouble(gridView1.GetRowCellValue(i, "gridColumn1"));
                        for (j = 0; j < rangecolor.Count; j++)
                        {
                            // The text "-inf", in any letter case, stands for an open lower bound,
                            // replaced by a large negative sentinel.
                            if (rangecolor[j].fltMin.ToUpper().Equals("-INF"))
                            {
                                fltMin = -999999999.99;
                            }
                            else
                            {
                                fltMin = Convert.ToDouble(rangecolor[j].fltMin);
                            }

                            // In the same way, "+inf" in any case becomes a large positive upper
                            // bound.
                            if (rangecolor[j].fltMax.ToUpper().Equals("+INF"))
                            {
                                fltMax = 999999999.99;
                            }
                            else
                            {
                                fltMax = Convert.ToDouble(rangecolor[j].fltMax);
                            }
                            
                            // Ranges are half-open. A value of 10 does not match [0,10) but
                            // matches [10,20). When ranges overlap, the first one wins because of
                            // the break.
                            if (fltA >= fltMin && fltA < fltMax)
                            {
                                gridView1.SetRowCellValue(i, "gridColumn2", rangecolor[j].rColor);
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Mode 2 and above: colours are taken in sequence from the selected palette group.
                int intClrGroupIndex;
                intClrGroupIndex = cmbColorMode.SelectedIndex - 2;
                int j = 0;
                for (i = 0; i <= gridView1.RowCount - 1; i++)
                {
                    if (!string.IsNullOrEmpty(gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                    {
                        gridView1.SetRowCellValue(i, "gridColumn2", ColorTranslator.ToHtml(clrList[(this.intClrGroup[intClrGroupIndex] + j) % 83]));
                    }

                    // j advances for every row, labelled or not, so the colour follows row
                    // position. Row 3 gets clrList[(start + 3) % 83] even if earlier rows are
                    // blank.
                    j = j + 1;
                }
            }
        }

        /// <summary>
        /// Checks the grid, then runs the draw routine for the current chart type, moving the
        /// progress bar from 0 to 100.
        /// </summary>
        private void cmdDrawChart_Click(object sender, EventArgs e)
        {
            pBar.Position = 0;

            int i;
            int intDataRows;
            intDataRows = 0;
            // Any labelled row with a blank value gets "0" written back into the grid, so the draw
            // routines receive a number for every labelled row.
            for (i = 0; i <= this.gridView1.RowCount - 1; i++)
            {
                if (!string.IsNullOrEmpty(this.gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {
                    if (string.IsNullOrEmpty(gridView1.GetRowCellValue(i, "gridColumn1").ToString()))
                    {
                        gridView1.SetRowCellValue(i, "gridColumn1", "0");
                    }
                    intDataRows = intDataRows + 1;
                }
            }
            // If no row has a label, a message box is shown and nothing is drawn.
            if (intDataRows == 0)
            {
                MessageBox.Show("数据内容为空！");
                return;
            }

            // Each five-digit ID maps to the method named after it zero-padded to six digits, so
            // 10101 calls drawchart010101. An ID not listed draws nothing.
            switch (this.intChartID)
            {
                case 10101: drawchart010101(); break;
                case 10102: drawchart010102(); break;
                case 10103: drawchart010103(); break;
                case 10201: drawchart010201(); break;
                case 10202: drawchart010202(); break;
                case 10203: drawchart010203(); break;
                case 10204: drawchart010204(); break;
                case 10301: drawchart010301(); break;
                case 10302: drawchart010302(); break;
                case 10401: drawchart010401(); break;
                case 10402: drawchart010402(); break;
                case 10403: drawchart010403(); break;
                case 10404: drawchart010404(); break;
                case 10405: drawchart010405(); break;
                case 20101: drawchart020101(); break;
                case 20102: drawchart020102(); break;
                case 20103: drawchart020103(); break;
                case 20201: drawchart020201(); break;
                case 20202: drawchart020202(); break;
                case 20203: drawchart020203(); break;
                case 20204: drawchart020204(); break;
                case 20205: drawchart020205(); break;
                case 20301: drawchart020301(); break;
                case 20302: drawchart020302(); break;
                case 20303: drawchart020303(); break;
                case 20401: drawchart020401(); break;
                case 20402: drawchart020402(); break;
                case 30101: drawchart030101(); break;
                case 30102: drawchart030102(); break;
                case 30103: drawchart030103(); break;
                case 30104: drawchart030104(); break;
                case 30105: drawchart030105(); break;
                case 30201: drawchart030201(); break;
                case 30202: drawchart030202(); break;
                case 30203: drawchart030203(); break;
                case 30204: drawchart030204(); break;
                case 30301: drawchart030301(); break;
                case 30302: drawchart030302(); break;
                case 30303: drawchart030303(); break;
                case 30401: drawchart030401(); break;
                case 30402: drawchart030402(); break;
                case 30501: drawchart030501(); break;
                case 30601: drawchart030601(); break;
                case 30701: drawchart030701(); break;
                case 30702: drawchart030702(); break;
                case 40101: drawchart040101(); break;
                case 40102: drawchart040102(); break;
                case 40103: drawchart040103(); break;
            }
            // The bar is set to 100 even when no case matched.
            pBar.Position = 100;
        }

        /// <summary>
        /// The dialog opens with the box's current font. A cancelled dialog leaves the font
        /// unchanged.
        /// </summary>
        private void txtTitleFont_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            this.fontDialog1.Font = this.txtTitleFont.Font;
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtTitleFont.Font = this.fontDialog1.Font;
            }
        }

        /// <summary>
        /// The box is found by a recursive name search of tabNavigationPage1 using the first match.
        /// If no such control exists, indexing [0] throws.
        /// </summary>
        private void txtCountPerRow_TextChanged(object sender, EventArgs e)
        {
            int intA;
            // Non-numeric or empty text is ignored here, so typing that clears the box skips the
            // range check until a number is entered.
            if (!int.TryParse(((TextEdit)this.tabNavigationPage1.Controls.Find("txtCountPerRow", true)[0]).Text, out intA))
            {
                return;
            }
            // Values outside 1–200 are replaced with "4". That write fires TextChanged again, but
            // "4" is in range, so the reset stops there.
            if (intA < 1 || intA > 200)
            {
                ((TextEdit)this.tabNavigationPage1.Controls.Find("txtCountPerRow", true)[0]).Text = "4";
            }
        }

        /// <summary>
        /// Same pattern as txtCountPerRow: valid range 1–200, reset value "20".
        /// </summary>
        private void txtColSpace_TextChanged(object sender, EventArgs e)
        {
            int intA;
            if (!int.TryParse(((TextEdit)this.tabNavigationPage1.Controls.Find("txtColSpace", true)[0]).Text, out intA))
            {
                return;
            }
            if (intA < 1 || intA > 200)
            {
                ((TextEdit)this.tabNavigationPage1.Controls.Find("txtColSpace", true)[0]).Text = "20";
            }
        }

        private void txtRowSpace_TextChanged(object sender, EventArgs e)
        {
            int intA;
            if (!int.TryParse(((TextEdit)this.tabNavigationPage1.Controls.Find("txtRowSpace", true)[0]).Text, out intA))
            {
                return;
            }
            if (intA < 1 || intA > 200)
            {
                ((TextEdit)this.tabNavigationPage1.Controls.Find("txtRowSpace", true)[0]).Text = "40";
            }
        }

        private void txtRadius_TextChanged(object sender, EventArgs e)
        {
            int intA;
            if (!int.TryParse(((TextEdit)this.tabNavigationPage1.Controls.Find("txtRadius", true)[0]).Text, out intA))
            {
                return;
            }
            // The radius allows a wider range, 1–800, and resets to "60".
            if (intA < 1 || intA > 800)
            {
                ((TextEdit)this.tabNavigationPage1.Controls.Find("txtRadius", true)[0]).Text = "60";
            }
        }

        private void txtLineWidth1_TextChanged(object sender, EventArgs e)
        {
            int intA;
            if (!int.TryParse(((TextEdit)this.tabNavigationPage1.Controls.Find("txtLineWidth1", true)[0]).Text, out intA))
            {
                return;
            }
            if (intA < 1 || intA > 200)
            {
                ((TextEdit)this.tabNavigationPage1.Controls.Find("txtLineWidth1", true)[0]).Text = "20";
            }
        }

        private void txtLineWidth2_TextChanged(object sender, EventArgs e)
        {
            int intA;
            if (!int.TryParse(((TextEdit)this.tabNavigationPage1.Controls.Find("txtLineWidth2", true)[0]).Text, out intA))
            {
                return;
            }
            if (intA < 1 || intA > 200)
            {
                ((TextEdit)this.tabNavigationPage1.Controls.Find("txtLineWidth2", true)[0]).Text = "10";
            }
        }

        /// <summary>
        /// Removes and disposes every direct child of tabNavigationPage1 except the LabelA1–LabelA6
        /// and TextA1–TextA6 controls.
        /// </summary>
        private void ClearControls1()
        {
            // The loop runs backwards because Remove shifts the indices of the remaining controls.
            // Counting up would skip the control after each removed one.
            for (int i = this.tabNavigationPage1.Controls.Count - 1; i >= 0; i--)
            {
                Control ctrl = this.tabNavigationPage1.Controls[i];
                // Only direct children are checked and removed. Controls nested inside a removed
                // container are disposed along with it.
                if (ctrl.Name != "LabelA1" && ctrl.Name != "TextA1" && ctrl.Name != "LabelA2" && ctrl.Name != "TextA2" && ctrl.Name != "LabelA3" && ctrl.Name != "TextA3" && ctrl.Name != "LabelA4" && ctrl.Name != "TextA4" && ctrl.Name != "LabelA5" && ctrl.Name != "TextA5" && ctrl.Name != "LabelA6" && ctrl.Name != "TextA6")
                {
                    tabNavigationPage1.Controls.Remove(ctrl);
                    ctrl.Dispose();
                }
            }
        }
    }
}
