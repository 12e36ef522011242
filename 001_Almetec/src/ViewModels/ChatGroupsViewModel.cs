/*
 * Loads the chat groups available for the school into an observable collection for display. For
 * each group it also reports the user's push-message opt-in flag back through ChatDataSource.
 */
using Almetec.BusinessLogic;
using Almetec.DataAccess;
using Almetec.Models;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Almetec.ViewModels
{
    public class ChatGroupsViewModel : ViewModelBase
    {
        public ChatGroup ChatGroup;
        private ObservableCollection<ChatGroup> _chatGroups;

        public string AppBackgroundImage
        {
            get
            {
                if (string.IsNullOrEmpty(SchoolBussinessLogic.Current.SchoolBackgroundImage))
                {
                    return ViewModelBase.GetDefaultBackground;
                }
                else
                {
                    return SchoolBussinessLogic.Current.SchoolBackgroundImage;
                }
            }
        }

        public ObservableCollection<ChatGroup> ChatGroups
        {
            get { return _chatGroups; }
            set
            {
                SetProperty(ref _chatGroups, value);
            }
        }

        /// <summary>
        /// ChatGroups is replaced with an empty collection before loading, so a null or empty
        /// response leaves the page with no groups rather than with the old list.
        /// </summary>
        public async Task LoadChatGroups()
        {
            //Get a list of chat groups available for a given school
            var profileResponse = await ChatDataSource.Current.GetChatGroupsAsync();
            var userId = GlobalSettingsDataSource.Current.UserProfileId;
            ChatGroups = new ObservableCollection<ChatGroup>();
            if(profileResponse != null && profileResponse.Count > 0)
            {
                foreach (var item in profileResponse)
                {
                    ChatGroups.Add(item);
                    // Each group's notification status is sent with the group id, the user profile
                    // id, its opted-in flag and Sid; the calls are awaited one after another, so N
                    // groups mean N calls in turn.
                    var status = await ChatDataSource.Current.UpdateNotificationStatus(item.ChatGroupId, userId, item.PushMsgOptedIn, item.Sid);
                } 
            }
        }
    }
}
