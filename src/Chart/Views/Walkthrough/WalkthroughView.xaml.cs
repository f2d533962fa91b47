/*
 * Fills a carousel with three walkthrough views and starts the animation of whichever one becomes
 * selected.
 */
using CarouselView.FormsPlugin.Abstractions;
using chart.Services;
using Xamanimation;
using Xamarin.Forms;

namespace chart.Views.Walkthrough
{
    public partial class WalkthroughView : ContentPage
    {

        View[] _views;

        public WalkthroughView()
        {
            InitializeComponent();
            _views = new View[]
            {
                new ContactsView(),
                new EmailsView(),
                new SalesAnalyticsView()
            };

            Carousel.ItemsSource = _views;
        }

        /// <summary>
        /// e.NewValue indexes _views, which is also the ItemsSource, so carousel positions map one
        /// to one onto the array. Views that do not implement IAnimatedView are simply shown.
        /// </summary>
        private void OnCarouselPositionSelected(object sender, PositionSelectedEventArgs e)
        {
            if (_views[e.NewValue] is IAnimatedView animatedView)
            {
                animatedView.StartAnimation();
            }
        }
    }
}
