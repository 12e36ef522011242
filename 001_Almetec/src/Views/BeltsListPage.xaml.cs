/*
 * Shows a school's curriculum belts in one of six list layouts and routes taps to belt details,
 * skill pages, web pages or registration prompts. The constructor binds a BeltsListPageViewModel,
 * picks the layout through SetTemplates and may show a one-time launch alert. OnAppearing reloads
 * the view model once through LoadBelts, resets the bottom bar and acts on any pending deep link
 * in App.RequestedDeepLinkPage. The bottom bar's side tabs map to TabItemClick, which chooses a
 * destination from the school's tab configuration. The centre tab opens and closes a thumb menu
 * through ThumbAction, with two flags tracking its state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Almetec.DataAccess;
using Almetec.Dependency;
using Almetec.Models;
using Almetec.Pages.NewChat;
using Almetec.Utilities;
using Almetec.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Almetec.CustomRenders;
using DLToolkit.Forms.Controls;
using Almetec.Pages.AppLocations;

// ReSharper disable once CheckNamespace
namespace Almetec.Views
{
    public partial class BeltsListPage
    {
        #region fields

        /// <summary>
        /// True until LoadBelts has run once; OnAppearing reloads and animates the list only while
        /// it is true, so later returns to the page skip the reload.
        /// </summary>
        public bool ShowAnimation { get; set; } = true;

        /// <summary>
        /// The state the thumb menu should be in; the centre tab flips it and ThumbAction reads it.
        /// </summary>
        private bool isThumbNavVisiable;
        /// <summary>
        /// True while the thumb menu is open, with the centre icon rotated to 45 degrees;
        /// OnAppearing copies App.isThumbNavOpen into isThumbNavVisiable only when this is false.
        /// </summary>
        private bool isRotatedto45;

        /// <summary>
        /// Guests see only belts marked isfree; tapping any other belt leads to a registration
        /// prompt.
        /// </summary>
        private bool IsGuest { get; set; }

        /// <summary>
        /// Replaced by SetTemplates with the template list that is shown; it stays this separate
        /// instance only when the template name matches none of the six.
        /// </summary>
        private ListView beltsListView = new ListView();

        /// <summary>
        /// Both are set only by the three-argument constructor, and the tap handlers and
        /// TabItemClick read them without null checks.
        /// </summary>
        private AllSchoolsSchool selSchool;
        private AlmetecRoot selApp;

        #endregion
        #region .ctors

        /// <summary>
        /// Sets the shared App flag before the default back handling runs.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            App.isProfileBackClicked = true;
            return base.OnBackButtonPressed();
        }

        /// <summary>
        /// Matched against "template1" to "template6" by SetTemplates; the constructor overwrites
        /// it with the app's configured template.
        /// </summary>
        private string currentTemplate = "template1";

        /// <summary>
        /// Any non-empty stored value counts as shown. The constructor saves "true" after the
        /// launch alert, so the alert appears at most once on this device.
        /// </summary>
        private bool isPromptDisplayed = SingletonBase<PersistantData>.Current.GetSettings("isPromptDisplayed") == string.Empty ? false : true;

        /// <summary>
        /// Leaves BindingContext, selSchool and selApp unset, while OnAppearing and the tap
        /// handlers use them.
        /// </summary>
        public BeltsListPage()
        {
            InitializeComponent();

            MessagingCenter.Subscribe<BeltsListPage, int>(this, "count", (sender, arg) =>
            {
            });

        }

        public BeltsListPage(AllSchoolsSchool selectedSchool, AlmetecRoot selectedApp, bool isGuest)
        {
            InitializeComponent();

            // Pages pushed from here show no text beside their back arrow.
            NavigationPage.SetBackButtonTitle(this, "");

            // Cleared here because OnAppearing skips all of its work while the flag is true.
            App.isLogoutClicked = false;

            // Wired before the null check, so the bottom bar responds even when no school is
            // passed.
            AddBottomBarEventHandlers();

            beltsListView.IsVisible = false;

            if (selectedSchool != null)
            {
                var viewModel = new BeltsListPageViewModel
                {
                    SelectedSchool = selectedSchool
                };
                BindingContext = viewModel;

                // A value starting with "https" is used as a remote image; anything else names a
                // bundled file, so id "3" gives "profilesmall3.png" and an empty id gives
                // "profilesmall.png".
                if (!string.IsNullOrEmpty(SingletonBase<GlobalSettingsDataSource>.Current.SelectedProfileImageId) && SingletonBase<GlobalSettingsDataSource>.Current.SelectedProfileImageId.StartsWith("https"))
                {
                    viewModel.ProfileImage = SingletonBase<GlobalSettingsDataSource>.Current.SelectedProfileImageId;
                }
                else
                {
                    viewModel.ProfileImage = "profilesmall" + SingletonBase<GlobalSettingsDataSource>.Current.SelectedProfileImageId + ".png";
                }

                // Lowercased so "Template2" still matches "template2" in SetTemplates. This line
                // dereferences selectedApp, so a school without an app throws here.
                currentTemplate = selectedApp.school.app.template.ToLower();

                // Must run before the ItemAppearing subscription below, because it replaces
                // beltsListView with the visible template list.
                SetTemplates();
                IsGuest = isGuest;

                selSchool = selectedSchool;
                selApp = selectedApp;

                // OnItemAppearing scrolls to the last belt once, then removes itself.
                beltsListView.ItemAppearing += OnItemAppearing;

                // Published on App so other parts of the program can reach this page's view model.
                App.beltsListPageViewModel = viewModel;

                // Shown only when the school's flag reads "true" in any letter case and no earlier
                // alert was recorded.
                if (selectedApp.school.DisplayLaunchAlert != null && selectedApp.school.DisplayLaunchAlert.ToLower() == "true" && !isPromptDisplayed)
                {
                    // DisplayAlert needs the UI thread and can't be awaited in a constructor, so
                    // the whole alert runs as a queued UI action.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        bool displayAlert = false;

                        // With both title and description blank no alert appears and displayAlert
                        // stays false, but the flag below is still saved.
                        if (!string.IsNullOrWhiteSpace(selectedApp.school.LaunchMessageTile) || !string.IsNullOrWhiteSpace(selectedApp.school.LaunchMessageDescription))
                            displayAlert = await DisplayAlert(selectedApp.school.LaunchMessageTile, selectedApp.school.LaunchMessageDescription, "Let's Go!", "Skip");

                        Device.BeginInvokeOnMainThread(
                        async () =>
                        {
                            // Saved whichever button was chosen, so skipping the alert also
                            // prevents it from appearing again.
                            await SingletonBase<PersistantData>.Current.SaveSettings("isPromptDisplayed", "true");
                        });

                        // Only "Let's Go!" returns true and opens the lead generation link.
                        if (displayAlert)
                        {
                            await Navigation.PushAsync(new CommonWebPage(selectedApp.school.LeadGenerationLink, selectedApp.school.LaunchMessageTile), App.IsAnimationEnabled);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Tap handler that grants or refuses access to a belt. Members and free belts open
        /// BeltItemDetailsPage. Guests get a confirm dialog whose OK goes to the contact page on
        /// iOS when the app has a price, and otherwise to the registration link.
        /// </summary>
        private async void Handle_FlowItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Each Beltitem path below hides this spinner before navigating or showing a dialog.
            UserDialogs.Instance.ShowLoading();

            // Read before the item check, so selApp.school.links must exist even for taps this
            // method ignores.
            var regUrl = selApp.school.links.RegistrationUrl;

            if (e.Item != null && e.Item is Beltitem)
            {
                var selectedBelt = e.Item as Beltitem;
                (sender as ListView).SelectedItem = null;

                if (!IsGuest || selectedBelt.isfree)
                {
                    UserDialogs.Instance.HideLoading();
                    await Navigation.PushAsync(new BeltItemDetailsPage(selectedBelt, selSchool, selApp, IsGuest));
                }
                else
                {
                    var contactUs = selApp.school.links.contacturl;

                    double monthlyPrice;
                    // The ?. chain yields null when school or app is missing, TryParse then fails,
                    // and the price counts as 0. An unparseable price is also 0, so it sends
                    // guests to the registration branch.
                    double.TryParse(selApp.school?.app?.MonthlyPrice.ToString(), out monthlyPrice);

                    double yearlyPrice;
                    double.TryParse(selApp.school?.app?.YearlyPrice.ToString(), out yearlyPrice);
                    // The contact-admin path runs only on iOS and only when some price is above
                    // zero, for example monthly 9.99 and yearly 0.
                    if ((monthlyPrice > 0 || yearlyPrice > 0) && Device.RuntimePlatform == Device.iOS)
                    {
                        UserDialogs.Instance.Toast(new ToastConfig("Please contact your school admin to get access to all content"));

                        var confirmConfig = new ConfirmConfig
                        {
                            Title = "Registration required!",
                            OnAction = async obj =>
                            {
                                if (obj)
                                    await Navigation.PushAsync(new CommonWebPage(contactUs, "Contact us"), App.IsAnimationEnabled);
                            }
                        };
                        UserDialogs.Instance.HideLoading();
                        UserDialogs.Instance.Confirm(confirmConfig);
                    }
                    else
                    {
                        new ToastConfig("Please register to get full access");

                        var confirmConfig = new ConfirmConfig
                        {
                            Title = "Registration required!",
                            OnAction = async obj =>
                            {
                                if (obj)
                                    await Navigation.PushAsync(new CommonWebPage(regUrl, "Register"), App.IsAnimationEnabled);
                            }
                        };
                        UserDialogs.Instance.HideLoading();
                        UserDialogs.Instance.Confirm(confirmConfig);
                    }
                }
            }
        }

        #endregion

        #region events

        /// <summary>
        /// Clears the page marker that OnAppearing sets, so App.CurrentPageName names this page
        /// only while it is shown.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            App.CurrentPageName = "";

        }
        /// <summary>
        /// Runs each time the page becomes visible. It refreshes the chat badge and profile image,
        /// loads belts on the first visit, and handles a pending deep link once, then clears it.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            App.CurrentPageName = "beltslistpage";
            int msgCount = 0;
            try
            {
                // A missing account, a missing key or an unparseable value throws and leaves the
                // count at 0. The Int16 conversion also throws for values above 32767.
                msgCount = Convert.ToInt16(SingletonBase<PersistantData>.Current.UserAccount?.Properties["ChatMsgCount"]);
            }
            catch { }
            ((BindingContext as BeltsListPageViewModel)).ChatMsgCount = msgCount;

            // After a logout this page does nothing while appearing.
            if (!App.isLogoutClicked)
            {
                // Keeps the local menu state when the menu is open here; otherwise it takes the
                // app-wide value.
                if (!isRotatedto45)
                {
                    isThumbNavVisiable = App.isThumbNavOpen;
                }

                if (!string.IsNullOrEmpty(SingletonBase<GlobalSettingsDataSource>.Current.SelectedProfileImageId) && SingletonBase<GlobalSettingsDataSource>.Current.SelectedProfileImageId.StartsWith("https"))
                {
                    (BindingContext as BeltsListPageViewModel).ProfileImage = SingletonBase<GlobalSettingsDataSource>.Current.SelectedProfileImageId;
                }
                else
                {
                    (BindingContext as BeltsListPageViewModel).ProfileImage = "profilesmall" + SingletonBase<GlobalSettingsDataSource>.Current.SelectedProfileImageId + ".png";
                }

                // Records the page now at the top of the navigation stack before the fixed "Belts
                // List" view below.
                if (Navigation.NavigationStack.Count() > 0)
                {
                    var lastPage = Navigation.NavigationStack.Last();
                    DependencyService.Get<IAnalyticsService>()
                      .TrackPageView(lastPage?.Title);
                }

                try
                {
                    DependencyService.Get<IAnalyticsService>().TrackPageView("Belts List");

                    // True only on the first appearance, because LoadBelts sets it to false.
                    if (ShowAnimation)
                    {
                        await LoadBelts();
                    }
                    // The one-second pause gives the slide-in animation time to finish before the
                    // bar is reset and the list shown.
                    await Task.Delay(1000);
                    UnSelectAllBottomBars();
                    beltsListView.IsVisible = true;

                    if (!string.IsNullOrEmpty(App.RequestedDeepLinkPage))
                    {

                        var count = 0;
                        // Asset links carry a video id after "AssetId=". Split('=')[1] takes the
                        // text between the first and second '=', so "Video?AssetId=42" gives "42".
                        if (App.RequestedDeepLinkPage.IndexOf("AssetId=", StringComparison.Ordinal) >= 0)
                        {
                            var assetId = (App.RequestedDeepLinkPage.Split('='))[1].ToString();

                            Skillitem selectedSkillItem = null;
                            string backgroundImage = selApp.school.backgroundimage;

                            // Walks belts, then skill sets, then skill items, then videos,
                            // stopping at the first video whose id matches. Null collections at
                            // any level are skipped.
                            foreach (var belt in selApp.school.app.curriculum.belts)
                            {
                                if (belt.skills != null)
                                {
                                    foreach (var skillSet in belt.skills)
                                    {
                                        if (skillSet.skillitem != null)
                                        {
                                            foreach (var skill in skillSet.skillitem)
                                            {
                                                if (skill.videos != null)
                                                {
                                                    // count is reset for each skill and stops at the
                                                    // index of the matching video, where the player opens.
                                                    count = 0;
                                                    foreach (var video in skill.videos)
                                                    {
                                                        if (video.id.ToString() == assetId)
                                                        {
                                                            selectedSkillItem = skill;

                                                            // Background precedence is skill set image, then
                                                            // belt image, then the school's default.
                                                            if (!string.IsNullOrEmpty(skillSet.backgroundImage))
                                                            {
                                                                backgroundImage = skillSet.backgroundImage;
                                                            }
                                                            else if (!string.IsNullOrEmpty(belt.backgroundImage))
                                                            {
                                                                backgroundImage = belt.backgroundImage;
                                                            }
                                                            else
                                                                backgroundImage = selApp.school.backgroundimage;

                                                            // Leaves the video loop with count equal to the
                                                            // match's position: a third video gives 2, which
                                                            // VideoPlayerPage receives as the starting index.
                                                            break;
                                                        }
                                                        count++;
                                                    }
                                                }

                                                // These checks carry the break out through each
                                                // enclosing loop, so only the first match is used.
                                                if (selectedSkillItem != null)
                                                    break;
                                            }
                                        }

                                        if (selectedSkillItem != null)
                                            break;
                                    }
                                }

                                if (selectedSkillItem != null)
                                    break;
                            }

                            // An id with no match opens nothing; the finally block still clears
                            // the link.
                            if (selectedSkillItem != null)
                            {
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    await Navigation.PushAsync(new VideoPlayerPage(selectedSkillItem, backgroundImage, count), App.IsAnimationEnabled);
                                });
                            }
                        }
                        else if ((App.RequestedDeepLinkPage == "Messages") && CommonUtility.IsConnectedToInternet() && SingletonBase<PersistantData>.Current.SelectedAppId != 0)
                        {
                            App.RequestedDeepLinkPage = string.Empty;
                            await Navigation.PushAsync(new NotificationsPage(), App.IsAnimationEnabled);
                        }
                    }
                }
                catch { }
                finally
                {
                    // Clearing here makes every deep link fire at most once, even when an
                    // exception was swallowed above. It also closes the spinner that the tap
                    // handler may have left open.
                    App.RequestedDeepLinkPage = string.Empty;
                    UserDialogs.Instance.HideLoading();
                }
            }
        }

        /// <summary>
        /// Opens ProfilePage with the same school, app and guest state.
        /// </summary>
        private async void OnSyncClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(
                new ProfilePage(selSchool, selApp, IsGuest),
                App.IsAnimationEnabled);
        }

        /// <summary>
        /// Selection handler with a stricter path than Handle_FlowItemTapped: it checks rank and
        /// chooses a destination from the belt's content. A guest who taps a non-free belt is sent
        /// into the in-app registration flow on iOS and to the registration link elsewhere.
        /// </summary>
        private async void BeltItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var regUrl = selApp.school.links.RegistrationUrl;

            if (e.SelectedItem != null && e.SelectedItem is Beltitem)
            {
                var selectedBelt = e.SelectedItem as Beltitem;
                (sender as ListView).SelectedItem = null;

                if (!IsGuest || selectedBelt.isfree)
                {
                    // A UserRank of 0 means no limit. With UserRank 3, belts of rank 1 to 3 open
                    // and a rank 4 belt shows the access dialog.
                    if (selApp.school.UserRank == 0 || selectedBelt.rank <= selApp.school.UserRank)
                    {
                        // More than one skill set, or an empty skill array (Length 0), opens the
                        // details page; exactly one skill set is handled below.
                        if (selectedBelt.pagelink == "" && selectedBelt.skills != null && selectedBelt.skills.Length != 1)
                        {
                            await Navigation.PushAsync(new BeltItemDetailsPage(selectedBelt, selSchool, selApp, IsGuest));
                        }
                        else if (selectedBelt.pagelink == "" && selectedBelt.skills == null)
                        {
                            var alertConfig = new AlertConfig
                            {
                                Message = "No content available in " + selectedBelt.name,
                                OkText = "OK",
                                OnAction = () => (sender as ListView).SelectedItem = null
                            };
                            UserDialogs.Instance.Alert(alertConfig);
                        }
                        else if (selectedBelt.pagelink != "" && selectedBelt.pagelink.ToLower().StartsWith("http", StringComparison.Ordinal))
                        {
                            await Navigation.PushAsync(new CommonWebPage(selectedBelt.pagelink, ""), App.IsAnimationEnabled);
                            UserDialogs.Instance.HideLoading();
                        }
                        else if (selectedBelt.pagelink == "" && selectedBelt.skills.Length == 1 && selectedBelt.skills[0].skillitem != null)
                        {
                            var selectedSkills = selectedBelt.skills[0];
                            (sender as ListView).SelectedItem = null;

                            // Hidden before the push; OnAppearing shows the list again after its
                            // one-second delay.
                            beltsListView.IsVisible = false;
                            // These writes change the shared model objects, so the belt's image
                            // and colour stay on that skill set afterwards.
                            selectedSkills.skillitem[0].icon = selectedBelt.image;
                            selectedSkills.backgroundImage = selectedBelt.image;
                            selectedSkills.colorcode = selectedBelt.colorcode;
                            await Navigation.PushAsync(new SkillItemsPage(selectedSkills, selectedSkills.pageBackgroundImage, selSchool, selApp, IsGuest), App.IsAnimationEnabled);
                        }
                        else if (selectedBelt.pagelink == "" && selectedBelt.skills.Length == 1 && selectedBelt.skills[0].skillitem == null)
                        {
                            var alertConfig = new AlertConfig
                            {
                                Message = "No content available in " + selectedBelt.skills[0]?.name,
                                OkText = "OK",
                                OnAction = () => (sender as ListView).SelectedItem = null
                            };
                            UserDialogs.Instance.Alert(alertConfig);
                        }
                    }
                    else
                    {
                        // Rank too high: a dialog tells the user the belt is out of reach, and no
                        // navigation follows.
                        new ToastConfig("Access permission");
                        var confirmConfig = new ConfirmConfig
                        {
                            Title = "You don't have access to this belt/rank",
                            OnAction = async obj =>
                            {
                            }
                        };
                        UserDialogs.Instance.Confirm(confirmConfig);
                    }
                }
                else
                {
                    var contactUs = selApp.school.links.contacturl;

                    double monthlyPrice;
                    double.TryParse(selApp.school?.app?.MonthlyPrice.ToString(), out monthlyPrice);

                    double yearlyPrice;
                    double.TryParse(selApp.school?.app?.YearlyPrice.ToString(), out yearlyPrice);
                    if ((monthlyPrice > 0 || yearlyPrice > 0) && Device.RuntimePlatform == Device.iOS)
                    {
                        UserDialogs.Instance.Toast(new ToastConfig("Please contact your school admin to get access to all content"));

                        var confirmConfig = new ConfirmConfig
                        {
                            Title = "Registration required!",
                            OnAction = async obj =>
                            {
                                if (obj)
                                {
                                    // Step two is used only when a stored user id and PIN exist
                                    // and the id isn't the shared guest account. Otherwise the
                                    // full Register page opens.
                                    var userId = SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"];
                                    var userPin = SingletonBase<PersistantData>.Current.UserAccount?.Properties["user_pin"];

                                    if (userId != "" && userId != "guest@schoolportal.example" && userPin != "")
                                    {
                                        var rm = new RegisterModel();
                                        rm.Email = userId;
                                        rm.Pin = userPin;
                                        rm.AppId = SingletonBase<PersistantData>.Current.SelectedAppId;

                                        await Navigation.PushAsync(new RegisterSetpTwo(rm, selSchool), App.IsAnimationEnabled);
                                    }
                                    else
                                        await Navigation.PushAsync(new Register(selSchool, true), App.IsAnimationEnabled);
                                }
                            }
                        };
                        UserDialogs.Instance.Confirm(confirmConfig);
                    }
                    else
                    {
                        new ToastConfig("Please register to get full access");

                        var confirmConfig = new ConfirmConfig
                        {
                            Title = "Registration required!",
                            OnAction = async obj =>
                            {
                                if (obj)
                                    await Navigation.PushAsync(new CommonWebPage(regUrl, "Register"), App.IsAnimationEnabled);
                            }
                        };
                        UserDialogs.Instance.Confirm(confirmConfig);
                    }
                }
            }
        }

        /// <summary>
        /// Finds what the bottom-bar slot at index item is set to do. Links starting with "http"
        /// open externally, in the chat page or in the in-app browser. Other links choose a page by
        /// the tab's lowercased Name, and "home" and any unknown name pop one page.
        /// </summary>
        private async Task TabItemClick(int item)
        {
            // TabItem[item] must exist; the handlers pass indexes 0, 1, 3 and 4.
            var displayText = selApp.school.tab.TabItem[item].DisplayText ?? string.Empty;

            if (selApp.school.tab.TabItem[item].Link.ToLower().StartsWith("http", StringComparison.Ordinal))
            {
                // The external-link path opens the system handler only if one can take the link;
                // otherwise the tap is ignored.
                if (selApp.school.tab.TabItem[item].IsExternal.ToLower() == "true")
                {
                    var isCanOpen = await Launcher.CanOpenAsync(selApp.school.tab.TabItem[item].Link);
                    if (isCanOpen)
                        await Launcher.OpenAsync(selApp.school.tab.TabItem[item].Link);
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "chat")
                {
                    // The chat address is built from the selected school id and the user's profile
                    // id; both branches build the same address.
                    string urlStr = string.Format("https://events.schoolportal.example/school/{0}/user/{1}/chat",
                        SingletonBase<PersistantData>.Current.SelectedSchoolId,
                        SingletonBase<GlobalSettingsDataSource>.Current.UserProfileId);

                    await Navigation.PushAsync(new ChatPage(urlStr, displayText), App.IsAnimationEnabled);
                }
                else
                    await Navigation.PushAsync(new CommonWebPage(selApp.school.tab.TabItem[item].Link, selApp.school.tab.TabItem[item].DisplayText), App.IsAnimationEnabled);
            }
            else
            {
                // Names are compared after ToLower, so "CheckIn" matches "checkin".
                if (selApp.school.tab.TabItem[item].Name.ToLower() == "checkin")
                {
                    await CommonUtility.LaunchCheckIn(Navigation);
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "chat")
                {
                    string urlStr = string.Format("https://events.schoolportal.example/school/{0}/user/{1}/chat",
                    SingletonBase<PersistantData>.Current.SelectedSchoolId,
                    SingletonBase<GlobalSettingsDataSource>.Current.UserProfileId);
                    await Navigation.PushAsync(new ChatPage(urlStr, displayText), App.IsAnimationEnabled);
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "leaderboard")
                {
                    await Navigation.PushAsync(new LeaderboardPage(), App.IsAnimationEnabled);
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "notifications")
                {
                    await Navigation.PushAsync(new NotificationsPage(), App.IsAnimationEnabled);
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "logs")
                {
                    await Navigation.PushAsync(new ActivityLogPage(selSchool, selApp, IsGuest), App.IsAnimationEnabled);
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "locations")
                {
                    await Navigation.PushAsync(new LocationPage(), App.IsAnimationEnabled);
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "events")
                {
                    var token = await CommonUtility.GetAccessTokenForEvents();

                    // Events and class reservations open the same school and user page on the
                    // events site.
                    await Navigation.PushAsync(new CommonWebPage(string.Format("https://events.schoolportal.example/school/{0}/user/{1}", SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<GlobalSettingsDataSource>.Current.UserProfileId), displayText), App.IsAnimationEnabled);
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "classreservations")
                {
                    var token = await CommonUtility.GetAccessTokenForEvents();

                    await Navigation.PushAsync(new CommonWebPage(string.Format("https://events.schoolportal.example/school/{0}/user/{1}", SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<GlobalSettingsDataSource>.Current.UserProfileId), displayText), App.IsAnimationEnabled);
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "socialmediafeed")
                {
                    // When the feed is the landing page, the app pops back to it instead of
                    // stacking a second copy. With no feed HTML it pops back to this page.
                    if (App.SelectedSchoolApp.app.SocialMediaFeedHtml != null && App.SelectedSchoolApp.app.LandingPage == "SocialMediaFeed")
                    {
                        CommonUtility.PopToLandingPage(Navigation, typeof(SocialMedia));
                    }
                    else if (App.SelectedSchoolApp.app.SocialMediaFeedHtml != null && App.SelectedSchoolApp.app.LandingPage != "SocialMediaFeed")
                    {
                        await Navigation.PushAsync(new SocialMedia(selSchool, selApp, IsGuest), App.IsAnimationEnabled);
                    }
                    else
                    {
                        CommonUtility.PopUntilDestination(Navigation, typeof(BeltsListPage));
                    }
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "search")
                {
                    await Navigation.PushAsync(new Search(null, App.IsAnimationEnabled));
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "badges")
                {
                    // Clears the stored "Badges" setting before fetching, so GetBadgesAsync
                    // doesn't reuse an earlier copy.
                    SingletonBase<PersistantData>.Current.DeleteSettings("Badges");

                    BadgesPageViewModel viewModel = new BadgesPageViewModel();
                    viewModel.Badges = await viewModel.GetBadgesAsync();
                    await Navigation.PushAsync(new BadgesPage(viewModel));
                    viewModel = null;
                }
                else if(selApp.school.tab.TabItem[item].Name.ToLower() == "home")
                {
                    await Navigation.PopAsync();
                }
                else
                {
                    await Navigation.PopAsync();
                }
            }
        }

        /// <summary>
        /// The profile tap opens the same ProfilePage as OnSyncClicked.
        /// </summary>
        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ProfilePage(selSchool, selApp, IsGuest), App.IsAnimationEnabled);
        }

        /// <summary>
        /// Wires the tab slots to the handlers below, as the sibling pages wire theirs.
        /// </summary>
        void AddBottomBarEventHandlers()
        {
            // No slot maps to index 2 because the centre slot toggles the thumb menu.
            // tabItem4Layout and tabItem4Image both lead to index 3.
            var tabs = new (View slot, EventHandler handler)[]
            {
                (tabItem1Layout, thumbnav_selection), (tabItem2Layout, thumbnav_selection3), (CenterTabItemLayout, thumbnav_selection4),
                (tabItem4Layout, thumbnav_selection4b), (tabItem4Image, thumbnav_selection4c), (tabItem5Layout, thumbnav_selection4d)
            };
            // Each slot gets its own recognizer, so a tap on any slot raises only its own handler.
            foreach (var (slot, handler) in tabs)
            {
                var tap = new TapGestureRecognizer();
                tap.Tapped += handler;
                slot.GestureRecognizers.Add(tap);
            }
        }

        #region thumb menu patch
        /// <summary>
        /// Each side-tab handler marks its slot red while TabItemClick awaits navigation, then
        /// resets the whole bar to black.
        /// </summary>
        private async void thumbnav_selection(object s, EventArgs e)
        {
            tabItem1Layout.BackgroundColor = Color.FromHex("#EC3F3F");
            await TabItemClick(0);
            UnSelectAllBottomBars();
        }
        private async void thumbnav_selection3(object s, EventArgs e)
        {
            tabItem2Layout.BackgroundColor = Color.FromHex("#EC3F3F");
            await TabItemClick(1);
            UnSelectAllBottomBars();
        }
        /// <summary>
        /// The centre tab flips the requested menu state and lets ThumbAction animate it; any
        /// animation exception is swallowed, so the tap never crashes the page.
        /// </summary>
        private async void thumbnav_selection4(object s, EventArgs e)
        {
            UnSelectAllBottomBars();
            CenterTabItemLayout.BackgroundColor = Color.Black;
            isThumbNavVisiable = !isThumbNavVisiable;
            try
            {
                await ThumbAction();
            }
            catch { }
        }
        private async void thumbnav_selection4b(object s, EventArgs e)
        {
            tabItem4Layout.BackgroundColor = Color.FromHex("#EC3F3F");
            await TabItemClick(3);
            UnSelectAllBottomBars();
        }
        private async void thumbnav_selection4c(object sender, EventArgs e)
        {
            tabItem4Layout.BackgroundColor = Color.FromHex("#EC3F3F");
            await TabItemClick(3);
            UnSelectAllBottomBars();
        }
        private async void thumbnav_selection4d(object s, EventArgs e)
        {
            tabItem5Layout.BackgroundColor = Color.FromHex("#EC3F3F");
            await TabItemClick(4);
            UnSelectAllBottomBars();
        }
        #endregion

        /// <summary>
        /// The thumb-menu button image isn't a slot and keeps its colour.
        /// </summary>
        private void UnSelectAllBottomBars()
        {
            tabItem1Layout.BackgroundColor = Color.Black;
            tabItem2Layout.BackgroundColor = Color.Black;
            tabItem4Layout.BackgroundColor = Color.Black;
            tabItem5Layout.BackgroundColor = Color.Black;
            CenterTabItemLayout.BackgroundColor = Color.Black;
        }

        #endregion

        /// <summary>
        /// Moves the list down by the page height at once, loads the view model's belts behind a
        /// spinner, then slides the list up over one second. If anything throws, it loads again and
        /// snaps the list into place without animation. Either way ShowAnimation ends false, and
        /// finally hides the spinner.
        /// </summary>
        private async Task LoadBelts()
        {
            try
            {
                // Duration 0 moves the list instantly, so it starts off-screen before the slide.
                await beltsListView.TranslateTo(0, Height, 0);

                activityIndicator.IsVisible = true;
                activityIndicator.IsRunning = true;

                (BindingContext as BeltsListPageViewModel).LoadBelts();

                beltsListView.IsVisible = true;

                activityIndicator.IsVisible = false;
                activityIndicator.IsRunning = false;


                await beltsListView.TranslateTo(0, 0, 1000, Easing.CubicOut);

                ShowAnimation = false;
            }
            catch (Exception ex)
            {
                (BindingContext as BeltsListPageViewModel).LoadBelts();

                beltsListView.IsVisible = true;

                await beltsListView.TranslateTo(0, 0, 0, Easing.CubicOut);

                ShowAnimation = false;

                activityIndicator.IsVisible = false;
                activityIndicator.IsRunning = false;
            }
            finally
            {
                activityIndicator.IsVisible = false;
                activityIndicator.IsRunning = false;
            }
        }

        /// <summary>
        /// Opens or closes the thumb menu grid. Opening puts the grid 800 units down and shows it,
        /// then rotates the centre icon to 45 degrees while the grid slides up, both over one
        /// second. Closing runs the reverse with a 180-degree turn, then sets visibility from
        /// isThumbNavVisiable and moves the grid back to 0 for the next open.
        /// </summary>
        private async Task ThumbAction()
        {
            if (isThumbNavVisiable && !isRotatedto45)
            {
                await thimbNavGridView.TranslateTo(0, 800, 0);
                await CenterTabItemImage.RotateTo(0, 0, Easing.CubicOut);
                thimbNavGridView.IsVisible = isThumbNavVisiable;
                // Task.WhenAll runs the rotation and the slide together rather than one after the
                // other.
                await Task.WhenAll(CenterTabItemImage.RotateTo(45, 1000, Easing.CubicOut), thimbNavGridView.TranslateTo(0, 0, 1000, Easing.CubicOut));
                // Set only after the animation finishes, so OnAppearing sees the menu as open once
                // it is fully shown.
                isRotatedto45 = true;
            }
            else
            {
                await Task.WhenAll(CenterTabItemImage.RotateTo(180, 1000, Easing.CubicOut), thimbNavGridView.TranslateTo(0, 800, 1000, Easing.CubicOut));
                thimbNavGridView.IsVisible = isThumbNavVisiable;
                await thimbNavGridView.TranslateTo(0, 0, 0);
                isRotatedto45 = false;
                CenterTabItemLayout.BackgroundColor = Color.Black;
            }
        }

        /// <summary>
        /// Scrolls to the last belt the first time any row appears, with animation. The handler
        /// then removes itself, and removing an already removed handler is a no-op.
        /// </summary>
        private void OnItemAppearing(object sender, EventArgs e)
        {
            if (beltsListView.ItemsSource != null)
            {
                // Cast<object>() lets LastOrDefault work on the non-generic ItemsSource; an empty
                // source gives null and no scroll.
                var item = beltsListView.ItemsSource.Cast<object>().LastOrDefault();
                if (item != null)
                {
                    beltsListView.ItemAppearing -= OnItemAppearing;
                    beltsListView.ScrollTo(item, ScrollToPosition.End, true);
                }
            }
            beltsListView.ItemAppearing -= OnItemAppearing;
        }
        /// <summary>
        /// Hides all six template lists, then shows the one named by currentTemplate and makes it
        /// beltsListView. An unknown name leaves every template hidden.
        /// </summary>
        private void SetTemplates()
        {
            template1.IsVisible = false;
            template2.IsVisible = false;
            template3.IsVisible = false;
            template4.IsVisible = false;
            template5.IsVisible = false;
            template6.IsVisible = false;

            if (currentTemplate == "template1")
            {
                beltsListView = template1;
                template1.IsVisible = true;
            }
            else if (currentTemplate == "template2")
            {
                beltsListView = template2;
                template2.IsVisible = true;
            }
            else if (currentTemplate == "template3")
            {
                beltsListView = template3;
                template3.IsVisible = true;
            }
            else if (currentTemplate == "template4")
            {
                beltsListView = template4;
                template4.IsVisible = true;
            }
            else if (currentTemplate == "template5")
            {
                beltsListView = template5;
                template5.IsVisible = true;
            }
            else if (currentTemplate == "template6")
            {
                beltsListView = template6;
                template6.IsVisible = true;
            }
        }

    }
}
