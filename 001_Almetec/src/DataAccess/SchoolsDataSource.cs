/*
 * Loads school lists and a selected school's app definition from the configured API endpoints. It
 * keeps the parsed activities, belts, links and tab on the shared singleton. GetSchoolsAsync and
 * GetSchool build the same request, one async and one blocking, and fill missing login and
 * registration flags with defaults. GetApp takes the app XML from the persisted settings cache,
 * and fetches and re-caches it when it is missing or when newContent is set. It then deserializes
 * the XML and replaces the singleton's lists. Network and parse failures are swallowed: the school
 * methods return null and GetApp returns an empty AlmetecRoot.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Auth;
using System.Net.Http;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Almetec.Utilities;
using System.Text;

namespace Almetec.DataAccess
{
	public class SchoolsDataSource : SingletonBase<SchoolsDataSource>
	{
        /// <summary>
        /// The endpoints are read from App.CurrentConfiguration once, when the singleton instance
        /// is built.
        /// </summary>
        private string appUri = App.CurrentConfiguration.AppEndpoint;
        private Uri schoolsUri = new Uri(App.CurrentConfiguration.AppsEndpoint);
        private string appBackgroundUri = App.CurrentConfiguration.GetAppBackgroundEndpoint;

        /// <summary>
        /// Retrieves the schools asynchronously.
        /// </summary>
        /// <returns>The schools async.</returns>
        public async Task<Models.SchoolsRoot> GetSchoolsAsync(string userName)
        {
            Models.SchoolsRoot result = null;
            var account = PersistantData.Current.UserAccount;
            // An empty userName is replaced by the stored account's user_id, so a stored account
            // must exist in that case; this lookup runs outside the try.
            if (String.IsNullOrEmpty(userName))
                userName = account.Properties["user_id"];

            var uriStringToSend = String.Empty;
            // A configured SchoolId queries the apps endpoint for that one school. Otherwise the
            // schools endpoint is asked with the user name, or with the guest name when there is
            // no account or its user_id is empty.
            if (ClientConfiguration.SchoolId != 0)
                uriStringToSend = schoolsUri + "?schoolId=" + ClientConfiguration.SchoolId + "&userid=" + userName;
            else
            {
                if (account != null && account.Properties["user_id"] != "")
                    uriStringToSend = App.CurrentConfiguration.SchoolsEndpoint + "?userid=" + userName;
                else
                    uriStringToSend = App.CurrentConfiguration.SchoolsEndpoint + "?userid=" + ClientConfiguration.GuestUserName;
                
            }
            try
            {
                HttpResponseMessage response = await CommonUtility.GetApiContentAsync(uriStringToSend);

                // A non-success status leaves result null, which skips the defaults below, and
                // null is returned.
                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = await response.Content.ReadAsStringAsync();
                    result = JsonConvert.DeserializeObject<Models.SchoolsRoot>(jsonResponse);
                }
                if (result?.AllSchools != null)
                {
                    // Missing flags default to "true", while Google login is set to "false" on
                    // every response.
                    if (result.AllSchools.AllowGuest == null)
                    {
                        result.AllSchools.AllowGuest = "true";
                    }
                    result.AllSchools.ShowGoogleLogin = "false";
                    if (result.AllSchools.ShowFbLogin == null)
                    {
                        result.AllSchools.ShowFbLogin = "true";
                    }
                    if (result.AllSchools.ShowRegister == null)
                    {
                        result.AllSchools.ShowRegister = "true";
                    }
                    if (result.AllSchools.RegistrationLink == null)
                    {
                        result.AllSchools.RegistrationLink = "https://subscriptions.example/Account/SubscribeNow";
                    }
                }
            }
            catch (Exception e)
            {
            }
            return result;
        }

        /// <summary>
        /// Retrieves the schools synchronously.
        /// </summary>
        /// <returns>The schools.</returns>
        public Models.SchoolsRoot GetSchool()
        {
            Models.SchoolsRoot schools = null;
            var userAccount = PersistantData.Current.UserAccount;

            var requestUri = String.Empty;
            // No user name is passed in here. With a SchoolId and no stored account, the userid
            // parameter is left empty.
            if (ClientConfiguration.SchoolId != 0)
                requestUri = schoolsUri + "?schoolId=" + ClientConfiguration.SchoolId + "&userid=" + userAccount?.Properties["user_id"];
            else if (userAccount != null && userAccount.Properties["user_id"] != "")
                requestUri = App.CurrentConfiguration.SchoolsEndpoint + "?userid=" + userAccount.Properties["user_id"];
            else
                requestUri = App.CurrentConfiguration.SchoolsEndpoint + "?userid=" + ClientConfiguration.GuestUserName;

            try
            {
                // Blocks the calling thread on the request and again on reading the body.
                HttpResponseMessage response = CommonUtility.GetApiContent(requestUri);
                if (response.IsSuccessStatusCode)
                    schools = JsonConvert.DeserializeObject<Models.SchoolsRoot>(response.Content.ReadAsStringAsync().Result);

                var allSchools = schools?.AllSchools;
                if (allSchools != null)
                {
                    if (allSchools.AllowGuest == null)
                        allSchools.AllowGuest = "true";
                    allSchools.ShowGoogleLogin = "false";
                    if (allSchools.ShowFbLogin == null)
                        allSchools.ShowFbLogin = "true";
                    if (allSchools.ShowRegister == null)
                        allSchools.ShowRegister = "true";
                    if (allSchools.RegistrationLink == null)
                        allSchools.RegistrationLink = "https://subscriptions.example/Account/SubscribeNow";
                }
            }
            catch (Exception)
            {
            }
            return schools;
        }

        /// <summary>
        /// Gets the app.
        /// </summary>
        /// <returns>The app.</returns>
        /// <param name="appId">school id</param>
        /// <param name="newContent">Need new xml content or not</param>
        /// <returns>AlmetecRoot</returns>
		public async Task<Models.AlmetecRoot> GetApp(int appId, bool newContent = false)
		{
            Models.AlmetecRoot appValue = new Models.AlmetecRoot();
            // The selected id is stored before any fetch, even if loading fails later.
            PersistantData.Current.SelectedAppId = appId;
			// No stored UserAccount, or an empty user_id, falls back to the guest user name.
			var userName = PersistantData.Current.UserAccount?.Properties["user_id"];
            if (String.IsNullOrEmpty(userName))
            {
				userName = ClientConfiguration.GuestUserName;
            }

	        //check if xml content not found then fetch from online and update cache
			var xmlString = PersistantData.Current.GetSettings("AppXml" + appId);
			// Cached XML under "AppXml" plus the id is used as it is. Only a missing entry or
			// newContent sends a request, and clearCache goes out as "True" or "False".
			if (String.IsNullOrEmpty(xmlString) || newContent)
			{
				HttpResponseMessage response = await CommonUtility.GetApiContentAsync(appUri + appId + "&userId=" + userName + "&clearCache=" +  newContent);
				string resp = await response.Content.ReadAsStringAsync();
				// An error answer is not XML for the school; the cached text is kept instead.
				xmlString = response.IsSuccessStatusCode ? resp : xmlString;

				//if incoming xml content string is not null or empty then clear cache
				if (!String.IsNullOrEmpty(xmlString))
				{
					// Deletes the old entry synchronously on this thread before saving the new
					// text; the save below runs even when the text is empty.
					new Task(() => PersistantData.Current.DeleteSettings("AppXml" + appId)).RunSynchronously();
				}
				await PersistantData.Current.SaveSettings("AppXml" + appId, xmlString);
			}
			if (!String.IsNullOrEmpty(xmlString))
			{
				try
				{
					XmlSerializer serializer = new XmlSerializer(typeof(Models.AlmetecRoot));
					// DTD declarations are skipped instead of rejected, so documents that carry a
					// DOCTYPE still parse.
					var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore };
					appValue = (Models.AlmetecRoot)serializer.Deserialize(XmlReader.Create(new MemoryStream(Encoding.UTF8.GetBytes(xmlString)), readerSettings));
                    if (appValue != null)
                    {
                        // Links and Tab are read without null checks. A root with no school
                        // element therefore throws here and is caught below, which leaves
                        // Activities and BeltItems unchanged.
                        Links = appValue.school.links;
                        Tab = appValue.school.tab;
                    }
                    if (appValue != null && appValue.school != null && appValue.school.app != null && appValue.school.app.activities != null)
					{
						// Writes go to the shared Current instance. Each load replaces the whole
						// list, so activities from a previously selected school do not remain.
						SingletonBase<SchoolsDataSource>.Current.Activities.Clear();
						foreach (var item in appValue.school.app.activities)
                        	SingletonBase<SchoolsDataSource>.Current.Activities.Add(item);
					}
					if (appValue != null && appValue.school != null && appValue.school.app != null && appValue.school.app.curriculum != null && appValue.school.app.curriculum.belts != null)
					{
						SingletonBase<SchoolsDataSource>.Current.BeltItems.Clear();
						foreach (var item in appValue.school.app.curriculum.belts)
						{
							// Null belt entries are dropped.
							if (item != null)
								SingletonBase<SchoolsDataSource>.Current.BeltItems.Add(item);
						}
							
					}
				}    
				catch(Exception e)
				{
				}
                    
			}

            // appValue stays the empty AlmetecRoot created at the start when there is no XML or
            // parsing fails, so only a parsed school updates SelectedSchoolName.
            if (appValue != null && appValue.school != null)
				await PersistantData.Current.SaveSettings("SelectedSchoolName", appValue.school.name);
			return appValue;
        }

		/// <summary>
		/// GetApp fills these lists, and they are read through the singleton; they start empty and
		/// hold the last loaded school's data.
		/// </summary>
		public List<Models.Activities> Activities = new List<Models.Activities>();
		public List<Models.Beltitem> BeltItems = new List<Models.Beltitem>();

		/// <summary>
		/// These start as empty objects, and each successful GetApp replaces them with the parsed
		/// school's links and tab.
		/// </summary>
		public Models.SchoolLinks Links = new Models.SchoolLinks ();
		public Models.Tab Tab = new Models.Tab ();
	}
}
