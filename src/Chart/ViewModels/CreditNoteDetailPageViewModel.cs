/*
 * View model for the credit note detail page. It only forwards the device, navigation and dialog
 * services to its base class and adds no state or commands.
 */
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using chart.Infrastructure;


namespace chart.ViewModels
{
    public class CreditNoteDetailPageViewModel : NavigationViewModelBase
    {
        public CreditNoteDetailPageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService)
           : base(deviceService, navigationService, pageDialogService)
        {

        }
    }
}
