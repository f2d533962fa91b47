/*
 * Loads the dashboard summary for the date range and day windows stored in Settings, and exposes
 * it as LandingModelValue for binding. On navigation, LoadDataAsync asks the Akavache local cache
 * for an entry keyed by those settings, using LoadRemoteDataAsync as the fetch step that calls the
 * Landing endpoint when connected. The reset command runs the remote load directly, without going
 * through the cache. IsBusy is raised and cleared around each load, and errors are reported to App
 * Center crash tracking. Three tap commands navigate to other pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using Akavache;
using chart.Help;
using chart.Infrastructure;
using chart.Models;
using chart.Services;
using Microsoft.AppCenter.Crashes;
using Plugin.Connectivity;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Syncfusion.Data.Extensions;
using Xamarin.Forms;

namespace chart.ViewModels
{
    public class LandingPageViewModel : NavigationViewModelBase
    {
        /// <summary>
        /// Replaced with a new client on each remote load.
        /// </summary>
        private GenericRestClient<LandingModel> _genericRestClient;

        /// <summary>
        /// Backing field, set only through the property so that SetProperty raises the change
        /// notification.
        /// </summary>
        private LandingModel _LandingModelValue;

        public LandingPageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService)
            : base(deviceService, navigationService, pageDialogService)
        {
            LandingModelValue = new LandingModel();

            CampaignvalueTapCommand = new DelegateCommand(OnCampaignvalueTapCommandTapped);
            PaymentsvalueTapCommand = new DelegateCommand(OnPaymentsvalueTapCommandTapped);
            OccupancyvalueTapCommand = new DelegateCommand(OnOccupancyvalueTapCommandTapCommandTapped);
            ResetCommand = new DelegateCommand(OnResetCommandExecuted);

            // With SYear 2023 and EYear 2023 the title is "DASHBOARD 2023"; with 2023 and 2024 it
            // is "DASHBOARD 2023-2024".
            if (Settings.SYear == Settings.EYear)
                Pagetittle = "DASHBOARD " + Settings.SYear;
            else
                Pagetittle = "DASHBOARD " + Settings.SYear + "-" + Settings.EYear;
        }

        /// <summary>
        /// Errors rethrown by LoadRemoteDataAsync end here, so a failed reset keeps the figures
        /// already shown.
        /// </summary>
        private async void OnResetCommandExecuted()
        {
            try
            {
                await LoadRemoteDataAsync();
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// As an async void override, this catch is the only handler for errors that escape the
        /// initial load.
        /// </summary>
        public override async void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);

            try
            {
                IsBusy = true;
                await LoadDataAsync();
                IsBusy = false;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        public async Task LoadDataAsync()
        {
            IsBusy = true;

            try
            {
                 // The key contains every setting that shapes the request, so each combination is
                 // cached separately; for example 01, 2023, 03, 2023, 7 and 14 give
                 // "LandingModel_01_2023_03_2023_7_14". The cached value is delivered first, and
                 // the fetch runs only when the entry is older than three minutes, so the
                 // subscriber can run twice: once with cached data and once with fresh data.
                 BlobCache.LocalMachine.GetAndFetchLatest(
                    "LandingModel_" + Settings.Smonth + "_" + Settings.SYear + "_" + Settings.Emonth + "_" + Settings.EYear + "_" + Settings.Bookingdays + "_" + Settings.Proposaldays,
                    LoadRemoteDataAsync,
                    offset => DateTimeOffset.Now - offset > new TimeSpan(0, 3, 0))
                   .Subscribe(async latest =>
                   {
                       // A null result falls back to a direct remote load.
                       if (latest != null)
                       {
                           // The last item of the list is shown, the same choice
                           // LoadRemoteDataAsync makes.
                           LandingModelValue = latest.LastOrDefault();
                           IsBusy = false;
                       }
                       else
                       {
                           try
                           {
                               await LoadRemoteDataAsync();
                           }
                           catch (Exception error)
                           {
                               Crashes.TrackError(error);
                           }
                           IsBusy = false;
                       }
                   }, error =>
                   {
                       Crashes.TrackError(error);
                       IsBusy = false;
                   });
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                await LoadRemoteDataAsync();
                IsBusy = false;

            }

            // Reached once the subscription is set up, which can be before cached or fetched data
            // arrives; the subscriber clears IsBusy again when it runs.
            IsBusy = false;
        }



        public async Task<List<LandingModel>> LoadRemoteDataAsync()
        {
            IsBusy = true;
            var lander = new List<LandingModel>();

            try
            {
                // When offline, the alert is shown and an exception is thrown, so the figures and
                // the cached list keep their current values.
                if (CrossConnectivity.Current.IsConnected)
                {
                    // The start is the first day of Smonth, and the end is built with day 31
                    // whatever Emonth is, e.g. "01-01-2023" to "31-03-2023".
                    var s = "01-" + Settings.Smonth + "-" + Settings.SYear;
                    var e = "31-" + Settings.Emonth + "-" + Settings.EYear;
                    // Gives a relative path such as "api/Landing/01-01-2023/31-03-2023/7/14",
                    // which GenericRestClient requests.
                    var landingUrl = "api/Landing/" + s + "/" + e + "/" + Settings.Bookingdays + "/" + Settings.Proposaldays;
                    _genericRestClient = new GenericRestClient<LandingModel>();
                    lander = await _genericRestClient.GetAsync(landingUrl);
                }
                else
                {
                    await PageDialogService.DisplayAlertAsync("Oh no!",
                        "No Internet found. Check your Connection or try again ",
                        "DISMISS");
                    throw new InvalidOperationException("No Internet connection.");
                }

                // An empty response sets LandingModelValue to null.
                LandingModelValue = lander.LastOrDefault();

                IsBusy = false;
                return lander;
            }
            catch (Exception ex)
            {
                // Errors are logged and passed on to the caller.
                Crashes.TrackError(ex);
                IsBusy = false;
                throw;
            }
        }

        /// <summary>
        /// Occupancy and payments taps both navigate to the "Pages" route.
        /// </summary>
        private void OnOccupancyvalueTapCommandTapCommandTapped()
        {
            try
            {
                NavigationService.NavigateAsync("Pages");
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        private void OnPaymentsvalueTapCommandTapped()
        {
            try
            {
                NavigationService.NavigateAsync("Pages");
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        private void OnCampaignvalueTapCommandTapped()
        {
            try
            {
                NavigationService.NavigateAsync("CampaignPage");
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Assigned by both the cache subscriber and LoadRemoteDataAsync, so the value from
        /// whichever runs last is the one displayed.
        /// </summary>
        public LandingModel LandingModelValue
        {
            get { return _LandingModelValue; }
            set { SetProperty(ref _LandingModelValue, value); }
        }

        public DelegateCommand CampaignvalueTapCommand { get; set; }
        public DelegateCommand PaymentsvalueTapCommand { get; set; }
        public DelegateCommand OccupancyvalueTapCommand { get; set; }
    }
}
