// The ChatClient.Create callback that TwilioMessenger.SetupAsync passes (new
// ChatDemo.Droid.ChatClientCallbackListener(this)); missing from the first commit. Written from that
// caller: once the client is created, OnSuccess hands it to TwilioMessenger.SetChatClient, which
// then looks the group's channel up.
using Almetec.Droid.Helpers;
using Com.Twilio.Chat;

namespace ChatDemo.Droid
{
    public class ChatClientCallbackListener : CallbackListener<ChatClient>
    {
        readonly TwilioMessenger messenger;

        public ChatClientCallbackListener(TwilioMessenger messenger)
        {
            this.messenger = messenger;
        }

        public override void OnSuccess(ChatClient result)
        {
            messenger.SetChatClient(result);
        }
    }
}
