// Stand-in for Prism.Navigation.PageNavigationService (Prism.Forms 7.1): builds the pages a navigation path
// names ("A", "/NavigationPage/X/Y"), lets their view models be created by constructor
// injection, calls OnNavigatingTo before the pages are shown, shows them (Application.MainPage for an
// absolute path or an empty application, a push onto the nearest NavigationPage, or a modal push),
// then OnNavigatedFrom on the page that was shown and OnNavigatedTo on the new ones. A TabbedPage's
// children get the same calls. A failed navigation is reported on the error stream, as Prism reports it
// in its result instead of throwing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Prism.Ioc;
using Prism.Mvvm;
using Xamarin.Forms;

namespace Prism.Navigation
{
    public class PageNavigationService : IPlatformNavigationService
    {
        static readonly ConditionalWeakTable<Page, INavigationService> _pageServices = new ConditionalWeakTable<Page, INavigationService>();

        readonly IContainerProvider _container;

        public PageNavigationService(IContainerProvider container)
        {
            _container = container;
        }

        /// <summary>The page this service navigates from; null for the application's own service.</summary>
        public Page Page { get; set; }

        /// <summary>The navigation service that belongs to <paramref name="page"/> (created on first use).</summary>
        internal static INavigationService GetNavigationService(Page page, IContainerProvider container)
        {
            return _pageServices.GetValue(page, p => new PageNavigationService(container) { Page = p });
        }

        internal static INavigationService GetNavigationService(Page page)
        {
            var container = (Application.Current as PrismApplicationBase)?.Container;
            if (page == null) return (Application.Current as PrismApplicationBase)?.NavigationServiceForXaml;
            return GetNavigationService(page, container);
        }

        public Task NavigateAsync(string name) => NavigateAsync(name, null, null, true);

        public Task NavigateAsync(string name, INavigationParameters parameters) => NavigateAsync(name, parameters, null, true);

        public async Task NavigateAsync(string name, INavigationParameters parameters, bool? useModalNavigation, bool animated)
        {
            try
            {
                await ProcessNavigation(name, parameters, useModalNavigation, animated);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine($"Navigation to '{name}' failed: {ex}");
            }
        }

        async Task ProcessNavigation(string name, INavigationParameters parameters, bool? useModalNavigation, bool animated)
        {
            if (string.IsNullOrWhiteSpace(name)) throw new ArgumentException("No page name given.", nameof(name));
            var absolute = name.StartsWith("/");
            var created = new List<(Page Page, INavigationParameters Parameters)>();
            foreach (var segment in name.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var segmentParameters = new NavigationParameters();
                if (parameters != null)
                    foreach (var p in parameters) segmentParameters.Add(p.Key, p.Value);
                created.Add((CreatePage(segment), segmentParameters));
            }

            foreach (var (page, p) in created)
                foreach (var target in Targets(page)) Invoke<INavigatingAware>(target, a => a.OnNavigatingTo(p));

            var app = Application.Current ?? throw new InvalidOperationException("No Application is running.");
            var from = DisplayedPage(app.MainPage);
            var pages = created.Select(c => c.Page).ToList();

            if (absolute || app.MainPage == null)
            {
                app.MainPage = await Assemble(pages, animated);
            }
            else
            {
                var origin = Page ?? from;
                var navigationPage = useModalNavigation == true ? null : NearestNavigationPage(origin);
                var i = 0;
                if (navigationPage != null)
                    for (; i < pages.Count && !(pages[i] is NavigationPage); i++)
                        await navigationPage.PushAsync(pages[i], animated);
                if (i < pages.Count)
                    await (origin ?? app.MainPage).Navigation.PushModalAsync(await Assemble(pages.Skip(i).ToList(), animated), animated);
            }

            if (from != null && !pages.Contains(from))
                foreach (var target in Targets(from)) Invoke<INavigatedAware>(target, a => a.OnNavigatedFrom(parameters ?? new NavigationParameters()));
            foreach (var (page, p) in created)
                foreach (var target in Targets(page)) Invoke<INavigatedAware>(target, a => a.OnNavigatedTo(p));
        }

        Page CreatePage(string name)
        {
            var page = _container.Resolve(typeof(object), name) as Page
                ?? throw new InvalidOperationException($"'{name}' is not a page registered for navigation.");
            GetNavigationService(page, _container);
            if (ViewModelLocator.GetAutowireViewModel(page) == null) ViewModelLocator.SetAutowireViewModel(page, true);
            if (page is TabbedPage tabbed)
                foreach (var child in tabbed.Children)
                {
                    GetNavigationService(child, _container);
                    if (ViewModelLocator.GetAutowireViewModel(child) == null) ViewModelLocator.SetAutowireViewModel(child, true);
                }
            return page;
        }

        /// <summary>Nests the pages of a path: the pages after a NavigationPage become its stack.</summary>
        static async Task<Page> Assemble(List<Page> pages, bool animated)
        {
            var root = pages[0];
            if (root is NavigationPage navigationPage && pages.Count > 1)
            {
                var rest = pages.Skip(1).ToList();
                var i = 0;
                for (; i < rest.Count && !(rest[i] is NavigationPage); i++)
                    await navigationPage.PushAsync(rest[i], false);
                if (i < rest.Count)
                    await navigationPage.Navigation.PushModalAsync(await Assemble(rest.Skip(i).ToList(), animated), animated);
            }
            else if (pages.Count > 1)
            {
                await root.Navigation.PushModalAsync(await Assemble(pages.Skip(1).ToList(), animated), animated);
            }
            return root;
        }

        static NavigationPage NearestNavigationPage(Element element)
        {
            for (var e = element; e != null; e = e.Parent)
                if (e is NavigationPage navigationPage) return navigationPage;
            return null;
        }

        /// <summary>The page on top: the last modal page, a NavigationPage's current page, or the page itself.</summary>
        internal static Page DisplayedPage(Page page)
        {
            if (page == null) return null;
            var modal = page.Navigation.ModalStack.LastOrDefault();
            if (modal != null && modal != page) return DisplayedPage(modal);
            return page is NavigationPage navigationPage && navigationPage.CurrentPage != null ? DisplayedPage(navigationPage.CurrentPage) : page;
        }

        static IEnumerable<Page> Targets(Page page)
        {
            yield return page;
            if (page is TabbedPage tabbed)
                foreach (var child in tabbed.Children) yield return child;
        }

        static void Invoke<T>(Page page, Action<T> action) where T : class
        {
            if (page is T aware) action(aware);
            if (page.BindingContext is T context && !ReferenceEquals(context, page)) action(context);
        }
    }
}
