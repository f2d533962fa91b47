using System;
using System.Linq;
using System.Threading;
using Xamarin.Forms;
using XamarinHost;

namespace MobileHost
{
    /// <summary>
    /// Starts the dashboard app in the host stand-in, pointed at the server given as the argument
    /// (host[:port]/path/, e.g. 127.0.0.1:5080/crmapi/), and prints the title of the page it shows.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono MobileHost.exe SERVER   (e.g. 127.0.0.1:5080/crmapi/)");
                return 2;
            }
            Host.Init();
            var server = args[0].Contains("://") ? args[0] : "http://" + args[0];
            chart.Help.Settings.WebServiceUrl = server.EndsWith("/") ? server : server + "/";

            var app = new chart.App();
            Host.LoadApplication(app);
            for (var i = 0; i < 50 && app.MainPage == null; i++) Thread.Sleep(100);

            var page = Shown(app.MainPage);
            Console.WriteLine(page == null ? "(no page)" : string.IsNullOrEmpty(page.Title) ? page.GetType().Name : page.Title);
            return page == null ? 1 : 0;
        }

        /// <summary>The page on screen: the top modal page, a NavigationPage's or TabbedPage's current page.</summary>
        static Page Shown(Page page)
        {
            if (page == null) return null;
            var modal = page.Navigation.ModalStack.LastOrDefault();
            if (modal != null && modal != page) return Shown(modal);
            if (page is NavigationPage navigationPage) return Shown(navigationPage.CurrentPage);
            if (page is TabbedPage tabbedPage) return Shown(tabbedPage.CurrentPage);
            return page;
        }
    }
}
