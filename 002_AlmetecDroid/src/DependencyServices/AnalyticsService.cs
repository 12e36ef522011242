/*
 * Android analytics service that sends events and the user id to Firebase Analytics. AnalyticsInit
 * must run before any other call, because it sets the Firebase instance that LogEvent and SetUser
 * use. TrackEvent and TrackPageView each build a one-entry dictionary for LogEvent, which turns it
 * into an Android Bundle.
 */
using System.Collections.Generic;
using Almetec.Dependency;
using Firebase.Analytics;

namespace Almetec.Droid.DependencyServices
{
    public class AnalyticsService : IAnalyticsService
    {
        readonly object _concurrencyLock = new object();

        public AnalyticsService() { }

        FirebaseAnalytics fireBaseAnalytics;

        public void AnalyticsInit()
        {
            this.fireBaseAnalytics = FirebaseAnalytics.GetInstance(Xamarin.Forms.Forms.Context);
        }

        public void TrackEvent(string eventName, string eventAction, string eventLabel)
        {
            // After LogEvent converts the dictionary, eventAction becomes item_id and eventLabel
            // becomes item_name.
            LogEvent(eventName, new Dictionary<string, string>() { { eventAction, eventLabel } });
        }

        /// <summary>
        /// Logs the event.
        /// </summary>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="parameters">Parameters.</param>
        public void LogEvent(string eventId, IDictionary<string, string> parameters)
        {
            if (parameters == null)
            {
                // A null dictionary logs the event with no parameter bundle.
                fireBaseAnalytics.LogEvent(eventId, null);
            }
            else
            {
                var param = new Android.OS.Bundle();
                foreach (KeyValuePair<string, string> pair in parameters)
                {
                    // Every pair writes the same two keys, so only the last pair's key and value
                    // stay in the bundle; the callers in this class pass exactly one pair.
                    param.PutString("item_id", pair.Key);
                    param.PutString("item_name", pair.Value);
                }

                fireBaseAnalytics.LogEvent(eventId, param);
            }
        }

        /// <summary>
        /// Tracks the Screeens.
        /// </summary>
        /// <param name="screenName">Screen Name.</param>
        public void TrackPageView(string screenName)
        {
            // Example: TrackPageView("Home") logs event PageView with item_id "PageLoad" and
            // item_name "Home".
            LogEvent("PageView", new Dictionary<string, string>() { { "PageLoad", screenName } });
        }

        /// <summary>
        /// Sets the user.
        /// </summary>
        /// <param name="userId">User identifier.</param>
        public void SetUser(string userId)
        {
            fireBaseAnalytics.SetUserId(userId);
        }

    
        public void RegisterForNotification()
        {

        }       

    }
}
