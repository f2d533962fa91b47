/*
 * Code-behind that forwards chart selections to the page's view model: each of the four handlers
 * casts BindingContext to SaleProrataPageViewModel and passes the selected data point index to its
 * own view model method.
 */
namespace chart.Views
{
    public partial class SaleProrataPage : global::Xamarin.Forms.ContentPage
    {
        public SaleProrataPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The cast throws InvalidCastException if BindingContext is another type, and a null
        /// BindingContext causes a NullReferenceException on the call.
        /// </summary>
        private void branch_selectionchanged(object sender, global::Syncfusion.SfChart.XForms.ChartSelectionEventArgs e)
        {
            ((global::chart.ViewModels.SaleProrataPageViewModel)
             this.BindingContext).SelectedBranch(e.SelectedDataPointIndex)
;
        }

        private void client_selectionchanged(object sender, global::Syncfusion.SfChart.XForms.ChartSelectionEventArgs e)
        {
            ((global::chart.ViewModels.SaleProrataPageViewModel)
             this.BindingContext).SelectedClient(e.SelectedDataPointIndex)
;
        }

        private void sales_selectionchanged(object sender, global::Syncfusion.SfChart.XForms.ChartSelectionEventArgs e)
        {
            ((global::chart.ViewModels.SaleProrataPageViewModel)
             this.BindingContext).Selectedsales(e.SelectedDataPointIndex)
;
        }

        /// <summary>
        /// Unlike the other three handlers, this one calls the view model's general Selected
        /// method.
        /// </summary>
        private void chart_SelectionChanged(object sender, global::Syncfusion.SfChart.XForms.ChartSelectionEventArgs e)
        {
            ((global::chart.ViewModels.SaleProrataPageViewModel)
             this.BindingContext).Selected(e.SelectedDataPointIndex)
;
        }
    }
}
