/*
 * Loads a view model's notifications each time the page appears, with a loading overlay during the
 * fetch, and tracks the title of the top page in the navigation stack. When a message is tapped,
 * it is either shown in an alert or its link is treated as a video id. For a video id, the app
 * data for the selected app is fetched and its belts, skill groups and skill items are searched
 * for the video. A match opens a video player at that video's position, with a background image
 * from the most specific level that has one. With no match, an alert says the video is no longer
 * available.
 */
using System;
using System.Linq;
using Acr.UserDialogs;
using Almetec.Dependency;
using Almetec.ViewModels;
using Xamarin.Forms;

namespace Almetec.Views
{
    public partial class NotificationsPage : ContentPage
    {
        #region Data/Contract Members

        /// <summary>
        /// Position of the matched video within its skill item's video list; the search resets it
        /// per item and counts non-matching videos, so after a match it holds the index passed to
        /// VideoPlayerPage.
        /// </summary>
        private int videoIndex;
        #endregion

        #region Constructors/Destructors/CLR

        /// <summary>
        /// The class constructor.
        /// </summary>
        public NotificationsPage()
        {
            // set the interface elements
            this.InitializeComponent();
            NavigationPage.SetBackButtonTitle(this, "");
            App.isProfileBackClicked = true;

            // OnAppearing casts the binding context back to this view model type, so the two must
            // stay in step.
            this.BindingContext = new NotificationsPageViewModel();
        }

        #endregion

        #region Overrides
        #region Behavior

        /// <summary>
        /// Behavior that is executed upon activating the page.
        /// </summary>
        protected override async void OnAppearing()
        {
            // perform default behavior
            base.OnAppearing();

            App.CurrentPageName = "notificationspage";

            // The count check keeps Last() from throwing on an empty stack, and the
            // null-conditional passes a null title if the top page is null.
            if (Navigation.NavigationStack.Count != 0)
            {
                var analyticsService = DependencyService.Get<IAnalyticsService>();
                analyticsService.TrackPageView(Navigation.NavigationStack.Last()
                    ?.Title);
            }

            // OnAppearing runs on every return to this page, so the notifications are fetched
            // again each time, with the overlay covering the wait.
            UserDialogs.Instance.ShowLoading("Loading Notifications...", MaskType.Black);

            await (this.BindingContext as NotificationsPageViewModel)
                .GetNotificationsAsync();

            UserDialogs.Instance.HideLoading();
        }
        #endregion
        #endregion

        private async void MessageSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // A null selection occurs when the list selection is cleared, so there is nothing to
            // show.
            if (e.SelectedItem == null)
                return;

            // An empty link, or one containing "notifications", "home", "leaderboard" or "badges",
            // shows the message's title and description in a plain alert; any other link is taken
            // as a video id. For example, "app/home" gives an alert, while "42" starts the video
            // search.
            if (e.SelectedItem != null && ((e.SelectedItem as Models.Message).Link == "" ||
                                           (e.SelectedItem as Models.Message).Link.Contains("notifications") || (e.SelectedItem as Models.Message).Link.Contains("home") 
                                           || ((e.SelectedItem as Models.Message).Link.Contains("leaderboard")) || ((e.SelectedItem as Models.Message).Link.Contains("badges"))))
            {
                var title = (e.SelectedItem as Models.Message).Title;
                var body = (e.SelectedItem as Models.Message).Desc;
                var sent = (e.SelectedItem as Models.Message).Sent;
                var config = new AlertConfig()
                {
                    OkText = "OK",
                    Title = title,
                    Message = body
                };
                UserDialogs.Instance.Alert(config);
            }
            else
            {
                string video = (e.SelectedItem as Models.Message).Link.ToString();
                var appId="";
                // The account's SelectedAppId property wins when it is non-empty; otherwise the
                // persisted SelectedAppId is used. Either is converted to an int for GetApp.
                if (Utilities.SingletonBase<Utilities.PersistantData>.Current.UserAccount.Properties["SelectedAppId"].ToString() != "")
                    appId = Utilities.SingletonBase<Utilities.PersistantData>.Current.UserAccount.Properties["SelectedAppId"].ToString();
                else
                    appId = Utilities.SingletonBase<Utilities.PersistantData>.Current.SelectedAppId.ToString();
                UserDialogs.Instance.ShowLoading("Loading...", MaskType.Black);
                Models.AlmetecRoot data = await Utilities.SingletonBase<DataAccess.SchoolsDataSource>.Current.GetApp(Convert.ToInt32(appId), true);
                UserDialogs.Instance.HideLoading();
                Models.Skillitem sItem = null;
                // Starts from the school's background, which a match may replace with a more
                // specific one.
                var backImage = data.school.backgroundimage;
                foreach (Models.Beltitem belt in data.school.app.curriculum.belts)
                {
                    if (belt.skills != null)
                    {
                        foreach (Models.Skills skills in belt.skills)
                        {
                            if (skills.skillitem != null)
                            {
                                foreach (Models.Skillitem item in skills.skillitem)
                                {
                                    if (item.videos != null)
                                    {
                                        // Reset for each item with videos, so the index counts
                                        // only within that item's list.
                                        videoIndex = 0;
                                        foreach (Models.Video children in item.videos)
                                        {
                                            // Video ids are compared as strings to the link text:
                                            // with link "42" and the matching video third in its
                                            // item's list, videoIndex ends at 2.
                                            if (children.id.ToString() == video)
                                            {
                                                sItem = item;
                                                // Background precedence is skill group, then belt,
                                                // then school. Each branch breaks the video loop so
                                                // videoIndex stays on the match.
                                                if (!string.IsNullOrEmpty(skills.backgroundImage))
                                                {
                                                    backImage = skills.backgroundImage;
                                                    break;
                                                }
                                                else if (!string.IsNullOrEmpty(belt.backgroundImage))
                                                {
                                                    backImage = belt.backgroundImage;
                                                    break;
                                                }
                                                else
                                                {
                                                    backImage = data.school.backgroundimage;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                videoIndex++;
                                            }
                                        } //foreach ends
                                    }

                                    // Each enclosing loop breaks once sItem is set, so the first
                                    // match in belt order wins and later items cannot reset
                                    // videoIndex.
                                    if (sItem != null)
                                        break;
                                } //foreach ends
                            }

                            if (sItem != null)
                                break;
                        } //foreach ends
                    }

                    if (sItem != null)
                        break;
                } //foreach ends

                // The player is pushed on the application's main page navigation rather than this
                // page's own Navigation.
                if (sItem != null)
                    await
                        Application.Current.MainPage.Navigation.PushAsync(
                            new Views.VideoPlayerPage(sItem, backImage, videoIndex), App.IsAnimationEnabled);
                else
                {
                    // Keeps the message's title but replaces its description with a fixed
                    // unavailability notice.
                    var title = (e.SelectedItem as Models.Message).Title;
                    var body = (e.SelectedItem as Models.Message).Desc;
                    var sent = (e.SelectedItem as Models.Message).Sent;
                    var config = new AlertConfig()
                    {
                        OkText = "OK",
                        Title = title,
                        Message = "This video is no longer available"
                    };
                    UserDialogs.Instance.Alert(config);
                }
            }
        }
    }
}
