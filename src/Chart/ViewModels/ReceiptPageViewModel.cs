/*
 * Shows the receipt list for the Settings date range. The list is served first from Akavache's
 * local cache and refreshed from the api/receipt endpoint when the cached copy is stale.
 * LoadDataAsync runs on navigation and subscribes to a cached-then-fetched sequence keyed by all
 * four range settings. The pull-to-refresh command instead calls LoadRemoteDataAsync directly when
 * a connection is present. Both paths end by replacing Receiptlist with a new collection, so the
 * view rebinds to the whole list.
 */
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
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace chart.ViewModels
{
    public class ReceiptPageViewModel : NavigationViewModelBase
    {
        /// <summary>
        /// This client is replaced with a new instance on every remote load, so the one created in
        /// the constructor is never used for a request.
        /// </summary>
        GenericRestClient<DocumentView> _genericRestClient;
        bool _isRefreshing;
        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set { SetProperty(ref _isRefreshing, value); }
        }
        public DelegateCommand RefreshCommand { get; private set; }

        ObservableCollection<DocumentView> _Receiptlist;
        public ObservableCollection<DocumentView> Receiptlist
        {
            get { return _Receiptlist; }
            set { SetProperty(ref _Receiptlist, value); }
        }
        public ReceiptPageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService) : base(deviceService, navigationService, pageDialogService)
        {
            _genericRestClient = new GenericRestClient<DocumentView>();
            RefreshCommand = new DelegateCommand(Refresh);
        }
        /// <summary>
        /// Pull-to-refresh handler. When offline it only toggles IsRefreshing. Failures from
        /// LoadRemoteDataAsync are logged here, and IsRefreshing is still reset afterwards.
        /// </summary>
        private async void Refresh()
        {
            IsRefreshing = true;
            try
            {

                if (CrossConnectivity.Current.IsConnected)
                {
                    
                    await LoadRemoteDataAsync();
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

            IsRefreshing = false;
        }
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


                // GetAndFetchLatest emits the cached list if one exists. When the predicate
                // reports the entry stale, it also calls LoadRemoteDataAsync, caches the result
                // and emits it, so the subscriber can run twice. Subscribe is not awaited, so
                // IsBusy below is cleared before any value arrives.
                BlobCache.LocalMachine.GetAndFetchLatest(
                      "Receipts_" + Settings.Smonth + "_" + Settings.SYear + "_" + Settings.Emonth + "_" + Settings.EYear,
                        LoadRemoteDataAsync,
                        offset =>
                        {
                            // An entry counts as stale once it is more than 30 seconds old. For
                            // example, a list cached 45 seconds ago triggers a fetch, but one
                            // cached 10 seconds ago does not.
                            var elapsed = DateTimeOffset.Now - offset;
                            return elapsed.TotalSeconds > 30;
                        })
                       .Subscribe(async latest =>
                       {

                           // A null emission falls back to a direct remote load.
                           // LoadRemoteDataAsync assigns Receiptlist itself, so the list is
                           // updated on either branch.
                           if (latest != null)
                           {
                               Receiptlist = new ObservableCollection<DocumentView>(latest);
                           }
                           else
                           {
                               await LoadRemoteDataAsync();
                           }
                       }, ex => Crashes.TrackError(ex));

            }
            catch (Exception ex)
            {
                // If setting up the subscription throws, the error is logged and the list is
                // loaded directly from the server. Any error from that load propagates to the
                // caller.
                Crashes.TrackError(ex);
                await LoadRemoteDataAsync();
            }


            IsBusy = false;
        }
        /// <summary>
        /// Returns the fetched list, or an empty list when offline, and also assigns it to
        /// Receiptlist. Errors are logged and rethrown so that Refresh and the cache pipeline see
        /// the failure.
        /// </summary>
        private async Task<List<DocumentView>> LoadRemoteDataAsync()
        {
            IsBusy = true;
            List<DocumentView> result = new List<DocumentView>();
            try
            {

                if (CrossConnectivity.Current.IsConnected)
                {
                    // The range is bounded by the literal days 01 and 31, with the month and year
                    // taken from Settings as stored.
                    var StartDate = "01-"+ Settings.Smonth +"-" +Settings.SYear;
                    var EndDate = "31-" + Settings.Emonth + "-" + Settings.EYear;
                    var SearchKey = "api/receipt/"+StartDate + "/"+ EndDate;
                    _genericRestClient = new GenericRestClient<DocumentView>();
                    result = await _genericRestClient.GetAsync(SearchKey);

                    Receiptlist = new ObservableCollection<DocumentView> (result);

                    IsBusy = false;
                    return result;

                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                IsBusy = false;
                throw;
            }
            IsBusy = false;

            return result;
        }
    }
}
