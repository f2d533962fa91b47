/*
 * Backs the collection chart page. On arrival and on reset, it requests four collection reports
 * (by branch, month, client and salesperson) for the period in Settings through the inherited
 * GetdataAsync, which fills the lists the charts bind to. Each tap handler receives a data point
 * index and reads that list entry. It then builds URLs narrowed to the entry's ID, or to the
 * tapped month's dates, and opens CollectionDetailPage with them. Tapping a branch, client or
 * salesperson sends all four URLs, including one filtered by the dimension that was tapped.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using chart.Help;
using System.Linq;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using chart.Infrastructure;
using Syncfusion.SfChart.XForms;


namespace chart.ViewModels
{
    public class CollectionPageViewModel : NavigationViewModelBase
    {
        /// <summary>
        /// Holds the month range computed by Selected across calls. A label that matches no month
        /// check reuses the previous tap's range, or null before any range is set.
        /// </summary>
        string startdate, enddate;

        public CollectionPageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService)
             : base(deviceService, navigationService, pageDialogService)
        {
            // Reset reloads the unfiltered lists in place. IsBusy is managed inside LoadDataAsync.
            this.ResetCommand = new DelegateCommand(this.OnResetCommandExecuted);

            // The title shows one year when the range stays within a single year, and SYear-EYear
            // otherwise. It is set once here and is not recomputed if Settings changes later.
            if (Settings.SYear == Settings.EYear)
                Pagetittle = "Calender Year : " + Settings.SYear;
            else
                Pagetittle = "Financial Year : " + Settings.SYear + "-" + Settings.EYear;
        }

        /// <summary>
        /// As an async void command handler it must catch everything itself, because an exception
        /// thrown out of it has no Task to land in.
        /// </summary>
        private async void OnResetCommandExecuted()
        {
            try
            {
                await LoadDataAsync();
            }
            catch (Exception e)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
            }
        }
        /// <summary>
        /// IsBusy is reset only on success; LoadDataAsync also clears it in its own finish
        /// step.
        /// </summary>
        public async override void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
            try
            {
                IsBusy = true;
                await LoadDataAsync();
                IsBusy = false;
            }
            catch (Exception e)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
            }

        }


        /// <summary>
        /// Handles a tapped branch point by index. All four collection URLs are filtered by the
        /// branch's ID, including a branch-level one under Branchwiseurl, and the branch name is
        /// sent under Branch.
        /// </summary>
        public async void SelectedBranch(int selectedDataPointIndex)
        {
            try
            {
                // An empty list is skipped quietly. A non-empty list is indexed directly, so a
                // failure from the index is logged by the catch.
                if (Branchwiselist.Count > 0)
                {
                    // The start is day 01 of Smonth/SYear and the end is day 31 of Emonth/EYear,
                    // written as text in the same form used by LoadDataAsync.
                    string StrtDate = "01" + "-" + Settings.Smonth + "-" + Settings.SYear;
                    string EndDate = "31" + "-" + Settings.Emonth + "-" + Settings.EYear;
                    var branch = Branchwiselist[selectedDataPointIndex].Name.ToString();
                    decimal? id = Branchwiselist[selectedDataPointIndex].ID;
                    // Each filtered URL has the form api/<endpoint>/<start>/<end>/<id>/. If ID is
                    // null, the id segment comes out empty.
                    var branchwiseurl = "api/CollectionBranchwise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    var ccollectionurl = "api/CollectionMonthBranchWise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    var ssaleswiseurl = "api/CollectionSalesBranchWise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    var cclientwiseurl = "api/CollectionClientBranchWise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    // The receiving page reads these keys by their exact names, including the
                    // lower-case url and clientwiseurl.
                    NavigationParameters message = new NavigationParameters()
                     {
                         { "Branchwiseurl", branchwiseurl },
                         { "url", ccollectionurl },
                         { "clientwiseurl", cclientwiseurl },
                         { "Saleswiseurl", ssaleswiseurl },
                       { "Branch", branch }
                    };

                    await NavigationService.NavigateAsync("CollectionDetailPage", message);

                }
            }
            catch (Exception e)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
            }
        }

        /// <summary>
        /// Handles a tapped client point by index. All four URLs are filtered by the client's ID,
        /// and its name goes under Client.
        /// </summary>
        public async void SelectedClient(int selectedDataPointIndex)
        {
            try
            {
                if (Clientwiselist.Count > 0)
                {
                    string StrtDate = "01" + "-" + Settings.Smonth + "-" + Settings.SYear;
                    string EndDate = "31" + "-" + Settings.Emonth + "-" + Settings.EYear;
                    var client = Clientwiselist[selectedDataPointIndex].Name.ToString();
                    decimal? id = Clientwiselist[selectedDataPointIndex].ID;
                    var branchwiseurl = "api/CollectionBranchclientwise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    var ccollectionurl = "api/CollectionMonthclientwise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    var ssaleswiseurl = "api/CollectionSalesclientwise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    // This URL asks for the client breakdown filtered by the tapped client itself,
                    // so every chart on the detail page has data.
                    var cclientwiseurl = "api/CollectionClientclientwise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    NavigationParameters message = new NavigationParameters()
                     {
                         { "Branchwiseurl", branchwiseurl },
                         { "url", ccollectionurl },
                         { "clientwiseurl", cclientwiseurl },
                         { "Saleswiseurl", ssaleswiseurl },
                       { "Client", client }
                    };

                    await NavigationService.NavigateAsync("CollectionDetailPage", message);

                }
            }
            catch (Exception e)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
            }
        }
        /// <summary>
        /// Handles a tapped salesperson point by index. All four URLs are filtered by its ID, and
        /// the name is sent under User.
        /// </summary>
        public async void Selectedsales(int selectedDataPointIndex)
        {
            try
            {
                if (Saleswiselist.Count > 0)
                {
                    string StrtDate = "01" + "-" + Settings.Smonth + "-" + Settings.SYear;
                    string EndDate = "31" + "-" + Settings.Emonth + "-" + Settings.EYear;
                    var Sales = Saleswiselist[selectedDataPointIndex].Name.ToString();
                    decimal? id = Saleswiselist[selectedDataPointIndex].ID;
                    var branchwiseurl = "api/CollectionBranchsaleswise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    var ccollectionurl = "api/CollectionMonthsaleswise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    var ssaleswiseurl = "api/CollectionSalessaleswise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    var cclientwiseurl = "api/CollectionClientsaleswise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    // The key for the name is User, not Sales. The detail page must read it under
                    // that key.
                    NavigationParameters message = new NavigationParameters()
                     {
                         { "Branchwiseurl", branchwiseurl },
                         { "url", ccollectionurl },
                         { "clientwiseurl", cclientwiseurl },
                         { "Saleswiseurl", ssaleswiseurl },
                       { "User", Sales }
                    };

                    await NavigationService.NavigateAsync("CollectionDetailPage", message);

                }
            }
            catch (Exception e)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
            }
        }
        /// <summary>
        /// Loads the unfiltered collection reports over the Settings period. Errors are logged
        /// rather than rethrown, and IsBusy is set false after the try whether or not it succeeded.
        /// </summary>
        private async Task LoadDataAsync()
        {

            IsBusy = true;
            try
            {
                string StrtDate = "01" + "-" + Settings.Smonth + "-" + Settings.SYear;
                string EndDate = "31" + "-" + Settings.Emonth + "-" + Settings.EYear;
                // Unfiltered endpoints take only the start and end segments, with no ID and no
                // trailing slash.
                var bbranchwiseurl = "api/CollectionBranchWise/" + StrtDate + "/" + EndDate;
                var ccollectionurl = "api/CollectionMonthWise/" + StrtDate + "/" + EndDate;
                var ssaleswiseurl = "api/CollectionSaleswise/" + StrtDate + "/" + EndDate;
                var cclientwiseurl = "api/CollectionClientwise/" + StrtDate + "/" + EndDate;


                // The order is branch, month, client, sales. The client URL precedes the sales
                // URL, so it must match GetdataAsync's parameter order.
                await GetdataAsync(bbranchwiseurl, ccollectionurl, cclientwiseurl, ssaleswiseurl);
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
            IsBusy = false;
        }
        /// <summary>
        /// Handles a tapped month point by index. It turns the month name into its first and last
        /// dates and queries the unfiltered branch, sales and client endpoints over that month
        /// only. No month URL is sent.
        /// </summary>
        public async void Selected(int media)
        {
            try
            {
                if (MonthWiselist.Count > 0)
                {
                    // The label only needs to contain the month name; Nov, Dec, Jan and Feb are
                    // matched by those three letters.
                    var month = MonthWiselist[media].Name.ToString();


                    // Months from April to December use SYear and January to March use EYear, so a
                    // financial year crossing into a new year dates each month correctly. Every
                    // check runs, because these are separate ifs rather than else-ifs.
                    if (month.Contains("April"))
                    {
                        var datevalue = Convert.ToDateTime("01-APR-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = datevalue.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        // The last day comes from adding one month to the 1st and stepping back
                        // one day. For example, 01-JUN gives 30-Jun, and February gives 28-Feb or,
                        // in a leap year, 29-Feb.
                        enddate = datevalue.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (month.Contains("May"))
                    {
                        var datevalue = Convert.ToDateTime("01-MAY-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = datevalue.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = datevalue.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (month.Contains("June"))
                    {
                        var datevalue = Convert.ToDateTime("01-JUN-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = datevalue.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = datevalue.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (month.Contains("July"))
                    {
                        var datevalue = Convert.ToDateTime("01-JUL-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = datevalue.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = datevalue.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (month.Contains("August"))
                    {
                        var datevalue = Convert.ToDateTime("01-AUG-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = datevalue.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = datevalue.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (month.Contains("September"))
                    {
                        var datevalue = Convert.ToDateTime("01-SEP-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = datevalue.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = datevalue.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (month.Contains("October"))
                    {
                        var datevalue = Convert.ToDateTime("01-OCT-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = datevalue.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = datevalue.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (month.Contains("Nov"))
                    {
                        var datevalue = Convert.ToDateTime("01-NOV-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = datevalue.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = datevalue.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (month.Contains("Dec"))
                    {
                        var datevalue = Convert.ToDateTime("01-DEC-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = datevalue.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = datevalue.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (month.Contains("Jan"))
                    {
                        var datevalue = Convert.ToDateTime("01-JAN-" + Settings.EYear, CultureInfo.InvariantCulture);
                        startdate = datevalue.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = datevalue.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (month.Contains("Feb"))
                    {
                        var datevalue = Convert.ToDateTime("01-FEB-" + Settings.EYear, CultureInfo.InvariantCulture);
                        startdate = datevalue.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = datevalue.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }
                    if (month.Contains("March"))
                    {
                        // The invariant culture reads and writes the English month abbreviation
                        // whatever the device culture.
                        var datevalue = Convert.ToDateTime("01-MAR-" + Settings.EYear, CultureInfo.InvariantCulture);
                        startdate = datevalue.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = datevalue.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }

                    // These URLs use the computed first and last day of the month rather than day
                    // 01 and day 31 of the Settings period.
                    var branchwiseurl = "api/CollectionBranchWise/" + startdate + "/" + enddate;
                    var ssaleswiseurl = "api/CollectionSaleswise/" + startdate + "/" + enddate;
                    var cclientwiseurl = "api/CollectionClientwise/" + startdate + "/" + enddate;

                    // The month label is sent as it was read from the list. No month URL is
                    // included, since the month itself is the filter.
                    NavigationParameters message = new NavigationParameters()
                     {
                         { "Branchwiseurl", branchwiseurl },
                         { "clientwiseurl", cclientwiseurl },
                         { "Saleswiseurl", ssaleswiseurl },
                       { "Month", month }
                    };

                    await NavigationService.NavigateAsync("CollectionDetailPage", message);

                  
                }
            }
            catch (Exception e)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
            }
        }

    }
}
