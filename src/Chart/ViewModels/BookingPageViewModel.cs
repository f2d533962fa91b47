/*
 * Backs a paged list of booked or proposed media. Navigation picks the endpoint and title, the
 * first page comes through Akavache's local cache keyed by that endpoint, and later pages are
 * fetched straight from the REST client and appended. The field i counts pages loaded at 30 items
 * each, so LoadMoreItems, Refresh and Refreshalldata must keep it in step with Medialist. When the
 * shared App.FilterParameter holds four or more entries, loading and refreshing go to FilterData
 * instead of paging. Errors in each step are reported to App Center Crashes and swallowed.
 */
using Akavache;
using chart.Help;
using chart.Infrastructure;
using chart.Models;
using chart.Services;
using Microsoft.AppCenter.Crashes;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Prism.Commands;

namespace chart.ViewModels
{
    public class BookingPageViewModel : NavigationViewModelBase
    {

        IAuthenticationService _authenticationService { get; }
        private ObservableCollection<MediaModels> _medialist;
        public ObservableCollection<MediaModels> Medialist
        {
            get { return _medialist; }
            set { SetProperty(ref _medialist, value); }
        }
        public GenericRestClient<MediaModels> _genericContact { get; set; }

        /// <summary>
        /// Endpoint path segment set in OnNavigatingTo. It is used both in request URLs and as the
        /// cache key, so it must be set before any load.
        /// </summary>
        public string urlpage { get; set; }
        /// <summary>
        /// Number of 30-item pages counted as loaded; 0 means nothing has been loaded yet.
        /// </summary>
        int i = 0;
        public Command filterListCommand { get; set; }

        public BookingPageViewModel(IDeviceService deviceService,
                               INavigationService navigationService,
                               IPageDialogService pageDialogService
                              ) : base(deviceService, navigationService, pageDialogService)
        {
            IsBusy = true;

            _genericRestClient = new GenericRestClient<MediaModels>();

            filterListCommand = new Command(FilterlistPage);
            IsBusy = false;


            LoadMoreItemsCommand = new Command<object>(LoadMoreItems);

        }

        public Command<object> LoadMoreItemsCommand { get; set; }

        /// <summary>
        /// The first call loads page 1 through LoadDataAsync. Later calls fetch the next page only
        /// when the list holds exactly i*30 items, meaning the last page came back full. Example:
        /// page 1 gave 30 items, so 30 == 1*30, i becomes 2 and page 2 is requested. If page 2
        /// yields 12, the count of 42 differs from 60, and no more pages are fetched.
        /// </summary>
        private async void LoadMoreItems(object obj)
        {


            IsBusy = true;
            try
            {

                if (App.FilterParameter != null && App.FilterParameter.Count >= 4)
                {
                    FilterData();
                }
                else
                {
                    if (i == 0)
                    {

                        i = 1;
                        await LoadDataAsync();
                    }
                    else
                    {

                        if (Medialist.Count == i * 30)
                        {
                            i = i + 1;
                            loadrecs(i);
                        }

                    }

                }

            }
            catch (System.Exception ex)
            {
                Crashes.TrackError(ex);
            }
            IsBusy = false;
        }

        /// <summary>
        /// Appends one page to the existing Medialist. The parameter i shadows the field, and for i
        /// = 2 the URL becomes api/{urlpage}/?pageNumber=2&amp;pageSize=30. A null response adds
        /// nothing.
        /// </summary>
        private async void loadrecs(int i)
        {
            try
            {


                string urllocation = "api/" + urlpage + "/?" + "pageNumber=" + i + "&pageSize=30";
                _genericRestClient = new GenericRestClient<MediaModels>();
                var xyz1 = await _genericRestClient.GetAsync(urllocation);

                if (xyz1 != null)
                {
                    foreach (var item in xyz1)
                    {
                        Medialist.Add(item);
                    }

                }
            }
            catch (System.Exception ex)
            {
                Crashes.TrackError(ex);
            }

        }
        /// <summary>
        /// Subscribes to the cache rather than awaiting it, so the method returns before data
        /// arrives. The callback may run twice: once for a cached copy and once for the fresh
        /// fetch.
        /// </summary>
        public async Task LoadDataAsync()
        {

            IsBusy = true;
            try
            {

                // The cache entry under urlpage is refetched through Loadrecs when it is older
                // than 3 seconds. For example, an entry stored 5 seconds ago gives an elapsed time
                // of 5 > 3, so a network fetch follows.
                var d = BlobCache.LocalMachine.GetAndFetchLatest(urlpage,
               async () => await Loadrecs(),
               offset =>
               {


                   TimeSpan elapsed = DateTimeOffset.Now - offset;

                   return elapsed.TotalSeconds > 3;
               }).Subscribe(latest =>
               {

                   // An empty result, including the empty list Loadrecs returns on failure, leaves
                   // the current list alone. Nothing is applied while Medialist is still null.
                   if (latest.Count != 0)
                   {
                       if (Medialist != null)
                       {
                           // The bound collection is swapped and filled here, so the work runs on
                           // the UI thread. FilterData then runs over the new data.
                           Device.BeginInvokeOnMainThread(async () => {
                               Medialist = new ObservableCollection<MediaModels>();
                               foreach (var dataRow in latest)
                               {
                                   Medialist.Add(dataRow);
                               }
                               IsBusy = true;
                               try
                               {
                                   FilterData();
                               }
                               catch (Exception ex) { Crashes.TrackError(ex); }
                               IsBusy = false;
                           });

                       }
                   }


               });


            }
            catch (Exception e)
            {

                Crashes.TrackError(e);

            }
            IsBusy = false;
        }

        /// <summary>
        /// Fetches page 1 only, to feed the cache. The list starts empty, so a request that throws
        /// still yields an empty list rather than null.
        /// </summary>
        private async Task<List<MediaModels>> Loadrecs()
        {
            IsBusy = true;
            List<MediaModels> abc = new List<MediaModels>();
            try
            {
                string urllocation = "api/" + urlpage + "/?" + "pageNumber=" + 1 + "&pageSize=30";
                _genericRestClient = new GenericRestClient<MediaModels>();
                abc = await _genericRestClient.GetAsync(urllocation);


            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
            IsBusy = false;
            return abc;
        }

        /// <summary>
        /// Resets paging so the next LoadMoreItems starts again from page 1 through the cache.
        /// </summary>
        public async void Refreshalldata()
        {
            IsBusy = true;
            i = 0;
            Medialist = new ObservableCollection<MediaModels>();
            IsBusy = false;
        }

        /// <summary>
        /// Reloads from page 1 by clearing the list before LoadDataAsync. The new non-null
        /// collection is what lets the cache callback apply its result.
        /// </summary>
        public async void Refresh()
        {
            IsBusy = true;
            try
            {
                if (App.FilterParameter != null && App.FilterParameter.Count >= 4)
                {
                    FilterData();
                }
                else
                {
                    // i is set to 1 because LoadDataAsync supplies page 1.
                    i = 1;
                    Medialist = new ObservableCollection<MediaModels>();
                    await LoadDataAsync();
                }


            }
            catch (System.Exception ex)
            {
                Crashes.TrackError(ex);
            }
            IsBusy = false;

        }




        private async void FilterlistPage(object obj)
        {
            IsBusy = true;

            IsBusy = false;
        }

        private DelegateCommand<MediaModels> _MediaSelectedCommand;
        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public DelegateCommand<MediaModels> MediaSelectedCommand =>
            _MediaSelectedCommand ?? (_MediaSelectedCommand = new DelegateCommand<MediaModels>(MediaSelected));

        /// <summary>
        /// Opens ActivityDetail with the selected item under the key Media.
        /// </summary>
        private async void MediaSelected(MediaModels obj)
        {
            IsBusy = true;
            try
            {
                NavigationParameters navigationParams = new NavigationParameters();
                navigationParams.Add("Media", obj);

                await NavigationService.NavigateAsync("ActivityDetail", navigationParams, useModalNavigation: false, animated: true);
            }
            catch (System.Exception ex)
            {
                Crashes.TrackError(ex);
            }
            IsBusy = false;
        }
        /// <summary>
        /// Any non-null parameters replace App.FilterParameter, so filter selections passed here
        /// (four or more entries) switch loading to FilterData. The message value picks the title
        /// and endpoint and appends the configured day count. Other values leave urlpage unchanged.
        /// </summary>
        public override async void OnNavigatingTo(INavigationParameters parameters)
        {
            IsBusy = true;

            try
            {
                if(parameters!=null)
                {
                    App.FilterParameter = parameters;
                }
                if (parameters.ContainsKey("message"))
                {
                    string urlnm = (string)parameters["message"];

                 
                        if (urlnm == "BookingPage")
                        {
                            Title = "Booking Media";
                            urlpage = "BookedMediaPageWise/" + Help.Settings.Bookingdays;
                        }
                        if (urlnm == "ProposalPage")
                        {
                            Title = "Proposal Media";
                            urlpage = "ProposedMediaPageWise/" + Help.Settings.Proposaldays;
                        }
              
                  
                }
            }
            catch (System.Exception ex)
            {
                Crashes.TrackError(ex);
            }
            IsBusy = false;
        }


        /// <summary>
        /// Builds a Filtermedia from the shared filter parameters. Each key is optional, and for
        /// each list that is present only entries marked Selected contribute: by ID for cities and
        /// media types, and by Name for illumination and specification.
        /// </summary>
        public async void FilterData()
        {
            IsBusy = true;
            try
            {
                if (App.FilterParameter != null && App.FilterParameter.Count >= 4)
                {


                    Filtermedia fm = new Filtermedia();
                    if (App.FilterParameter.ContainsKey("CityList"))
                    {
                        // A null collection under this key leaves the matching Filtermedia list
                        // null.
                        var CityIdList = (ObservableCollection<SelectableData<Wise>>)App.FilterParameter["CityList"];
                        var CityIdLists = CityIdList?.Where(o => o.Selected).Select(o => o.Data.ID).ToList();
                        fm.CityIdList = CityIdLists;
                    }

                    if (App.FilterParameter.ContainsKey("MediaTypeList"))
                    {
                        var MediaTypeIdList = (ObservableCollection<SelectableData<Wise>>)App.FilterParameter["MediaTypeList"];
                        var MediaTypeIdList1 = MediaTypeIdList?.Where(o => o.Selected).Select(o => o.Data.ID).ToList();
                        fm.MediaTypeIdList = MediaTypeIdList1;
                    }

                    if (App.FilterParameter.ContainsKey("IlluminationList"))
                    {
                        var NameIdList = (ObservableCollection<SelectableData<Wise>>)App.FilterParameter["IlluminationList"];
                        var NameIdLists = NameIdList?.Where(o => o.Selected).Select(o => o.Data.Name).ToList();
                        fm.IlluminationNameList = NameIdLists;
                    }

                    if (App.FilterParameter.ContainsKey("SpecificationList"))
                    {
                        var IlluminationLit = (ObservableCollection<SelectableData<Wise>>)App.FilterParameter["SpecificationList"];
                        var IlluminationLists = IlluminationLit?.Where(o => o.Selected).Select(o => o.Data.Name).ToList();
                        fm.SpecificationNameList = IlluminationLists;
                    }
                }



            }
            catch (System.Exception ex)
            {
                Crashes.TrackError(ex);
            }
            IsBusy = false;
        }

        private GenericRestClient<MediaModels> _genericRestClient;
    }

}
