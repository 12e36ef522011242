/*
 * Android chat messenger that joins a chat group's channel through the Twilio Chat SDK and
 * exchanges text over it. InitializeAsync sets a default support address, and SetupAsync fetches a
 * token, creates an access manager and starts ChatClient.Create. SetChatClient, given the client,
 * looks up the channel by the group's unique name. GetChannelCallBack joins that channel, or
 * creates one when the lookup gives null, and then completes twilioChannelTask, which SetupAsync
 * awaits. Outgoing messages pack text, profile id and sender with '|', and OnMessageAdded splits
 * them back.
 */
using Android.App;
using Android.Content.Res;
using Almetec.Helpers;
using Almetec.Models;
using Com.Twilio.Chat;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Twilio.Common;
using Twilio.IPMessaging;
using Xamarin.Forms;
using Message = Com.Twilio.Chat.Message;


namespace Almetec.Droid.Helpers
{
    public class TwilioMessenger : Java.Lang.Object, ITwilioMessenger, Com.Twilio.Chat.IChannelListener, ITwilioAccessManagerListener
    {
        #region Methods

        /// <summary>
        /// twilioCreateClientTask is completed with true right after SetupAsync returns, so the
        /// result is true once setup ends; SetupAsync's bool only acts as the ConfigureAwait flag.
        /// </summary>
        public async Task<bool> InitializeAsync(ChatGroup group, string authToken)
        {
            twilioCreateClientTask = new TaskCompletionSource<bool>();
            if (string.IsNullOrEmpty(group.SupportEmail))
            {
                // A null or empty support address is replaced, changing the caller's group object
                // in place.
                group.SupportEmail = "support@helpdesk.example";
            }
            var task = await SetupAsync(group, authToken);

            twilioCreateClientTask.SetResult(true);
            return await twilioCreateClientTask.Task.ConfigureAwait(task);

        }
        #endregion
        #region Members
        ChatGroup chatGroup;
        ChatClient chatClient;
        /// <summary>
        /// Replaced on each InitializeAsync and SetupAsync call; a TaskCompletionSource can be
        /// completed only once, so a second GetChannelCallBack for the same setup would throw.
        /// </summary>
        TaskCompletionSource<bool> twilioCreateClientTask = new TaskCompletionSource<bool>();
        TaskCompletionSource<bool> twilioChannelTask = new TaskCompletionSource<bool>();
        #endregion
        #region Counstructors
        public TwilioMessenger()
        {
        }
        #endregion
        #region Properties
        public ITwilioIPMessagingClient Client { get; private set; }
        /// <summary>
        /// Static, so all messenger instances share these channels and the last one set wins;
        /// SendMessage uses GeneralChannel1.
        /// </summary>
        public static IChannel GeneralChannel { get; private set; }
        public static Channel GeneralChannel1 { get; private set; }
        public Action<ChatMessage> MessageAddedOld { get; set; }


        #endregion
        #region Methods
        private async Task<bool> SetupAsync(ChatGroup group, string authToken)
        {
            // A new task for each setup; it completes only in GetChannelCallBack, so SetupAsync
            // returns only after the channel lookup calls back.
            twilioChannelTask = new TaskCompletionSource<bool>();

            chatGroup = group;
            var message = await TwilioHelper.GetTokenAsync(group.UniqueName, authToken);
            // This instance becomes the access manager's listener for OnError, OnTokenExpired and
            // OnTokenUpdated.
            TwilioAccessManagerFactory.CreateAccessManager(message, this);


            chatClient = null;
            ChatClient.SetLogLevel(ChatClient.LogLevel.Info);

            // No client is returned here; chatClient stays null until SetChatClient receives one.
            ChatClient.Create(global::Android.App.Application.Context, message, new ChatClient.ClientProperties.Builder()
                 .CreateProperties(), new ChatDemo.Droid.ChatClientCallbackListener(this));
            return await twilioChannelTask.Task.ConfigureAwait(true);
        }

        public void SetChatClient(ChatClient chatClient)
        {
            this.chatClient = chatClient;
            // Needs chatGroup from SetupAsync; the lookup result comes back through
            // GetChannelsListener to GetChannelCallBack.
            this.chatClient.Channels.GetChannel(chatGroup.UniqueName, new GetChannelsListener(this));

        }

        public void GetChannelCallBack(Channel channel)
        {
            GeneralChannel1 = channel;
            // Null means no channel with that unique name exists yet, so one is created;
            // twilioChannelTask is still completed below without waiting for the create or join.
            if (GeneralChannel1 != null)
            {
                // Registering this instance delivers OnMessageAdded and member events for this
                // channel.
                GeneralChannel1.AddListener(this);
                JoinGeneralChannel();
            }
            else
            {
                CreateAndJoinGeneralChannel(chatGroup.UniqueName);
            }
            twilioChannelTask.SetResult(true);
        }

        public void MessageSentCallBack(Message message)
        {
        }

        public void SendMessage(string text,string profileId,string fromUser)
        {
            // Null, empty or whitespace-only text is not sent.
            if (string.IsNullOrWhiteSpace(text))
                return;
            // Example: text "Hi", profileId "42" and fromUser "Ann" give the body "Hi|42|Ann".
            // Sending needs GeneralChannel1, set by GetChannelCallBack or
            // CreatedChannelFromCallBack.
            var messageText = text +"|"+profileId+"|"+fromUser;
            var messageOptions = Message.InvokeOptions().WithBody(messageText);
            GeneralChannel1.Messages.SendMessage(messageOptions, new SendMessageListener(this));

        }

        private void JoinGeneralChannel()
        {
            GeneralChannel1.Join(new JoinChannelListener(this));
        }

        private void CreateAndJoinGeneralChannel(string group)
        {
            Dictionary<string, Java.Lang.Object> attributes = new Dictionary<string, Java.Lang.Object>();
            attributes["friendlyName"] = group;
            attributes["ChannelType"] = ChannelChannelType.ChannelTypePublic;
            // The channel is created public, named after the group, and the result goes to
            // CreateChannelCallBackListener.
            chatClient.Channels.CreateChannel(group, Channel.ChannelType.Public, new CreateChannelCallBackListener(this));
        }

        public void CreatedChannelFromCallBack(Channel channel)
        {
            GeneralChannel1 = channel;
            // Giving the channel the group's unique name lets later SetChatClient lookups by that
            // name find it instead of creating another.
            channel.SetUniqueName(chatGroup.UniqueName, new SetUniqueNameCallBackListener(this));
            JoinGeneralChannel();
        }

        public void SetUniqueNameCallBack()
        {
            Console.WriteLine("set unique name successfully!");
        }

        #endregion
        #region Events Region

        public void OnMessageChange(IMessage p0)
        {
        }

        public void OnMessageDelete(IMessage p0)
        {
        }

        public void OnTypingEnded(IMember p0)
        {
        }

        public void OnTypingStarted(IMember p0)
        {
        }

        public void OnError(ITwilioAccessManager p0, string p1)
        {
        }

        public void OnTokenExpired(ITwilioAccessManager p0)
        {
        }

        public void OnTokenUpdated(ITwilioAccessManager p0)
        {
        }

        public void OnMemberAdded(Com.Twilio.Chat.Member member)
        {
            // Shows a long toast reading "<identity> joined" when a member joins the channel.
            global::Android.Widget.Toast.MakeText(Xamarin.Forms.Forms.Context, member.Identity + " joined", global::Android.Widget.ToastLength.Long).Show();
        }

        public void OnMemberDeleted(Com.Twilio.Chat.Member member)
        {
        }

        public void OnMemberUpdated(Com.Twilio.Chat.Member member, Com.Twilio.Chat.Member.UpdateReason reason)
        {
        }

        public void OnMessageAdded(Com.Twilio.Chat.Message message)
        {
            // Messages authored by the local identity are skipped, so the sender's own messages do
            // not come back as incoming.
            if (message.Author == TwilioHelper.Identity)
                return;
            if (message.MessageBody.StartsWith("attach:", StringComparison.InvariantCulture))
            {
                MessageAddedOld.Invoke(new ChatMessage { IsIncoming = true, MessageDateTime = DateTime.Parse(message.DateCreated), Text = "I am here", AttachementUrl = message.MessageBody.Replace("attach:", string.Empty) });
                return;
            }
            // Missing parts become null through ElementAtOrDefault: "Hi|42|Ann" gives Text "Hi",
            // ProfileId "42" and FromUser "Ann", while "Hi" alone leaves ProfileId and FromUser
            // null.
            MessageAddedOld.Invoke(new ChatMessage { IsIncoming = true, MessageDateTime = DateTime.Parse(message.DateCreated), Text = message.MessageBody.Split('|')[0], ProfileId = message.MessageBody.Split('|').ElementAtOrDefault(1), FromUser= message?.MessageBody?.Split('|').ElementAtOrDefault(2) });
        }

        public void OnMessageDeleted(Com.Twilio.Chat.Message message)
        {
        }

        public void OnMessageUpdated(Com.Twilio.Chat.Message message, Com.Twilio.Chat.Message.UpdateReason reason)
        {
        }

        public void OnSynchronizationChanged(Com.Twilio.Chat.Channel channel)
        {
        }

        public void OnTypingEnded(Com.Twilio.Chat.Channel channel, Com.Twilio.Chat.Member member)
        {
        }

        public void OnTypingStarted(Com.Twilio.Chat.Channel channel, Com.Twilio.Chat.Member member)
        {
        }
        #endregion
    }

    #region TMessenger

    /// <summary>
    /// Forwards the lookup result to GetChannelCallBack; the listeners below also hold the
    /// messenger and act only on OnSuccess.
    /// </summary>
    public class GetChannelsListener : CallbackListener<Channel>
    {
        TwilioMessenger messenger;

        public GetChannelsListener(TwilioMessenger messenger)
        {
            this.messenger = messenger;
        }

        public Action<Channel> OnCreatedHandler { get; set; }

        public override void OnSuccess(Channel result)
        {
            messenger.GetChannelCallBack(result);
        }
    }

    public class SendMessageListener : CallbackListener<Message>
    {
        TwilioMessenger messenger;

        public SendMessageListener(TwilioMessenger messenger)
        {
            this.messenger = messenger;
        }

        public Action<Channel> OnCreatedHandler { get; set; }

        public override void OnSuccess(Message result)
        {
            messenger.MessageSentCallBack(result);
        }
    }

    public class JoinChannelListener : Com.Twilio.Chat.StatusListener
    {
        TwilioMessenger messenger;

        public JoinChannelListener(TwilioMessenger messenger)
        {
            this.messenger = messenger;
        }

        public override void OnSuccess()
        {

        }
    }

    public class CreateChannelCallBackListener : CallbackListener<Channel>
    {
        TwilioMessenger messenger;
        public CreateChannelCallBackListener(TwilioMessenger messenger)
        {
            this.messenger = messenger;
        }
        public override void OnSuccess(Channel result)
        {

        }
    }

    public class SetUniqueNameCallBackListener : Com.Twilio.Chat.StatusListener
    {
        TwilioMessenger messenger;

        public SetUniqueNameCallBackListener(TwilioMessenger messenger)
        {
            this.messenger = messenger;
        }

        public override void OnSuccess()
        {
            // Runs after the unique name set in CreatedChannelFromCallBack succeeds, and only logs
            // it.
            messenger.SetUniqueNameCallBack();
        }
    }
    #endregion
}
