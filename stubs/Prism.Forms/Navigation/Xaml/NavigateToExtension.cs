// Stand-in for Prism.Navigation.Xaml (Prism.Forms 7.1): the NavigateTo markup extension, a command that
// navigates by Name through the navigation service of the page holding the element it is set on, with the
// element's CommandParameter as parameters (NavigationParameters, a NavigationParameter, or a query string).
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Mvvm")]
[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Navigation")]
[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Navigation.Xaml")]
[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Unity")]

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
                await navigationService.NavigateAsync(Name, ToParameters(parameter));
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

        static INavigationParameters ToParameters(object parameter)
        {
            switch (parameter)
            {
                case null: return new NavigationParameters();
                case INavigationParameters parameters: return parameters;
                case NavigationParameter single: return new NavigationParameters { { single.Key, single.Value } };
                case string query: return new NavigationParameters(query);
                case IEnumerable<NavigationParameter> list:
                    var result = new NavigationParameters();
                    foreach (var p in list) result.Add(p.Key, p.Value);
                    return result;
                default: throw new ArgumentException($"NavigateTo cannot read a {parameter.GetType()} as navigation parameters.");
            }
        }
    }

    /// <summary>One navigation parameter written in XAML, alone or inside NavigationParameters.</summary>
    public class NavigationParameter
    {
        public string Key { get; set; }
        public object Value { get; set; }
    }
}
