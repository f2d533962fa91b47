/*
 * Holds app preferences in two separate ways. Static properties read and write the device's
 * key-value store through CrossSettings on every access, so values survive restarts, and each
 * falls back to a fixed default when its key was never written. Instance properties on the single
 * lazily created Settings.Current keep values only in memory and raise PropertyChanged so bindings
 * refresh. Static setters raise no notification, and the two groups share no storage.
 */
using System;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace chart.Help
{
    public class Settings : INotifyPropertyChanged
    {
        /// <summary>
        /// Lazy defers construction until Current is first read and, in its default thread-safe
        /// mode, builds exactly one instance; the private constructor stops other code from making
        /// more.
        /// </summary>
        private static Lazy<Settings> SettingsInstance = new Lazy<Settings>(() => new Settings());
        public static Settings Current => SettingsInstance.Value;
        private Settings() { }
        /// <summary>
        /// Resolved on each access rather than cached, so every static property goes straight to
        /// the platform store.
        /// </summary>
        private static ISettings AppSettings => CrossSettings.Current;

        const string usernamelast = "user_key";
        static readonly string usernameDefault = string.Empty;
        /// <summary>
        /// Setting stores the value under its key at once; reading before any write returns the
        /// empty default.
        /// </summary>
        public static string usernameSettings
        {
            get => AppSettings.GetValueOrDefault(usernamelast, usernameDefault);
            set => AppSettings.AddOrUpdateValue(usernamelast, value);
        }
        const string passwordlast = "pass_key";
        static readonly string passwordDefault = string.Empty;
        public static string passwordSettings
        {
            get => AppSettings.GetValueOrDefault(passwordlast, passwordDefault);
            set => AppSettings.AddOrUpdateValue(passwordlast, value);
        }
        const string idlast = "Id_key";
        static readonly decimal idDefault = decimal.Zero;
        /// <summary>
        /// Stored as a decimal; a fresh install reads zero here.
        /// </summary>
        public static decimal idSettings
        {
            get => AppSettings.GetValueOrDefault(key: idlast, defaultValue: idDefault);
            set => AppSettings.AddOrUpdateValue(idlast, value);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


        /// <summary>
        /// Backing fields for the bindable instance properties; they receive nothing from the store
        /// unless other code copies values across.
        /// </summary>
        private string _userName;
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
                OnPropertyChanged();
            }
        }

        private string _password;
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
                OnPropertyChanged();
            }
        }

        private decimal _id;
        public decimal ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                OnPropertyChanged();
            }
        }


        const string WebServiceUrllast = "WebServiceUrl_key";
        /// <summary>
        /// Default base address used until another value is saved under this key; a saved value
        /// takes over for all later reads.
        /// </summary>
        static readonly string WebServiceUrlDefault = "http://203.0.113.10/crmapi/";
        public static string WebServiceUrl
        {
            get => AppSettings.GetValueOrDefault(WebServiceUrllast, WebServiceUrlDefault);
            set => AppSettings.AddOrUpdateValue(WebServiceUrllast, value);
        }

        const string Bookingdayslast = "Bookingdays_key";
        /// <summary>
        /// Day counts are kept as text, so callers must parse them; the default reads as the string
        /// 30.
        /// </summary>
        static readonly string BookingdaysDefault = "30";
        public static string Bookingdays
        {
            get => AppSettings.GetValueOrDefault(Bookingdayslast, BookingdaysDefault);
            set => AppSettings.AddOrUpdateValue(Bookingdayslast, value);
        }

        const string Proposaldayslast = "Proposaldays_key";
        static readonly string ProposaldaysDefault = "30";
        public static string Proposaldays
        {
            get => AppSettings.GetValueOrDefault(Proposaldayslast, ProposaldaysDefault);
            set => AppSettings.AddOrUpdateValue(Proposaldayslast, value);
        }

        const string yearPatternlast = "yearPattern_key";
        static readonly string yearPatternDefault = "Financial";
        public static string YearPattern
        {
            get => AppSettings.GetValueOrDefault(yearPatternlast, yearPatternDefault);
            set => AppSettings.AddOrUpdateValue(yearPatternlast, value);
        }

        const string EYearlast = "EYear_key";
        /// <summary>
        /// Being static readonly, the current year is captured once when the type initializes, not
        /// on each read, so an app running across a year change keeps the earlier default until
        /// restarted.
        /// </summary>
        static readonly string EYearDefault = DateTime.Now.Year.ToString();
        public static string EYear
        {
            get => AppSettings.GetValueOrDefault(EYearlast, EYearDefault);
            set => AppSettings.AddOrUpdateValue(EYearlast, value);
        }

        const string SYearlast = "SYear_key";
        /// <summary>
        /// Together with Smonth Apr and Emonth Mar, these defaults describe a span from April of
        /// the previous year to March of the current one, in line with the Financial year pattern
        /// default.
        /// </summary>
        static readonly string SYearDefault = DateTime.Now.AddYears(-1).Year.ToString();
        public static string SYear
        {
            get => AppSettings.GetValueOrDefault(SYearlast, SYearDefault);
            set => AppSettings.AddOrUpdateValue(SYearlast, value);
        }

        const string Emonthlast = "Emonth_key";
        static readonly string EmonthDefault = "Mar";
        public static string Emonth
        {
            get => AppSettings.GetValueOrDefault(Emonthlast, EmonthDefault);
            set => AppSettings.AddOrUpdateValue(Emonthlast, value);
        }

        const string Smonthlast = "Smonth_key";
        static readonly string SmonthDefault = "Apr";
        public static string Smonth
        {
            get => AppSettings.GetValueOrDefault(Smonthlast, SmonthDefault);
            set => AppSettings.AddOrUpdateValue(Smonthlast, value);
        }

        const string Virtualpathlast = "Virtualpath_key";
        /// <summary>
        /// Reads return the empty string until a path is saved.
        /// </summary>
        static readonly string VirtualpathDefault = string.Empty;
        public static string Virtualpath
        {
            get => AppSettings.GetValueOrDefault(Virtualpathlast, VirtualpathDefault);
            set => AppSettings.AddOrUpdateValue(Virtualpathlast, value);
        }
    }
}
