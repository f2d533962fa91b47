/*
 * Page code-behind that relays chart selection events to its view model: each handler casts
 * BindingContext to CampaignPageViewModel and passes the selected data point's index to a matching
 * method.
 */
using Syncfusion.SfChart.XForms;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace chart.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CampaignPage : ContentPage
    {
        public CampaignPage()
        {
            // Builds the page's XAML-declared content.
            InitializeComponent();
        }
        /// <summary>
        /// The cast throws if BindingContext is not a CampaignPageViewModel, so one must be set
        /// before any selection occurs.
        /// </summary>
        void branch_selectionchanged(object sender, ChartSelectionEventArgs e)
        {
            ((ViewModels.CampaignPageViewModel)BindingContext).SelectedBranch(e.SelectedDataPointIndex);
        }
        void client_selectionchanged(object sender, ChartSelectionEventArgs e)
        {
            ((ViewModels.CampaignPageViewModel)BindingContext).SelectedClient(e.SelectedDataPointIndex);
        }
        void sales_selectionchanged(object sender, ChartSelectionEventArgs e)
        {
            ((ViewModels.CampaignPageViewModel)BindingContext).Selectedsales(e.SelectedDataPointIndex);
        }
        void chart_SelectionChanged(object sender, ChartSelectionEventArgs e)
        {
            ((ViewModels.CampaignPageViewModel)BindingContext).Selected(e.SelectedDataPointIndex);
        }

    }
}
