/*
 * Code-behind whose only work is loading the page's XAML-declared layout.
 */
using chart.ViewModels;

namespace chart.Views
{
    public partial class OccupancyDetailsPage
    {
        public OccupancyDetailsPage()
        {
            InitializeComponent();
        }
    }
}
