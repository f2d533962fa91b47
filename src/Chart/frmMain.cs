/*
 * Gathers chart settings from the form's controls into the settings objects held in its public
 * fields, and the grid's rows into the name, value and color lists of myData1. Each Get method
 * reads controls and writes into an existing object, so the controls and objects must exist before
 * it runs. The form also holds a palette of hex color strings with group start offsets, and a
 * helper that collapses tab runs in text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraRichEdit;
using NPOI;
using NPOI.HSSF;
using NPOI.SS;
using NPOI.SS.UserModel;
using System.Management;

namespace Chart
{
    public partial class frmMain : Form
    {

        #region "自定义属性"
        private Color[] clrList;
        // 载入颜色列表 
        private string[] strClr = new string[] {
            "#E41A1C","#377EB8","#4DAF4A","#984EA3","#FF7F00","#FFFF33","#A65628","#F781BF","#999999",
            "#66C2A5","#FC8D62","#8DA0CB","#E78AC3","#A6D854","#FFD92F","#E5C494","#B3B3B3",
            "#FF6C91","#BC9D00","#00BB57","#00B8E5","#CD79FF","#609DCA","#FF9641","#38C25D","#FF5B4E","#B887C3",
            "#B67365","#FE90C2","#A4A09B","#D2CC5A","#0076AE","#FF7400","#00A13B","#EF0000","#9E63B5","#985251","#F66EB8","#7F7C77","#C2BD2C","#F67088","#CE8F31","#96A331","#32B165","#35ACA4","#38A7D0","#A38CF4","#F461DD",
            "#4C72B0","#55A868","#C44E52","#8172B2","#CCB974","#64B5CD","#5E9CC6","#FF7D0B","#2CA02C","#D62728","#9467BD","#8C564B",
            "#0666B1","#ED1B3A","#00AD27","#FEDC19","#D8DFF1","#00AEF7","#E71F26","#00A652","#F08527","#E30D84","#CEDB29","#003873","#F70000","#29A8DC","#E71F26","#4EB848","#08BDFF","#00A4DC","#00516C","#5D91A7","#F0593E","#7A250F","#008982"  };

        /// <summary>
        /// These offsets are ascending, and the largest, 76, falls inside strClr's 83 entries. If a
        /// group runs up to the next offset, the first group covers indices 0 to 8, which are the
        /// nine colors on the palette's first line.
        /// </summary>
        private int[] intClrGroup = new int[12] { 0, 9, 17, 22, 31, 40, 48, 54, 60, 65, 71, 76 };//分组颜色开始值


        public List<RangeColor> rangecolor = new List<RangeColor>();//颜色分组存储列表

        /// <summary>
        /// 复制出的图需要的列数
        /// </summary>
        private int intDataColCount;

        /// <summary>
        /// 获取图表类别
        /// </summary>
        private int intChartID;

        /// <summary>
        /// The Get methods assign properties on these objects but never create them, so each one
        /// must be set before its Get method is called.
        /// </summary>
        public Chart.ChartSet myChartSet;
        public Chart.ChartImageSet myChartImageSet;
        public Chart.TitleSet myTitleSet;
        public Chart.LabelSet myLabelSet;
        public Chart.LegendSet myLegendSet;
        private bool blShowColor = true;
        public Chart.CustomerData1 myData1;

        #endregion "自定义属性"


        #region "控件"
        private System.ComponentModel.IContainer components;
        #endregion "控件"


        public frmMain()
        {
            // This builds the designer controls that every Get method reads, so it has to run
            // before any of them.
            InitializeComponent();
        }


        #region "控件获取自定义类信息"
        /// <summary>
        /// GetData1
        /// </summary>
        private void GetData1()
        {
            // Clearing all three lists first means they hold only the current grid rows and stay
            // aligned index by index.
            this.myData1.name.Clear();
            this.myData1.data.Clear();
            this.myData1.color.Clear();

            string[] names = new string[this.gridView1.RowCount];
            float[] data = new float[this.gridView1.RowCount];
            Color[] color = new Color[this.gridView1.RowCount];

            int rowCnt = 0;

            for (int i = 0; i < this.gridView1.RowCount; i++)
            {
                // Only rows with a non-empty name are copied, so a blank row adds no entry to any
                // of the three lists.
                if (!string.IsNullOrEmpty(this.gridView1.GetRowCellValue(i, "gridColumn0").ToString()))
                {
                    this.myData1.name.Add(Convert.ToString(this.gridView1.GetRowCellValue(i, "gridColumn0")));
                    this.myData1.data.Add(Convert.ToDouble(this.gridView1.GetRowCellValue(i, "gridColumn1")));
                    // The color cell is parsed as HTML color text, in the same "#RRGGBB" form as
                    // the strings in strClr.
                    this.myData1.color.Add(ColorTranslator.FromHtml(Convert.ToString(this.gridView1.GetRowCellValue(i, "gridColumn2"))));
                    rowCnt++;
                }
            }

            // The count is the number of rows copied, not the grid's row count; for example, five
            // rows with two blank names give 3.
            this.myData1.count = rowCnt;
 

        }
	

        /// <summary>
        ///GetChartSet
        /// </summary>
        private void GetChartSet()
        {
            // Convert.ToInt32 throws if the text box does not hold an integer, and any fields
            // already assigned keep their new values.
            this.myChartSet.TopMargin = Convert.ToInt32(this.txtTopMargin.Text);
            this.myChartSet.LeftMargin = Convert.ToInt32(this.txtLeftMargin.Text);
            this.myChartSet.BackColor = this.clrBack.Color;
        }

        /// <summary>
        /// GetChartImageSet
        /// </summary>
        private void GetChartImageSet()
        {
            this.myChartImageSet.Set1 = Convert.ToInt32(this.TextA1.Text);
            this.myChartImageSet.Set2 = Convert.ToInt32(this.TextA2.Text);

        }

        /// <summary>
        /// GetTitleSet
        /// </summary>
        private void GetTitleSet()
        {
            this.myTitleSet.TitleColor = this.clrFontTitle.Color;
            this.myTitleSet.Space = Convert.ToInt32(this.txtTitleSpace.Text);
            this.myTitleSet.Position = this.cmbTitlePosition.SelectedIndex;
            // The font is stored as the text box's own Font, so whatever font is set on that
            // editor becomes the title font.
            this.myTitleSet.TitleFont = this.txtTitleFont.Font;
            this.myTitleSet.Show = this.chkTitleVisible.Checked;
            this.myTitleSet.Title = this.txtTitle.Text;
        }

        /// <summary>
        /// GetLabelSet
        /// </summary>
        private void GetLabelSet()
        {
            this.myLabelSet.LabelColor = this.clrLabelFont.Color;
            this.myLabelSet.Space = Convert.ToInt32(this.txtLabelSpace.Text);
            this.myLabelSet.Position = this.cmbLabelPosition.SelectedIndex;
            this.myLabelSet.LabelFont = this.txtLabelFont.Font;
            this.myLabelSet.InPercent = this.chkLabelPercent.Checked;
           
        }


        /// <summary>
        /// GetLegendSet
        /// </summary>
        private void GetLegendSet()
        {
            this.myLegendSet.Show = this.chkShowLegend.Checked;
            this.myLegendSet.LegendColor = this.clrLegendFont.Color;
            this.myLegendSet.LegendFont = this.txtLegendFont.Font;
        }


        #endregion



        #region "过程"
       public static string str_MACID;
       public static string str_KeCode;

        public static bool blReg = false;

        /// <summary>
        /// mergesame_t
        /// </summary>
        private string mergesame_t(string str)
        {
            // This is true while the last character kept was a tab, and it is used to drop the
            // later tabs in a run.
            bool haveone = false;
            string newstr = "";
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == '\r')
                {
                    // A carriage return is dropped without changing haveone, so "\t\r\t" still
                    // merges into a single tab.
                    continue;
                }
                else if (str[i] == '\t')
                {
                    if (haveone)
                    {
                        // Only the first tab of a consecutive run is kept.
                        continue;
                    }
                    else
                    {
                        haveone = true;
                    }
                }
                else
                {
                    // Any other character ends the tab run, so the next tab will be kept.
                    haveone = false;
                }
                newstr += str[i];
            }
            // 去掉后面出现的\t
            if (newstr.Length > 0 && newstr[newstr.Length - 1] == '\t')
            {
                newstr = newstr.Substring(0, newstr.Length - 1);
            }
            // For example, "a\t\t\r\nb\t" becomes "a\t\nb": the second tab and the \r are dropped,
            // and then the trailing tab is removed.
            return newstr;
        }


        #endregion

    }
}
