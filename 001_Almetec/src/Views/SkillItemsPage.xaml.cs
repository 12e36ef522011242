/*
 * Shows a skill's items in one of six list layouts picked by the app's template setting, and opens
 * each item either in a video player or in an in-app web page. When the page appears it may skip
 * the list: a single item with an empty pagelink opens the video player, a single item whose link
 * starts with "http" opens a web page, and otherwise the list slides up from below. A bottom bar
 * of four tab cells sends taps by index into the selected app's tab configuration. A center button
 * opens and closes a thumb navigation grid, and two flags shared by OnAppearing, the center tap
 * handler and ThumbAction track whether that grid is open.
 */
using Almetec.DataAccess;
using Almetec.Dependency;
using Almetec.Models;
using Almetec.Utilities;
using Almetec.ViewModels;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Almetec.Views
{
    public partial class SkillItemsPage : ContentPage
    {
        /// <summary>
        /// Runs on the first show and again each time this page returns to the top of the stack.
        /// ShowAnimation is cleared after the first pass, so the redirect or slide-in happens once,
        /// unless other code sets the flag again; later appearances only reset the bar and show the
        /// list.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            App.CurrentPageName = "skillitemspage";
            // The flag is copied from the app-wide value only while the center icon is not rotated
            // open, so a grid already open on this page keeps its local state.
            if (!isRotatedto45)
                isThumbNavVisiable = App.isThumbNavOpen;

            // The list stays hidden until the branch below decides how to reveal it.
            skillItemsListView.IsVisible = false;

            DependencyService.Get<IOrientationHandler>()
                .ForcePortrait();
            // Last() throws on an empty sequence, so the count guard keeps page tracking from
            // failing when the stack is empty.
            if (Navigation.NavigationStack.Count > 0)
                DependencyService.Get<IAnalyticsService>().TrackPageView(Navigation.NavigationStack.Last()?.Title);
            if (ShowAnimation)
            {
                // Single-item case with no page link: the item is treated as a video and opened
                // directly instead of listing it.
                if ((BindingContext as SkillItemsPageViewModel).SkillItems != null &&
                    (BindingContext as SkillItemsPageViewModel).SkillItems.Count == 1 &&
                    (BindingContext as SkillItemsPageViewModel).SkillItems[0].pagelink == "")
                {
                    skillItemsListView.IsVisible = true;
                    await Navigation.PushAsync(
                        new VideoPlayerPage((BindingContext as SkillItemsPageViewModel).SkillItems[0], (BindingContext as SkillItemsPageViewModel).AppBackgroundImage, 0), App.IsAnimationEnabled);
                }
                else if ((BindingContext as SkillItemsPageViewModel).SkillItems != null &&
                    (BindingContext as SkillItemsPageViewModel).SkillItems.Count == 1 &&
                    (BindingContext as SkillItemsPageViewModel).SkillItems[0].pagelink != "" &&
                    (BindingContext as SkillItemsPageViewModel).SkillItems[0].pagelink.ToLower().StartsWith("http"))
                {
                    var url = ((BindingContext as SkillItemsPageViewModel).SkillItems[0].pagelink);
                    await Navigation.PushAsync(new Views.CommonWebPage(url: url), App.IsAnimationEnabled);
                }
                else
                {
                    // A zero-length translate moves the hidden list down by the page height at
                    // once (Height 800 puts it at y=800), so after it is shown it slides back to 0
                    // over 1000 ms with CubicOut easing.
                    await skillItemsListView.TranslateTo(0, Height, 0);
                    skillItemsListView.IsVisible = true;
                    await skillItemsListView.TranslateTo(0, 0, 1000, Easing.CubicOut);
                }
                // Cleared after every branch, including both redirects, so returning from the
                // pushed page does not redirect again.
                ShowAnimation = false;
            }
            // Clears any red tab highlight left from a tap that navigated away.
            UnSelectAllBottomBars();
            skillItemsListView.IsVisible = true;
        }
        /// <summary>
        /// Desired open state of the thumb grid; the center tap flips it before ThumbAction reads
        /// it.
        /// </summary>
        private bool isThumbNavVisiable = false;
        /// <summary>
        /// True only while the center icon is rotated to 45 degrees and the grid is shown.
        /// </summary>
        private bool isRotatedto45 = false;
        /// <summary>
        /// Points at whichever template list SetTemplates picked; all later visibility and
        /// animation work goes through this alias.
        /// </summary>
        private ListView skillItemsListView;
        /// <summary>
        /// Template name from the app configuration, lowercased so that "Template3" matches
        /// "template3".
        /// </summary>
        private string currentTemplate;
        public bool ShowAnimation { get; set; } = true;
        private bool IsGuest { get; set; } = false;
        AllSchoolsSchool selSchool = null;
        AlmetecRoot selApp = null;
        /// <summary>
        /// The order is required: currentTemplate must be set before SetTemplates, which must run
        /// before skillItemsListView is used two lines later. selectedApp and its
        /// school.app.template path must be non-null.
        /// </summary>
        public SkillItemsPage(Skills skills, string backgroundImage, AllSchoolsSchool selectedSchool, AlmetecRoot selectedApp, bool isGuest = false)
        {
            InitializeComponent();
            NavigationPage.SetBackButtonTitle(this, "");
            IsGuest = isGuest;
            selSchool = selectedSchool;
            selApp = selectedApp;
            currentTemplate = selectedApp.school.app.template.ToLower();
            SetTemplates();
            skillItemsListView.IsVisible = false;
            // SkillItems and AppBackgroundImage, read in OnAppearing and SkillItemSelected, come
            // from this view model.
            BindingContext = new SkillItemsPageViewModel
            {
                SelectedSkills = skills
            };
            AddBottomBarEventHandlers();
        }

        /// <summary>
        /// Opens a tapped item using the same routing as the single-item case in OnAppearing: an
        /// empty link opens the video player, an "http" link opens a web page, and any other link
        /// does nothing.
        /// </summary>
        private async void SkillItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                // Setting the selection back to null lets the same row be tapped again; it raises
                // this event again with a null item, which the check above ignores.
                if (e.SelectedItem is Skillitem selectedSkill)
                {
                    (sender as ListView).SelectedItem = null;
                    if (selectedSkill.pagelink == "")
                    {
                        await Navigation.PushAsync(
                            new VideoPlayerPage(selectedSkill, (BindingContext as SkillItemsPageViewModel).AppBackgroundImage, 0), App.IsAnimationEnabled);
                    }
                    // open url
                    else if (selectedSkill.pagelink != "" &&
                        selectedSkill.pagelink.ToLower().StartsWith("http"))
                    {
                        await Navigation.PushAsync(new CommonWebPage(selectedSkill.pagelink), App.IsAnimationEnabled);
                    }
                }
            }
        }
        /// <summary>
        /// Each recognizer is attached to both the cell layout and its image, so a tap anywhere in
        /// the cell counts. Cells 1, 2, 4 and 5 map to tab indices 0, 1, 3 and 4; index 2 is the
        /// center button, which does not go through TabItemClick.
        /// </summary>
        private void AddBottomBarEventHandlers()
        {
            var tabItemHome = new TapGestureRecognizer();
            // The cell turns red while TabItemClick runs and is cleared only after the navigation
            // call has finished.
            tabItemHome.Tapped += async (s, e) =>
            {
                tabItem1Layout.BackgroundColor = Color.FromHex("#EC3F3F");
                await TabItemClick(0);
                UnSelectAllBottomBars();
            };
            tabItem1Layout.GestureRecognizers.Add(tabItemHome);
            tabItem1Image.GestureRecognizers.Add(tabItemHome);

            var tabItem2Recongnizer = new TapGestureRecognizer();
            tabItem2Recongnizer.Tapped += async (s, e) =>
            {
                tabItem2Layout.BackgroundColor = Color.FromHex("#EC3F3F");
                await TabItemClick(1);
                UnSelectAllBottomBars();
            };
            tabItem2Layout.GestureRecognizers.Add(tabItem2Recongnizer);
            tabItem2Image.GestureRecognizers.Add(tabItem2Recongnizer);

            var tabItemStart = new TapGestureRecognizer();
            tabItemStart.Tapped += async (s, e) =>
            {
                // Highlights are cleared and the open flag is flipped before ThumbAction, which
                // reads the flag to choose between opening and closing.
                UnSelectAllBottomBars();
                CenterTabItemLayout.BackgroundColor = Color.Black;
                isThumbNavVisiable = !isThumbNavVisiable;
                // Exceptions from the animation are caught here so they do not escape the async
                // void handler.
                try
                {
                    await ThumbAction();
                }
                catch
                {
                }
            };
            CenterTabItemLayout.GestureRecognizers.Add(tabItemStart);
            CenterTabItemImage.GestureRecognizers.Add(tabItemStart);

            var tabItem4Recongnizer = new TapGestureRecognizer();
            tabItem4Recongnizer.Tapped += async (s, e) =>
            {
                tabItem4Layout.BackgroundColor = Color.FromHex("#EC3F3F");
                await TabItemClick(3);
                UnSelectAllBottomBars();
            };
            tabItem4Layout.GestureRecognizers.Add(tabItem4Recongnizer);
            tabItem4Image.GestureRecognizers.Add(tabItem4Recongnizer);

            var tabItem5Recongnizer = new TapGestureRecognizer();
            tabItem5Recongnizer.Tapped += async (s, e) =>
            {
                tabItem5Layout.BackgroundColor = Color.FromHex("#EC3F3F");
                await TabItemClick(4);
                UnSelectAllBottomBars();
            };
            tabItem5Layout.GestureRecognizers.Add(tabItem5Recongnizer);
            tabItem5Image.GestureRecognizers.Add(tabItem5Recongnizer);
        }

        /// <summary>
        /// The tab list must hold at least item+1 entries. A link starting with "http" is checked
        /// before Name: IsExternal "true" (any case) hands the link to the system launcher, the
        /// name "chat" opens the chat page, and any other name opens an in-app web page. Other
        /// links are matched by lowercased Name, and unknown names pop one page.
        /// </summary>
        private async Task TabItemClick(int item)
        {
            // A null DisplayText is turned into an empty string before it is used as a page title.
            var displayText = selApp.school.tab.TabItem[item].DisplayText ?? string.Empty;
            if (selApp.school.tab.TabItem[item].Link.ToLower().StartsWith("http"))
            {
                if(selApp.school.tab.TabItem[item].IsExternal.ToLower() == "true")
                {
                    // If no handler can open the link, the tap does nothing.
                    if (await Launcher.CanOpenAsync(selApp.school.tab.TabItem[item].Link))
                        await Launcher.OpenAsync(selApp.school.tab.TabItem[item].Link);
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "chat")
                {
                    // The chat address is built from the persisted school id and the current user
                    // profile id.
                    var chatUrl = $"https://events.schoolhub.example/school/{PersistantData.Current.SelectedSchoolId}/user/" +
                                $"{GlobalSettingsDataSource.Current.UserProfileId}/chat";

                    await Navigation.PushAsync(new Almetec.Pages.NewChat.ChatPage(chatUrl, displayText), App.IsAnimationEnabled);
                }
                else
                    await Navigation.PushAsync(new Views.CommonWebPage(url: (selApp.school.tab.TabItem[item].Link), pageTitle: (selApp.school.tab.TabItem[item].DisplayText)), App.IsAnimationEnabled);
            }
            else if (selApp.school.tab.TabItem[item].Name.ToLower() == "checkin")
            {
                await CommonUtility.LaunchCheckIn(Navigation);
            }
            else if (selApp.school.tab.TabItem[item].Name.ToLower() == "chat")
            {
                var chatUrl = $"https://events.schoolhub.example/school/{PersistantData.Current.SelectedSchoolId}/user/" +
                                $"{GlobalSettingsDataSource.Current.UserProfileId}/chat";

                await Navigation.PushAsync(new Almetec.Pages.NewChat.ChatPage(chatUrl, displayText), App.IsAnimationEnabled);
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
            else if (selApp.school.tab.TabItem[item].Name.ToLower() == "search")
            {
                // Search is pushed with the animation flag passed to its constructor rather than
                // to PushAsync.
                await Navigation.PushAsync(new Search(null, App.IsAnimationEnabled));
            }
            else if (selApp.school.tab.TabItem[item].Name.ToLower() == "events")
            {
                string accessToken = await CommonUtility.GetAccessTokenForEvents();
                await Navigation.PushAsync(new Views.CommonWebPage(url: $"https://events.schoolhub.example/school/" +
                    $"{PersistantData.Current.SelectedSchoolId}/user/{GlobalSettingsDataSource.Current.UserProfileId}",
                    pageTitle:displayText), App.IsAnimationEnabled);
            }
            else if (selApp.school.tab.TabItem[item].Name.ToLower() == "classreservations")
            {
                // Opens the same school and user address with the same title as the events branch.
                string accessToken = await CommonUtility.GetAccessTokenForEvents();
                await Navigation.PushAsync(new Views.CommonWebPage(url: $"https://events.schoolhub.example/school/" +
                    $"{PersistantData.Current.SelectedSchoolId}/user/{GlobalSettingsDataSource.Current.UserProfileId}",
                    pageTitle: displayText), App.IsAnimationEnabled);
            }
            else if (selApp.school.tab.TabItem[item].Name.ToLower() == "socialmediafeed")
            {
                // When the feed exists and is the landing page, the stack is popped back to it
                // instead of pushing a second copy. When the feed exists but is not the landing
                // page, a new feed page is pushed. With no feed HTML, navigation pops back to
                // BeltsListPage.
                if (App.SelectedSchoolApp.app.SocialMediaFeedHtml != null && App.SelectedSchoolApp.app.LandingPage == "SocialMediaFeed")
                {
                    CommonUtility.PopToLandingPage(Navigation, typeof(SocialMedia));
                    return;
                }
                if (App.SelectedSchoolApp.app.SocialMediaFeedHtml != null && App.SelectedSchoolApp.app.LandingPage != "SocialMediaFeed")
                {
                    await Navigation.PushAsync(new SocialMedia(selSchool, selApp, IsGuest), App.IsAnimationEnabled);
                    return;
                }
                CommonUtility.PopUntilDestination(Navigation, typeof(BeltsListPage));
            }
            else if (selApp.school.tab.TabItem[item].Name.ToLower() == "badges")
            {
                // The stored "Badges" setting is removed before the view model loads badges, and
                // the page is pushed only after that load finishes.
                PersistantData.Current.DeleteSettings("Badges");
                var badgesPageViewModel = new BadgesPageViewModel();
                badgesPageViewModel.Badges = await badgesPageViewModel.GetBadgesAsync();
                await Navigation.PushAsync(new BadgesPage(badgesPageViewModel));
            }
            else if (selApp.school.tab.TabItem[item].Name.ToLower() == "home")
            {
                // Mirrors the feed check above: a feed landing page wins; otherwise the stack
                // returns to BeltsListPage.
                if (App.SelectedSchoolApp.app.SocialMediaFeedHtml != null && App.SelectedSchoolApp.app.LandingPage == "SocialMediaFeed")
                {
                    CommonUtility.PopToLandingPage(Navigation, typeof(SocialMedia));
                    return;
                }
                CommonUtility.PopToBeltsListPage(Navigation, typeof(BeltsListPage));
            }
            else
            {
                await Navigation.PopAsync();
            }
        }

        /// <summary>
        /// Opening (flag set and not yet rotated): the grid snaps 800 units down, the icon resets
        /// to 0 degrees, and the grid is shown. The icon then turns to 45 degrees while the grid
        /// slides up, both over 1000 ms. Closing: the icon turns to 180 degrees while the grid
        /// slides 800 down. Only then is visibility set from the flag, and the grid is moved back
        /// to 0 while hidden.
        /// </summary>
        private async Task ThumbAction()
        {
            if (isThumbNavVisiable && !isRotatedto45)
            {
                await this.thimbNavGridView.TranslateTo(0, 800, 0);
                await CenterTabItemImage.RotateTo(0, 0, Easing.CubicOut);
                thimbNavGridView.IsVisible = isThumbNavVisiable;
                Task<bool> rotate = CenterTabItemImage.RotateTo(45, 1000, easing: Easing.CubicOut);
                Task<bool> translate = this.thimbNavGridView.TranslateTo(0, 0, 1000, easing: Easing.CubicOut);
                // WhenAll runs both animations at the same time; isRotatedto45 is set only after
                // both have finished.
                await Task.WhenAll(new Task<bool>[] { rotate, translate });
                isRotatedto45 = true;
            }
            else
            {
                Task<bool> rotate = CenterTabItemImage.RotateTo(180, 1000, easing: Easing.CubicOut);
                Task<bool> translate = this.thimbNavGridView.TranslateTo(0, 800, 1000, easing: Easing.CubicOut);
                await Task.WhenAll(new Task<bool>[] { rotate, translate });
                // Visibility follows the flag, which the center tap has already flipped to false,
                // so the grid hides after it has slid away.
                thimbNavGridView.IsVisible = isThumbNavVisiable;
                // Resetting the offset while hidden gives the next open a known starting point.
                await this.thimbNavGridView.TranslateTo(0, 0, 0, null);
                isRotatedto45 = false;
                CenterTabItemLayout.BackgroundColor = Color.Black;
            }
        }

        /// <summary>
        /// Sets all five cells back to black, including the center button.
        /// </summary>
        private void UnSelectAllBottomBars()
        {
            tabItem1Layout.BackgroundColor = Color.Black;
            tabItem2Layout.BackgroundColor = Color.Black;
            tabItem4Layout.BackgroundColor = Color.Black;
            tabItem5Layout.BackgroundColor = Color.Black;
            CenterTabItemLayout.BackgroundColor = Color.Black;
        }

        /// <summary>
        /// Hides all six layouts and points skillItemsListView at the one named by currentTemplate;
        /// OnAppearing later shows it through that alias.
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
                skillItemsListView = template1;
            }
            else if (currentTemplate == "template2")
            {
                skillItemsListView = template2;
            }
            else if (currentTemplate == "template3")
            {
                skillItemsListView = template3;
            }
            else if (currentTemplate == "template4")
            {
                skillItemsListView = template4;
            }
            else if (currentTemplate == "template5")
            {
                skillItemsListView = template5;
            }
            else if (currentTemplate == "template6")
            {
                skillItemsListView = template6;
            }
        }
    }
}
