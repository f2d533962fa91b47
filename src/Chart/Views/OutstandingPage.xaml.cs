/*
 * Filters a list of outstanding accounts by customer name as the user types or presses search, and
 * opens a tapped account. Both search handlers copy the view model's Accountlist, compare
 * lowercased names with the lowercased query, and set the list view's ItemsSource on the main
 * thread. Tapping a row passes its item to the view model's AccountSelectedCommand. The page
 * relies on its BindingContext being an OutstandingPageViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using chart.Models;
using chart.ViewModels;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;

namespace chart.Views
{
    public partial class OutstandingPage : ContentPage
    {
        public OutstandingPage()
        {
            // Loads the XAML layout, which defines the MainListView and mySearchBar used by the
            // handlers below.
            InitializeComponent();
        }

        // This method was used for the search bar
        public async void SearchBar_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                MainListView.IsVisible = true;
                try
                {
                    var list = new List<Outstandingaccount>(((OutstandingPageViewModel)BindingContext).Accountlist);
                    // An empty query matches every name, since Contains("") is true, so clearing
                    // the box shows the full list again; for example, "ab" keeps "Abbey" but drops
                    // "Bart".
                    var itemsonline = list.Where(x => x.CustomerName.ToString().ToLower().Contains(e.NewTextValue.ToLower())).ToList();
                    if (string.IsNullOrWhiteSpace(e.NewTextValue))
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            MainListView.ItemsSource = itemsonline;
                        });
                        return;
                    }
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        MainListView.ItemsSource = itemsonline;
                    });
                }
                catch
                {
                    // On an error, such as a null query or a null customer name, the list is
                    // refreshed but its ItemsSource stays as it was.
                    MainListView.BeginRefresh();
                    MainListView.EndRefresh();
                }
            }
            catch
            {
                MainListView.BeginRefresh();
                MainListView.EndRefresh(); 
            }
            
        }


        // This method was used for the search button
        public async void mySearchButton_Pressed(object sender, EventArgs e)
        {
            IsBusy = true;
            try
            {
                MainListView.IsVisible = true;

                string searchTestonline = mySearchBar.Text?.ToLower();

                if (searchTestonline != null)
                {
                    var list = new List<Outstandingaccount>(((OutstandingPageViewModel)BindingContext).Accountlist);
                    var itemsonline = list.Where(x => x.CustomerName.ToString().ToLower().Contains(searchTestonline)).ToList();

                    // With no matches the list keeps showing its previous items instead of going
                    // empty.
                    if (itemsonline.Count() > 0)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            MainListView.IsVisible = true;
                            MainListView.ItemsSource = itemsonline;

                        });

                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are reported to App Center, and IsBusy is still cleared below.
                Crashes.TrackError(ex);

            }
            IsBusy = false;

        }


        /// <summary>
        /// opens the tapped account from the outstanding list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnItemTapped(object sender, ItemTappedEventArgs args)
        {
            var vm = (OutstandingPageViewModel)BindingContext;
            // The tapped row's item is cast to Outstandingaccount and passed as the command
            // parameter.
            vm.AccountSelectedCommand.Execute((Outstandingaccount)args.Item);
        }


    }
}
