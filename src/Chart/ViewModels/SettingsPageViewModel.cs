/*
 * Backs a settings screen where the user picks a financial (April to March) or calendar (January
 * to December) year pattern, a year range, and proposal and booking day values. The constructor
 * wires the commands, restores the last saved choices from Help.Settings and fills a ten-entry
 * year list. Selectedpattern later turns the chosen pattern and range into start and end months
 * and years, writes everything back to Help.Settings and navigates away.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using chart.Infrastructure;
using chart.Services;

namespace chart.ViewModels
{
    public class SettingsPageViewModel : NavigationViewModelBase
    {
        private string _SelectedFinancialitem;
        public string SelectedFinancialitem
        {
            get => _SelectedFinancialitem;
            set => SetProperty(ref _SelectedFinancialitem, value);
        }

        private string _SelectedMonthitem;
        public string SelectedMonthitem
        {
            get => _SelectedMonthitem;
            set => SetProperty(ref _SelectedMonthitem, value);
        }
        private ObservableCollection<string> _FinancialList;
        private ObservableCollection<string> _MonthList;
        public ObservableCollection<string> FinancialList
        {
            get => _FinancialList;
            set => SetProperty(ref _FinancialList, value);
        }
        public ObservableCollection<string> MonthList
        {
            get => _MonthList;
            set => SetProperty(ref _MonthList, value);
        }

        GenericRestClient<string> _genericRestClient;
        GenericRestClient<string> _genericClient;
        /// <summary>
        /// Scratch field that LoadDataAsync overwrites for each year label as it builds the list.
        /// </summary>
        string financialyear;
        private string _Proposaldays;
        public string Proposaldays
        {
            get => _Proposaldays;
            set => SetProperty(ref _Proposaldays, value);
        }

        private string _Bookingdays;
        public string Bookingdays
        {
            get => _Bookingdays;
            set => SetProperty(ref _Bookingdays, value);
        }
        public DelegateCommand Financialbutton_Clicked { get; set; }
        public DelegateCommand Monthbutton_Clicked { get; set; }
        public DelegateCommand Selectedbutton_Clicked { get; set; }
        public DelegateCommand Logoutbutton_Clicked { get; set; }
        public SettingsPageViewModel(IDeviceService deviceService, INavigationService navigationService, IPageDialogService pageDialogService)
            : base(deviceService, navigationService, pageDialogService)
        {


            Financialbutton_Clicked = new DelegateCommand(Financialbutton);
            Monthbutton_Clicked = new DelegateCommand(Monthbutton);
            Selectedbutton_Clicked = new DelegateCommand(Selectedpattern);
            Logoutbutton_Clicked = new DelegateCommand(Logoutbutton);
            _genericRestClient = new GenericRestClient<string>();
            _genericClient = new GenericRestClient<string>();

            // LoadDataAsync is queued on the main thread and chooses the list format from
            // SelectedFinancialitem, which Bydefault fills from Help.Settings.
            deviceService.BeginInvokeOnMainThread(LoadDataAsync);
            Bydefault();
        }
        private void Logoutbutton()
        {
            // Logout is handed to a fresh AuthenticationService given this page's navigation and
            // dialog services, and the call is not awaited.
            AuthenticationService authenticationService = new AuthenticationService(NavigationService, PageDialogService);
            authenticationService.LogoutAsync();
        }
        /// <summary>
        /// Rebuilds the displayed range from the stored years in the same shape as the list
        /// entries: SYear 2023 and EYear 2024 become "2023-2024". Equal years, as the calendar
        /// pattern stores them, show as a single year.
        /// </summary>
        private void Bydefault()
        {
            SelectedFinancialitem = Help.Settings.YearPattern;

            if (Help.Settings.SYear != Help.Settings.EYear)
            {
                SelectedMonthitem = Help.Settings.SYear + "-" + Help.Settings.EYear;
            }
            else
            {
                SelectedMonthitem = Help.Settings.SYear;
            }
            Proposaldays = Help.Settings.Proposaldays;
            Bookingdays = Help.Settings.Bookingdays;


        }
        /// <summary>
        /// Working values computed by Selectedpattern before being copied into Help.Settings.
        /// </summary>
        string startmonth;
        string endmonth;
        string startyear;
        string endyear;
        private void Selectedpattern()
        {
            // A null pattern is treated as Financial, so saving without a pick uses April to
            // March.
            if (SelectedFinancialitem == "Financial" || SelectedFinancialitem == null)
            {
                startmonth = "Apr";
                endmonth = "Mar";
                Help.Settings.YearPattern = "Financial";
                if (SelectedMonthitem != null)
                {
                    // A range such as "2023-2024" splits into start 2023 and end 2024. A single
                    // year with no dash gives the same value for both.
                    var working = SelectedMonthitem.Split('-');
                    startyear = working.FirstOrDefault();
                    endyear = working.LastOrDefault();
                }
                else
                {
                    // Falls back to the first and newest list entry, so MonthList must already
                    // have been filled by LoadDataAsync.
                    var working = MonthList[0].Split('-');
                    startyear = working.FirstOrDefault();
                    endyear = working.LastOrDefault();
                }
            }
            else
            {
                startmonth = "Jan";
                endmonth = "Dec";
                Help.Settings.YearPattern = "Calender";
                if (SelectedMonthitem != null)
                {
                    var working = SelectedMonthitem.Split('-');
                    startyear = working.FirstOrDefault();
                    // Calendar years start and end in the same year, so both take the first part.
                    // A leftover "2023-2024" selection becomes 2023 for both.
                    endyear = working.FirstOrDefault();
                }
                else
                {
                    var working = MonthList[0].Split('-');
                    startyear = working.FirstOrDefault();
                    endyear = working.FirstOrDefault();
                }
            }

            Help.Settings.Smonth = startmonth;
            Help.Settings.Emonth = endmonth;
            Help.Settings.SYear = startyear;
            Help.Settings.EYear = endyear;
            Help.Settings.Proposaldays =Proposaldays;
            Help.Settings.Bookingdays = Bookingdays;
            // The leading slash makes Prism reset the navigation stack to the landing page.
            NavigationService.NavigateAsync("/NavigationPage/LandingPage");
        }
        public void LoadDataAsync()
        {

            try
            {
                string Fin = "Financial";
                string Calen = "Calender";
                // These are the exact strings that Selectedpattern and this method compare
                // against.
                FinancialList = new ObservableCollection<string> { Fin, Calen };

                _genericRestClient = new GenericRestClient<string>();
                _genericClient = new GenericRestClient<string>();

                if (SelectedFinancialitem == "Financial" || SelectedFinancialitem == null)
                {
                    List<string> MonthList1 = new List<string>();
                    var result = DateTime.Now;

                    // Builds ten labels, newest first, stepping back one year per pass.
                    for (int i = 0; i < 10; i++)
                    {
                        DateTime dateTime = result.AddYears(-i);
                        // April to December belong to the year that starts now. January to March
                        // belong to the year that began the previous April, so in February of year
                        // Y the label is "(Y-1)-Y".
                        if (dateTime.Month >= 4 && dateTime.Month <= 12)
                        {
                            financialyear = $"{dateTime.Year}-{dateTime.AddYears(+1).Year}";
                        }
                        else
                        {
                            financialyear = $"{dateTime.AddYears(-1).Year}-{dateTime.Year}";

                        }

                        MonthList1.Add(financialyear);
                    }
                    // Assigning a new collection goes through the setter, so bound views are
                    // notified of the replacement.
                    MonthList = new ObservableCollection<string>();
                    MonthList.Clear();
                    foreach (var item in MonthList1)
                    {
                        MonthList.Add(item);
                    }
                }
                else
                {
                    List<string> MonthList1 = new List<string>();
                    DateTime result = DateTime.Now;

                    for (int i = 0; i < 10; i++)
                    {
                        DateTime dateTime = result.AddYears(-i);
                        // Calendar entries are plain years, which Selectedpattern later reads as
                        // both start and end.
                        financialyear = $"{dateTime.Year}";
                        MonthList1.Add(financialyear);
                    }
                    MonthList = new ObservableCollection<string>();
                    MonthList.Clear();
                    foreach (var item in MonthList1)
                    {
                        MonthList.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are sent to App Center Crashes and are not rethrown.
                Crashes.TrackError(ex);
            }
        }
        private bool _FinancialVisible = false;
        public bool FinancialVisible { get { return _FinancialVisible; } set { SetProperty(ref _FinancialVisible, value); } }
        private bool _MonthVisible = false;

        public bool MonthVisible { get { return _MonthVisible; } set { SetProperty(ref _MonthVisible, value); } }

        private void Monthbutton()
        {

            // Each press flips the year list between shown and hidden.
            MonthVisible = !MonthVisible;
        }

        private void Financialbutton()
        {

            // Each press flips the pattern list between shown and hidden.
            FinancialVisible = !FinancialVisible;
        }
    }
}
