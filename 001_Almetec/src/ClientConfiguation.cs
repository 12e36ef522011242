/*
 * Supplies every server address the app calls, as static strings and as instance properties built
 * from Base_Url and Api_Version. Static fields are computed once, in declaration order, when the
 * class is first used, while each expression-bodied property rebuilds its string from the current
 * Base_Url on every read. Templates with {0}-style slots are meant for string.Format; those ending
 * in '=' or '?' expect the caller to append values. Dev, Qa and Prod differ only in Name, so all
 * three yield the same addresses. ConfigurationManager lazily creates one instance that holds the
 * selected configuration and raises PropertyChanged when a different one is assigned.
 */
using System;
using System.ComponentModel;

namespace Almetec
{
	public class ClientConfiguration
	{
        public static string SchoolName = "Sample Martial Arts School";
        public static int SchoolId = 1142;
        public static int AppStoreId = 0;


        /// <summary>
        /// Settable, but AuthTokenUrl, CuratorEndPoint and UpdateProfileImage copy its value during
        /// static initialization and never see later assignments; only the =&gt; properties below
        /// pick up a new value.
        /// </summary>
        public static string Base_Url { get; set; } = "https://appapi.example";
        public static string AuthTokenUrl = Base_Url + "/api/token";

        public static string ResetPasswordUrl = "https://liveweb.example/Account/ResetPassword";

        public static string Api_Version = "/api/v44";

        /// <summary>
        /// The *_Url members are paths relative to Base_Url; the matching *Endpoint properties
        /// further down prefix the host.
        /// </summary>
        public string ActivityLog_Url => Api_Version + "/ActivityLogByUsernameV2?userName=";

        public string Badges_Url => Api_Version + "/GetBadgesXML?userId={0}";

        public string LeaderBoard_Url => Api_Version + "/GetLeaderboardDataV2?appId=";
        /// <summary>
        /// Ends in '?' so callers append the whole query string themselves.
        /// </summary>
        public string Login_Url => Api_Version + "/LoginUserSecure?";
        public string Login_withSchool_Url => Api_Version + "/LoginUserBySchoolId?";
        public string UpdateUser_Url => Api_Version + "/UpdateUserProfile?";
        /// <summary>
        /// Has a single {0} slot; ProfileDataSource passes a second argument, which string.Format
        /// ignores.
        /// </summary>
        public string Profile_Url => Api_Version + "/GetProfileInfo?username={0}";
        public string Schools_Url => Api_Version + "/GetSchools";
        public string Apps_Url => Api_Version + "/GetAppsBySchoolId";
        public string App_Url => Api_Version + "/GetAppXml?AppId=";
        public string Notifications_Url => Api_Version + "/MessagesByUsername?userName=";
        public string ProfileAddEditDelete_Url => Api_Version + "/SaveUpdaeStudentProfile?profileid=";
        public string RemoveProfile_Url => Api_Version + "/RemoveProfile?profileid=";

        /// <summary>
        /// Filled by string.Format with identity, device, channel id and token, in that order.
        /// </summary>
        public static string TwilioServiceUrl = "https://chatservice.example/token?identity={0}&device={1}&channelId={2}&token={3}";
        public static string TwilioServiceChatHistory = "https://chatservice.example/ChatHistoryV2?device={0}&userId={1}&channelId={2}";
        public static string DeleteChatMsg = "https://chatservice.example/ChatHistoryV2/DeleteMsg?serviceSid={0}&channelSid={1}&msgSid={2}";
        
        /// <summary>
        /// Uses a literal host, so it does not follow changes to Base_Url.
        /// </summary>
        public static string StartBudoCast = "https://appapi.example/api/A1/StartBudoCast?schoolId={0}&appId={1}&LiveCastUrl={2}&notification={3}";

        public string AppBackgroun_Url => Api_Version + "/GetAppBackgroundImage?appid={0}";

        public string SaveLog_Url => Api_Version + "/LogUserActivity";

        public static string CuratorEndPoint = Base_Url+ Api_Version + "/PostCuratorMessage?AppId={0}&email={1}";
        public static string UpdateProfileImage = Base_Url + Api_Version + "/UpdateUserProfileImage";

        // The blob storage account that profile pictures are uploaded to.
        public static string BlobStorageConnectionString = "DefaultEndpointsProtocol=https;AccountName=<ACCOUNT_NAME>;AccountKey=<ACCOUNT_KEY>;EndpointSuffix=core.windows.net";

      
        /// <summary>
        /// Unlike the *_Url paths, these already include the host and are ready for string.Format
        /// with the listed ids.
        /// </summary>
        public string ChatGroupsUrl => Base_Url + Api_Version + "/GetChatGroups?schoolId={0}&Appid={1}&userId={2}";
        public string ChatGroupUrl => Base_Url + Api_Version + "/GetChatGroup?schoolId={0}&Appid={1}&userId={2}";
        public string SchoolLocationsUrl => Base_Url + Api_Version + "/GetSchoolLocations?appId={0}&userId={1}";
        public string EventsUrl => Base_Url + Api_Version + "/GetSchoolEvents?schoolId={0}&userId={1}";
        public string EventsFavoriteUrl => Base_Url + Api_Version + "/SetFavoriteEvent?schoolId={0}&userId={1}&eventId={2}&isLiked={3}";
        public string BuyEventUrl => Base_Url + Api_Version + "/BuyEvent";
        public string BaseUrl => Base_Url;
        public string GetAppBackgroundEndpoint => Base_Url + AppBackgroun_Url;
        public string ActivityLogEndpoint => Base_Url + ActivityLog_Url;
        public string BadgesEndpoint => Base_Url + Badges_Url;
        public string LeaderBoardEndpoint => Base_Url + LeaderBoard_Url;
        public string LoginEndpoint => Base_Url + Login_Url;

        public string LoginWithSchoolEndpoint => Base_Url + Login_withSchool_Url;
        public string UpdateUserEndpoint => Base_Url + UpdateUser_Url;



        public string SaveLogEndPoint => Base_Url + SaveLog_Url;

        public string ProfileEndpoint => Base_Url + Profile_Url;
        /// <summary>
        /// Returns the same string as ProfileAddEditDeleteEndpoint; the path ends in "profileid="
        /// so the profile id is appended directly.
        /// </summary>
        public string ProfileAddUpdateEndpoint => Base_Url + ProfileAddEditDelete_Url;
        public string RemoveProfileEndPoint => Base_Url + RemoveProfile_Url;

        
        public string ProfileAddEditDeleteEndpoint => Base_Url + ProfileAddEditDelete_Url;
        public string SchoolsEndpoint => Base_Url + Schools_Url;
        public string AppsEndpoint => Base_Url + Apps_Url;
        public string AppEndpoint => Base_Url + App_Url;
        public string RegisterUser_Url => Api_Version + "/CreateNewUser?fullname={0}&username={1}&password={2}&appid={3}&appCode={4}&rank={5}";
        public string RegisterUserEndpoint => Base_Url + RegisterUser_Url;
        public string NotificationsEndpoint => Base_Url + Notifications_Url;
        public string CheckinEndpoint => Base_Url + Api_Version + "/Checkin?AppId={0}&userProfileId={1}&studentId={2}&checkinTime={3}&programName={4}";
        public string CheckinHistoryEndpoint => Base_Url + Api_Version + "/GetCheckinHistory?AppId={0}&userProfileId={1}";

        /// <summary>
        /// Stays null unless a caller assigns it.
        /// </summary>
        public string IOSVidoPlayerId { get; set; }
    
        /// <summary>
        /// The private setter means only the object initializers inside this class choose the name;
        /// any other instance keeps "Prod".
        /// </summary>
        public string Name { get; private set; } = "Prod";
        public string SenderId { get; set; } = "YOUR_SENDER_ID";

        public static string iOSClientId = "YOUR_IOS_CLIENT_ID.apps.googleusercontent.com";
        public static string AndroidClientId = "YOUR_ANDROID_CLIENT_ID.apps.googleusercontent.com";
        public static string iOSRedirectUrl = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID:/oauth2redirect";
        public static string AndroidRedirectUrl = "com.googleusercontent.apps.YOUR_ANDROID_CLIENT_ID:/oauth2redirect";
        public static string Scope = "https://www.googleapis.com/auth/userinfo.email";
        public static string AuthorizeUrl = "https://accounts.google.com/o/oauth2/auth";
        public static string AccessTokenUrl = "https://www.googleapis.com/oauth2/v4/token";
        public static string UserInfoUrl = "https://www.googleapis.com/oauth2/v2/userinfo";
		/// <summary>
		/// Built from a literal host plus Api_Version rather than Base_Url, so it ignores Base_Url
		/// changes and relies on Api_Version being initialized earlier.
		/// </summary>
		public static string RegistrationUl =  "https://appapi.example" + Api_Version + "/RegisterNewUser?fullname={0}&username={1}&password={2}&provider={3}&appid={4}";
        public static string FBClientId = "YOUR_FACEBOOK_APP_ID";
        public static string FBRedirectUrl = "https://www.facebook.com/connect/login_success.html";
        /// <summary>
        /// Ends with "access_token=" so the token is appended after the field list.
        /// </summary>
        public static string FBGraphUrl = "https://graph.facebook.com/v2.7/me/?fields=name,picture,work,website,religion,location,locale,link,cover,age_range,bio,birthday,devices,email,first_name,last_name,gender,hometown,is_verified,languages&access_token=";

        public static string OneSignalId = "YOUR_ONESIGNAL_APP_ID";
        public static string GuestUserName = "guest@mobileapp.example";
        public static string GuestPassword = "YOUR_GUEST_PASSWORD";

        // Deployment Dev Environments
        public static ClientConfiguration Dev { get; } = new ClientConfiguration
        {
            Name = "Dev"
        };
        //Deployment QA Environments
        public static ClientConfiguration Qa { get; } = new ClientConfiguration
        {
            Name = "Qa",

        };
        // Deployment PROD Environments
        public static ClientConfiguration Prod { get; } = new ClientConfiguration
        {
            Name = "Prod",

        };
        /// <summary>
        /// Builds a new array on each read, but its three elements are always the same shared
        /// instances.
        /// </summary>
        public static ClientConfiguration[] Environments
        {
            get
            {
                return new ClientConfiguration[]{Dev,Qa,Prod};
            }
        }
    }
    // Deployment Config Manager to build by environment
    public class ConfigurationManager:INotifyPropertyChanged
    {
        /// <summary>
        /// Lazy&lt;T&gt; in its default mode runs the factory at most once, even under concurrent
        /// first access, so every caller of Instance gets the same object.
        /// </summary>
        private static readonly Lazy<ConfigurationManager> Lazy =
            new Lazy<ConfigurationManager>(() => new ConfigurationManager());
        /// <summary>
        /// Reading ClientConfiguration.Prod here triggers ClientConfiguration's static
        /// initialization, so its URLs are set before Config is first read.
        /// </summary>
        private ClientConfiguration _config = ClientConfiguration.Prod;

        private ConfigurationManager()
        {
        }

        public static ConfigurationManager Instance => Lazy.Value;

        public event PropertyChangedEventHandler PropertyChanged;

        public ClientConfiguration Config
        {
            get
            {
                return _config;
            }
            set
            {
                var oldValue = _config;
                _config = value;
                // ClientConfiguration doesn't overload ==, so this compares references: assigning
                // Prod again is silent, while switching to Dev and back to Prod raises twice. The
                // field is written first so handlers read the new value.
                if (oldValue != value)
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Config)));
                }
            }
        }
    }
}
