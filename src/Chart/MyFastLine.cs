/*
 * Wraps a TeeChart FastLine so a line series can be set up through plain properties. Width,
 * colour, title, marks, legend visibility, custom axes and the data source all read and write the
 * base series directly. Chart id, SJY id, the data table, the data row name and the X field are
 * only stored in fields here for callers to use. Points are added one at a time through editData.
 * The constructor keeps the chart reference and then calls initial, which has an empty body.
 */
using Steema.TeeChart.Styles;
using System.Data;
using Steema.TeeChart;
using System.Drawing;
using System.Data.OleDb;

using ParamParse;

namespace Chart
{
    class MyFastLine:FastLine,SeriesInterface
    {
        private string chartId;
        private string sjyId;
        /// <summary>
        /// Only stored and returned by SeriesDate; no code in this class reads rows from this
        /// table.
        /// </summary>
        private DataTable seriesDate;

        private string seriesDataRowName;
        private string axesXField;
        private string chartStyleName = "";

        /// <summary>
        /// 线宽
        /// </summary>
        public int Line_width
        {
            // There is no backing field, so setting this changes the width of the pen the series
            // draws with straight away.
            set { LinePen.Width = value; }
            get { return LinePen.Width; }
        }
        /// <summary>
        /// 画图备用
        /// </summary>
        private Steema.TeeChart.TChart tChart=null;

        /// <summary>
        /// 画图形元素所在事件历史库的id
        /// </summary>
        public string ChartId
        {
            set { chartId = value; }
            get { return chartId; }
        }

        /// <summary>
        /// 图形类别
        /// </summary>
        public string ChartStyleName
        {
            set { chartStyleName = value; }
            get { return chartStyleName; }
        }

        /// <summary>
        /// 图形所在事件历史库指针
        /// </summary>
        public string SJY
        {
            set { sjyId = value; }
            get { return sjyId; }
        }

        /// <summary>
        /// X轴
        /// </summary>
        public Steema.TeeChart.Axis AxesX
        {
            set
            {
                // Assigning null is ignored, so the series keeps whatever horizontal axis it
                // already had instead of clearing it.
                if (value != null)
                {
                    CustomHorizAxis = value;
                }
            }

            get
            {
                return CustomHorizAxis;
            }

        }

        /// <summary>
        /// Y轴
        /// </summary>
        public Steema.TeeChart.Axis AxesY
        {
            set
            {
                // Assigning null is ignored here as well, so the current vertical axis stays in
                // place.
                if (value != null)
                {
                    CustomVertAxis = value;
                }
            }

            get
            {
                return CustomVertAxis;
            }

        }

        /// <summary>
        /// 数据集
        /// </summary>
        public DataTable SeriesDate
        {
            set { seriesDate = value; }
            get { return seriesDate; }
        }

        /// <summary>
        /// 线条标题
        /// </summary>
        public string SeriesTitle
        {
            set { Title = value; }
            get { return Title; }
        }

        //数据列标题
        public string SeriesDataRowName
        {
            set { seriesDataRowName = value; }
            get
            {
                // The getter turns null into an empty string, so callers can compare or
                // concatenate without a null check, while the field itself may still hold null.
                if (seriesDataRowName == null)
                {
                    return "";
                }
                else
                {
                    return seriesDataRowName;
                }
            }
        }

        /// <summary>
        /// 线条颜色
        /// </summary>
        public Color SeriesColor
        {
            set { Color = value; }
            get { return Color; }
        }

        /// <summary>
        /// 是否显示标注
        /// </summary>
        public bool IsShowMarks
        {
            set { Marks.Visible = value; }
            get { return Marks.Visible; }
        }

        /// <summary>
        /// 是否在图例显示
        /// </summary>
        public bool IsShowLegend
        {
            set { ShowInLegend = value; }
            get { return ShowInLegend; }
        }

        /// <summary>
        /// 画横坐标字段
        /// </summary>
        public string AxesXField
        {
            set { axesXField = value; }
            get { return axesXField; }
        }



        /// <summary>
        /// 初始化线条
        /// </summary>
        public void initial()
        {
        }

        /// <summary>
        /// 编辑线条数据
        /// </summary>
        /// <param name="value"></param>
        /// <param name="lable"></param>
        public void editData(double value, string lable)
        {
            // Each call appends one point with this value and label to the base series; existing
            // points are not changed.
            Add(value, lable);
        }

        //数据源
        public object DataSouce
        {
            set {
                // Passed straight to the base DataSource with no type or null check.
                DataSource = value;  }
            get {
                return DataSource; 
            }

        }

        public MyFastLine(TChart vtchart)
        {
            // The chart is kept in tChart before initial runs.
            tChart = vtchart;
            initial();
        }
    }
}
