/*
 * Drives a walkthrough screen whose one command, Skip, moves on to the registration page.
 */
using System;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using chart.Infrastructure;

namespace chart.ViewModels
{
    public class WalkthroughViewViewModel : NavigationViewModelBase
    {
        public WalkthroughViewViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService)
            : base(deviceService, navigationService, pageDialogService)
        {

            SkipCommand = new DelegateCommand(OnSkipCommandExecuted);
        }
        public DelegateCommand SkipCommand { get; set; }

        async void OnSkipCommandExecuted()
        {
            // A relative name, so Prism pushes RegisterPage onto the current stack instead of
            // resetting it.
            await NavigationService.NavigateAsync("RegisterPage");
        }
    }
}
