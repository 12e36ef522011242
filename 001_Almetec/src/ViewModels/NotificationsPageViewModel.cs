using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Almetec.Models;

namespace Almetec.ViewModels
{
    /// <summary>
    /// Backs the notifications page: the school messages sent to the signed-in user for the
    /// selected program.
    /// </summary>
    public class NotificationsPageViewModel : ViewModelBase
    {
        public NotificationsPageViewModel()
        {
            Messages = new ObservableCollection<Message>();
        }

        private ObservableCollection<Message> _messages;
        public ObservableCollection<Message> Messages
        {
            get { return _messages; }
            set { SetProperty(ref _messages, value); }
        }

        /// <summary>
        /// Fetches the messages and replaces the list; a failed request (null root) or a root
        /// without messages shows an empty list.
        /// </summary>
        public async Task GetNotificationsAsync()
        {
            var notifications = await NotificationsDataSource.Current.GetNotificationsAsync();
            var collection = new ObservableCollection<Message>();
            if (notifications?.Messages != null)
            {
                foreach (var item in notifications.Messages)
                {
                    collection.Add(item);
                }
            }
            Messages = collection;
        }
    }
}
