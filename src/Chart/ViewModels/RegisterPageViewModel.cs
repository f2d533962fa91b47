/*
 * Handles registration by looking up the entered user name and password through the
 * api/UserMastersMIS endpoint. On success it stores the returned server address as the app's web
 * service base URL and moves to the login page. LoginCommand is enabled only while both fields are
 * non-blank and the view model is not busy. Prism re-evaluates that state whenever UserName or
 * Password changes. A response without an address, an empty response or any error during the
 * lookup shows an alert and navigates back to the register page. ClickCommand opens a URI string
 * supplied by the view.
 */
using chart.Help;
using chart.Infrastructure;
using chart.Models;
using chart.Services;
using Microsoft.AppCenter.Crashes;
using Plugin.Connectivity;
using Prism;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Linq;


namespace chart.ViewModels
{
    public class RegisterPageViewModel : NavigationViewModelBase, IActiveAware
    {
        private string _userName;
        private string _password;


        public event EventHandler IsActiveChanged;

        private IPageDialogService _pageDialogService { get; }
        public bool IsActive { get; set; }
        public DelegateCommand<string> ClickCommand { get; set; }
        public DelegateCommand LoginCommand { get; }
        public GenericRestClient<UserMaster> _genericRestClientcrm { get; set; }

        public RegisterPageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService) : base(deviceService, navigationService, pageDialogService)
        {
            _pageDialogService = pageDialogService;
            Title = "Register";

            // The command parameter is passed straight to Device.OpenUri. A string that is not an
            // absolute URI makes the Uri constructor throw, and nothing here catches that.
            ClickCommand = new DelegateCommand<string>(uri);

            // Each ObservesProperty call raises CanExecuteChanged when that property changes, so
            // the button's enabled state follows the user's typing.
            LoginCommand = new DelegateCommand(OnLoginCommandExecuted, LoginCommandCanExecute)
                    .ObservesProperty(() => UserName)
                    .ObservesProperty(() => Password);

        }
        private void uri(string obj)
        {
            Xamarin.Forms.Device.OpenUri(new Uri(obj));
        }
        public string UserName
        {
            get { return _userName; }
            set { SetProperty(ref _userName, value); }
        }
        public string Password
        {
            get { return _password; }
            set { SetProperty(ref _password, value); }
        }

        /// <summary>
        /// Handles the login tap. With no connection nothing is requested and only IsBusy toggles.
        /// Note that the blank-field alert does not return, so execution continues past it.
        /// </summary>
        private async void OnLoginCommandExecuted()
        {

            IsBusy = true;
            try
            {
                if (string.IsNullOrWhiteSpace(UserName) && string.IsNullOrWhiteSpace(Password))
                {
                    await _pageDialogService.DisplayAlertAsync("", " Please enter a valid username and password", "OK");

                }

                if (CrossConnectivity.Current.IsConnected)
                {
                    var authenticationService = new AuthenticationService(NavigationService, PageDialogService);
                    try
                    {
                        var SearchKey = "api/UserMastersMIS";


                        _genericRestClientcrm = new GenericRestClient<UserMaster>();

                        // The credentials and the path are passed to GetAsync, and only the last
                        // record of the returned list decides the outcome.
                        var response = await _genericRestClientcrm.GetAsync(UserName, Password, SearchKey);
                        if (response != null)
                        {
                            // On an empty list, LastOrDefault returns null, so reading IPAddress
                            // throws and the inner catch shows the registration alert instead.
                            if (response.LastOrDefault().IPAddress != null)
                            {
                                Settings.WebServiceUrl = ("http://" + response.LastOrDefault().IPAddress);

                                await NavigationService.NavigateAsync("/LoginPage");
                            }
                            else
                            {
                                await _pageDialogService.DisplayAlertAsync("", "Please register yourself with Dalrimex", "OK");
                                await NavigationService.NavigateAsync("/RegisterPage");
                            }
                        }
                        else
                        {
                            await _pageDialogService.DisplayAlertAsync("", "Please register yourself with Dalrimex", "OK");
                            await NavigationService.NavigateAsync("/RegisterPage");
                        }

                    }
                    catch (Exception ex)
                    {
                        await _pageDialogService.DisplayAlertAsync("", "Please register yourself with Dalrimex", "OK");
                        await NavigationService.NavigateAsync( "/RegisterPage");
                        Crashes.TrackError(ex);

                        IsBusy = false;
                    }

                }
            }
            catch (Exception ex)
            {
                await _pageDialogService.DisplayAlertAsync("", "Please register yourself with Dalrimex", "OK");
                await NavigationService.NavigateAsync("/RegisterPage");

                Crashes.TrackError(ex);

                IsBusy = false;
            }
            IsBusy = false;

        }
        /// <summary>
        /// Requires both fields to be non-blank and IsNotBusy to be true. Only UserName and
        /// Password are observed, so a change in busy state alone does not refresh the button.
        /// </summary>
        private bool LoginCommandCanExecute()
        {
            return !string.IsNullOrWhiteSpace(UserName)
                && !string.IsNullOrWhiteSpace(Password)
                && IsNotBusy;
        }
    }
}
