/*
 * Loads the overall occupancy summary: one list by city and one by media type, each drawn as a
 * chart whose visibility and height follow its item count. Navigating to the page and the reset
 * command both call LoadDataAsync. That method checks connectivity and passes two fixed endpoint
 * paths to GetdataAsync. SelectedCity and SelectedMediaType turn a tapped index into an ID/name
 * pair and navigate to OccupancyDetailsPage, whose view model reads exactly those keys. Exceptions
 * are logged to App Center Crashes and not rethrown.
 */
using Prism.Commands;
using Prism.Navigation;
using Prism.AppModel;
using Prism.Services;
using chart.Services;
using chart.Infrastructure;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System;
using chart.Models;
using Plugin.Connectivity;
using Newtonsoft.Json;
using Microsoft.AppCenter.Crashes;

namespace chart.ViewModels
{
    public class OccupancyPageViewModel : NavigationViewModelBase
    {
        #region Private Variables 

        private ObservableCollection<CityOccupancy> _CityOccupancyList;
        private ObservableCollection<MediaTypeOccupancy> _MediaTypeOccupancyList;
       
        #endregion // Private variables end

        #region Constructor Methods   
        /// <summary>
        /// GetdataAsync replaces both clients on every call, so the ones created here are only
        /// placeholders until the first load.
        /// </summary>
        public OccupancyPageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService) : base(deviceService, navigationService, pageDialogService)
        {
            _genericRestClientCityOccupancy = new GenericRestClient<CityOccupancy>();
            _genericRestClientMediaTypeOccupancy = new GenericRestClient<MediaTypeOccupancy>();
            ResetCommand = new DelegateCommand(OnResetCommandExecuted);

            // The title is computed once, when the view model is built, so the shown date is not
            // refreshed by the reset command or by later navigations.
            Pagetittle = "As On : " + DateTime.Now.ToString("dd-MMM-yyyy");
        }
        /// <summary>
        /// Reset reloads both lists. LoadDataAsync sets and clears IsBusy itself, and this catch
        /// only logs anything that escapes it.
        /// </summary>
        private async void OnResetCommandExecuted()
        {
            try
            {
                await LoadDataAsync();
            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception);
            }
        }
        #endregion//Constructor Methods      
        #region Public Properties Declarations   

        public ObservableCollection<CityOccupancy> CityOccupancyList
        {
            get => _CityOccupancyList;
            set => SetProperty(ref _CityOccupancyList, value);
        }

        public ObservableCollection<MediaTypeOccupancy> MediaTypeOccupancyList
        {
            get => _MediaTypeOccupancyList;
            set => SetProperty(ref _MediaTypeOccupancyList, value);
        }




        #endregion // Public Properties Declarations  

        #region Public Commands Declarations  


       /// <summary>
       /// Navigation parameters are ignored; every arrival reloads both lists.
       /// </summary>
       public override void OnNavigatingTo(INavigationParameters parameters)
        {
            IsBusy = true;
            try
            {
                // Loading is started without being awaited, so the page appears at once. IsBusy is
                // managed again inside LoadDataAsync.
                _ = LoadDataAsync();

            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception);
            }
            IsBusy = false;
        }
        #endregion // Public Commands Declarations  

        #region Public Methods    
        
       

        private async Task LoadDataAsync()
        {
            IsBusy = true;
            try
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    var startdate = "01-" + Help.Settings.Smonth + "-" + Help.Settings.SYear;
                    var enddate = "31-" + Help.Settings.Emonth + "-" + Help.Settings.EYear;



                    // Unlike the detail page, both paths carry no ID, so this page always asks for
                    // the full breakdowns.
                    var CityOccupancymonthwiseUrl = "api/citywiseoccupancy/";
                    var MediatypeoccupancyUrl = "api/mediatypewiseoccupancy/";
                    await GetdataAsync(CityOccupancymonthwiseUrl, MediatypeoccupancyUrl);


                }
                else
                {
                    await PageDialogService.DisplayAlertAsync("Oh no!", "No Internet found. Check your Connection or try again ", "DISMISS");
                }
            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception);
            }
            IsBusy = false;
        }
        /// <summary>
        /// Unlike the detail page's version, both fetches always run because neither path is ever
        /// empty here. Each fetch has its own try, so one failure still lets the other run.
        /// </summary>
        private async Task GetdataAsync(string CityOccupancyMonthWiseUrl, string MediaTypeOccupancyUrl)
        {
            IsBusy = true;
            try
            {

                _genericRestClientCityOccupancy = new GenericRestClient<CityOccupancy>();
                _genericRestClientMediaTypeOccupancy = new GenericRestClient<MediaTypeOccupancy>();



                        try
                        {


                            var Volumewiselist = await _genericRestClientCityOccupancy.GetAsync(CityOccupancyMonthWiseUrl);
                            CityOccupancyList = new ObservableCollection<CityOccupancy>(Volumewiselist);
                            CityOccupancyItemsCount = CityOccupancyList.Count;
                        }
                        catch (Exception exceptionCityOccupancy)
                        {
                            Crashes.TrackError(exceptionCityOccupancy);
                        }
                // After a failed fetch the count keeps its earlier value, so a reset that fails
                // leaves the chart as it was.
                if (CityOccupancyItemsCount == 0)
                    CityOccupancyChartVisible = false;
                else
                {
                    CityOccupancyChartVisible = true;

                    // Each item gets 50 units of height: 6 cities give a HeightRequest of 300.
                    var chartAccountAgingItemWiseHeightRequest = CityOccupancyItemsCount * 50;
                    ChartAccountAgingItemWiseHeightRequest = chartAccountAgingItemWiseHeightRequest;
                }
                

                
                    try
                    {
                        var datewiselist = await _genericRestClientMediaTypeOccupancy.GetAsync(MediaTypeOccupancyUrl);
                        MediaTypeOccupancyList = new ObservableCollection<MediaTypeOccupancy>(datewiselist);
                        MediaTypeOccupancyItemsCount = MediaTypeOccupancyList.Count;
                    }
                    catch (Exception exceptionMediaTypeOccupancy)
                    {
                        Crashes.TrackError(exceptionMediaTypeOccupancy);
                    }
                // Same rule for media types: 0 items hide the chart, and otherwise the height is
                // count × 50.
                if (MediaTypeOccupancyItemsCount == 0)
                    MediaTypeOccupancyChartVisible = false;
                else
                {
                    MediaTypeOccupancyChartVisible = true;
                    var chartMediaTypeOccupancyItemWiseHeightRequest = MediaTypeOccupancyItemsCount * 50;
                    ChartMediaTypeOccupancyItemWiseHeightRequest = chartMediaTypeOccupancyItemWiseHeightRequest;
                }
                
            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception);
            }
            IsBusy = false;
        }

        /// <summary>
        /// city is a zero-based index into CityOccupancyList. An index out of range or a list not
        /// yet loaded throws, which is only logged, so no navigation happens.
        /// </summary>
        public async void SelectedCity(int city)
        {
            try
            {
                var cityid = CityOccupancyList[city].ID;
                var cityname = CityOccupancyList[city].City;
                NavigationParameters SideMenu = new NavigationParameters();
                // These keys must match the ones OccupancyDetailsPageViewModel.OnNavigatingTo
                // reads. Only the city pair is sent, so MediaTypeId stays 0 there and only the
                // media-type breakdown for this city loads.
                SideMenu.Add("CityId", cityid);
                SideMenu.Add("CityName", cityname);
                await NavigationService.NavigateAsync("OccupancyDetailsPage", SideMenu);
            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception);
            }
        }

        /// <summary>
        /// mediatype is a zero-based index into MediaTypeOccupancyList; a bad index throws and is
        /// only logged.
        /// </summary>
        public async void SelectedMediaType(int mediatype)
        {
            try
            {
                var mediatypereportid = MediaTypeOccupancyList[mediatype].ID;
                var mediatypename = MediaTypeOccupancyList[mediatype].MediaType;
                NavigationParameters SideMenu = new NavigationParameters();
                // Only the media-type pair is sent, so CityId stays 0 on the detail page and only
                // the city breakdown for this media type loads.
                SideMenu.Add("MediaTypeId", mediatypereportid);
                SideMenu.Add("MediaTypeName", mediatypename);
               
                await NavigationService.NavigateAsync("OccupancyDetailsPage", SideMenu);
            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception);
            }
        }


        public GenericRestClient<CityOccupancy> _genericRestClientCityOccupancy { get; private set; }

        public GenericRestClient<MediaTypeOccupancy> _genericRestClientMediaTypeOccupancy { get; private set; }
        #endregion // Public Methods 

    }
}
