/*
 * Wraps a TeeChart axis so callers can set up a custom axis through simpler properties. The
 * constructor builds the axis on the given chart and adds itself to that chart's custom axes, so
 * the axis is attached before any property is set. Almost every property then forwards straight to
 * the base axis or to its title, labels, pen or grid, so changes act on the live axis. TitleTrend
 * is the exception: it keeps its own code and turns it into a title angle.
 */
using Steema.TeeChart;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Chart
{
    /// <summary>
    /// 1.可设定横，纵坐标 
    /// 2.可设定坐标路径显示方向,如果所见X轴的绘图区域高度为0就按照纵向绘制，如果宽度为0则按照横向绘制
    /// </summary>
    internal class CustomAxis : Steema.TeeChart.Axis
    {
        /// <summary>
        /// Only stored and returned for callers; nothing in this class reads it.
        /// </summary>
        private string axesId;
        /// <summary>
        /// Starts at 2, the 270-degree code, but the base title angle is only changed once the
        /// TitleTrend setter runs.
        /// </summary>
        private int titleTrend = 2;

        /// <summary>
        /// The base constructor takes the inner Chart of the TChart, and the axis registers itself
        /// in that chart's custom axes as part of construction.
        /// </summary>
        public CustomAxis(Steema.TeeChart.TChart vtchart):base(vtchart.Chart)
        {
            vtchart.Axes.Custom.Add(this);
        }

        /// <summary>
        /// 关联唯一PD的ID号
        /// </summary>
        public string AxesId
        {
            get { return axesId; }
            set { axesId = value; }
        }

        /// <summary>
        /// 是否隐藏图线
        /// </summary>
        public bool IsVisible
        {
            // Write-only, so the current visibility has to be read from base.Visible.
            set{base.Visible = value;}
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string AxisTitle
        {
            // Title is cast to TextShape to reach its Text; the setter below writes through the
            // same cast.
            get { return ((Steema.TeeChart.Drawing.TextShape)base.Title).Text; }
            set { ((Steema.TeeChart.Drawing.TextShape)base.Title).Text = value; }
        }
        /// <summary>
        /// 是否显示标题
        /// </summary>
        public bool IsShowTitle
        {
            // Write-only: hides or shows the title shape without touching the title text.
            set{((Steema.TeeChart.Drawing.Shape)base.Title).Visible = value;}
        }

        /// <summary>
        /// 标题显示趋势，0：0度 1：90度 2：270度
        /// </summary>
        public int TitleTrend 
        {
            get { return titleTrend; }
            set 
            { 
                titleTrend = value;
                // Maps the stored code to an angle, so setting 1 gives 90 degrees.
                switch (titleTrend)
                {
                    case 0:
                        base.Title.Angle = 0;
                        break;
                    case 1:
                        base.Title.Angle = 90;
                        break;
                    case 2:
                        base.Title.Angle = 270;
                        break;
                    // Any value other than 0 or 1 falls back to 270, while the field keeps the
                    // given number, so setting 5 reads back 5 with a 270-degree title.
                    default:
                        base.Title.Angle = 270;
                        break;
                }
            }
        }
        /// <summary>
        /// 线条颜色
        /// </summary>
        public Color AxisColor 
        {
            get 
            {return ((Steema.TeeChart.Drawing.ChartPen)base.AxisPen).Color;}
            set { ((Steema.TeeChart.Drawing.ChartPen)base.AxisPen).Color = value; }
        }
        /// <summary>
        /// 标签颜色
        /// </summary>
        public Color LablesColor
        {
            // Write-only; it changes only the label font colour, not the axis pen colour set by
            // AxisColor.
            set { ((Steema.TeeChart.Drawing.TextShape)base.Labels).Font.Color = value; }
        }
        /// <summary>
        /// 是否显示网格线
        /// </summary>
        public bool IsShowGrid
        {
            // Write-only; it toggles the grid pen's visibility rather than removing the grid.
            set { ((Steema.TeeChart.Drawing.ChartPen)base.Grid).Visible = value; }
        }
        /// <summary>
        /// 是否自动计算横轴尺度
        /// </summary>
        public bool Autocalc
        {
            get { return base.Automatic; }
            // The MaxValue and MinValue comments tie those limits to this flag being false.
            set { base.Automatic = value; }
        }

        /// <summary>
        /// 开头结尾留出的空间百分比，开头
        /// </summary>
        public double StartPos {
            get { return base.StartPosition; }
            set { base.StartPosition = value; }
        }

        /// <summary>
        /// 开头结尾留出的空间百分比，结尾
        /// </summary>
        public double EndPos 
        {
            get { return base.EndPosition; }
            set { base.EndPosition = value; }
        }

        /// <summary>
        /// 当不允许自动计算刻度值时，可以自定义第一个label的上下限，上限
        /// </summary>
        public double MaxValue {
            get { return base.Maximum; }
            set { base.Maximum = value; }
        }

        /// <summary>
        /// 当不允许自动计算刻度值时，可以自定义第一个label的上下限，下限
        /// </summary>
        public double MinValue {
            get { return base.Minimum; }
            set { base.Minimum = value; }
        }

        /// <summary>
        /// 刻度增量
        /// </summary>
        public double vIncrement {
            get { return base.Increment; }
            set { base.Increment = value; }
        }
        /// <summary>
        /// 轴偏移量
        /// </summary>
        public double RelativePos 
        {
            get { return base.RelativePosition; }
            set { base.RelativePosition = value; }
        }
        /// <summary>
        /// 是否翻转轴显示
        /// </summary>
        public bool IsReverse 
        {
            get { return base.OtherSide; }
            // OtherSide moves the axis to the opposite side of the chart; flipping the value order
            // is done by IsDec instead.
            set { base.OtherSide = value; }
        }
        /// <summary>
        /// 是否横向绘制，如果所见X轴的绘图区域高度为0就按照纵向绘制，如果宽度为0则按照横向绘制
        /// </summary>
        public bool IsHorizon 
        {
            get { return base.Horizontal; }
            // Horizontal sets whether the axis is laid out horizontally or vertically.
            set { base.Horizontal = value; }
        }

        /// <summary>
        /// 坐标是否逆序绘制
        /// </summary>
        public bool IsDec {
            get { return base.Inverted; }
            // Inverted reverses the value direction along the axis, so the minimum is drawn where
            // the maximum would be.
            set { base.Inverted = value; }
        }
    }
}
