/*
 * Nine navigation targets, from badges and social links to settings and logout.
 */
using Xamarin.Forms;

namespace Almetec.Utilities
{
    public enum ThumbNavType 
    {
        BADGES,
        WEBSITE,
        STORE,
        FACEBOOK,
        TWITTER,
        INSTAGRAM,
        SETTINGS,
        CONTACT,
        LOGOUT
    }
}
