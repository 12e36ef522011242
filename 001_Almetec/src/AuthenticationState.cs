/*
 * Defines a token payload whose access token, type and expiry are all strings, and a holder whose
 * single static OAuth2Authenticator is shared process-wide.
 */
using Xamarin.Auth;
using Xamarin.Forms;
using Xamarin.Essentials;
using Almetec.Utilities;
using Acr.UserDialogs;
using System.Net.Http;

namespace Almetec
{
    public class AuthToken
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public string expires_in { get; set; }
    }

    public class AuthenticationState {
        public static OAuth2Authenticator Authenticator;
        public AuthenticationState ()
        {
        }
    }
}
