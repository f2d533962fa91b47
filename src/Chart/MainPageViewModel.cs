/*
 * Drives the top-level dashboard of billing charts for the period held in Settings. On navigation
 * or reset, LoadDataAsync builds the date strings and endpoint URLs and GetdataAsync fills the
 * branch, month, proforma, sales and client lists, their counts and the chart heights. Tapping a
 * data point calls Selected, SelectedBranch, SelectedClient or Selectedsales with the point's
 * index. Each of these builds narrower URLs for that item and navigates to MainDetailPage, passing
 * the URLs and a title key in NavigationParameters whose names must match what the detail page
 * reads. All entry points are async void and catch their own exceptions into crash tracking.
 */
using chart.Help;
using chart.Infrastructure;
using chart.Models;
using chart.Services;
using chart.Views;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Plugin.Connectivity;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Syncfusion.SfChart.XForms;
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace chart
{
    public class MainPageViewModel : NavigationViewModelBase
    {
        /// <summary>
        /// Opens the detail page for the branch at the tapped index, using its Name for the title
        /// and its ID in every URL. An index beyond the list throws, and the exception is caught
        /// and tracked.
        /// </summary>
        public  async void SelectedBranch(int selectedDataPointIndex)
        {

            try
            {
                // An empty branch list means no chart point exists, so nothing happens.
                if (Branchwiselist.Count > 0)
                {
                    string branch = Branchwiselist[selectedDataPointIndex].Name.ToString();
                    var branchId = Branchwiselist[selectedDataPointIndex].ID;
                    // The period strings are plain concatenations such as "01-" followed by Smonth
                    // and SYear, matching the format LoadDataAsync uses for the same Settings
                    // values.
                    var startdate = "01-" + Settings.Smonth + "-" + Settings.SYear + "";
                    var enddate = "31-" + Settings.Emonth + "-" + Settings.EYear + "";
                    // Every branch URL ends with the branch ID and a trailing slash, and each
                    // endpoint name selects the breakdown filtered to that branch.
                    var branchwiseurl = "api/MediaBillingBranchwise/" + startdate + "/" + enddate + "/" + branchId + "/";
                    var url = "api/MediaBillingMonthBranchWise/" + startdate + "/" + enddate + "/" + branchId + "/";
                    var ProformaInvoicesurl = "api/ProformaMonthBranchWise/" + startdate + "/" + enddate + "/" + branchId + "/";
                    var Saleswiseurl = "api/MediaBillingSalesBranchWise/" + startdate + "/" + enddate + "/" + branchId + "/";
                    var clientwiseurl = "api/MediaBillingClientBranchWise/" + startdate + "/" + enddate + "/" + branchId + "/";
                    NavigationParameters parameters = new NavigationParameters();
                    parameters.Add("Branchwiseurl", branchwiseurl);
                    parameters.Add("url", url);
                    parameters.Add("ProformaInvoicesurl", ProformaInvoicesurl);
                    parameters.Add("clientwiseurl", clientwiseurl);
                    parameters.Add("Saleswiseurl", Saleswiseurl);
                    // The "Branch" key makes the detail page title read "Branch : name : years".
                    parameters.Add("Branch", branch);
                    await NavigationService.NavigateAsync(nameof(MainDetailPage), parameters);
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
        /// <summary>
        /// Mirrors SelectedBranch for the client chart. It uses client-filtered endpoints, the
        /// client's ID, and the "Client" key for the detail title.
        /// </summary>
        public async void SelectedClient(int selectedDataPointIndex)
        {
            try
            {
                if (Clientwiselist.Count > 0)
                {
                    string client = Clientwiselist[selectedDataPointIndex].Name.ToString();
                    var clientId = Clientwiselist[selectedDataPointIndex].ID;
                    var startdate = "01-" + Settings.Smonth + "-" + Settings.SYear + "";
                    var enddate = "31-" + Settings.Emonth + "-" + Settings.EYear + "";
                    var branchwiseurl = "api/MediaBillingBranchclientwise/" + startdate + "/" + enddate + "/" + clientId + "/";
                    var url = "api/MediaBillingMonthclientwise/" + startdate + "/" + enddate + "/" + clientId + "/";
                    var ProformaInvoicesurl = "api/ProformaMonthclientwise/" + startdate + "/" + enddate + "/" + clientId + "/";
                    var Saleswiseurl = "api/MediaBillingSalesclientwise/" + startdate + "/" + enddate + "/" + clientId + "/";
                    var clientwiseurl = "api/MediaBillingClientclientwise/" + startdate + "/" + enddate + "/" + clientId + "/";
                    NavigationParameters parameters = new NavigationParameters();
                    parameters.Add("Branchwiseurl", branchwiseurl);
                    parameters.Add("url", url);
                    parameters.Add("ProformaInvoicesurl", ProformaInvoicesurl);
                    parameters.Add("clientwiseurl", clientwiseurl);
                    parameters.Add("Saleswiseurl", Saleswiseurl);
                    parameters.Add("Client", client);
                    await NavigationService.NavigateAsync(nameof(MainDetailPage), parameters);
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }


        }

        /// <summary>
        /// Mirrors SelectedBranch for the sales chart. The tapped item's Name and ID identify a
        /// user, and the "User" key sets the detail title.
        /// </summary>
        public async void Selectedsales(int selectedDataPointIndex)
        {
            try
            {
                if (Saleswiselist.Count > 0)
                {
                    string user = Saleswiselist[selectedDataPointIndex].Name.ToString();
                    var userId = Saleswiselist[selectedDataPointIndex].ID;
                    var startdate = "01-" + Settings.Smonth + "-" + Settings.SYear + "";
                    var enddate = "31-" + Settings.Emonth + "-" + Settings.EYear + "";
                    var branchwiseurl = "api/MediaBillingBranchsaleswise/" + startdate + "/" + enddate + "/" + userId + "/";
                    var url = "api/MediaBillingMonthsaleswise/" + startdate + "/" + enddate + "/" + userId + "/";
                    var proformaInvoicesurl = "api/ProformaMonthsaleswise/" + startdate + "/" + enddate + "/" + userId + "/";
                    var Saleswiseurl = "api/MediaBillingSalessaleswise/" + startdate + "/" + enddate + "/" + userId + "/";
                    var clientwiseurl = "api/MediaBillingClientsaleswise/" + startdate + "/" + enddate + "/" + userId + "/";
                    NavigationParameters parameters = new NavigationParameters();
                    parameters.Add("Branchwiseurl", branchwiseurl);
                    parameters.Add("url", url);
                    parameters.Add("ProformaInvoicesurl", proformaInvoicesurl);
                    parameters.Add("clientwiseurl", clientwiseurl);
                    parameters.Add("Saleswiseurl", Saleswiseurl);
                    parameters.Add("User", user);
                    await NavigationService.NavigateAsync(nameof(MainDetailPage), parameters);
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }


        }
        /// <summary>
        /// Backing field and bindable list of proforma rows, replaced on each successful proforma
        /// fetch.
        /// </summary>
        ObservableCollection<Wise> _ProformaInvoiceslist;
        public ObservableCollection<Wise> ProformaInvoiceslist
        {
            get => _ProformaInvoiceslist;
            set => SetProperty(ref _ProformaInvoiceslist, value);
        }
        /// <summary>
        /// The month period is kept in fields rather than locals. If a month name matches none of
        /// the checks in Selected, the URLs reuse the dates from the previous call, or null on the
        /// first call.
        /// </summary>
        string startdate;
        string enddate;
        /// <summary>
        /// Turns the tapped month row into that month's first and last day, then navigates to the
        /// detail page with period-only URLs and the month name as the title.
        /// </summary>
        public async void Selected(int media)
        {
            try
            {
                if (MonthWiselist.Count > 0)
                {
                    string branch = MonthWiselist[media].Name.ToString();
                    // The checks are independent ifs, not else-ifs, so every matching one runs and
                    // the last match wins. The names are matched by substring: full names for
                    // April through October, and the prefixes Nov, Dec, Jan and Feb.
                    if (branch.Contains("April"))
                    {
                        // Each month is parsed with the invariant culture. The last day is found
                        // by adding one month and then subtracting one day: 01-APR becomes 01-MAY
                        // and then 30-APR, formatted as "dd-MMM-yyyy".
                        DateTime Start = Convert.ToDateTime("01-APR-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = Start.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = Start.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (branch.Contains("May"))
                    {
                        DateTime Start = Convert.ToDateTime("01-MAY-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = Start.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = Start.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (branch.Contains("June"))
                    {
                        DateTime Start = Convert.ToDateTime("01-JUN-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = Start.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = Start.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (branch.Contains("July"))
                    {
                        DateTime Start = Convert.ToDateTime("01-JUL-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = Start.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = Start.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (branch.Contains("August"))
                    {
                        DateTime Start = Convert.ToDateTime("01-AUG-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = Start.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = Start.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (branch.Contains("September"))
                    {
                        DateTime Start = Convert.ToDateTime("01-SEP-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = Start.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = Start.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (branch.Contains("October"))
                    {
                        DateTime Start = Convert.ToDateTime("01-OCT-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = Start.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = Start.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (branch.Contains("Nov"))
                    {
                        DateTime Start = Convert.ToDateTime("01-NOV-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = Start.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = Start.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (branch.Contains("Dec"))
                    {
                        DateTime Start = Convert.ToDateTime("01-DEC-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = Start.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = Start.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    // January, February and March take the end year while April to December take
                    // the start year, so a financial year that spans two calendar years maps each
                    // month to the right one.
                    if (branch.Contains("Jan"))
                    {
                        DateTime Start = Convert.ToDateTime("01-JAN-" + Settings.EYear, CultureInfo.InvariantCulture);
                        startdate = Start.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = Start.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (branch.Contains("Feb"))
                    {
                        DateTime Start = Convert.ToDateTime("01-FEB-" + Settings.EYear, CultureInfo.InvariantCulture);
                        startdate = Start.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = Start.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (branch.Contains("March"))
                    {
                        DateTime Start = Convert.ToDateTime("01-MAR-" + Settings.EYear, CultureInfo.InvariantCulture);
                        startdate = Start.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = Start.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    // The URLs carry only the one-month range and have no trailing slash or ID,
                    // unlike the branch, client and sales drill-downs.
                    var branchwiseurl = "api/MediaBillingBranchwise/" + startdate + "/" + enddate;
                    var url = "api/MediaBillingMonthWise/" + startdate + "/" + enddate;
                    var ProformaInvoicesurl = "api/ProformaMonthWise/" + startdate + "/" + enddate;
                    var clientwiseurl = "api/MediaBillingClientwise/" + startdate + "/" + enddate;
                    var Saleswiseurl = "api/MediaBillingSaleswise/" + startdate + "/" + enddate;
                    NavigationParameters parameters = new NavigationParameters();
                    parameters.Add("Branchwiseurl", branchwiseurl);
                    parameters.Add("clientwiseurl", clientwiseurl);
                    parameters.Add("Saleswiseurl", Saleswiseurl);
                    // The "Month" key gives the detail page a title with the month name only.
                    parameters.Add("Month", branch);
                    await NavigationService.NavigateAsync(nameof(MainDetailPage), parameters);
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }



        }
        /// <summary>
        /// Five REST clients, one per chart section. GetdataAsync recreates all of them on each
        /// load.
        /// </summary>
        GenericRestClient<Wise> _genericRestClient;
        GenericRestClient<Wise> _genericRestClientbranch;  GenericRestClient<Wise> _genericRestClientProforma;  GenericRestClient<Wise> _genericRestClientClient;  GenericRestClient<Wise> _genericRestClientSales;
        /// <summary>
        /// Sets up the reset command and the period title. The data itself is loaded later, in
        /// OnNavigatingTo.
        /// </summary>
        public MainPageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService)
          : base(deviceService, navigationService, pageDialogService)
        {
            ResetCommand = new DelegateCommand(OnResetCommandExecuted);
            // Equal start and end years are shown as a calendar year, and differing ones as a
            // financial year range.
            if (Settings.SYear == Settings.EYear)
            {
                Pagetittle = "Calender Year : " + Settings.SYear + "";
            }
            else
            {
                Pagetittle = "Financial Year : " + Settings.SYear + "-" + Settings.EYear + "";
            }
        }


        #region Commands
        /// <summary>
        /// Reloads every chart with the current Settings period. LoadDataAsync manages IsBusy
        /// itself.
        /// </summary>
        private async void OnResetCommandExecuted()
        {
            try
            {
                await LoadDataAsync();
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }


        }
        #endregion


        #region Override Methods
        /// <summary>
        /// Loads the charts on every navigation to this page. If loading throws, IsBusy is left to
        /// LoadDataAsync, which clears it itself.
        /// </summary>
        public override async void OnNavigatingTo(INavigationParameters parameters)
        {

            // The base handler runs before loading begins.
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
        #endregion
        #region Private Methods
        /// <summary>
        /// Builds the whole-period date strings and the five unfiltered endpoint URLs, then awaits
        /// GetdataAsync. The start is day 01 of Smonth/SYear and the end is day 31 of Emonth/EYear,
        /// as plain strings with no date parsing.
        /// </summary>
        private async Task LoadDataAsync()
        {
            IsBusy = true;


            try
            {
                var startdate = "01-" + Settings.Smonth + "-" + Settings.SYear + "";
                var enddate = "31-" + Settings.Emonth + "-" + Settings.EYear + "";
                var branchwiseurl = "api/MediaBillingBranchwise/" + startdate + "/" + enddate;
                var url = "api/MediaBillingMonthWise/" + startdate + "/" + enddate;
                var ProformaInvoicesurl = "api/ProformaMonthWise/" + startdate + "/" + enddate;
                var Saleswiseurl = "api/MediaBillingSaleswise/" + startdate + "/" + enddate;
                var clientwiseurl = "api/MediaBillingClientwise/" + startdate + "/" + enddate;
                // The argument order must match the GetdataAsync signature: branch, month,
                // proforma, client, then sales URL.
                await GetdataAsync(branchwiseurl,url, ProformaInvoicesurl, clientwiseurl, Saleswiseurl);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

            IsBusy = false;
        }

        /// <summary>
        /// Fetches all five data sets, each in its own try so one failure does not block the
        /// others. Unlike the detail page, there are no null checks and no visibility flags: a
        /// failed fetch leaves that list and count at their previous values. IsBusy is cleared at
        /// the end in every case, because every exception is caught.
        /// </summary>
        private async Task GetdataAsync(string branchwiseurl,string url, string proformaInvoicesurl, string clientwiseurl, string saleswiseurl)
        {
         
                IsBusy = true;

                try
                {

                    // Fresh clients are created on every load, replacing the ones from the
                    // previous call.
                    _genericRestClient = new GenericRestClient<Wise>();
                    _genericRestClientbranch = new GenericRestClient<Wise>();
                    _genericRestClientClient = new GenericRestClient<Wise>();
                    _genericRestClientSales = new GenericRestClient<Wise>();
                    _genericRestClientProforma = new GenericRestClient<Wise>();
                    // When offline, nothing is fetched and an alert is shown. The height step
                    // below still runs, using whatever counts are already set.
                    if (CrossConnectivity.Current.IsConnected)
                        {
                        try
                        {

                            // Branch rows feed Branchwiselist, which SelectedBranch indexes by the
                            // tapped chart point.
                            List<Wise> Branconferencet = await _genericRestClientbranch.GetAsync(branchwiseurl);
                            Branchwiselist = new ObservableCollection<Wise>(Branconferencet);
                            Branchcount = Branconferencet.Count;
                        }
                        catch (Exception ex)
                        {
                            Crashes.TrackError(ex);
                        }

                        try
                        {

                            // Month rows feed MonthWiselist, whose Name values Selected matches
                            // against month names.
                            List<Wise> conferencet = await _genericRestClient.GetAsync(url);
                            MonthWiselist = new ObservableCollection<Wise>(conferencet);
                            Monthcount = MonthWiselist.Count;
                        }
                        catch (Exception ex)
                        {
                            Crashes.TrackError(ex);
                        }

                        try
                        {

                            List<Wise> Pconferencet = await _genericRestClientProforma.GetAsync(proformaInvoicesurl);
                            ProformaInvoiceslist = new ObservableCollection<Wise>(Pconferencet);
                            ProformaInvoicescount = Pconferencet.Count;
                        }
                        catch (Exception ex)
                        {
                            Crashes.TrackError(ex);
                        }

                        try
                        {

                            List<Wise> Salesconferencet = await _genericRestClientSales.GetAsync(saleswiseurl);
                            Saleswiselist = new ObservableCollection<Wise>(Salesconferencet);
                            Salescount = Salesconferencet.Count;
                        }
                        catch (Exception ex)
                        {
                            Crashes.TrackError(ex);
                        }


                        try
                        {

                            List<Wise> clientconferencet = await _genericRestClientClient.GetAsync(clientwiseurl);
                            Clientwiselist = new ObservableCollection<Wise>(clientconferencet);
                            Clientcount = clientconferencet.Count;

                        }
                        catch (Exception ex)
                        {
                            Crashes.TrackError(ex);
                        }

                    }
                    else
                    {
                        await PageDialogService.DisplayAlertAsync("Oh no!", "No Internet found. Check your Connection or try again ", "DISMISS");
                    }
                    // Chart heights grow linearly with the row counts: 50 per month, client or
                    // sales row and 20 per branch row. For example, 8 clients give 400 and 3
                    // branches give 60.
                    try
                    {
                        int monthh = Monthcount * 50;
                        ChatmonthwiseHeightRequest = monthh;
                        int clienthi = Clientcount * 50;
                        ChatclientwiseHeightRequest = clienthi;
                        int Saleshi = Salescount * 50;
                        ChatSaleswiseHeightRequest = Saleshi;
                    int Branchhi = Branchcount * 20;
                    ChatBranchwiseHeightRequest = Branchhi;
                }
                catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                    }

                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex);
                }
            IsBusy = false;
        }

        /// <summary>
        /// Backing field and bindable count of proforma rows from the last successful proforma
        /// fetch.
        /// </summary>
        int _ProformaInvoicescount;
        public int ProformaInvoicescount
        {
            get => _ProformaInvoicescount;
            set => SetProperty(ref _ProformaInvoicescount, value);
        }
        #endregion
    }
}
