/*
 * Static helpers shared across pages. The HTTP methods never throw, because any exception becomes
 * a null response, and the token and blocking variants are built on top of them. The remaining
 * helpers build dialog configurations, push CheckIn, trim the page stack, or run pure calculations
 * on a URL, image bytes or two coordinates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Almetec.Views;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Xamarin.Forms;

namespace Almetec.Utilities
{
    /// <summary>
    /// Shared helpers: every backend call goes through one HttpClient; dialogs go through
    /// Acr.UserDialogs.
    /// </summary>
    public static class CommonUtility
    {
        /// <summary>
        /// Created once and reused for the app's lifetime, including for DeterminRatio's image
        /// download.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Returns null when the request fails, so callers test response?.IsSuccessStatusCode.
        /// </summary>
        public static async Task<HttpResponseMessage> GetApiContentAsync(string url)
        {
            try
            {
                // ConfigureAwait(false) resumes off the UI context; the blocking wrappers below
                // wait on Result over calls built this way.
                return await client.GetAsync(url).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Timeouts, lost connections and malformed URLs all end here; an HTTP error status
                // still returns a response.
                return null;
            }
        }

        public static HttpResponseMessage GetApiContent(string url)
        {
            return GetApiContentAsync(url).Result;
        }

        public static async Task<HttpResponseMessage> PostAsyncContent(string url, HttpContent content)
        {
            try
            {
                return await client.PostAsync(url, content).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Blocking form of GetTokenAsync, with the same empty-string result on refusal.
        /// </summary>
        public static string GetToken(string user, string password)
        {
            return GetTokenAsync(user, password).Result;
        }

        /// <summary>
        /// Password grant against ClientConfiguration.AuthTokenUrl; an empty string when refused.
        /// </summary>
        public static async Task<string> GetTokenAsync(string user, string password)
        {
            // Sent as application/x-www-form-urlencoded, the body format the password grant
            // expects.
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "grant_type", "password" },
                { "username", user },
                { "password", password }
            });
            var response = await PostAsyncContent(ClientConfiguration.AuthTokenUrl, form).ConfigureAwait(false);
            // A null response (an exception) and an error status both give an empty token.
            if (response?.IsSuccessStatusCode != true)
                return string.Empty;
            var token = JsonConvert.DeserializeObject<AuthToken>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            // The token is also empty when the body deserializes to null or carries no
            // access_token.
            return token?.access_token ?? string.Empty;
        }

        /// <summary>
        /// A token for the signed-in user, or for the guest when nobody is signed in.
        /// </summary>
        public static Task<string> GetAccessTokenForEvents()
        {
            var account = PersistantData.Current.UserAccount;
            // Uses the same signed-in test as App's constructor: the account must exist and carry
            // a non-empty user_id.
            if (account == null || !account.Properties.ContainsKey("user_id") || account.Properties["user_id"] == "")
                return GetTokenAsync(ClientConfiguration.GuestUserName, ClientConfiguration.GuestPassword);
            // Signs in with the stored user_pin as the password.
            return GetTokenAsync(account.Properties["user_id"], account.Properties["user_pin"]);
        }

        public static bool IsConnectedToInternet()
        {
            return CrossConnectivity.Current.IsConnected;
        }

        /// <summary>
        /// duration is in milliseconds, so the default 3000 shows the toast for three seconds.
        /// </summary>
        public static void ShowToast(string message, ToastPosition position = ToastPosition.Bottom, int duration = 3000)
        {
            UserDialogs.Instance.Toast(new ToastConfig(message) { Position = position, Duration = TimeSpan.FromMilliseconds(duration) });
        }

        public static void ShowAlert(string message)
        {
            UserDialogs.Instance.Alert(new AlertConfig { Message = message, OkText = "OK" });
        }

        public static void ShowAddProfilePrompt(string message)
        {
            UserDialogs.Instance.Alert(new AlertConfig { Title = "Add profile", Message = message, OkText = "OK" });
        }

        public static async Task LaunchCheckIn(INavigation navigation)
        {
            await navigation.PushAsync(new CheckIn(), App.IsAnimationEnabled);
        }

        /// <summary>
        /// Pops back to the newest page of the given type on the stack; nothing happens when the
        /// stack holds none.
        /// </summary>
        public static void PopUntilDestination(INavigation navigation, Type pageType)
        {
            // Worked case: for the stack [A, B, C, D] with B as the target type, destination is 1.
            // C is removed and then D is popped, leaving [A, B] after a single visible transition.
            var stack = navigation.NavigationStack.ToList();
            int destination = stack.FindLastIndex(page => page.GetType() == pageType);
            // Nothing is done when no page matches or the match is already on top.
            if (destination < 0 || destination == stack.Count - 1)
                return;
            // Removes the pages strictly between the destination and the top, so the pop lands
            // straight on the destination.
            for (int i = stack.Count - 2; i > destination; i--)
                navigation.RemovePage(stack[i]);
            navigation.PopAsync(App.IsAnimationEnabled);
        }

        /// <summary>
        /// Only forwards its type to PopUntilDestination; the name places no limit on which type is
        /// used.
        /// </summary>
        public static void PopToLandingPage(INavigation navigation, Type pageType)
        {
            PopUntilDestination(navigation, pageType);
        }

        public static void PopToBeltsListPage(INavigation navigation, Type pageType)
        {
            PopUntilDestination(navigation, pageType);
        }

        /// <summary>
        /// True for an absolute http(s) address.
        /// </summary>
        public static bool ValidateVideoUrl(string url)
        {
            // A relative path or an ftp address, for example, gives false.
            return Uri.TryCreate(url, UriKind.Absolute, out Uri uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Width over height of the thumbnail image (PNG or JPEG header); 1.5 when it cannot be
        /// read.
        /// </summary>
        public static double DeterminRatio(string thumbnailUrl)
        {
            try
            {
                var bytes = client.GetByteArrayAsync(thumbnailUrl).Result;
                // This is a PNG signature check. Width and height are the four-byte big-endian
                // values at offsets 16 and 20, so a 640 by 480 image gives about 1.333.
                if (bytes.Length > 24 && bytes[0] == 0x89 && bytes[1] == 'P')
                    return (double)ReadBigEndian(bytes, 16, 4) / ReadBigEndian(bytes, 20, 4);
                // JPEG: walk the segments up to a start-of-frame marker (C0..CF except C4, C8, CC).
                for (int i = 2; i + 9 < bytes.Length; i += 2 + ReadBigEndian(bytes, i + 2, 2))
                {
                    // bytes[i + 2] and bytes[i + 3] hold the segment length. In a frame segment
                    // the height sits at i + 5 and the width at i + 7.
                    byte marker = bytes[i + 1];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                        return (double)ReadBigEndian(bytes, i + 7, 2) / ReadBigEndian(bytes, i + 5, 2);
                }
            }
            catch (Exception)
            {
            }
            // Reached on any exception, or when no frame marker is found before the data runs out.
            return 1.5;
        }

        private static int ReadBigEndian(byte[] bytes, int offset, int length)
        {
            // Example: the bytes 0x01, 0xE0 read with length 2 give 480.
            int value = 0;
            for (int i = 0; i < length; i++)
                value = (value << 8) | bytes[offset + i];
            return value;
        }

        /// <summary>
        /// Great-circle distance; 'M' gives miles, 'K' kilometres, 'N' nautical miles.
        /// </summary>
        public static double DistanceBetween(double lat1, double lon1, double lat2, double lon2, char unit)
        {
            double radians(double degrees) => degrees * Math.PI / 180.0;
            double dLat = radians(lat2 - lat1);
            double dLon = radians(lon2 - lon1);
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                + Math.Cos(radians(lat1)) * Math.Cos(radians(lat2)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            // Haversine formula with an Earth radius of 3958.8 miles; one degree of latitude at
            // equal longitude comes to about 69.1 miles.
            double miles = 3958.8 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            if (unit == 'K')
                return miles * 1.609344;
            if (unit == 'N')
                return miles * 0.8684;
            // Any unit other than 'K' or 'N' falls through to miles.
            return miles;
        }
    }
}
