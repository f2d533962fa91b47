// Stand-in for Prism.Services.IPageDialogService, PageDialogService, IDeviceService and DeviceService
// (Prism.Forms 7.1). An alert is shown through the page on top (Page.DisplayAlert), so the platform shows it;
// under the headless host the host prints and records it. The settings page runs work on the main thread
// through the IDeviceService.
using System;
using System.Threading.Tasks;
using Prism.Navigation;
using Xamarin.Forms;

namespace Prism.Services
{
    public interface IPageDialogService
    {
        Task DisplayAlertAsync(string title, string message, string cancelButton);
    }

    public class PageDialogService : IPageDialogService
    {
        public virtual Task DisplayAlertAsync(string title, string message, string cancelButton) =>
            CurrentPage().DisplayAlert(title, message, cancelButton);

        /// <summary>The page on top; before the first page is shown, a page of its own, ready to show the alert.</summary>
        static Page CurrentPage() => PageNavigationService.DisplayedPage(Application.Current?.MainPage) ?? new ContentPage { IsPlatformEnabled = true };
    }

    public interface IDeviceService
    {
        void BeginInvokeOnMainThread(Action action);
    }

    public class DeviceService : IDeviceService
    {
        public void BeginInvokeOnMainThread(Action action) => Device.BeginInvokeOnMainThread(action);
    }
}
