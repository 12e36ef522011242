// Stand-in for Plugin.CurrentActivity (not served): called members only, as MainActivity and
// 002_AlmetecDroid/src/CustomRenderers/DownloadListener.cs call them. The permission calls go to
// the Android stand-in's Activity and Context, which record them.
using Android.App;
using Android.Content;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }

        Context AppContext { get; }

        void Init(Activity activity, Bundle bundle);
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();
    }

    sealed class CurrentActivityImplementation : ICurrentActivity
    {
        public Activity Activity { get; set; }

        public Context AppContext
        {
            get { return Application.Context; }
        }

        public void Init(Activity activity, Bundle bundle)
        {
            Activity = activity;
        }
    }
}
