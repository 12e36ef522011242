/*
 * Reads, adds, updates and removes student profiles under the signed-in account by building GET or
 * POST query URLs from endpoint strings and from values held in PersistantData. Endpoint fields
 * are copied from App.CurrentConfiguration when the singleton is created, so a later configuration
 * switch does not reach them. Every caller-supplied string passes through EncodeQueryValue before
 * concatenation. After a successful image update, the profile is fetched again so callers receive
 * fresh profile JSON.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

using Almetec.Utilities;

namespace Almetec
{
    public class ProfileDataSource : SingletonBase<ProfileDataSource>
    {
        string profileUri = App.CurrentConfiguration.ProfileEndpoint;
        string profileAdddeleteEditUri = App.CurrentConfiguration.ProfileAddUpdateEndpoint;
        string profileRemoveUrl = App.CurrentConfiguration.RemoveProfileEndPoint;
        string profileUpdateImageUrl = ClientConfiguration.UpdateProfileImage;



        /// <summary>
        /// Returns the response body on a success status and null otherwise. The user name comes
        /// from the account's "user_id" property, and the one-slot template drops the app id
        /// argument.
        /// </summary>
        public async Task<string> GetUserProfile()
        {
            string jsonResponseString = null;
            var userId= SingletonBase<PersistantData>.Current.UserProfileId;
            var response = await CommonUtility.GetApiContentAsync(string.Format(profileUri, EncodeQueryValue(SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"]), 
                SingletonBase<PersistantData>.Current.SelectedAppId));

            if (response.IsSuccessStatusCode)
            {
                jsonResponseString = await response.Content.ReadAsStringAsync();

            }

            return jsonResponseString;
        }

        /// <summary>
        /// Unlike GetUserProfile, a failure yields an empty string rather than null. The profile id
        /// follows "profileid=" directly, and IsAdult is sent as "A" or "K".
        /// </summary>
        public async Task<string> AddorUpdateProfileAsync(string studentName, string studentId, string pin, string beltRank, bool IsAdult, int AvatarId)
        {
            var jsonResponseString = string.Empty;
            var userId= SingletonBase<PersistantData>.Current.UserProfileId;
            var response = await CommonUtility.GetApiContentAsync(this.profileAdddeleteEditUri + SingletonBase<PersistantData>.Current.UserProfileId +
                          "&parentUsername=" + EncodeQueryValue(SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"]) + "&studentname=" + EncodeQueryValue(studentName) +
                          "&studentid=" + EncodeQueryValue(studentId) + "&pin=" + EncodeQueryValue(pin) + "&beltrank=" + EncodeQueryValue(beltRank) + "&adultorkid=" + (IsAdult ? "A" : "K") + "&awatar=" + AvatarId);

            if (response.IsSuccessStatusCode)
            {
                jsonResponseString = await response.Content.ReadAsStringAsync();

            }

            return jsonResponseString;
        }

        public async Task<string> UpdateUserProfileImage(int StudentId, string FullName, string LoginId, string BeltName, bool isAdult, int CurrentIcon, string ProfileUrl = "")
        {
            var jsonResponseString = string.Empty;
            var userId= SingletonBase<PersistantData>.Current.UserProfileId;
            // Sends no body, so every field travels in the query string. On success the result is
            // the re-fetched profile, which is null if that second call fails; a failed POST gives
            // an empty string.
            var response = await CommonUtility.PostAsyncContent( this.profileUpdateImageUrl+ "?StudentId=" + StudentId +
                          "&FullName=" + EncodeQueryValue(FullName) + "&LoginId=" + EncodeQueryValue(LoginId) + "&BeltName=" + EncodeQueryValue(BeltName) + "&isAdult=" + (isAdult ? "A" : "K") + "&CurrentIcon=" + CurrentIcon + "&ProfileUrl=" + EncodeQueryValue(ProfileUrl), null);

            if (response.IsSuccessStatusCode)
            {
                jsonResponseString = await GetUserProfile();

            }

            return jsonResponseString;
        }

        public async Task<bool> DeleteProfileAsync(string studentId, string pin)
        {
            var userId= SingletonBase<PersistantData>.Current.UserProfileId;
            var response = await CommonUtility.GetApiContentAsync(this.profileRemoveUrl + SingletonBase<PersistantData>.Current.UserProfileId +
                                "&studentid=" + EncodeQueryValue(studentId) + "&pin=" + EncodeQueryValue(pin));

            // Only the status code decides the result; the body is never read.
            if (response.IsSuccessStatusCode)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Null or empty input yields an empty string, so the parameter is sent with no value.
        /// Anything else is percent-encoded: for example, "Jo Ann&amp;Co" becomes "Jo%20Ann%26Co",
        /// which keeps '&amp;' from splitting the query.
        /// </summary>
        private static string EncodeQueryValue(string value)
        {
            return string.IsNullOrEmpty(value) ? string.Empty : Uri.EscapeDataString(value);
        }
    }
}
