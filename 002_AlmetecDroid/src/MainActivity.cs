/*
 * Starts the Android app. OnCreate sets up the libraries, registers the Android implementations
 * behind the shared interfaces, starts analytics and then loads the shared App. Two back paths,
 * the toolbar's up button and the hardware back key, go to a chat page's own back action instead.
 * This happens when that page is on top of the navigation stack and has its override turned on.
 */
using Acr.UserDialogs;
using Almetec.Dependency;
using Almetec.Droid.DependencyServices;
using Almetec.Droid.Helpers;
using Almetec.Helpers;
using Almetec.Pages.NewChat;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using DLToolkit.Forms.Controls;
using Plugin.CurrentActivity;
using System.Linq;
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

            // The libraries are set up before LoadApplication so that App and its first page can
            // use them.
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            Forms.Init(this, savedInstanceState);
            UserDialogs.Init(this);
            CrossCurrentActivity.Current.Init(this, savedInstanceState);
            FlowListView.Init();

            // These registrations must come before the first DependencyService.Get call, such as
            // the analytics call below and the lookups the pages make.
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

        // The toolbar's up button, like the hardware back, goes to the web chat's own back action.
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var chatPage = ChatPageWithBackOverride();
            // Only the up button (the Home id) is redirected; every other menu item goes to the
            // base handler.
            if (item.ItemId == Android.Resource.Id.Home && chatPage != null)
            {
                chatPage.CustomBackButtonAction?.Invoke();
                // The chat action has already run, and the base handler is skipped, so the usual
                // up navigation does not happen.
                return false;
            }
            return base.OnOptionsItemSelected(item);
        }

        public override void OnBackPressed()
        {
            var chatPage = ChatPageWithBackOverride();
            if (chatPage != null)
            {
                // The back key never pops the chat page itself; if the action is null, pressing
                // back does nothing.
                chatPage.CustomBackButtonAction?.Invoke();
            }
            else
            {
                base.OnBackPressed();
            }
        }

        // The top page when it is a ChatPage with the back override on, else null.
        private static ChatPage ChatPageWithBackOverride()
        {
            // Only the last page of MainPage's navigation stack is checked. A ChatPage lower in
            // the stack, or in the modal stack, is not found.
            var chatPage = Xamarin.Forms.Application.Current?.MainPage?.Navigation.NavigationStack.LastOrDefault() as ChatPage;
            return chatPage != null && chatPage.EnableBackButtonOverride ? chatPage : null;
        }
    }
}
