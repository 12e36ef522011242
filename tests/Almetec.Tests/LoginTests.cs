/*
 * Tests of logging in: the seeded user sees exactly their two programs, in order, and a wrong PIN
 * leaves the login page showing the server's error text.
 */
using System.Linq;
using Almetec.Backend;
using Almetec.Host;
using Almetec.Models;
using Almetec.Views;
using Xamarin.Forms;
using Xunit;

namespace Almetec.Tests
{
    [Collection("app")]
    public class LoginTests
    {
        private readonly AppFixture app;

        public LoginTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void SeededUserLogsInAndSeesExactlyTheirPrograms()
        {
            // A program whose background is not a web address is listed all the same.
            var kids = BackendServer.GetStore(app.Backend).FindProgram(501);
            // Keeps the original value so that the finally block can restore it for the other
            // tests in the collection.
            var background = kids.BackgroundImage;
            kids.BackgroundImage = "kids background.jpg";
            try
            {
                app.LaunchNew();
                Ui.LogIn("jane@example.com", "1234");

                var programs = Ui.WaitForPrograms().FindByName<ListView>("appListView").ItemsSource.Cast<AllSchoolsSchool>();
                // Assert.Equal on sequences checks both the order and the count, so an extra or
                // missing program fails the test.
                Assert.Equal(new[] { "Kids Program", "Adult Program" }, programs.Select(p => p.AppName));
            }
            finally
            {
                kids.BackgroundImage = background;
            }
        }

        [Fact]
        public void WrongPinShowsTheServersErrorAndStaysOnLogin()
        {
            app.LaunchNew();
            var login = Ui.LogIn("jane@example.com", "9999");

            // The error label fills in after the server replies, so the test first waits for any
            // text and only then compares the exact message.
            Assert.True(AndroidHost.WaitFor(() => !string.IsNullOrEmpty(login.FindByName<Label>("errorText").Text)));
            Assert.Equal("Invalid username or PIN", login.FindByName<Label>("errorText").Text);
            // Staying on LoginPage shows that a failed login pushes no page.
            Assert.IsType<LoginPage>(AndroidHost.CurrentPage);
        }
    }
}
