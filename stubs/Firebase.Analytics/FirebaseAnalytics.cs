// Stand-in for Firebase Analytics (Xamarin.Firebase.Analytics): called members only, as
// 002_AlmetecDroid/src/DependencyServices/AnalyticsService.cs calls them. Sends nothing anywhere:
// it records each event and the user id for a host or test to read.
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Firebase.Analytics
{
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        static readonly FirebaseAnalytics instance = new FirebaseAnalytics();

        // Every event logged, oldest first.
        public static List<LoggedEvent> Events { get; } = new List<LoggedEvent>();

        public static string UserId { get; private set; }

        FirebaseAnalytics()
        {
        }

        public static FirebaseAnalytics GetInstance(Context context)
        {
            return instance;
        }

        public void LogEvent(string name, Bundle parameters)
        {
            lock (Events)
            {
                Events.Add(new LoggedEvent(name, parameters));
            }
        }

        public void SetUserId(string id)
        {
            UserId = id;
        }

        public sealed class LoggedEvent
        {
            public LoggedEvent(string name, Bundle parameters)
            {
                Name = name;
                Parameters = parameters;
            }

            public string Name { get; }

            public Bundle Parameters { get; }
        }
    }
}
