/*
 * Code-behind for a chart page that passes the index of the data point picked in either of two
 * charts to the matching selection method of the page's view model.
 */
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;

namespace chart.Views
{
	public partial class OccupancyPage : ContentPage
	{
		public OccupancyPage()
		{
            InitializeComponent();
		}

        private void City_SelectionChanged(object sender, ChartSelectionEventArgs e)
        {
            // The BindingContext must already hold an OccupancyPageViewModel; any other type makes
            // this cast throw.
            var obj = (ViewModels.OccupancyPageViewModel) this.BindingContext;

            int index = e.SelectedDataPointIndex;

            obj.SelectedCity(index);
        }

        private void MediaType_SelectionChanged(object sender, ChartSelectionEventArgs e)
        {
            var obj = (ViewModels.OccupancyPageViewModel)this.BindingContext;

            int index = e.SelectedDataPointIndex;

            obj.SelectedMediaType(index);
        }
    }
}
