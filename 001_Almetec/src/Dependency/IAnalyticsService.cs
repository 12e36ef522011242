/*
 * Analytics contract covering setup, event and page-view tracking, user id, and notification
 * registration.
 */
using Xamarin.Forms;

namespace Almetec.Dependency
{
    public interface IAnalyticsService
    {
        void AnalyticsInit();
        void TrackEvent(string eventName, string eventAction, string eventLabel);
        void TrackPageView(string screenName);
        void SetUser(string userId);
        void RegisterForNotification();
    }
}
