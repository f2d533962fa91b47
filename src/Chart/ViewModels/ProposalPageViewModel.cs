/*
 * A view model with no members of its own; it only passes the device, navigation and dialog
 * services to NavigationViewModelBase.
 */
using chart.Infrastructure;
using chart.Models;
using chart.Services;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;

namespace chart.ViewModels
{
    public class ProposalPageViewModel : NavigationViewModelBase
    {
        public ProposalPageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService) : base(deviceService, navigationService, pageDialogService)
        {


        }
    }
}
