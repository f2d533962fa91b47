/*
 * Code-behind for a Xamarin.Forms page whose layout comes from XAML.
 */
using Xamarin.Forms;

namespace chart.Views
{
    public partial class CollectionDetailPage : ContentPage
    {
        public CollectionDetailPage()
        {
            // Builds the XAML-declared controls; named elements are unset before this.
            InitializeComponent();
        }
    }
}
