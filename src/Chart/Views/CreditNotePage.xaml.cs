/*
 * Relays data-point selections from the page's charts to its view model. Each handler casts
 * BindingContext to CreditNotePageViewModel and passes the selected index to a separate view-model
 * method, so that view model must already be the binding context before any selection happens.
 */
using System;
using chart.ViewModels;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace chart.Views
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class CreditNotePage : ContentPage
    {

		public CreditNotePage()
        {
			// Loads the XAML-defined layout; this must run before the page is used.
			InitializeComponent();
		}

        private void branch_selectionchanged(object sender, ChartSelectionEventArgs e)
        {
			((CreditNotePageViewModel)BindingContext).SelectedBranch(e.SelectedDataPointIndex);
		}

		private void client_selectionchanged(object sender, ChartSelectionEventArgs e)
        {
			((CreditNotePageViewModel)BindingContext).SelectedClient(e.SelectedDataPointIndex);
		}

        private void sales_selectionchanged(object sender, ChartSelectionEventArgs e)
        {
            ((CreditNotePageViewModel)BindingContext).Selectedsales(e.SelectedDataPointIndex);
        }

        /// <summary>
        /// The index is passed on unchecked, whatever value the chart reports.
        /// </summary>
        void chart_SelectionChanged(System.Object sender, Syncfusion.SfChart.XForms.ChartSelectionEventArgs e)
        {
            ((CreditNotePageViewModel)BindingContext).Selected(e.SelectedDataPointIndex);
        }
    }
}
