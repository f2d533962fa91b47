/*
 * Declares a view model with no members of its own beyond a constructor, which hands the device,
 * navigation and dialog services to NavigationViewModelBase.
 */
using Prism.Commands;
using Prism.Navigation;
using Prism.AppModel;
using Prism.Services;
using chart.Services;
using chart.Infrastructure;
using chart.Models;
namespace chart.ViewModels
{
    public class POPendingDetailPageViewModel : NavigationViewModelBase
    {
    #region Constructor Methods   
    public POPendingDetailPageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService) : base(deviceService, navigationService, pageDialogService)
    {
    }
    #endregion//Constructor Methods  



}
}
