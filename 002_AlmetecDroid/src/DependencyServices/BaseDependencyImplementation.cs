/*
 * Base class that gives dependency services the current activity by casting Forms.Context.
 */
using Xamarin.Forms;
using Android.App;

namespace Almetec.Droid.DependencyServices
{
    public class BaseDependencyImplementation
    {

        public Activity GetActivity()
        {
            return (Activity)Forms.Context;
        }

    }
}
