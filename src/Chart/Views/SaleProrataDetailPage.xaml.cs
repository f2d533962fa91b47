/*
 * Code-behind page whose constructor only loads the layout declared in its XAML.
 */
using Xamarin.Forms;

namespace chart.Views
{
    public partial class SaleProrataDetailPage : ContentPage
    {
        public SaleProrataDetailPage()
        {
            InitializeComponent();
        }
    }
}
