/*
 * Base for the bar and pie charts. It holds the four border widths, an outline colour and width
 * with their brush and pen, and a grid-line colour with its brush and pen. Each colour or width
 * setter rebuilds the dependent pen, so subclasses simply draw with the protected pens.
 */
using System.Drawing;

namespace Siemens.Welrator.WinCC.DataMonitor.Chart
{
  public class GeneralChart
  {
    private int borderTop;
    private int borderBottom;
    private int borderLeft;
    private int borderRight;

    private int lineWidth;
    private Color lineColor;
    private SolidBrush lineBrush;
    private Pen linePen;

    private Color gridLineColor;
    private Brush gridLineBrush;
    private Pen gridLinePen;

    protected SolidBrush LineBrush
    {
      get { return this.lineBrush; }
    }

    protected Pen LinePen
    {
      get { return this.linePen; }
    }

    protected Brush GridLineBrush
    {
      get { return this.gridLineBrush; }
    }

    protected Pen GridLinePen
    {
      get { return this.gridLinePen; }
    }

    #region - Public Properties -------------------------------------------------

    /// <summary>
    /// Write-only shortcut that gives all four borders the same width. For example, PieChart's
    /// Border = 30 sets top, bottom, left and right to 30.
    /// </summary>
    public int Border
    {
      set
      {
        this.BorderTop = value;
        this.BorderBottom = value;
        this.BorderLeft = value;
        this.BorderRight = value;
      }
    }

    public int BorderTop
    {
      get { return this.borderTop; }
      set { this.borderTop = value; }
    }

    public int BorderBottom
    {
      get { return this.borderBottom; }
      set { this.borderBottom = value; }
    }

    public int BorderLeft
    {
      get { return this.borderLeft; }
      set { this.borderLeft = value; }
    }

    public int BorderRight
    {
      get { return this.borderRight; }
      set { this.borderRight = value; }
    }

    public int LineWidth
    {
      get { return this.lineWidth; }
      set
      {
        this.lineWidth = value;
        // Rebuilds the pen from the current brush, so LineColor must already have been set. This
        // is why the constructor writes the lineWidth field rather than this property.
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

    public Color GridLineColor
    {
      get { return this.gridLineColor; }
      set
      {
        this.gridLineColor = value;
        this.gridLineBrush = new SolidBrush( this.GridLineColor );
        // The grid pen is created with the default pen width and does not follow LineWidth.
        this.gridLinePen = new Pen( this.GridLineBrush );
      }
    }

    #endregion
    #region - Constructors ------------------------------------------------------

    public GeneralChart()
    {
      this.BorderTop = 10;
      this.BorderBottom = 10;
      this.BorderLeft = 10;
      // The right border defaults wider than the others. BarChart and PieChart replace these
      // defaults in their constructors.
      this.BorderRight = 50;
      // Set through the field before LineColor so that the pen built in the LineColor setter gets
      // width 1, and no pen is built from a brush that does not exist yet.
      this.lineWidth = 1;
      this.LineColor = Color.Black;
      this.GridLineColor = Color.White;
    }

    #endregion
  }
}
