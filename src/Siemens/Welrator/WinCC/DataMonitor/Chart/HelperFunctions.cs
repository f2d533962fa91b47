/*
 * Test helpers. ShowImage opens a chart image in an external image program and waits for it to
 * close. GetDataTable builds a sample table with one row of random values and one colour row, in
 * the layout that the charts' WinCCDataTable setters read.
 */
using System.Data;
using System.Diagnostics;

namespace Siemens.Welrator.WinCC.DataMonitor.Chart
{
  public class HelperFunctions
  {
    public static void ShowImage(string fileName)
    {
      Process p = null;

      try
      {
        string appDirectory = string.Format("C:\\Temp\\Charts");

        p = new Process();
        p.StartInfo.WorkingDirectory = appDirectory;
        string executeApp = "C:\\Programme\\Jasc Software Inc\\Paint Shop Pro 9\\Paint Shop Pro 9.exe";
        p.StartInfo.FileName = executeApp;
        // Quotes inside the file name are removed before the whole name is wrapped in quotes, so a
        // path with spaces stays a single argument.
        p.StartInfo.Arguments = "\"" + fileName.Replace("\"", string.Empty) + "\"";
        p.StartInfo.CreateNoWindow = false;
        p.Start();
        // Blocks the caller until the program exits. Failures to start or wait are only written to
        // the console.
        p.WaitForExit();
      }
      catch (System.Exception ex)
      {
        System.Console.WriteLine("Exception Occurred :{0},{1}", ex.Message, ex.StackTrace.ToString());
      }
    }

    public static DataTable GetDataTable()
    {
      DataTable result = new DataTable();
      
      result.Columns.Add("Datum");
      for (int i = 1; i <= 5; i++)
      {
        result.Columns.Add(string.Format("ProzesswertArchiv\\Tag{0}", i));
      }
      
      DataRow dataRow = result.NewRow();
      System.Random rdnm = new System.Random();
      const int min = -10;
      const int max = 10;
      // Fills columns 0 through 5, the date column included, with integers from -10 to 9, since
      // Random.Next excludes the upper bound.
      for (int row = 0; row <= 5; row++)
      {
        dataRow[row] = rdnm.Next(min, max);
      }
      result.Rows.Add(dataRow);
      // The charts read the colour of each value column from row 1.
      result.Rows.Add(null, "Red", "Green", "Blue", "Orange", "Purple");

      return result;
    }
  }
}
