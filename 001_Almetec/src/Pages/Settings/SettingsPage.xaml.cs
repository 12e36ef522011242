/*
 * Builds the settings screen: it shows who is signed in, lets the user switch push and chat
 * notifications on or off, logs out, and gives admins buttons that start a stream or meeting link
 * and notify members first. The constructor reads the stored account and the selected school app
 * once and keeps them in fields, which the logout and link handlers reuse. The chat groups load in
 * the background after construction and are shared with the chat toggle handler. OnAppearing syncs
 * the push toggle from the stored account each time the page shows. The logout paths end by
 * popping the navigation stack to its root page.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Almetec.DataAccess;
using Almetec.Models;
using Almetec.Utilities;
using Com.OneSignal;
using Xamarin.Auth;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almetec.Pages.Settings
{
    public partial class SettingsPage : ContentPage
    {
        /// <summary>
        /// Account snapshot taken when the page is built; ClearCredentials blanks and re-saves this
        /// instance, not one read later.
        /// </summary>
        Account account;
        /// <summary>
        /// App selected when the page was built; its isAdmin flag gates the link buttons and its
        /// URLs are what the link handlers open.
        /// </summary>
        SchoolApp selectedApp;
        public string UserName { get; set; }
        /// <summary>
        /// Stays null until the background fetch in the constructor finishes, so the chat toggle
        /// does nothing if flipped before then.
        /// </summary>
        List<ChatGroup> chatGroups = null;

		public SettingsPage()
		{
			// Account and app are read before InitializeComponent, so both must already be set
			// before this page is created.
			account = SingletonBase<PersistantData>.Current.UserAccount;
            selectedApp = App.SelectedSchoolApp.app;
            InitializeComponent();
            // Both flags start true, so the chat switch shows on until the group fetch below
            // changes it.
            var model = new SettingsPageViewModel { PushNotification = true, ChatNotification = true};
            // Queued to the main thread and not awaited, so the constructor runs to the end and
            // sets BindingContext before the chat groups arrive.
            Device.BeginInvokeOnMainThread(async () =>
            {
                chatGroups = await SingletonBase<ChatDataSource>.Current.GetChatGroupsAsync();

                // With no groups, or a null result, chat notifications show as off.
                if (chatGroups != null && chatGroups.Count > 0)
                {
                    model.ChatNotification = true;
                    // Ends true if any group is opted in: for groups opted in as [false, true] the
                    // flag goes false on the first and true on the second, then the loop stops. If
                    // none are opted in it stays false.
                    foreach (var group in chatGroups)
                    {
                        if (group.PushMsgOptedIn == true)
                        {
                            model.ChatNotification = true;
                            break;
                        }
                        else
                        {
                            model.ChatNotification = false;
                        }
                    }
                }
                else
                {
                    model.ChatNotification = false;
                }

            });
            // Each button shows its model title, or a numbered fallback label when the title is
            // null or empty.
            Zoom1Url.Text = string.IsNullOrEmpty(model.Zoom1Title) ? @"Zoom1 Url" : model.Zoom1Title;
            Zoom2Url.Text = string.IsNullOrEmpty(model.Zoom2Title) ? @"Zoom2 Url" : model.Zoom2Title;
            Zoom3Url.Text = string.IsNullOrEmpty(model.Zoom3Title) ? @"Zoom3 Url" : model.Zoom3Title;
            Zoom4Url.Text = string.IsNullOrEmpty(model.Zoom4Title) ? @"Zoom4 Url" : model.Zoom4Title;
            Zoom5Url.Text = string.IsNullOrEmpty(model.Zoom5Title) ? @"Zoom5 Url" : model.Zoom5Title;
            Zoom6Url.Text = string.IsNullOrEmpty(model.Zoom6Title) ? @"Zoom6 Url" : model.Zoom6Title;
            Zoom7Url.Text = string.IsNullOrEmpty(model.Zoom7Title) ? @"Zoom7 Url" : model.Zoom7Title;
            Zoom8Url.Text = string.IsNullOrEmpty(model.Zoom8Title) ? @"Zoom8 Url" : model.Zoom8Title;
            Zoom9Url.Text = string.IsNullOrEmpty(model.Zoom9Title) ? @"Zoom9 Url" : model.Zoom9Title;
            Zoom9Url.Text = string.IsNullOrEmpty(model.Zoom9Title) ? @"Zoom9 Url" : model.Zoom9Title;
            Zoom10Url.Text = string.IsNullOrEmpty(model.Zoom10Title) ? @"Zoom10 Url" : model.Zoom10Title;


            // The app's admin flag is a string compared case-insensitively against "true", so
            // "True" and "TRUE" also count; any other value hides every link button.
            if (selectedApp.isAdmin.ToLower() == "true")
            {
                // For admins, a button shows only when the model has a URL for it, so a link with
                // an empty URL gets no button.
                YoutubeLive.IsVisible = !string.IsNullOrEmpty(model.YouTubeLiveUrl);
                Zoom1Url.IsVisible = !string.IsNullOrEmpty(model.Zoom1Url);
                Zoom2Url.IsVisible = !string.IsNullOrEmpty(model.Zoom2Url);
                Zoom3Url.IsVisible = !string.IsNullOrEmpty(model.Zoom3Url);
                Zoom4Url.IsVisible = !string.IsNullOrEmpty(model.Zoom4Url);
                Zoom5Url.IsVisible = !string.IsNullOrEmpty(model.Zoom5Url);
                Zoom6Url.IsVisible = !string.IsNullOrEmpty(model.Zoom6Url);
                Zoom7Url.IsVisible = !string.IsNullOrEmpty(model.Zoom7Url);
                Zoom8Url.IsVisible = !string.IsNullOrEmpty(model.Zoom8Url);
                Zoom9Url.IsVisible = !string.IsNullOrEmpty(model.Zoom9Url);
                Zoom10Url.IsVisible = !string.IsNullOrEmpty(model.Zoom10Url);
            }
            else
            {
                // Non-admins never see the stream or meeting buttons, whatever URLs exist.
                YoutubeLive.IsVisible = false;
                Zoom1Url.IsVisible = false;
                Zoom2Url.IsVisible = false;
                Zoom3Url.IsVisible = false;
                Zoom4Url.IsVisible = false;
                Zoom5Url.IsVisible = false;
                Zoom6Url.IsVisible = false;
                Zoom7Url.IsVisible = false;
                Zoom8Url.IsVisible = false;
                Zoom9Url.IsVisible = false;
                Zoom10Url.IsVisible = false;
            }
            // Set last, after the visibility work; the chat flag may still change later when the
            // background fetch completes.
            BindingContext = model;
        }

        /// <summary>
        /// Picks a logout path by the stored user id: a real user is asked whether to keep saved
        /// credentials, the guest id always has its credentials cleared, and an empty id or a
        /// missing account just returns to the root page.
        /// </summary>
        async void OnLogoutClicked(object sender, EventArgs e)
        {
            if (SingletonBase<PersistantData>.Current.UserAccount != null)
            {
                // Both conditions must hold: a non-empty id that is not the guest id counts as a
                // real signed-in user.
                if (SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"] != "" && SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"] != "guest@school.example")
                {
                    // The dialog is shown without waiting; the callback runs once the user
                    // answers, so this handler returns before any navigation happens.
                    var Config = new ConfirmConfig()
                    {
                        Title = @"Do you want to remember saved user name and password ?",
                        OkText = "Yes",
                        CancelText = "No",
                        OnAction = async (obj) =>
                        {
                            // Set only on this dialog path; the guest and empty-id paths navigate
                            // without setting it.
                            App.isLogoutClicked = true;
                            // Yes keeps the stored credentials and only navigates back; No clears
                            // them first.
                            if (obj is true)
                            {
                                await Navigation.PopToRootAsync(App.IsAnimationEnabled);
                            }
                            else
                            {
                                // Credentials are cleared before navigating so the root page sees
                                // blank stored values.
                                await ClearCredentials();
                                await Navigation.PopToRootAsync(App.IsAnimationEnabled);
                            }
                        }
                    };
                    UserDialogs.Instance.Confirm(Config);
                }
                else if(SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"] == "guest@school.example")
                {
                    // The guest account is always cleared without a prompt.
                    await ClearCredentials();
                    await Navigation.PopToRootAsync(App.IsAnimationEnabled);
                }
                else
                {
                    // Reached when the user id is an empty string, so there is nothing to clear.
                    await Navigation.PopToRootAsync(App.IsAnimationEnabled);
                }
            }
            else
            {
                // No stored account at all: just navigate back.
                await Navigation.PopToRootAsync(App.IsAnimationEnabled);
            }

        }

        /// <summary>
        /// Blanks saved login data in three places: the named persisted settings, the account
        /// snapshot's properties saved back to the account store, and finally the stored account
        /// setting, which is deleted.
        /// </summary>
        async Task ClearCredentials()
        {
            // Each value is overwritten with an empty string and awaited in turn, so the writes
            // happen one after another.
            await PersistantData.Current.SaveSettings("SelectedAppId", "");
            await PersistantData.Current.SaveSettings("SelectedAppName", "");
            await PersistantData.Current.SaveSettings("UserName", "");
            await PersistantData.Current.SaveSettings("PasswordPIN", "");
            await PersistantData.Current.SaveSettings("SelectedApp", "");
            await PersistantData.Current.SaveSettings("UserAccount", "");
            await PersistantData.Current.SaveSettings("auth_token", "");
            // The account store is only touched when the page had an account at construction time.
            if (account != null)
            {
                account.Properties["first_name"] = "";
                account.Properties["last_name"] = "";
                account.Properties["user_id"] = "";
                account.Properties["user_pin"] = "";
                account.Properties["SelectedAppId"] = "";
                account.Properties["SelectedAppName"] = "";
                account.Properties["UserName"] = "";
                account.Properties["PasswordPIN"] = "";
                account.Properties["SelectedApp"] = "";
                account.Properties["UserAccount"] = "";
                account.Properties["auth_token"] = "";
                // The blanked account is saved under the school id as the service key, overwriting
                // the stored entry for this school.
                AccountStore.Create().Save(account, ClientConfiguration.SchoolId.ToString());
            }
            // Runs after the blank write above, so the account setting ends deleted rather than
            // left as an empty string.
            PersistantData.Current.DeleteSettings("UserAccount");
        }
        /// <summary>
        /// Records the chat choice on the stored account, then sends the same on/off value to the
        /// server for every chat group, one awaited call per group.
        /// </summary>
        async void Handle_ChatToggled(object sender, ToggledEventArgs e)
        {
            // Before the background fetch has filled the groups, flipping the switch changes
            // nothing, locally or on the server.
            if (chatGroups != null)
            {
                //Update Server
                int userProfileId = GlobalSettingsDataSource.Current.UserProfileId;
                // The current stored account is read here, not the snapshot from construction.
                var userAccount = SingletonBase<PersistantData>.Current.UserAccount;
                if (chatGroups != null)
                {
                    // The loading message is shown and hidden at once, before any server call
                    // starts, so it does not stay up during the group updates.
                    if (e.Value)
                    {
                        //ON
                        UserDialogs.Instance.ShowLoading("Chat Notifications are turned on");
                        userAccount.Properties["ChatNotificationSetting"] = "1";
                        UserDialogs.Instance.HideLoading();
                    }
                    else
                    {
                        UserDialogs.Instance.ShowLoading("Chat Notifications are turned off");
                        //OFF
                        userAccount.Properties["ChatNotificationSetting"] = "0";
                        UserDialogs.Instance.HideLoading();
                    }
                    // Assigned back through the property so the updated setting goes through the
                    // same path as other account changes.
                    SingletonBase<PersistantData>.Current.UserAccount = userAccount;
                    // Calls run in sequence; if one throws, the remaining groups are not updated
                    // and the exception leaves this async void handler.
                    foreach (var item in chatGroups)
                    {
                        if (e.Value)
                        {
                            await SingletonBase<ChatDataSource>.Current.UpdateNotificationStatus(item.ChatGroupId, userProfileId, true, item.Sid);
                        }
                        else
                        {
                            await SingletonBase<ChatDataSource>.Current.UpdateNotificationStatus(item.ChatGroupId, userProfileId, false, item.Sid);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switches push delivery by adding or removing the app and school name tags on OneSignal,
        /// and records the choice on the stored account.
        /// </summary>
        void HandleNotifications_Toggled(object sender, ToggledEventArgs e)
        {
            var userAccount = SingletonBase<PersistantData>.Current.UserAccount;
            // On sends both tags with the currently selected app and school names; off deletes
            // both tags.
            if (e.Value)
            {
                //ON
                OneSignal.Current.SendTag("AppName", SingletonBase<PersistantData>.Current.SelectedAppName);
                OneSignal.Current.SendTag("SchoolName", SingletonBase<PersistantData>.Current.SelectedSchoolName);
                UserDialogs.Instance.ShowLoading("Push Notifications are turned on");
                userAccount.Properties["NotificationSetting"] = "1";
                UserDialogs.Instance.HideLoading();

            }
            else
            {
                // Tags are deleted by key, so turning off does not depend on which names were sent
                // before.
                OneSignal.Current.DeleteTag("AppName");
                OneSignal.Current.DeleteTag("SchoolName");
                UserDialogs.Instance.ShowLoading("Push Notifications are turned off");
                //OFF
                userAccount.Properties["NotificationSetting"] = "0";
                UserDialogs.Instance.HideLoading();
            }
            // Written back in both cases so the next OnAppearing reads the saved choice.
            SingletonBase<PersistantData>.Current.UserAccount = userAccount;
        }

        /// <summary>
        /// Runs each time the page shows, so the push switch and user label reflect the stored
        /// account even after other pages change it.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // With no account the label gets null; with an account this indexes the user id
            // directly.
            LoginUserName.Text = SingletonBase<PersistantData>.Current.UserAccount?.Properties["user_id"] ;
            App.CurrentPageName = "settingspage";
            try
            {
                if (SingletonBase<PersistantData>.Current?.UserAccount != null)
                {
                    if (SingletonBase<PersistantData>.Current?.UserAccount.Properties["user_id"] != "")
                    {
                        // A missing setting or any value other than "1" leaves the switch off.
                        if (SingletonBase<PersistantData>.Current.UserAccount.Properties.TryGetValue("NotificationSetting", out string setting) && setting == "1")
                        {
                            notficationsToggle.IsToggled = true;
                        }
                        else
                        {
                            notficationsToggle.IsToggled = false;
                        }

                        // The toast only appears for a non-empty user id.
                        CommonUtility.ShowToast("Logged in as " + SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"], ToastPosition.Bottom);
                    }
                }
            }
            catch (Exception)
            {
                // On any failure above, the stored account setting is deleted and the in-memory
                // user id is blanked.
                PersistantData.Current.DeleteSettings("UserAccount");
                SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"] = "";

            }
        }

        /// <summary>
        /// Asks which audience to notify, calls the start endpoint with the chosen audience word,
        /// then opens the stream URL; cancelling or dismissing the sheet does neither.
        /// </summary>
        async void YoutubeLive_Clicked(object sender, EventArgs e)
        {
            // The answer is matched against these exact button strings, so changing a label here
            // means changing the comparisons below too.
            var answer = await DisplayActionSheet(@"Who do you want to send push notifications to?", "Cancel", null, "All Members", "All Program Members");
            if (answer == "All Members")
            {
                 // The endpoint format is filled with the selected school id, selected app id, the
                 // link URL and the audience word "school".
                 await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                      SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.YoutubeLiveUrl, "school"));
                // The link opens after the call completes; if the call throws, the link is not
                // opened.
                await Launcher.OpenAsync(selectedApp.YoutubeLiveUrl);
            }
            else if (answer == "All Program Members")
            {
                // Same call with the audience word "program" for program members only.
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.YoutubeLiveUrl, "program"));
                await Launcher.OpenAsync(selectedApp.YoutubeLiveUrl);
            }

        }
        /// <summary>
        /// Same flow as the stream handler, using the first meeting URL of the app captured at
        /// construction.
        /// </summary>
        async void Zoom1Url_Clicked(object sender, EventArgs e)
        {
            var answer = await DisplayActionSheet(@"Who do you want to send push notifications to?", "Cancel", null, "All Members", "All Program Members");
            if (answer == "All Members")
            {
               await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom1Url, "school"));
                await Launcher.OpenAsync(selectedApp.Zoom1Url);
            }
            else if (answer == "All Program Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom1Url, "program"));
                await Launcher.OpenAsync(selectedApp.Zoom1Url);
            }

        }
        /// <summary>
        /// Same audience prompt and start call, for the second meeting URL.
        /// </summary>
        async void Zoom2Url_Clicked(object sender, EventArgs e)
        {
            var answer = await DisplayActionSheet(@"Who do you want to send push notifications to?", "Cancel", null, "All Members", "All Program Members");
            if (answer == "All Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom2Url, "school"));
                await Launcher.OpenAsync(selectedApp.Zoom2Url);
            }
            else if (answer == "All Program Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom2Url, "program"));
                // Only this branch reads the response body, and it does so before opening the
                // link.
                var content = await response.Content.ReadAsStringAsync();
                await Launcher.OpenAsync(selectedApp.Zoom2Url);
            }

        }
        /// <summary>
        /// Same audience prompt and start call, for the third meeting URL.
        /// </summary>
        async void Zoom3Url_Clicked(object sender, EventArgs e)
        {
            var answer = await DisplayActionSheet(@"Who do you want to send push notifications to?", "Cancel", null, "All Members", "All Program Members");
            if (answer == "All Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom3Url, "school"));
                await Launcher.OpenAsync(selectedApp.Zoom3Url);
            }
            else if (answer == "All Program Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom3Url, "program"));
                await Launcher.OpenAsync(selectedApp.Zoom3Url);
            }

        }
        /// <summary>
        /// Same audience prompt and start call, for the fourth meeting URL.
        /// </summary>
        async void Zoom4Url_Clicked(object sender, EventArgs e)
        {
            var answer = await DisplayActionSheet(@"Who do you want to send push notifications to?", "Cancel", null, "All Members", "All Program Members");
            if (answer == "All Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom4Url, "school"));
                await Launcher.OpenAsync(selectedApp.Zoom4Url);
            }
            else if (answer == "All Program Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom4Url, "program"));
                await Launcher.OpenAsync(selectedApp.Zoom4Url);
            }

        }
        /// <summary>
        /// Same audience prompt and start call, for the fifth meeting URL.
        /// </summary>
        async void Zoom5Url_Clicked(object sender, EventArgs e)
        {
            var answer = await DisplayActionSheet(@"Who do you want to send push notifications to?", "Cancel", null, "All Members", "All Program Members");
            if (answer == "All Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom5Url, "school"));
                await Launcher.OpenAsync(selectedApp.Zoom5Url);
            }
            else if (answer == "All Program Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom5Url, "program"));
                await Launcher.OpenAsync(selectedApp.Zoom5Url);
            }

        }
        /// <summary>
        /// Same audience prompt and start call, for the sixth meeting URL.
        /// </summary>
        async void Zoom6Url_Clicked(object sender, EventArgs e)
        {
            var answer = await DisplayActionSheet(@"Who do you want to send push notifications to?", "Cancel", null, "All Members", "All Program Members");
            if (answer == "All Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom6Url, "school"));
                await Launcher.OpenAsync(selectedApp.Zoom6Url);
            }
            else if (answer == "All Program Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom6Url, "program"));
                await Launcher.OpenAsync(selectedApp.Zoom6Url);
            }

        }
        /// <summary>
        /// Same audience prompt and start call, for the seventh meeting URL.
        /// </summary>
        async void Zoom7Url_Clicked(object sender, EventArgs e)
        {
            var answer = await DisplayActionSheet(@"Who do you want to send push notifications to?", "Cancel", null, "All Members", "All Program Members");
            if (answer == "All Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom7Url, "school"));
                await Launcher.OpenAsync(selectedApp.Zoom7Url);
            }
            else if (answer == "All Program Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom7Url, "program"));
                await Launcher.OpenAsync(selectedApp.Zoom7Url);
            }

        }
        /// <summary>
        /// Same audience prompt and start call, for the eighth meeting URL.
        /// </summary>
        async void Zoom8Url_Clicked(object sender, EventArgs e)
        {
            var answer = await DisplayActionSheet(@"Who do you want to send push notifications to?", "Cancel", null, "All Members", "All Program Members");
            if (answer == "All Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom8Url, "school"));
                await Launcher.OpenAsync(selectedApp.Zoom8Url);
            }
            else if (answer == "All Program Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom8Url, "program"));
                await Launcher.OpenAsync(selectedApp.Zoom8Url);
            }

        }
        /// <summary>
        /// Same audience prompt and start call, for the ninth meeting URL.
        /// </summary>
        async void Zoom9Url_Clicked(object sender, EventArgs e)
        {
            var answer = await DisplayActionSheet(@"Who do you want to send push notifications to?", "Cancel", null, "All Members", "All Program Members");
            if (answer == "All Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom9Url, "school"));
                await Launcher.OpenAsync(selectedApp.Zoom9Url);
            }
            else if (answer == "All Program Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom9Url, "program"));
                await Launcher.OpenAsync(selectedApp.Zoom9Url);
            }

        }
        /// <summary>
        /// Same audience prompt and start call, for the tenth meeting URL; the URL comes from the
        /// app captured at construction, not from the model that set the button's visibility.
        /// </summary>
        async void Zoom10Url_Clicked(object sender, EventArgs e)
        {
            var answer = await DisplayActionSheet(@"Who do you want to send push notifications to?", "Cancel", null, "All Members", "All Program Members");
            if (answer == "All Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom10Url, "school"));
                await Launcher.OpenAsync(selectedApp.Zoom10Url);
            }
            else if (answer == "All Program Members")
            {
                var response = await CommonUtility.GetApiContentAsync(string.Format(ClientConfiguration.StartBudoCast,
                    SingletonBase<PersistantData>.Current.SelectedSchoolId, SingletonBase<PersistantData>.Current.SelectedAppId, selectedApp.Zoom10Url, "program"));
                await Launcher.OpenAsync(selectedApp.Zoom10Url);
            }

        }
    }
}
