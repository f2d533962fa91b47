// Stand-in for Prism.Unity.PrismApplication and its container extension (Prism.Unity.Forms 7.1),
// over the Unity container (served package).
using System;
using System.Linq;
using Prism.Ioc;
using Unity;
using Unity.Injection;
using Unity.Resolution;
using Xamarin.Forms;

namespace Prism.Unity
{
    public abstract class PrismApplication : PrismApplicationBase
    {
        protected PrismApplication(IPlatformInitializer initializer = null) : base(initializer) { }

        protected override IContainerExtension CreateContainerExtension() => new UnityContainerExtension(new UnityContainer());
    }

    public class UnityContainerExtension : IContainerExtension
    {
        public UnityContainerExtension(IUnityContainer container)
        {
            Instance = container;
        }

        public IUnityContainer Instance { get; }

        public IContainerRegistry RegisterInstance(Type type, object instance)
        {
            Instance.RegisterInstance(type, instance);
            return this;
        }

        public IContainerRegistry RegisterSingleton(Type from, Type to)
        {
            Instance.RegisterSingleton(from, to);
            return this;
        }

        public IContainerRegistry Register(Type from, Type to)
        {
            Instance.RegisterType(from, to);
            return this;
        }

        /// <summary>
        /// Prism's UnityContainerExtension hands every named registration straight to RegisterType,
        /// so Unity builds a page with its usual choice, the constructor with the most parameters;
        /// this stub instead pins any page type that has a parameterless constructor to that one.
        /// </summary>
        public IContainerRegistry Register(Type from, Type to, string name)
        {
            // A page is built by its parameterless constructor, as XAML builds it (NavigationPage(Page root) would get a blank root).
            if (typeof(Page).IsAssignableFrom(to) && to.GetConstructor(Type.EmptyTypes) != null)
                Instance.RegisterType(from, to, name, new InjectionConstructor());
            else
                Instance.RegisterType(from, to, name);
            return this;
        }

        public object Resolve(Type type) => Instance.Resolve(type);

        public object Resolve(Type type, string name) => Instance.Resolve(type, name);

        public object Resolve(Type type, params (Type Type, object Instance)[] parameters) =>
            Instance.Resolve(type, parameters.Select(p => (ResolverOverride)new DependencyOverride(p.Type, p.Instance)).ToArray());
    }
}
