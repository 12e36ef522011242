/*
 * Contract with a single parameterless RateApp call.
 */
using Xamarin.Forms;

namespace Almetec.Dependency
{
    public interface IAppRating
    {
        void RateApp();
    }
}
