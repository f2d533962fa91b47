// Stand-in for Prism.PrismApplicationBase, Prism.IPlatformInitializer and Prism.IActiveAware (Prism.Forms 7.1).
// The constructor registers the required services and the application's types, then calls OnInitialized,
// where the application navigates to its first page.
using System;
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace Prism
{
    public interface IPlatformInitializer
    {
        void RegisterTypes(IContainerRegistry containerRegistry);
    }

    public interface IActiveAware
    {
        bool IsActive { get; set; }
        event EventHandler IsActiveChanged;
    }

    public abstract class PrismApplicationBase : Application
    {
        readonly IPlatformInitializer _platformInitializer;
        IContainerExtension _containerExtension;

        protected PrismApplicationBase(IPlatformInitializer platformInitializer = null)
        {
            _platformInitializer = platformInitializer;
            InitializeInternal();
        }

        public IContainerProvider Container => _containerExtension;

        /// <summary>The application's navigation service: it navigates from the page shown.</summary>
        protected INavigationService NavigationService { get; set; }

        internal INavigationService NavigationServiceForXaml => NavigationService;

        void InitializeInternal()
        {
            ConfigureViewModelLocator();
            Initialize();
            OnInitialized();
        }

        /// <summary>View models are built by the container; their INavigationService belongs to their page.</summary>
        protected virtual void ConfigureViewModelLocator()
        {
            ViewModelLocationProvider.SetDefaultViewModelFactory((view, type) =>
            {
                var page = view as Page;
                return page == null
                    ? Container.Resolve(type)
                    : Container.Resolve(type, (typeof(INavigationService), PageNavigationService.GetNavigationService(page, Container)));
            });
        }

        protected virtual void Initialize()
        {
            _containerExtension = CreateContainerExtension();
            RegisterRequiredTypes(_containerExtension);
            _platformInitializer?.RegisterTypes(_containerExtension);
            RegisterTypes(_containerExtension);
            NavigationService = Container.Resolve<INavigationService>();
        }

        protected abstract IContainerExtension CreateContainerExtension();

        /// <summary>
        /// Only these four services are registered. Prism also registers the event aggregator,
        /// module services, application provider and more.
        /// </summary>
        protected virtual void RegisterRequiredTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterInstance<IContainerProvider>(_containerExtension);
            containerRegistry.RegisterSingleton<IDeviceService, DeviceService>();
            containerRegistry.RegisterSingleton<IPageDialogService, PageDialogService>();
            containerRegistry.Register<INavigationService, PageNavigationService>();
        }

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected abstract void OnInitialized();
    }
}
