/*
 * Shows a social media feed in a web view, with a bottom bar of four tab buttons and a center
 * button that slides a thumb navigation grid in and out over the feed. The constructor loads the
 * feed address from the selected app's SocialMediaFeedHtml, ties a loading dialog to web view
 * navigation and attaches the tap handlers. OnAppearing reads App.isThumbNavOpen into
 * isThumbNavVisiable and replays the grid animation; the center tap flips the same flag and calls
 * ThumbAction again. The other tabs go through TabItemClick, which looks up the tab's
 * configuration by index and opens a link, pushes a page or pops back.
 */
using Acr.UserDialogs;
using Almetec.DataAccess;
using Almetec.Dependency;
using Almetec.Models;
using Almetec.Pages.NewChat;
using Almetec.Utilities;
using Almetec.ViewModels;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almetec.Views
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class SocialMedia : ContentPage
    {
        /// <summary>
        /// Supplies both the feed address and the tab configuration that TabItemClick indexes into.
        /// </summary>
        AlmetecRoot selApp;
        /// <summary>
        /// Passed unchanged, together with IsGuest, to the ActivityLogPage and BeltsListPage
        /// constructors.
        /// </summary>
        AllSchoolsSchool selSchool;
        bool IsGuest;
        public bool ShowAnimation { get; set; } = true;
        /// <summary>
        /// True while the thumb navigation grid should be shown. It is set from App.isThumbNavOpen
        /// on each appearance and flipped by the center tab.
        /// </summary>
        private bool isThumbNavVisiable = false;

        public SocialMedia(AllSchoolsSchool selectedSchool, AlmetecRoot selectedApp, bool isGuest = false)
        {
            // Must run first, because the named elements such as webview are only assigned once
            // the XAML is loaded.
            InitializeComponent();

            selApp         = selectedApp;
            selSchool      = selectedSchool;
            IsGuest        = isGuest;
            webview.HeightRequest = 100;
            webview.WidthRequest = 50;
            NavigationPage.SetBackButtonTitle(this, "");

            BindingContext = new SocialMediaViewModel();

            // siteData is the interpolated form of the same string, so both branches below assign
            // the same text to Uri. A null or empty value leaves Uri unset.
            var heightVal = selApp.school.app.SocialMediaFeedHtml;
            string siteData = $"{heightVal}";

            if (!string.IsNullOrEmpty(selApp.school.app.SocialMediaFeedHtml))
            {
                if (selApp.school.app.SocialMediaFeedHtml.StartsWith("https://"))
                {
                    webview.Uri = selApp.school.app.SocialMediaFeedHtml;
                }
                else
                {
                    webview.Uri = siteData;
                }
            }

            // Shows a loading dialog and hides it from a background task after one second, whether
            // or not Navigated fires. Navigated hides it sooner when the page finishes loading
            // first.
            webview.Navigating += (object sender, WebNavigatingEventArgs e) =>
            {
                    UserDialogs.Instance.ShowLoading("Loading...");
                    Task.Run(async () =>
                    {
                        await Task.Delay(1000);
                        UserDialogs.Instance.HideLoading();
                    });
            };

            webview.Navigated += (object sender, WebNavigatedEventArgs e) =>
            {
                UserDialogs.Instance.HideLoading();
            };

            AddBottomBarEventHandlers();

        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();

            // Records the page as "socialmediafeed", the lowercased enum name.
            App.CurrentPageName = SchoolAppPages.SocialMediaFeed.ToString().ToLower();
            isThumbNavVisiable = App.isThumbNavOpen;
            DependencyService.Get<IOrientationHandler>().ForcePortrait();
            // Runs the grid animation on the UI thread. Any exception it throws is swallowed so
            // the page still appears.
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await ThumbAction();
                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// Opens the post composer page, with animation depending on App.IsAnimationEnabled.
        /// </summary>
        public async void Handle_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new SocialMediaPost(), App.IsAnimationEnabled);
        }


        /// <summary>
        /// Each tab handler calls this only after its awaited navigation returns, so the red
        /// highlight stays visible while TabItemClick runs.
        /// </summary>
        void UnSelectAllBottomBars()
        {
            tabItem1Layout.BackgroundColor = Color.Black;
            tabItem2Layout.BackgroundColor = Color.Black;
            tabItem4Layout.BackgroundColor = Color.Black;
            tabItem5Layout.BackgroundColor = Color.Black;
            CenterTabItemLayout.BackgroundColor = Color.Black;
        }
        /// <summary>
        /// Opening branch: the grid first jumps instantly down by the page height, the feed is
        /// hidden and the icon rotation is reset to 0. Then the grid slides up to 0 while the icon
        /// turns to 45 degrees, both over 1000 ms. Closing branch: the icon turns to 180 and the
        /// grid slides down 800 units over 1000 ms. Only then is the grid hidden and snapped back
        /// to offset 0, and the feed shown again.
        /// </summary>
        async private Task ThumbAction()
        {
            if (isThumbNavVisiable)
            {
                ShowAnimation = true;
                // A duration of 0 moves the grid off screen at once, so the animation that follows
                // starts from below the page.
                await thimbNavGridView.TranslateTo(0, this.Height, 0, null);
                webview.IsVisible = false;
                await CenterTabItemImage.RotateTo(0, 0, Easing.CubicOut);
                thimbNavGridView.IsVisible = isThumbNavVisiable;
                await Task.WhenAll(
                                   CenterTabItemImage.RotateTo(45, 1000, Easing.CubicOut),
                                   thimbNavGridView.TranslateTo(0, 0, 1000, Easing.CubicOut));
            }
            else
            {
                await Task.WhenAll(
                    CenterTabItemImage.RotateTo(180, 1000),
                    thimbNavGridView.TranslateTo(0, 800, 1000));
                thimbNavGridView.IsVisible = isThumbNavVisiable;
                // Resets the offset while the grid is hidden, so the next opening animation starts
                // from a known position.
                await thimbNavGridView.TranslateTo(0, 0, 0, null);

                CenterTabItemLayout.BackgroundColor = Color.Black;
                webview.IsVisible = true;
            }
        }
        void AddBottomBarEventHandlers()
        {
            //Tab Item1
            var tabItem1TappedGesture = new TapGestureRecognizer();
            // Tab taps pass their bar position to TabItemClick, giving indexes 0, 1, 3 and 4.
            // Index 2 is the center button, which runs ThumbAction instead of opening a tab. Each
            // handler is attached to both the layout and its image, so a tap on either one works.
            tabItem1TappedGesture.Tapped += async (s, e) =>
            {
                tabItem1Layout.BackgroundColor = Color.FromHex("#EC3F3F");
                await TabItemClick(0);
                UnSelectAllBottomBars();
            };
            tabItem1Layout.GestureRecognizers.Add(tabItem1TappedGesture);
            tabItem1Image.GestureRecognizers.Add(tabItem1TappedGesture);

            //Tab Item2
            var tabItem2TappedGesture = new TapGestureRecognizer();
            tabItem2TappedGesture.Tapped += async (s, e) =>
            {
                tabItem2Layout.BackgroundColor = Color.FromHex("#EC3F3F");
                await TabItemClick(1);
                UnSelectAllBottomBars();
            };
            tabItem2Layout.GestureRecognizers.Add(tabItem2TappedGesture);
            tabItem2Image.GestureRecognizers.Add(tabItem2TappedGesture);

            //Tab Item3, thim icon
            var tabThimItemTappedGesture = new TapGestureRecognizer();
            // Flips the grid state and animates. Exceptions from the animation are ignored.
            tabThimItemTappedGesture.Tapped += async (s, e) =>
            {
                UnSelectAllBottomBars();
                CenterTabItemLayout.BackgroundColor = Color.Black;
                isThumbNavVisiable = !isThumbNavVisiable;
                try
                {
                    await ThumbAction();
                }
                catch (Exception)
                {
                }
            };
            CenterTabItemLayout.GestureRecognizers.Add(tabThimItemTappedGesture);
            CenterTabItemImage.GestureRecognizers.Add(tabThimItemTappedGesture);

            //Tab Item4
            var tabItem4TappedGesture = new TapGestureRecognizer();
            tabItem4TappedGesture.Tapped += async (s, e) =>
            {
                tabItem4Layout.BackgroundColor = Color.FromHex("#EC3F3F");
                await TabItemClick(3);
                UnSelectAllBottomBars();
            };
            tabItem4Layout.GestureRecognizers.Add(tabItem4TappedGesture);
            tabItem4Image.GestureRecognizers.Add(tabItem4TappedGesture);

            //Tab Item5
            var tabItem5TappedGesture = new TapGestureRecognizer();
            tabItem5TappedGesture.Tapped += async (s, e) =>
            {
                tabItem5Layout.BackgroundColor = Color.FromHex("#EC3F3F");
                await TabItemClick(4);
                UnSelectAllBottomBars();
            };
            tabItem5Layout.GestureRecognizers.Add(tabItem5TappedGesture);
            tabItem5Image.GestureRecognizers.Add(tabItem5TappedGesture);
        }

        /// <summary>
        /// item indexes selApp.school.tab.TabItem. A link starting with "http" (any case) is opened
        /// as a web address, and any other link is dispatched on the tab's lowercased Name.
        /// </summary>
        async Task TabItemClick(int item)
        {

            string tabName = selApp.school.tab.TabItem[item].DisplayText ?? string.Empty;
            if (selApp.school.tab.TabItem[item].Link.ToLower().StartsWith("http", StringComparison.Ordinal))
            {

                // IsExternal is a string compared case-insensitively with "true". Such links open
                // in the device launcher, and only when CanOpenAsync reports that they can be
                // handled.
                if (selApp.school.tab.TabItem[item].IsExternal.ToLower() == "true")
                {
                    if (await Launcher.CanOpenAsync(selApp.school.tab.TabItem[item].Link))
                        await Launcher.OpenAsync(selApp.school.tab.TabItem[item].Link);
                }
                else
                {
                    // A chat tab ignores its own Link and builds the chat address from the
                    // selected school id and the user profile id. For example, school 12 and user
                    // 34 give .../school/12/user/34/chat.
                    if (selApp.school.tab.TabItem[item].Name.ToLower() == "chat")
                    {
                        var url = string.Format("https://events.schoolapp.example/school/{0}/user/{1}/chat", SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<GlobalSettingsDataSource>.Current.UserProfileId);
                        await Navigation.PushAsync(new ChatPage(url, tabName), App.IsAnimationEnabled);
                    }
                    else
                    {
                        await Navigation.PushAsync(new CommonWebPage(selApp.school.tab.TabItem[item].Link, selApp.school.tab.TabItem[item].DisplayText), App.IsAnimationEnabled);
                    }
                }
            }
            else
            {
                // Name values are compared in lowercase, so "CheckIn" and "checkin" match the same
                // branch.
                if (selApp.school.tab.TabItem[item].Name.ToLower() == "checkin")
                {
                    await CommonUtility.LaunchCheckIn(Navigation);
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "chat")
                {
                    var url = string.Format("https://events.schoolapp.example/school/{0}/user/{1}/chat", SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<GlobalSettingsDataSource>.Current.UserProfileId);
                    await Navigation.PushAsync(new ChatPage(url, tabName), App.IsAnimationEnabled);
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
                    await Navigation.PushAsync(new Pages.AppLocations.LocationPage(), App.IsAnimationEnabled);
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "events")
                {
                    // Both "events" and "classreservations" open the same school/user address in
                    // CommonWebPage, titled with the tab's display text.
                    string accessToken = await CommonUtility.GetAccessTokenForEvents();
                    await Navigation.PushAsync(new CommonWebPage($"https://events.schoolapp.example/school/{SingletonBase<PersistantData>.Current.SelectedSchoolId}/user/{SingletonBase<GlobalSettingsDataSource>.Current.UserProfileId}", tabName), App.IsAnimationEnabled);
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "classreservations")
                {
                    string accessToken = await CommonUtility.GetAccessTokenForEvents();
                    await Navigation.PushAsync(new CommonWebPage($"https://events.schoolapp.example/school/{SingletonBase<PersistantData>.Current.SelectedSchoolId}/user/{SingletonBase<GlobalSettingsDataSource>.Current.UserProfileId}", tabName), App.IsAnimationEnabled);
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "search")
                {
                    await Navigation.PushAsync(new Search(null, App.IsAnimationEnabled));
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "badges")
                {
                    //To reset badge of the clicked badge tab
                    SingletonBase<PersistantData>.Current.DeleteSettings("Badges");
                    // The badges are loaded before the push, so BadgesPage opens with its list
                    // already set.
                    var vm = new BadgesPageViewModel();
                    var badges = await vm.GetBadgesAsync();
                    vm.Badges = badges;
                    await Navigation.PushAsync(new BadgesPage(vm));
                    vm = null;
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "socialmediafeed")
                {
                    // Copying the stack to a list lets the loop below call RemovePage without
                    // changing the collection it is walking through.
                    var Pages = Navigation.NavigationStack?.ToList();
                    // Rebuilds the belts list only when the feed is set, the landing page is not
                    // SocialMediaFeed and the stack does not hold exactly 3 pages. Any belt, skill
                    // or belt-detail pages are removed first, so only one belts flow stays on the
                    // stack.
                    if (App.SelectedSchoolApp.app.SocialMediaFeedHtml != null && (string.IsNullOrEmpty(App.SelectedSchoolApp?.app.LandingPage) || App.SelectedSchoolApp.app.LandingPage != "SocialMediaFeed") && Navigation.NavigationStack.Count != 3)
                    {
                        foreach (var page in Pages)
                        {
                            if (page.GetType().Name == "BeltItemDetailsPage" || page.GetType().Name == "SkillItemsPage" || page.GetType().Name == "BeltsListPage")
                            {
                                Navigation.RemovePage(page);
                            }
                        }
                        await Navigation.PushAsync(new BeltsListPage(selSchool, selApp, IsGuest), App.IsAnimationEnabled);
                    }
                    else if (App.SelectedSchoolApp.app.SocialMediaFeedHtml == null && (string.IsNullOrEmpty(App.SelectedSchoolApp?.app.LandingPage) || App.SelectedSchoolApp.app.LandingPage != "SocialMediaFeed") && Navigation.NavigationStack.Count != 3)
                    {
                        await Navigation.PushAsync(new BeltsListPage(selSchool, selApp, IsGuest), App.IsAnimationEnabled);
                    }
                    else
                    {
                        // Reached when the landing page is SocialMediaFeed or the stack holds 3
                        // pages. It pops back to the existing BeltsListPage instead of pushing a
                        // new one.
                        CommonUtility.PopToBeltsListPage(Navigation, typeof(BeltsListPage));
                    }
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "home")
                {
                    // The home tab and any unrecognized name both pop one page.
                    await Navigation.PopAsync();
                }
                else
                {
                    await Navigation.PopAsync();
                }

            }
        }
    }
}
