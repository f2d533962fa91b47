/*
 * Backs the login screen. The user name and password fields feed a command that is enabled only
 * when both are non-blank and no call is running. Running it checks connectivity and asks
 * AuthenticationService to log in. On success it fetches a path value into the shared Settings,
 * then replaces the navigation stack with the landing page. A rejected login and any thrown
 * exception both show the same alert and navigate back to the login page; exceptions are also
 * reported through App Center Crashes.
 */
using Prism;
using Prism.Commands;
using Prism.Navigation;
using Prism.AppModel;
using Prism.Services;
using chart.Services;
using chart.Infrastructure;
using System;
using chart.Models;
using Plugin.Connectivity;
using Microsoft.AppCenter.Crashes;

namespace chart.ViewModels
{
    public class LoginPageViewModel : NavigationViewModelBase,IActiveAware
    {
        #region Private Variables   

        private string _userName;
        private string _password;
        #endregion //Private Variables end

        #region Public Events  


        public event EventHandler IsActiveChanged;
       
        #endregion


        #region Constructor Methods   
        private IPageDialogService _pageDialogService { get; }

        public bool IsActive { get; set; }
        public LoginPageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService) : base(deviceService, navigationService, pageDialogService)
        {
            _pageDialogService = pageDialogService;
            Title = "Login";

            // Observing both fields and IsBusy makes the button re-check LoginCommandCanExecute
            // whenever any of them changes.
            LoginCommand = new DelegateCommand(OnLoginCommandExecuted, LoginCommandCanExecute)
                .ObservesProperty(() => UserName)
                .ObservesProperty(() => Password)
                .ObservesProperty(() => IsBusy);
        }
        #endregion//Constructor Methods  

        #region Public Properties Declarations   
        public string UserName
        {
            get => _userName;
            // SetProperty raises the change notification that ObservesProperty in the constructor
            // listens to, so each keystroke re-evaluates LoginCommandCanExecute.
            set => SetProperty(ref _userName, value);
        }
        public string Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }
        #endregion // Public Properties Declarations  

        #region Public Commands Declarations  

        public DelegateCommand LoginCommand { get; }
     
        #endregion // Public Commands Declarations  

        #region Public Methods    
        public GenericRestClient<UserMaster> _genericRestClientcrm { get; set; }


        public GenericRestClient<string> _genericRestClientvirtual { get; private set; }
        /// <summary>
        /// Command handlers are async void, so this try/catch is the only place its exceptions are
        /// handled. Setting IsBusy first disables the command through LoginCommandCanExecute until
        /// the handler ends.
        /// </summary>
        private async void OnLoginCommandExecuted()
        {
            IsBusy = true;
            try
            {
                // Reached only when both fields are blank; execution carries on to the
                // connectivity check after the alert.
                if (string.IsNullOrWhiteSpace(UserName) && string.IsNullOrWhiteSpace(Password))
                {
                    await _pageDialogService.DisplayAlertAsync("", " Please enter a valid username and password", "OK");

                }
                // When offline, no message is shown and control falls through to clearing IsBusy.
                if (CrossConnectivity.Current.IsConnected)
                {
                    // A new AuthenticationService is built for each attempt, using the navigation
                    // and dialog services held by the base class.
                    AuthenticationService _authenticationService = new AuthenticationService(NavigationService, PageDialogService);
                    if (await _authenticationService.LoginAsync(UserName, Password))
                    {
                        string virtualpath = "api/virtualpath";
                        _genericRestClientvirtual = new GenericRestClient<string>();
                        // The result is stored in the static Settings before navigating, so the
                        // pages reached next can read it.
                        chart.Help.Settings.Virtualpath=await _genericRestClientvirtual.GetdataAsync(virtualpath);
                        // The absolute URI, starting with '/', resets the navigation stack, so
                        // going back does not return to the login page.
                        await NavigationService.NavigateAsync("/NavigationPage/LandingPage");
                    }
                    else
                    {
                        await _pageDialogService.DisplayAlertAsync("", "Incorrect User Name or Password!", "OK");
                        // Navigating to the absolute '/LoginPage' rebuilds the stack with a new
                        // login page instance.
                        await NavigationService.NavigateAsync("/LoginPage");
                    }
                }
            }
           
            catch (Exception exception)
            {
                // Any exception is shown to the user as a bad login, including failures in the
                // path fetch or in navigation after a successful login.
                await _pageDialogService.DisplayAlertAsync("", "Incorrect User Name or Password!", "OK");
                await NavigationService.NavigateAsync("/LoginPage");
                Crashes.TrackError(exception);
                IsBusy = false;
            }
            IsBusy = false;
        }
        private bool LoginCommandCanExecute()
        {
            // Whitespace counts as blank: UserName "a" with Password " " gives false, so the
            // button stays disabled.
            return (!string.IsNullOrWhiteSpace(UserName) && !string.IsNullOrWhiteSpace(Password) && IsNotBusy);
        }

        #endregion // Public Methods 

    }
}
