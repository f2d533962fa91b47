/*
 * Drives a credit note dashboard page and turns a tap on one of its breakdown lists into
 * navigation to CreditNoteDetailPage. On navigation, or when ResetCommand runs, LoadDataAsync
 * builds period endpoints from the start and end month and year in Settings and hands them to
 * GetdataAsync. Each Selected handler reads the Name and ID of the tapped entry and builds
 * endpoints filtered by that ID. It passes them as navigation parameters, along with a label whose
 * key names the chosen dimension. Every handler catches its own exceptions and reports them
 * through Crashes.TrackError, so a failed tap never reaches the view.
 */
using chart.Help;
using chart.Infrastructure;
using chart.Services;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Globalization;
using System.Net.Http;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using chart.Models;

namespace chart.ViewModels
{
    public class CreditNotePageViewModel : NavigationViewModelBase
    {
        /// <summary>
        /// Written only by Selected, which stores this and enddate as dd-MMM-yyyy strings covering
        /// one month; the other methods declare locals with the same names, which hide these
        /// fields.
        /// </summary>
        string startdate;
        string enddate;
        /// <summary>
        /// Runs when an entry of the branch-wise list is tapped. The period runs from day 01 of
        /// Settings.Smonth in SYear to day 31 of Settings.Emonth in EYear. The branch ID becomes
        /// the last path segment of three endpoints.
        /// </summary>
        public async void SelectedBranch(int selectedDataPointIndex)
        {
            try
            {
                // An empty list does nothing. An index past the end still throws, the catch below
                // records it, and no navigation happens.
                if (Branchwiselist.Count > 0)
                {
                    // This local hides the startdate field, so the field keeps whatever Selected
                    // last wrote.
                    string startdate = "01-" + Settings.Smonth + "-" + Settings.SYear;
                    string Enddate = "31-" + Settings.Emonth + "-" + Settings.EYear;
                    string Branch = Branchwiselist[selectedDataPointIndex].Name.ToString();

                    // A decimal? concatenates as an empty string when null, so a null ID yields a
                    // URL ending in "//" rather than throwing.
                    decimal? BranchID = Branchwiselist[selectedDataPointIndex].ID;

                    string url = "api/CNProrataMonthBranchWise/" + startdate + "/" + Enddate + "/" + BranchID + "/";
                    string Saleswiseurl = "api/CNProrataSalesBranchWise/" + startdate + "/" + Enddate + "/" + BranchID + "/";
                    string clientwiseurl = "api/CNProrataClientBranchWise/" + startdate + "/" + Enddate + "/" + BranchID + "/";

                    // The detail page gets the month-wise URL under "url" plus client-wise and
                    // sales-wise URLs, but no branch-wise one, because the branch is already
                    // fixed; the branch name travels under "Branch".
                    var Parameter = new NavigationParameters
                                {
                                   { "url", url},
                                   { "clientwiseurl", clientwiseurl},
                                   { "Saleswiseurl", Saleswiseurl},
                                  { "Branch", Branch}, };
                    await NavigationService.NavigateAsync("CreditNoteDetailPage", Parameter, false);

                }

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }


        /// <summary>
        /// Same flow as SelectedBranch, but for the client-wise list. The client ID filters the
        /// branch-wise, month-wise and sales-wise endpoints.
        /// </summary>
        public async void SelectedClient(int selectedDataPointIndex)
        {
            try
            {
                if (Clientwiselist.Count > 0)
                {
                    string Client = Clientwiselist[selectedDataPointIndex].Name.ToString();

                    decimal? ClientID = Clientwiselist[selectedDataPointIndex].ID;
                    string startdate = "01-" + Settings.Smonth + "-" + Settings.SYear;
                    string Enddate = "31-" + Settings.Emonth + "-" + Settings.EYear;
                    string url = "api/CNProrataBranchclientwise/" + startdate + "/" + Enddate + "/" + ClientID + "/";
                    string Monthwiseurl = "api/CNProrataMonthclientwise/" + startdate + "/" + Enddate + "/" + ClientID + "/";
                    string Saleswiseurl = "api/CNProrataSalesclientwise/" + startdate + "/" + Enddate + "/" + ClientID + "/";
                    // The branch-wise URL goes under "Branchwiseurl" and the month-wise URL under
                    // "url". No client-wise URL is sent because the client is chosen, and its name
                    // goes under "Client".
                    var Parameter = new NavigationParameters
                                       {
                                         { "Branchwiseurl", url},
                                        { "url", Monthwiseurl},
                                       { "Saleswiseurl", Saleswiseurl},
                                       { "Client", Client},
                                       };
                    await NavigationService.NavigateAsync("CreditNoteDetailPage", Parameter, false);

                }

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Same flow for the sales-wise list. The user ID filters the branch-wise, month-wise and
        /// client-wise endpoints, and the sales-wise breakdown is left out.
        /// </summary>
        public async void Selectedsales(int selectedDataPointIndex)
        {
            try
            {
                if (Saleswiselist.Count > 0)
                {
                    string User = Saleswiselist[selectedDataPointIndex].Name.ToString();
                    decimal? userID = Saleswiselist[selectedDataPointIndex].ID;
                    string startdate = "01-" + Settings.Smonth + "-" + Settings.SYear;
                    string Enddate = "31-" + Settings.Emonth + "-" + Settings.EYear;
                    string url = "api/CNProrataBranchsaleswise/" + startdate + "/" + Enddate + "/" + userID + "/";
                    string Monthwiseurl = "api/CNProrataMonthsaleswise/" + startdate + "/" + Enddate + "/" + userID + "/";
                    string clientwiseurl = "api/CNProrataClientsaleswise/" + startdate + "/" + Enddate + "/" + userID + "/";
                    // As in the other handlers, "url" carries the month-wise endpoint; the tapped
                    // entry's name travels under "User".
                    var Parameter = new NavigationParameters
                                        {
                                           { "Branchwiseurl", url},
                                            { "url", Monthwiseurl},
                                            { "clientwiseurl", clientwiseurl},
                                           { "User", User},
                                           };
                    await NavigationService.NavigateAsync("CreditNoteDetailPage", Parameter, false);

                }

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
        /// <summary>
        /// Wires ResetCommand and builds the page title from the year range held in Settings.
        /// </summary>
        public CreditNotePageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService) :
            base(deviceService, navigationService, pageDialogService)
        {
            
            ResetCommand = new DelegateCommand(OnResetCommandExecuted);

            // Equal years show one calendar year, as "Calender Year : <SYear>". Otherwise the span
            // is shown as "Financial Year : <SYear>-<EYear>".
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
        /// Reloads the page for the same Settings range. LoadDataAsync catches its own errors, so
        /// this catch sees only what escapes it.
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
        /// async void: exceptions after the first await are caught here, not by the caller. IsBusy
        /// is cleared on success; LoadDataAsync also clears it itself.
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
        /// Loads the page-wide figures for the whole Settings range. These endpoints carry no ID
        /// segment, unlike the ones built by the Selected handlers.
        /// </summary>
        private async Task LoadDataAsync()
        {
            // Set here as well as by OnNavigatingTo so that a reload through ResetCommand also
            // shows the busy state.
            IsBusy = true;
            try
            {
                string startdate = "01-" + Settings.Smonth + "-" + Settings.SYear;
                string Enddate = "31-" + Settings.Emonth + "-" + Settings.EYear;
                string url = "api/CNProrataBranchWise/" + startdate + "/" + Enddate;
                string Monthwiseurl = "api/CNProrataMonthWise/" + startdate + "/" + Enddate;
                string Saleswiseurl = "api/CNProrataSaleswise/" + startdate + "/" + Enddate;
                string clientwiseurl = "api/CNProrataClientwise/" + startdate + "/" + Enddate;

                await GetdataAsync(url, Monthwiseurl, clientwiseurl, null);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

            // Placed after the catch, so the busy flag clears whether loading succeeded or failed.
            IsBusy = false;
        }
        /// <summary>
        /// Turns a tapped month in MonthWiselist into a one-month period and opens the detail page
        /// for it. Each test runs in turn, since none is an else-if, and matches by substring.
        /// "Nov", "Dec", "Jan" and "Feb" match both full and short names.
        /// </summary>
        public async void Selected(int media)
        {
            try
            {

                string Month = MonthWiselist[media].Name.ToString();
                // April through December take Settings.SYear and January through March take
                // Settings.EYear, so a range that starts in April spans two calendar years.
                if (Month.Contains("April"))
                {
                    // Parsed with the invariant culture so the English month abbreviation reads
                    // the same on any device locale. It is formatted back as dd-MMM-yyyy, and one
                    // month later minus one day gives the month's last day.
                    DateTime thisDay = System.Convert.ToDateTime("01-APR-" + Settings.SYear, CultureInfo.InvariantCulture);
                    startdate = thisDay.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    enddate = thisDay.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Month.Contains("May"))
                {
                    DateTime thisDay = System.Convert.ToDateTime("01-MAY-" + Settings.SYear, CultureInfo.InvariantCulture);
                    startdate = thisDay.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    enddate = thisDay.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Month.Contains("June"))
                {
                    DateTime thisDay = System.Convert.ToDateTime("01-JUN-" + Settings.SYear, CultureInfo.InvariantCulture);
                    startdate = thisDay.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    enddate = thisDay.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Month.Contains("July"))
                {
                    DateTime thisDay = System.Convert.ToDateTime("01-JUL-" + Settings.SYear, CultureInfo.InvariantCulture);
                    startdate = thisDay.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    enddate = thisDay.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Month.Contains("August"))
                {
                    DateTime thisDay = System.Convert.ToDateTime("01-AUG-" + Settings.SYear, CultureInfo.InvariantCulture);
                    startdate = thisDay.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    enddate = thisDay.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Month.Contains("September"))
                {
                    DateTime thisDay = System.Convert.ToDateTime("01-SEP-" + Settings.SYear, CultureInfo.InvariantCulture);
                    startdate = thisDay.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    enddate = thisDay.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Month.Contains("October"))
                {
                    DateTime thisDay = System.Convert.ToDateTime("01-OCT-" + Settings.SYear, CultureInfo.InvariantCulture);
                    startdate = thisDay.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    enddate = thisDay.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Month.Contains("Nov"))
                {
                    DateTime thisDay = System.Convert.ToDateTime("01-NOV-" + Settings.SYear, CultureInfo.InvariantCulture);
                    startdate = thisDay.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    enddate = thisDay.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Month.Contains("Dec"))
                {
                    DateTime thisDay = System.Convert.ToDateTime("01-DEC-" + Settings.SYear, CultureInfo.InvariantCulture);
                    startdate = thisDay.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    enddate = thisDay.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }

                if (Month.Contains("Jan"))
                {
                    DateTime thisDay = System.Convert.ToDateTime("01-JAN-" + Settings.EYear, CultureInfo.InvariantCulture);
                    startdate = thisDay.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    enddate = thisDay.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Month.Contains("Feb"))
                {
                    DateTime thisDay = System.Convert.ToDateTime("01-FEB-" + Settings.EYear, CultureInfo.InvariantCulture);
                    // For February, 01-FEB plus one month is 01-MAR, and minus one day gives the
                    // 28th, or the 29th when EYear is a leap year.
                    startdate = thisDay.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    enddate = thisDay.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                if (Month.Contains("March"))
                {
                    DateTime thisDay = System.Convert.ToDateTime("01-MAR-" + Settings.EYear, CultureInfo.InvariantCulture);
                    startdate = thisDay.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    enddate = thisDay.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);

                }
                // Same endpoint names as LoadDataAsync, narrowed to the single month computed
                // above instead of the full Settings range.
                string url = "api/CNProrataBranchWise/" + startdate + "/" + enddate;
                string Monthwiseurl = "api/CNProrataMonthWise/" + startdate + "/" + enddate;
                string Saleswiseurl = "api/CNProrataSaleswise/" + startdate + "/" + enddate;
                string clientwiseurl = "api/CNProrataClientwise/" + startdate + "/" + enddate;
                // The month name goes under "Month" and no month-wise URL is passed, because the
                // month is already chosen.
                var Parameter = new NavigationParameters
                                 {
                                   { "Branchwiseurl", url},
                                   { "clientwiseurl", clientwiseurl},
                                   { "Saleswiseurl", Saleswiseurl},
                                  { "Month", Month},
                                 };
                await NavigationService.NavigateAsync("CreditNoteDetailPage", Parameter, false);

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }


    }
}
