using System;
using System.Windows.Forms;

namespace Chart
{
    static class Program
    {
        /// <summary>
        /// Starts the chart program with its main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
