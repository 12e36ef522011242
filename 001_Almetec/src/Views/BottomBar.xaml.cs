/*
 * Builds a bottom navigation list from the menu of the app held in the static SelectedApp, then
 * routes taps on its tiles. The constructor copies each menu item into a ThumbNav tile. The amk
 * handler matches the tapped tile's Name against a fixed set of keywords and opens the matching
 * page. It falls back to the tile's Link, which opens in an external app or an in-app web page.
 * Most branches clear App.isThumbNavOpen before navigating.
 */
using Acr.UserDialogs;
using Almetec.DataAccess;
using Almetec.Models;
using Almetec.Pages.Settings;
using Almetec.Utilities;
using Almetec.ViewModels;
using Plugin.Connectivity;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Almetec.Views
{
    public partial class BottomBar : ContentView
    {
        /// <summary>
        /// Filled only once, from the constructor. Menu changes made after the view is created do
        /// not appear here.
        /// </summary>
        public List<ThumbNav> ThumbNavSource { get; set; } = new List<ThumbNav>();
        private bool IsGuest { get; set; }
        private AlmetecRoot selApp;

        /// <summary>
        /// Must be assigned before a BottomBar is constructed, because the constructor reads it
        /// once.
        /// </summary>
        public static AlmetecRoot SelectedApp { get; set; }

        private string Title = string.Empty;

        public BottomBar()
        {
            InitializeComponent();
            PrepareItemSource();
        }

        /// <summary>
        /// One tile per menu item of the program that AppHomePage opened.
        /// </summary>
        private void PrepareItemSource()
        {
            // The static value is copied into the instance field, so later branches, such as
            // social media, use the app that was current when this view was built.
            selApp = SelectedApp;
            // Any null along the chain leaves the tile list empty, with no error.
            var menuItems = selApp?.school?.menu?.MenuItem;
            if (menuItems == null)
                return;
            foreach (var item in menuItems)
            {
                ThumbNavSource.Add(new ThumbNav { Icon = item.Icon, Name = item.Name, DisplayText = item.DisplayText, Link = item.Link, isExternal = item.IsExternal });
            }
        }
             
        /// <summary>
        /// Branches are tested in order, on the Name lowercased. For example, a tile named
        /// "Settings" becomes "settings" and opens SettingsPage. A name with no match goes to the
        /// Link fallback or, without a link, to an alert.
        /// </summary>
        async void amk (object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                // Each field is coalesced to an empty string so the later ToLower and
                // IsNullOrEmpty checks never see null.
                string Link = (e.SelectedItem as ThumbNav).Link ?? string.Empty;
                string Name = (e.SelectedItem as ThumbNav).DisplayText ?? string.Empty;
                string name = (e.SelectedItem as ThumbNav).Name ?? string.Empty;
                string isExternal = (e.SelectedItem as ThumbNav).isExternal ?? string.Empty;

                (sender as ListView).SelectedItem = null;

                // Clearing the selection just above lets the same tile be tapped again. That
                // clearing raises this handler once more with a null item, which the null check
                // ignores.
                if (!string.IsNullOrEmpty(name) && name.ToLower() == "checkin")
                {
                    App.isThumbNavOpen = false;
                    await CommonUtility.LaunchCheckIn(Navigation);
                }
                else if (!string.IsNullOrEmpty(name) && name.ToLower() == "events")
                {
                    App.isThumbNavOpen = false;
                    var url = string.Format("https://events.schoolapp.example/school/{0}/user/{1}", PersistantData.Current.SelectedSchoolId, GlobalSettingsDataSource.Current.UserProfileId);
                    await Navigation.PushAsync(new CommonWebPage(url, Name), App.IsAnimationEnabled);
                }
                else if (!string.IsNullOrEmpty(name) && name.ToLower() == "classreservations")
                {
                    // A reservations tile with a Link behaves like the generic link fallback.
                    // Without a Link, the page is built from the school and user ids instead.
                    if (!string.IsNullOrEmpty(Link))
                    {
                        // The comparison ignores case, so "True" or "TRUE" opens externally. Any
                        // other value, including empty, opens in an in-app web page.
                        if (isExternal.ToLower() == "true")
                        {
                            App.isThumbNavOpen = false;
                            // The link opens only if the device reports something that can handle
                            // it; otherwise nothing happens.
                            if (await Launcher.CanOpenAsync(Link))
                                await Launcher.OpenAsync(Link);
                            return;
                        }

                        App.isThumbNavOpen = false;
                        await Navigation.PushAsync(new CommonWebPage(Link, (e.SelectedItem as ThumbNav).DisplayText), App.IsAnimationEnabled);
                    }
                    else
                    {
                        App.isThumbNavOpen = false;
                        // The token is awaited first so it can be appended to the page address as
                        // a query parameter.
                        var accessToken = await CommonUtility.GetAccessTokenForEvents();
                        await Navigation.PushAsync(new CommonWebPage(
                            $"https://events.schoolapp.example/school/{PersistantData.Current.SelectedSchoolId}/user/{GlobalSettingsDataSource.Current.UserProfileId}?access_Token={accessToken}", Name),
                            App.IsAnimationEnabled);
                    }
                }
                else if (!string.IsNullOrEmpty(name) && name.ToLower() == "home")
                {
                    App.isThumbNavOpen = false;
                    // Clears the navigation stack back to the first page rather than pushing a new
                    // one.
                    await Navigation.PopToRootAsync();
                }
                else if (!string.IsNullOrEmpty(name) && name.ToLower() == "chat")
                {
                    App.isThumbNavOpen = false;
                    var url = string.Format("https://events.schoolapp.example/school/{0}/user/{1}/chat", PersistantData.Current.SelectedSchoolId, GlobalSettingsDataSource.Current.UserProfileId);
                    await Navigation.PushAsync(new Almetec.Pages.NewChat.ChatPage(url, Name), App.IsAnimationEnabled);
                }
                else if (!string.IsNullOrEmpty(name) && name.ToLower() == "socialmediafeed")
                {
                    App.isThumbNavOpen = false;
                    var x = Navigation.NavigationStack;
                    x?.ToList();
                    // With no stored app, the handler stops here, although the nav-open flag has
                    // already been cleared.
                    if (PersistantData.Current?.SelectedApp == null) return;
                    // The stored app is kept as a JSON string and is deserialized into the school
                    // info the social media page needs.
                    var schoolInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<AllSchoolsSchool>(PersistantData.Current?.SelectedApp);
                    await Navigation.PushAsync(new SocialMedia(schoolInfo, selApp, IsGuest), App.IsAnimationEnabled);
                }
                else if (!string.IsNullOrEmpty(name) && name.ToLower() == "badges")
                {
                    // Unlike other branches, the flag is cleared only after the badges have
                    // loaded, so it stays set while the loading dialog shows.
                    UserDialogs.Instance.ShowLoading("Loading badges...");
                    // The stored Badges setting is removed before the view model loads. The badges
                    // are assigned before the page is built, so the page receives a filled view
                    // model.
                    PersistantData.Current.DeleteSettings("Badges");
                    var badeges = new BadgesPageViewModel();
                    badeges.Badges = await badeges.GetBadgesAsync();
                    App.isThumbNavOpen = false;
                    await Navigation.PushAsync(new BadgesPage(badeges));
                    badeges = null;
                }
                else if (!string.IsNullOrEmpty(name) && name.ToLower() == "search")
                {
                    App.isThumbNavOpen = false;
                    // This push passes the animation flag to the Search constructor rather than to
                    // PushAsync, which uses its default animation.
                    await Navigation.PushAsync(new Search(null, App.IsAnimationEnabled));
                }
                else if (!string.IsNullOrEmpty(name) && name.ToLower() == "notifications")
                {
                    App.isThumbNavOpen = false;
                    await Navigation.PushAsync(new NotificationsPage(), App.IsAnimationEnabled);
                }
                else if (!string.IsNullOrEmpty(name) && name.ToLower() == "settings")
                {
                    App.isThumbNavOpen = false;
                    await Navigation.PushAsync(new SettingsPage(), App.IsAnimationEnabled);
                }
                else if (!string.IsNullOrEmpty(name) && name.ToLower() == "help")
                {
                    App.isThumbNavOpen = false;
                    // Help is shown modally, unlike the other pages, which are pushed onto the
                    // stack.
                    await Navigation.PushModalAsync(new OnboardingScreens(), App.IsAnimationEnabled);
                }
                else if (!string.IsNullOrEmpty(name) && name.ToLower() == "leaderboard")
                {
                    App.isThumbNavOpen = false;
                    await Navigation.PushAsync(new LeaderboardPage(), App.IsAnimationEnabled);
                }
                else if (!string.IsNullOrEmpty(Link))
                {
                    if (isExternal.ToLower() == "true")
                    {
                        App.isThumbNavOpen = false;
                        if (await Launcher.CanOpenAsync(Link))
                            await Launcher.OpenAsync(Link);
                        return;
                    }
                    else
                    {
                        App.isThumbNavOpen = false;
                        await Navigation.PushAsync(new CommonWebPage(Link, (e.SelectedItem as ThumbNav).DisplayText), App.IsAnimationEnabled);
                    }
                }
                else
                {
                    // The last resort, for a tile with no recognised name and no link. An empty
                    // name gives the message "No content available for " and leaves
                    // App.isThumbNavOpen unchanged.
                    var alertConfig = new AlertConfig()
                    {
                        Message = "No content available for " + name,
                        OkText = "OK",
                        OnAction = () =>
                        {
                            (sender as ListView).SelectedItem = null;
                        }
                    };
                    UserDialogs.Instance.Alert(alertConfig);
                }
            }
        }
    }
}
