// Stand-in for the phone that hosts the Xamarin.Forms app (what Forms.Init and a platform's LoadApplication do):
// it installs the platform services, the device information and the system styles, shows alerts by printing
// and recording them, and keeps pages "on screen": enabled for the platform, with Appearing and Disappearing
// sent as pages are shown and left.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace XamarinHost
{
    public static class Host
    {
        static readonly object _sync = new object();
        static readonly List<string> _alerts = new List<string>();
        static bool _initialized;

        /// <summary>The alerts shown so far, as "title: message".</summary>
        public static IReadOnlyList<string> Alerts
        {
            get { lock (_sync) return _alerts.ToList(); }
        }

        /// <summary>Sets Xamarin.Forms up to run here; call it before an Application is created.</summary>
        public static void Init()
        {
            if (_initialized) return;
            _initialized = true;
            Device.PlatformServices = new PlatformServices();
            Device.Info = new HostDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            Device.SetFlags(new string[0]);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            MessagingCenter.Subscribe<Page, AlertArguments>(_sync, Page.AlertSignalName, (page, alert) => ShowAlert(alert));
        }

        /// <summary>Runs <paramref name="application"/> as the platform does: shows its main page and starts it.</summary>
        public static void LoadApplication(Application application)
        {
            Init();
            Application.Current = application;
            application.DescendantAdded += (s, e) => Attach(e.Element);
            application.PropertyChanging += (s, e) =>
            {
                if (e.PropertyName != nameof(Application.MainPage) || application.MainPage == null) return;
                // A new main page replaces the whole screen, the modal pages over the old one too.
                var navigation = application.MainPage.Navigation;
                while (navigation.ModalStack.Count > 0) navigation.PopModalAsync(false).GetAwaiter().GetResult();
                application.MainPage.SendDisappearing();
            };
            application.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage)) Show(application.MainPage);
            };
            application.ModalPushed += (s, e) => Show(e.Modal);
            application.ModalPopped += (s, e) => e.Modal.SendDisappearing();
            application.SendStart();
            Show(application.MainPage);
        }

        static void Show(Page page)
        {
            if (page == null) return;
            Attach(page);
            page.SendAppearing();
        }

        /// <summary>Enables an element and what it holds for the platform, and follows a NavigationPage's stack.</summary>
        static void Attach(Element element)
        {
            if (element is VisualElement visual && !visual.IsPlatformEnabled)
            {
                visual.IsPlatformEnabled = true;
                if (element is NavigationPage navigationPage)
                {
                    navigationPage.Pushed += (s, e) =>
                    {
                        var stack = navigationPage.Navigation.NavigationStack;
                        if (stack.Count > 1) stack[stack.Count - 2].SendDisappearing();
                        Show(e.Page);
                    };
                    navigationPage.Popped += (s, e) =>
                    {
                        e.Page.SendDisappearing();
                        Show(navigationPage.CurrentPage);
                    };
                }
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList()) Attach(child);
        }

        static void ShowAlert(AlertArguments alert)
        {
            Console.WriteLine($"ALERT: {alert.Title}: {alert.Message}");
            lock (_sync) _alerts.Add($"{alert.Title}: {alert.Message}");
            alert.SetResult(false);
        }
    }
}
