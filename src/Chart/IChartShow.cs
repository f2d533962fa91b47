/*
 * Contract for charts built from XML, then exported, saved or printed.
 */
using Steema.TeeChart;
namespace Chart
{
    interface IChartShow
    {
        string Initialize(string xmlString);
        void exportData(string fileType);
        void saveChart();
        void Print();
    }
}
