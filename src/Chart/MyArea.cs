/*
 * Adapts a TeeChart area series to SeriesInterface, pairing the series' own title, colour, marks,
 * legend and axes with stored bookkeeping strings and a data table. The constructor keeps the
 * owning chart, calls initial, hides the area lines and stacks the area on the chart's other
 * stacked areas. Points come in one at a time through editData or in bulk through DataSouce, which
 * forwards to the base DataSource.
 */
using System.Drawing;
using System.Data;

namespace Chart
{
    class MyArea : Steema.TeeChart.Styles.Area, SeriesInterface
    {
        private string chartId;
        private DataTable seriesDate;
        private string sjyId;
        private string seriesDataRowName = null;
        private string axesXField;


        private Steema.TeeChart.TChart tChart = null;


        private string chartStyleName = "";


        public MyArea(Steema.TeeChart.TChart vtchart)
        {
            // The owning chart is kept only for the life of this series and is not otherwise read
            // in this class.
            tChart = vtchart;

            initial();
            this.AreaLines.Visible = false;
            // Stacked mode draws each area on top of the previous stacked area rather than
            // overlapping from zero, so all areas must share the same categories.
            this.MultiArea = Steema.TeeChart.Styles.MultiAreas.Stacked;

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

        public System.Data.DataTable SeriesDate
        {
            get { return seriesDate; }
            set { seriesDate = value; }
        }

        public string SJY
        {
            get { return sjyId; }
            set { sjyId = value; }
        }


        public Steema.TeeChart.Axis AxesX
        {
            get { return this.CustomHorizAxis; }
            // A null axis is ignored, so the current custom axis stays and passing null does not
            // reset the series to the default axis.
            set { if (value != null) this.CustomHorizAxis = value; }
        }

        public Steema.TeeChart.Axis AxesY
        {
            get { return this.CustomVertAxis; }
            set { if (value != null) this.CustomVertAxis = value; }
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
                // An unset or null name reads back as an empty string, so callers can compare or
                // concatenate it without a null check.
                if (seriesDataRowName == null)
                    return "";
                else
                    return seriesDataRowName;
            }
            set
            {
                this.seriesDataRowName = value;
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

        public void editData(double value, string lable)
        {
            // Zero values are kept as points with their label, so every series fed the same rows
            // has the same point count and stacks onto the same categories.
            this.Add(value, lable);
        }

        /// <summary>
        /// Forwards straight to the base DataSource, and setting SeriesDate does not change this
        /// binding.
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
