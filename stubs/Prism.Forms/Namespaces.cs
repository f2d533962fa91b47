// Stand-in for the Prism.AppModel and Prism.Events namespaces of Prism.Forms 7.1: the app's files import them
// (six view models, MainPage.xaml.cs) and use no member of them, so each namespace holds one empty marker type.
namespace Prism.AppModel
{
    internal static class NamespaceMarker { }
}

namespace Prism.Events
{
    internal static class NamespaceMarker { }
}
