/*
 * Tests of the app's chat screens, run against the backend started by AppFixture. Each test
 * relaunches the app as on a new device, logs in as jane and opens "Kids Program". It then reaches
 * the chat groups by delivering a OneSignal notification-opened event. SecondClient plays a second
 * user, sam, through the same Com.Twilio.Chat classes the app uses, with a token issued by the
 * backend's store. Results are read from toasts, the navigation stack, the page's list items and
 * the store's records. The backend is shared by every test in the run, so any change made to its
 * data is undone in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Almetec.Backend;
using Almetec.Helpers;
using Almetec.Host;
using Almetec.Models;
using Almetec.Views;
using Com.OneSignal;
using Com.OneSignal.Abstractions;
using Com.Twilio.Chat;
using Xamarin.Forms;
using Xunit;

namespace Almetec.Tests
{
    /// <summary>
    /// Tests in one xUnit collection share the single AppFixture and never run in parallel with
    /// each other, so the static app state that Restart resets is not touched by two tests at once.
    /// </summary>
    [Collection("app")]
    public class ChatTests
    {
        /// <summary>
        /// Sam's chat client, beside the app's, through the same stand-in of Twilio's chat SDK: it
        /// joins the channel, listens to it and sends to it.
        /// </summary>
        private sealed class SecondClient : Java.Lang.Object, IChannelListener
        {
            /// <summary>
            /// Stays null until GetChannel's callback runs in the constructor; Send depends on it
            /// having been set.
            /// </summary>
            private Channel channel;

            public SecondClient(string token, string uniqueName)
            {
                // The listener is added before Join so that the member-joined and message events
                // that follow reach this client. The join test checks its toast right after
                // construction without waiting, so it relies on these callbacks having completed
                // by the time the constructor returns.
                ChatClient.Create(Android.App.Application.Context, token, new ChatClient.ClientProperties.Builder().CreateProperties(), new Result<ChatClient>(client =>
                    client.Channels.GetChannel(uniqueName, new Result<Channel>(found =>
                    {
                        channel = found;
                        channel.AddListener(this);
                        channel.Join(new Joined());
                    }))));
            }

            /// <summary>
            /// OnMessageAdded writes to this list under a lock on the list itself.
            /// </summary>
            public List<(string Author, string Body)> Added { get; } = new List<(string, string)>();

            public void Send(string body)
            {
                // The send result is ignored; tests check arrival through the app's message list
                // instead.
                channel.Messages.SendMessage(Com.Twilio.Chat.Message.InvokeOptions().WithBody(body), new Result<Com.Twilio.Chat.Message>(sent => { }));
            }

            /// <summary>
            /// Keeps the raw body. Messages sent by the app carry extra pipe-separated fields after
            /// the text, so tests match them with StartsWith.
            /// </summary>
            public void OnMessageAdded(Com.Twilio.Chat.Message message)
            {
                lock (Added)
                    Added.Add((message.Author, message.MessageBody));
            }

            /// <summary>
            /// IChannelListener requires these members; this client needs none of these events.
            /// </summary>
            public void OnMemberAdded(Member member) { }
            public void OnMemberDeleted(Member member) { }
            public void OnMemberUpdated(Member member, Member.UpdateReason reason) { }
            public void OnMessageDeleted(Com.Twilio.Chat.Message message) { }
            public void OnMessageUpdated(Com.Twilio.Chat.Message message, Com.Twilio.Chat.Message.UpdateReason reason) { }
            public void OnSynchronizationChanged(Channel channel) { }
            public void OnTypingEnded(Channel channel, Member member) { }
            public void OnTypingStarted(Channel channel, Member member) { }
        }

        /// <summary>
        /// Turns a lambda into a CallbackListener; only the success path is handled.
        /// </summary>
        private sealed class Result<T> : CallbackListener<T>
        {
            private readonly Action<T> then;

            public Result(Action<T> then)
            {
                this.then = then;
            }

            public override void OnSuccess(T result)
            {
                then(result);
            }
        }

        /// <summary>
        /// The join outcome is not checked here; tests observe the app's reaction to the join
        /// instead.
        /// </summary>
        private sealed class Joined : StatusListener
        {
            public override void OnSuccess()
            {
            }
        }

        private readonly AppFixture app;

        public ChatTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Jane opens the chat groups from a chat notification.
        /// </summary>
        private ChatGroups OpenChatGroups()
        {
            // Clears saved preferences and accounts, so every test starts logged out.
            app.LaunchNew();
            Ui.LogIn("jane@example.com", "1234");
            Ui.OpenProgram(Ui.WaitForPrograms(), "Kids Program");
            // The additionalData entry "pagename" = "mainchatpage" is what leads the app to the
            // ChatGroups page awaited next.
            OneSignal.Current.DeliverOpened(new OSNotificationOpenedResult
            {
                notification = new OSNotification { payload = new OSNotificationPayload { title = "Chat", body = "New message", additionalData = new Dictionary<string, object> { { "pagename", "mainchatpage" } } } }
            });
            return Ui.WaitForPage<ChatGroups>();
        }

        private static MainChatPage OpenGroup(ChatGroups groups, string name)
        {
            var list = groups.FindByName<ListView>("groupsListView");
            // Groups load asynchronously, and ItemsSource stays null until they do, hence the ?.
            // and the == true. Single then throws if no group, or more than one, has the name.
            Assert.True(AndroidHost.WaitFor(() => list.ItemsSource?.Cast<ChatGroup>().Any() == true));
            Ui.TapRow(list, list.ItemsSource.Cast<ChatGroup>().Single(g => g.GroupName == name));
            return Ui.WaitForPage<MainChatPage>();
        }

        /// <summary>
        /// Jane opens the tournament team's chat.
        /// </summary>
        private MainChatPage OpenTournamentChat()
        {
            var groups = OpenChatGroups();
            var list = groups.FindByName<ListView>("groupsListView");
            // Waiting for the full count of two ensures the list is complete before a group is
            // picked by name.
            Assert.True(AndroidHost.WaitFor(() => list.ItemsSource?.Cast<ChatGroup>().Count() == 2));
            return OpenGroup(groups, "Kids Program Tournament Team");
        }

        private SecondClient SamJoinsTheTournamentChannel()
        {
            // The unique name must match the channel the app joins for "Kids Program Tournament
            // Team", or sam would land in another channel.
            var samToken = BackendServer.GetStore(app.Backend).IssueChatToken("sam@example.com", "school1142-app501-tournament", "");
            return new SecondClient(samToken, "school1142-app501-tournament");
        }

        [Fact]
        public void TappingAGroupJoinsItsChannelAndHearsOthersJoin()
        {
            var chat = OpenTournamentChat();
            Assert.Equal("Chat with sam@example.com", chat.Title);
            // The app's chat identity is the logged-in user's email.
            Assert.Equal("jane@example.com", TwilioHelper.Identity);

            // Toast.Shown is not cleared by Restart and keeps toasts from earlier tests, so only
            // toasts shown after this count are searched.
            int shown = Android.Widget.Toast.Shown.Count;
            SamJoinsTheTournamentChannel();
            Assert.Contains("sam@example.com joined", Android.Widget.Toast.Shown.Skip(shown));
        }

        [Fact]
        public void MessagesGoBothWaysThroughTheChannel()
        {
            var chat = OpenTournamentChat();
            var sam = SamJoinsTheTournamentChannel();

            // The chat page's content is a Grid holding exactly one Entry; SendCompleted acts as
            // pressing send on the keyboard.
            var entry = ((Grid)chat.Content).Children.OfType<Entry>().Single();
            entry.Text = "Hello team";
            entry.SendCompleted();
            // The body begins with the typed text followed by "|", the app's separator for the
            // extra fields it adds.
            Assert.Contains(sam.Added, added => added.Author == "jane@example.com" && added.Body.StartsWith("Hello team|"));

            // The body has the form text|image|sender name. "See you at practice|profile2.png|Sam"
            // must show as the text "See you at practice" from "Sam".
            sam.Send("See you at practice|profile2.png|Sam");
            // The collection is captured once and WaitFor enumerates it again on each check, so
            // new messages have to be added to this same collection.
            var messages = (IEnumerable<ChatMessage>)chat.FindByName<ListView>("MessagesListView").ItemsSource;
            Assert.True(AndroidHost.WaitFor(() => messages.Any(m => m.IsIncoming && m.Text == "See you at practice" && m.FromUser == "Sam")));

            // A message from a client that adds no profile or sender is shown as it is.
            sam.Send("On my way");
            // A body with no "|" is shown whole as its text.
            Assert.True(AndroidHost.WaitFor(() => messages.Any(m => m.IsIncoming && m.Text == "On my way")));
        }

        [Fact]
        public void TappingAMemberOpensTheChatWithThem()
        {
            var store = BackendServer.GetStore(app.Backend);
            Ui.Press(OpenGroup(OpenChatGroups(), "Kids Program Parents"), "Members");
            var members = Ui.WaitForPage<UsersInChatGroup>();
            var list = (ListView)members.Content;
            var users = list.ItemsSource.Cast<ChatUser>().ToList();

            Ui.TapRow(list, users.Single(u => u.Email == "sam@example.com"));
            var withSam = Ui.WaitForPage<MainChatPage>();
            Assert.Equal("Chat with sam@example.com", withSam.Title);
            // The direct chat's unique name joins two profile ids, as in direct-4711-4712, and its
            // members are the two users.
            Assert.Equal(new[] { "jane@example.com", "sam@example.com" }, store.ChatGroups.Single(g => g.UniqueName == "school1142-app501-direct-4711-4712").Members);

            // The pop is not awaited; WaitForPage confirms that the very same members page is back
            // on top.
            Ui.Navigation.PopAsync(false);
            Assert.Same(members, Ui.WaitForPage<UsersInChatGroup>());
            Ui.TapRow(list, users.Single(u => u.Email == "jane@example.com"));
            var withSelf = Ui.WaitForPage<MainChatPage>();
            Assert.Equal("Chat with jane@example.com", withSelf.Title);
            // Chatting with oneself repeats the id (direct-4711-4711) and lists the user only
            // once.
            Assert.Equal(new[] { "jane@example.com" }, store.ChatGroups.Single(g => g.UniqueName == "school1142-app501-direct-4711-4711").Members);

            // A member the server no longer knows gets no chat; the list stays usable.
            Ui.Navigation.PopAsync(false);
            Assert.Same(members, Ui.WaitForPage<UsersInChatGroup>());
            // Renaming sam on the server makes a lookup by the old email fail; the finally block
            // restores the name, because later tests use the same store.
            var sam = store.FindUser("sam@example.com");
            sam.UserName = "sam.left@example.com";
            try
            {
                Ui.TapRow(list, users.Single(u => u.Email == "sam@example.com"));
                // The loading title shows that a connection was attempted. The members page still
                // being last on the stack shows that no chat page was pushed.
                Assert.True(AndroidHost.WaitFor(() => !Ui.Dialogs.IsLoading));
                Assert.Contains("Connecting to sam@example.com", Ui.Dialogs.LoadingTitles);
                Assert.Same(members, Ui.Navigation.NavigationStack.Last());
            }
            finally
            {
                sam.UserName = "sam@example.com";
            }
        }

        [Fact]
        public void TurningAGroupsAlertsOffReachesTheServer()
        {
            var store = BackendServer.GetStore(app.Backend);
            var group = store.ChatGroups.Single(g => g.GroupName == "Kids Program Parents");
            // The opt-in is set first, so the toolbar action has something to turn off, whatever
            // earlier tests left behind.
            store.SetOptIn(group.ChatGroupId, 4711, true, group.Sid);
            var chat = OpenGroup(OpenChatGroups(), "Kids Program Parents");

            ((IMenuItemController)chat.ToolbarItems[0]).Activate();

            // The first toolbar item is the alerts toggle; the server must record jane's opt-in as
            // off.
            Assert.True(AndroidHost.WaitFor(() => store.ChatOptIns.Any(o => o.ChatGroupId == group.ChatGroupId && o.UserProfileId == 4711 && !o.OptedIn)));
            Assert.True(AndroidHost.WaitFor(() => !(Ui.Navigation.NavigationStack.Last() is MainChatPage)));
        }
    }
}
