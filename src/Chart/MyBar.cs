/*
 * Adapts a TeeChart bar series to SeriesInterface, pairing the series' own title, colour, marks,
 * legend and axes with stored bookkeeping strings and a data table. Beyond the plain constructor,
 * a second one takes an integer style code and applies it through MyBarStyle, which maps the code
 * onto one of the library's bar shapes. Points come in one at a time through editData or in bulk
 * through DataSouce, which forwards to the base DataSource.
 */
using System.Drawing;
using System.Data;

namespace Chart
{
    class MyBar : Steema.TeeChart.Styles.Bar, SeriesInterface
    {
        private string chartId;
        private string sjyId;
        private System.Data.DataTable seriesDate;
        private string seriesDataRowName=null;
        /// <summary>
        /// Integer code for the bar shape. It is kept separately because the setter only updates
        /// BarStyle for codes 0 to 9.
        /// </summary>
        private int myBarStyle;
        private string axesXField;




        private Steema.TeeChart.TChart tChart = null;

        private string chartStyleName = "";


        /// <summary>
        /// This constructor leaves myBarStyle at 0 without touching BarStyle, so the bars keep the
        /// library's default shape.
        /// </summary>
        public MyBar(Steema.TeeChart.TChart vtchart)
        {
            tChart = vtchart;
        }
        public MyBar(Steema.TeeChart.TChart vtchart, int style)
        {
            tChart = vtchart;
            // Assigning through the property rather than the field is what actually changes
            // BarStyle.
            MyBarStyle = style;
        }

        public string ChartId
        {
            get { return chartId; }
            set { chartId = value; }
        }



        public string ChartStyleName
        {
            get { return chartStyleName; }
            set { chartStyleName = value; }
        }

        public string SJY
        {
            get { return sjyId; }
            set { sjyId = value; }
        }

        public Steema.TeeChart.Axis AxesX
        {
            get { return this.CustomHorizAxis; }
            // A null axis is ignored, so the existing custom axis is kept.
            set { if (value != null) this.CustomHorizAxis = value; }
        }

        public Steema.TeeChart.Axis AxesY
        {
            get { return this.CustomVertAxis; }
            // A null axis is ignored in the same way for the vertical axis.
            set { if (value != null) this.CustomVertAxis = value; }
        }

        public DataTable SeriesDate
        {
            get { return seriesDate; }
            set { seriesDate = value; }
        }
        public string SeriesTitle
        {
            get { return this.Title; }
            set { this.Title = value; }
        }
        public string SeriesDataRowName
        {
            get 
            {
                // A null name reads back as an empty string, so callers need no null check.
                if (seriesDataRowName == null)
                    return "";
                else
                    return seriesDataRowName;
            }
            set { this.seriesDataRowName = value; }
        }
        public int MyBarStyle
        {
            get { return myBarStyle; }
            set
            {
                // The code is stored before the switch, so any integer is remembered even if it
                // maps to no shape.
                myBarStyle = value;
                // Codes 0 to 9 each pick one shape. Any other code leaves BarStyle unchanged. For
                // example, setting 2 and then 12 makes the getter return 12 while the bars still
                // draw as cones.
                switch (myBarStyle)
                {

                    case 0:
                        this.BarStyle = Steema.TeeChart.Styles.BarStyles.Rectangle;
                        break;
                    case 1:
                        this.BarStyle = Steema.TeeChart.Styles.BarStyles.Cylinder;
                        break;
                    case 2:
                        this.BarStyle = Steema.TeeChart.Styles.BarStyles.Cone;
                        break;
                    case 3:
                        this.BarStyle = Steema.TeeChart.Styles.BarStyles.Arrow;
                        break;
                    case 4:
                        this.BarStyle = Steema.TeeChart.Styles.BarStyles.Ellipse;
                        break;
                    case 5:
                        this.BarStyle = Steema.TeeChart.Styles.BarStyles.Pyramid;
                        break;
                    case 6:
                        this.BarStyle = Steema.TeeChart.Styles.BarStyles.RectGradient;
                        break;
                    case 7:
                        this.BarStyle = Steema.TeeChart.Styles.BarStyles.InvPyramid;
                        break;
                    case 8:
                        this.BarStyle = Steema.TeeChart.Styles.BarStyles.InvCone;
                        break;
                    case 9:
                        this.BarStyle = Steema.TeeChart.Styles.BarStyles.InvArrow;
                        break;
                }
            }
        }


        public Color SeriesColor
        {
            get { return this.Color; }
            set { this.Color = value; }
        }

        public bool IsShowMarks
        {
            get
            {
                return this.Marks.Visible;
            }
            set
            {
                this.Marks.Visible = value;
            }
        }
        public bool IsShowLegend
        {
            get { return this.ShowInLegend; }
            set { this.ShowInLegend = value; }
        }
        public string AxesXField
        {
            get { return axesXField; }
            set { axesXField = value; }
        }



        public void initial()
        {

        }

        /// <summary>
        /// Each call appends one point with the given label, so calling it again with a label
        /// already present adds a second point instead of updating the first.
        /// </summary>
        public void editData(double value, string lable)
        {
            this.Add(value, lable);
        }

        /// <summary>
        /// Forwards straight to the base DataSource. Assigning SeriesDate does not bind that table
        /// here.
        /// </summary>
        public object DataSouce
        {
            get
            {
                return this.DataSource;
            }
            set
            {
                this.DataSource = value;
            }
        }

    }
    

}
