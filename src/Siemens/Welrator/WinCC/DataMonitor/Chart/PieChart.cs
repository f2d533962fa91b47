/*
 * Renders a pie chart into a bitmap from a table whose row 0 holds one value per column and row 1
 * that column's colour, with column 0 skipped. Assigning WinCCDataTable builds one ChartItem per
 * column and sums the absolute values. Draw fills the background, checks the space inside the
 * borders through SetHeightAndWidth, and either draws a crossed-out placeholder or has each item
 * draw its slice from a running start angle and the sum. A second pass then draws the labels.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System;

namespace Siemens.Welrator.WinCC.DataMonitor.Chart
{
  public class PieChart : GeneralChart
  {
    private List<ChartItem> chartItemList;
    /// <summary>
    /// Sum of the absolute values of all items, passed to ChartItem.DrawPie and DrawPieDescription
    /// as the total.
    /// </summary>
    private double sumValues;
    private int width;
    private int height;
    private Color backgroundColor;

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

    public DataTable WinCCDataTable
    {
      set
      {
        this.chartItemList = new List<ChartItem>();

        float maximumValue = 0;
        float minimumValue = 0;
        // Reset on every assignment so that loading a second table does not add to the previous
        // total.
        sumValues = 0;

        for (int column = 1; column < value.Columns.Count; column++)
        {
          float theValue = Convert.ToSingle(value.Rows[0][column]);
          if (theValue > maximumValue) maximumValue = theValue;
          if (theValue < minimumValue) minimumValue = theValue;

          // Color als string übertragen ("FF,FF,00,FF");
          String colorStr = Convert.ToString(value.Rows[1][column]);
          // ColorConverter parses the colour string. HelperFunctions.GetDataTable supplies colour
          // names here.
          ColorConverter theColorConverter = new ColorConverter();

          // neues ChartItem anlegen
          ChartItem ci = new ChartItem();
          ci.Value = theValue;
          ci.FillColor = (Color)theColorConverter.ConvertFromString(colorStr);
          ci.LineColor = this.LineColor;
          // zur Liste hinzufügen
          this.chartItemList.Add(ci);

          // Negative values count by their magnitude, so values 3 and -1 give a total of 4.
          sumValues += Math.Abs(theValue);
        }
      }
    }

    #endregion
    #region - Constructors ------------------------------------------------------

    public PieChart(int width, int height)
    {
      this.BackgroundColor = Color.FromArgb(236, 233, 216);
      this.Width = width;
      this.Height = height;

      // Sets all four borders to 30 through GeneralChart.Border.
      this.Border = 30;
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

    /// <summary>Höhe und Breite der Zeichenfläche prüfen</summary>
    /// <returns>false wenn keine korrekte Werteliste angegeben wurde.</returns>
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
      // Both sides of the drawing area must be at least 5 pixels. A width of 64 with borders of 30
      // leaves 4, so the check fails.
      int x = this.BorderLeft;

      // Breite der Zeichenfläche
      int barMaxWidth = this.Width - x - this.BorderRight;

      // Return 'Zeichenfläche lässt keine übereinanderliegende Achsen zu'
      if (barMaxHeight < 5 || barMaxWidth < 5)
        return false;
      else
        return true;
    }

    public System.Drawing.Bitmap Draw()
    {
      // Sicherstellen dass Mindestanforderungen für Ausgangsbild erfüllt werden
      if (this.width < 1)
        this.width = 1;
      if (this.height < 1)
        this.height = 1;

      Bitmap b = new Bitmap(this.width, this.height);
      Graphics g = Graphics.FromImage(b);

      // Got to use Anti-Aliasing
      g.SmoothingMode = SmoothingMode.HighQuality;
      g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

      // Hintergrundfarbe setzen
      SolidBrush brush = new SolidBrush(this.BackgroundColor);
      // The background is filled before the size check so that the placeholder image is drawn on
      // it too.
      g.FillRectangle(brush, 0, 0, this.Width, this.Height);

      // Prüfen ob Zeichenfläche genügend Platz bietet
      if(false == this.SetHeightAndWidth())
      {
        // Zeichenfläche unterschreitet Untergrenze, mache Error-Bild
        Pen redPen = new Pen(Color.Silver, 2);
        g.DrawLine(redPen, 0, 0, this.width, this.height);
        g.DrawLine(redPen, this.width, 0, 0, this.height);
        // Subtracting the pen width keeps the right and bottom edges of the frame inside the
        // bitmap.
        g.DrawRectangle(this.LinePen, 0, 0, this.width-this.LinePen.Width, this.height-this.LinePen.Width);
        return b;
      }

      // -----------------------------------------
      // zeichnen
      // -----------------------------------------

      // Höhe und Breite der Zeichenfläche
      int barMaxHeight = this.Height - this.BorderTop - this.BorderBottom;
      int barMaxWidth = this.Width - this.BorderLeft - this.BorderRight;

      // Transformationsmatrix setzen
      g.Transform = this.GetTransformationMatrix(this.BorderLeft, this.BorderTop);

      // horizontaler Halbmesser
      double maxHalfAxis = barMaxWidth / 2;
      // vertikaler Halbmesser
      double minHalfAxis = Math.Min(barMaxHeight / 2, maxHalfAxis);

      // Both radii become the smaller half side, so the slices get equal radii. A 200 by 140
      // bitmap with borders of 30 leaves 140 by 80, halves of 70 and 40, and a radius of 40. The
      // integer division drops an odd pixel before the conversion to double.
      maxHalfAxis = minHalfAxis;

      // Pie-Diagramm zeichnen
      float anglePose = 0;
      foreach (ChartItem chartItem in this.chartItemList)
      {
        // DrawPie returns the angle it covered, and the running sum gives the next slice's start
        // angle.
        anglePose += chartItem.DrawPie(g, maxHalfAxis, minHalfAxis, anglePose, this.sumValues);
      }

      // Pie-Legende zeichnen
      anglePose = 0;
      // Labels are drawn in a separate pass with the start angle reset, so no later slice paints
      // over an earlier label.
      foreach (ChartItem chartItem in this.chartItemList)
      {
        anglePose += chartItem.DrawPieDescription(g, maxHalfAxis, minHalfAxis, anglePose, this.sumValues);
      }

      return b;
    }
    #endregion
  }
}
