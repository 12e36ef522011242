/*
 * Every property maps to one key in the named preferences store. Getters read the key and parse or
 * deserialize it on each access, and setters serialize the value and write it back. Nothing is
 * cached, so each read sees the latest write. A missing key gives null for the JSON values and 0
 * for the ids.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Almetec.Models;
using Newtonsoft.Json;
using Xamarin.Auth;
using Xamarin.Essentials;

namespace Almetec.Utilities
{
    /// <summary>
    /// Settings and the signed-in account, kept in a preferences store of their own so they survive
    /// a restart of the app. A missing setting reads as an empty string.
    /// </summary>
    public class PersistantData : SingletonBase<PersistantData>
    {
        /// <summary>
        /// A named store keeps these keys apart from the platform's default preferences.
        /// </summary>
        private const string Store = "settings";

        public Task SaveSettings(string key, string value)
        {
            // Null is stored as an empty string, which reads back the same as a missing setting.
            Preferences.Set(key, value ?? "", Store);
            // Preferences.Set has already written synchronously; the Task only lets callers await
            // the call.
            return Task.CompletedTask;
        }

        public void DeleteSettings(string key)
        {
            Preferences.Remove(key, Store);
        }

        public string GetSettings(string key)
        {
            return Preferences.Get(key, "", Store);
        }

        /// <summary>
        /// Null when nobody is signed in; every assignment stores the account again, so changed
        /// Properties are kept.
        /// </summary>
        public Account UserAccount
        {
            get
            {
                // Each read deserializes a new Account, so edits to a returned instance are lost
                // unless it is assigned back.
                var json = GetSettings("UserAccount");
                return json == "" ? null : JsonConvert.DeserializeObject<Account>(json);
            }
            set
            {
                if (value == null)
                    DeleteSettings("UserAccount");
                else
                    SaveSettings("UserAccount", JsonConvert.SerializeObject(value));
            }
        }

        public int SelectedAppId
        {
            // Gives 0 when the key is missing or its value is not a whole number.
            get { return int.TryParse(GetSettings("SelectedAppId"), out int id) ? id : 0; }
            set { SaveSettings("SelectedAppId", value.ToString()); }
        }

        public int SelectedSchoolId
        {
            get { return int.TryParse(GetSettings("SelectedSchoolId"), out int id) ? id : 0; }
            set { SaveSettings("SelectedSchoolId", value.ToString()); }
        }

        public string SelectedSchoolName => GetSettings("SelectedSchoolName");

        public int UserProfileId => int.TryParse(GetSettings("UserProfieId"), out int id) ? id : 0;

        public string UserProfile => GetSettings("UserProfile");

        public string SelectedSchoolApps => GetSettings("SelectedSchoolApps");

        public string SelectedApp => GetSettings("SelectedApp");

        public string SelectedAppName => GetSettings("SelectedAppName");

        public string PasswordPIN => GetSettings("PasswordPIN");

        public List<AlmetecSchoolBadge> Badges
        {
            get
            {
                var json = GetSettings("Badges");
                return json == "" ? null : JsonConvert.DeserializeObject<List<AlmetecSchoolBadge>>(json);
            }
            // Assigning null stores the JSON text "null", which the getter deserializes back to
            // null.
            set { SaveSettings("Badges", JsonConvert.SerializeObject(value)); }
        }
    }
}
