/*
 * Code-behind for a page with several charts, where each selection handler passes the chart's
 * selected data point index to its own method on the page's CollectionPageViewModel.
 */
using chart.ViewModels;
using FFImageLoading.Forms;
using Prism.Mvvm;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace chart.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CollectionPage : ContentPage
    {


        public CollectionPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each handler needs BindingContext to be a CollectionPageViewModel; with any other
        /// context the as cast yields null and the call throws a NullReferenceException.
        /// </summary>
        private void branch_selectionchanged(object sender, ChartSelectionEventArgs e)
        {
            (BindingContext as CollectionPageViewModel).SelectedBranch(e.SelectedDataPointIndex);

        }
        private void client_selectionchanged(object sender, ChartSelectionEventArgs e)
        {
            (BindingContext as CollectionPageViewModel).SelectedClient(e.SelectedDataPointIndex);

        }
        private void sales_selectionchanged(object sender, ChartSelectionEventArgs e)
        {
            (BindingContext as CollectionPageViewModel).Selectedsales(e.SelectedDataPointIndex);

        }
        /// <summary>
        /// Same forwarding, but to the view model's Selected method.
        /// </summary>
        private void chart_SelectionChanged(object sender, ChartSelectionEventArgs e)
        {
            (BindingContext as CollectionPageViewModel).Selected(e.SelectedDataPointIndex);

        }

    }
}
