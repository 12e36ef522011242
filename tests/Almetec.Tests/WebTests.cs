/*
 * Exercises pages that wrap web content or leave the app: the portal tile that logs out, an
 * external website tile, the adult program's feed, its web chat and posting. Each test relaunches
 * and logs in. The Android stubs record loaded URLs, evaluated scripts, opened links and download
 * requests. Tests compare a count taken before an action with the count after it, or look at the
 * last entry. The chat test also drives the JavaScript bridge, the download listener and the
 * activity's back and up handling directly.
 */
using System.Linq;
using Almetec.Host;
using Almetec.Pages.NewChat;
using Almetec.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace Almetec.Tests
{
    [Collection("app")]
    public class WebTests
    {
        private readonly AppFixture app;

        public WebTests(AppFixture app)
        {
            this.app = app;
        }


        /// <summary>
        /// The adult program lands on the social feed rather than on the belts list, hence the
        /// generic OpenProgram.
        /// </summary>
        private SocialMedia OpenAdultProgram()
        {
            app.LaunchNew();
            Ui.LogIn("jane@example.com", "1234");
            return Ui.OpenProgram<SocialMedia>(Ui.WaitForPrograms(), "Adult Program");
        }

        [Fact]
        public void PageThatAsksToLogInTakesTheUserBackToTheStart()
        {
            app.LaunchNew();
            Ui.LogIn("jane@example.com", "1234");
            var belts = Ui.OpenProgram(Ui.WaitForPrograms(), "Kids Program");

            Ui.TapMenuTile(belts, "portal");

            // A stack holding only the login page, together with the logout flag, shows the app
            // went back to the start.
            Assert.True(AndroidHost.WaitFor(() => Ui.Navigation.NavigationStack.Count == 1));
            Assert.IsType<LoginPage>(Ui.Navigation.NavigationStack.Single());
            Assert.True(App.isLogoutClicked);
        }

        [Fact]
        public void ExternalLinkTileGoesToTheLauncherNotToAPage()
        {
            app.LaunchNew();
            Ui.LogIn("jane@example.com", "1234");
            var belts = Ui.OpenProgram(Ui.WaitForPrograms(), "Kids Program");
            int opened = Launcher.Opened.Count;

            Ui.TapMenuTile(belts, "website");

            Assert.True(AndroidHost.WaitFor(() => Launcher.Opened.Count > opened));
            Assert.Equal("https://school.example/", Launcher.Opened.Last().ToString());
            // The belts page staying on top shows the tile pushed no page of its own.
            Assert.Same(belts, Ui.Navigation.NavigationStack.Last());
        }

        [Fact]
        public void FeedLandingPageShowsTheProgramsFeed()
        {
            var feed = OpenAdultProgram();

            Assert.Contains("https://feed.example/school/1142/adults", Android.Webkit.WebView.AllLoadedUrls);
            Assert.Same(feed, Ui.Navigation.NavigationStack.Last());
        }

        [Fact]
        public void ChatTabOpensTheWebChatAGroupNamesTheTitleBarAndBackReloadsTheChat()
        {
            var feed = OpenAdultProgram();
            Ui.Tap(feed.FindByName<StackLayout>("tabItem2Layout"));

            var chat = Ui.WaitForPage<ChatPage>();
            Assert.EndsWith("/chat", Android.Webkit.WebView.AllLoadedUrls.Last());

            // The loaded page's script reaches the app through jsBridge, whose function is defined
            // again on each loaded page.
            var native = Android.Webkit.WebView.LastCreated;
            // The last evaluated script should be the bridge function injected for the loaded
            // page.
            Assert.Equal("function invokeCSharpAction(data){jsBridge.invokeAction(data);}", native.EvaluatedScripts.Last());
            string received = null;
            // The action registered on the hybrid web view receives whatever the bridge's
            // InvokeAction passes it.
            chat.FindByName<CustomRenders.HybridWebView>("webview").RegisterAction(data => received = data);
            ((Droid.CustomRenderers.JSBridge)native.JavascriptInterfaces["jsBridge"]).InvokeAction("opened");
            Assert.Equal("opened", received);

            // A file the page hands over is saved in Downloads under its own name.
            Android.Content.Context.GrantedPermissions.Add(Android.Manifest.Permission.WriteExternalStorage);
            // The saved name comes from the content-disposition header, "Spring schedule.pdf", not
            // from the URL's last segment "schedule.pdf".
            native.DownloadListener.OnDownloadStart("https://events.schoolportal.example/files/schedule.pdf", "Mozilla/5.0", "attachment; filename=\"Spring schedule.pdf\"", "application/pdf", 2048);
            Assert.Equal("Spring schedule.pdf", Android.App.DownloadManager.Enqueued.Last().DestinationSubPath);
            // With a group URL loaded, the title bar shows the decoded group name: "Adult%20Class"
            // becomes "Adult Class".
            chat.FindByName<WebView>("webview").Source = "https://events.schoolportal.example/school/1142/group/Adult%20Class?tab=1";
            var titleBar = (StackLayout)NavigationPage.GetTitleView(chat);
            Assert.Equal("Adult Class", titleBar.Children.OfType<Label>().Single().Text);

            // Android's back and the toolbar's up button reload the chat list and keep the page.
            var activity = (Droid.MainActivity)Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity;
            activity.OnBackPressed();
            Assert.EndsWith("/chat", Android.Webkit.WebView.AllLoadedUrls.Last());
            // The group URL is set again so the up-button case also starts from a group page
            // rather than from the chat list.
            chat.FindByName<WebView>("webview").Source = "https://events.schoolportal.example/school/1142/group/Adult%20Class?tab=1";
            activity.OnOptionsItemSelected(new UpButton());
            Assert.EndsWith("/chat", Android.Webkit.WebView.AllLoadedUrls.Last());
            Assert.Same(chat, Ui.Navigation.NavigationStack.Last());
        }

        /// <summary>
        /// Carries the Home id, which the activity's option handling receives when the toolbar's up
        /// button is pressed.
        /// </summary>
        private class UpButton : Android.Views.IMenuItem
        {
            public int ItemId => Android.Resource.Id.Home;
        }

        [Fact]
        public void PostFromTheFeedReachesTheServer()
        {
            var feed = OpenAdultProgram();
            Ui.Press(feed, "Post");
            var post = Ui.WaitForPage<SocialMediaPost>();

            post.FindByName<Editor>("postText").Text = "Great class tonight!";
            Ui.Press(post, "Post");

            var store = Backend.BackendServer.GetStore(app.Backend);
            // The post should reach the store with app id 502, the signed-in account's email and
            // the typed text. Afterwards the app should return to the feed.
            Assert.True(AndroidHost.WaitFor(() => store.CuratorPosts.Any(p => p.Post.post_text == "Great class tonight!" && p.AppId == 502 && p.Email == "jane@example.com")));
            Assert.True(AndroidHost.WaitFor(() => Ui.Navigation.NavigationStack.Last() == feed));
        }
    }
}
