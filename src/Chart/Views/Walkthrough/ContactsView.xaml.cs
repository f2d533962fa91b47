/*
 * A walkthrough content view that, through IAnimatedView, starts two animations stored in its XAML
 * resources: a background color animation and an info panel storyboard.
 */
using Xamanimation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using chart.Services;
namespace chart.Views.Walkthrough
{
    public partial class ContactsView : ContentView, IAnimatedView
    {
        public ContactsView()
        {
            // Loads the XAML, including the Resources that StartAnimation reads.
            InitializeComponent();
        }

        public void StartAnimation()
        {
            // Each animation begins only if its resource has the expected type.
            if (Resources["BackgroundColorAnimation"] is ColorAnimation interestingAnimation)
            {
                interestingAnimation.Begin();
            }
            if (Resources["InfoPanelAnimation"] is StoryBoard infoPanelAnimation)
            {
                infoPanelAnimation.Begin();
            }
        }
    }
}
