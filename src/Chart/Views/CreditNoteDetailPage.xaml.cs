/*
 * Creates a Xamarin.Forms page whose content comes wholly from its XAML.
 */
using chart.Help;
using Xamarin.Forms;

namespace chart.Views
{
    public partial class CreditNoteDetailPage : ContentPage
	{
		public CreditNoteDetailPage()
		{
			// Loads the XAML; named controls exist only after this call.
			InitializeComponent();
		}
	}
}
