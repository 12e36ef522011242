/*
 * Tests of OneSignal push handling: a notification the user opens is routed by its data, either an
 * asset id with an app id or a page name. A notification received while the app is running first
 * asks through a confirmation. The notifications are delivered straight through the OneSignal stub
 * after the user has signed in.
 */
using System.Collections.Generic;
using System.Linq;
using Acr.UserDialogs;
using Almetec.Host;
using Almetec.Views;
using Com.OneSignal;
using Com.OneSignal.Abstractions;
using FormsVideoLibrary;
using Xamarin.Forms;
using Xunit;

namespace Almetec.Tests
{
    [Collection("app")]
    public class PushTests
    {
        private readonly AppFixture app;

        public PushTests(AppFixture app)
        {
            this.app = app;
        }

        private static OSNotification Notification(string body, Dictionary<string, object> data)
        {
            // Every test notification has the same title; only the body and the additional data
            // vary.
            return new OSNotification { payload = new OSNotificationPayload { title = "School news", body = body, additionalData = data } };
        }

        private void SignedIn()
        {
            app.LaunchNew();
            Ui.LogIn("jane@example.com", "1234");
            // Waiting for the programs list makes sure the login has finished before a
            // notification arrives.
            Ui.WaitForPrograms();
        }

        [Fact]
        public void OpenedNotificationWithAnAssetOpensThatVideo()
        {
            SignedIn();

            // A program the server does not know has no such video: the loader goes and the login page shows.
            OneSignal.Current.DeliverOpened(new OSNotificationOpenedResult
            {
                notification = Notification("New video", new Dictionary<string, object> { { "asset", "1021" }, { "appid", "999" } })
            });
            Ui.WaitForPage<LoginPage>();
            // The loader must be gone even when the asset cannot be found.
            Assert.False(Ui.Dialogs.IsLoading);

            // The same asset under the known app id 501 must open in the player.
            OneSignal.Current.DeliverOpened(new OSNotificationOpenedResult
            {
                notification = Notification("New video", new Dictionary<string, object> { { "asset", "1021" }, { "appid", "501" } })
            });

            var player = Ui.WaitForPage<VideoPlayerPage>().FindByName<VideoPlayer>("vedioPlayer");
            Assert.True(AndroidHost.WaitFor(() => player.Source is UriVideoSource));
            Assert.EndsWith("/1021.mp4", ((UriVideoSource)player.Source).Uri);
        }

        [Fact]
        public void OpenedNotificationNamingThePageOpensNotifications()
        {
            SignedIn();

            OneSignal.Current.DeliverOpened(new OSNotificationOpenedResult
            {
                notification = Notification("Read this", new Dictionary<string, object> { { "pagename", "notifications" } })
            });

            Ui.WaitForPage<NotificationsPage>();
        }

        [Fact]
        public void ReceivedNotificationAsksAndOpenRoutesIt()
        {
            SignedIn();
            // Accepts only a confirmation whose OK button reads "Open", which is the route the
            // test expects.
            Ui.Dialogs.ConfirmAnswer = config => config.OkText == "Open";

            OneSignal.Current.DeliverReceived(Notification("Leaderboard updated", new Dictionary<string, object> { { "pagename", "leaderboard" } }));

            // The question offers "Open" and "Ignore"; accepting it must lead on to the
            // leaderboard named in the data.
            Assert.True(AndroidHost.WaitFor(() => Ui.Dialogs.Configs.OfType<ConfirmConfig>().Any(c => c.OkText == "Open" && c.CancelText == "Ignore")));
            Ui.WaitForPage<LeaderboardPage>();
        }
    }
}
