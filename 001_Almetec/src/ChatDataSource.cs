namespace Almetec
{
    using Almetec.DataAccess;
    using Almetec.Models;
    using Almetec.Utilities;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    // ChatDataSource : Class to load the chat groups of the signed-in user
    public class ChatDataSource : SingletonBase<ChatDataSource>
    {
        /// <summary>
        /// The groups of the selected program that the signed-in user belongs to; null when the
        /// request fails.
        /// </summary>
        public async Task<List<ChatGroup>> GetChatGroupsAsync()
        {
            var url = string.Format(App.CurrentConfiguration.ChatGroupsUrl, PersistantData.Current.SelectedSchoolId, PersistantData.Current.SelectedAppId, PersistantData.Current.UserAccount.Properties["user_id"]);
            var response = await CommonUtility.GetApiContentAsync(url);
            if (response?.IsSuccessStatusCode != true)
                return null;
            return JsonConvert.DeserializeObject<List<ChatGroup>>(await response.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// The one-to-one group of the signed-in user and the given user.
        /// </summary>
        public async Task<ChatGroup> GetChatGroupAsync(string otherUserEmail)
        {
            var url = string.Format(App.CurrentConfiguration.ChatGroupUrl, PersistantData.Current.SelectedSchoolId, PersistantData.Current.SelectedAppId, PersistantData.Current.UserAccount.Properties["user_id"])
                + "&otherUserId=" + otherUserEmail;
            var response = await CommonUtility.GetApiContentAsync(url);
            if (response?.IsSuccessStatusCode != true)
                return null;
            return JsonConvert.DeserializeObject<ChatGroup>(await response.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// Opts the profile in or out of push messages for the group.
        /// </summary>
        public async Task<bool> UpdateNotificationStatus(int chatGroupId, int userProfileId, bool optedIn, string sid)
        {
            var url = $"{ClientConfiguration.Base_Url}{ClientConfiguration.Api_Version}/UpdateChatNotification?chatGroupId={chatGroupId}&userProfileId={userProfileId}&optedIn={optedIn}&sid={sid}";
            var response = await CommonUtility.GetApiContentAsync(url);
            return response?.IsSuccessStatusCode == true;
        }
    }
}
