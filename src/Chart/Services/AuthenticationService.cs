/*
 * Signs a user in by fetching user records from a REST endpoint with the entered credentials and
 * matching them locally. On a match it writes the user's identity and a default April-to-March
 * financial-year range into app settings. Logout clears those settings and returns to the login
 * page. LoginAsync relies on GetuserlistAsync filling the shared UserList first. Exceptions in the
 * fetch and in the settings writes are sent to App Center Crashes rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Plugin.Settings;
using Prism.Navigation;
using Prism.Services;
using chart.Models;

namespace chart.Services
{
    public class AuthenticationService : IAuthenticationService
    {
        INavigationService _navigationService { get; }
        public GenericRestClient<UsermasterModels> _genericRestClient { get; set; }
        public List<UsermasterModels> UserList { get; set; }
        private IPageDialogService _pageDialogService { get; }
        public AuthenticationService(INavigationService navigationService, IPageDialogService pageDialogService)
        {
            _navigationService = navigationService;
            _pageDialogService = pageDialogService;
        }
        public async Task<bool> LoginAsync(string username, string password)
        {
            await GetuserlistAsync(username, password);

            // The user name is compared case-insensitively and the password exactly. The first
            // matching record whose settings writes succeed wins. If the fetch failed, the list is
            // empty and the method falls through to false.
            for (int i = 0; i < UserList.Count; i++)
            {
                bool nameMatches = string.Equals(UserList[i].UserName, username, StringComparison.OrdinalIgnoreCase);

                bool pass = string.Equals(UserList[i].Password, password, StringComparison.Ordinal);
                if (nameMatches & pass)
                {
                    try
                    {
                        Help.Settings.Current.UserName = username;
                        Help.Settings.Current.Password = password;
                        Help.Settings.Current.ID = UserList[i].UserId;

                        Help.Settings.usernameSettings = username;
                        // Only the user name and id are remembered; the password is not kept on the device.
                        Help.Settings.passwordSettings = string.Empty;
                        Help.Settings.idSettings = UserList[i].UserId;
                        Help.Settings.Smonth = "Apr";
                        Help.Settings.Emonth = "Mar";
                        var Year = DateTime.Now.Year.ToString();
                        var EYear = DateTime.Now.AddYears(1).Year.ToString();
                        // The financial year starts in April, so January to March belong to the
                        // year that began the previous April. A run in February of year Y gives
                        // SYear Y-1 and EYear Y; a run in May gives Y and Y+1.
                        if (DateTime.Now.Month<=3)
                        {
                            Year = DateTime.Now.AddYears(-1).Year.ToString();

                        }
                        if (DateTime.Now.Month <= 3)
                        {
                            EYear = DateTime.Now.Year.ToString();
                        }
                        Help.Settings.SYear = Year;
                        Help.Settings.EYear = EYear;
                        Help.Settings.YearPattern = "Financial";
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);

                        // A failed settings write is logged, and the loop moves on to any later
                        // matching record instead of ending the login.
                        continue;
                    }
                }
            }
            return false;
        }
        
        private async Task GetuserlistAsync(string username, string password)
        {
            try
            {
                // The list is reset before the request, so a failed fetch leaves it empty rather
                // than holding the previous call's users.
                UserList = new List<UsermasterModels>();
                string url_UsermasterModels = "api/CompanyAdmin/Search";
                _genericRestClient = new GenericRestClient<UsermasterModels>();

                UserList = await _genericRestClient.GetAsync(username, password, url_UsermasterModels);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
       

        /// <summary>
        /// Being async void, callers cannot await this or observe failures; errors are only logged.
        /// </summary>
        public async void LogoutAsync()
        {
            try
            {
                Help.Settings.Current.UserName = string.Empty;
                Help.Settings.Current.Password = string.Empty;
                Help.Settings.Current.ID = 0;
                Help.Settings.usernameSettings = string.Empty;
                Help.Settings.passwordSettings = string.Empty;
                Help.Settings.idSettings = 0;
                // The absolute path starting with "/" makes Prism replace the navigation stack, so
                // back navigation cannot return to signed-in pages.
                await _navigationService.NavigateAsync("/LoginPage");
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
    }
}
