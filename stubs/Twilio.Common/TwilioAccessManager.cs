// Stand-in for the access manager of Twilio.Common.Xamarin (not served): called members only, as
// 002_AlmetecDroid/src/Helpers/TwilioMessenger.cs uses them (CreateAccessManager(token, this) and the
// three listener callbacks it implements). There is no Java access manager behind it: the stand-in
// keeps the token and the listener it was given and never calls the listener back.
using Android.Runtime;

namespace Twilio.Common
{
    public interface ITwilioAccessManager : IJavaObject
    {
    }

    public interface ITwilioAccessManagerListener : IJavaObject
    {
        void OnError(ITwilioAccessManager p0, string p1);

        void OnTokenExpired(ITwilioAccessManager p0);

        void OnTokenUpdated(ITwilioAccessManager p0);
    }

    public static class TwilioAccessManagerFactory
    {
        public static ITwilioAccessManager CreateAccessManager(string token, ITwilioAccessManagerListener listener)
        {
            return new TwilioAccessManager(token, listener);
        }
    }

    sealed class TwilioAccessManager : Java.Lang.Object, ITwilioAccessManager
    {
        public TwilioAccessManager(string token, ITwilioAccessManagerListener listener)
        {
            Token = token;
            Listener = listener;
        }

        public string Token { get; }

        public ITwilioAccessManagerListener Listener { get; }
    }
}
