/*
 * Code-behind for a page that lists media records held by its view model, filters them by search
 * text, shows tooltip text chosen by the page title, and reloads data when the page appears or is
 * pulled to refresh. Both search paths build a combined text field, All, on each item, then keep
 * the items whose lowercased All contains the lowercased query, and swap the list view's
 * ItemsSource to those matches. The view model comes from BindingContext, and each handler reports
 * caught exceptions to App Center Crashes instead of rethrowing them.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using chart.ViewModels;
using Syncfusion.ListView.XForms;
using Syncfusion.SfPullToRefresh.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Microsoft.AppCenter.Crashes;
using chart.Models;
using chart.Help;


namespace chart.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
  
    public partial class BookingPage : ContentPage
    {
        /// <summary>
        /// Evaluates to null when BindingContext is not a BookingPageViewModel; the handlers that
        /// read it then throw inside their try blocks, and the exception is reported rather than
        /// crashing the page.
        /// </summary>
        protected BookingPageViewModel ViewModel => BindingContext as BookingPageViewModel;
        public BookingPage()
        {
            InitializeComponent();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            GC.Collect();
        }


        /// <summary>
        /// Live filter that runs on every text change: empty or whitespace text restores the full
        /// Medialist, and any other text narrows the list to matching items, for example "mall"
        /// matching an item whose Location is "City Mall".
        /// </summary>
        public void SearchBar_OnTextChanged(object sender, TextChangedEventArgs e)
        {

            try
            {
                try
                {
                    MainListView.IsVisible = true;
                    try
                    {
                        ObservableCollection<MediaModels> items = ViewModel.Medialist;
                        if ((null != items))
                        {

                            foreach (var b in items)
                            {
                                // The fields are joined with no separator, so a query can match
                                // across two adjacent fields; a null field adds nothing to the
                                // string.
                                b.All = b.Location + b.Specification + b.MediaType + b.TrafficMovement + b.City + b.TouchPoint + b.Region + b.MediaCode + b.Illumination + Environment.NewLine;
                            }
                            if (string.IsNullOrWhiteSpace(e.NewTextValue))
                            {
                                // The ItemsSource update is queued to the main thread and runs
                                // after this handler returns, so an exception thrown inside the
                                // lambda is not caught by the catch blocks below.
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    var Media = items.ToList();
                                    this.MainListView.ItemsSource = items;

                                });
                            }
                            else
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    var searchstring = e.NewTextValue.ToString().ToLower();
                                    foreach (var d in items)
                                    {
                                        d.All = d.Location + d.Specification + d.MediaType + d.TrafficMovement + d.City + d.TouchPoint + d.Region + d.MediaCode + d.Illumination + Environment.NewLine;
                                    }
                                    // Lowercasing both All and the query makes the match
                                    // case-insensitive, using the current culture's rules.
                                    var suggestion = items.Where(x => x.All.ToString().ToLower().Contains(searchstring)).ToList();
                                    this.MainListView.ItemsSource = suggestion;

                                });
                            }

                        }
                    }

                    catch (Exception ex)
                    {
                        // Reports the error and redraws the list view, which keeps whatever
                        // ItemsSource it already had.
                        Crashes.TrackError(ex);
                        MainListView.RefreshView();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex);
                    MainListView.RefreshView();
                }
            }

            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }


        }
        /// <summary>
        /// Button-driven search using the same matching on mySearchBar.Text. A null text does
        /// nothing, and ItemsSource is replaced only when at least one item matches, so a search
        /// with no results leaves the previous list on screen.
        /// </summary>
        public void MySearchButton_Pressed(object sender, EventArgs e)
        {
            // The exception is caught and not rethrown, so the line that clears IsBusy is reached
            // on both the success and the error path.
            IsBusy = true;
            try
            {
                MainListView.IsVisible = true;
                string searchTestonline = mySearchBar.Text?.ToLower();
                if (null != searchTestonline)
                {
                    ObservableCollection<MediaModels> items = ViewModel.Medialist;

                    if ((null != items))
                    {
                        foreach (var a in items)
                        {
                            a.All = a.Location + a.Specification + a.MediaType + a.TrafficMovement + a.City + a.TouchPoint + a.Region + a.MediaCode + a.Illumination + Environment.NewLine;
                        }
                        var suggestion = items.Where(x => x.All.ToString().ToLower().Contains(searchTestonline)).ToList();
                        if (suggestion.Any())
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                MainListView.IsVisible = true;
                                this.MainListView.ItemsSource = suggestion;
                            });
                        }

                    }
                }
            }

            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
            IsBusy = false;
        }



        /// <summary>
        /// For each direct child of mainLayout that already has a tooltip, switches the tooltip off
        /// and on and then sets its text and background from the page Title. A title other than the
        /// two checked leaves the tooltip text unchanged.
        /// </summary>
        private void Handle_Tapped(object sender, EventArgs e)
        {

            foreach (var view in mainLayout.Children)
            {

                if (TooltipEffect.GetHasTooltip(view))
                {
                    TooltipEffect.SetHasTooltip(view, false);

                    TooltipEffect.SetHasTooltip(view, true);
                    if (Title == "Booking Media")
                    {
                        TooltipEffect.SetText(view, "Last Booking Date");
                        TooltipEffect.SetBackgroundColor(view, Color.FromHex("#520344"));
                    }
                    if (Title == "Proposal Media")
                    {
                        TooltipEffect.SetText(view, "Last Proposed On");
                        TooltipEffect.SetBackgroundColor(view, Color.FromHex("#520344"));
                    }

                }
            }


        }

        /// <summary>
        /// Applies the same tooltip update as Handle_Tapped, but is triggered by a tap on a list
        /// item.
        /// </summary>
        private void Handle_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            foreach (var view in mainLayout.Children)
            {

                if (TooltipEffect.GetHasTooltip(view))
                {
                    TooltipEffect.SetHasTooltip(view, false);

                    TooltipEffect.SetHasTooltip(view, true);
                    if (Title == "Booking Media")
                    {
                        TooltipEffect.SetText(view, "Last Booking Date");
                        TooltipEffect.SetBackgroundColor(view, Color.FromHex("#520344"));
                    }
                    if (Title == "Proposal Media")
                    {
                        TooltipEffect.SetText(view, "Last Proposed On");
                        TooltipEffect.SetBackgroundColor(view, Color.FromHex("#520344"));
                    }

                }
            }
        }

        /// <summary>
        /// Each time the page appears, the view model reloads all data and then filters it, in that
        /// order, so the filter runs on freshly loaded data.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                ViewModel.Refreshalldata();
                ViewModel.FilterData();

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

        }
        /// <summary>
        /// Reloads the data and rebinds the list to the full Medialist, which drops any filter
        /// applied by a search; the search bar text is not cleared here.
        /// </summary>
        private void PullToRefresh_Refreshing(object sender, EventArgs e)
        {
            pullToRefresh.IsRefreshing = true;
            try
            {
                ViewModel.Refreshalldata();
                MainListView.ItemsSource = ViewModel.Medialist;
                pullToRefresh.IsRefreshing = false;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

        }
    }
}
