/*
 * Abstract base for chart axes. It keeps a line colour and a label colour, and each colour setter
 * rebuilds the matching brush and pen. It also holds the trends attached to the axis, the
 * Autoscale and VanishedLimits switches, and the tick positions in pixels that a subclass's Draw
 * records.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Siemens.Welrator.WinCC.DataMonitor.Chart
{
  public abstract class Axis
  {
    private Color lineColor;
    private Color labelColor;
    private SolidBrush lineBrush;
    private Pen linePen;
    private SolidBrush labelBrush;
    private Pen labelPen;

    /// <summary>
    /// Kept in step by Trend's ValueAxis and TimeAxis setters, which remove a trend from its old
    /// axis and add it to the new one.
    /// </summary>
    private List<Trend> trendList;
    private bool vanishedLimits = true;
    private bool autoscale = true;
    /// <summary>
    /// Filled by a subclass's Draw. TimeAxis clears it first, so it holds only the ticks of the
    /// latest draw.
    /// </summary>
    private List<float> scaleStepsInPixel;

    #region - Public Properties -------------------------------------------------
    
    public Color LineColor
    {
      get { return this.lineColor; }
      set
      {
        // The brush is built before the pen because the pen is created from LineBrush. Reversing
        // the two steps would build the pen from the old brush.
        this.lineColor = value;
        this.lineBrush = new SolidBrush( this.LineColor );
        this.linePen = new Pen( this.LineBrush );
      }
    }

    public Color LabelColor
    {
      get { return this.labelColor; }
      set
      {
        this.labelColor = value;
        this.labelBrush = new SolidBrush( this.LabelColor );
        this.labelPen = new Pen( this.LabelBrush );
      }
    }

    public List<Trend> TrendList
    {
      get { return this.trendList; }
      set { this.trendList = value; }
    }

    public virtual bool VanishedLimits
    {
      get { return this.vanishedLimits; }
      set { this.vanishedLimits = value; }
    }

    public bool Autoscale
    {
      get { return this.autoscale; }
      set { this.autoscale = value; }
    }

    public List<float> ScaleStepsInPixel
    {
      get { return this.scaleStepsInPixel; }
      protected set { this.scaleStepsInPixel = value; }
    }

    #endregion
    #region - Private / Protected Properties ------------------------------------

    protected SolidBrush LineBrush
    {
      get { return this.lineBrush; }
    }

    protected Pen LinePen
    {
      get { return this.linePen; }
    }

    protected SolidBrush LabelBrush
    {
      get { return this.labelBrush; }
    }

    protected Pen LabelPen
    {
      get { return this.labelPen; }
    }
    #endregion

    #region - Constructors ------------------------------------------------------

    public Axis()
    {
      // Going through the setters rather than the fields creates the brushes and pens, so the
      // protected pens are usable before a caller sets any colour.
      this.LineColor = Color.Black;
      this.LabelColor = Color.Black;
      this.trendList = new List<Trend>();
      this.scaleStepsInPixel = new List<float>();
    }
    #endregion
  }
}
