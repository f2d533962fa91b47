/*
 * A walkthrough view that starts two animations declared in its XAML resources.
 */
using chart.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamanimation;
namespace chart.Views.Walkthrough
{
    public partial class SalesAnalyticsView : ContentView , IAnimatedView
    {
        public SalesAnalyticsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each key lookup is cast with as and ?. so a resource of another type is skipped rather
        /// than throwing.
        /// </summary>
        public void StartAnimation()
        {
            (Resources["BackgroundColorAnimation"] as ColorAnimation)?.Begin();
            (Resources["InfoPanelAnimation"] as StoryBoard)?.Begin();
        }
    }
}
