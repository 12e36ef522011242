/*
 * Fetches a channel access token from a configured service, filling its URL template with the
 * stored user id, "mobile", the channel id and the caller's token, and keeps the reply's identity
 * in Identity.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Almetec.Utilities;
using Newtonsoft.Json;
using Plugin.DeviceInfo;
using static System.String;

namespace Almetec.Helpers
{
    public static class TwilioHelper
    {
        public static string Identity { get; private set; }
        public static async Task<string> GetTokenAsync(string channelId, string token)
        {
            var deviceId = CrossDeviceInfo.Current.Id;

            var userId = SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"];

            var url = string.Format(ClientConfiguration.TwilioServiceUrl, userId, "mobile", channelId, token);

            var httpClient = new HttpClient();

            var response = await httpClient.GetStringAsync(url);

            // Every occurrence of "Twilio.Jwt.AccessToken.Token" is stripped from the body before
            // it is parsed as JSON.
            var results = JsonConvert.DeserializeObject<TwilioResponse>(response.Replace("Twilio.Jwt.AccessToken.Token", ""));

            Identity = results?.Identity?.Trim('"') ?? Empty;

            // Quotes are trimmed, and a null reply or field gives an empty string, never null.
            return results?.Token?.Trim('"') ?? Empty;
        }
    }

    public class TwilioResponse
    {
        [JsonProperty("identity")]
        public string Identity { get; set; } = string.Empty;
        [JsonProperty("token")]
        public string Token { get; set; } = string.Empty;
    }
}
