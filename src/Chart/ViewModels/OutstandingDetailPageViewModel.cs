/*
 * Shows the detail of one outstanding account as four lists: invoices, proforma invoices,
 * collections and aging. Each list has a chart whose visibility and height follow its item count.
 * OnNavigatingTo takes the account passed under the "account" key, stores it in Account and starts
 * LoadDataAsync without awaiting it. LoadDataAsync builds four endpoint paths from the account's
 * ID and the reporting period in Settings. GetdataAsync fetches them one after another, each in
 * its own try, so one failure does not stop the rest. The email command passes the same account on
 * to EmailPage.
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
using chart.Views;
using Plugin.Connectivity;
using chart.Help;
using Microsoft.AppCenter.Crashes;

namespace chart.ViewModels
{
    public class OutstandingDetailPageViewModel : NavigationViewModelBase
    {
        #region Private Variables    
           private ObservableCollection<Wise> _AgingList;
        /// <summary>
        /// Unlike the other three clients, this one has no public property and is first created
        /// inside GetdataAsync.
        /// </summary>
        private GenericRestClient<Wise> _genericaccountaging;
        private Outstandingaccount _Account;
        private ObservableCollection<Wise> _Collectionlist;
        private ObservableCollection<Wise> _ProformaInvoiceslist;
        #endregion // Private variables end

        #region Constructor Methods   
        /// <summary>
        /// The aging client is not created here; GetdataAsync creates all four clients afresh
        /// before any fetch.
        /// </summary>
        public OutstandingDetailPageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService) : base(deviceService, navigationService, pageDialogService)
        {
            _genericRestClientInvoice = new GenericRestClient<Wise>();
            _genericRestClientCollection = new GenericRestClient<Wise>();
            _genericRestClientProforma = new GenericRestClient<Wise>();
            Emailbutton_Clicked = new DelegateCommand(Emailbutton);
        }
        /// <summary>
        /// Sends Account under the same "account" key this page itself reads, so EmailPage receives
        /// the account set by OnNavigatingTo.
        /// </summary>
        private async void Emailbutton()
        {
            try
            {
                NavigationParameters SideMenu = new NavigationParameters();
                SideMenu.Add("account", Account);
                await NavigationService.NavigateAsync("EmailPage", SideMenu);
            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception);
            }
        }
        #endregion//Constructor Methods  



        #region Public Properties Declarations   
        public Outstandingaccount Account
        {
            get => _Account;
            set => SetProperty(ref _Account, value);
        }

        public ObservableCollection<Wise> Collectionlist
        {
            get => _Collectionlist;
            set => SetProperty(ref _Collectionlist, value);
        }

        public ObservableCollection<Wise> AgingList
        {
            get => _AgingList;
            set => SetProperty(ref _AgingList, value);
        }
        public ObservableCollection<Wise> ProformaInvoiceslist
        {
            get => _ProformaInvoiceslist;
            set => SetProperty(ref _ProformaInvoiceslist, value);
        }

        #endregion // Public Properties Declarations  

        #region Public Commands Declarations  

        /// <summary>
        /// The parameters come from OutstandingPageViewModel.AccountSelected, which puts the tapped
        /// account under "account".
        /// </summary>
        public override void OnNavigatingTo(INavigationParameters parameters)
        {
            IsBusy = true;
            try
            {

                // A value of the wrong type throws here and is logged. A missing key gives null,
                // which then fails on accounts.ID inside LoadDataAsync.
                Outstandingaccount Accountpara = (Outstandingaccount)parameters["account"];
               
                    // Account is set before loading starts, so bindings to the account's own
                    // fields can show before the lists arrive.
                    Account = Accountpara;

                // Not awaited, so the page appears before the four lists are filled.
                _ = LoadDataAsync(Accountpara);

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
        /// The start date is "01-" plus the start month and year from Settings. The end date is
        /// "31-" plus the end month and year. Example: for client ID 42 the invoice path is
        /// "api/clientwiseinvoice/{startdate}/{enddate}/42/".
        /// </summary>
        private async Task LoadDataAsync(Outstandingaccount accounts)
        {
            IsBusy = true;
            try
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    var clientid = accounts.ID;
                    var startdate = "01-" + Settings.Smonth + "-" + Settings.SYear;
                    var enddate = "31-" + Settings.Emonth + "-" + Settings.EYear;


                    string invoiceurl = "api/clientwiseinvoice/" + startdate + "/" + enddate + "/" + clientid + "/";
                    string proformaInvoicesurl = "api/clientwiseProforma/" + startdate + "/" + enddate + "/" + clientid + "/";
                    string collectionurl = "api/clientwiseCollection/" + startdate + "/" + enddate + "/" + clientid + "/";
                    // The aging path uses only the client ID, without the date range.
                    string accountaging = "api/Agingclientwise/" + accounts.ID + "/";



                    await GetdataAsync(invoiceurl, proformaInvoicesurl, collectionurl, accountaging, "");
                    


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
        /// The fetches run in sequence: invoices, proformas, collections, then aging. The
        /// visibility flags and heights are computed only after all four have finished or failed.
        /// </summary>
        private async Task GetdataAsync(string invoiceurl, string proformaInvoicesurl, string collectionurl, string accountaging, string nothing)
        {
            IsBusy = true;
            try
            {

                _genericRestClientInvoice = new GenericRestClient<Wise>();
                _genericRestClientCollection = new GenericRestClient<Wise>();
                _genericRestClientProforma = new GenericRestClient<Wise>();
                _genericaccountaging = new GenericRestClient<Wise>();



                try
                {
                    var listmonthwise = await _genericRestClientInvoice.GetAsync(invoiceurl);
                    // Invoice results go to MonthWiselist, and their count in Monthcount decides
                    // monthvisible below.
                    MonthWiselist = new ObservableCollection<Wise>(listmonthwise);
                    Monthcount = MonthWiselist.Count;
                }
                catch (Exception exceptionmonthwise)
                {
                    Crashes.TrackError(exceptionmonthwise);
                }








                try
                {
                    var listbranchwise = await _genericRestClientProforma.GetAsync(proformaInvoicesurl);
                    ProformaInvoiceslist = new ObservableCollection<Wise>(listbranchwise);
                    // The proforma count is kept in Branchcount, which decides Branchvisible and
                    // ChatBranchwiseHeightRequest.
                    Branchcount = ProformaInvoiceslist.Count;

                }
                catch (Exception exceptionbranchwise)
                {
                    Crashes.TrackError(exceptionbranchwise);
                }

                try
                {
                    var listuserwise = await _genericRestClientCollection.GetAsync(collectionurl);
                    Collectionlist = new ObservableCollection<Wise>(listuserwise);
                    // The collection count is kept in Salescount, which decides uservisible and
                    // ChatSaleswiseHeightRequest.
                    Salescount = Collectionlist.Count;
                }
                catch (Exception exceptionuserwise)
                {
                    Crashes.TrackError(exceptionuserwise);
                }




                try
                {
                    //accountagingwise
                    var listaccountagingwise = await _genericaccountaging.GetAsync(accountaging);
                    AgingList = new ObservableCollection<Wise>(listaccountagingwise);
                    AccountAgingItemCount = AgingList.Count;
                }
                catch (Exception exceptionaccountagingwise)
                {
                    Crashes.TrackError(exceptionaccountagingwise);
                }

                // A failed fetch leaves its count at its earlier value, so its chart keeps its
                // earlier visibility and height.
                if (AccountAgingItemCount == 0)
                    accountagingvisible = false;
                else
                {
                    accountagingvisible = true;
                    // Each row gets 50 units of height: 4 aging rows give 200.
                    var chartAccountAgingItemWiseHeightRequest = AccountAgingItemCount * 50;
                    ChartAccountAgingItemWiseHeightRequest = chartAccountAgingItemWiseHeightRequest;
                }
                if (Monthcount == 0)
                    monthvisible = false;
                else
                {
                    monthvisible = true;
                    var chartmonthwiseHeightRequest = Monthcount * 50;
                    // For example, 12 invoices give a height of 600.
                    ChatmonthwiseHeightRequest = chartmonthwiseHeightRequest;
                }
                if (Branchcount == 0)
                    Branchvisible = false;
                else
                {
                    Branchvisible = true;
                    var chartBranchwiseHeightRequest = Branchcount * 50;
                    ChatBranchwiseHeightRequest = chartBranchwiseHeightRequest;
                }
                if (Salescount == 0)
                    uservisible = false;
                else
                {
                    uservisible = true;
                    var chartSaleswiseHeightRequest = Salescount * 50;
                    ChatSaleswiseHeightRequest = chartSaleswiseHeightRequest;
                }

            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception);
            }
            IsBusy = false;
        }


        /// <summary>
        /// The public getters expose the clients; only this class replaces them.
        /// </summary>
        public GenericRestClient<Wise> _genericRestClientInvoice { get; private set; }

        public GenericRestClient<Wise> _genericRestClientCollection { get; private set; }
        public GenericRestClient<Wise> _genericRestClientProforma { get; private set; }



        /// <summary>
        /// Bound to the email button; it runs Emailbutton, which forwards Account.
        /// </summary>
        public DelegateCommand Emailbutton_Clicked { get; private set; }

        #endregion // Public Methods 

    }
}
