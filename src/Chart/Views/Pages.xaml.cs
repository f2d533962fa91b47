using Xamarin.Forms;

namespace chart.Views
{
    /// <summary>
    /// Where the landing page's occupancy and payments taps go: occupancy, outstanding and receipts as tabs.
    /// </summary>
    public partial class Pages : TabbedPage
    {
        public Pages()
        {
            InitializeComponent();
        }
    }
}
