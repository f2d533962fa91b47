/*
 * Code-behind for a page of Syncfusion charts; each selection handler passes the chart's selected
 * data point index to its own matching method on the view model in BindingContext.
 */
using Prism.Events;
using Prism.Navigation;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;

namespace chart.Views
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Yields null, not an exception, when BindingContext is not a MainPageViewModel.
        /// </summary>
        protected MainPageViewModel ViewModel => BindingContext as MainPageViewModel;
      
        public MainPage()
        {
            
            InitializeComponent();
        }
        /// <summary>
        /// Each handler casts BindingContext directly, so it must already be a MainPageViewModel
        /// when a selection fires.
        /// </summary>
        private void branch_selectionchanged(object sender, ChartSelectionEventArgs e)
        {
            ((MainPageViewModel)BindingContext).SelectedBranch(e.SelectedDataPointIndex);
        }

        private void client_selectionchanged(object sender, ChartSelectionEventArgs e)
        {
            ((MainPageViewModel)BindingContext).SelectedClient(e.SelectedDataPointIndex);
        }

        private void sales_selectionchanged(object sender, ChartSelectionEventArgs e)
        {
            ((MainPageViewModel)BindingContext).Selectedsales(e.SelectedDataPointIndex);
        }
        private void chart_SelectionChanged(object sender, ChartSelectionEventArgs e)
        {

            ((MainPageViewModel)BindingContext).Selected(e.SelectedDataPointIndex);
        }
    }
}
