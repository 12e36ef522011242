/*
 * Wraps the app's sign-in and account HTTP calls. Each method builds a URL by appending query
 * parameters to an endpoint prefix from App.CurrentConfiguration, then sends it through
 * CommonUtility.GetApiContentAsync. It turns the reply into a string or a school list. Failures
 * mostly come back as fixed message strings rather than exceptions. The multi-school login may
 * make a second request to the schools endpoint when the one school returned is not the selected
 * app.
 */
namespace Almetec
{
    using Almetec.DataAccess;
    using global::Almetec.Models;
    using global::Almetec.Utilities;
    using global::Almetec.ViewModels;
    using global::Almetec.Views;
    using Newtonsoft.Json;
    using System;
    using System.Net;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    // LoginDataSource : Class to authenticate and signin into the app
    public class LoginDataSource : Utilities.SingletonBase<LoginDataSource>
	{
		/// <summary>
		/// These field initializers run once, when the singleton instance is created, so a later
		/// change to App.CurrentConfiguration does not reach these prefixes. Each prefix must
		/// already end with the separator before "username=", because the methods append parameters
		/// directly.
		/// </summary>
		private string loginUri = App.CurrentConfiguration.LoginEndpoint;
		private string loginSchoolUri = App.CurrentConfiguration.LoginWithSchoolEndpoint;
		private string updateUserlUri = App.CurrentConfiguration.UpdateUserEndpoint;

        /// <summary>
        /// Login for single school app
        /// </summary>
        /// <param name="username">username</param>
        /// <param name="pin">password</param>
        /// <param name="appId">app id (school)</param>
        /// <returns></returns>
        public async Task<string> LoginAsync(string username, string pin, int appId)
		{
			string result = string.Empty;
			// Username and pin are URL-encoded so characters such as "&" or "=" cannot split the
			// query; appId is an int and needs no encoding.
			var serviceUri = string.Format("{0}username={1}&password={2}&appid={3}", loginUri, WebUtility.UrlEncode(username), WebUtility.UrlEncode(pin), appId);
			var resultData = await Utilities.CommonUtility.GetApiContentAsync(serviceUri);

			// The null-conditional with "== true" treats a null response and a non-success status
			// the same way, so both lead to "Something went wrong".
			if (resultData?.IsSuccessStatusCode == true)
			{
				var strdata = await resultData.Content.ReadAsStringAsync();
                // An empty body on a successful response is reported as "Invalid subscription.";
                // any non-empty body is handed back as is.
                if (strdata.Length > 0)
                    result = strdata.ToString();
                else
                    result = "Invalid subscription.";
            }
            else
            {
                result = "Something went wrong";
            }
            return result;
		}

        /// <summary>
        /// Login for Mutli school app
        /// </summary>
        /// <param name="username">username</param>
        /// <param name="pin">password</param>
        /// <returns>school data and message</returns>
        public async Task<Tuple<SchoolsRoot, string>> LoginSecureAsync(string username, string pin)
        {
            SchoolsRoot data = null;
            string result = string.Empty;
            // The same endpoint as ValidateUserAsync, but identified by
            // ClientConfiguration.SchoolId instead of an app id and app code.
            var serviceUri = string.Format("{0}username={1}&password={2}&schoolId={3}", loginSchoolUri, WebUtility.UrlEncode(username), WebUtility.UrlEncode(pin), ClientConfiguration.SchoolId);
            var resultData = await CommonUtility.GetApiContentAsync(serviceUri);
            if (resultData?.IsSuccessStatusCode == true)
            {
                var responseContent = await resultData.Content.ReadAsStringAsync();
                // Only a body containing "AllSchool" is parsed as school data. Any other non-null
                // body is returned unchanged as the message in Item2, with Item1 left null.
                if (responseContent != null && responseContent.Contains("AllSchool"))
                {
                    // The flag records that parsing into the list-shaped SchoolsRoot threw. The
                    // code then retries the body as the single-school shape SchoolsRootSingle.
                    int flag = 0; ;
                    try
                    {
                        data = JsonConvert.DeserializeObject<SchoolsRoot>(responseContent);
                    }
                    catch (JsonException)
                    {
                        flag = 1;
                    }
                    

                    if (flag == 1 && responseContent.Length > 0 && data == null)
                    {
                        // It's only one school they logged in so data will be 1
                        SchoolsRootSingle singleData = null;
                        // A fresh SchoolsRoot with an empty list is built, so callers receive the
                        // same list shape whether the server sent one school or many.
                        data = new SchoolsRoot();
                        data.AllSchools = new AllSchools();
                        data.AllSchools.school = new System.Collections.Generic.List<AllSchoolsSchool>();
                        singleData = JsonConvert.DeserializeObject<SchoolsRootSingle>(responseContent);                        
                        // If the lone school is the one currently selected in PersistantData, it
                        // becomes the only list entry and the method returns at once with an empty
                        // message.
                        if (singleData.AllSchools.school.AppId == SingletonBase<PersistantData>.Current.SelectedAppId)
                        {
                            data.AllSchools.school.Add(singleData.AllSchools.school);
                            return new Tuple<SchoolsRoot, string>(data, result);
                        }
                        else
                        {
                            // Otherwise the selected app id is looked up through the schools
                            // endpoint with an empty search criterion. The school found there
                            // replaces the one from the login reply.
                            var serviceUri1 = $"{App.CurrentConfiguration.SchoolsEndpoint}?SearchCriteria=&schoolId={SingletonBase<PersistantData>.Current.SelectedAppId}";
                            resultData = await CommonUtility.GetApiContentAsync(serviceUri1);
                            // A failed school request leaves the list empty.
                            if (resultData?.IsSuccessStatusCode == true)
                            {
                                responseContent = await resultData.Content.ReadAsStringAsync();
                                singleData = JsonConvert.DeserializeObject<SchoolsRootSingle>(responseContent);
                                if (singleData?.AllSchools?.school != null)
                                    data.AllSchools.school.Add(singleData.AllSchools.school);
                            }
                        }
                    }
                }
                else if (responseContent == null)
                {
                    result = "Something Went wrong. Please try again later";
                }
                else
                {
                    result = responseContent;
                }
            }

            // If the first request fails, the result is (null, ""), so callers cannot tell it
            // apart by message alone. If the list parse succeeds, data is returned with an empty
            // message.
            return new Tuple<SchoolsRoot, string>(data, result);
        }

        /// <summary>
        /// Validate single school user login
        /// </summary>
        /// <param name="username">username</param>
        /// <param name="pin">password</param>
        /// <param name="AppId">app id</param>
        /// <param name="AppCode">android apk code</param>
        /// <returns>message or result</returns>
        public async Task<string> ValidateUserAsync(string username, string pin, int AppId, string AppCode)
        {
            string result = string.Empty;
            // The appCode string is encoded along with the credentials; AppId is an int and goes
            // in unencoded.
            var serviceUri = string.Format("{0}username={1}&password={2}&appId={3}&appCode={4}", loginSchoolUri, WebUtility.UrlEncode(username), WebUtility.UrlEncode(pin), AppId, WebUtility.UrlEncode(AppCode));
            var resultData = await Utilities.CommonUtility.GetApiContentAsync(serviceUri);
            // The fallback message is set before the response is checked. Every path that does not
            // return the body yields this text.
            result = "Something Went wrong. Please try again later";
            if (resultData?.IsSuccessStatusCode == true)
            {
                var strdata = await resultData.Content.ReadAsStringAsync();
                // Any non-null body is returned as is, including an empty one, so callers must
                // read the server's text themselves.
                if (strdata != null)
                {

                    return strdata;
                }

                result = "Something Went wrong. Please try again later";
            }

            return result;
        }

        /// <summary>
        /// update user
        /// </summary>
        /// <param name="username">username</param>
        /// <param name="first">first name</param>
        /// <param name="last">last name</param>
        /// <param name="phone">phone number</param>
        /// <returns>result or message</returns>
        public async Task<string> UpdateUserAsync(string username, string first, string last, string phone)
        {
            string result = string.Empty;
            // All four user fields are URL-encoded, so empty or punctuated names and phone numbers
            // keep the query intact.
            var serviceUri = $"{updateUserlUri}username={WebUtility.UrlEncode(username)}&first={WebUtility.UrlEncode(first)}&last={WebUtility.UrlEncode(last)}&phone={WebUtility.UrlEncode(phone)}";
            var resultData = await Utilities.CommonUtility.GetApiContentAsync(serviceUri);
            result = "Something Went wrong. Please try again later";
            if (resultData?.IsSuccessStatusCode == true)
            {
                var strdata = await resultData.Content.ReadAsStringAsync();
                if (strdata != null)
                {
                    return strdata;
                }
                result = "Something Went wrong. Please try again later";
            }

            return result;
        }
    }
}
