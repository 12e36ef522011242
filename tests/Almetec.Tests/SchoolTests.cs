/*
 * Covers the school screens of the kids and adult programs: check-in by position and time,
 * notifications with a video link, and the location list with its call and directions tiles.
 * OpenCheckInAt edits the backend's stored XML for program 501 so that a class runs nearly all
 * day. It then sets the device position, launches the app, reaches check-in and hands the page to
 * the caller's callback, putting a saved copy of the XML back in finally. The edit therefore lasts
 * only while the callback runs. Other tests also change shared store data and reset it in finally,
 * because every test in the collection sees the same store.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Almetec.Backend;
using Almetec.Host;
using Almetec.Pages.AppLocations;
using Almetec.ViewModels;
using Almetec.Views;
using Plugin.Messaging;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace Almetec.Tests
{
    [Collection("app")]
    public class SchoolTests
    {
        private readonly AppFixture app;

        public SchoolTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Jane (or a guest), standing at the given place, opens the kids program's check-in, while
        /// the school holds its kids class today from one minute past midnight to 23:58. The school's
        /// timings name the day in English.
        /// </summary>
        private CheckIn OpenCheckInAt(double latitude, double longitude, Action<CheckIn> use, bool asGuest = false)
        {
            // The app element is edited in place. The deep copy in saved is what ReplaceWith puts
            // back later, so these edits do not reach other tests.
            var app501 = BackendServer.GetStore(app.Backend).FindProgram(501).Document.Root.Element("school").Element("app");
            var saved = new XElement(app501);
            var location = app501.Element("locations").Element("location");
            // A window from 00:01 to 23:58, with zero early and late allowance, puts the current
            // time inside the class for nearly any run time.
            location.SetAttributeValue("startTime", "00:01");
            location.SetAttributeValue("endTime", "23:58");
            var timing = app501.Element("timings").Element("timing");
            // InvariantCulture yields the English day name, e.g. "Monday", whatever the current
            // culture is. The German-culture run below depends on this.
            timing.SetAttributeValue("day", DateTime.Now.ToString("dddd", CultureInfo.InvariantCulture));
            timing.SetAttributeValue("earlyCheckin", "0");
            timing.SetAttributeValue("lateCheckin", "0");
            try
            {
                // The position is set before launch so it is already in place when the check-in
                // page opens.
                Geolocation.DevicePosition = new Location(latitude, longitude);
                app.LaunchNew();
                if (asGuest)
                {
                    Ui.TapMenuTile(Ui.ContinueAsGuest(), "checkin");
                }
                else
                {
                    Ui.LogIn("jane@example.com", "1234");
                    Ui.TapMenuTile(Ui.OpenProgram(Ui.WaitForPrograms(), "Kids Program"), "checkin");
                }
                var page = Ui.WaitForPage<CheckIn>();
                use(page);
                return page;
            }
            finally
            {
                // ReplaceWith swaps the edited element for the saved copy and detaches app501.
                // Each call therefore looks the element up afresh, as the first line of this
                // method does.
                app501.ReplaceWith(saved);
            }
        }

        [Fact]
        public void InsideTheRadiusDuringClassChecksInOnceADayButNotAsGuest()
        {
            var store = BackendServer.GetStore(app.Backend);
            OpenCheckInAt(39.7820, -89.6505, page =>
            {
                var buttons = page.FindByName<ListView>("CheckinButtonsList");
                Assert.True(AndroidHost.WaitFor(() => buttons.IsVisible));
                // The view model should list exactly one class, the one whose timing was moved to
                // today.
                var kidsClass = ((CheckInPageViewModel)page.BindingContext).ClassesForCheckin.Single();
                Assert.Equal("Kids Class", kidsClass.ClassName);

                Ui.PressInRow(buttons, kidsClass);
                Assert.True(AndroidHost.WaitFor(() => Ui.Dialogs.Shown.Contains("Congratulations!. \nYou have checked-in successfully!")));
                // The backend records the check-in under today's date. A second press on the same
                // day is refused with a dialog.
                Assert.Contains(store.Checkins, c => c.ClassName == "Kids Class" && c.Sent.Date == DateTime.Now.Date);

                Ui.PressInRow(buttons, kidsClass);
                Assert.True(AndroidHost.WaitFor(() => Ui.Dialogs.Shown.Contains("You have already checked in to this class!.")));
            });

            // The count is taken before the guest run so the final assertion proves the guest
            // attempt stored nothing.
            int checkins = store.Checkins.Count;
            // The guest's phone is set to German; the class is offered all the same.
            var (culture, threadCulture) = (CultureInfo.CurrentCulture, CultureInfo.DefaultThreadCurrentCulture);
            // Both the current culture and the default thread culture are switched, so code on
            // other threads sees German too. The tuple assignment in finally restores both.
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            try
            {
                OpenCheckInAt(39.7820, -89.6505, page =>
                {
                    var buttons = page.FindByName<ListView>("CheckinButtonsList");
                    Assert.True(AndroidHost.WaitFor(() => buttons.IsVisible));
                    Ui.PressInRow(buttons, ((CheckInPageViewModel)page.BindingContext).ClassesForCheckin.Single());
                    Assert.True(AndroidHost.WaitFor(() => Ui.Dialogs.Shown.Contains("Check in is available to registered users!.")));
                }, asGuest: true);
            }
            finally
            {
                (CultureInfo.CurrentCulture, CultureInfo.DefaultThreadCurrentCulture) = (culture, threadCulture);
            }
            Assert.Equal(checkins, store.Checkins.Count);
        }

        [Fact]
        public void OutsideTheRadiusNoClassIsOffered()
        {
            OpenCheckInAt(41.8781, -87.6298, page =>
            {
                // Away from the school, the page shows the no-check-in dialog and keeps the button
                // list hidden.
                Assert.True(AndroidHost.WaitFor(() => Ui.Dialogs.Shown.Contains("No checkin-in is available a this time.")));
                Assert.False(page.FindByName<ListView>("CheckinButtonsList").IsVisible);
            });
        }

        [Fact]
        public void NotificationsListTheMessagesAndAVideoLinkOpensTheVideo()
        {
            app.LaunchNew();
            Ui.LogIn("jane@example.com", "1234");
            var belts = Ui.OpenProgram(Ui.WaitForPrograms(), "Kids Program");
            Ui.TapMenuTile(belts, "notifications");
            var page = Ui.WaitForPage<NotificationsPage>();
            var list = page.FindByName<ListView>("messagesListView");
            // The list is awaited until it has items. Titles are compared after sorting, so the
            // order the page shows them in does not matter.
            Assert.True(AndroidHost.WaitFor(() => list.ItemsSource?.Cast<object>().Any() == true));
            var messages = list.ItemsSource.Cast<Models.Message>().ToList();
            Assert.Equal(new[] { "New video: Roundhouse kick", "Lesson removed", "School closed on Friday" }.OrderBy(t => t), messages.Select(m => m.Title).OrderBy(t => t));

            // The video message is picked by its Link value. The player's source is then expected
            // to be a URI ending in that value plus ".mp4".
            Ui.TapRow(list, messages.Single(m => m.Link == "1021"));

            var player = Ui.WaitForPage<VideoPlayerPage>().FindByName<FormsVideoLibrary.VideoPlayer>("vedioPlayer");
            Assert.True(AndroidHost.WaitFor(() => player.Source is FormsVideoLibrary.UriVideoSource));
            Assert.EndsWith("/1021.mp4", ((FormsVideoLibrary.UriVideoSource)player.Source).Uri);
        }

        [Fact]
        public void LocationSearchNarrowsTheListAndCallDialsTheLocation()
        {
            app.LaunchNew();
            Ui.LogIn("jane@example.com", "1234");
            var feed = Ui.OpenProgram<SocialMedia>(Ui.WaitForPrograms(), "Adult Program");
            // A location with no state given does not stop the search.
            var downtown = BackendServer.GetStore(app.Backend).Locations.Single(l => l.LocationName == "Downtown Center");
            // A null state is set on a shared store location and reset to "OH" in finally, so
            // later tests find it set again.
            downtown.State = null;
            ListView locations;
            try
            {
                Ui.Tap(feed.FindByName<StackLayout>("tabItem4Layout"));
                var page = Ui.WaitForPage<LocationPage>();
                locations = page.FindByName<ListView>("listView");
                // All three locations must load before typing, so the search narrows a full list.
                Assert.True(AndroidHost.WaitFor(() => locations.ItemsSource?.Cast<object>().Count() == 3));
                page.FindByName<SearchBar>("searchBar").Text = "madison";
            }
            finally
            {
                downtown.State = "OH";
            }
            // Searching "madison" should leave exactly one location.
            var lakeside = Assert.Single(locations.ItemsSource.Cast<AppLocation>());
            Assert.Equal("Lakeside Studio", lakeside.LocationName);

            Ui.TapRow(locations, lakeside);
            var detail = Ui.WaitForPage<LocationDetailPage>();
            // Counts taken before each tap let the assertions look only at the call and launch
            // that tap caused.
            int calls = CrossMessaging.Current.PhoneDialer.Calls.Count;
            Ui.Tap(detail.FindByName<StackLayout>("tabItem1Layout"));
            Assert.Equal(lakeside.PhoneNumber, CrossMessaging.Current.PhoneDialer.Calls.Skip(calls).Single().Number);

            // Directions lead to both address lines and the city.
            int opened = Launcher.Opened.Count;
            Ui.Tap(detail.FindByName<StackLayout>("tabItem2Layout"));
            Assert.True(AndroidHost.WaitFor(() => Launcher.Opened.Count > opened));
            // Spaces in the address parts become plus signs in the maps query, e.g. "25 Lake Road"
            // turns into "25+Lake+Road".
            Assert.Equal("http://maps.google.com/?daddr=25+Lake+Road+Suite+4+Madison", Launcher.Opened.Skip(opened).Single().OriginalString);
        }
    }
}
