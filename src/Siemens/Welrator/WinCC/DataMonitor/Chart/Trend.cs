/*
 * One series of time-stamped values drawn against a time axis and a value axis. Assigning an axis
 * registers the trend in that axis's TrendList. Assigning WinCCDataTable fills the value list from
 * the Timestamp and RealValue columns and, when the value axis autoscales, widens that axis's
 * range. Draw turns each pair into pixels through both axes' GetPixel and, according to DrawMode,
 * draws markers, straight segments or steps, or lines with markers on top.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;

namespace Siemens.Welrator.WinCC.DataMonitor.Chart
{
  public class Trend
  {
    private TimeAxis timeAxis;
    private ValueAxis valueAxis;
    /// <summary>
    /// Timestamp-value pairs in table order. The drawing methods connect them in that order,
    /// without sorting.
    /// </summary>
    private List<KeyValuePair<DateTime, double>> valueList;

    private Color lineColor;
    private int lineWidth;
    private Brush lineBrush;
    private Pen linePen;

    public enum DrawMode_t
    {
      ONLY_POINTS_RECTANGLE_SHAPED = 0,
      ONLY_POINTS_CIRCLE_SHAPED,
      LINEARLY_CONNECTED_NO_POINTS,
      LINEARLY_CONNECTED_WITH_POINTS_RECTANGLE_SHAPED,
      LINEARLY_CONNECTED_WITH_POINTS_CIRCLE_SHAPED,
      STEPPED_CURVE_NO_POINTS,
      STEPPED_CURVE_WITH_POINTS_RECTANGLE_SHAPED,
      STEPPED_CURVE_WITH_POINTS_CIRCLE_SHAPED
    }

    /// <summary>
    /// No constructor sets this, so it starts at the first member, rectangle points only.
    /// </summary>
    private DrawMode_t _enumDrawMode;

    public Trend()
    {
      // The width field is set before LineColor so that the pen built in that setter gets width 1.
      this.lineWidth = 1;
      this.LineColor = Color.Red;
    }

    public int LineWidth
    {
      get { return this.lineWidth; }
      set
      {
        this.lineWidth = value;
        this.linePen = new Pen( this.LineBrush, this.LineWidth );
      }
    }

    public Color LineColor
    {
      get { return this.lineColor; }
      set
      {
        this.lineColor = value;
        this.lineBrush = new SolidBrush( this.LineColor );
        this.linePen = new Pen( this.LineBrush, this.LineWidth );
      }
    }

    public ValueAxis ValueAxis
    {
      get { return this.valueAxis; }
      set
      {
        // Detaches from the previous axis first, so the trend is listed on only one value axis at
        // a time.
        if (this.ValueAxis != null)
          this.ValueAxis.TrendList.Remove( this );
        value.TrendList.Add( this );
        this.valueAxis = value;
      }
    }

    public TimeAxis TimeAxis
    {
      get { return this.timeAxis; }
      set
      {
        if (this.TimeAxis != null)
          this.TimeAxis.TrendList.Remove( this );
        value.TrendList.Add( this );
        this.timeAxis = value;
      }
    }

    public double MaxValue
    {
      get
      {
        // Returns 0 for a missing or empty list; otherwise it scans every value, so 4, 9 and 2
        // give 9.
        if (this.ValueList != null && this.ValueList.Count > 0)
        {
          double result = this.ValueList[0].Value;
          foreach (KeyValuePair<DateTime, double> pair in this.ValueList)
            result = Math.Max( result, pair.Value );
          return result;
        }
        return 0;
      }
    }

    public double MinValue
    {
      get
      {
        if (this.ValueList != null && this.ValueList.Count > 0)
        {
          double result = this.ValueList[0].Value;
          foreach (KeyValuePair<DateTime, double> pair in this.ValueList)
            result = Math.Min( result, pair.Value );
          return result;
        }
        return 0;
      }
    }

    public DrawMode_t DrawMode
    {
      get { return this._enumDrawMode; }
      set { this._enumDrawMode = value; }
    }

    public List<KeyValuePair<DateTime, double>> ValueList
    {
      get { return this.valueList; }
      set { this.valueList = value; }
    }

    public DataTable WinCCDataTable
    {
      set
      {
        if( value != null )
        {
          this.valueList = new List<KeyValuePair<DateTime, double>>();

          foreach (DataRow row in value.Rows)
          {
            DateTime timestamp = Convert.ToDateTime(row["Timestamp"]);
            double tempReal = Convert.ToDouble(row["RealValue"]);
            // check if the value is converted into an other numeric type
            decimal decReal;
            // Values beyond decimal's range are clamped, so 1e30 becomes decimal.MaxValue, because
            // the value axis keeps its limits as decimal.
            if (tempReal > (double)decimal.MaxValue)
            {
              decReal = decimal.MaxValue;
            }
            else if (tempReal < (double)decimal.MinValue)
            {
              decReal = decimal.MinValue;
            }
            else
            {
              decReal = Convert.ToDecimal(tempReal);
            }
            // The list stores the value after the decimal round trip, so the plotted point matches
            // the value used for the axis limits.
            tempReal = Decimal.ToDouble(decReal);
            // ValueAxis must be assigned before the table. The IsFirstTrendValue flag lives on the
            // axis, so the range covers every trend loaded onto it: values 5, 2 and 9, then 12
            // from a second trend, give 2 to 12.
            if (this.ValueAxis.Autoscale)
            {
              if (this.ValueAxis.IsFirstTrendValue)
              {
                this.ValueAxis.IsFirstTrendValue = false;
                this.ValueAxis.MinValue = decReal;
                this.ValueAxis.MaxValue = decReal;
              }
              else
              {
                this.ValueAxis.MinValue = Math.Min(this.ValueAxis.MinValue, decReal);
                this.ValueAxis.MaxValue = Math.Max(this.ValueAxis.MaxValue, decReal);
              }
            }
            this.valueList.Add(new KeyValuePair<DateTime, double>(timestamp, tempReal));
          }
        }
      }
    }

    public void Draw(Graphics g)
    {
      // Draws nothing unless both axes, the values and a pen are present.
      if (this.TimeAxis == null || this.valueAxis == null || this.ValueList == null || this.linePen == null)
        return;

      switch (_enumDrawMode)
      {
        case DrawMode_t.ONLY_POINTS_RECTANGLE_SHAPED:
          this.DrawPointsRectangle(g);
          break;
        case DrawMode_t.ONLY_POINTS_CIRCLE_SHAPED:
          this.DrawPointsCircle(g);
          break;
        case DrawMode_t.LINEARLY_CONNECTED_NO_POINTS:
          this.DrawPointsLinearlyConnected(g);
          break;
        // Combined modes draw the connecting lines first so that the markers sit on top of them.
        case DrawMode_t.LINEARLY_CONNECTED_WITH_POINTS_RECTANGLE_SHAPED:
          this.DrawPointsLinearlyConnected(g);
          this.DrawPointsRectangle(g);
          break;
        case DrawMode_t.LINEARLY_CONNECTED_WITH_POINTS_CIRCLE_SHAPED:
          this.DrawPointsLinearlyConnected(g);
          this.DrawPointsCircle(g);
          break;
        case DrawMode_t.STEPPED_CURVE_NO_POINTS:
          this.DrawPointsConnectedBySteps(g);
          break;
        case DrawMode_t.STEPPED_CURVE_WITH_POINTS_RECTANGLE_SHAPED:
          this.DrawPointsConnectedBySteps(g);
          this.DrawPointsRectangle(g);
          break;
        case DrawMode_t.STEPPED_CURVE_WITH_POINTS_CIRCLE_SHAPED:
          this.DrawPointsConnectedBySteps(g);
          this.DrawPointsCircle(g);
          break;
        // Reached by enum values outside the declared members, which fall back to straight lines.
        default:
          this.DrawPointsLinearlyConnected(g);
          break;
      }
    }

    protected Brush LineBrush
    {
      get { return this.lineBrush; }
    }

    protected Pen LinePen
    {
      get { return this.linePen; }
    }

    private void DrawPointsRectangle(Graphics g)
    {
      foreach (KeyValuePair<DateTime, double> pair in this.ValueList)
      {
        // TimeAxis.GetPixel clamps to the axis width, so values outside the time range are drawn
        // at its left or right edge.
        int x = (int)Math.Round((double)this.TimeAxis.GetPixel(pair.Key));
        int y = (int)Math.Round((double)this.ValueAxis.GetPixel(pair.Value));
        // A 3 by 3 square from x-1 to x+1, centred on the rounded point.
        Rectangle rectangle = new Rectangle(x - 1, y - 1, 3, 3);
        g.FillRectangle(this.LinePen.Brush, rectangle);
      }
    }

    private void DrawPointsCircle(Graphics g)
    {
      foreach (KeyValuePair<DateTime, double> pair in this.ValueList)
      {
        float x = (float)Math.Round((double)this.TimeAxis.GetPixel(pair.Key));
        float y = (float)Math.Round((double)this.ValueAxis.GetPixel(pair.Value));
        // The 6.6-pixel box starts 2.8 pixels left of and above the point, so the circle's centre
        // lies half a pixel right of and below the rounded point.
        RectangleF rectangle = new RectangleF(x - 2.8f, y - 2.8f, 6.6f, 6.6f);
        g.FillEllipse(this.LinePen.Brush, rectangle);
      }
    }

    private void DrawPointsLinearlyConnected(Graphics g)
    {
      PointF previousPoint = new PointF();
      bool first = true;

      foreach (KeyValuePair<DateTime, double> pair in this.ValueList)
      {
        PointF currentPoint = new PointF();
        currentPoint.X = (float)this.TimeAxis.GetPixel(pair.Key);
        currentPoint.Y = (float)this.ValueAxis.GetPixel(pair.Value);
        // The first point is only remembered, so n points give n-1 segments and a single point
        // draws nothing.
        if (!first)
          g.DrawLine(this.LinePen, previousPoint, currentPoint);
        else
          first = false;
        previousPoint = currentPoint;
      }
    }

    private void DrawPointsConnectedBySteps(Graphics g)
    {
      PointF previousPoint = new PointF();
      bool first = true;

      foreach (KeyValuePair<DateTime, double> pair in this.ValueList)
      {
        PointF currentPoint = new PointF();
        currentPoint.X = (float)this.TimeAxis.GetPixel(pair.Key);
        currentPoint.Y = (float)this.ValueAxis.GetPixel(pair.Value);
        if (!first)
        {
          // The value is held until the next timestamp. From (10,50) to (30,20), the code draws
          // (10,50)-(30,50) and then (30,50)-(30,20).
          PointF transitionPoint = new PointF(currentPoint.X, previousPoint.Y);
          g.DrawLine(this.LinePen, previousPoint, transitionPoint);
          g.DrawLine(this.LinePen, transitionPoint, currentPoint);
        }
        else
          first = false;
        previousPoint = currentPoint;
      }
    }
  }
}
