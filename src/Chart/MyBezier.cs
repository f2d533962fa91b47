/*
 * Wraps a TeeChart Bezier series so its line width, color, title, marks, legend visibility, axes
 * and data source can be set through flat properties. Most properties forward straight to the
 * inherited series members. The chart id, style name, data-source id, category field name, axis
 * field and DataTable are only stored here for callers to read back. Points are added one at a
 * time through editData, each a value paired with its category label.
 */
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
namespace Chart
{
    class MyBezier:Bezier,SeriesInterface
    {
        private string chartId;//图id 

        public int Line_width { get { return this.LinePen.Width; } set { this.LinePen.Width = value;} }//边宽度

        public string ChartId { get { return chartId; } set { chartId = value; } }

        private string chartStyleName = "";
        public string ChartStyleName { get { return chartStyleName; } set { chartStyleName = value; } }

        private string sjyId;//数据源
        public string SJY { get { return sjyId; } set { sjyId = value; } }
        /// <summary>
        /// A null assignment is ignored, so the current custom horizontal axis stays in place; the
        /// Y axis setter below behaves the same way.
        /// </summary>
        public Steema.TeeChart.Axis AxesX { get { return this.CustomHorizAxis; } set { if (value != null)this.CustomHorizAxis = value; } }//x坐标
        public Steema.TeeChart.Axis AxesY { get { return this.CustomVertAxis; } set { if (value != null)this.CustomVertAxis = value; } }//y坐标

        public string SeriesTitle { get { return this.Title; } set { this.Title = value; } }//标题

        private string seriesDataRowName;
        /// <summary>
        /// Returns an empty string while unset, so callers never receive null.
        /// </summary>
        public string SeriesDataRowName { get { if (this.seriesDataRowName == null) { return ""; } else return seriesDataRowName; } set { this.seriesDataRowName = value; } }//x轴上类别所在的字段
        

        private System.Data.DataTable seriesDate;
        public System.Data.DataTable SeriesDate { get { return seriesDate; } set { seriesDate = value; } }//dataTable数据源
        
        public System.Drawing.Color SeriesColor { get { return this.Color; } set { this.Color = value; } }//line颜色
        
        public bool IsShowMarks { get  { return this.Marks.Visible; } set { this.Marks.Visible = value; } }//在图像上显示数值

        public bool IsShowLegend { get { return this.ShowInLegend; } set { this.ShowInLegend = value; } }//显示图注

        private string axesXField;
        public string AxesXField { get { return axesXField; } set { axesXField = value; } }//给什么类别赋值

        private Steema.TeeChart.TChart tChart = null;

        public MyBezier(Steema.TeeChart.TChart vtchart) 
        {
            tChart = vtchart;
            this.initial();
        }

        public void initial()
        {
           
        }

        /// <summary>
        /// 编辑数据源
        /// </summary>
        /// <param name="value">数值数据</param>
        /// <param name="lable">类别数据</param>
        public void editData(double value, string lable)
        {
            // Each call appends one point; repeating a label adds a second point instead of
            // replacing the first.
            this.Add(value, lable);
        }

        /// <summary>
        /// Forwards to the inherited DataSource, unlike SeriesDate, which is only stored.
        /// </summary>
        public object DataSouce { get { return this.DataSource; } set { this.DataSource = value; } }//数据源
        
    }
}
