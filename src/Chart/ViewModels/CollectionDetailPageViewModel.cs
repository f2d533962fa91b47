/*
 * View model for the collection detail page. It adds no state or commands and only passes the
 * device, navigation and dialog services to its base constructor.
 */
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using chart.Infrastructure;

namespace chart.ViewModels
{
    public class CollectionDetailPageViewModel : NavigationViewModelBase
    {
        public CollectionDetailPageViewModel( IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService)
           : base(deviceService, navigationService, pageDialogService)
        {
           
        }
    }
}
