/*
 * End-to-end tests that start the app, log in and walk into the kids curriculum: belts, skills,
 * skill items and the video player, plus deep links, the thumb menu, search and the bottom tabs.
 * Each test moves through the Ui helpers and then checks either the page on top of the navigation
 * stack or the view model bound to it. Where the app updates later, the tests wait through
 * AndroidHost.WaitFor. Tests that change the backend's stored curriculum keep a copy and put it
 * back in a finally block, because the fixture and its store are shared across the "app"
 * collection.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Almetec.Backend;
using Almetec.Host;
using Almetec.Models;
using Almetec.ViewModels;
using Almetec.Views;
using FormsVideoLibrary;
using Xamarin.Forms;
using Xunit;

namespace Almetec.Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another and hands each of them the same
    /// collection fixture, so these tests must leave the launched app and the backend as they found
    /// them.
    /// </summary>
    [Collection("app")]
    public class InsideProgramTests
    {
        /// <summary>
        /// Gives access to the backend store and to launching or restarting the app; it is never
        /// replaced after construction.
        /// </summary>
        private readonly AppFixture app;

        /// <summary>
        /// xUnit injects the collection's AppFixture here.
        /// </summary>
        public InsideProgramTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Starts a new app instance, logs in the seeded user and opens the program titled "Kids
        /// Program", returning its belt list so that callers can tap belts or menu tiles.
        /// </summary>
        private BeltsListPage OpenKidsProgram()
        {
            app.LaunchNew();
            Ui.LogIn("jane@example.com", "1234");
            return Ui.OpenProgram(Ui.WaitForPrograms(), "Kids Program");
        }

        /// <summary>
        /// Taps the row that is bound to this skill in the details page's "template1" list and
        /// waits for the resulting items page. A skill with no videos leaves no such page to wait
        /// for.
        /// </summary>
        private static SkillItemsPage OpenSkill(BeltItemDetailsPage details, Skills skill)
        {
            Ui.TapRow(details.FindByName<ListView>("template1"), skill);
            return Ui.WaitForPage<SkillItemsPage>();
        }

        /// <summary>
        /// Jane's kids program, from its White Belt to the items of that belt's first skill.
        /// </summary>
        private (Skills skill, SkillItemsPage items) OpenWhiteBeltsFirstSkill()
        {
            var belts = OpenKidsProgram();
            // Single throws unless exactly one belt has this name, which guards against changes to
            // the seeded data.
            var white = Ui.Belts(belts).Single(b => b.name == "White Belt");
            Ui.TapRow(belts.FindByName<ListView>("template1"), white);
            // The model's first skill is also the object used to find its row, so the row and the
            // expected items always come from the same skill.
            var skill = white.skills.First();
            return (skill, OpenSkill(Ui.WaitForPage<BeltItemDetailsPage>(), skill));
        }

        [Fact]
        public void BeltSkillAndSkillItemLeadToTheItemsVideo()
        {
            var (skill, items) = OpenWhiteBeltsFirstSkill();

            // Like the belts, skill items are listed in the reverse of their stored order.
            Assert.Equal(skill.skillitem.Reverse().Select(i => i.name), ((SkillItemsPageViewModel)items.BindingContext).SkillItems.Select(i => i.name));

            // Taps the first stored item, which is the last one in the displayed list.
            var item = skill.skillitem.First();
            Ui.TapRow(items.FindByName<ListView>("template1"), item);
            var player = Ui.WaitForPage<VideoPlayerPage>().FindByName<VideoPlayer>("vedioPlayer");
            // The source is set after the page appears, so the test waits for a URI source before
            // comparing it with the item's first video URL.
            Assert.True(AndroidHost.WaitFor(() => player.Source is UriVideoSource));
            Assert.Equal(item.videos.First().url, ((UriVideoSource)player.Source).Uri);

            // Leaving the player stops Android's audio through IAudio.
            Ui.Navigation.PopAsync().Wait();
            // Confirms that popping the player returns to the items list rather than to some other
            // page.
            Ui.WaitForPage<SkillItemsPage>();
        }

        [Fact]
        public void TappedVideoPlaysAfterABrokenLinkOrAnAudioClip()
        {
            // Edits the stored XML document of program 501 directly, so the next launch receives
            // three assets for this item: a video URL with no scheme, a full video URL and an
            // audio clip.
            var readyStance = BackendServer.GetStore(app.Backend).FindProgram(501).Document.Descendants("skillitem").Single(i => (string)i.Attribute("name") == "Ready stance");
            // The XElement copy constructor makes a deep copy, which the finally block restores so
            // that later tests see the original item.
            var saved = new XElement(readyStance);
            readyStance.Element("videos").ReplaceWith(XElement.Parse(
                "<videos>" +
                "<video><id>1005</id><name>Broken link</name><desc></desc><url>media.example/curriculum/1005.mp4</url><thumbnail></thumbnail><AssetType>video</AssetType><IsExternal>false</IsExternal></video>" +
                "<video><id>1006</id><name>Ready stance drill</name><desc></desc><url>https://media.example/curriculum/1006.mp4</url><thumbnail></thumbnail><AssetType>video</AssetType><IsExternal>false</IsExternal></video>" +
                "<video><id>1007</id><name>Counting</name><desc></desc><url>https://media.example/curriculum/1007.mp3</url><thumbnail></thumbnail><AssetType>audio</AssetType><IsExternal>false</IsExternal></video>" +
                "</videos>"));
            try
            {
                var (skill, items) = OpenWhiteBeltsFirstSkill();
                var item = skill.skillitem.First();
                Ui.TapRow(items.FindByName<ListView>("template1"), item);
                var page = Ui.WaitForPage<VideoPlayerPage>();
                var player = page.FindByName<VideoPlayer>("vedioPlayer");
                var list = page.FindByName<ListView>("vedioListView");

                // Index 1 is the second asset, whose URL is complete; playing it must work even
                // though the list also holds the first entry.
                Ui.TapRow(list, item.videos[1]);
                Assert.True(AndroidHost.WaitFor(() => (player.Source as UriVideoSource)?.Uri == item.videos[1].url));

                Ui.TapRow(list, item.videos[2]);
                // Tapping the audio entry is expected to hide the video player rather than load
                // the clip into it.
                Assert.True(AndroidHost.WaitFor(() => !player.IsVisible));
                Ui.TapRow(list, item.videos[1]);
                // Tapping the video again must bring the player back and load that URL, not leave
                // it hidden from the audio tap.
                Assert.True(AndroidHost.WaitFor(() => player.IsVisible && (player.Source as UriVideoSource)?.Uri == item.videos[1].url));
            }
            finally
            {
                // Swaps the edited element back for the saved copy even when an assertion has
                // failed.
                readyStance.ReplaceWith(saved);
            }
        }

        [Fact]
        public void BeltWithOneSkillGoesStraightToItsItems()
        {
            var belts = OpenKidsProgram();
            // Orange Belt holds exactly one skill in the seeded data; the Single at the assertion
            // fails otherwise.
            var orange = Ui.Belts(belts).Single(b => b.name == "Orange Belt");
            Ui.TapRow(belts.FindByName<ListView>("template1"), orange);

            var items = Ui.WaitForPage<SkillItemsPage>();
            // Assert.Same checks object identity, so the items page got the belt's own skill
            // object and the details page was skipped.
            Assert.Same(orange.skills.Single(), ((SkillItemsPageViewModel)items.BindingContext).SelectedSkills);
        }

        [Fact]
        public void SkillWithoutVideosSaysThereIsNoContent()
        {
            var belts = OpenKidsProgram();
            var yellow = Ui.Belts(belts).Single(b => b.name == "Yellow Belt");
            Ui.TapRow(belts.FindByName<ListView>("template1"), yellow);
            var details = Ui.WaitForPage<BeltItemDetailsPage>();

            // In the seeded data the Sparring skill of Yellow Belt has no videos.
            Ui.TapRow(details.FindByName<ListView>("template1"), yellow.skills.Single(s => s.name == "Sparring"));

            Assert.Contains("No content available in Sparring", Ui.Dialogs.Shown);
            // Nothing is pushed: the details page stays on top after the dialog.
            Assert.IsType<BeltItemDetailsPage>(Ui.Navigation.NavigationStack.Last());
        }

        [Fact]
        public void DeepLinkWithAnAssetIdOpensThatVideo()
        {
            // Logs in by hand because the link has to arrive while the programs list is showing,
            // before any program is opened.
            app.LaunchNew();
            Ui.LogIn("jane@example.com", "1234");
            var home = Ui.WaitForPrograms();
            // The second video of its skill item.
            Application.Current.SendOnAppLinkRequestReceived(new Uri(App.AppLinkUri + "1003"));

            // The video page is expected only after the program is opened, so the link's asset id
            // must still be pending at that point.
            Ui.OpenProgram(home, "Kids Program");

            var player = Ui.WaitForPage<VideoPlayerPage>().FindByName<VideoPlayer>("vedioPlayer");
            Assert.True(AndroidHost.WaitFor(() => player.Source is UriVideoSource));
            // Checks only the URL's ending, so the test does not depend on the media host.
            Assert.EndsWith("/1003.mp4", ((UriVideoSource)player.Source).Uri);
        }

        [Theory]
        [InlineData("badges", typeof(BadgesPage))]
        [InlineData("search", typeof(Search))]
        [InlineData("notifications", typeof(NotificationsPage))]
        public void ThumbMenuTileOpensItsPage(string tile, Type page)
        {
            var belts = OpenKidsProgram();
            Ui.TapMenuTile(belts, tile);

            // The second argument is the failure message: the type name of whatever page ended up
            // on top.
            Assert.True(AndroidHost.WaitFor(() => Ui.Navigation.NavigationStack.Last().GetType() == page), Ui.Navigation.NavigationStack.Last().GetType().Name);
        }

        [Fact]
        public void SearchFindsVideosByDescriptionAndPlaysTheOneTapped()
        {
            var belts = OpenKidsProgram();
            Ui.TapMenuTile(belts, "search");
            var search = Ui.WaitForPage<Search>();
            var videos = search.FindByName<ListView>("videosListView");
            // Waits until the list holds videos, because a filter applied to an empty list would
            // prove nothing.
            Assert.True(AndroidHost.WaitFor(() => videos.ItemsSource.Cast<Video>().Any()));

            // Setting the text directly is enough to filter the list; the assertions that follow
            // read ItemsSource again without waiting.
            search.FindByName<SearchBar>("searchBar").Text = "PIVOT";

            // Assert.Single fails on zero or several matches and returns the one match, which must
            // be video 1021.
            var found = Assert.Single(videos.ItemsSource.Cast<Video>());
            Assert.Equal(1021, found.id);
            Ui.TapRow(videos, found);
            // Search plays on VideoPage, a different page type from the curriculum's
            // VideoPlayerPage.
            var player = Ui.WaitForPage<VideoPage>().FindByName<VideoPlayer>("vedioPlayer");
            Assert.Equal(found.url, ((UriVideoSource)player.Source).Uri);
        }

        [Fact]
        public void BottomTabOpensThePageItNames()
        {
            var belts = OpenKidsProgram();
            Ui.Tap(belts.FindByName<StackLayout>("tabItem5Layout"));

            // TabItem is zero-based, so index 4 is the fifth tab, the one behind tabItem5Layout,
            // and it must be named "notifications".
            Assert.Equal("notifications", App.SelectedSchoolApp.tab.TabItem[4].Name);
            Ui.WaitForPage<NotificationsPage>();
        }
    }
}
