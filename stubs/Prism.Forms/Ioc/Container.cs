// Stand-in for Prism.Ioc (Prism.Forms 7.1): the container abstractions the application registers its types
// and pages with, and the extension methods it calls.
using System;
using Prism.Mvvm;

namespace Prism.Ioc
{
    public interface IContainerRegistry
    {
        IContainerRegistry RegisterInstance(Type type, object instance);
        IContainerRegistry RegisterSingleton(Type from, Type to);
        IContainerRegistry Register(Type from, Type to);
        IContainerRegistry Register(Type from, Type to, string name);
    }

    public interface IContainerProvider
    {
        object Resolve(Type type);
        object Resolve(Type type, string name);
        /// <summary>Resolves <paramref name="type"/>, handing the given instances to constructor parameters of their types.</summary>
        object Resolve(Type type, params (Type Type, object Instance)[] parameters);
    }

    public interface IContainerExtension : IContainerRegistry, IContainerProvider
    {
    }

    public static class IContainerRegistryExtensions
    {
        public static IContainerRegistry RegisterInstance<TInterface>(this IContainerRegistry registry, TInterface instance) =>
            registry.RegisterInstance(typeof(TInterface), instance);

        public static IContainerRegistry RegisterSingleton<TFrom, TTo>(this IContainerRegistry registry) where TTo : TFrom =>
            registry.RegisterSingleton(typeof(TFrom), typeof(TTo));

        public static IContainerRegistry Register<TFrom, TTo>(this IContainerRegistry registry) where TTo : TFrom =>
            registry.Register(typeof(TFrom), typeof(TTo));

        /// <summary>Makes <typeparamref name="TView"/> reachable by its class name; its view model is found by convention.</summary>
        public static void RegisterForNavigation<TView>(this IContainerRegistry registry) =>
            registry.Register(typeof(object), typeof(TView), typeof(TView).Name);

        /// <summary>As RegisterForNavigation&lt;TView&gt;, with <typeparamref name="TViewModel"/> as the view's view model.</summary>
        public static void RegisterForNavigation<TView, TViewModel>(this IContainerRegistry registry)
        {
            ViewModelLocationProvider.Register(typeof(TView).ToString(), typeof(TViewModel));
            registry.RegisterForNavigation<TView>();
        }
    }

    public static class IContainerProviderExtensions
    {
        public static T Resolve<T>(this IContainerProvider provider) => (T)provider.Resolve(typeof(T));
    }
}
