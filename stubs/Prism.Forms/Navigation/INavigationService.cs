// Stand-in for Prism.Navigation.INavigationService and its extension methods (Prism.Forms 7.1).
using System.Threading.Tasks;

namespace Prism.Navigation
{
    /// <summary>
    /// Prism's INavigationService also has GoBackAsync and Uri overloads; this stub lacks them.
    /// </summary>
    public interface INavigationService
    {
        Task NavigateAsync(string name);
        Task NavigateAsync(string name, INavigationParameters parameters);
    }

    /// <summary>The navigation service that also takes the modal and animation choices.</summary>
    public interface IPlatformNavigationService : INavigationService
    {
        Task NavigateAsync(string name, INavigationParameters parameters, bool? useModalNavigation, bool animated);
    }

    public static class INavigationServiceExtensions
    {
        public static Task NavigateAsync(this INavigationService navigationService, string name, INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true)
        {
            return navigationService is IPlatformNavigationService platform
                ? platform.NavigateAsync(name, parameters, useModalNavigation, animated)
                : navigationService.NavigateAsync(name, parameters);
        }
    }
}
