/*
 * Lists the accounts with outstanding amounts and opens the detail page for a chosen one. The list
 * is loaded from a single endpoint on navigation to the page and again on pull-to-refresh. Both
 * paths go through LoadRemoteDataAsync, which replaces Accountlist with a new collection.
 * Selecting an account passes it under the "account" key that OutstandingDetailPageViewModel
 * reads. Exceptions are logged to App Center Crashes and nothing is shown to the user.
 */
using Prism.AppModel;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using chart.Infrastructure;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using chart.Models;
using chart.Services;
using chart.Views;
using System;
using Plugin.Connectivity;
using Prism.Navigation.Xaml;
using chart.Help;
using Microsoft.AppCenter.Crashes;

namespace chart.ViewModels
{
    public class OutstandingPageViewModel : NavigationViewModelBase
    {
        #region Private Variables  
        /// <summary>
        /// Replaced with a new client on every successful connectivity check in
        /// LoadRemoteDataAsync.
        /// </summary>
        GenericRestClient<Outstandingaccount> _genericRestClient;
        private bool _isRefreshing;
        private ObservableCollection<Outstandingaccount> _Accountlist;
        private DelegateCommand<Outstandingaccount> _AccountSelectedCommand;
        #endregion
        #region Public Properties Declarations   

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }
        public ObservableCollection<Outstandingaccount> Accountlist
        {
            get => _Accountlist;
            set => SetProperty(ref _Accountlist, value);
        }
        #endregion // Public Properties Declarations  



        #region Constructor
        public OutstandingPageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService) :
              base(deviceService, navigationService, pageDialogService)
        {
          
            RefreshCommand = new DelegateCommand(Refresh);
        }
        /// <summary>
        /// Pull-to-refresh drives IsRefreshing. LoadRemoteDataAsync also sets IsBusy on its
        /// own.
        /// </summary>
        private async void Refresh()
        {
            IsRefreshing = true;
            try
            {
                await LoadRemoteDataAsync();
            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception);
            }
            IsRefreshing = false;
        }

        /// <summary>
        /// The base call runs first so the base class's navigation handling is kept. Unlike the
        /// occupancy pages, loading is awaited here before IsBusy is cleared.
        /// </summary>
        public async override void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
            try
            {

                IsBusy = true;
                await LoadRemoteDataAsync();
                IsBusy = false;
            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception);
            }



        }
        /// <summary>
        /// Returns the fetched list, or an empty list when offline or when the request throws. In
        /// both of those cases Accountlist is left unchanged.
        /// </summary>
        private async Task<List<Outstandingaccount>> LoadRemoteDataAsync()
        {
            IsBusy = true;
            List<Outstandingaccount> listitems = new List<Outstandingaccount>();

            try
            {
                if (CrossConnectivity.Current.IsConnected)
                {

                    var accountlist = "api/OutstandingClientlist";
                    _genericRestClient = new GenericRestClient<Outstandingaccount>();

                    listitems = await _genericRestClient.GetAsync(accountlist);
                    Accountlist = new ObservableCollection<Outstandingaccount>(listitems);

                    // IsBusy is cleared on both exit paths before returning.
                    IsBusy = false;
                    return listitems;
                }


            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception);
            }
            IsBusy = false;
            return listitems;

        }

        #endregion


        #region Public Commands Declarations  
        public DelegateCommand RefreshCommand { get; }

        /// <summary>
        /// Created on first get and cached, so bindings always receive the same command instance.
        /// </summary>
        public DelegateCommand<Outstandingaccount> AccountSelectedCommand
        {
            get
            {
                if (_AccountSelectedCommand == null)
                {
                    _AccountSelectedCommand = new DelegateCommand<Outstandingaccount>(AccountSelected);
                }

                return _AccountSelectedCommand;
            }

        }
        #endregion
        #region Public Methods    
        /// <summary>
        /// account is the command parameter from the list binding and is forwarded unchanged as the
        /// "account" parameter.
        /// </summary>
        private async void AccountSelected(Outstandingaccount account)
        {
            try
            {
                NavigationParameters SideMenu = new NavigationParameters();
                SideMenu.Add("account", account);

                await NavigationService.NavigateAsync("OutstandingDetailPage", SideMenu);
            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception);
            }

        }
        #endregion // Public Methods 

    }
}
