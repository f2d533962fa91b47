// Stand-in for Prism.Navigation.Xaml (Prism.Forms 7.1): the NavigateTo markup extension, a command that
// navigates by Name through the navigation service of the page holding the element it is set on, with the
// element's CommandParameter, a query string such as "message=BookingPage", as parameters.
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Mvvm")]
[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Navigation.Xaml")]

namespace Prism.Navigation.Xaml
{
    [ContentProperty(nameof(Name))]
    public class NavigateToExtension : IMarkupExtension<ICommand>, ICommand
    {
        Element _target;
        bool _isNavigating;

        public string Name { get; set; }

        public event EventHandler CanExecuteChanged;

        public ICommand ProvideValue(IServiceProvider serviceProvider)
        {
            _target = (serviceProvider?.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget)?.TargetObject as Element;
            return this;
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);

        public bool CanExecute(object parameter) => !_isNavigating;

        public async void Execute(object parameter)
        {
            var page = FindPage(_target);
            var navigationService = PageNavigationService.GetNavigationService(page)
                ?? throw new InvalidOperationException("NavigateTo found no navigation service.");
            _isNavigating = true;
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            try
            {
                await navigationService.NavigateAsync(Name, new NavigationParameters((string)parameter));
            }
            finally
            {
                _isNavigating = false;
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        static Page FindPage(Element element)
        {
            for (var e = element; e != null; e = e.Parent)
                if (e is Page page) return page;
            return null;
        }
    }
}
