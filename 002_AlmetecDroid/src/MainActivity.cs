using Acr.UserDialogs;
using Almetec.Dependency;
using Almetec.Droid.DependencyServices;
using Almetec.Droid.Helpers;
using Almetec.Helpers;
using Android.App;
using Android.Content.PM;
using Android.OS;
using DLToolkit.Forms.Controls;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Almetec.Droid
{
    /// <summary>
    /// The start of the app: Android creates this activity and calls OnCreate.
    /// </summary>
    [Activity(Label = "Almetec", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            Forms.Init(this, savedInstanceState);
            UserDialogs.Init(this);
            CrossCurrentActivity.Current.Init(this, savedInstanceState);
            FlowListView.Init();

            DependencyService.Register<IAnalyticsService, AnalyticsService>();
            DependencyService.Register<IAppRating, AppRating>();
            DependencyService.Register<IOrientationHandler, OrientationHandler>();
            DependencyService.Register<IPlatformSpecific, PlatformSpecific>();
            DependencyService.Register<IGetThumbnail, GetThumbnail>();
            DependencyService.Register<IAudio, AudioService>();
            DependencyService.Register<ITwilioMessenger, TwilioMessenger>();

            DependencyService.Get<IAnalyticsService>().AnalyticsInit();

            LoadApplication(new App());
        }
    }
}
