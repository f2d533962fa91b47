/*
 * Renders each chart type to a bitmap and checks the picture by counting pixels of exact colours,
 * measuring bar heights or the ink width of labels. WinCCTable builds the table the bar and pie
 * charts read, and DrawTrend builds a trend control with one value axis, one time axis from 08:00
 * to 12:00 and a two-point series. Count, ColumnHeight, Pixels and InkWidth are the shared pixel
 * readers the tests assert on.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using Siemens.Welrator.WinCC.DataMonitor.Chart;
using Siemens.Welrator.WinCC.DataMonitor.Helper;
using Xunit;

public class ChartTests
{
  /// <summary>
  /// Row one is the date then each value, row two is an empty cell then each colour. Columns are
  /// named from the current count, so with "Datum" already present the first value column is
  /// "Tag1".
  /// </summary>
  static DataTable WinCCTable(params (double value, string colour)[] items)
  {
    DataTable table = new DataTable();
    table.Columns.Add("Datum");
    foreach (var item in items)
      table.Columns.Add("Tag" + table.Columns.Count);
    // Values go in as text in the current culture, so every cell of the table stays a string.
    table.Rows.Add(new object[] { "2026-12-14" }.Concat(items.Select(i => (object)i.value.ToString(System.Globalization.CultureInfo.CurrentCulture))).ToArray());
    table.Rows.Add(new object[] { "" }.Concat(items.Select(i => (object)i.colour)).ToArray());
    return table;
  }

  /// <summary>
  /// Matches the full ARGB value, so anti-aliased edge pixels in blended shades are not counted;
  /// with no area the whole bitmap is scanned.
  /// </summary>
  static int Count(Bitmap bitmap, Color colour, Rectangle? area = null)
  {
    Rectangle r = area ?? new Rectangle(0, 0, bitmap.Width, bitmap.Height);
    int n = 0;
    for (int x = r.Left; x < r.Right; x++)
      for (int y = r.Top; y < r.Bottom; y++)
        if (bitmap.GetPixel(x, y).ToArgb() == colour.ToArgb())
          n++;
    return n;
  }

  /// <summary>
  /// Scans each one-pixel-wide column and keeps the largest count, which is the tallest bar of that
  /// colour in pixels.
  /// </summary>
  static int ColumnHeight(Bitmap bitmap, Color colour)
  {
    int best = 0;
    for (int x = 0; x < bitmap.Width; x++)
      best = Math.Max(best, Count(bitmap, colour, new Rectangle(x, 0, 1, bitmap.Height)));
    return best;
  }

  [Fact]
  public void BarChartDrawsOneBarPerValueColumnInItsColourAndHeight()
  {
    Bitmap bitmap = new BarChart(400, 300) { WinCCDataTable = WinCCTable((8, "Red"), (4, "#0000FF")) }.Draw();

    int red = ColumnHeight(bitmap, Color.Red), blue = ColumnHeight(bitmap, Color.Blue);
    // Values 8 and 4 give a ratio of 2; the 1.8 to 2.2 range leaves room for rounding, and the
    // minimum height keeps that rounding small.
    Assert.True(blue > 20);
    Assert.InRange(red / (double)blue, 1.8, 2.2);
  }

  [Fact]
  public void PieChartSlicesFollowTheValueShares()
  {
    Bitmap bitmap = new PieChart(300, 300) { WinCCDataTable = WinCCTable((3, "Red"), (1, "#00FF00")) }.Draw();

    // "#00FF00" is Color.Lime, since Color.Green is a darker 0,128,0; values 3 and 1 should give
    // three times the red area.
    int red = Count(bitmap, Color.Red), green = Count(bitmap, Color.Lime);
    Assert.True(green > 1000);
    Assert.InRange(red / (double)green, 2.7, 3.3);
    // the helpers' sample table carries its colour row
    Assert.NotNull(new PieChart(300, 300) { WinCCDataTable = HelperFunctions.GetDataTable() }.Draw());
  }

  static Bitmap DrawTrend(CustomTimeZone zone, out TimeAxis timeAxis, TrendControl control = null)
  {
    // Passing in a control lets a test draw it once, change it and draw it again.
    control = control ?? new TrendControl(600, 300);
    ValueAxis valueAxis = control.AddValueAxis();
    timeAxis = control.AddTimeAxis();
    timeAxis.LocalTimeZone = zone;
    timeAxis.MinValue = new DateTime(2026, 12, 14, 8, 0, 0);
    timeAxis.MaxValue = new DateTime(2026, 12, 14, 12, 0, 0);
    Trend trend = control.AddTrend(timeAxis, valueAxis);
    trend.DrawMode = Trend.DrawMode_t.LINEARLY_CONNECTED_NO_POINTS;
    DataTable table = new DataTable();
    table.Columns.Add("Timestamp", typeof(DateTime));
    table.Columns.Add("RealValue", typeof(double));
    // The series spans exactly the axis limits, rising from 1 to 9.
    table.Rows.Add(timeAxis.MinValue, 1.0);
    table.Rows.Add(timeAxis.MaxValue, 9.0);
    trend.WinCCDataTable = table;
    return control.Draw();
  }

  [Fact]
  public void TrendDrawsTheSeriesAndTimeLabelsOnlyWithALocalTimeZone()
  {
    Bitmap labelled = DrawTrend(new CustomTimeZone(TimeZoneInfo.Utc), out TimeAxis axis);
    Bitmap unlabelled = DrawTrend(null, out _);

    Assert.True(Count(labelled, Color.Red) > 100);
    // The strip covers the time axis band at the bottom of the bitmap, leaving out its top 6
    // pixels.
    Rectangle labels = new Rectangle(0, labelled.Height - axis.Height + 6, labelled.Width, axis.Height - 6);
    Assert.True(Count(labelled, Color.Black, labels) > 50);
    Assert.Equal(0, Count(unlabelled, Color.Black, labels));
  }

  [Fact]
  public void CustomTimeZoneTurnsArchiveTimeIntoZoneTime()
  {
    TimeZoneInfo plusTwo = TimeZoneInfo.CreateCustomTimeZone("plus2", TimeSpan.FromHours(2), "plus2", "plus2");
    // A zone at UTC+2 turns archive time 08:00 into 10:00.
    Assert.Equal(new DateTime(2026, 12, 14, 10, 0, 0), new CustomTimeZone(plusTwo).GetLocalTime(new DateTime(2026, 12, 14, 8, 0, 0)));
  }

  [Fact]
  public void ValueAxisLabelsHalfSteps()
  {
    ValueAxis axis = new ValueAxis(300, 0, 3) { VanishedLimits = false, StepDigits = 0.5m };
    Bitmap bitmap = axis.DrawBitmap();

    int height = axis.LabelFont.Height;
    // Each label is read as a band one font height tall centred on its step, cut 8 pixels short of
    // the right edge; 0 to 3 in steps of 0.5 gives 7 labels, and distinct bands show that no two
    // labels render alike.
    string[] labels = axis.ScaleStepsInPixel.Select(p => Pixels(bitmap, new Rectangle(0, (int)p - height / 2, axis.Width - 8, height))).ToArray();
    Assert.Equal(7, labels.Length);
    Assert.Equal(labels.Length, labels.Distinct().Count());

    // a step of 2.5 keeps its decimal: the top label of 0..24 is as wide as "22.5" drawn in the same font
    axis = new ValueAxis(300, 0, 24) { VanishedLimits = false, StepDigits = 2.5m };
    bitmap = axis.DrawBitmap();
    using (Bitmap text = new Bitmap(axis.Width, height))
    {
      using (Graphics g = Graphics.FromImage(text))
        g.DrawString("22.5", axis.LabelFont, Brushes.Black, 0, 0);
      int top = (int)axis.ScaleStepsInPixel[0] - height / 2;
      int expected = InkWidth(text, new Rectangle(0, 0, axis.Width, height));
      Assert.InRange(InkWidth(bitmap, new Rectangle(0, top, axis.Width - 8, height)), expected - 1, expected + 1);
    }
  }

  static int InkWidth(Bitmap bitmap, Rectangle r)
  {
    // Columns with any ink in the band; an empty band makes Last throw InvalidOperationException.
    int[] ink = Enumerable.Range(r.Left, r.Width).Where(x => Pixels(bitmap, new Rectangle(x, r.Top, 1, r.Height)).Contains('#')).ToArray();
    return ink.Last() - ink.First() + 1;
  }

  static string Pixels(Bitmap bitmap, Rectangle r)
  {
    // Clipping keeps bands near the bitmap edges from reading outside it.
    r.Intersect(new Rectangle(0, 0, bitmap.Width, bitmap.Height));
    var text = new System.Text.StringBuilder();
    for (int y = r.Top; y < r.Bottom; y++)
      for (int x = r.Left; x < r.Right; x++)
        text.Append(bitmap.GetPixel(x, y).A > 0 ? '#' : '.');
    return text.ToString();
  }

  [Fact]
  public void TimeAxisRedrawKeepsThreeStepsAtTheNewWidth()
  {
    TrendControl control = new TrendControl(600, 300);
    DrawTrend(new CustomTimeZone(TimeZoneInfo.Utc), out TimeAxis axis, control);
    control.Width = 400;
    control.Draw();

    // After narrowing to 400 the axis should again have three steps: its start, its middle and its
    // end.
    Assert.Equal(new[] { 0f, axis.Width / 2, axis.Width }, axis.ScaleStepsInPixel);
  }
}
