/*
 * Builds date-range API paths from the year and month values in Settings and drives a chart page
 * that shows sales prorata data by branch, month, client and salesperson. On navigation or reset,
 * LoadDataAsync builds four summary paths over the full Settings range and hands them to
 * GetdataAsync. When a chart point is tapped, one of the Selected methods reads that item's name
 * and ID from the matching list. It then builds paths for the other views, filtered by that item,
 * and navigates to SaleProrataDetailPage with them. Month selection instead narrows the date range
 * to the tapped month and reuses the unfiltered summary endpoints.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Prism.Navigation;
using Prism.Commands;
using Prism.Services;
using chart.Infrastructure;
using chart.Models;
using chart.Services;
using Microsoft.AppCenter.Crashes;
using chart.Help;

namespace chart.ViewModels
{
    /// <summary>
    /// Every handler is async void and catches every exception itself, sending it to
    /// Crashes.TrackError, so a failed fetch or navigation is reported and not rethrown to the UI.
    /// </summary>
    public class SaleProrataPageViewModel : NavigationViewModelBase
    {
        /// <summary>
        /// The URL keys sent to the detail page follow one pattern across the selection handlers:
        /// "url" carries the month-wise path, and the key for the tapped dimension is left out,
        /// here "Branchwiseurl".
        /// </summary>
        public async void SelectedBranch(int selectedDataPointIndex)
        {
            try
            {
                // Only an empty list is skipped; an index outside the list throws, and the catch
                // below reports it.
                if (Branchwiselist.Count > 0)
                {
                    // Every start date is day 01 of Smonth in SYear and every end date is day 31
                    // of Emonth in EYear, joined with dashes. For example, Smonth "Apr" and SYear
                    // "2023" give "01-Apr-2023".
                    string Startdate = "01" + "-" + Settings.Smonth + "-" + Settings.SYear;
                    string Enddate = "31" + "-" + Settings.Emonth + "-" + Settings.EYear;

                    string Branch = Branchwiselist[selectedDataPointIndex].Name.ToString();
                    string Branchid = Branchwiselist[selectedDataPointIndex].ID.ToString();
                    // The branch ID becomes the last path segment, after the two dates, and each
                    // path ends with a slash.
                    string uri = "api/SalesProrataMonthBranchWise" + '/' + Startdate + '/' + Enddate + '/' + Branchid + '/';
                    string uri2 = "api/SalesProrataSalesBranchWise" + '/' + Startdate + '/' + Enddate + '/' + Branchid + '/';
                    string uri3 = "api/SalesProrataClientBranchWise" + '/' + Startdate + '/' + Enddate + '/' + Branchid + '/';

                    NavigationParameters S = new NavigationParameters
                    {
                        { "url", uri },{ "clientwiseurl", uri3 },{ "Saleswiseurl", uri2 },
                        { "Branch", Branch }
                    };
                    await NavigationService.NavigateAsync("SaleProrataDetailPage", S);

                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

        }
        /// <summary>
        /// Mirrors SelectedBranch for a tapped client: it passes branch-wise, month-wise and
        /// salesperson-wise paths filtered by the client ID and leaves out the client-wise key.
        /// </summary>
        public async void SelectedClient(int selectedDataPointIndex)
        {
            try
            {
                if (Clientwiselist.Count > 0)
                {
                    string Client = Clientwiselist[selectedDataPointIndex].Name.ToString();
                    string Clientid = Clientwiselist[selectedDataPointIndex].ID.ToString();
                    string Startdate = "01" + "-" + Settings.Smonth + "-" + Settings.SYear;
                    string Enddate = "31" + "-" + Settings.Emonth + "-" + Settings.EYear;
                    string uri = "api/SalesProrataBranchclientwise" + '/' + Startdate + '/' + Enddate + '/' + Clientid + '/';
                    string uri2 = "api/SalesProrataMonthclientwise" + '/' + Startdate + '/' + Enddate + '/' + Clientid + '/';
                    string uri3 = "api/SalesProrataSalesclientwise" + '/' + Startdate + '/' + Enddate + '/' + Clientid + '/';

                    NavigationParameters S = new NavigationParameters
                    {
                        { "Branchwiseurl", uri },{ "url", uri2 },{ "Saleswiseurl", uri3 },
                        { "Client", Client }
                    };
                    await NavigationService.NavigateAsync("SaleProrataDetailPage", S);

                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

        }
        /// <summary>
        /// Mirrors SelectedBranch for a tapped salesperson, but the label goes under "User" rather
        /// than "Sales", and the client-wise path replaces the salesperson-wise one.
        /// </summary>
        public async void Selectedsales(int selectedDataPointIndex)
        {
            try
            {
                if (Saleswiselist.Count > 0)
                {
                    string Sales = Saleswiselist[selectedDataPointIndex].Name.ToString();
                    string Salesid = Saleswiselist[selectedDataPointIndex].ID.ToString();
                    string Startdate = "01" + "-" + Settings.Smonth + "-" + Settings.SYear;
                    string Enddate = "31" + "-" + Settings.Emonth + "-" + Settings.EYear;
                    string uri = "api/SalesProrataBranchsaleswise" + '/' + Startdate + '/' + Enddate + '/' + Salesid + '/';
                    string uri2 = "api/SalesProrataMonthsaleswise" + '/' + Startdate + '/' + Enddate + '/' + Salesid + '/';
                    string uri3 = "api/SalesProrataClientsaleswise" + '/' + Startdate + '/' + Enddate + '/' + Salesid + '/';

                    NavigationParameters S = new NavigationParameters
                    {
                        { "Branchwiseurl", uri },{ "url", uri2 },{ "clientwiseurl", uri3 },
                        { "User", Sales}
                    };
                    await NavigationService.NavigateAsync("SaleProrataDetailPage", S);

                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

        }
        /// <summary>
        /// These hold the month range chosen in Selected. Nothing else in this class sets them, so
        /// they keep their last values between calls.
        /// </summary>
        string startdate;
        string enddate;
        /// <summary>
        /// The page title depends only on Settings at construction time. If SYear equals EYear, for
        /// example both "2024", it reads "Calender Year : 2024". Otherwise, for example "2023" and
        /// "2024", it reads "Financial Year : 2023-2024".
        /// </summary>
        public SaleProrataPageViewModel(
            IDeviceService deviceService,
            INavigationService navigationService,
            IPageDialogService pageDialogService) : base(deviceService, navigationService, pageDialogService)
        {

            ResetCommand = new DelegateCommand(OnResetCommandExecuted);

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
        /// Reset reloads over the same Settings range and relies on LoadDataAsync to toggle IsBusy.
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
        public override async void OnNavigatingTo(INavigationParameters parameters)
        {
            // The base call runs first so that its navigation handling is done before the data
            // load starts.
            base.OnNavigatingTo(parameters);

            try
            {
                // IsBusy is set here before LoadDataAsync sets it again. Because LoadDataAsync
                // catches its own errors, execution always reaches the reset on the next lines.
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
        /// Builds the four unfiltered summary paths over the whole Settings range and awaits one
        /// GetdataAsync call for all of them.
        /// </summary>
        private async Task LoadDataAsync()
        {
            IsBusy = true;
            try
            {
                string Startdate = "01" + "-" + Settings.Smonth + "-" + Settings.SYear;
                string Enddate = "31" + "-" + Settings.Emonth + "-" + Settings.EYear;
                string Branchuri = "api/SalesProrataBranchWise" + '/' + Startdate + '/' + Enddate;
                string Monthuri = "api/SalesProrataMonthWise" + '/' + Startdate + '/' + Enddate;
                string Saleuri = "api/SalesProrataSaleswise" + '/' + Startdate + '/' + Enddate;
                string Clienturi = "api/SalesProrataClientwise" + '/' + Startdate + '/' + Enddate;
                // The arguments go in the order branch, month, client, sale, which is not the
                // order the paths are declared in above.
                await GetdataAsync(Branchuri, Monthuri, Clienturi, Saleuri);

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

            // LoadDataAsync catches its own errors, so this line runs on failure too and the
            // indicator never stays on.
            IsBusy = false;
        }

        /// <summary>
        /// Maps a tapped month-chart point to a one-month date range and opens the detail page for
        /// that month. The index selects from MonthWiselist with no count check, so an out-of-range
        /// index throws and is reported by the catch.
        /// </summary>
        public async void Selected(int media)
        {
            try
            {
                String Monthname = MonthWiselist[media].Name.ToString();

                // The checks are separate ifs, not else-ifs, so every match runs and the last
                // matching block sets the dates. If no name matches, startdate and enddate keep
                // whatever they held from an earlier call, or null on the first call.
                if (Monthname.Contains("April"))
                {

                    // April to December use SYear, and January to March use EYear, which places
                    // the months in an April-to-March span. Each block parses day 01 of its month
                    // in the invariant culture, then steps one month forward and one day back to
                    // find the month's last day.
                    DateTime dat = Convert.ToDateTime("01" + "-" + "APR" + '-' + Settings.SYear, CultureInfo.InvariantCulture);
                    startdate = dat.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    // Worked example for April 2023: 01-Apr-2023 plus one month is 01-May-2023,
                    // and minus one day is 30-Apr-2023. This gives the end date "30-Apr-2023",
                    // because the dd-MMM-yyyy format in the invariant culture writes the month as
                    // "Apr".
                    DateTime finalend = dat.AddMonths(1).AddDays(-1);
                    enddate = finalend.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Monthname.Contains("May"))
                {

                    DateTime dat = Convert.ToDateTime("01" + "-" + "MAY" + '-' + Settings.SYear, CultureInfo.InvariantCulture);
                    startdate = dat.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    DateTime finalend = dat.AddMonths(1).AddDays(-1);
                    enddate = finalend.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Monthname.Contains("June"))
                {

                    DateTime dat = Convert.ToDateTime("01" + "-" + "JUN" + '-' + Settings.SYear, CultureInfo.InvariantCulture);
                    startdate = dat.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    DateTime finalend = dat.AddMonths(1).AddDays(-1);
                    enddate = finalend.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Monthname.Contains("July"))
                {

                    DateTime dat = Convert.ToDateTime("01" + "-" + "JUL" + '-' + Settings.SYear, CultureInfo.InvariantCulture);
                    startdate = dat.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    DateTime finalend = dat.AddMonths(1).AddDays(-1);
                    enddate = finalend.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Monthname.Contains("August"))
                {

                    DateTime dat = Convert.ToDateTime("01" + "-" + "AUG" + '-' + Settings.SYear, CultureInfo.InvariantCulture);
                    startdate = dat.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    DateTime finalend = dat.AddMonths(1).AddDays(-1);
                    enddate = finalend.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Monthname.Contains("September"))
                {

                    DateTime dat = Convert.ToDateTime("01" + "-" + "SEP" + '-' + Settings.SYear, CultureInfo.InvariantCulture);
                    startdate = dat.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    DateTime finalend = dat.AddMonths(1).AddDays(-1);
                    enddate = finalend.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Monthname.Contains("October"))
                {

                    DateTime dat = Convert.ToDateTime("01" + "-" + "OCT" + '-' + Settings.SYear, CultureInfo.InvariantCulture);
                    startdate = dat.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    DateTime finalend = dat.AddMonths(1).AddDays(-1);
                    enddate = finalend.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                // From November through February the month names are matched by their short forms,
                // so any month name containing "Nov", "Dec", "Jan" or "Feb" selects these blocks.
                if (Monthname.Contains("Nov"))
                {

                    DateTime dat = Convert.ToDateTime("01" + "-" + "NOV" + '-' + Settings.SYear, CultureInfo.InvariantCulture);
                    startdate = dat.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    DateTime finalend = dat.AddMonths(1).AddDays(-1);
                    enddate = finalend.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Monthname.Contains("Dec"))
                {

                    DateTime dat = Convert.ToDateTime("01" + "-" + "DEC" + '-' + Settings.SYear, CultureInfo.InvariantCulture);
                    startdate = dat.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    DateTime finalend = dat.AddMonths(1).AddDays(-1);
                    enddate = finalend.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Monthname.Contains("Jan"))
                {

                    DateTime dat = Convert.ToDateTime("01" + "-" + "JAN" + '-' + Settings.EYear, CultureInfo.InvariantCulture);
                    startdate = dat.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    DateTime finalend = dat.AddMonths(1).AddDays(-1);
                    enddate = finalend.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Monthname.Contains("Feb"))
                {

                    DateTime dat = Convert.ToDateTime("01" + "-" + "FEB" + '-' + Settings.EYear, CultureInfo.InvariantCulture);
                    startdate = dat.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    // Working this back from the first of the next month finds the true length of
                    // February. With EYear 2024, 01-Mar-2024 minus one day gives "29-Feb-2024".
                    DateTime finalend = dat.AddMonths(1).AddDays(-1);
                    enddate = finalend.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Monthname.Contains("March"))
                {

                    DateTime dat = Convert.ToDateTime("01" + "-" + "MAR" + '-' + Settings.EYear, CultureInfo.InvariantCulture);
                    startdate = dat.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    DateTime finalend = dat.AddMonths(1).AddDays(-1);
                    enddate = finalend.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                // These paths use the same unfiltered endpoints as LoadDataAsync but with the
                // one-month range. No month-wise path is sent, so the parameters below carry no
                // "url" key.
                string Branchuri = "api/SalesProrataBranchWise" + '/' + startdate + '/' + enddate;
                string Saleuri = "api/SalesProrataSaleswise" + '/' + startdate + '/' + enddate;
                string Clienturi = "api/SalesProrataClientwise" + '/' + startdate + '/' + enddate;

                NavigationParameters S = new NavigationParameters
                    {
                        { "Branchwiseurl", Branchuri },{ "clientwiseurl", Clienturi },{ "Saleswiseurl", Saleuri },
                        { "Month", Monthname }
                    };
                await NavigationService.NavigateAsync("SaleProrataDetailPage", S);

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
    }
}
