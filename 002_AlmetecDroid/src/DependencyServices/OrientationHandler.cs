/*
 * Locks the current activity to landscape or portrait, or sets Unspecified so the system chooses
 * the orientation, by setting RequestedOrientation on the activity given by the base class.
 */
using Android.Content.PM;
using Almetec.Dependency;
using Xamarin.Forms;

namespace Almetec.Droid.DependencyServices
{
    public class OrientationHandler : BaseDependencyImplementation, IOrientationHandler
    {
        public void ForceLandscape()
        {
            GetActivity().RequestedOrientation = ScreenOrientation.Landscape;
        }

        public void ForcePortrait()
        {
            GetActivity().RequestedOrientation = ScreenOrientation.Portrait;
        }

        public void SetDefaultOrientation()
        {
            GetActivity().RequestedOrientation = ScreenOrientation.Unspecified;
        }
    }
}
