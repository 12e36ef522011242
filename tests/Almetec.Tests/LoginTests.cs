using System.Linq;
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

        private static LoginPage LogIn(string user, string pin)
        {
            var login = Assert.IsType<LoginPage>(AndroidHost.CurrentPage);
            login.FindByName<Entry>("userName").Text = user;
            login.FindByName<Entry>("password").Text = pin;
            login.FindByName<Button>("loginButton").SendClicked();
            return login;
        }

        [Fact]
        public void SeededUserLogsInAndSeesExactlyTheirPrograms()
        {
            app.LaunchNew();
            LogIn("jane@example.com", "1234");

            Assert.True(AndroidHost.WaitFor(() => AndroidHost.CurrentPage is AppHomePage home
                && home.FindByName<ListView>("appListView").ItemsSource?.Cast<object>().Any() == true));
            var programs = AndroidHost.CurrentPage.FindByName<ListView>("appListView").ItemsSource.Cast<AllSchoolsSchool>();
            Assert.Equal(new[] { "Kids Program", "Adult Program" }, programs.Select(p => p.AppName));
        }

        [Fact]
        public void WrongPinShowsTheServersErrorAndStaysOnLogin()
        {
            app.LaunchNew();
            var login = LogIn("jane@example.com", "9999");

            Assert.True(AndroidHost.WaitFor(() => !string.IsNullOrEmpty(login.FindByName<Label>("errorText").Text)));
            Assert.Equal("Invalid username or PIN", login.FindByName<Label>("errorText").Text);
            Assert.IsType<LoginPage>(AndroidHost.CurrentPage);
        }
    }
}
