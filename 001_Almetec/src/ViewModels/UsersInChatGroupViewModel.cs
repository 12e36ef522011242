/*
 * Shows the members of one chat group over the school background, falling back to the default
 * background when the school has none.
 */
using Almetec.BusinessLogic;
using Almetec.Models;
using Almetec.Utilities;
using System.Collections.Generic;

namespace Almetec.ViewModels
{
    public class UsersInChatGroupViewModel : ViewModelBase
    {
        public string AppBackgroundImage
        {
            get
            {

                if (string.IsNullOrEmpty(SingletonBase<SchoolBussinessLogic>.Current.SchoolBackgroundImage))
                {
                    return GetDefaultBackground;
                }
                return SingletonBase<SchoolBussinessLogic>.Current.SchoolBackgroundImage;
            }
        }
        List<ChatUser> _chatusers;
        public List<ChatUser> ChatUsers
        {
            get { return _chatusers; }
            set { SetProperty(ref _chatusers, value); }
        }

        /// <summary>
        /// Takes the group's UsersInTheGroup list as is, so ChatUsers refers to the same list
        /// object. The group must not be null.
        /// </summary>
        public UsersInChatGroupViewModel(ChatGroup chatGroup)
        {
            ChatUsers = chatGroup.UsersInTheGroup;
        }
    }
}
