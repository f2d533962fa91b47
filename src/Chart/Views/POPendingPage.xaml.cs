/*
 * Forwards the index of a selected chart data point from four selection handlers to matching
 * methods on the page's POPendingPageViewModel, which must already be the BindingContext when a
 * selection happens.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace chart.Views {
    public partial class POPendingPage : ContentPage {
        public POPendingPage() {
            // Builds the controls declared in the page's XAML.
            InitializeComponent ();
        }

        /// <summary>
        /// The direct cast throws if BindingContext holds another type, and a null BindingContext
        /// fails too; the three handlers below share this rule.
        /// </summary>
        void branch_selectionchanged(object sender, Syncfusion.SfChart.XForms.ChartSelectionEventArgs e) {
            ((ViewModels.POPendingPageViewModel)this.BindingContext).SelectedBranch(e.SelectedDataPointIndex);
        }

        void client_selectionchanged(object sender, Syncfusion.SfChart.XForms.ChartSelectionEventArgs e) {
            ((ViewModels.POPendingPageViewModel)this.BindingContext).SelectedClient(e.SelectedDataPointIndex);
        }

        void sales_selectionchanged(object sender, Syncfusion.SfChart.XForms.ChartSelectionEventArgs e) {
            ((ViewModels.POPendingPageViewModel)this.BindingContext).Selectedsales(e.SelectedDataPointIndex);
        }

        void chart_SelectionChanged(object sender, Syncfusion.SfChart.XForms.ChartSelectionEventArgs e) {
            ((ViewModels.POPendingPageViewModel)this.BindingContext).Selected(e.SelectedDataPointIndex);
        }
    }
}
