// Stand-in for Prism.Navigation's navigation-aware interfaces (Prism.Forms 7.1: INavigationAware includes
// INavigatingAware, so OnNavigatingTo runs before the page is shown and OnNavigatedTo after).
namespace Prism.Navigation
{
    public interface INavigatingAware
    {
        void OnNavigatingTo(INavigationParameters parameters);
    }

    public interface INavigatedAware
    {
        void OnNavigatedFrom(INavigationParameters parameters);
        void OnNavigatedTo(INavigationParameters parameters);
    }

    public interface INavigationAware : INavigatedAware, INavigatingAware
    {
    }
}
