/*
 * Loads and shows the drill-down charts for one branch, month, client or sales user that was
 * picked on the main page. OnNavigatingTo reads a display label and up to five endpoint URLs from
 * the navigation parameters, sets the page title, and awaits GetdataAsync. GetdataAsync fetches
 * each chart's rows through its own REST client, fills the bound list and count properties, and
 * turns a section's visible flag off when that section has no URL, no rows or a failed request.
 * Chart heights are then worked out from the row counts.
 */
using chart.Help;
using chart.Infrastructure;
using chart.Models;
using chart.Services;
using Microsoft.AppCenter.Crashes;
using Plugin.Connectivity;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace chart
{
    public class MainDetailPageViewModel : NavigationViewModelBase
    {
        /// <summary>
        /// One REST client per chart section. Every GetdataAsync call replaces all five with fresh
        /// instances, so on the load path the ones built in the constructor are swapped out before
        /// they are used.
        /// </summary>
        GenericRestClient<Wise> _genericRestClient;
        GenericRestClient<Wise> _genericRestClientbranch; GenericRestClient<Wise> _genericRestClientProforma; GenericRestClient<Wise> _genericRestClientClient; GenericRestClient<Wise> _genericRestClientSales;
        /// <summary>
        /// Runs as the page is navigated to. It sets the title from whichever label key is present,
        /// then loads the data. IsBusy is set here and cleared after the load. The catch swallows
        /// any exception, so the final IsBusy = false runs even when reading a parameter throws.
        /// </summary>
        public override async void OnNavigatingTo(INavigationParameters parameters)
        {
            IsBusy = true;
            try
            {
                parameter = parameters;
                // The four label checks run in order and none of them returns early, so if more
                // than one key were present the last match would set the title.
                if (parameters.ContainsKey("Branch"))
                {
                    var branch = (string)parameters["Branch"];
                    // When the start year equals the end year, the title shows that one year.
                    // Otherwise it shows the range as start-end joined by a hyphen.
                    if (Settings.SYear == Settings.EYear)
                    {
                        Pagetittle = "Branch : " + branch + " : "+ Settings.SYear + "";
                    }
                    else
                    {
                        Pagetittle = "Branch : " + branch + " : " + Settings.SYear + "-" + Settings.EYear + "";
                    }
                }
                if (parameters.ContainsKey("Month"))
                {
                    // The Month title carries only the month label and no year, whichever year
                    // branch is taken.
                    var Month = (string)parameters["Month"];
                    if (Settings.SYear == Settings.EYear)
                    {
                        Pagetittle = "Month : " + Month + "";
                    }
                    else
                    {
                        Pagetittle = "Month : " + Month + "";
                    }
                }
                if (parameters.ContainsKey("User"))
                {
                    var User = (string)parameters["User"];
                    if (Settings.SYear == Settings.EYear)
                    {
                        Pagetittle = "User : " + User + " : " + Settings.SYear + "";
                    }
                    else
                    {
                        Pagetittle = "User : " + User + " : " + Settings.SYear + "-" + Settings.EYear + "";
                    }
                }
                if (parameters.ContainsKey("Client"))
                {
                    var client = (string)parameters["Client"];
                    if (Settings.SYear == Settings.EYear)
                    {
                        Pagetittle = "Client : " + client + " : " + Settings.SYear + "";
                    }
                    else
                    {
                        Pagetittle = "Client : " + client + " : " + Settings.SYear + "-" + Settings.EYear + "";
                    }
                }
                // The five URLs are passed through in the order GetdataAsync expects: branch,
                // month, proforma, client, sales. Any section whose URL is null is skipped there
                // and its flag is cleared.
                await GetdataAsync((string)parameters["Branchwiseurl"], (string)parameters["url"], (string)parameters["ProformaInvoicesurl"], (string)parameters["clientwiseurl"], (string)parameters["Saleswiseurl"]);
            }
            catch (Exception ex)
            {
                // A failure here is only reported to crash tracking. The page stays open with
                // whatever data the properties already held.
                Crashes.TrackError(ex);

            }

            IsBusy = false;
        }
        ObservableCollection<Wise> _ProformaInvoiceslist;
        public ObservableCollection<Wise> ProformaInvoiceslist
        {
            get => _ProformaInvoiceslist;
            set => SetProperty(ref _ProformaInvoiceslist, value);
        }
        public MainDetailPageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService)
           : base(deviceService, navigationService, pageDialogService)
        {
            _genericRestClient = new GenericRestClient<Wise>();
            _genericRestClientbranch = new GenericRestClient<Wise>();
            _genericRestClientClient = new GenericRestClient<Wise>();
            _genericRestClientSales = new GenericRestClient<Wise>();
            _genericRestClientProforma = new GenericRestClient<Wise>();
        }


        #region Private Methods
        /// <summary>
        /// Fetches the five data sets one after another, each inside its own try, so a failure in
        /// one does not stop the rest. A failed section hides its chart where it has a visibility
        /// flag. The height step at the end always runs, whether or not the device is connected.
        /// </summary>
        private async Task GetdataAsync(string branchwiseurl, string url, string proformaInvoicesurl, string clientwiseurl, string saleswiseurl)
        {

            IsBusy = true;

            try
            {
                // All four flags are reset to true before any fetch, so a section hidden by an
                // earlier load can reappear. Each section below clears only its own flag.
                monthvisible = true;
                Branchvisible = true;
                uservisible = true;
                clientvisible = true;
                // New clients are created on every call and are not reused across loads.
                _genericRestClient = new GenericRestClient<Wise>();
                _genericRestClientbranch = new GenericRestClient<Wise>();
                _genericRestClientClient = new GenericRestClient<Wise>();
                _genericRestClientSales = new GenericRestClient<Wise>();
                _genericRestClientProforma = new GenericRestClient<Wise>();
                // When offline, nothing is fetched. The flags stay true and the lists and counts
                // keep their previous values, and only an alert is shown.
                if (CrossConnectivity.Current.IsConnected)
                {
                    try
                    {

                        // The branch section is shown only when its URL is non-null and the
                        // response has at least one row.
                        if (branchwiseurl != null)
                        {
                            List<Wise> Branconferencet = await _genericRestClientbranch.GetAsync(branchwiseurl);
                            Branchwiselist = new ObservableCollection<Wise>(Branconferencet);
                            Branchcount = Branconferencet.Count;
                            // The empty if-body means a non-zero count leaves Branchvisible at the
                            // true value it was given at the start.
                            if(Branchcount !=0)
                            {

                            }
                            else
                            {
                                Branchvisible = false;
                            }
                        }
                        else
                        {

                            Branchvisible = false;
                        }


                    }
                    catch (Exception ex)
                    {
                        // A failed request hides only the branch chart. The month, proforma, sales
                        // and client fetches still run.
                        Branchvisible = false;
                        Crashes.TrackError(ex);
                    }


                    try
                    {

                        if (url != null)
                        {
                            List<Wise> conferencet = await _genericRestClient.GetAsync(url);
                            MonthWiselist = new ObservableCollection<Wise>(conferencet);
                            // The month count is read from the new collection rather than the
                            // list, which gives the same number.
                            Monthcount = MonthWiselist.Count;
                            if(Monthcount !=0)
                            {

                            }
                            else
                            {
                                monthvisible = false;
                            }
                        }
                        else
                        {
                          
                            monthvisible = false;
                        }

                    }
                    catch (Exception ex)
                    {
                        monthvisible = false;
                        Crashes.TrackError(ex);
                    }

                    try
                    {
                        // The proforma section has no visibility flag. A null URL or a failed
                        // request leaves ProformaInvoiceslist and ProformaInvoicescount at their
                        // earlier values.
                        if (proformaInvoicesurl != null)
                        {
                            List<Wise> Pconferencet = await _genericRestClientProforma.GetAsync(proformaInvoicesurl);
                            ProformaInvoiceslist = new ObservableCollection<Wise>(Pconferencet);
                            ProformaInvoicescount = Pconferencet.Count;
                        }
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                    }

                    try
                    {

                        // The sales data controls uservisible, the flag for the per-user chart.
                        if (saleswiseurl != null)
                        {
                            List<Wise> Salesconferencet = await _genericRestClientSales.GetAsync(saleswiseurl);
                            Saleswiselist = new ObservableCollection<Wise>(Salesconferencet);
                            Salescount = Salesconferencet.Count;
                            if(Salescount !=0)
                            {

                            }
                            else
                            {
                                uservisible = false;
                            } }
                        else
                        {
                          
                            uservisible = false;
                        }

                    }
                    catch (Exception ex)
                    {
                        uservisible = false;
                        Crashes.TrackError(ex);
                    }
                    try
                    {

                        // The client section follows the same rule as branch and sales: no URL,
                        // zero rows or an exception hides it.
                        if (clientwiseurl != null)
                        {
                            List<Wise> clientconferencet = await _genericRestClientClient.GetAsync(clientwiseurl);
                            Clientwiselist = new ObservableCollection<Wise>(clientconferencet);
                            Clientcount = clientconferencet.Count;
                            if(Clientcount !=0)
                            {

                            }
                            else
                            {
                                clientvisible = false;
                            }
                        }
                        else
                        {
                            clientvisible = false;
                        }

                    }
                    catch (Exception ex)
                    {
                        clientvisible = false;
                        Crashes.TrackError(ex);
                    }

                }
                else
                {
                    await PageDialogService.DisplayAlertAsync("Oh no!", "No Internet found. Check your Connection or try again ", "DISMISS");
                }
                // Each chart's height grows linearly with its row count: 50 per month, client or
                // sales row and 20 per branch row. For example, 12 months give 600 and 5 branches
                // give 100. Counts that were not refreshed keep their previous values here.
                try
                {
                    int  h= Monthcount * 50;
                    ChatmonthwiseHeightRequest = h;
                    int clienthi= Clientcount * 50;
                    ChatclientwiseHeightRequest = clienthi;
                    int Saleshi= Salescount * 50;
                    ChatSaleswiseHeightRequest =Saleshi;
                    int Branchhi  = Branchcount * 20;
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
        /// Backing field and bindable count of proforma rows, set only after a successful proforma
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
