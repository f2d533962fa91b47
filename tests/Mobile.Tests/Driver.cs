using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using chart.Help;
using chart.ViewModels;
using chart.Views;
using chart.Views.Walkthrough;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xunit;
using XamarinHost;

namespace Mobile.Tests
{
    /// <summary>The server stand-in on a free 127.0.0.1 port, and a settings folder of the run's own.</summary>
    public sealed class ServerFixture : IDisposable
    {
        public static CrmServer.Server Server;
        readonly string config = Path.Combine(Path.GetTempPath(), "chart-tests-" + Guid.NewGuid().ToString("N"));

        public ServerFixture()
        {
            // Plugin.Settings keeps its file under the user's configuration folder: point it at a temporary one.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            Environment.SetEnvironmentVariable("APPDATA", config);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = new CrmServer.Server();
            Server.Start(port);
            Host.Init();
        }

        public void Dispose()
        {
            Server.Stop();
            if (Directory.Exists(config)) Directory.Delete(config, true);
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<ServerFixture> { }

    /// <summary>Starts the app in the host stand-in and drives it as a user does, through the pages' view models.</summary>
    static class Driver
    {
        public static JObject Data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")));

        /// <summary>The current financial year, as login sets it.</summary>
        public static DateTime From => new DateTime(DateTime.Today.Month <= 3 ? DateTime.Today.Year - 1 : DateTime.Today.Year, 4, 1);
        public static DateTime To => From.AddYears(1).AddDays(-1);

        /// <summary>A fresh start with no remembered login; the server is known only by its root address until registration.</summary>
        public static async Task<Page> Start()
        {
            Settings.usernameSettings = "";
            Settings.passwordSettings = "";
            Settings.idSettings = 0;
            Settings.Bookingdays = "30";
            Settings.Proposaldays = "30";
            Settings.WebServiceUrl = "http://127.0.0.1:" + ServerFixture.Server.Port + "/";
            Host.LoadApplication(new chart.App());
            return await Shown<WalkthroughView>();
        }

        /// <summary>Walkthrough, skip, register, login: the landing page.</summary>
        public static async Task<LandingPage> Login()
        {
            var walkthrough = await Start();
            ((WalkthroughViewViewModel)walkthrough.BindingContext).SkipCommand.Execute();
            var register = Vm<RegisterPageViewModel>(await Shown<RegisterPage>());
            register.UserName = "admin";
            register.Password = "admin123";
            register.LoginCommand.Execute();
            var login = Vm<LoginPageViewModel>(await Shown<LoginPage>());
            login.UserName = "admin";
            login.Password = "admin123";
            login.LoginCommand.Execute();
            return await Shown<LandingPage>();
        }

        public static T Vm<T>(Page page) => (T)page.BindingContext;

        /// <summary>The page on screen: the top modal page, or a NavigationPage's current page.</summary>
        public static Page Current()
        {
            var page = Application.Current?.MainPage;
            while (page != null)
            {
                var modal = page.Navigation.ModalStack.LastOrDefault();
                if (modal != null && modal != page) page = modal;
                else if (page is NavigationPage navigation && navigation.CurrentPage != null) page = navigation.CurrentPage;
                else return page;
            }
            return null;
        }

        public static async Task<T> Shown<T>() where T : Page => await Until(() => Current() as T, typeof(T).Name + " shown");

        public static async Task<T> Until<T>(Func<T> value, string what) where T : class
        {
            for (var end = DateTime.Now.AddSeconds(15); DateTime.Now < end; await Task.Delay(20))
            {
                var v = value();
                if (v != null) return v;
            }
            throw new TimeoutException("Waited in vain for " + what);
        }

        public static Task Until(Func<bool> condition, string what) => Until(() => condition() ? "" : null, what);

        public static IEnumerable<Element> Elements(Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Elements));

        public static T Named<T>(Page page, string text) where T : Element =>
            Elements(page).OfType<T>().First(e => e is Button b ? b.Text == text : ((Element)e).StyleId == text);

        /// <summary>Raises an event as the platform does when the user acts (a tap, a picker's OK).</summary>
        public static void Raise(object sender, string name, EventArgs args)
        {
            for (var type = sender.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (field == null) continue;
                ((Delegate)field.GetValue(sender))?.DynamicInvoke(sender, args);
                return;
            }
            throw new MissingMemberException(sender.GetType().Name, name);
        }

        /// <summary>A module's records in a period, summed by a key (branch, client, sales user id or month).</summary>
        public static Dictionary<decimal, decimal> Sums(string module, DateTime from, DateTime to, Func<JToken, decimal> key, Func<JToken, bool> where = null) =>
            Data["Records"][module].Where(r => (DateTime)r["Date"] >= from && (DateTime)r["Date"] <= to && (where == null || where(r)))
                .GroupBy(key).ToDictionary(g => g.Key, g => g.Sum(r => (decimal)r["Amount"]));

        public static decimal Month(JToken r) => ((DateTime)r["Date"]).Month;

        public static void Same(Dictionary<decimal, decimal> expected, IEnumerable<chart.Models.Wise> actual)
        {
            Assert.NotEmpty(expected);
            Assert.Equal(expected.OrderBy(p => p.Key).Select(p => (p.Key, p.Value)), actual.OrderBy(w => w.ID).Select(w => (w.ID, w.Value)));
        }
    }
}
