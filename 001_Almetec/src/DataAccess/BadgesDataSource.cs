/*
 * Downloads the current user's badges as XML and deserializes them into an AlmetecBadge, returning
 * null when the request's status code is not a success.
 */
using Almetec.Models;
using System;
using System.Net;
using System.Threading.Tasks;

using Almetec.Utilities;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Almetec.DataAccess
{
    public class BadgesDataSource : SingletonBase<BadgesDataSource>
    {
        private static readonly string BaseUrl = App.CurrentConfiguration.BadgesEndpoint;

        public async Task<AlmetecBadge> GetBadgesAsync()
        {
            AlmetecBadge almetecBadge = null;

            // The whole query tail replaces {0} in the configured format string; only the PIN is
            // URL-encoded, while user_id and the app id are inserted as they are.
            var apiContent = await CommonUtility.GetApiContentAsync(
                           string.Format(BaseUrl, new object[] {
                                PersistantData.Current.UserAccount.Properties["user_id"]
                                + "&passcode=" + WebUtility.UrlEncode(PersistantData.Current.PasswordPIN)

                                + "&appId=" + PersistantData.Current.SelectedAppId
                                + "&devicetype=phone"}
                           ));

            if (apiContent.IsSuccessStatusCode)
            {
                System.IO.Stream dataStream = await apiContent.Content.ReadAsStreamAsync();
                var serializer = new XmlSerializer(typeof(AlmetecBadge));

                // With DTD processing prohibited, a reply containing a DOCTYPE makes the reader
                // throw instead of being parsed.
                var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit };
                using (var reader = XmlReader.Create(dataStream, readerSettings))
                {
                    almetecBadge = ((AlmetecBadge)serializer.Deserialize(reader));
                }

            }

            return almetecBadge;

        }
    }
}
