/*
 * Builds a walkthrough view from its XAML and, when StartAnimation is called, starts a background
 * color animation and an info panel storyboard taken from its resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using chart.Services;

namespace chart.Views.Walkthrough
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmailsView : ContentView, IAnimatedView
    {
        public EmailsView()
        {
            InitializeComponent();
        }

        public void StartAnimation()
        {
            // The type test skips a resource that holds any other type instead of failing on a
            // cast.
            if (Resources["BackgroundColorAnimation"] is Xamanimation.ColorAnimation colorAnimation)
            {
                colorAnimation.Begin();
            }

            if (Resources["InfoPanelAnimation"] is Xamanimation.StoryBoard infoPanelAnimation)
            {
                infoPanelAnimation.Begin();
            }
        }
    }
}
