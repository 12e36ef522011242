/*
 * Tests of the practice log, the leaderboard and badges. Each test logs in, opens the kids program
 * and reaches a page through a tab or menu tile. Tests that add data to the backend's program
 * document remove it in finally. One test compares the backend journal count before and after a
 * save to prove that nothing was written.
 */
using System.Linq;
using System.Xml.Linq;
using Almetec.Backend;
using Almetec.Host;
using Almetec.ViewModels;
using Almetec.Views;
using Xamarin.Forms;
using Xunit;

namespace Almetec.Tests
{
    [Collection("app")]
    public class PracticeTests
    {
        private readonly AppFixture app;

        public PracticeTests(AppFixture app)
        {
            this.app = app;
        }



        /// <summary>
        /// Same path as the other classes' helpers, but it takes the login, so a caller could open
        /// the program as another user.
        /// </summary>
        private BeltsListPage OpenKidsProgram(string user, string pin)
        {
            app.LaunchNew();
            Ui.LogIn(user, pin);
            return Ui.OpenProgram(Ui.WaitForPrograms(), "Kids Program");
        }

        /// <summary>
        /// From the log page, the edit page with the given minutes for the first two activities.
        /// </summary>
        private static ActivityLogEditPage LogMinutes(ActivityLogPage log, int first, int second)
        {
            ((IMenuItemController)log.ToolbarItems.Single(t => t.Text == "Edit")).Activate();
            // Both steppers are set directly on the edit page, which must be on top once the Edit
            // toolbar item has been activated.
            var edit = Ui.WaitForPage<ActivityLogEditPage>();
            edit.FindByName<Stepper>("activity1Stepper").Value = first;
            edit.FindByName<Stepper>("activity2Stepper").Value = second;
            return edit;
        }

        [Fact]
        public void LoggedMinutesShowInTheLogAndRankTheProfileFirst()
        {
            var belts = OpenKidsProgram("jane@example.com", "1234");
            // The second bottom tab opens the activity log.
            Ui.Tap(belts.FindByName<StackLayout>("tabItem2Layout"));
            var log = Ui.WaitForPage<ActivityLogPage>();

            var edit = LogMinutes(log, 30, 15);
            Ui.Press(edit, "Save Log");

            Assert.True(AndroidHost.WaitFor(() => Ui.Navigation.NavigationStack.Last() == log));
            var shown = (ActivityLogPageViewModel)log.BindingContext;
            Assert.True(AndroidHost.WaitFor(() => shown.Activity1DaysMinutes == "30"));
            // One logged entry is expected to count fully in every period: 30 minutes for the
            // first activity and 15 for the second, both for the day and for the month. Any
            // earlier minutes in the shared store would break these totals.
            Assert.Equal(new[] { "30", "30", "15", "15" }, new[] { shown.Activity1WeekMinutes, shown.Activity1MonthMinutes, shown.Activity2DaysMinutes, shown.Activity2MonthMinutes });

            Ui.Navigation.PopAsync().Wait();
            // The fourth tab opens the leaderboard, which loads after the page appears, so the
            // test waits until it has entries.
            Ui.Tap(belts.FindByName<StackLayout>("tabItem4Layout"));
            var board = Ui.WaitForPage<LeaderboardPage>();
            var ranks = (LeaderboardPageViewModel)board.BindingContext;
            Assert.True(AndroidHost.WaitFor(() => ranks.LeaderBoards.Count > 0));
            // The first-ranked name must start with the current profile's login, compared without
            // regard to case.
            Assert.StartsWith("janie", ranks.LeaderBoards.First().Name, System.StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void SchoolWithMoreThanEightActivitiesShowsTheLog()
        {
            // The activities sit as "activities" elements under school/app in program 501's stored
            // document.
            var app501 = BackendServer.GetStore(app.Backend).FindProgram(501).Document.Root.Element("school").Element("app");
            // Adds seven activities, named Drill 1 to Drill 7, each with a target of 60. They go
            // after the last existing one, so the test only checks that the log page still opens
            // with the longer list.
            var extra = Enumerable.Range(1, 7).Select(n => new XElement("activities",
                new XAttribute("name", "Drill " + n), new XAttribute("desc", ""), new XAttribute("target", "60"))).ToList();
            app501.Elements("activities").Last().AddAfterSelf(extra);
            try
            {
                var belts = OpenKidsProgram("jane@example.com", "1234");
                Ui.Tap(belts.FindByName<StackLayout>("tabItem2Layout"));
                Ui.WaitForPage<ActivityLogPage>();
            }
            finally
            {
                // Removes exactly the added elements, leaving the seeded activities untouched.
                extra.ForEach(e => e.Remove());
            }
        }

        [Fact]
        public void LogWithNothingInItStoresNothing()
        {
            var belts = OpenKidsProgram("jane@example.com", "1234");
            Ui.Tap(belts.FindByName<StackLayout>("tabItem2Layout"));
            var log = Ui.WaitForPage<ActivityLogPage>();
            var store = BackendServer.GetStore(app.Backend);
            // Journal length before the save; a save with both steppers at 0 must not change it.
            int entries = store.Journal.Count;

            Ui.Press(LogMinutes(log, 0, 0), "Save Log");

            // Waits until the app is back on the log page, so the save has finished before the
            // journal is counted again.
            Assert.True(AndroidHost.WaitFor(() => Ui.Navigation.NavigationStack.Last() == log));
            Assert.Equal(entries, store.Journal.Count);
        }

        [Fact]
        public void BadgesListTheUsersBadges()
        {
            var belts = OpenKidsProgram("jane@example.com", "1234");
            Ui.TapMenuTile(belts, "badges");

            var badges = Ui.WaitForPage<BadgesPage>();
            var names = AndroidHost.VisibleTexts(badges);
            // Both sides are sorted so that display order does not matter, and the page's own
            // "Badges" title is left out of the visible texts.
            Assert.Equal(new[] { "Gold Star", "Perfect Attendance", "Kicking Champion" }.OrderBy(n => n), names.Where(n => n != "Badges").OrderBy(n => n));
        }

        [Fact]
        public void UserWithoutBadgesIsToldSo()
        {
            // Sam has no badges and one program, which opens at once on its feed; with his details
            // on the server no details form comes first.
            BackendServer.GetStore(app.Backend).UpdateUser("sam@example.com", "Sam", "Smith", "5550111");
            app.LaunchNew();
            Ui.LogIn("sam@example.com", "5678");
            var feed = Ui.WaitForPage<SocialMedia>();
            // Any modal pages are closed first, so the tile tap reaches the feed page.
            Ui.CloseModals();
            Ui.TapMenuTile(feed, "badges");

            Ui.WaitForPage<BadgesPage>();
            // The notice is a dialog shown on top of BadgesPage, not a separate page.
            Assert.True(AndroidHost.WaitFor(() => Ui.Dialogs.Shown.Contains("You don't have any Badges!")));
        }
    }
}
