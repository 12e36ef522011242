using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Almetec.Backend;
using Almetec.Helpers;
using Almetec.Host;
using Almetec.Models;
using Almetec.Views;
using Com.OneSignal;
using Com.OneSignal.Abstractions;
using Xamarin.Forms;
using Xunit;

namespace Almetec.Tests
{
    [Collection("app")]
    public class ChatTests
    {
        /// <summary>
        /// Twilio's Java SDK is not on this machine, so the chat client is played by this
        /// messenger: it records what the app asks and fetches the chat token as the Android
        /// messenger does.
        /// </summary>
        private class RecordingMessenger : ITwilioMessenger
        {
            public ChatGroup Group;
            public string AuthToken;
            public string ChatToken;

            public async Task<bool> InitializeAsync(ChatGroup group, string authToken)
            {
                Group = group;
                AuthToken = authToken;
                ChatToken = await TwilioHelper.GetTokenAsync(group.UniqueName, authToken);
                return true;
            }

            public void SendMessage(string text, string profileId, string fromUser)
            {
            }

            public Action<ChatMessage> MessageAddedOld { get; set; }
        }

        private readonly AppFixture app;

        public ChatTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Jane opens the chat groups from a chat notification.
        /// </summary>
        private ChatGroups OpenChatGroups(RecordingMessenger messenger)
        {
            app.LaunchNew();
            DependencyService.RegisterSingleton<ITwilioMessenger>(messenger);
            Ui.LogIn("jane@example.com", "1234");
            Ui.OpenProgram(Ui.WaitForPrograms(), "Kids Program");
            OneSignal.Current.DeliverOpened(new OSNotificationOpenedResult
            {
                notification = new OSNotification { payload = new OSNotificationPayload { title = "Chat", body = "New message", additionalData = new Dictionary<string, object> { { "pagename", "mainchatpage" } } } }
            });
            return Ui.WaitForPage<ChatGroups>();
        }

        private static MainChatPage OpenGroup(ChatGroups groups, string name)
        {
            var list = groups.FindByName<ListView>("groupsListView");
            Assert.True(AndroidHost.WaitFor(() => list.ItemsSource?.Cast<ChatGroup>().Any() == true));
            Ui.TapRow(list, list.ItemsSource.Cast<ChatGroup>().Single(g => g.GroupName == name));
            return Ui.WaitForPage<MainChatPage>();
        }

        [Fact]
        public void GroupsComeFromTheServerAndTappingOneJoinsItsChannel()
        {
            var messenger = new RecordingMessenger();
            var groups = OpenChatGroups(messenger);
            var list = groups.FindByName<ListView>("groupsListView");
            Assert.True(AndroidHost.WaitFor(() => list.ItemsSource?.Cast<ChatGroup>().Count() == 2));

            var chat = OpenGroup(groups, "Kids Program Tournament Team");

            Assert.Equal("Chat with sam@example.com", chat.Title);

            Assert.Equal("school1142-app501-tournament", messenger.Group.UniqueName);
            Assert.Equal(Utilities.PersistantData.Current.UserAccount.Properties["auth_token"], messenger.AuthToken);
            Assert.True(BackendServer.GetStore(app.Backend).ReadChatToken(messenger.ChatToken, out string identity, out string channel));
            Assert.Equal(("jane@example.com", "school1142-app501-tournament"), (identity, channel));
        }

        [Fact]
        public void TurningAGroupsAlertsOffReachesTheServer()
        {
            var store = BackendServer.GetStore(app.Backend);
            var group = store.ChatGroups.Single(g => g.GroupName == "Kids Program Parents");
            store.SetOptIn(group.ChatGroupId, 4711, true, group.Sid);
            var chat = OpenGroup(OpenChatGroups(new RecordingMessenger()), "Kids Program Parents");

            ((IMenuItemController)chat.ToolbarItems[0]).Activate();

            Assert.True(AndroidHost.WaitFor(() => store.ChatOptIns.Any(o => o.ChatGroupId == group.ChatGroupId && o.UserProfileId == 4711 && !o.OptedIn)));
            Assert.True(AndroidHost.WaitFor(() => !(Ui.Navigation.NavigationStack.Last() is MainChatPage)));
        }
    }
}
