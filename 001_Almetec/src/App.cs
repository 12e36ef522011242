using System.Collections.ObjectModel;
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
        public static string AppLinkUri = "";
        public static Xamarin.Essentials.Location location;
        public static ObservableCollection<ChatMessage> Messages = new ObservableCollection<ChatMessage>();
        public static BeltsListPageViewModel beltsListPageViewModel;

        public App()
        {
            VersionTracking.Track();
            // A saved account opens the program list; AppHomePage itself goes to LoginPage when it
            // has no stored list.
            var account = PersistantData.Current.UserAccount;
            if (account != null && account.Properties.ContainsKey("user_id") && account.Properties["user_id"] != "")
                MainPage = new NavigationPage(new AppHomePage(null));
            else
                MainPage = new NavigationPage(new LoginPage());
        }

        protected override void OnStart()
        {
            isAwake = true;
        }

        protected override void OnSleep()
        {
            isAwake = false;
        }

        protected override void OnResume()
        {
            isAwake = true;
        }
    }
}
