/*
 * Sets up OneSignal push notifications and turns each notification into navigation inside the app.
 * Initialize registers two callbacks. The tap callback routes at once. The receive callback may
 * show an Open/Ignore dialog built by ShowNotificationAlert, and its Open action routes in a
 * similar way. Routing reads the payload's additional data: an "asset" key starts a search of the
 * school app's curriculum for that video and opens the video player, and a "pagename" key picks a
 * page, a launcher link or a web page. A user who is not signed in is sent to the login page. The
 * static videoIndex is written by the tap handler's search and read when its player page is built,
 * and the last methods pass iOS registration and privacy consent calls through to OneSignal.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Xamarin.Auth;
using Xamarin.Forms;
using Com.OneSignal;
using Com.OneSignal.Abstractions;
using Almetec.Views;
using Almetec.ViewModels;
using Almetec.Models;
using Almetec.Utilities;
using Almetec.DataAccess;
using Almetec.Pages.NewChat;
using Acr.UserDialogs;
using Xamarin.Essentials;

namespace Almetec
{
    /// <summary>
    /// Every member is static, so the registered callbacks and videoIndex last for the whole
    /// process rather than for one instance.
    /// </summary>
    public static class SharedPush
    {
        /// <summary>
        /// Position of the matched video inside its skill item's videos list, given to
        /// VideoPlayerPage. Because it is static, each run of the tap handler resets and overwrites
        /// the same value, and the receive handler passes its current value into
        /// ShowNotificationAlert.
        /// </summary>
        static int videoIndex = 0;
        /// <summary>
        /// Builds OneSignal's setup as one fluent chain from StartInit to EndInit; the settings and
        /// both handlers are attached in between, and EndInit applies them.
        /// </summary>
        public static void Initialize()
        {
            // The try covers only building the chain. The handlers run later, when notifications
            // arrive, so exceptions thrown inside them at that time do not reach the catch below.
            try
            {
                //Remove this method to stop OneSignal Debugging 
                OneSignal.Current.SetLogLevel(LOG_LEVEL.VERBOSE, LOG_LEVEL.NONE);

                // With auto prompt off, OneSignal does not ask for permission by itself at
                // start-up. Launch URLs open inside the app, and notifications are shown as system
                // notifications even while the app is in the foreground.
                OneSignal.Current.StartInit(ClientConfiguration.OneSignalId)
						.Settings(new System.Collections.Generic.Dictionary<string, bool>() {
												{"kOSSettingsKeyAutoPrompt", false},
                                                {"kOSSettingsKeyInAppLaunchURL", true}
					    }).InFocusDisplaying(OSInFocusDisplayOption.Notification)
						.HandleNotificationOpened(async (result) => {

                                var anotherAdditionalData = result.notification.payload.additionalData;
                                var message = result.notification.payload.body;
								var notificationHeader = result.notification.payload.title;
                                string asset = "";
                                // A payload with an asset key takes priority over one with a
                                // pagename key. The keys are looked at only when the additional
                                // data dictionary is non-null and non-empty.
                                if (result.notification.payload.additionalData != null && result.notification.payload.additionalData.Count > 0 && result.notification.payload.additionalData.ContainsKey("asset"))
                                {
                                    // The asset string is later compared with each video's id
                                    // converted by ToString, so the two must match as text
                                    // exactly.
                                    asset = result.notification.payload.additionalData["asset"].ToString();

                                    // appid is expected next to asset; its text is parsed with
                                    // Convert.ToInt32 below, which throws for text that is not an
                                    // integer.
                                    var appid = result.notification.payload.additionalData["appid"].ToString();
                                    
                                    // The loading mask stays up while the app data is fetched, and
                                    // each branch below hides it before navigating.
                                    UserDialogs.Instance.ShowLoading("Loading...", MaskType.Clear);
                                    // Signed in means a UserAccount exists and its user_id
                                    // property is not empty; otherwise the login page is pushed.
                                    if (Almetec.Utilities.SingletonBase<PersistantData>.Current?.UserAccount != null && Almetec.Utilities.SingletonBase<PersistantData>.Current?.UserAccount.Properties["user_id"] != "")
                                    {
                                        AlmetecRoot allSchools = await Almetec.Utilities.SingletonBase<Almetec.DataAccess.SchoolsDataSource>.Current?.GetApp(Convert.ToInt32(appid), true);
                                        Skillitem foundasset = null;
                                        
                                        // The school image is the starting value. A skill's own
                                        // image is preferred, then the belt's, then the school's.
                                        // Example: a skill with an empty backgroundImage in a belt
                                        // whose backgroundImage is "b.png" gives "b.png"; if both
                                        // are empty the school image is used.
                                        var backgroundImage = allSchools?.school?.backgroundimage;
                                        // An app that could not be read has no belts to search,
                                        // so the asset is not found.
                                        foreach (Beltitem belt in allSchools?.school?.app?.curriculum?.belts ?? new Beltitem[0])
                                        {
                                            // Belts, skills, skill items and video lists may each
                                            // be null and are skipped rather than iterated.
                                            if (belt.skills != null)
                                            {
                                                foreach (Skills skill in belt.skills)
                                                {
                                                    if (skill.skillitem != null)
                                                    {
                                                        foreach (Skillitem item in skill.skillitem)
                                                        {
                                                            if (item.videos != null)
                                                            { 
                                                                // Reset for each skill item, so the count is the
                                                                // position within that item's own videos. Example:
                                                                // videos with ids 11, 22, 33 and asset "22" give
                                                                // videoIndex 1, because id 11 adds one before 22
                                                                // matches.
                                                                videoIndex = 0;
                                                                foreach (Video video in item.videos)
                                                                {
                                                                    if (video.id.ToString() == asset)
                                                                    {
                                                                        // Each of the three branches below ends with break,
                                                                        // so the first matching video ends the video loop
                                                                        // and videoIndex keeps its position.
                                                                        foundasset = item;
                                                                      
                                                                        if (!string.IsNullOrEmpty(skill.backgroundImage))
                                                                        {
                                                                            backgroundImage = skill.backgroundImage;
                                                                            break;
                                                                        }
                                                                        else if (!string.IsNullOrEmpty(belt.backgroundImage))
                                                                        {
                                                                            backgroundImage = belt.backgroundImage;
                                                                            break;
                                                                        }
                                                                        else
                                                                        {                                                                           
                                                                               backgroundImage = allSchools.school.backgroundimage;  
                                                                            break; 
                                                                        }                                                                    
                                                                    }
                                                                    else
                                                                    {
                                                                        videoIndex = videoIndex + 1;
                                                                    }
                                                                }
                                                            }
                                                            // This check and the two at the outer levels carry
                                                            // the first match out of all four loops, so later
                                                            // belts, skills or items that hold the same video id
                                                            // are never examined.
                                                            if (foundasset != null)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (foundasset != null)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                            if (foundasset != null)
                                            {
                                                break;
                                            }
                                        }
                                        // Without a match the user is sent to the login page
                                        // rather than to the player.
                                        if(foundasset != null){
                                            UserDialogs.Instance.HideLoading();
                                            // The mask is hidden before the three-second wait, so
                                            // nothing is shown on screen during the pause.
                                            await Task.Delay (3000);
                                            // videoIndex here is the static field set by the
                                            // search above.
                                            await App.Current.MainPage.Navigation.PushAsync(new VideoPlayerPage(foundasset,backgroundImage,videoIndex), App.IsAnimationEnabled);

                                        }else{
                                            UserDialogs.Instance.HideLoading();
                                            await App.Current.MainPage.Navigation.PushAsync(new LoginPage(), App.IsAnimationEnabled);

                                        }
                                        
                                        foundasset = null;
                                        backgroundImage = null;
                                    }
                                    else
                                    {
                                        UserDialogs.Instance.HideLoading();
                                        await App.Current.MainPage.Navigation.PushAsync(new LoginPage(),App.IsAnimationEnabled);
                                    }
                                    asset = null;
                                }
                                else if (result.notification?.payload.additionalData != null && result.notification.payload.additionalData.Count > 0 && result.notification.payload.additionalData.ContainsKey("pagename"))
                                {
                                    // On this path the wait comes before the loading mask, and the
                                    // mask is hidden right after the sign-in check on both
                                    // branches.
                                    await Task.Delay (3000);
                                    UserDialogs.Instance.ShowLoading("Loading...", MaskType.Clear);
                                    if (Almetec.Utilities.SingletonBase<PersistantData>.Current?.UserAccount != null && Almetec.Utilities.SingletonBase<PersistantData>.Current?.UserAccount.Properties["user_id"] != "")
                                    {
                                        UserDialogs.Instance.HideLoading();
                                        // The page-name tests lower-case the value, so
                                        // "MainChatPage" and "mainchatpage" both match. The zoom,
                                        // YouTube and https tests further down use the value as
                                        // sent, with its case unchanged.
                                        if (result.notification.payload.additionalData["pagename"].ToString().ToLower() == "mainchatpage")
                                        {
										    // The push is skipped when App.CurrentPageName already
										    // reads mainchatpage, so a second chat groups page is
										    // not stacked on top of it.
										    if (App.CurrentPageName != "mainchatpage")
											{
												await App.Current.MainPage.Navigation.PushAsync(new ChatGroups(), App.IsAnimationEnabled);
											}
                                        }
                                        else if (result.notification.payload.additionalData["pagename"].ToString().ToLower() == "notifications")
                                        {
                                            await App.Current.MainPage.Navigation.PushAsync(new NotificationsPage(), App.IsAnimationEnabled);
                                        }
                                        else if (result.notification.payload.additionalData["pagename"].ToString().ToLower() == "leaderboard")
                                        {
                                            await App.Current.MainPage.Navigation.PushAsync(new LeaderboardPage(), App.IsAnimationEnabled);
                                        }
                                        else if (result.notification.payload.additionalData["pagename"].ToString().ToLower() == "badges")
                                        {
                                            // The stored "Badges" setting is removed first. The
                                            // badges are then fetched and set on the view model
                                            // before BadgesPage is built, so the page opens with
                                            // the list already filled.
                                            Almetec.Utilities.SingletonBase<PersistantData>.Current.DeleteSettings("Badges");
                                            var badgeDetailsVM = new BadgesPageViewModel();

                                            badgeDetailsVM.Badges = await badgeDetailsVM.GetBadgesAsync();
                                            await App.Current.MainPage.Navigation.PushAsync(new BadgesPage(badgeDetailsVM), App.IsAnimationEnabled);
                                        }
                                        else if (result.notification.payload.additionalData["pagename"].ToString().ToLower() == "home")
                                        {
                                            // "home" opens the same notifications page as
                                            // "notifications".
                                            await App.Current.MainPage.Navigation.PushAsync(new NotificationsPage(), App.IsAnimationEnabled);
                                        }
                                        else if (result.notification.payload.additionalData["pagename"].ToString().ToLower().Contains("notification"))
                                        {
                                            // The full pagename text, not a lower-cased copy, is
                                            // passed to ChatPage with the fixed title "Chat".
                                            var input = result.notification.payload.additionalData["pagename"].ToString();
                                            await App.Current.MainPage.Navigation.PushAsync(new ChatPage(input, "Chat"), App.IsAnimationEnabled);
                                        }
                                        else if (result.notification.payload.additionalData["pagename"].ToString().Contains("zoom."))
                                        {
                                            // A link containing "zoom." goes to the system
                                            // launcher, and only when CanOpenAsync reports that
                                            // something can open it. Otherwise nothing happens and
                                            // no page is pushed. Because this test comes before
                                            // the https test, an https link of this kind is
                                            // launched rather than shown in CommonWebPage.
                                            asset = result.notification.payload.additionalData["pagename"].ToString();
                                            if (await Launcher.CanOpenAsync(asset)){
                                                await Launcher.OpenAsync(asset);
                                            }
                                            asset = null;
                                        }
                                        else if (result.notification.payload.additionalData["pagename"].ToString().Contains("youtube.com") || result.notification.payload.additionalData["pagename"].ToString().Contains("youtu.be"))
                                        {
                                            // YouTube links follow the same launcher rule: they
                                            // open only when CanOpenAsync is true, and no page is
                                            // pushed either way.
                                            asset = result.notification.payload.additionalData["pagename"].ToString();
                                            if (await Launcher.CanOpenAsync(asset)){
                                                await Launcher.OpenAsync(asset);
                                            }
                                            asset = null;
                                        }
                                        else if (result.notification.payload.additionalData["pagename"].ToString().StartsWith("https://", StringComparison.Ordinal))
                                        {
                                            // The selected school name becomes the web page title,
                                            // or "Web Page" when none is set. This push omits the
                                            // animation argument, so PushAsync's default animated
                                            // setting applies.
                                            var title = Almetec.Utilities.SingletonBase<PersistantData>.Current.SelectedSchoolName != null ? Almetec.Utilities.SingletonBase<PersistantData>.Current.SelectedSchoolName : "Web Page";
                                            await App.Current.MainPage.Navigation.PushAsync(new CommonWebPage(result.notification.payload.additionalData["pagename"].ToString(), title));
                                        }
                                        else
                                        {
                                            // Any other pagename goes to the login page, and so
                                            // does a plain http link, since it fails the https
                                            // test.
                                            await App.Current.MainPage.Navigation.PushAsync(new LoginPage(), App.IsAnimationEnabled);
                                        }
                                    }
                                    else
                                    {
                                        UserDialogs.Instance.HideLoading();
                                        await App.Current.MainPage.Navigation.PushAsync(new LoginPage(), App.IsAnimationEnabled);
                                    }
                                }
                                else
                                {
                                    // A tapped notification with neither asset nor pagename data
                                    // also goes to the login page.
                                    await App.Current.MainPage.Navigation.PushAsync(new LoginPage(),App.IsAnimationEnabled);
                                }
						})
						.HandleNotificationReceived(delegate (OSNotification notification)
						{
                            var additionalData = notification.payload.additionalData;
                            var message = notification.payload.body;
                            // Matches pagename links of one events host whose path holds a
                            // positive numeric segment, then another positive numeric segment,
                            // then a notification segment, optionally followed by letters, digits,
                            // spaces and commas.
                            string pattern = "^(https?:\\/\\/events\\.schoolapp\\.example(\\/{0,1}|\\/school{0,1})(\\/[0-9]*[1-9][0-9]*)(\\/{0,1}|\\/user{0,1})(\\/[0-9]*[1-9][0-9]*)(\\/notification{0,1})(\\/{0,1})[a-zA-Z0-9\\s,]*)$";
							Regex pagerx = new Regex(pattern);
                            string input = "";

                            // The decision and the dialog run on the UI thread, because showing a
                            // dialog and navigating are UI operations.
                            Device.BeginInvokeOnMainThread(async () =>
							{
								try
								{
									// input stays empty unless the payload has a pagename key.
									if (notification.payload?.additionalData != null && notification.payload.additionalData.Count > 0 && notification.payload.additionalData.ContainsKey("pagename"))
									{
										input = notification.payload.additionalData["pagename"].ToString();
									}

                                    var x = pagerx.Match(input);

									// When the current page name contains "chatgroupslisting" and
									// the pagename matches the pattern, no dialog is shown; every
									// other case goes on to the alert.
									if (App.CurrentPageName.Contains("chatgroupslisting") && x.Success){

									}else{

                                        // The dialog config is built before the checks below,
                                        // whether or not it ends up being shown.
                                        var config = ShowNotificationAlert(notification, videoIndex, message);

                                        // Outside Android the dialog can always be shown; on
                                        // Android it is shown only while App.isAwake is true.
                                        if (Device.RuntimePlatform != "Android" || App.isAwake)
                                        {
									        // A message that contains the signed-in user's own
									        // user_id is not shown. The search is ordinal and so
									        // case-sensitive. Example: with user_id "42", a body
									        // reading "Reply from 42" raises no dialog.
									        if (message.IndexOf(Almetec.Utilities.SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"], StringComparison.Ordinal) < 0)
									        {
										        UserDialogs.Instance.Confirm(config);
									        }
                                        }
									}

								} catch (Exception exc)
								{
									// An exception thrown while deciding on or showing the dialog
									// is written to debug output and dropped, so it does not leave
									// this UI-thread callback.
									System.Diagnostics.Debug.WriteLine(exc);
								}


							});
						}).EndInit();
            }
            catch
            {
                // If building the OneSignal chain throws, the user is sent to the login page.
                // PushAsync is not awaited here, and any failure in this fallback is ignored.
                try
                {
                    UserDialogs.Instance.HideLoading();
                    App.Current.MainPage.Navigation.PushAsync(new LoginPage(),App.IsAnimationEnabled);
                }
                catch { }
            }
        }

        /// <summary>
        /// Builds an Open/Ignore confirm dialog for a received notification. Its OnAction follows
        /// the tap handler's routing, with these differences: ChatPage gets the school name (or an
        /// empty title) and the pagename tests run in a different order. An unknown pagename, or a
        /// payload with neither key, pushes nothing.
        /// </summary>
        static ConfirmConfig ShowNotificationAlert(OSNotification notification, int videoIndex, string message)
        {
            // The title comes from the notification payload, and the body from the message
            // argument.
            var config = new ConfirmConfig
            {
                Title = notification.payload.title,
                Message = message,
                OkText = "Open",
                CancelText = "Ignore",
                OnAction = async (obj) =>
                {
                    // Only Open (true) does anything; Ignore closes the dialog without navigating.
                    if (obj)
                    {
                        // The same asset rules as the tap handler apply here: asset takes priority
                        // over pagename, and appid must parse as an integer.
                        if (notification.payload.additionalData != null && notification.payload.additionalData.Count > 0 && notification.payload.additionalData.ContainsKey("asset"))
                        {
                            var asset = notification.payload.additionalData["asset"].ToString();
                            var appid = notification.payload.additionalData["appid"].ToString();
                            
                            UserDialogs.Instance.ShowLoading("Loading...", MaskType.Clear);
                            if (Almetec.Utilities.SingletonBase<PersistantData>.Current?.UserAccount != null && Almetec.Utilities.SingletonBase<PersistantData>.Current?.UserAccount.Properties["user_id"] != "")
                            {
                                AlmetecRoot allSchools = await Almetec.Utilities.SingletonBase<Almetec.DataAccess.SchoolsDataSource>.Current?.GetApp(Convert.ToInt32(appid), true);
                                Skillitem foundasset = null;

                                        var backgroundImage = allSchools?.school?.backgroundimage;
                                        foreach (Beltitem belt in allSchools?.school?.app?.curriculum?.belts ?? new Beltitem[0])
                                        {
                                            if (belt.skills != null)
                                            {
                                                foreach (Skills skill in belt.skills)
                                                {
                                                    if (skill.skillitem != null)
                                                    {
                                                        foreach (Skillitem item in skill.skillitem)
                                                        {
                                                            if (item.videos != null)
                                                            {
                                                                // This assigns the videoIndex parameter, which hides
                                                                // the static field, so the search here leaves the
                                                                // static value unchanged.
                                                                videoIndex = 0;
                                                                foreach (Video video in item.videos)
                                                                {
                                                                    if (video.id.ToString() == asset)
                                                                    {
                                                                        foundasset = item;
                                                                      
                                                                        if (!string.IsNullOrEmpty(skill.backgroundImage))
                                                                        {
                                                                            backgroundImage = skill.backgroundImage;
                                                                            break;
                                                                        }
                                                                        else if (!string.IsNullOrEmpty(belt.backgroundImage))
                                                                        {
                                                                            backgroundImage = belt.backgroundImage;
                                                                            break;
                                                                        }
                                                                        else
                                                                        {
                                                                            backgroundImage = allSchools.school.backgroundimage;
                                                                            break;
                                                                        }                                                                    
                                                                    }
                                                                    else
                                                                    {
                                                                        videoIndex = videoIndex + 1;
                                                                    }
                                                                }
                                                            }
                                                            if (foundasset != null)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (foundasset != null)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                            if (foundasset != null)
                                            {
                                                break;
                                            }
                                        }
                                        if(foundasset != null){
                                            UserDialogs.Instance.HideLoading();
                                            await Task.Delay (3000);
                                            // The player receives the position found by this
                                            // search, held in the parameter rather than the static
                                            // field.
                                            await App.Current.MainPage.Navigation.PushAsync(new VideoPlayerPage(foundasset,backgroundImage,videoIndex), App.IsAnimationEnabled);

                                        }else{
                                            UserDialogs.Instance.HideLoading();
                                            await App.Current.MainPage.Navigation.PushAsync(new LoginPage(), App.IsAnimationEnabled);

                                        }
                                        
                                        foundasset = null;
                                        backgroundImage = null;
                            }
                            else
                            {
                                UserDialogs.Instance.HideLoading();
                                await App.Current.MainPage.Navigation.PushAsync(new LoginPage(), App.IsAnimationEnabled);
                            }
                            asset = null;
                        }
                        else if (notification.payload?.additionalData != null && notification.payload.additionalData.Count > 0 && notification.payload.additionalData.ContainsKey("pagename"))
                        {
                            // As in the tap handler, the wait comes before the loading mask, and
                            // the mask is hidden once the user is confirmed to be signed in.
                            await Task.Delay (3000);
                            UserDialogs.Instance.ShowLoading("Loading...", MaskType.Clear);
                            if (Almetec.Utilities.SingletonBase<PersistantData>.Current?.UserAccount != null && Almetec.Utilities.SingletonBase<PersistantData>.Current?.UserAccount.Properties["user_id"] != "")
                            {
                                UserDialogs.Instance.HideLoading();
                                // pagename is read once here and lower-cased again for each test.
                                var pageName = notification.payload.additionalData["pagename"].ToString();
                                // The exact "notifications" test comes before the
                                // Contains("notification") test, so that name opens the
                                // notifications list rather than ChatPage.
                                if (pageName.ToLower() == "notifications")
                                {
                                    UserDialogs.Instance.HideLoading();
                                    await App.Current.MainPage.Navigation.PushAsync(new NotificationsPage(), App.IsAnimationEnabled);
                                }
                                else if (pageName.ToLower() == "mainchatpage")
                                {
                                    await App.Current.MainPage.Navigation.PushAsync(new ChatGroups(), App.IsAnimationEnabled);
                                }
                                else if (pageName.ToLower().Contains("notification"))
                                {
                                    // ChatPage gets the selected school name as its title, or an
                                    // empty string when none is set.
                                    var SchoolName = Almetec.Utilities.SingletonBase<PersistantData>.Current.SelectedSchoolName != null ? Almetec.Utilities.SingletonBase<PersistantData>.Current.SelectedSchoolName : "";
                                    await App.Current.MainPage.Navigation.PushAsync(new ChatPage(pageName, SchoolName), App.IsAnimationEnabled);
                                }
                                else if (pageName.ToLower() == "leaderboard")
                                {
                                    UserDialogs.Instance.HideLoading();
                                    await App.Current.MainPage.Navigation.PushAsync(new LeaderboardPage(), App.IsAnimationEnabled);
                                }
                                else if (pageName.ToLower() == "badges")
                                {
                                    Almetec.Utilities.SingletonBase<PersistantData>.Current.DeleteSettings("Badges");
                                    var badgeDetailsVM = new BadgesPageViewModel();
                                    badgeDetailsVM.Badges = await badgeDetailsVM.GetBadgesAsync();
                                    UserDialogs.Instance.HideLoading();
                                    await App.Current.MainPage.Navigation.PushAsync(new BadgesPage(badgeDetailsVM), App.IsAnimationEnabled);
                                }
                                else if (pageName.ToLower() == "home")
                                {
                                    await App.Current.MainPage.Navigation.PushAsync(new NotificationsPage(), App.IsAnimationEnabled);
                                }
                                else if (pageName.Contains("zoom."))
                                {
                                    var link = pageName;
                                    if (await Launcher.CanOpenAsync(link)){
                                        await Launcher.OpenAsync(link);
                                    }
                                    link = null;
                                }
                                else if (pageName.Contains("youtube.com") || pageName.Contains("youtu.be"))
                                {
                                    var link = pageName;
                                    if (await Launcher.CanOpenAsync(link)){
                                        await Launcher.OpenAsync(link);
                                    }
                                    link = null;
                                }
                                else if (pageName.StartsWith("https://", StringComparison.Ordinal))
                                {
                                    var title = Almetec.Utilities.SingletonBase<PersistantData>.Current.SelectedSchoolName != null ? Almetec.Utilities.SingletonBase<PersistantData>.Current.SelectedSchoolName : "Web Page";
                                    // An https link that matched none of the tests above opens in
                                    // CommonWebPage. There is no final else, so any other pagename
                                    // pushes nothing.
                                    await App.Current.MainPage.Navigation.PushAsync(new CommonWebPage(pageName, title));
                                }
                            }
                            else
                            {
                                UserDialogs.Instance.HideLoading();
                                await App.Current.MainPage.Navigation.PushAsync(new LoginPage(), App.IsAnimationEnabled);
                            }
                        }
                    }
                }
            };
            return config;
        }

        /// <summary>
        /// Asks OneSignal to register for push notifications on iOS, and skips the call when the
        /// platform service reports a simulator.
        /// </summary>
        public static void RegisterIOS()
        {
            // DependencyService resolves the platform's own IPlatformSpecific implementation,
            // which does the simulator check.
            var isSim = DependencyService.Get<Almetec.Dependency.IPlatformSpecific>().CheckIfSimulator();
            if (!isSim)
            {
                OneSignal.Current.RegisterForPushNotifications();
            }
        }

        /// <summary>
        /// Passes the user's privacy consent choice through to OneSignal; SetRequiresConsent
        /// decides whether OneSignal needs that choice at all.
        /// </summary>
        public static void ConsentStatusChanged(bool consent)
        {
            OneSignal.Current.UserDidProvidePrivacyConsent(consent);
        }

        /// <summary>
        /// Returns true whenever OneSignal no longer requires consent, which covers both consent
        /// already given and consent never required.
        /// </summary>
        public static bool UserDidProvideConsent()
        {
            return !OneSignal.Current.RequiresUserPrivacyConsent();
        }

        /// <summary>
        /// Turns OneSignal's privacy consent requirement on or off; UserDidProvideConsent reads
        /// that state back.
        /// </summary>
        public static void SetRequiresConsent(bool required)
        {
            OneSignal.Current.SetRequiresUserPrivacyConsent(required);
        }
    }
}
