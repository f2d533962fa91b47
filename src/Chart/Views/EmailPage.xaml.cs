using Prism.Navigation;
using chart.Help;
using chart.Models;
using chart.ViewModels;
using System;
using Syncfusion.ListView.XForms;
using System.Linq;
using Xamarin.Forms;
using System.Collections.Generic;

using System.Collections.ObjectModel;

namespace chart.Views
{
    public partial class EmailPage : ContentPage
    {
        public EmailPage()
        {
            InitializeComponent();
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // OnDisappearing also runs when another page is pushed on top, so this full collection
            // runs then too, not only when the page is left.
            GC.Collect();// temporary garbage is collected as soon as the page is exited.
        }
        /// <summary>
        /// Toggled fires on any change to IsToggled, including ones made through the Selected
        /// binding, so this can run without a user tap.
        /// </summary>
        private void Switcher_Toggled(object sender, ToggledEventArgs e)
        {
            try
            {
                ((EmailPageViewModel)BindingContext).Getrecievers();// when the switch is toggled the function gets called 

            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }
        public void SearchBar_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                try
                {
                    // This only shows the list if the surrounding StackLayout, bound to
                    // Listvisible, is also visible.
                    MainListView.IsVisible = true;//if the search is carries out then the list view is made to show.
                    try
                    {
                        ObservableCollection<SelectableData<Email>> ContactList = ((EmailPageViewModel)BindingContext).Contact;

                        // The filter works on a copy; once ItemsSource is set here, the list shows
                        // that copy rather than Contact itself.
                        var objCollectionLst = new List<SelectableData<Email>>(ContactList);

                        // Empty or whitespace-only text shows every contact again.
                        if (string.IsNullOrWhiteSpace(e.NewTextValue))
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                MainListView.ItemsSource = objCollectionLst;
                            });
                        else
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // Both sides are lowercased, so matching ignores case. Name and
                                // email must be non-null for every contact.
                                string searchstring = ((e.NewTextValue.ToString()).ToLower()).ToString();
                                var objCollecitons = objCollectionLst.Where(x =>
                    x.Data.Name.ToString().ToLower().Contains(searchstring) || x.Data.email.ToString().ToLower().Contains(searchstring)).ToList();

                                MainListView.ItemsSource = objCollecitons;
                            });
                    }
                    catch (Exception ex)
                    {
                        Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                    }




                }
                catch (Exception ex)
                {
                    Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                }

            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }
        public void MySearchButton_Pressed(object sender, EventArgs e)
        {
            // This is the page's own IsBusy, not the view model's IsBusy that the loading image
            // binds to.
            IsBusy = true;
            try
            {
                MainListView.IsVisible = true;
                string searchTestonline = mySearchBar.Text?.ToLower();//the text is fetched from the entry and made lowercase
                if (searchTestonline != null)
                {
                    List<SelectableData<Email>> contactList = new List<SelectableData<Email>>(((EmailPageViewModel)BindingContext).Contact);//gets all the contact from the view model and adds it to a list.
                    var itemsonline = contactList.Where(x =>
                  x.Data.Name.ToString().ToLower().Contains(searchTestonline) || x.Data.email.ToString().ToLower().Contains(searchTestonline)).ToList();//the search text is compared again with the list items name and the email and items matching will be returned the search is carriedout here
                    // When nothing matches, the list keeps whatever it showed before.
                    if (itemsonline.Count() > 0)
                    {//id the count of the items returned is greater than zero then
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            MainListView.IsVisible = true;//sets the list visible
                            MainListView.ItemsSource = itemsonline; //the matched items are added to the list
                        });
                    }

                }

            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }

            IsBusy = false;
        }
        private void OnPickerSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int selectedIndex = ((Picker)sender).SelectedIndex;//when the templet is selected the templet is fetched and the function in the view model is called

                // SelectedIndex is -1 when nothing is selected, so no template is applied then.
                if (selectedIndex != -1)
                {
                    ((EmailPageViewModel)BindingContext).Selectedtemple(selectedIndex);//the view model function is called to fil the entries with the data in the template
                }
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }
    }
}
