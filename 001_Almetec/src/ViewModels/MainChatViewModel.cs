using System.Collections.ObjectModel;
using Almetec.Helpers;
using Almetec.Models;
using Xamarin.Forms;

namespace Almetec.ViewModels
{
    /// <summary>
    /// Backs the native chat page. Its message list is the app-wide App.Messages collection
    /// itself, so the page can index App.Messages with this list's count. Outgoing messages are
    /// added and sent by the page (MainChatPage.Handle_Completed); incoming ones arrive through
    /// the messenger's MessageAddedOld action, which this view model sets.
    /// </summary>
    public class MainChatViewModel : ViewModelBase
    {
        /// <summary>The channel whose messages App.Messages currently holds.</summary>
        private static string currentChannel;

        private ITwilioMessenger twilioMessenger;

        public MainChatViewModel()
        {
            Messages = App.Messages;
        }

        private ObservableCollection<ChatMessage> _messages;
        public ObservableCollection<ChatMessage> Messages
        {
            get { return _messages; }
            set { SetProperty(ref _messages, value); }
        }

        private string _outGoingText;
        public string OutGoingText
        {
            get { return _outGoingText; }
            set { SetProperty(ref _outGoingText, value); }
        }

        /// <summary>
        /// Prepares the list for one channel: when a different channel is opened than the one the
        /// shared list holds, the list is cleared, and the messenger is told to add incoming
        /// messages to it.
        /// </summary>
        public void InitializeMock(string channelUniqueName)
        {
            if (currentChannel != channelUniqueName)
            {
                currentChannel = channelUniqueName;
                Messages?.Clear();
            }

            twilioMessenger = DependencyService.Get<ITwilioMessenger>();
            if (twilioMessenger != null)
            {
                twilioMessenger.MessageAddedOld = OnMessageAdded;
            }
        }

        /// <summary>
        /// Called by the messenger, possibly from a chat SDK thread, so the add runs on the main
        /// thread where the list view observes the collection.
        /// </summary>
        private void OnMessageAdded(ChatMessage message)
        {
            if (message == null)
                return;
            Device.BeginInvokeOnMainThread(() => Messages?.Add(message));
        }
    }
}
