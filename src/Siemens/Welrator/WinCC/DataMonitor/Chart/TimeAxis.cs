/*
 * Horizontal time axis that maps a DateTime range onto Width pixels. Its height comes from the
 * label font and tick length, and is computed in the constructor and again whenever
 * StepDigitMarkerLength is set. Draw marks only the start, middle and end of the range, records
 * those x positions in ScaleStepsInPixel and labels them in LocalTimeZone. GetPixel gives trends
 * the clamped x position of any timestamp.
 */
using System.Drawing;
using System;

namespace Siemens.Welrator.WinCC.DataMonitor.Chart
{
  public class TimeAxis : Axis
  {
    private Font labelFont;
    private int width;
    private int height;
    private DateTime minValue;
    private DateTime maxValue;
    /// <summary>
    /// Length of each tick in pixels. Labels start at twice this distance below the axis line.
    /// </summary>
    private int stepDigitMarkerLength;
    /// <summary>
    /// Used only to convert label times; without it Draw draws nothing.
    /// </summary>
    private Helper.CustomTimeZone localTimeZone;

    #region - Public Properties -------------------------------------------------

    public int Height
    {
      get { return this.height; }
      private set { this.height = value; }
    }

    public int Width
    {
      get { return this.width; }
      set { this.width = value; }
    }

    public DateTime MinValue
    {
      get { return this.minValue; }
      set { this.minValue = value; }
    }

    public DateTime MaxValue
    {
      get { return this.maxValue; }
      set { this.maxValue = value; }
    }

    public Font LabelFont
    {
      get { return this.labelFont; }
      private set { this.labelFont = value; }
    }

    public int StepDigitMarkerLength
    {
      get { return this.stepDigitMarkerLength; }
      set
      {
        this.stepDigitMarkerLength = value;
        this.Height = this.GetHeight();
      }
    }

    public Helper.CustomTimeZone LocalTimeZone
    {
      get { return this.localTimeZone; }
      set { this.localTimeZone = value; }
    }
    #endregion

    #region - Constructors ------------------------------------------------------

    public TimeAxis() : this(0, DateTime.Now, DateTime.Now) {}
    public TimeAxis(int width) : this(width, DateTime.Now, DateTime.Now) {}
    /// <summary>
    /// Without an explicit font, labels use 10-point Arial.
    /// </summary>
    public TimeAxis(int width, DateTime minValue, DateTime maxValue) : this(width, minValue, maxValue, new Font("Arial", 10)) {}

    public TimeAxis(int width, DateTime minValue, DateTime maxValue, Font labelFont)
    {
      // Set through the field because the property setter calls GetHeight, which reads LabelFont
      // before it has been assigned.
      this.stepDigitMarkerLength = 5;
      this.Width = width;
      this.MinValue = minValue;
      this.MaxValue = maxValue;
      this.LabelFont = labelFont;
      this.Height = this.GetHeight();
    }
    #endregion
    #region - Private functions -------------------------------------------------
    
    /// <summary>
    /// Leaves room for the two-line label (date and time) plus twice the tick length. A font height
    /// of 16 and ticks of 5 give 42 pixels.
    /// </summary>
    private int GetHeight()
    {
      int height = this.LabelFont.Height*2;
      height += this.StepDigitMarkerLength*2;
      return height;
    }
    #endregion
    #region - Public functions --------------------------------------------------

    public Bitmap DrawBitmap()
    {
      Bitmap bitmap = new Bitmap(this.Width, this.Height);
      Graphics graphics = Graphics.FromImage(bitmap);
      this.Draw(graphics);
      return bitmap;
    }

    public void Draw(Graphics g)
    {
      if (this.LocalTimeZone == null)
        return;
      // Cleared first so that repeated draws do not pile up tick positions.
      this.ScaleStepsInPixel.Clear();

      string scaleDate = "yyyy-MM-dd\nHH:mm:ss";
      StringFormat format = new StringFormat();
      format.Alignment = StringAlignment.Center;
      float stringHeight = this.LabelFont.Height;

      // set minimum value of timeaxis to 0 & min value of trends (when autoscaling) visible  
      this.ScaleStepsInPixel.Add(0f);
      g.DrawLine(this.LabelPen, 0, 0, 0, this.StepDigitMarkerLength);
      // Only the label is shifted to local time. The tick positions stay tied to the raw MinValue
      // and MaxValue, which GetPixel also uses.
      DateTime currentDate = this.LocalTimeZone.GetLocalTime(this.MinValue);
      // Labels are centred on their tick, so half of the first label falls left of 0 and half of
      // the last falls right of Width.
      g.DrawString(currentDate.ToString(scaleDate), this.LabelFont, this.LabelBrush, 0,
                   2 * this.StepDigitMarkerLength, format);
      // Width / 2 is integer division, so a width of 301 puts the middle tick at 150.
      this.ScaleStepsInPixel.Add(this.Width / 2);
      g.DrawLine(this.LabelPen, this.Width / 2, 0, this.Width / 2, this.StepDigitMarkerLength);
      // The midpoint is computed from the raw times and converted afterwards. For example, 10:00
      // to 10:10 gives 10:05 before conversion.
      currentDate = this.MinValue.AddSeconds((this.MaxValue - this.MinValue).TotalSeconds / 2);
      currentDate = this.LocalTimeZone.GetLocalTime(currentDate);
      g.DrawString(currentDate.ToString(scaleDate), this.LabelFont, this.LabelBrush, this.Width / 2,
                   2 * this.StepDigitMarkerLength, format);

      // set max value of timeaxis to width & max value of trends (when autoscaling) visible  
      this.ScaleStepsInPixel.Add(this.Width);
      g.DrawLine(this.LabelPen, this.Width, 0, this.Width, this.StepDigitMarkerLength);
      currentDate = this.LocalTimeZone.GetLocalTime(this.MaxValue);
      g.DrawString(currentDate.ToString(scaleDate), this.LabelFont, this.LabelBrush, this.Width, 2 * this.StepDigitMarkerLength,
                   format);
    }

    /// <summary>
    /// Maps time to pixels linearly and clamps the result to 0..Width. With 10:00 to 10:10 over 600
    /// pixels, 10:05 maps to 300 and 10:20 to 600, so points outside the range pile up at the
    /// edges.
    /// </summary>
    public float GetPixel(DateTime dateTime)
    {
      TimeSpan totalDifference = this.MaxValue - this.MinValue;
      double pixelPerMillisecond = this.width/totalDifference.TotalMilliseconds;
      TimeSpan difference = dateTime - this.MinValue;
      double diffInMilliseconds = difference.TotalMilliseconds;
      float result = Convert.ToSingle(pixelPerMillisecond*diffInMilliseconds);
      if (result > this.Width)
        result = this.Width;
      if (result < 0)
        result = 0;
      return result;
    }
    #endregion
  }
}
