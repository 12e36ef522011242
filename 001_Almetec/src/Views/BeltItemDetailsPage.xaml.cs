using Acr.UserDialogs;
using System;
using System.Linq;
using System.Threading.Tasks;
using Almetec.Dependency;
using Almetec.Models;
using Almetec.Pages;
using Almetec.Pages.AppLocations;
using Almetec.Pages.NewChat;
using Almetec.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using ImageCell = Xamarin.Forms.ImageCell;
using Almetec.Utilities;
using Almetec.DataAccess;
using FFImageLoading.Forms;

namespace Almetec.Views
{
    public partial class BeltItemDetailsPage : ContentPage
    {
        /// <summary>
        /// Set to true after the slide-in animation in OnAppearing; not read anywhere else on this
        /// page.
        /// </summary>
        public bool ShowAnimation { get; set; } = true;

        /// <summary>
        /// Whether the thumb navigation grid should be open; the centre tab flips it before
        /// ThumbAction runs, and OnAppearing reloads it from App.isThumbNavOpen.
        /// </summary>
        private bool isThumbNavVisiable;
        /// <summary>
        /// True while the grid is shown and the centre image is at its open angle; ThumbAction sets
        /// and clears it, and it picks which branch ThumbAction takes next.
        /// </summary>
        private bool isRotatedto45;
        AllSchoolsSchool selSchool;
        AlmetecRoot selApp;
        private bool IsGuest { get; set; }
        /// <summary>
        /// Points to whichever of the six template lists SetTemplates picked; it stays null if the
        /// template name matches none of them.
        /// </summary>
        private ListView beltItemsListView;
        /// <summary>
        /// Lower-case template name from the selected app, compared against "template1" to
        /// "template6" in SetTemplates.
        /// </summary>
        private string currentTemplate;

        public BeltItemDetailsPage(Beltitem beltItem, AllSchoolsSchool selectedSchool, AlmetecRoot selectedApp, bool isGuest = false)
        {
            InitializeComponent();

            // An empty title here means pages pushed from this one show a back arrow with no text.
            NavigationPage.SetBackButtonTitle(this, "");

            if (beltItemsListView != null)
            {
                beltItemsListView.IsVisible = false;
            }

            IsGuest = isGuest;

            selSchool = selectedSchool;

            selApp = selectedApp;

            // Lower-casing lets "Template3" or "TEMPLATE3" select the same list in SetTemplates.
            var selectedCurrentTemplate = selectedApp.school.app.template.ToLower();

            currentTemplate = selectedCurrentTemplate;

            // SetTemplates hides all six lists and picks the active one; it stays hidden until
            // OnAppearing makes it visible.
            SetTemplates();

            // The view model only gets the selected belt item; the XAML bindings read the skills
            // from it.
            var beltItemDetailsPageViewModel = new BeltItemDetailsPageViewModel { SelectedBeltItem = beltItem };
            BindingContext = beltItemDetailsPageViewModel;

            // Wires the tap handlers for the four side tabs and the centre button of the bottom
            // bar.
            AddBottomBarEventHandlers();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Records the current page under a fixed lower-case key that other parts of the app
            // can check.
            App.CurrentPageName = "beltitemdetailspage";

            // Relies on SetTemplates having matched one of the six template names, because
            // beltItemsListView is dereferenced without a null check.
            beltItemsListView.IsVisible = false;

            // While the thumb menu is open on this page, its local state is kept instead of being
            // overwritten by the app-wide flag.
            if (isRotatedto45 == false)
            {
                isThumbNavVisiable = App.isThumbNavOpen;
            }

            DependencyService.Get<IOrientationHandler>().ForcePortrait();
            if (Navigation.NavigationStack.Any())
            {
                // Reports the Title of the top page in the navigation stack to the analytics
                // service.
                var lastPage = Navigation.NavigationStack.Last();
                string pageName = lastPage?.Title;
                DependencyService.Get<IAnalyticsService>().TrackPageView(pageName);
            }

            // Starts true and turns false as soon as any page in the stack has the type name
            // "BeltItemDetailsPage", so the slide-in below runs only when no such page is found.
            var alreadyExistInStack = true;

            foreach (var item in this.Navigation.NavigationStack)
            {
                if (item.GetType().Name == "BeltItemDetailsPage")
                {
                    alreadyExistInStack = false;
                }
            }

            if (alreadyExistInStack)
            {
                // Moves the list down by the page height with no animation, shows it, then slides
                // it back to 0 over 1000 ms with CubicOut easing.
                await beltItemsListView.TranslateTo(0, Height, 0);
                beltItemsListView.IsVisible = true;
                await beltItemsListView.TranslateTo(0, 0, 1000, Easing.CubicOut);
                ShowAnimation = true;
            }

            UnSelectAllBottomBars();

            // Makes the list visible whether or not the animation ran, undoing the hide done
            // before each push in SkillSelected.
            beltItemsListView.IsVisible = true;
        }

        private async void SkillSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing SelectedItem raises this event again with a null item; the null test makes
            // that second call do nothing.
            if (e.SelectedItem != null && e.SelectedItem is Skills)
            {
                var selSkill = e.SelectedItem as Skills;

                // An empty skillitem list counts as no videos. A null pagelink is not equal to "",
                // so it does not raise the alert.
                if (selSkill.skillitem == null || (selSkill != null && (selSkill.skillitem.FirstOrDefault()?.videos?.Count() ?? 0) == 0))
                {
                    // Only an exact empty-string page link gets the alert; its OK action clears
                    // the selection so the same skill can be tapped again.
                    if (selSkill.pagelink == "")
                    {
                        var msgConfig = new AlertConfig
                        {
                            Message = $"No content available in {selSkill?.name}",
                            OkText = "OK",
                            OnAction = () => (sender as ListView).SelectedItem = null
                        };

                        UserDialogs.Instance.Alert(msgConfig);
                        return;
                    }
                }

                // With no videos, any non-empty link opens in the web page, even one that does not
                // start with "http"; a null link also takes this branch.
                if ((selSkill.skillitem == null || (selSkill != null && (selSkill.skillitem.FirstOrDefault()?.videos?.Count() ?? 0) == 0)) && selSkill.pagelink != "")
                {
                    (sender as ListView).SelectedItem = null;

                    // Hidden before the push, then shown again by OnAppearing when this page
                    // returns.
                    beltItemsListView.IsVisible = false;
                    await Navigation.PushAsync(new CommonWebPage(selSkill.pagelink, ""), App.IsAnimationEnabled);
                }
                else if ((selSkill.skillitem != null || (selSkill != null && selSkill.skillitem[0].videos.Count() != 0)) && string.IsNullOrEmpty(selSkill.pagelink))
                {
                    (sender as ListView).SelectedItem = null;

                    beltItemsListView.IsVisible = false;
                    await Navigation.PushAsync(new SkillItemsPage(selSkill, selSkill.pageBackgroundImage, selSchool, selApp, IsGuest), App.IsAnimationEnabled);
                }
                else if (selSkill.pagelink != "" && selSkill.pagelink.ToLower().StartsWith("http", StringComparison.Ordinal))
                {
                    (sender as ListView).SelectedItem = null;

                    beltItemsListView.IsVisible = false;
                    await Navigation.PushAsync(new CommonWebPage(selSkill.pagelink, ""), App.IsAnimationEnabled);
                }
            }
        }

        void AddBottomBarEventHandlers()
        {
            var tapGestureRecognizer1 = new TapGestureRecognizer();
            // The tab turns red while its navigation is awaited and goes back to black afterwards.
            tapGestureRecognizer1.Tapped += async (s, e) => 
            {
                tabItem1Layout.BackgroundColor = Color.FromHex("#EC3F3F");
                // Indices 0, 1, 3 and 4 map the four side tabs to TabItem entries; index 2 is the
                // centre button, which never calls TabItemClick.
                await TabItemClick(0);
                UnSelectAllBottomBars();
            };
            // The same recognizer goes on both the layout and its image, so a tap on either one
            // runs the handler.
            tabItem1Layout.GestureRecognizers.Add(tapGestureRecognizer1);
            tabItem1Image.GestureRecognizers.Add(tapGestureRecognizer1);

            var tapGestureRecognizer2 = new TapGestureRecognizer();
            tapGestureRecognizer2.Tapped += async (s, e) => 
            {
                tabItem2Layout.BackgroundColor = Color.FromHex("#EC3F3F");
                await TabItemClick(1);
                UnSelectAllBottomBars();
            };
            tabItem2Layout.GestureRecognizers.Add(tapGestureRecognizer2);
            tabItem2Image.GestureRecognizers.Add(tapGestureRecognizer2);

            var tapGestureRecognizerCenter = new TapGestureRecognizer();
            tapGestureRecognizerCenter.Tapped += async (s, e) => 
            {
                UnSelectAllBottomBars();
                CenterTabItemLayout.BackgroundColor = Color.Black;
                // The flag flips before ThumbAction runs, so ThumbAction reads the new state: true
                // opens the grid and false closes it.
                isThumbNavVisiable = !isThumbNavVisiable;
                try
                {
                    await ThumbAction();
                }
                catch { }
            };

            CenterTabItemLayout.GestureRecognizers.Add(tapGestureRecognizerCenter);
            CenterTabItemImage.GestureRecognizers.Add(tapGestureRecognizerCenter);

            var tapGestureRecognizer4 = new TapGestureRecognizer();
            tapGestureRecognizer4.Tapped += async (s, e) => 
            {
                tabItem4Layout.BackgroundColor = Color.FromHex("#EC3F3F");
                await TabItemClick(3);
                UnSelectAllBottomBars();
            };
            tabItem4Layout.GestureRecognizers.Add(tapGestureRecognizer4);
            tabItem4Image.GestureRecognizers.Add(tapGestureRecognizer4);

            var tapGestureRecognizer5 = new TapGestureRecognizer();
            tapGestureRecognizer5.Tapped += async (s, e) => 
            {
                tabItem5Layout.BackgroundColor = Color.FromHex("#EC3F3F");
                await TabItemClick(4);
                UnSelectAllBottomBars();
            };
            tabItem5Layout.GestureRecognizers.Add(tapGestureRecognizer5);
            tabItem5Image.GestureRecognizers.Add(tapGestureRecognizer5);
        }

        /// <summary>
        /// Chooses the target in a set order: an http link comes first, then the tab Name compared
        /// in lower case; a name that matches no branch pops this page.
        /// </summary>
        async Task TabItemClick(int item)
        {
            var itemName = selApp.school.tab.TabItem[item].DisplayText;
            var pageName = itemName ?? string.Empty;

            if (selApp.school.tab.TabItem[item].Link.ToLower().StartsWith("http", StringComparison.Ordinal))
            {
                // IsExternal is a string, so "True" and "true" both open the device browser; if
                // Launcher reports that the link cannot be opened, nothing happens.
                if (selApp.school.tab.TabItem[item].IsExternal.ToLower() == "true")
                {
                    var supported = await Launcher.CanOpenAsync(selApp.school.tab.TabItem[item].Link);

                    if (supported)
                    {
                        await Launcher.OpenAsync(selApp.school.tab.TabItem[item].Link);
                    }
                }
                else if (selApp.school.tab.TabItem[item].Name.ToLower() == "chat")
                {
                    // The chat address is built from the stored school id and the user profile id,
                    // so both must be set before the tab is used.
                    var baseUrl = "https://events.schoolportal.example/school/" + SingletonBase<PersistantData>.Current.SelectedSchoolId + "/user/" + SingletonBase<GlobalSettingsDataSource>.Current.UserProfileId + "/chat";
                    await Navigation.PushAsync(new ChatPage(baseUrl, pageName), App.IsAnimationEnabled);
                }
                else
                {
                    // Any other http tab opens its link in the app's web page, using the tab's
                    // display text as the title.
                    await Navigation.PushAsync(new CommonWebPage(selApp.school.tab.TabItem[item].Link, selApp.school.tab.TabItem[item].DisplayText), App.IsAnimationEnabled);
                }
            }
            else if (selApp.school.tab.TabItem[item].Name.ToLower() == "checkin")
            {
                await CommonUtility.LaunchCheckIn(Navigation);
            }
            else if (selApp.school.tab.TabItem[item].Name.ToLower() == "chat")
            {
                var baseUrl = "https://events.schoolportal.example/school/" + SingletonBase<PersistantData>.Current.SelectedSchoolId + "/user/" +
                              SingletonBase<GlobalSettingsDataSource>.Current.UserProfileId + "/chat";
                await Navigation.PushAsync(new ChatPage(baseUrl, pageName), App.IsAnimationEnabled);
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
                // Fetches the events access token before the events page is pushed;
                // "classreservations" below repeats the same steps and opens the same address.
                await CommonUtility.GetAccessTokenForEvents();
                await Navigation.PushAsync(new CommonWebPage(string.Format("https://events.schoolportal.example/school/{0}/user/{1}", SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<GlobalSettingsDataSource>.Current.UserProfileId), pageName), App.IsAnimationEnabled);
            }
            else if (selApp.school.tab.TabItem[item].Name.ToLower() == "classreservations")
            {
                await CommonUtility.GetAccessTokenForEvents();
                await Navigation.PushAsync(new CommonWebPage(string.Format("https://events.schoolportal.example/school/{0}/user/{1}", SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<GlobalSettingsDataSource>.Current.UserProfileId), pageName), App.IsAnimationEnabled);
            }
            else if (selApp.school.tab.TabItem[item].Name.ToLower() == "search")
            {
                await Navigation.PushAsync(new Search(null, App.IsAnimationEnabled));
            }
            else if (selApp.school.tab.TabItem[item].Name.ToLower() == "socialmediafeed")
            {
                // Three cases: if the feed HTML exists and the feed is the landing page, the stack
                // pops back to it; if the feed exists but is not the landing page, a new feed page
                // is pushed; if there is no feed HTML, the stack pops back to the belt list.
                if (App.SelectedSchoolApp.app.SocialMediaFeedHtml != null && App.SelectedSchoolApp.app.LandingPage == "SocialMediaFeed")
                {
                    CommonUtility.PopToLandingPage(Navigation, typeof(SocialMedia));//that's SocialMedia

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
            else if (selApp.school.tab.TabItem[item].Name.ToLower() == "badges")
            {
                // The stored "Badges" setting is removed first, and the list is loaded into the
                // view model before BadgesPage is pushed, so the page opens with its badges
                // already set.
                SingletonBase<PersistantData>.Current.DeleteSettings("Badges");
                var badgesViewModel = new BadgesPageViewModel();
                badgesViewModel.Badges = await badgesViewModel.GetBadgesAsync();
                await Navigation.PushAsync(new BadgesPage(badgesViewModel));
            }
            else if (selApp.school.tab.TabItem[item].Name.ToLower() == "home")
            {
                // Home goes back to the feed when the feed is the landing page, and to the belt
                // list in every other case.
                if (App.SelectedSchoolApp.app.SocialMediaFeedHtml != null && App.SelectedSchoolApp.app.LandingPage == "SocialMediaFeed")
                {
                    CommonUtility.PopToLandingPage(Navigation, typeof(SocialMedia));//that's SocialMedia
                }
                else
                {
                    CommonUtility.PopToBeltsListPage(Navigation, typeof(BeltsListPage));
                }
            }
            else
            {
                //pop page
                await Navigation.PopAsync();
            }
        }

        async Task ThumbAction()
        {
            // Opens the grid: it jumps 800 units down and the image returns to 0° with no
            // animation, then the grid is shown, and the image turns to 45° while the grid slides
            // up, both over 1000 ms.
            if (isThumbNavVisiable == true && isRotatedto45 == false)
            {
                await thimbNavGridView.TranslateTo(0, 800, 0);

                await Task.WhenAll(
                   CenterTabItemImage.RotateTo(0, 0, Easing.CubicOut));
                thimbNavGridView.IsVisible = isThumbNavVisiable;

                var result = Task.WhenAll(
                CenterTabItemImage.RotateTo(45, 1000, Easing.CubicOut),
                thimbNavGridView.TranslateTo(0, 0, 1000, Easing.CubicOut));

                await Task.WhenAll(result);

                isRotatedto45 = true;
            }
            else
            {
                // Closes the grid: the image turns to 180° while the grid slides 800 units down,
                // both over 1000 ms; only after both end is the visibility set from the flag.
                var rotateTask = CenterTabItemImage.RotateTo(180, 1000, Easing.CubicOut);
                var translateTask = thimbNavGridView.TranslateTo(0, 800, 1000, Easing.CubicOut);

                await Task.WhenAll(rotateTask, translateTask);

                thimbNavGridView.IsVisible = isThumbNavVisiable;

                // While hidden, the grid's offset goes back to 0 with no animation; the next open
                // moves it down to 800 again before sliding it in.
                await thimbNavGridView.TranslateTo(0, 0, 0);

                isRotatedto45 = false;

                // Resets the centre button to black after the close animation, the same colour
                // UnSelectAllBottomBars uses.
                CenterTabItemLayout.BackgroundColor = Color.Black;
            }
        }

        /// <summary>
        /// Sets every bottom-bar cell back to black; the tap handlers call it after a navigation
        /// ends, and OnAppearing calls it when the page returns.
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
        /// All six lists start hidden; only the one whose name matches currentTemplate gets
        /// assigned, and if none match, beltItemsListView stays null.
        /// </summary>
        void SetTemplates()
        {
            template1.IsVisible = false;
            template2.IsVisible = false;
            template3.IsVisible = false;
            template4.IsVisible = false;
            template5.IsVisible = false;
            template6.IsVisible = false;


            if (currentTemplate == "template1")
            {
                beltItemsListView = template1;
            }
            else if (currentTemplate == "template2")
            {
                beltItemsListView = template2;
            }
            else if (currentTemplate == "template3")
            {
                beltItemsListView = template3;
            }
            else if (currentTemplate == "template4")
            {
                beltItemsListView = template4;
            }
            else if (currentTemplate == "template5")
            {
                beltItemsListView = template5;
            }
            else if (currentTemplate == "template6")
            {
                beltItemsListView = template6;
            }
        }
    }
}
