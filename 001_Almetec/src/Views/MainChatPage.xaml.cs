/*
 * Shows one chat group's conversation and lets the user send messages and toggle chat alerts. The
 * constructor builds the view model, chooses the alerts icon and the title from the group's
 * members, and starts a background connection only when the caller says none exists yet. Messages
 * live in the shared App.Messages collection. A send appends there and goes out through the
 * messenger. While the page is visible, a CollectionChanged handler keeps the list scrolled to the
 * end. OnAppearing attaches that handler and OnDisappearing detaches it, so it runs only while the
 * page is shown.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Almetec.DataAccess;
using Almetec.Dependency;
using Almetec.Helpers;
using Almetec.Models;
using Almetec.Utilities;
using Almetec.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almetec.Views
{
    public partial class MainChatPage : ContentPage
    {
        /// <summary>
        /// Same instance as BindingContext; Handle_Completed reads and clears its OutGoingText.
        /// </summary>
        MainChatViewModel vm;
        private ITwilioMessenger twilioMessenger;
        ChatGroup ChatGroup;
        /// <summary>
        /// Built once so that OnAppearing and OnDisappearing add and remove the very same delegate;
        /// a new lambda on each call would never be unsubscribed.
        /// </summary>
        System.Collections.Specialized.NotifyCollectionChangedEventHandler messagesChanged;
        public bool IsLoading;
        /// <summary>
        /// With connected false, the constructor starts its own connection; ChatGroups passes true
        /// after connecting successfully.
        /// </summary>
        public MainChatPage(string title, ChatGroup chatGroup, bool connected = false)
        {
            InitializeComponent();

            

            BindingContext = vm = new MainChatViewModel();

            ChatGroup = chatGroup;
            
            // The first toolbar item's icon shows the group's current opt-in state, which
            // OnEditClicked offers to flip.
            if (ChatGroup.PushMsgOptedIn)
            {
                ToolbarItems[0].Icon = "bell.png";
            }
            else
            {
                ToolbarItems[0].Icon = "optout.png";
            }

            // Without a member list, the first toolbar item is removed and the title and topic are
            // not set here.
            if (ChatGroup?.UsersInTheGroup!=null)
            {
                txtTopic.Text = chatGroup.Topic;

                // More than two members shows the group name; otherwise the title names the other
                // member's email, or Admin when the first member is null.
                if (ChatGroup?.UsersInTheGroup?.Count > 2)
                {
                    Title = ChatGroup.GroupName;
                }
                else if(ChatGroup.UsersInTheGroup[0] != null && ChatGroup.UsersInTheGroup[0].Email != SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"])
                {
                    Title = $"Chat with {ChatGroup.UsersInTheGroup[0].Email}";
                }
                else if (ChatGroup.UsersInTheGroup[0] != null)
                {
                    // Reached when the first member is the current user; with members A (current
                    // user) and B, the title becomes "Chat with " plus B's email.
                    Title = $"Chat with {ChatGroup.UsersInTheGroup[ChatGroup.UsersInTheGroup.Count - 1].Email}";
                }
                else
                {
                    Title = "Chat with Admin";
                }
            }
            else
            {
                ToolbarItems.RemoveAt(0);
            }


            vm.InitializeMock(chatGroup.UniqueName);
            
            NavigationPage.SetBackButtonTitle(this, "");
            // Scrolls to the newest message whenever the shared message collection changes, while
            // the page is shown; the index comes from vm.Messages.Count, so the two collections
            // must stay the same length.
            messagesChanged = (sender, e) =>
            {
                if (App.Messages.Count>0)
                {
                    var lastMessage = App.Messages[vm.Messages.Count - 1];
                    MessagesListView.ScrollTo(lastMessage, ScrollToPosition.End, true);
                }
            };
            // The task is not awaited, so the page can show before connecting finishes, and the
            // result only updates the local parameter.
            if (!connected)
            {
                Task.Run(async () =>
                {
                    twilioMessenger = DependencyService.Get<ITwilioMessenger>();
                    connected = await twilioMessenger.InitializeAsync(chatGroup, SingletonBase<PersistantData>.Current.UserAccount.Properties["auth_token"]);
                });
            }
            
        }
        async void OnEditClicked(object sender, EventArgs e)
        {
            // Copied before the dialog opens, so the callbacks use the values from the moment of
            // the click.
            int chatGroupId = ChatGroup.ChatGroupId;
            int currentUserId = SingletonBase<GlobalSettingsDataSource>.Current.UserProfileId;

            if (ChatGroup.PushMsgOptedIn)
            {
                ConfirmConfig config = new ConfirmConfig();
                config.Title = "Do you want to turn off chat alerts for this group?";
                config.OkText = "Yes";
                config.CancelText = "No";

                // Only a Yes answer (obj true) turns alerts off and pops the page; No leaves
                // everything unchanged.
                config.OnAction = async (obj) =>
                {
                    if (obj)
                    {
                        await SingletonBase<ChatDataSource>.Current.UpdateNotificationStatus(chatGroupId, currentUserId, false,ChatGroup.Sid);

                        await Navigation.PopAsync();
                    }
                };
                UserDialogs.Instance.Confirm(config);
            }
            else
            {
                ConfirmConfig config = new ConfirmConfig();
                config.Title = "Do you want to turn on chat alerts for this group?";
                config.OkText = "Yes";
                config.CancelText = "No";
                config.OnAction = async (obj) =>
                {
                    if (obj)
                    {
                        // Same flow as the opt-out branch, but with true to turn alerts back on.
                        await SingletonBase<ChatDataSource>.Current.UpdateNotificationStatus(chatGroupId, currentUserId, true,ChatGroup.Sid);

                        await Navigation.PopAsync();
                    }
                };
                UserDialogs.Instance.Confirm(config);
            }

        }

        void Handle_Completed(object sender, EventArgs e)
        {
            // Resolved again on each send because the field is only set by the constructor's
            // background path, which is skipped when connected was true.
            twilioMessenger = DependencyService.Get<ITwilioMessenger>();
            var message = new ChatMessage { Text = vm.OutGoingText, IsIncoming = false,
                ProfileId = "profile" +SingletonBase<GlobalSettingsDataSource>.Current.SelectedProfileImageId+".png",
                MessageDateTime = DateTime.Now, FromUser = SingletonBase<GlobalSettingsDataSource>.Current.SelectedProfile };
            // The message is built first, but whitespace-only text returns before anything is
            // added or cleared.
            if (string.IsNullOrWhiteSpace(vm.OutGoingText))
            {
                return;
            }
            // Adding raises CollectionChanged, so messagesChanged scrolls to this message while
            // the page is visible.
            App.Messages.Add(message);
            // ProfileId follows the pattern "profile" + id + ".png", e.g. "profile3.png" when
            // SelectedProfileImageId is 3.
            twilioMessenger?.SendMessage(message.Text, message.ProfileId, SingletonBase<GlobalSettingsDataSource>.Current.SelectedProfile);
			vm.OutGoingText = string.Empty;
        }

        void MyListView_OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection right away stops a tapped message from staying highlighted.
            MessagesListView.SelectedItem = null;
        }

        void MyListView_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            MessagesListView.SelectedItem = null;
        }


        async void ShowUsers(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new UsersInChatGroup(ChatGroup),App.IsAnimationEnabled);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            App.CurrentPageName = "mainchatpage";
            // Subscribes on each appearance; the matching unsubscribe in OnDisappearing keeps this
            // from stacking.
            App.Messages.CollectionChanged += messagesChanged;

            if (App.Messages.Count > 0)
            {
                // Covers messages that arrived while another page was on top and no handler was
                // attached.
                var lastMessage = App.Messages[vm.Messages.Count - 1];
                MessagesListView.ScrollTo(lastMessage, ScrollToPosition.End, true);
            }

            var account = SingletonBase<PersistantData>.Current.UserAccount;
            // Resets the unread chat counter to "0" and assigns the account back through the
            // setter.
            account.Properties["ChatMsgCount"] = "0";
            SingletonBase<PersistantData>.Current.UserAccount = account;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            App.CurrentPageName = "";
            App.Messages.CollectionChanged -= messagesChanged;
        }

    }
}
