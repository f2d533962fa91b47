using Prism.Navigation;
using Xamarin.Forms;

namespace chart.Views
{
    /// <summary>
    /// A booking or proposal card's media, passed as the Media parameter; there is no view model, the page binds the media itself.
    /// </summary>
    public partial class ActivityDetail : ContentPage, INavigatingAware
    {
        public ActivityDetail()
        {
            InitializeComponent();
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
            BindingContext = parameters["Media"];
        }
    }
}
