/*
 * Fetches the signed-in user's notifications and check-in history for the selected app. It reads
 * the user id and app id from PersistantData and the profile id from GlobalSettingsDataSource.
 * Each method makes one request and deserializes the JSON body only when the status is successful.
 */
using System;
using System.Collections.Generic;

using Almetec.Models;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Almetec.DataAccess;
using Almetec.Utilities;

namespace Almetec
{
    //NotificationsDataSource : Class to handle all notifications
    public class NotificationsDataSource : SingletonBase<NotificationsDataSource>
    {
        private static readonly string BaseUrl = App.CurrentConfiguration.BadgesEndpoint;

        /// <summary>
        /// GET Notifications
        /// </summary>
        /// <returns>notifications Root</returns>
        public async Task<NotificationsRoot> GetNotificationsAsync()
        {
            NotificationsRoot Notifications = null;
            // The user_id property is appended without encoding, so NotificationsEndpoint must end
            // with its parameter name. UserAccount must already be populated.
            var url = App.CurrentConfiguration.NotificationsEndpoint + SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"] + "&appId=" + SingletonBase<PersistantData>.Current.SelectedAppId;
            var mResponse =  await CommonUtility.GetApiContentAsync(url);
            if (mResponse?.IsSuccessStatusCode == true)
            {
                var responseData = await mResponse.Content.ReadAsStringAsync();
                Notifications = JsonConvert.DeserializeObject<NotificationsRoot>(responseData);
            }

            // Returns null when the request fails, unlike GetCheckInsAsync, which returns an empty
            // list.
            return Notifications;
        }

        /// <summary>
        /// GET Checkin history
        /// </summary>
        /// <returns>checkin list</returns>
        public async Task<List<CheckinMessage>> GetCheckInsAsync()
        {
            List<CheckinMessage> Notifications = new List<CheckinMessage>();
            // CheckinHistoryEndpoint is a format string: {0} receives the selected app id and {1}
            // the user profile id.
            var url = string.Format(App.CurrentConfiguration.CheckinHistoryEndpoint, SingletonBase<PersistantData>.Current.SelectedAppId, SingletonBase<GlobalSettingsDataSource>.Current.UserProfileId);
            var mResponse = await CommonUtility.GetApiContentAsync(url);
            if (mResponse?.IsSuccessStatusCode == true)
            {
                var responseData = await mResponse.Content.ReadAsStringAsync();
                Notifications = JsonConvert.DeserializeObject<List<CheckinMessage>>(responseData);
            }

            return Notifications;
        }
    }
}
