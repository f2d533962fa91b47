/*
 * Filters the view model's receipt list by client name for display in MainListView. Typing in the
 * search bar and pressing the search button both snapshot ReceiptPageViewModel.Receiptlist from
 * BindingContext and keep entries whose ClientName contains the lowercased text. The filtered copy
 * is then assigned as the list's ItemsSource on the main thread. Failures in either handler are
 * caught rather than propagated.
 */
using chart.Models;
using chart.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace chart.Views
{
    public partial class ReceiptPage : ContentPage
    {
        public ReceiptPage()
        {
            InitializeComponent();

        }
        //search bar
        public async void SearchBar_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                MainListView.IsVisible = true;
                try
                {
                    // Copies the list so the view model's collection is never filtered in place;
                    // each keystroke starts again from the full list.
                    var onlinequery = new List<DocumentView>(((ReceiptPageViewModel)BindingContext).Receiptlist);

                    // Matching is case-insensitive substring, e.g. text "ANN" matches a client
                    // named "Joanne".
                    List<DocumentView> itemsonline = onlinequery.Where(x => x.ClientName.ToString().ToLower().Contains(e.NewTextValue.ToLower())).ToList();

                    // Empty text matches every name through Contains(""), so clearing the box
                    // restores the full list.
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

                    return;
                }
                catch
                {

                    // On any exception the ItemsSource is left unchanged and the list is only
                    // refreshed.
                    this.MainListView.BeginRefresh();
                    this.MainListView.EndRefresh();
                    return;
                }


            }
            catch
            {

                this.MainListView.BeginRefresh();
                this.MainListView.EndRefresh();

            }
        }



        public async void mySearchButton_Pressed(object sender, EventArgs e)
        {
            IsBusy = true;
            try
            {
                MainListView.IsVisible = true;

                String searchTestonline = mySearchBar.Text.ToLower();
                if (searchTestonline != null)
                {
                    var onlinequery = new List<DocumentView>(((ReceiptPageViewModel)BindingContext).Receiptlist);



                    List<DocumentView> itemsonline = onlinequery
                       .Where(x => x.ClientName.ToString().ToLower().Contains(searchTestonline)).ToList();

                    


                    // A search with no matches keeps the previous results instead of showing an
                    // empty list.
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
            catch
            {

            }
            // Reached even after a swallowed exception, so the busy flag is always cleared.
            IsBusy = false;


        }
    }
}
