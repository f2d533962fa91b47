/*
 * Drives the campaign chart page. On arrival and on reset, it builds four campaign report URLs
 * over the period stored in Settings and passes them to the inherited GetdataAsync, which fills
 * the branch, month, client and sales lists that the charts read. When a data point is tapped, the
 * view calls SelectedBranch, SelectedClient, Selectedsales or Selected with the point's index.
 * Each of these reads that item's Name and ID (or its month label), builds URLs narrowed to the
 * choice, and navigates to CampaignDetailPage with those URLs as parameters. The period is read
 * from Settings on every load or tap, but the page title is read only once.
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
    public class CampaignPageViewModel : NavigationViewModelBase
    {
        /// <summary>
        /// Month range that Selected computes. These are fields, not locals, so if a label matches
        /// none of its checks, the range from the previous tap is reused. On the very first tap it
        /// is null.
        /// </summary>
        string startdate, enddate;
        public CampaignPageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService)
             : base(deviceService, navigationService, pageDialogService)
        {
            // The reset command reloads all four lists without navigating away. LoadDataAsync
            // raises and clears IsBusy itself.
            this.ResetCommand = new DelegateCommand(this.OnResetCommandExecuted);
            // Equal start and end years mean a calendar year, shown as one year; otherwise the
            // span SYear-EYear is shown. Settings is read only in the constructor, so the title
            // does not follow later changes.
            if (Settings.SYear == Settings.EYear)
                Pagetittle = "Calender Year : " + Settings.SYear;
            else
                Pagetittle = "Financial Year : " + Settings.SYear + "-" + Settings.EYear;
        }

        /// <summary>
        /// async void so it fits the command's Action signature. Every exception has to be caught
        /// here because an async void method returns no Task a caller could observe.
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
        /// Loads charts on arrival. If LoadDataAsync throws, IsBusy stays true because the
        /// reset sits inside the try.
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
        /// Fetches the unfiltered campaign data for the whole period in Settings. Exceptions are
        /// caught and logged inside, so the returned Task always completes normally, and IsBusy is
        /// cleared after the try on both paths.
        /// </summary>
        private async Task LoadDataAsync()
        {

            IsBusy = true;
            try
            {
                // The range text is 01-<Smonth>-<SYear> to 31-<Emonth>-<EYear>. It is built as
                // plain strings and placed directly into the URL path.
                string StrtDate = "01" + "-" + Settings.Smonth + "-" + Settings.SYear;
                string EndDate = "31" + "-" + Settings.Emonth + "-" + Settings.EYear;
                // Unfiltered endpoints take the range as two path segments:
                // api/<endpoint>/<start>/<end>, with no trailing slash.
                var bbranchwiseurl = "api/CampaignBranchWise/" + StrtDate + "/" + EndDate;
                var ccollectionurl = "api/CampaignMonthWise/" + StrtDate + "/" + EndDate;
                var ssaleswiseurl = "api/CampaignSaleswise/" + StrtDate + "/" + EndDate;
                var cclientwiseurl = "api/CampaignClientwise/" + StrtDate + "/" + EndDate;


                // Arguments go in the order branch, month, client, sales. The client URL comes
                // before the sales URL, unlike the order the variables are declared in, so keep
                // this call in step with GetdataAsync's parameter order.
                await GetdataAsync(bbranchwiseurl, ccollectionurl, cclientwiseurl, ssaleswiseurl);
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
            IsBusy = false;
        }

        /// <summary>
        /// Handles a tapped branch point by index. It sends month, sales and client URLs filtered
        /// by that branch's ID. No branch URL is sent, since the branch is already fixed.
        /// </summary>
        public async void SelectedBranch(int selectedDataPointIndex)
        {
            try
            {
                // Only an empty list is screened out. The index is used as given, so any exception
                // from a bad index ends up in the catch below.
                if (Branchwiselist.Count > 0)
                {
                    string StrtDate = "01" + "-" + Settings.Smonth + "-" + Settings.SYear;
                    string EndDate = "31" + "-" + Settings.Emonth + "-" + Settings.EYear;
                    var branch = Branchwiselist[selectedDataPointIndex].Name.ToString();
                    decimal? id = Branchwiselist[selectedDataPointIndex].ID;
                    // Filtered URLs add the ID as a third segment with a trailing slash:
                    // api/<endpoint>/<start>/<end>/<id>/. A null ID concatenates as empty text,
                    // which leaves an empty segment.
                    var ccollectionurl = "api/CampaignMonthBranchWise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    var ssaleswiseurl = "api/CampaignSalesBranchWise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    var cclientwiseurl = "api/CampaignClientBranchWise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    // The detail page looks these values up by key, so the exact spelling and
                    // casing (url, clientwiseurl, Saleswiseurl, Branch) must be kept.
                    NavigationParameters message = new NavigationParameters()
                     {
                         { "url", ccollectionurl },
                         { "clientwiseurl", cclientwiseurl },
                         { "Saleswiseurl", ssaleswiseurl },
                       { "Branch", branch }
                    };

                    await NavigationService.NavigateAsync("CampaignDetailPage", message);

                }
            }
            catch (Exception e)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
            }
        }



        /// <summary>
        /// Same pattern for a tapped client. It sends branch, month and sales URLs filtered by the
        /// client's ID, with the client's name under Client. No client URL is sent.
        /// </summary>
        public async void SelectedClient(int selectedDataPointIndex)
        {
            try
            {
                if (Clientwiselist.Count > 0)
                {
                    var client = Clientwiselist[selectedDataPointIndex].Name.ToString();
                    decimal? id = Clientwiselist[selectedDataPointIndex].ID;
                    string StrtDate = "01" + "-" + Settings.Smonth + "-" + Settings.SYear;
                    string EndDate = "31" + "-" + Settings.Emonth + "-" + Settings.EYear;
                    var branchwiseurl = "api/CampaignBranchclientwise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    var ccollectionurl = "api/CampaignMonthclientwise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    var ssaleswiseurl = "api/CampaignSalesclientwise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    // The month URL again uses the key url, so the detail page finds the month
                    // chart under the same key whichever selection opened it.
                    NavigationParameters message = new NavigationParameters()
                     {
                         { "Branchwiseurl", branchwiseurl },
                         { "url", ccollectionurl },
                         { "Saleswiseurl", ssaleswiseurl },
                       { "Client", client }
                    };

                    await NavigationService.NavigateAsync("CampaignDetailPage", message);

                }
            }
            catch (Exception e)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
            }
        }
        /// <summary>
        /// For a tapped salesperson point, it sends branch, month and client URLs filtered by that
        /// ID. The name goes under the key User, not Sales.
        /// </summary>
        public async void Selectedsales(int selectedDataPointIndex)
        {
            try
            {
                if (Saleswiselist.Count > 0)
                {
                    var Sales = Saleswiselist[selectedDataPointIndex].Name.ToString();
                    decimal? id = Saleswiselist[selectedDataPointIndex].ID;
                    string StrtDate = "01" + "-" + Settings.Smonth + "-" + Settings.SYear;
                    string EndDate = "31" + "-" + Settings.Emonth + "-" + Settings.EYear;
                    var branchwiseurl = "api/CampaignBranchsaleswise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    var ccollectionurl = "api/CampaignMonthsaleswise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    var cclientwiseurl = "api/CampaignClientsaleswise/" + StrtDate + "/" + EndDate + "/" + id + "/";
                    NavigationParameters message = new NavigationParameters()
                     {
                         { "Branchwiseurl", branchwiseurl },
                         { "url", ccollectionurl },
                         { "clientwiseurl", cclientwiseurl },
                       { "User", Sales }
                    };

                    await NavigationService.NavigateAsync("CampaignDetailPage", message);

                }
            }
            catch (Exception e)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
            }
        }


        /// <summary>
        /// Handles a tapped month point by index. The month name in the label becomes that month's
        /// first and last day, and the unfiltered branch, sales and client endpoints are queried
        /// over just that month. No month URL is sent.
        /// </summary>
        public async void Selected(int media)
        {
            try
            {
                if (MonthWiselist.Count > 0)
                {
                    // Labels are matched by substring, so a label only has to contain the month
                    // name (or Nov, Dec, Jan, Feb) rather than equal it.
                    var month = MonthWiselist[media].Name.ToString();


                    // April to December take SYear and January to March take EYear, which places
                    // each month of a two-year financial year in its own year. When both years are
                    // equal, all twelve months share it. The checks are separate ifs, so all of
                    // them run and a later match would overwrite an earlier one.
                    if (month.Contains("April"))
                    {
                        var datevalue = Convert.ToDateTime("01-APR-" + Settings.SYear, CultureInfo.InvariantCulture);
                        startdate = datevalue.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        // The first day plus one month, minus one day, gives the month's last day.
                        // For example, 01-APR yields 30-Apr, and February of a leap year yields
                        // 29-Feb.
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
                        // Dates are parsed and formatted with the invariant culture, so these English
                        // month abbreviations work whatever the device culture.
                        var datevalue = Convert.ToDateTime("01-MAR-" + Settings.EYear, CultureInfo.InvariantCulture);
                        startdate = datevalue.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        enddate = datevalue.AddMonths(1).AddDays(-1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                    }

                    // Unlike the other taps, these URLs carry the month's real first and last
                    // days, with no ID segment and no trailing slash.
                    var branchwiseurl = "api/CampaignBranchWise/" + startdate + "/" + enddate;
                    var ssaleswiseurl = "api/CampaignSaleswise/" + startdate + "/" + enddate;
                    var cclientwiseurl = "api/CampaignClientwise/" + startdate + "/" + enddate;

                    // Month carries the raw label from the list, not the computed dates.
                    NavigationParameters message = new NavigationParameters()
                     {
                         { "Branchwiseurl", branchwiseurl },
                         { "clientwiseurl", cclientwiseurl },
                         { "Saleswiseurl", ssaleswiseurl },
                       { "Month", month }
                    };

                    await NavigationService.NavigateAsync("CampaignDetailPage", message);

                  
                }
            }
            catch (Exception e)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
            }
        }


    }
}
