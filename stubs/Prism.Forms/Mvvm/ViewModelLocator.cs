// Stand-in for Prism.Mvvm.ViewModelLocator and ViewModelLocationProvider (Prism.Forms 7.1):
// the AutowireViewModel attached property finds a view's view model by explicit registration or by
// convention (".Views." -> ".ViewModels.", suffix "ViewModel") and creates it through the factory the
// application sets (constructor injection).
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Prism.Mvvm
{
    public static class ViewModelLocator
    {
        public static readonly BindableProperty AutowireViewModelProperty =
            BindableProperty.CreateAttached("AutowireViewModel", typeof(bool?), typeof(ViewModelLocator), null,
                propertyChanged: OnAutowireViewModelChanged);

        public static bool? GetAutowireViewModel(BindableObject bindable) => (bool?)bindable.GetValue(AutowireViewModelProperty);

        public static void SetAutowireViewModel(BindableObject bindable, bool? value) => bindable.SetValue(AutowireViewModelProperty, value);

        static void OnAutowireViewModelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bool?)newValue == true)
                ViewModelLocationProvider.AutoWireViewModelChanged(bindable, (view, viewModel) => ((BindableObject)view).BindingContext = viewModel);
        }
    }

    public static class ViewModelLocationProvider
    {
        static readonly Dictionary<string, Type> _typeMappings = new Dictionary<string, Type>();
        static Func<object, Type, object> _defaultViewModelFactory = (view, type) => Activator.CreateInstance(type);

        public static void SetDefaultViewModelFactory(Func<object, Type, object> viewModelFactory)
        {
            _defaultViewModelFactory = viewModelFactory;
        }

        public static void Register(string viewTypeName, Type viewModelType)
        {
            _typeMappings[viewTypeName] = viewModelType;
        }

        public static void AutoWireViewModelChanged(object view, Action<object, object> setDataContextCallBack)
        {
            var viewModelType = GetViewModelType(view.GetType());
            if (viewModelType == null) return;
            setDataContextCallBack(view, _defaultViewModelFactory(view, viewModelType));
        }

        static Type GetViewModelType(Type viewType)
        {
            if (_typeMappings.TryGetValue(viewType.ToString(), out var mapped)) return mapped;
            // This always appends ViewModel, so a view named XView looks for XViewViewModel. Prism
            // appends only Model to names ending in View, giving XViewModel.
            return viewType.Assembly.GetType(viewType.FullName.Replace(".Views.", ".ViewModels.") + "ViewModel");
        }
    }
}
