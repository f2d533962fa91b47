/*
 * Loads the POPending summary charts for the date range held in Settings, and turns a tap on a
 * branch, client, sales or month chart point into navigation to POPendingDetailPage. Each load
 * builds API paths of the form prefix/start/end from Settings.Smonth, SYear, Emonth and EYear and
 * hands them to GetdataAsync. The selection handlers index Branchwiselist, Clientwiselist,
 * Saleswiselist or MonthWiselist by the tapped point. They then narrow the paths with that item's
 * ID, or with a one-month range, and pass them on as navigation parameters, so the detail page
 * receives ready-made paths rather than raw filters. Loading runs when the page is navigated to
 * and again on each ResetCommand.
 */
using chart.Help;
using chart.Infrastructure;
using chart.Models;
using chart.Services;
using Microsoft.AppCenter.Crashes;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace chart.ViewModels
{
    public class POPendingPageViewModel : NavigationViewModelBase
    {
        public POPendingPageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService) : base(deviceService, navigationService, pageDialogService)
        {
            ResetCommand = new DelegateCommand(OnResetCommandExecuted);
            
            // When the start year equals the end year, the title shows a single calendar year.
            // Otherwise it shows both years as a span, for example "Financial Year : S-E" when
            // SYear and EYear differ.
            if (Settings.SYear == Settings.EYear)
            {
                Pagetittle = "Calender Year : " + Settings.SYear;
            }
            else
            {
                Pagetittle = "Financial Year : " + Settings.SYear + "-" + Settings.EYear;
            }

        }
        /// <summary>
        /// Bound to ResetCommand. It reloads every summary for the current Settings range. It is
        /// async void so the command can start it, and because nothing awaits it, exceptions must
        /// be caught and reported to App Center here.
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
        /// <summary>
        /// Prism calls this before the page appears, and the busy flag brackets the first load so
        /// the view can show an indicator. LoadDataAsync also sets and clears IsBusy itself and
        /// logs its own errors, so this catch only sees failures raised outside that method.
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
        /// <summary>
        /// Handles a tap on the branch chart, where the argument is the tapped data point's index
        /// into Branchwiselist. Only an empty list is skipped. An index outside the list throws
        /// ArgumentOutOfRangeException, which the catch logs, and then no navigation happens.
        /// </summary>
        public async void SelectedBranch(int selectedDataPointIndex)
        {
            try
            {
                if (Branchwiselist.Count > 0)
                {
                    // The item's name becomes the title passed to the detail page. Its ID is
                    // appended as the last path segment of all four detail URLs.
                    var title = Branchwiselist[selectedDataPointIndex].Name.ToString();
                    var branchfilterid = Branchwiselist[selectedDataPointIndex].ID;

                    // The range string is built from the literal day numbers 01 and 31, with the
                    // month and year settings inserted exactly as they are stored.
                    string StartDate = "01-" + Settings.Smonth + "-" + Settings.SYear;
                    string EndDate = "31-" + Settings.Emonth + "-" + Settings.EYear;

                    // All four paths end with "/" after the ID. They target the branch, month,
                    // sales and client breakdowns, each filtered to the tapped branch.
                    string url = "api/POPendingBranchwise/" + StartDate + "/" + EndDate + "/" + branchfilterid + "/";
                    string Monthurl = "api/POPendingMonthBranchWise/" + StartDate + "/" + EndDate + "/" + branchfilterid + "/";
                    string Salesurl = "api/POPendingSalesBranchWise/" + StartDate + "/" + EndDate + "/" + branchfilterid + "/";
                    string Clienturl = "api/POPendingClientBranchWise/" + StartDate + "/" + EndDate + "/" + branchfilterid + "/";
                    // All three ID-based handlers use the same four URL keys, so the detail page
                    // always gets the same slots; the month breakdown travels under the plain key
                    // "url". Only the last key changes (Branch, Client or User), and it carries
                    // the tapped name.
                    NavigationParameters parameters = new NavigationParameters()
                    {
                        {"Branchwiseurl",url },{ "url",Monthurl}, {"clientwiseurl",Clienturl}, {"Saleswiseurl",Salesurl}, {"Branch",title }
                    };
                    await NavigationService.NavigateAsync("POPendingDetailPage", parameters);

                }

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);

            }
        }
        /// <summary>
        /// Follows the same flow as SelectedBranch, but reads Clientwiselist and builds the
        /// client-filtered endpoints. The tapped client's ID is held in the variable
        /// branchfilterid, and its name is sent under the key "Client".
        /// </summary>
        public async void SelectedClient(int selectedDataPointIndex)
        {
            try
            {
                if (Clientwiselist.Count > 0)
                {
                    var title = Clientwiselist[selectedDataPointIndex].Name.ToString();
                    var branchfilterid = Clientwiselist[selectedDataPointIndex].ID;

                    string StartDate = "01-" + Settings.Smonth + "-" + Settings.SYear;
                    string EndDate = "31-" + Settings.Emonth + "-" + Settings.EYear;

                    string url = "api/POPendingBranchclientwise/" + StartDate + "/" + EndDate + "/" + branchfilterid + "/";
                    string Monthurl = "api/POPendingMonthclientwise/" + StartDate + "/" + EndDate + "/" + branchfilterid + "/";
                    string Salesurl = "api/POPendingSalesclientwise/" + StartDate + "/" + EndDate + "/" + branchfilterid + "/";
                    string Clienturl = "api/POPendingClientclientwise/" + StartDate + "/" + EndDate + "/" + branchfilterid + "/";
                    NavigationParameters parameters = new NavigationParameters()
                    {
                        {"Branchwiseurl",url },{ "url",Monthurl}, {"clientwiseurl",Clienturl}, {"Saleswiseurl",Salesurl}, {"Client",title }
                    };
                    await NavigationService.NavigateAsync("POPendingDetailPage", parameters);

                }

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);

            }
        }
        /// <summary>
        /// Follows the same flow for the sales chart, using Saleswiselist and the sales-filtered
        /// endpoints. The tapped name is sent under the key "User", so any reader of these
        /// parameters must look up that key for sales selections.
        /// </summary>
        public async void Selectedsales(int selectedDataPointIndex)
        {
            try
            {
                if (Saleswiselist.Count > 0)
                {
                    var title = Saleswiselist[selectedDataPointIndex].Name.ToString();
                    var branchfilterid = Saleswiselist[selectedDataPointIndex].ID;

                    string StartDate = "01-" + Settings.Smonth + "-" + Settings.SYear;
                    string EndDate = "31-" + Settings.Emonth + "-" + Settings.EYear;

                    string url = "api/POPendingBranchsaleswise/" + StartDate + "/" + EndDate + "/" + branchfilterid + "/";
                    string Monthurl = "api/POPendingMonthsaleswise/" + StartDate + "/" + EndDate + "/" + branchfilterid + "/";
                    string Salesurl = "api/POPendingSalessaleswise/" + StartDate + "/" + EndDate + "/" + branchfilterid + "/";
                    string Clienturl = "api/POPendingClientsaleswise/" + StartDate + "/" + EndDate + "/" + branchfilterid + "/";
                    NavigationParameters parameters = new NavigationParameters()
                    {
                        {"Branchwiseurl",url },{ "url",Monthurl}, {"clientwiseurl",Clienturl}, {"Saleswiseurl",Salesurl}, {"User",title }
                    };
                    await NavigationService.NavigateAsync("POPendingDetailPage", parameters);

                }

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);

            }
        }
        /// <summary>
        /// Builds the four unfiltered summary paths for the Settings range and passes them to
        /// GetdataAsync in branch, month, client, sales order. The arguments are positional, so
        /// reordering them would mix up the charts.
        /// </summary>
        private async Task LoadDataAsync()
        {
            IsBusy = true;
            try
            {

                string StartDate = "01-" + Settings.Smonth + "-" + Settings.SYear;
                string EndDate = "31-" + Settings.Emonth + "-" + Settings.EYear;
                // These paths have no trailing slash or ID segment, unlike the filtered paths
                // built in the selection handlers.
                string urlbarnch = "api/POPendingBranchWise/" + StartDate + "/" + EndDate;
                string urlmonth = "api/POPendingMonthWise/" + StartDate + "/" + EndDate;
                string urlclient = "api/POPendingClientwise/" + StartDate + "/" + EndDate;
                string urlsale = "api/POPendingSaleswise/" + StartDate + "/" + EndDate;
                await GetdataAsync(urlbarnch, urlmonth, urlclient, urlsale);

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);

            }
            // This line is reached whether the load succeeds or fails with a logged error, so the
            // busy indicator is cleared after either outcome.
            IsBusy = false;
        }
        /// <summary>
        /// These fields are written only by Selected and keep the last computed month range between
        /// calls. A title that matches no month check therefore reuses the previous range, or null
        /// on the first call.
        /// </summary>
        string startdate;
        string enddate;
        /// <summary>
        /// Handles a tap on the month chart by turning the tapped title into a one-month range.
        /// April through December are placed in SYear and January through March in EYear, which
        /// matches a year running April to March.
        /// </summary>
        public async void Selected(int media)
        {
            try
            {
                if (MonthWiselist.Count > 0)
                {
                    var title = MonthWiselist[media].Name.ToString();
                    // These checks are separate ifs, not else-if, so when a title contains more
                    // than one tested name the later check wins. The short tests such as "Nov",
                    // "Dec", "Jan" and "Feb" match both abbreviated and full month titles.
                    if (title.Contains("April"))
                    {
                        // Parsing "01-APR-" plus the year with the invariant culture gives the
                        // first day of the month regardless of the device locale. Formatting with
                        // "dd-MMM-yyyy" in the same culture keeps English month abbreviations in
                        // the URL.
                        DateTime startDate = Convert.ToDateTime("01-APR-" + Settings.SYear, CultureInfo.InvariantCulture);

                        startdate = startDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        DateTime endDate;
                        // Adding one month and then subtracting one day gives the month's last
                        // day. For April, the first of May minus one day is the 30th, so enddate
                        // reads "30-Apr-" followed by the year.
                        endDate = startDate.AddMonths(1);
                        endDate = endDate.AddDays(-1);
                        enddate = endDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                    }
                    if (title.Contains("May"))
                    {
                        DateTime startDate = Convert.ToDateTime("01-MAY-" + Settings.SYear, CultureInfo.InvariantCulture);

                        startdate = startDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        DateTime endDate;
                        endDate = startDate.AddMonths(1);
                        endDate = endDate.AddDays(-1);
                        enddate = endDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                    }
                    if (title.Contains("June"))
                    {
                        DateTime startDate = Convert.ToDateTime("01-JUN-" + Settings.SYear, CultureInfo.InvariantCulture);

                        startdate = startDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        DateTime endDate;
                        endDate = startDate.AddMonths(1);
                        endDate = endDate.AddDays(-1);
                        enddate = endDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                    }
                    if (title.Contains("July"))
                    {

                        DateTime startDate = Convert.ToDateTime("01-JUL-" + Settings.SYear, CultureInfo.InvariantCulture);

                        startdate = startDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        DateTime endDate;
                        endDate = startDate.AddMonths(1);
                        endDate = endDate.AddDays(-1);
                        enddate = endDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                    }
                    if (title.Contains("August"))
                    {

                        DateTime startDate = Convert.ToDateTime("01-AUG-" + Settings.SYear, CultureInfo.InvariantCulture);

                        startdate = startDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        DateTime endDate;
                        endDate = startDate.AddMonths(1);
                        endDate = endDate.AddDays(-1);
                        enddate = endDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                    }
                    if (title.Contains("September"))
                    {
                        DateTime startDate = Convert.ToDateTime("01-SEP-" + Settings.SYear, CultureInfo.InvariantCulture);

                        startdate = startDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        DateTime endDate;
                        endDate = startDate.AddMonths(1);
                        endDate = endDate.AddDays(-1);
                        enddate = endDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                    }
                    if (title.Contains("October"))
                    {
                        DateTime startDate = Convert.ToDateTime("01-OCT-" + Settings.SYear, CultureInfo.InvariantCulture);

                        startdate = startDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        DateTime endDate;
                        endDate = startDate.AddMonths(1);
                        endDate = endDate.AddDays(-1);
                        enddate = endDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                    }
                    // This only tests for "Nov", so a title such as "November" also matches here.
                    if (title.Contains("Nov"))
                    {
                        DateTime startDate = Convert.ToDateTime("01-NOV-" + Settings.SYear, CultureInfo.InvariantCulture);

                        startdate = startDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        DateTime endDate;
                        endDate = startDate.AddMonths(1);
                        endDate = endDate.AddDays(-1);
                        enddate = endDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                    }

                    if (title.Contains("Dec"))
                    {
                        DateTime startDate = Convert.ToDateTime("01-DEC-" + Settings.SYear, CultureInfo.InvariantCulture);

                        startdate = startDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        DateTime endDate;
                        endDate = startDate.AddMonths(1);
                        endDate = endDate.AddDays(-1);
                        enddate = endDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                    }
                    if (title.Contains("Jan"))
                    {
                        // January to March come after December within the range, so they take
                        // EYear. When SYear equals EYear, these months fall in the same year as
                        // all the others.
                        DateTime startDate = Convert.ToDateTime("01-JAN-" + Settings.EYear, CultureInfo.InvariantCulture);

                        startdate = startDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        DateTime endDate;
                        endDate = startDate.AddMonths(1);
                        endDate = endDate.AddDays(-1);
                        enddate = endDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                    }
                    if (title.Contains("Feb"))
                    {
                        // For February, the same add-a-month, subtract-a-day step yields the 28th,
                        // or the 29th in a leap year.
                        DateTime startDate = Convert.ToDateTime("01-FEB-" + Settings.EYear, CultureInfo.InvariantCulture);

                        startdate = startDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        DateTime endDate;
                        endDate = startDate.AddMonths(1);
                        endDate = endDate.AddDays(-1);
                        enddate = endDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                    }
                    if (title.Contains("March"))
                    {
                        DateTime startDate = Convert.ToDateTime("01-MAR-" + Settings.EYear, CultureInfo.InvariantCulture);

                        startdate = startDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        DateTime endDate;
                        endDate = startDate.AddMonths(1);
                        endDate = endDate.AddDays(-1);
                        enddate = endDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                    }
                    // Month selections use the unfiltered summary endpoints with the computed
                    // dates instead of an ID segment.
                    string URLBranchwise = "api/POPendingBranchWise/" + startdate + "/" + enddate;

                    string URLMonth = "api/POPendingMonthWise/" + startdate + "/" + enddate;
                    string URLSales = "api/POPendingSaleswise/" + startdate + "/" + enddate;
                    string URLClient = "api/POPendingClientwise/" + startdate + "/" + enddate;
                    // Unlike the ID-based handlers, there is no "url" entry here, so the month
                    // breakdown path is not passed to the detail page. The tapped title goes under
                    // the key "Month".
                    NavigationParameters parameters = new NavigationParameters()
                    {
                        {"Branchwiseurl",URLBranchwise }, { "clientwiseurl",URLClient},{ "Saleswiseurl",URLSales},{ "Month",title}
                    };
                    await NavigationService.NavigateAsync("POPendingDetailPage", parameters);

                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);

            }
        }
    }
}
