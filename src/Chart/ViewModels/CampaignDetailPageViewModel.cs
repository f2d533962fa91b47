/*
 * Declares a view model with no members beyond a constructor that passes the device, navigation
 * and dialog services on to NavigationViewModelBase.
 */
using chart.Infrastructure;
using chart.Models;
using chart.Services;
using chart.Views;
using Microsoft.AppCenter.Crashes;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace chart.ViewModels
{
    public class CampaignDetailPageViewModel : NavigationViewModelBase
    {


        public CampaignDetailPageViewModel(IDeviceService deviceService,
                                        INavigationService navigationService,
                                        IPageDialogService pageDialogService) : base(deviceService, navigationService, pageDialogService)
        {
        
        }

    }

    }
