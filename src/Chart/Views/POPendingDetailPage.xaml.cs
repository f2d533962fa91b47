/*
 * Code-behind for a Xamarin.Forms page whose content is declared in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace chart.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class POPendingDetailPage : ContentPage
    {
        public POPendingDetailPage()
        {
            // Builds the XAML-declared controls; without this call the page shows nothing.
            InitializeComponent();
        }
    }
}
