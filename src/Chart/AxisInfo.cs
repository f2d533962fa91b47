/*
 * Wraps a TeeChart Axis so that the axis title text becomes the object's display string, read
 * fresh from the axis on each call.
 */
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;

namespace Chart
{
    public class AxisInfo
    {
        private Axis m_AxisInfo;
        private string m_Title;
        /// <summary>
        /// The Axis being wrapped.
        /// </summary>
        public Axis FAxis
        {
            set
            {
                m_AxisInfo = value;
            }
            get
            {
                return m_AxisInfo;
            }
        }

        public string Title
        {
            get
            {
                // FAxis must be set first; with no axis assigned this line throws
                // NullReferenceException, and so does ToString.
                return m_AxisInfo.Title.Text;
            }
        }

        public override string ToString()
        {
            return Title;
        }
    }
}
