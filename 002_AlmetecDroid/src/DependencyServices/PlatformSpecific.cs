/*
 * Reports the app's version text and package name from the Android package manager, plus a
 * simulator check that always returns false.
 */
using Xamarin.Forms;
using Almetec.Dependency;

namespace Almetec.Droid.DependencyServices
{
    public class PlatformSpecific : IPlatformSpecific
    {
        public PlatformSpecific()
        {
        }

        public string Version()
        {
            var context = Forms.Context;
            // Example: version name 1.2 with version code 12 gives "Version 1.2 (#12)".
            return "Version " + context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName
                + " (#" + context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionCode.ToString() + ")";
        }

        public string BundleIdentifier()
        {
            var context = Forms.Context;
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).PackageName;
        }

        public bool CheckIfSimulator()
        {
            return false;
        }
    }
}
