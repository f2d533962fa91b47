/*
 * Shows occupancy breakdowns for one city or one media type, chosen by the parameters that
 * OccupancyPageViewModel sends. OnNavigatingTo reads whichever ID/name pair is present, sets the
 * page title, and starts LoadDataAsync without awaiting it. LoadDataAsync turns the IDs into
 * endpoint paths. GetdataAsync then fetches each non-empty path, fills the matching observable
 * list, and sets that chart's visibility and height from the item count. A city ID fetches the
 * media-type breakdown and a media-type ID fetches the city breakdown. Every exception goes to App
 * Center Crashes and none is rethrown.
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
    public class OccupancyDetailsPageViewModel : NavigationViewModelBase
    {
        #region Private Variables 

        private ObservableCollection<CityOccupancy> _CityOccupancyList;
        private ObservableCollection<MediaTypeOccupancy> _MediaTypeOccupancyList;
       
        #endregion // Private variables end

        #region Constructor Methods   
        /// <summary>
        /// These clients are replaced by new ones at the start of every GetdataAsync call.
        /// </summary>
        public OccupancyDetailsPageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService) : base(deviceService, navigationService, pageDialogService)
        {
            _genericRestClientCityOccupancy = new GenericRestClient<CityOccupancy>();
            _genericRestClientMediaTypeOccupancy = new GenericRestClient<MediaTypeOccupancy>();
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
       /// Each ID/name pair is read in its own try, so one absent pair cannot stop the other. For
       /// an absent key the indexer yields null: Convert.ToInt32 gives 0, then the name's ToString
       /// throws. The empty catch leaves that ID at 0 and the title unchanged.
       /// </summary>
       public override void OnNavigatingTo(INavigationParameters parameters)
        {
            IsBusy = true;
            try
            {
                // Zero means "not given": LoadDataAsync builds a URL only for IDs above 0.
                int cityid=0; int mediatypeid=0;
                try
                {
                    cityid = Convert.ToInt32(parameters["CityId"]);
                    Pagetittle = "City : " +parameters["CityName"].ToString();
                }
               catch {}
                try
                {
                    mediatypeid = Convert.ToInt32(parameters["MediaTypeId"]);
                    // If both pairs were present, the media type title would overwrite the city
                    // one.
                    Pagetittle = "Media Type : "+parameters["MediaTypeName"].ToString();
                }
                catch { }
                // Runs without being awaited, so navigation is not held up. IsBusy is cleared
                // below before loading ends; LoadDataAsync sets it again itself.
                _ = LoadDataAsync(cityid, mediatypeid);
            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception);
            }
            IsBusy = false;
        }
        #endregion // Public Commands Declarations  

        #region Public Methods    
        
       

        /// <summary>
        /// Example: cityid 5 and mediatypeid 0 give only "api/mediatypewiseoccupancy/5", so only
        /// the media-type list loads. With both IDs at 0, both URLs stay empty and GetdataAsync
        /// fetches nothing.
        /// </summary>
        private async Task LoadDataAsync(int cityid,int mediaytypeid)
        {
            IsBusy = true;
            try
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    var CityOccupancymonthwiseUrl = "";
                    var MediatypeoccupancyUrl = "";

                    if (mediaytypeid > 0)
                    {
                        // The city-wise endpoint is keyed by the media-type ID, so choosing a
                        // media type shows how it spreads across cities.
                        CityOccupancymonthwiseUrl = "api/citywiseoccupancy/" + mediaytypeid;
                    }
                    if (cityid > 0)
                    {
                        MediatypeoccupancyUrl = "api/mediatypewiseoccupancy/" + cityid;
                    }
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
        /// An empty path skips its whole block, so that list, count and chart flags are not
        /// touched. Each fetch sits in its own try, so a failure in the first still lets the second
        /// run.
        /// </summary>
        private async Task GetdataAsync(string CityOccupancyMonthWiseUrl, string MediaTypeOccupancyUrl)
        {
            IsBusy = true;
            try
            {

                // New clients are created on every call and overwrite the ones made in the
                // constructor.
                _genericRestClientCityOccupancy = new GenericRestClient<CityOccupancy>();
                _genericRestClientMediaTypeOccupancy = new GenericRestClient<MediaTypeOccupancy>();



                    if (!string.IsNullOrEmpty(CityOccupancyMonthWiseUrl))
                    {
                        try
                        {


                            var Volumewiselist = await _genericRestClientCityOccupancy.GetAsync(CityOccupancyMonthWiseUrl);
                            CityOccupancyList = new ObservableCollection<CityOccupancy>(Volumewiselist);
                            // The count, not the list, drives the chart's visibility and height
                            // below.
                            CityOccupancyItemsCount = CityOccupancyList.Count;
                        }
                        catch (Exception exceptioninvoice)
                        {
                            Crashes.TrackError(exceptioninvoice);
                        }
                        // If the fetch threw, the count is whatever it held before, so the chart
                        // keeps its earlier state.
                        if (CityOccupancyItemsCount == 0)
                            CityOccupancyChartVisible = false;
                        else
                        {
                            CityOccupancyChartVisible = true;

                            // Each item gets 50 units of height: 7 cities give a HeightRequest of
                            // 350.
                            var chartAccountAgingItemWiseHeightRequest = CityOccupancyItemsCount * 50;
                            ChartAccountAgingItemWiseHeightRequest = chartAccountAgingItemWiseHeightRequest;
                        }
                    }

                
                if (!string.IsNullOrEmpty(MediaTypeOccupancyUrl))
                {
                  

                    try
                    {
                        var datewiselist = await _genericRestClientMediaTypeOccupancy.GetAsync(MediaTypeOccupancyUrl);
                        MediaTypeOccupancyList = new ObservableCollection<MediaTypeOccupancy>(datewiselist);
                        MediaTypeOccupancyItemsCount = MediaTypeOccupancyList.Count;
                    }




                    catch (Exception exceptionproforma)
                    {
                        Crashes.TrackError(exceptionproforma);
                    }
                    // Same rule as the city chart: 0 items hide the chart, and otherwise the
                    // height is count × 50, e.g. 3 media types give 150.
                    if (MediaTypeOccupancyItemsCount == 0)
                        MediaTypeOccupancyChartVisible = false;
                    else
                    {
                        MediaTypeOccupancyChartVisible = true;
                        var chartMediaTypeOccupancyItemWiseHeightRequest = MediaTypeOccupancyItemsCount * 50;
                        ChartMediaTypeOccupancyItemWiseHeightRequest = chartMediaTypeOccupancyItemWiseHeightRequest;
                    }
                }
            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception);
            }
            IsBusy = false;
        }

      

        public GenericRestClient<CityOccupancy> _genericRestClientCityOccupancy { get; private set; }

        public GenericRestClient<MediaTypeOccupancy> _genericRestClientMediaTypeOccupancy { get; private set; }
        #endregion // Public Methods 

    }
}
