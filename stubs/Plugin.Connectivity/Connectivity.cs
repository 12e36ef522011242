// Stand-in for the Xam.Plugin.Connectivity package: called members only. IsConnected asks the machine's network
// interfaces; the loopback one counts, since the app's server here listens on 127.0.0.1.
using System.Linq;
using System.Net.NetworkInformation;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static ConnectivityImplementation Current { get; } = new ConnectivityImplementation();
    }

    public class ConnectivityImplementation
    {
        public bool IsConnected
        {
            get { return NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up); }
        }
    }
}
