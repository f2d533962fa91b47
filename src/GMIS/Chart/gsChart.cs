/*
 * Wraps an ActiveX chart control in a WinForms user control that draws a two-dimensional array of
 * doubles with optional row and column labels. Callers assign gsData first, which also sizes the
 * label arrays, then fill labels with gsSetRowLabels and gsSetColLabels, then call gsShowChart to
 * push counts, values and labels into the chart. SetChartViewType applies one of two label and
 * axis styles, and mShowType remembers that choice. DataInRow and gsCharType both reapply the
 * stored style, because per-point label settings depend on which dimension forms the series. The
 * chart is redrawn by briefly switching its chart type and switching it back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VtChartLib6;

namespace GMIS.Chart
{
	/// <summary>
	/// Keeps the data and label arrays and forwards every other property directly to the chart
	/// control, so the chart itself holds the title, legend, chart type and series orientation.
	/// </summary>
	public class gsChart : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Public and filled by InitializeComponent; every other member reads it, so it must exist
		/// before any of them is used.
		/// </summary>
		public AxVtChartLib6.AxVtChart axVtChart1;
		/// <summary>
		/// Null until gsData is assigned, so gsShowChart needs gsData first.
		/// </summary>
		private double[,] mData;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null ;
		/// <summary>
		/// Created only by the gsData setter with one slot per data column; entries left null or
		/// empty are shown as ".".
		/// </summary>
		private string[] mColLabel=null;
		/// <summary>
		/// One slot per data row; it is rebuilt whenever non-null data is assigned, which drops
		/// labels set earlier.
		/// </summary>
		private string[] mRowLabel=null;
		
		//图形类型
		public enum ChartType
		{
			/// <summary>
			/// The gsCharType setter maps each member by name to a chart type, so the numeric
			/// values only serve as enum values.
			/// </summary>
			Bar2D = 0,
			Bar3D = 1,
			Line2D = 2,
			Line3D = 3,
			Pie2D = 4,
			Pie3D = 5,
			Doughnut3D = 6
		}
		

		/// <summary>
		/// The order matters: the designer must create the chart before SetChartViewType and
		/// inivtchart can touch its plot, legend and title.
		/// </summary>
		public gsChart()
		{
			// 该调用是 Windows 窗体设计器所必需的。
			InitializeComponent();
			// Runs before any data is assigned, so the label loops use whatever row and column
			// counts the chart holds from its designer state.
			this.SetChartViewType(0);
			 inivtchart();
            
		}
        /// <summary>
        /// Sets the legend font and hides and clears the title; gsShowTitle and gsTitle can change
        /// these later.
        /// </summary>
        public void inivtchart()
        {
            ((IVcLegend)this.axVtChart1.Legend).Font.Name = "宋体";
            ((IVcLegend)this.axVtChart1.Legend).Font.Size = 12;
            ((IVcLocation)((IVcTitle)this.axVtChart1.Title).Location).Visible = false;
            ((IVcTitle)this.axVtChart1.Title).Text = "";
        }
		

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on explicit disposal; the base call also
			// disposes child controls such as the chart.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 设计器中生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(gsChart));
			this.axVtChart1 = new AxVtChartLib6.AxVtChart();
			((System.ComponentModel.ISupportInitialize)(this.axVtChart1)).BeginInit();
			this.SuspendLayout();
			// 
			// axVtChart1
			// 
			this.axVtChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axVtChart1.Name = "axVtChart1";
			this.axVtChart1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVtChart1.OcxState")));
			this.axVtChart1.Size = new System.Drawing.Size(472, 352);
			this.axVtChart1.TabIndex = 0;
			// 
			// gsChart
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.axVtChart1});
			this.Name = "gsChart";
			this.Size = new System.Drawing.Size(472, 352);
			((System.ComponentModel.ISupportInitialize)(this.axVtChart1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Precondition: gsData must be non-null and the label arrays must match its size, which
		/// the gsData setter ensures. Example: a 3x2 array gives RowCount 3 and ColumnCount 2 and
		/// copies cells (1,1) to (3,2) from the array.
		/// </summary>
		public void gsShowChart()
		{
			// Reused for each label so that a null or empty entry can be replaced by "." before it
			// is assigned.
			string sLabelText="";
			
			//显示数据,根据行列数变化
			this.axVtChart1.RowCount = (short)(this.mData.GetUpperBound(0)+1);
			// Dimensions are cast to short, so each must fit that type for the counts and the copy
			// range to be valid.
			this.axVtChart1.ColumnCount = (short)(this.mData.GetUpperBound(1)+1);
			// Copies into chart coordinates, which start at 1, while the upper bound + 1 gives the
			// element count of each zero-based dimension.
			this.axVtChart1.CopyDataFromArray((short)(1),(short)(1),(short)(this.mData.GetUpperBound(0)+1),(short)(this.mData.GetUpperBound(1)+1),this.mData);
			
			//显示标签 
			for (short row = 1; row<mRowLabel.Length+1 ;row++)
			{
				// RowLabel applies to the current Row, so the cursor must be moved before each
				// assignment.
				this.axVtChart1.Row = row;
				if (mRowLabel[row-1]==null || mRowLabel[row-1]=="")
					sLabelText = ".";
				else
					sLabelText = mRowLabel[row-1];
				// Chart row row shows array entry row-1, which converts from the chart's 1-based
				// index to the array's 0-based index.
				this.axVtChart1.RowLabel = sLabelText;
			}
			
			// Same pattern as the rows: set the Column cursor and then give it a label, using "."
			// when the entry is null or empty.
			for (short col = 1; col<mColLabel.Length+1 ;col++)
			{
				axVtChart1.Column = col;
				if (mColLabel[col-1]==null || mColLabel[col-1]=="")
					sLabelText = ".";
				else
					sLabelText = mColLabel[col-1];
				axVtChart1.ColumnLabel = sLabelText;
			}
		}
		
		/// <summary>
		/// Index is zero-based into the array created by gsData; call this after assigning gsData,
		/// or the label is discarded when the array is rebuilt.
		/// </summary>
		public void gsSetRowLabels(int index,string strLabel)
		{
			this.mRowLabel[index]=strLabel;
		}
		
		/// <summary>
		/// Zero-based like gsSetRowLabels and likewise only kept while the current gsData stays
		/// assigned.
		/// </summary>
		public void gsSetColLabels(int index,string strLabel)
		{
			this.mColLabel[index]=strLabel;
		}

		/// <summary>
		/// Assigning data does not redraw; call gsShowChart afterwards.
		/// </summary>
		public double[,] gsData
		{
			get{return mData;}
			set
			{
				mData = (double[,])value;
				
				if(mData != null)
				{
					// A 4x3 array gives four row label slots and three column label slots, all
					// null, so gsShowChart shows "." until labels are set.
					this.mRowLabel = new string[value.GetUpperBound(0)+1];
					this.mColLabel = new string[value.GetUpperBound(1)+1];
				}
			}
		}
		
		/// <summary>
		/// Passes through to the chart with nothing stored locally.
		/// </summary>
		public bool gsShowLegend
		{
			get{return this.axVtChart1.ShowLegend;}
			set{this.axVtChart1.ShowLegend = value;}
		}
		
		/// <summary>
		/// Controls the same title visibility flag that inivtchart sets to false at construction.
		/// </summary>
		public bool gsShowTitle
		{
			get{return ((IVcLocation)((IVcTitle)this.axVtChart1.Title).Location).Visible;}
			set{((IVcLocation)((IVcTitle)this.axVtChart1.Title).Location).Visible = value;}
		}
		
		/// <summary>
		/// Reads and writes the chart title text directly; inivtchart sets it to an empty string at
		/// start.
		/// </summary>
		public string gsTitle
		{
			get{return ((IVcTitle)this.axVtChart1.Title).Text;}
			set{((IVcTitle)this.axVtChart1.Title).Text = value;}
		}
		
		/// <summary>
		/// Write-only; reading the current type needs axVtChart1.chartType. A value outside the
		/// enum leaves the type unchanged but still runs the toggle below.
		/// </summary>
		public ChartType gsCharType
		{
			set
			{
				switch(value)
				{
					case ChartType.Bar2D:
						this.axVtChart1.chartType = VtChChartType.VtChChartType2dBar;
						break;					
					case ChartType.Bar3D:
						this.axVtChart1.chartType = VtChChartType.VtChChartType3dBar;
						break;
					case ChartType.Line2D:
						this.axVtChart1.chartType = VtChChartType.VtChChartType2dLine;
						break;
					case ChartType.Line3D:
						this.axVtChart1.chartType = VtChChartType.VtChChartType3dLine;
						break;
					case ChartType.Pie2D:
						this.axVtChart1.chartType = VtChChartType.VtChChartType2dPie;
						break;
					case ChartType.Pie3D:
						this.axVtChart1.chartType = VtChChartType.VtChChartType3dPie;
						break;
					case ChartType.Doughnut3D:
						this.axVtChart1.chartType = VtChChartType.VtChChartType3dDoughnut;
						break;
				}
				//为响应图形变化
				this.DataInRow =!this.DataInRow;
				this.DataInRow =!this.DataInRow;

			}
		}
	    ////////////////////////图形显示更改
		
		private int mShowType = 0;

        /// <summary>
        /// Index 0 gives a linear Y axis with value labels; index 1 gives a percent Y axis, based
        /// on the sum of the whole chart, with labels formatted as "0.00%". Any other index only
        /// hides the Z axis scale and forces a redraw. The index is stored even when a later call
        /// throws.
        /// </summary>
        public void SetChartViewType(int Index)
        {
            // Any exception from the chart calls is caught and discarded, so settings after the
            // failing call are simply not applied and callers get no error.
            try
            {
                mShowType = Index;
                ((IVcAxisScale)((IVcAxis)((IVcPlot)this.axVtChart1.Plot).get_Axis(VtChAxisId.VtChAxisIdZ, 1)).AxisScale).Hide = true;
                switch (Index)
                {
                    case 0:
                        ((IVcAxisScale)((IVcAxis)((IVcPlot)this.axVtChart1.Plot).get_Axis(VtChAxisId.VtChAxisIdY, 1)).AxisScale).Type = VtChScaleType.VtChScaleTypeLinear;
                        ((IVcPen)((IVcAxisGrid)((IVcAxis)((IVcPlot)this.axVtChart1.Plot).get_Axis(VtChAxisId.VtChAxisIdY, 1)).AxisGrid).MajorPen).Style = VtPenStyle.VtPenStyleNull;
                        ((IVcPen)((IVcAxisGrid)((IVcAxis)((IVcPlot)this.axVtChart1.Plot).get_Axis(VtChAxisId.VtChAxisIdY2, 1)).AxisGrid).MajorPen).Style = VtPenStyle.VtPenStyleNull;
                        ((IVcPen)((IVcAxisGrid)((IVcAxis)((IVcPlot)this.axVtChart1.Plot).get_Axis(VtChAxisId.VtChAxisIdX, 1)).AxisGrid).MajorPen).Style = VtPenStyle.VtPenStyleNull;

                        // When series come from columns, series col holds point row; for a 3x2
                        // chart that means series 1..2, each with points 1..3. The else branch
                        // swaps the roles.
                        if (!(((IVcPlot)this.axVtChart1.Plot).DataSeriesInRow))
                        {
                            // Bounds come from the chart's current counts rather than mData, so a
                            // call before gsShowChart uses whatever counts the chart already has.
                            for (short col = 1; col <= this.axVtChart1.ColumnCount; col++)
                            {
                                for (short row = 1; row <= this.axVtChart1.RowCount; row++)
                                {
                                    //强制垂直对齐
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(col)).DataPoints).get__Item(row)).DataPointLabel).LocationType = VtChLabelLocationType.VtChLabelLocationTypeAbovePoint;
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(col)).DataPoints).get__Item(row)).DataPointLabel).Component = 1;
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(col)).DataPoints).get__Item(row)).DataPointLabel).LineStyle = VtChLabelLineStyle.VtChLabelLineStyleNone;
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(col)).DataPoints).get__Item(row)).DataPointLabel).Font.Name = "宋体";
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(col)).DataPoints).get__Item(row)).DataPointLabel).Font.Size = 12;
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(col)).DataPoints).get__Item(row)).DataPointLabel).LocationType = VtChLabelLocationType.VtChLabelLocationTypeAbovePoint;
                                }
                            }
                        }
                        else
                        {
                            for (short row = 1; row <= this.axVtChart1.RowCount; row++)
                            {
                                for (short col = 1; col <= this.axVtChart1.ColumnCount; col++)
                                {
                                    //强制垂直对齐
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(row)).DataPoints).get__Item(col)).DataPointLabel).LocationType = VtChLabelLocationType.VtChLabelLocationTypeAbovePoint;
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(row)).DataPoints).get__Item(col)).DataPointLabel).Component = 1;
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(row)).DataPoints).get__Item(col)).DataPointLabel).LineStyle = VtChLabelLineStyle.VtChLabelLineStyleNone;
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(row)).DataPoints).get__Item(col)).DataPointLabel).Font.Name = "宋体";
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(row)).DataPoints).get__Item(col)).DataPointLabel).Font.Size = 12;
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(row)).DataPoints).get__Item(col)).DataPointLabel).LocationType = VtChLabelLocationType.VtChLabelLocationTypeAbovePoint;
                                }
                            }
                        }
                        break;
                    // Same loops as case 0, but with label Component 2 and a percent format to
                    // match the percent scale set just below.
                    case 1:

                        ((IVcAxisScale)((IVcAxis)((IVcPlot)this.axVtChart1.Plot).get_Axis(VtChAxisId.VtChAxisIdY, 1)).AxisScale).Type = VtChScaleType.VtChScaleTypePercent;
                        ((IVcAxisScale)((IVcAxis)((IVcPlot)this.axVtChart1.Plot).get_Axis(VtChAxisId.VtChAxisIdY, 1)).AxisScale).PercentBasis = VtChPercentAxisBasis.VtChPercentAxisBasisSumChart;

                        ((IVcPen)((IVcAxisGrid)((IVcAxis)((IVcPlot)this.axVtChart1.Plot).get_Axis(VtChAxisId.VtChAxisIdY, 1)).AxisGrid).MajorPen).Style = VtPenStyle.VtPenStyleNull;
                        ((IVcPen)((IVcAxisGrid)((IVcAxis)((IVcPlot)this.axVtChart1.Plot).get_Axis(VtChAxisId.VtChAxisIdY2, 1)).AxisGrid).MajorPen).Style = VtPenStyle.VtPenStyleNull;
                        ((IVcPen)((IVcAxisGrid)((IVcAxis)((IVcPlot)this.axVtChart1.Plot).get_Axis(VtChAxisId.VtChAxisIdX, 1)).AxisGrid).MajorPen).Style = VtPenStyle.VtPenStyleNull;

                        // The orientation test matches case 0 so that each branch indexes series
                        // by the dimension the chart currently uses.
                        if (!(((IVcPlot)this.axVtChart1.Plot).DataSeriesInRow))
                        {
                            for (short col = 1; col <= this.axVtChart1.ColumnCount; col++)
                            {
                                for (short row = 1; row <= this.axVtChart1.RowCount; row++)
                                {
                                    //强制垂直对齐
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(col)).DataPoints).get__Item(row)).DataPointLabel).LocationType = VtChLabelLocationType.VtChLabelLocationTypeAbovePoint;
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(col)).DataPoints).get__Item(row)).DataPointLabel).Component = 2;
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(col)).DataPoints).get__Item(row)).DataPointLabel).PercentFormat = "0.00%";
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(col)).DataPoints).get__Item(row)).DataPointLabel).LineStyle = VtChLabelLineStyle.VtChLabelLineStyleNone;
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(col)).DataPoints).get__Item(row)).DataPointLabel).Font.Name = "宋体";
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(col)).DataPoints).get__Item(row)).DataPointLabel).Font.Size = 12;
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(col)).DataPoints).get__Item(row)).DataPointLabel).LocationType = VtChLabelLocationType.VtChLabelLocationTypeAbovePoint;
                                }
                            }
                        }
                        else
                        {
                            for (short row = 1; row <= this.axVtChart1.RowCount; row++)
                            {
                                for (short col = 1; col <= this.axVtChart1.ColumnCount; col++)
                                {
                                    //强制垂直对齐
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(row)).DataPoints).get__Item(col)).DataPointLabel).LocationType = VtChLabelLocationType.VtChLabelLocationTypeAbovePoint;
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(row)).DataPoints).get__Item(col)).DataPointLabel).Component = 2;
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(row)).DataPoints).get__Item(col)).DataPointLabel).PercentFormat = "0.00%";
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(row)).DataPoints).get__Item(col)).DataPointLabel).LineStyle = VtChLabelLineStyle.VtChLabelLineStyleNone;
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(row)).DataPoints).get__Item(col)).DataPointLabel).Font.Name = "宋体";
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(row)).DataPoints).get__Item(col)).DataPointLabel).Font.Size = 12;
                                    ((IVcDataPointLabel)((IVcDataPoint)((IVcDataPoints)((IVcSeries)((IVcSeriesCollection)((IVcPlot)this.axVtChart1.Plot).SeriesCollection).get__Item(row)).DataPoints).get__Item(col)).DataPointLabel).LocationType = VtChLabelLocationType.VtChLabelLocationTypeAbovePoint;
                                }
                            }
                        }
                        break;
                }

                ////响应图形改变然后停止响应
                VtChChartType temp = axVtChart1.chartType;
                if (axVtChart1.chartType != VtChChartType.VtChChartType2dBar)
                {
                    axVtChart1.chartType = VtChChartType.VtChChartType2dBar;
                    axVtChart1.chartType = temp;
                }
                else
                {
                    axVtChart1.chartType = VtChChartType.VtChChartType2dLine;
                    axVtChart1.chartType = temp;
                }
          
            }
             catch (Exception) 
             {
             }
        }
	
		///////////////////////数据传输
		public void gsCopyToClipboard()
		{
			// Copies the chart to the clipboard through the control's own command, then processes
			// pending window messages before returning.
			this.axVtChart1.EditCopy();
			//防止丢失显示
			System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>
		/// True makes each data row a series and false makes each column a series; the value is
		/// stored in the chart plot, not in this class.
		/// </summary>
		public bool DataInRow
		{
			get{return ((IVcPlot)this.axVtChart1.Plot).DataSeriesInRow;}
			set
			{
				// The guard skips redundant sets, so setting the current value does not redraw;
				// the gsCharType setter relies on two changing sets to trigger SetChartViewType
				// twice.
				if (((IVcPlot)this.axVtChart1.Plot).DataSeriesInRow!=value)
				{
					((IVcPlot)this.axVtChart1.Plot).DataSeriesInRow = value;
					//语句变换后则要重绘图形
					this.SetChartViewType(mShowType);
				}
			}
		
		}
		
		
	}
}
