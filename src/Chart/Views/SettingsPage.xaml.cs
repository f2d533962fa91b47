/*
 * Code-behind for a settings page that copies picker selections into its SettingsPageViewModel
 * binding context. Confirming a financial item clears the month entry and selected month, then
 * reloads data; confirming a month only sets the month. Each handler falls back to the first list
 * entry when nothing is selected and reports exceptions to App Center instead of throwing.
 */
using Prism.Mvvm;
using Syncfusion.SfPicker.XForms;
using System;
using Xamarin.Forms;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms.Xaml;

namespace chart.Views
{
    public partial class SettingsPage : ContentPage
    {
        public SettingsPage()
        {
            InitializeComponent();
        }

        void Financial_OkButtonClickedAsync(System.Object sender, Syncfusion.SfPicker.XForms.SelectionChangedEventArgs e)
        {
            // If BindingContext is not a SettingsPageViewModel, or the fallback list is empty, the
            // exception is recorded and no value is set.
            try
            {
                if (Financial.SelectedItem != null)
                {
                   ((ViewModels.SettingsPageViewModel)BindingContext).SelectedFinancialitem = Financial.SelectedItem.ToString();
                }
                else
                {
                   ((ViewModels.SettingsPageViewModel)BindingContext).SelectedFinancialitem = ((ViewModels.SettingsPageViewModel)BindingContext).FinancialList[0];
                }

                // The month entry and month selection are cleared before reloading, so a month
                // picked earlier does not carry over to the new financial item.
                Monthentry.Text = null;
                ((ViewModels.SettingsPageViewModel)BindingContext).SelectedMonthitem = null;
                ((ViewModels.SettingsPageViewModel)BindingContext).LoadDataAsync();
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        void Month_OkButtonClickedAsync(System.Object sender, Syncfusion.SfPicker.XForms.SelectionChangedEventArgs e)
        {
            try
            {
                if (Month.SelectedItem != null)
                {
                   ((ViewModels.SettingsPageViewModel)BindingContext).SelectedMonthitem = Month.SelectedItem.ToString();
                }
                else
                {
                   ((ViewModels.SettingsPageViewModel)BindingContext).SelectedMonthitem = ((ViewModels.SettingsPageViewModel)BindingContext).MonthList[0];
                }
            }
            catch(Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
        
    }
}
