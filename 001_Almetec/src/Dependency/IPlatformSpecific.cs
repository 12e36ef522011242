/*
 * Contract reporting the simulator flag, the version string and the bundle identifier.
 */
using System;

using Xamarin.Forms;

namespace Almetec.Dependency
{
    public interface IPlatformSpecific
    {
        bool CheckIfSimulator();
        string Version();

        string BundleIdentifier();
    }
}
