// Stand-in for Plugin.Connectivity (Xam.Plugin.Connectivity, the device's network state), which no registry
// serves. Off a device there is no radio to ask: IsConnected answers from the machine's network state
// (NetworkInterface.GetIsNetworkAvailable: some interface other than loopback or tunnel is up).
using System.Net.NetworkInformation;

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
            public bool IsConnected => NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
