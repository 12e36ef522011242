// Stand-in for the Xam.Plugin.DeviceInfo package: called members only. Id is generated once and kept in memory.
using System;

namespace Plugin.DeviceInfo
{
    public static class CrossDeviceInfo
    {
        public static DeviceInfoImplementation Current { get; } = new DeviceInfoImplementation();
    }

    public class DeviceInfoImplementation
    {
        public string Id { get; } = Guid.NewGuid().ToString("N");
    }
}
