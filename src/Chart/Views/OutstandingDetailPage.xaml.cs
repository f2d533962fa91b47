/*
 * Code-behind for a Xamarin.Forms page whose layout comes from its XAML.
 */
using Prism.Navigation;
using Xamarin.Forms;
using Prism.Services;
using chart.ViewModels;
namespace chart.Views
{
    public partial class OutstandingDetailPage : ContentPage
    {
        public OutstandingDetailPage()
        {
            // Builds the XAML-declared controls before any use.
            InitializeComponent();
        }
    }
}
