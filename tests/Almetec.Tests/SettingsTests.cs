/*
 * Tests the kids program's settings page, which OpenSettings reaches by relaunching, logging in,
 * opening the program and tapping the settings tile. The chat test first opts the user out of
 * every group chat in the backend store. It then checks that the switch follows that state and
 * that opt-outs and opt-ins flow back to the server. The broadcast test makes the user an admin
 * with a stream URL by editing the program's stored XML, answers the action sheet through
 * Forms.ActionSheetAnswer, and restores both in finally.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Almetec.Backend;
using Almetec.Host;
using Almetec.Pages.Settings;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace Almetec.Tests
{
    [Collection("app")]
    public class SettingsTests
    {
        private readonly AppFixture app;

        public SettingsTests(AppFixture app)
        {
            this.app = app;
        }

        private SettingsPage OpenSettings()
        {
            app.LaunchNew();
            Ui.LogIn("jane@example.com", "1234");
            Ui.TapMenuTile(Ui.OpenProgram(Ui.WaitForPrograms(), "Kids Program"), "settings");
            return Ui.WaitForPage<SettingsPage>();
        }

        [Fact]
        public void ChatSwitchFollowsTheGroupsAndTurningItOnReachesTheServer()
        {
            var store = BackendServer.GetStore(app.Backend);
            var groups = store.ChatGroups.Where(g => g.Members.Contains("jane@example.com") && !g.IsDirect).ToList();
            // Each group is opted out for profile 4711 with an empty sid, so any later opt-out
            // carrying the group's own sid must have come from the app.
            foreach (var group in groups)
                store.SetOptIn(group.ChatGroupId, 4711, false, "");

            // The switch starts on and turns off once the groups, all opted out, have loaded;
            // that sends each group's opt-out, with its sid, before the switch is turned on again.
            var chat = OpenSettings().FindByName<Switch>("chatToggle");
            Assert.True(AndroidHost.WaitFor(() => !chat.IsToggled));
            Assert.True(AndroidHost.WaitFor(() => groups.All(g => store.ChatOptIns.Any(o => o.ChatGroupId == g.ChatGroupId && o.UserProfileId == 4711 && o.Sid == g.Sid))));

            chat.IsToggled = true;

            // Turning the switch on should record opt-ins for this profile; the test expects
            // exactly two.
            Assert.True(AndroidHost.WaitFor(() => store.ChatOptIns.Count(o => o.UserProfileId == 4711 && o.OptedIn) == 2));
        }

        [Fact]
        public void AdminBroadcastTellsTheChosenAudienceAndOpensTheStream()
        {
            var store = BackendServer.GetStore(app.Backend);
            var app501 = store.FindProgram(501).Document.Root.Element("school").Element("app");
            var saved = new XElement(app501);
            // Before the edit the live button is hidden, which shows that its later visibility
            // comes from the isAdmin attribute.
            Assert.False(OpenSettings().FindByName<Button>("YoutubeLive").IsVisible);
            app501.SetAttributeValue("isAdmin", "true");
            app501.SetAttributeValue("YoutubeLiveUrl", "https://live.example/kids");
            try
            {
                var settings = OpenSettings();
                var live = settings.FindByName<Button>("YoutubeLive");
                Assert.True(live.IsVisible);
                // The action sheet's choice is answered in advance, and finally resets it to
                // cancel for other tests.
                Forms.ActionSheetAnswer = sheet => "All Program Members";
                int opened = Launcher.Opened.Count;

                live.SendClicked();

                Assert.True(AndroidHost.WaitFor(() => Launcher.Opened.Count > opened));
                Assert.Equal("https://live.example/kids", Launcher.Opened.Last().ToString());
                var broadcast = store.Broadcasts.Last();
                // The choice "All Program Members" is expected to be stored as the "program"
                // audience.
                Assert.Equal(("https://live.example/kids", "program"), (broadcast.LiveCastUrl, broadcast.Notification));
            }
            finally
            {
                Forms.ActionSheetAnswer = sheet => sheet.Cancel;
                app501.ReplaceWith(saved);
            }
        }
    }
}
