/*
 * Contract to force landscape or portrait, or restore the default orientation.
 */
using Xamarin.Forms;

namespace Almetec.Dependency
{
    public interface IOrientationHandler
    {
        void ForceLandscape();
        void ForcePortrait();
        void SetDefaultOrientation();
    }
}
