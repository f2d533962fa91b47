/*
 * Sets up the chart form's controls for whichever catalogue chart is picked, and loads sample data
 * from an XML file into the editing grid. Each catalogue click handler shows a breadcrumb in
 * label1 and stores the chart ID in intChartID. It then calls ClearControls1, SetControls1,
 * SetControls2 and SetControls3 in that order, and redraws through cmdDrawChart_Click.
 * SetControls2 and SetControls3 read only intChartID, so that field must be set before they run.
 * LoadXML1 and LoadXML2 rebuild gridControl1's table from a file of "record" elements and set the
 * shared intDataColCount and blShowColor fields; LoadXML1 also adds a colour column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;  //注意和DevExpress.XtraBars.Color不能相互嵌套引用
using System.Windows.Forms;

using System.IO;   //对文件的操作
using System.Xml;

namespace Chart
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Rebuilds the label-position choices and the default label font size for the current
        /// intChartID. Each branch adds its own entries and then picks a default index. That index
        /// must stay below the number of entries the branch adds, or setting SelectedIndex would
        /// point past the list.
        /// </summary>
        private void SetControls2()
        {
            // Clears first so the entries from the previous chart don't pile up under the new
            // ones.
            cmbLabelPosition.Properties.Items.Clear();

            // Pie styles get five two-part positions and the third (index 2) as default, with a
            // 12-point font; the family, and whether it is bold or italic, stay as they were.
            if (intChartID == 10101 || intChartID == 10102 || intChartID == 10103)
            {
                cmbLabelPosition.Properties.Items.Add("圈外上方 - 圈外上方");
                cmbLabelPosition.Properties.Items.Add("圈外上方 - 圈内中心");
                cmbLabelPosition.Properties.Items.Add("圈内中心 - 圈内中心");
                cmbLabelPosition.Properties.Items.Add("圈外下方 - 圈内中心");
                cmbLabelPosition.Properties.Items.Add("圈外下方 - 圈外下方");

                cmbLabelPosition.SelectedIndex = 2;
                txtLabelFont.Font = new Font(txtLabelFont.Font.FontFamily, 12, txtLabelFont.Font.Style);
            }
            else if (intChartID == 10201 || intChartID == 10202 || intChartID == 10203 || intChartID == 10204 || intChartID == 10301
                || intChartID == 10302) 
            {
                cmbLabelPosition.Properties.Items.Add("圈外上方 - 圈外上方");
                cmbLabelPosition.Properties.Items.Add("圈外上方 - 圈内中心");
                cmbLabelPosition.Properties.Items.Add("圈内中心 - 圈内中心");
                cmbLabelPosition.Properties.Items.Add("圈外下方 - 圈内中心");
                cmbLabelPosition.Properties.Items.Add("圈外下方 - 圈外下方");

                cmbLabelPosition.SelectedIndex = 2;
                txtLabelFont.Font = new Font(txtLabelFont.Font.FontFamily, 12, txtLabelFont.Font.Style);
            }
            else if (intChartID == 10401 || intChartID == 10403 || intChartID == 10404)
            {
                cmbLabelPosition.Properties.Items.Add("圈外上方 - 圈外上方");
                cmbLabelPosition.Properties.Items.Add("圈外上方 - 圈内中心");
                cmbLabelPosition.Properties.Items.Add("圈内中心 - 圈内中心");
                cmbLabelPosition.Properties.Items.Add("圈外下方 - 圈内中心");
                cmbLabelPosition.Properties.Items.Add("圈外下方 - 圈外下方");

                cmbLabelPosition.SelectedIndex = 2;
                txtLabelFont.Font = new Font(txtLabelFont.Font.FontFamily, 12, txtLabelFont.Font.Style);
            }
            else if (intChartID == 10402)
            {
                cmbLabelPosition.Properties.Items.Add("图案上方");
                cmbLabelPosition.Properties.Items.Add("图案下方");

                cmbLabelPosition.SelectedIndex = 1;
                txtLabelFont.Font = new Font(txtLabelFont.Font.FontFamily, 12, txtLabelFont.Font.Style);
            }
            else if (intChartID == 10405)
            {
                cmbLabelPosition.Properties.Items.Add("默认位置");

                cmbLabelPosition.SelectedIndex = 0;
                txtLabelFont.Font = new Font(txtLabelFont.Font.FontFamily, 12, txtLabelFont.Font.Style);
            }
            else if (intChartID == 20201 || intChartID == 20202 || intChartID == 20203 || intChartID == 20204 || intChartID == 20205 || intChartID == 20301)
            {
                cmbLabelPosition.Properties.Items.Add("默认位置");

                cmbLabelPosition.SelectedIndex = 0;
                txtLabelFont.Font = new Font(txtLabelFont.Font.FontFamily, 10, txtLabelFont.Font.Style);
            }
            else if (intChartID == 20302 || intChartID == 30102 || intChartID == 30103 || intChartID == 30104 || intChartID == 30105)
            {
                cmbLabelPosition.Properties.Items.Add("显示位置1");
                cmbLabelPosition.Properties.Items.Add("显示位置2");

                cmbLabelPosition.SelectedIndex = 1;
                txtLabelFont.Font = new Font(txtLabelFont.Font.FontFamily, 10, txtLabelFont.Font.Style);
            }
            else if (intChartID == 20303)
            {
                cmbLabelPosition.Properties.Items.Add("标签在图内");
                cmbLabelPosition.Properties.Items.Add("标签在图外");

                cmbLabelPosition.SelectedIndex = 0;
                txtLabelFont.Font = new Font(txtLabelFont.Font.FontFamily, 10, txtLabelFont.Font.Style);
            }
            else if (intChartID == 20401 || intChartID == 20402 || intChartID == 30203 || intChartID == 30204 || intChartID == 30501
                || intChartID == 30702) 
            {
                cmbLabelPosition.Properties.Items.Add("默认位置");

                cmbLabelPosition.SelectedIndex = 0;
                txtLabelFont.Font = new Font(txtLabelFont.Font.FontFamily, 10, txtLabelFont.Font.Style);
            }
            else if (intChartID == 30101 || intChartID == 30701)
            {
                cmbLabelPosition.Properties.Items.Add("线上居左");
                cmbLabelPosition.Properties.Items.Add("线上居中");
                cmbLabelPosition.Properties.Items.Add("线上居右");

                cmbLabelPosition.SelectedIndex = 1;
                txtLabelFont.Font = new Font(txtLabelFont.Font.FontFamily, 11, txtLabelFont.Font.Style);
            }
            else if (intChartID == 30201)
            {
                cmbLabelPosition.Properties.Items.Add("显示位置1");
                cmbLabelPosition.Properties.Items.Add("显示位置2");

                cmbLabelPosition.SelectedIndex = 1;
                txtLabelFont.Font = new Font(txtLabelFont.Font.FontFamily, 10, txtLabelFont.Font.Style);
            }
            else if (intChartID == 30202 || intChartID == 30302 || intChartID == 30303 || intChartID == 30401 || intChartID == 30402
                || intChartID == 30601) 
            {
                cmbLabelPosition.Properties.Items.Add("图案上方");
                cmbLabelPosition.Properties.Items.Add("图案下方");

                cmbLabelPosition.SelectedIndex = 1;
                txtLabelFont.Font = new Font(txtLabelFont.Font.FontFamily, 12, txtLabelFont.Font.Style);
            }
            else if (intChartID == 40101 || intChartID == 40102)
            {
                cmbLabelPosition.Properties.Items.Add("不显示");

                cmbLabelPosition.SelectedIndex = 0;
            }
            else if (intChartID == 40103)
            {
                cmbLabelPosition.Properties.Items.Add("不显示");
                cmbLabelPosition.Properties.Items.Add("省份名(中)");
                cmbLabelPosition.Properties.Items.Add("省份名(英)");
                cmbLabelPosition.Properties.Items.Add("数据");
                cmbLabelPosition.Properties.Items.Add("省份名和数据(中)");
                cmbLabelPosition.Properties.Items.Add("省份名和数据(英)");

                cmbLabelPosition.SelectedIndex = 1;
                txtLabelFont.Font = new Font(txtLabelFont.Font.FontFamily, 10, txtLabelFont.Font.Style);
            }
            else
            {
                cmbLabelPosition.Properties.Items.Add("不显示");

                cmbLabelPosition.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shows tabNavigationPage5 only for IDs 20101, 20401, 20402 and 40103, and hides it for
        /// every other chart.
        /// </summary>
        private void SetControls3()
        {
            if (intChartID == 20101 || intChartID == 20401 || intChartID == 20402)
            {
                tabNavigationPage5.PageVisible = true;
            }
            else if (intChartID == 40103)
            {
                tabNavigationPage5.PageVisible = true;
            }
            else
            {
                // Before hiding the page, moves the pane off it if it is the one selected, so the
                // pane is not left showing a hidden page.
                if (tabPane1.SelectedPage == tabNavigationPage5)
                {
                    tabPane1.SelectedPage = tabNavigationPage3;
                }
                tabNavigationPage5.PageVisible = false;
            }
        }

        /// <summary>
        /// Loads sample data into the grid with an extra colour column, and turns on the colour
        /// controls (cmdSetColor, blShowColor). The XML root "example" gives parametercount, the
        /// number of data columns, and recordcount, the number of data rows. Each "record" child
        /// supplies a text and a value. Example: parametercount 2 and recordcount 3 give columns
        /// gridColumn0 to gridColumn2 and 8 rows. The captions are A, B and then the colour
        /// caption. Rows 0 to 2 get clrChart1's colour and rows 3 to 7 get white.
        /// </summary>
        private void LoadXML1(string strpath)
        {
            int i;
            int j;
            int intRowCount = 1;
            int intExampleColumnCount = 1;

            cmdSetColor.Enabled = true;
            blShowColor = true;
            // Removes the old columns by their generated names, from the highest index down, so
            // the new binding below can supply columns that match the new table.
            for (i = gridView1.Columns.Count - 1; i >= 0; i--)
            {
                gridView1.Columns.Remove(gridView1.Columns["gridColumn" + i.ToString()]);
            }
            System.Data.DataTable gridData = new System.Data.DataTable();
            XmlDocument myXmlDoc = new XmlDocument();
            XmlReaderSettings mySettigns = new XmlReaderSettings();
            mySettigns.IgnoreComments = true;
            XmlReader myXmlReader = XmlReader.Create(strpath, mySettigns);   //忽略XML注释
            myXmlDoc.Load(myXmlReader);   //通过myXmlReader加载myXmlDoc

            XmlNodeList nodeL = myXmlDoc.SelectSingleNode("example").ChildNodes;
            // Both counts must be integer text; Convert.ToInt32 throws on anything else, and
            // SelectSingleNode returns null if the element is absent.
            intExampleColumnCount = Convert.ToInt32(myXmlDoc.SelectSingleNode("example/parametercount").InnerText);
            // intDataColCount is later used as the position of the colour column, which sits just
            // after the data columns.
            intDataColCount = intExampleColumnCount;
            intRowCount = Convert.ToInt32(myXmlDoc.SelectSingleNode("example/recordcount").InnerText);

            // Uses <= so the table gets parametercount + 1 columns; the last one holds colours.
            for (i = 0; i <= intExampleColumnCount; i++)
            {
                gridData.Columns.Add("gridColumn" + i.ToString());
            }
            // Every cell starts as an empty string, so data columns past the second, which records
            // never fill, show blank rather than null.
            string[,] gridArray = new string[intRowCount, intExampleColumnCount];
            for (i = 0; i < intRowCount; i++)
            {
                for (j = 0; j < intExampleColumnCount; j++)
                {
                    gridArray[i, j] = "";
                }
            }

            i = 0;
            // Only "record" children count; other children such as parametercount are skipped.
            // Each record writes only columns 0 and 1, so parametercount must be at least 2. There
            // must be no more records than recordcount, or the array index goes out of range.
            foreach (XmlNode nodeR in nodeL)
            {
                if (nodeR.Name == "record")
                {
                    XmlNode nodeRC1 = nodeR.SelectSingleNode("text");
                    gridArray[i, 0] = nodeRC1.InnerText;
                    XmlNode nodeRC2 = nodeR.SelectSingleNode("value");
                    gridArray[i, 1] = nodeRC2.InnerText;
                    i++;
                }
            }

            for (i = 0; i < intRowCount; i++)
            {
                System.Data.DataRow dr1 = gridData.NewRow();

                for (j = 0; j < intExampleColumnCount; j++)
                {
                    dr1["gridColumn" + j.ToString()] = gridArray[i, j];
                }
                gridData.Rows.Add(dr1);
            }

            // Five empty rows follow the data, giving room to type new entries in the grid.
            for (i = 0; i < 5; i++)
            {
                System.Data.DataRow dr1 = gridData.NewRow();

                gridData.Rows.Add(dr1);
            }

            // Clearing the source before assigning the new table makes the grid rebind to the new
            // column set instead of keeping the old binding.
            gridControl1.DataSource = null;
            gridControl1.DataSource = gridData;
            for (i = 0; i < intExampleColumnCount; i++)
            {
                // Column captions are single letters taken from ASCII codes starting at 65: index
                // 0 gives "A" and index 2 gives "C".
                System.Text.ASCIIEncoding asciiEnc = new System.Text.ASCIIEncoding();
                byte[] byteArray = new byte[] { (byte)(65 + i) };
                gridView1.Columns["gridColumn" + i.ToString()].Caption = asciiEnc.GetString(byteArray);
            }
            gridView1.Columns["gridColumn" + intExampleColumnCount.ToString()].Caption = "颜色";
            // Colours are stored as HTML colour text: data rows use the current clrChart1 colour,
            // and the five blank rows after them (indexes recordcount to recordcount + 4) use
            // white.
            for (i = 0; i <= intRowCount - 1; i++)
            {
                gridView1.SetRowCellValue(i, gridView1.Columns[intDataColCount], System.Drawing.ColorTranslator.ToHtml(clrChart1.Color));
            }
            for (i = 0; i < 5; i++)
            {
                gridView1.SetRowCellValue(intRowCount + i, gridView1.Columns[intDataColCount], System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.White));
            }

            // The reader is closed only after the grid is filled. The document was already loaded
            // from it, so nothing after the load reads from the file.
            myXmlReader.Close();
        }

        /// <summary>
        /// Same loading as LoadXML1, but without a colour column: it turns off cmdSetColor and
        /// blShowColor. It creates exactly parametercount columns, so intDataColCount here equals
        /// the column count, not the position of a colour column.
        /// </summary>
        private void LoadXML2(string strpath)
        {
            int i;
            int j;
            int intRowCount = 1;
            int intExampleColumnCount = 1;

            cmdSetColor.Enabled = false;
            blShowColor = false;
            for (i = gridView1.Columns.Count - 1; i >= 0; i--)
            {
                gridView1.Columns.Remove(gridView1.Columns["gridColumn" + i.ToString()]);
            }
            System.Data.DataTable gridData = new System.Data.DataTable();
            XmlDocument myXmlDoc = new XmlDocument();
            XmlReaderSettings mySettigns = new XmlReaderSettings();
            mySettigns.IgnoreComments = true;
            XmlReader myXmlReader = XmlReader.Create(strpath, mySettigns);   //忽略XML注释
            myXmlDoc.Load(myXmlReader);   //通过myXmlReader加载myXmlDoc

            XmlNodeList nodeL = myXmlDoc.SelectSingleNode("example").ChildNodes;
            intExampleColumnCount = Convert.ToInt32(myXmlDoc.SelectSingleNode("example/parametercount").InnerText);
            intDataColCount = intExampleColumnCount;
            intRowCount = Convert.ToInt32(myXmlDoc.SelectSingleNode("example/recordcount").InnerText);

            // Uses < rather than <=, so no extra colour column is created, unlike LoadXML1.
            for (i = 0; i < intExampleColumnCount; i++)
            {
                gridData.Columns.Add("gridColumn" + i.ToString());
            }
            string[,] gridArray = new string[intRowCount, intExampleColumnCount];
            for (i = 0; i < intRowCount; i++)
            {
                for (j = 0; j < intExampleColumnCount; j++)
                {
                    gridArray[i, j] = "";
                }
            }

            // As in LoadXML1, each record fills columns 0 and 1 only, which needs parametercount
            // of at least 2 and no more records than recordcount.
            i = 0;
            foreach (XmlNode nodeR in nodeL)
            {
                if (nodeR.Name == "record")
                {
                    XmlNode nodeRC1 = nodeR.SelectSingleNode("text");
                    gridArray[i, 0] = nodeRC1.InnerText;
                    XmlNode nodeRC2 = nodeR.SelectSingleNode("value");
                    gridArray[i, 1] = nodeRC2.InnerText;
                    i++;
                }
            }

            for (i = 0; i < intRowCount; i++)
            {
                System.Data.DataRow dr1 = gridData.NewRow();

                for (j = 0; j < intExampleColumnCount; j++)
                {
                    dr1["gridColumn" + j.ToString()] = gridArray[i, j];
                }
                gridData.Rows.Add(dr1);
            }

            // Five trailing blank rows, as in LoadXML1, but no colour values are written for any
            // row.
            for (i = 0; i < 5; i++)
            {
                System.Data.DataRow dr1 = gridData.NewRow();

                gridData.Rows.Add(dr1);
            }

            gridControl1.DataSource = null;
            gridControl1.DataSource = gridData;
            // Only data-column captions are set, since there is no colour column here.
            for (i = 0; i < intExampleColumnCount; i++)
            {
                System.Text.ASCIIEncoding asciiEnc = new System.Text.ASCIIEncoding();
                byte[] byteArray = new byte[] { (byte)(65 + i) };
                gridView1.Columns["gridColumn" + i.ToString()].Caption = asciiEnc.GetString(byteArray);
            }

            myXmlReader.Close();
        }

        //10101
        private void acE010101_Click(object sender, EventArgs e)
        {
            // Sets intChartID before the SetControls calls because each of them branches on it,
            // and draws last so the chart uses the freshly set controls. Pie style 1 gets the
            // five-entry label list.
            label1.Text = "第一财经 >> 圆饼 >> 式样1";
            intChartID = 10101;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //10102
        private void acE010102_Click(object sender, EventArgs e)
        {
            // Pie style 2 shares the first SetControls2 branch, and SetControls3 hides page 5.
            label1.Text = "第一财经 >> 圆饼 >> 式样2";
            intChartID = 10102;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //10103
        private void acE010103_Click(object sender, EventArgs e)
        {
            // Pie style 3, also in the first label branch, with page 5 hidden.
            label1.Text = "第一财经 >> 圆饼 >> 式样3";
            intChartID = 10103;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //10201
        private void acE010201_Click(object sender, EventArgs e)
        {
            // Square style 1 uses the second SetControls2 branch, with five entries and a 12-point
            // font.
            label1.Text = "第一财经 >> 方块 >> 式样1";
            intChartID = 10201;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //10202
        private void acE010202_Click(object sender, EventArgs e)
        {
            // Same label branch as 10201; page 5 hidden.
            label1.Text = "第一财经 >> 方块 >> 式样2";
            intChartID = 10202;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //10203
        private void acE010203_Click(object sender, EventArgs e)
        {
            // Same label settings as the other square styles.
            label1.Text = "第一财经 >> 方块 >> 式样3";
            intChartID = 10203;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //10204
        private void acE010204_Click(object sender, EventArgs e)
        {
            // The last square style in the 10201 to 10204 range handled by the second branch.
            label1.Text = "第一财经 >> 方块 >> 式样4";
            intChartID = 10204;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //10301
        private void acE010301_Click(object sender, EventArgs e)
        {
            // Triangle style 1 is grouped with the square styles in SetControls2.
            label1.Text = "第一财经 >> 三角 >> 式样1";
            intChartID = 10301;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //10302
        private void acE010302_Click(object sender, EventArgs e)
        {
            // Triangle style 2, same label branch as 10301.
            label1.Text = "第一财经 >> 三角 >> 式样2";
            intChartID = 10302;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //10401
        private void acE010401_Click(object sender, EventArgs e)
        {
            // Ring style 1 gets the five-entry list through the 10401, 10403 and 10404 branch.
            label1.Text = "第一财经 >> 环形 >> 式样1";
            intChartID = 10401;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //10402
        private void acE010402_Click(object sender, EventArgs e)
        {
            // Ring style 2 has its own branch: two entries with the second as default.
            label1.Text = "第一财经 >> 环形 >> 式样2";
            intChartID = 10402;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //10403
        private void acE010403_Click(object sender, EventArgs e)
        {
            // Ring style 3 shares the 10401 label branch.
            label1.Text = "第一财经 >> 环形 >> 式样3";
            intChartID = 10403;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //10404
        private void acE010404_Click(object sender, EventArgs e)
        {
            // Ring style 4 shares the 10401 label branch; page 5 hidden.
            label1.Text = "第一财经 >> 环形 >> 式样4";
            intChartID = 10404;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //20101
        private void acE020101_Click(object sender, EventArgs e)
        {
            // 20101 matches no SetControls2 branch, so it falls to the default single entry with
            // the font untouched, yet SetControls3 shows page 5 for it.
            label1.Text = "常用统计图及其变形 >> 条形图 >> 堆积图1";
            intChartID = 20101;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //20102
        private void acE020102_Click(object sender, EventArgs e)
        {
            // 20102 also falls to the SetControls2 default branch, and page 5 is hidden.
            label1.Text = "常用统计图及其变形 >> 条形图 >> 椭圆条形图";
            intChartID = 20102;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //20201
        private void acE020201_Click(object sender, EventArgs e)
        {
            // 10-point font with a single default label position.
            label1.Text = "常用统计图及其变形 >> 柱状图 >> 环形柱状图1";
            intChartID = 20201;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //20202
        private void acE020202_Click(object sender, EventArgs e)
        {
            // Same label branch as 20201.
            label1.Text = "常用统计图及其变形 >> 柱状图 >> 南丁格尔玫瑰图";
            intChartID = 20202;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //30101
        private void acE030101_Click(object sender, EventArgs e)
        {
            // One of two IDs given the three on-line positions and an 11-point font.
            label1.Text = "情景图 >> 交通运输 >> 汽车1";
            intChartID = 30101;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //30102
        private void acE030102_Click(object sender, EventArgs e)
        {
            // Two numbered positions, second selected, 10-point font.
            label1.Text = "情景图 >> 交通运输 >> 火车1";
            intChartID = 30102;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //30103
        private void acE030103_Click(object sender, EventArgs e)
        {
            // Same label branch as 30102.
            label1.Text = "情景图 >> 交通运输 >> 汽车2";
            intChartID = 30103;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //30104
        private void acE030104_Click(object sender, EventArgs e)
        {
            // Same label branch as 30102.
            label1.Text = "情景图 >> 交通运输 >> 货轮";
            intChartID = 30104;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //30105
        private void acE030105_Click(object sender, EventArgs e)
        {
            // Same label branch as 30102, the last ID in that group.
            label1.Text = "情景图 >> 交通运输 >> 飞机";
            intChartID = 30105;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //30201
        private void acE030201_Click(object sender, EventArgs e)
        {
            // Matched by its own SetControls2 branch, though the result equals the 30102 group's.
            label1.Text = "情景图 >> 农林牧渔 >> 粮仓1";
            intChartID = 30201;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //30202
        private void acE030202_Click(object sender, EventArgs e)
        {
            // Above or below the figure, with a 12-point font.
            label1.Text = "情景图 >> 农林牧渔 >> 粮仓2";
            intChartID = 30202;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //30203
        private void acE030203_Click(object sender, EventArgs e)
        {
            // Single default position with a 10-point font.
            label1.Text = "情景图 >> 农林牧渔 >> 鱼";
            intChartID = 30203;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //30204
        private void acE030204_Click(object sender, EventArgs e)
        {
            // Same label branch as 30203.
            label1.Text = "情景图 >> 农林牧渔 >> 羊";
            intChartID = 30204;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //30301
        private void acE030301_Click(object sender, EventArgs e)
        {
            // 30301 matches no SetControls2 branch and gets the default single entry with the font
            // left as it was.
            label1.Text = "情景图 >> 食品饮料 >> 酒1";
            intChartID = 30301;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //30302
        private void acE030302_Click(object sender, EventArgs e)
        {
            // Above or below the figure, defaulting to below, 12-point font.
            label1.Text = "情景图 >> 食品饮料 >> 食品1";
            intChartID = 30302;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }

        //30303
        private void acE030303_Click(object sender, EventArgs e)
        {
            // Same label branch as 30302; page 5 hidden.
            label1.Text = "情景图 >> 食品饮料 >> 牛奶1";
            intChartID = 30303;

            ClearControls1();
            SetControls1();
            SetControls2();
            SetControls3();
            cmdDrawChart_Click(this, e);
        }
    }
}
