using System;
using System.Collections.ObjectModel;
using System.Linq;
using Almetec.Models;
using Almetec.Utilities;
using Almetec.ViewModels;
using Almetec.Views;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Almetec
{
    /// <summary>
    /// The Forms application: picks the first page and holds the state the pages share.
    /// </summary>
    public class App : Application
    {
        public static ClientConfiguration CurrentConfiguration { get; set; } = ConfigurationManager.Instance.Config;
        public static bool IsAnimationEnabled = true;
        public static AlmetecSchool SelectedSchoolApp;
        public static Profile CurrentProfile;
        public static string CurrentPageName = "";
        public static bool isThumbNavOpen;
        public static bool isProfileBackClicked;
        public static bool isLogoutClicked;
        public static bool isGuestUser;
        public static bool isInitialLaunch = true;
        public static bool isFirstLaunch = true;
        public static bool isAwake = true;
        public static string RequestedDeepLinkPage = "";
        public static string RegistrationUrl = "";
        /// <summary>
        /// A video's app link is this base followed by the video's asset id.
        /// </summary>
        public static string AppLinkUri = "https://app.example/videos?AssetId=";
        /// <summary>
        /// The device position, taken when the app starts or resumes.
        /// </summary>
        public static Xamarin.Essentials.Location location;
        public static ObservableCollection<ChatMessage> Messages = new ObservableCollection<ChatMessage>();
        public static BeltsListPageViewModel beltsListPageViewModel;

        public App()
        {
            VersionTracking.Track();
            SharedPush.Initialize();
            // A saved account opens the program list; AppHomePage itself goes to LoginPage when it
            // has no stored list.
            var account = PersistantData.Current.UserAccount;
            if (account != null && account.Properties.ContainsKey("user_id") && account.Properties["user_id"] != "")
                MainPage = new NavigationPage(new AppHomePage(null));
            else
                MainPage = new NavigationPage(new LoginPage());
        }

        /// <summary>
        /// BeltsListPage opens the link when it next appears: a video link keeps its
        /// "AssetId=&lt;id&gt;" query, any other link is named by its last path segment (e.g. "Messages").
        /// </summary>
        protected override void OnAppLinkRequestReceived(Uri uri)
        {
            RequestedDeepLinkPage = uri.Query.Contains("AssetId=") ? uri.Query : uri.Segments.Last().Trim('/');
            base.OnAppLinkRequestReceived(uri);
        }

        protected override async void OnStart()
        {
            isAwake = true;
            location = await Geolocation.GetLastKnownLocationAsync();
        }

        protected override void OnSleep()
        {
            isAwake = false;
        }

        protected override async void OnResume()
        {
            isAwake = true;
            location = await Geolocation.GetLastKnownLocationAsync();
        }
    }
}
