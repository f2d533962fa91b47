// Stand-in for Plugin.Connectivity (Xam.Plugin.Connectivity, the device's network state), which no registry
// serves. Off a device there is no radio to ask: the machine counts as connected, and a server that cannot
// be reached shows up as a failed request instead.
namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity
    {
        bool IsConnected { get; }
    }
}

namespace Plugin.Connectivity
{
    using Plugin.Connectivity.Abstractions;

    public static class CrossConnectivity
    {
        public static IConnectivity Current { get; } = new Connectivity();

        class Connectivity : IConnectivity
        {
            public bool IsConnected => true;
        }
    }
}
