using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System;

namespace Siemens.Welrator.WinCC.DataMonitor.Chart
{
  /// <summary>
  /// Bar chart drawn from a table whose first row holds the values and whose second row holds the
  /// fill colours, one column per bar.
  /// </summary>
  public class BarChart : GeneralChart
  {
    private List<ChartItem> chartItemList;
    private int width;
    private int height;
    private Color backgroundColor;
    private ValueAxis valueAxis;
    private float barWidth = 2;
    private float spaceToBarQuotient = 1;

    #region - Public Properties -------------------------------------------------

    public int Width
    {
      get { return this.width; }
      set { this.width = value; }
    }

    public int Height
    {
      get { return this.height; }
      set { this.height = value; }
    }

    public Color BackgroundColor
    {
      get { return this.backgroundColor; }
      set { this.backgroundColor = value; }
    }

    /// <summary>
    /// Column 0 is skipped; values come from row 0 and colours from row 1, so the table needs at
    /// least two rows.
    /// </summary>
    public DataTable WinCCDataTable
    {
      set
      {
        if (null != value)
        {
          this.chartItemList = new List<ChartItem>();

          // Starting both limits at 0 keeps zero inside the axis range, so every bar grows from
          // the zero line.
          float maximumValue = 0;
          float minimumValue = 0;

          for (int column = 1; column < value.Columns.Count; column++)
          {
            float theValue = Convert.ToSingle(value.Rows[0][column]);
            if (theValue > maximumValue) maximumValue = theValue;
            if (theValue < minimumValue) minimumValue = theValue;

            // Color als string übertragen ("FF,FF,00,FF");
            String colorStr = Convert.ToString(value.Rows[1][column]);
            ColorConverter theColorConverter = new ColorConverter();

            // neues ChartItem anlegen
            ChartItem ci = new ChartItem();
            ci.Value = theValue;
            // The colour text must be a form ColorConverter accepts, otherwise the conversion
            // throws and the whole assignment fails.
            ci.FillColor = (Color)theColorConverter.ConvertFromString(colorStr);
            ci.LineColor = this.LineColor;
            ci.ValueAxis = this.valueAxis;
            // zur Liste hinzufügen
            this.chartItemList.Add(ci);
          }

          // An all-zero or all-negative row would leave the maximum at 0; raising it to 1 keeps a
          // non-empty range above zero.
          if (maximumValue == 0)
            maximumValue = 1;

          this.valueAxis.MinValue = Convert.ToDecimal(minimumValue);
          this.valueAxis.MaxValue = Convert.ToDecimal(maximumValue);
        }
      }
    }

    #endregion
    #region - Constructors ------------------------------------------------------

    /// <summary>
    /// The value axis is created here, before any data table is assigned, because the table setter
    /// writes its limits.
    /// </summary>
    public BarChart(int width, int height)
    {
      this.BackgroundColor = Color.FromArgb(236, 233, 216);
      this.Width = width;
      this.Height = height;

      this.BorderLeft = 2;
      this.BorderRight = 10;

      this.valueAxis = new ValueAxis();
      this.valueAxis.Autoscale = true;
      this.valueAxis.VanishedLimits = true;
    }

    #endregion
    #region - Private functions -------------------------------------------------

    private Matrix GetTransformationMatrix(float offsetX, float offsetY)
    {
      Matrix matrix;

      // neue Matrix erzeugen
      matrix = new Matrix();
      // Verschiebung anfügen
      matrix.Translate( offsetX, offsetY, MatrixOrder.Append );

      return matrix;
    }
    #endregion

    #region - Public functions --------------------------------------------------
    /// <summary>Höhe und Breite der Achsen sowie Balkenbreite berechnen</summary>
    /// <returns>false wenn keine korrekte Werteliste angegeben wurde.</returns>
		/// true='Zeichenfläche lässt übereinanderliegende Achsen zu'
    public bool SetHeightAndWidth()
    {
      // Prüfen ob Datenreihe vorliegt
      if (this.chartItemList == null)
        return false;

      // Prüfen ob Datenreihe leer ist
      if (this.chartItemList.Count == 0)
        return false;

      // Höhe unten und oben wegrechnen
      int barMaxHeight = this.Height - this.BorderTop - this.BorderBottom;

		  // Höhe und Breite der ValueAxis berechnen und setzen
      int x = this.BorderLeft;
      // The axis height must be set before its width is read, since the drawing width follows from
      // the axis layout.
      valueAxis.Height = barMaxHeight;
      x += valueAxis.Width;

      // Breite der Zeichenfläche
      int barMaxWidth = this.Width - x - this.BorderRight;

      // Breite der Balken berechnen
      float n = chartItemList.Count;
      // Each bar takes its own width plus a gap of barWidth * spaceToBarQuotient; with the
      // quotient 1, five bars need 10 bar widths.
      float barCountQuotient = (float)(n * (float)(1 + this.spaceToBarQuotient));
      // Requires at least 2 pixels per bar; with 5 bars and quotient 1, a 20-pixel plot area is
      // rejected and 21 pixels gives bars 2.1 wide.
      if (barMaxWidth > 2 * barCountQuotient) // setze ein Limit auf minimale Balkenbreite
        this.barWidth = (float)barMaxWidth / (float)barCountQuotient;
      else
        return false;

      // Return 'Zeichenfläche lässt keine übereinanderliegende Achsen zu'
      if (barMaxHeight < 1 || barMaxWidth < 1)
        return false;
      else
        return true;
    }

    /// <summary>
    /// Returns a new image every call; too little space or no data gives a crossed-out placeholder
    /// instead of a chart.
    /// </summary>
    public System.Drawing.Bitmap Draw()
    {
      // Sicherstellen dass Mindestanforderungen für Ausgangsbild erfüllt werden
      if (this.width < 1)
        this.width = 1;
      // Bitmap rejects zero or negative sizes, so both dimensions are raised to at least 1.
      if (this.height < 1)
        this.height = 1;

      Bitmap b = new Bitmap(this.width, this.height);
      Graphics g = Graphics.FromImage(b);

      // Hintergrundfarbe setzen
      SolidBrush brush = new SolidBrush(this.BackgroundColor);
      g.FillRectangle(brush, 0, 0, this.Width, this.Height);

      // Prüfen ob Zeichenfläche genügend Platz bietet
      if(false == this.SetHeightAndWidth())
      {
        // Zeichenfläche unterschreitet Untergrenze, mache Error-Bild
        Pen redPen = new Pen(Color.Silver, 2);
        g.DrawLine(redPen, 0, 0, this.width, this.height);
        g.DrawLine(redPen, this.width, 0, 0, this.height);
        // The pen width is subtracted so the right and bottom edges of the frame stay inside the
        // image.
        g.DrawRectangle(this.LinePen, 0, 0, this.width-this.LinePen.Width, this.height-this.LinePen.Width);
        return b;
      }

      // -----------------------------------------
      // zeichnen
      // -----------------------------------------

      // Höhe und Breite der Zeichenfläche
      int barMaxHeight = this.Height - this.BorderTop - this.BorderBottom;
      // Breite der ValueAxis
      int x = this.BorderLeft;

      // Transformationsmatrix setzen
		  g.Transform = this.GetTransformationMatrix(
		    x,
	  		this.BorderTop);
      // ValueAxis zeichnen
		  this.valueAxis.Draw(g);
      // Uses the same layout arithmetic as SetHeightAndWidth, so both must change together.
      x += valueAxis.Width;

      // Breite der Zeichenfläche
      int barMaxWidth = this.Width - x - this.BorderRight;

      int y = this.Height - this.BorderBottom;
      // This transform is replaced by the next assignment before anything is drawn.
      g.Transform = this.GetTransformationMatrix(x, y);

      // Kordinatensystem verschieben um Diagram zeichnen zu können
      // BarAxis Kordinatensystem shiften
      g.Transform = this.GetTransformationMatrix(x, y - barMaxHeight);

      // Alle Markierunngsstriche werden als Strich quer über das Diagram gezeichnet
      foreach (float temp in this.valueAxis.ScaleStepsInPixel)
      {
        float yPos = (float)temp;
        g.DrawLine(this.GridLinePen, 0, yPos, barMaxWidth, yPos);
      }

      // Balken zeichnen
      float xPos = this.barWidth * this.spaceToBarQuotient * 0.5f;
      foreach (ChartItem chartItem in this.chartItemList)
      {
        chartItem.DrawBar(g, xPos, this.barWidth);
        xPos = xPos + this.barWidth * (1 + this.spaceToBarQuotient);
      }

      // Achsen zeichnen
      g.DrawRectangle(this.LinePen, 0, 0, barMaxWidth, barMaxHeight);

      // Line at zero
      {
        // GetPixel(0) works because zero always lies inside the axis range set from the table.
        float yPos = Convert.ToSingle(this.valueAxis.GetPixel(0));
        g.DrawLine(this.LinePen, 0, yPos, barMaxWidth, yPos);
      }
      return b;
    }
    #endregion
  }
}
