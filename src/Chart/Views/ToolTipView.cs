/*
 * Declares an empty Xamarin.Forms view with no members of its own.
 */
using Xamarin.Forms;

namespace chart.Views
{
    public class ToolTipView : View
    {
        public ToolTipView()
        {

        }
    }
}
