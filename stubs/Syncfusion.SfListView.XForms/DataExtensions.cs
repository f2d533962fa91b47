// Stand-in for the namespace Syncfusion.Data.Extensions (Syncfusion's data library, shipped with SfListView),
// which LandingPageViewModel imports without using any member of it.
namespace Syncfusion.Data.Extensions
{
    public static class DataExtensions { }
}
