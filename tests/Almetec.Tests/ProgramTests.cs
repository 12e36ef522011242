/*
 * Tests of opening a program and what comes around it: reopening the last program after a restart,
 * falling back to a saved copy when the server sends no curriculum, the first-launch tour, the
 * missing-details form, guest access to belts that are not free, the rate prompt and logout. Each
 * test starts from LaunchNew. Tests that change the backend store restore it in finally. The
 * dialogs stub's ConfirmAnswer decides how each confirmation is answered.
 */
using System.Linq;
using Acr.UserDialogs;
using Almetec.Backend;
using Almetec.Host;
using Almetec.Models;
using Almetec.Pages.Authentication;
using Almetec.ViewModels;
using Almetec.Views;
using Xamarin.Forms;
using Xunit;

namespace Almetec.Tests
{
    [Collection("app")]
    public class ProgramTests
    {
        private readonly AppFixture app;

        public ProgramTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void OpeningAProgramListsItsBeltsAndReadsTheProfileAndReopensAtTheNextStart()
        {
            app.LaunchNew();
            Ui.LogIn("jane@example.com", "1234");

            var belts = Ui.OpenProgram(Ui.WaitForPrograms(), "Kids Program");

            // The list shows the curriculum's belts in the reverse of their stored order.
            Assert.Equal(new[] { "Orange Belt", "Yellow Belt", "White Belt" }, Ui.Belts(belts).Select(b => b.name));
            // Opening the program also sets the app's selected program and current profile, which
            // other pages read.
            Assert.Equal("Kids Program", App.SelectedSchoolApp.app.name);
            Assert.Equal("jane@example.com", App.CurrentProfile.Username);
            Assert.Equal("janie", App.CurrentProfile.loginind1);

            // Left, then the app started again: the last chosen program reopens.
            Ui.Navigation.PopAsync().Wait();
            Ui.WaitForPage<AppHomePage>();
            // Clearing the selection in memory before the restart means the program that reopens
            // must come from saved state.
            App.SelectedSchoolApp = null;
            app.Restart();
            // The restart goes straight to the belts list, without the programs list in between.
            Ui.WaitForPage<BeltsListPage>();
            Assert.Equal("Kids Program", App.SelectedSchoolApp.app.name);

            // When the server cannot send the program, it opens from the copy kept at the last open.
            Ui.Navigation.PopAsync().Wait();
            var kids = BackendServer.GetStore(app.Backend).FindProgram(501);
            var curriculum = kids.Document;
            // With no document, the backend cannot send the curriculum; the finally block puts it
            // back.
            kids.Document = null;
            try
            {
                belts = Ui.OpenProgram(Ui.WaitForPrograms(), "Kids Program");
                Assert.Equal(new[] { "Orange Belt", "Yellow Belt", "White Belt" }, Ui.Belts(belts).Select(b => b.name));
            }
            finally
            {
                kids.Document = curriculum;
            }
        }

        [Fact]
        public void FirstLaunchShowsTheTourUntilGotIt()
        {
            app.LaunchNew();
            Ui.LogIn("jane@example.com", "1234");
            Ui.OpenProgram(Ui.WaitForPrograms(), "Kids Program", keepTour: true);

            var tour = Assert.IsType<OnboardingScreens>(Ui.Navigation.ModalStack.Last());
            var button = tour.FindByName<Button>("skipButton");
            // Three clicks move through slides 1 to 3; after them the button must read "GOT IT",
            // and a fourth click closes the tour.
            for (int slide = 1; slide < 4; slide++)
                button.SendClicked();
            Assert.Equal("GOT IT", button.Text);
            button.SendClicked();
            Assert.Empty(Ui.Navigation.ModalStack);
            // Closing the tour clears the first-launch flag, so it does not show again.
            Assert.False(App.isFirstLaunch);
        }

        [Fact]
        public void MissingDetailsAskForThemAndSaveThemOnTheServer()
        {
            app.LaunchNew();
            Ui.LogIn("sam@example.com", "5678");

            // This user's details are incomplete on the server, so the form appears as the first
            // modal page.
            Assert.True(AndroidHost.WaitFor(() => Ui.Navigation.ModalStack.FirstOrDefault() is UpdateInfo));
            var form = (UpdateInfo)Ui.Navigation.ModalStack.First();
            form.FindByName<Entry>("txtFirst").Text = "Sam";
            form.FindByName<Entry>("txtLast").Text = "Smith";
            form.FindByName<Entry>("txtPhone").Text = "5550111";
            Ui.Press(form, "Save");

            var sam = BackendServer.GetStore(app.Backend).FindUser("sam@example.com");
            // The save reaches the server after the form closes, so the test waits for the phone
            // number and then checks the names.
            Assert.True(AndroidHost.WaitFor(() => sam.Phone == "5550111"));
            Assert.Equal("Sam", sam.First);
            Assert.Equal("Smith", sam.Last);
        }

        [Fact]
        public void GuestTappingABeltThatIsNotFreeIsAskedToRegister()
        {
            app.LaunchNew();
            // Every confirmation is declined, so declining the registration offer must leave the
            // guest where they are.
            Ui.Dialogs.ConfirmAnswer = config => false;
            // The guest sees the one free program, which opens at once.
            var belts = Ui.ContinueAsGuest();
            // Taps the first belt whose isfree flag is false.
            Ui.TapRow(belts.FindByName<ListView>("template1"), Ui.Belts(belts).First(b => !b.isfree));

            Assert.True(AndroidHost.WaitFor(() => Ui.Dialogs.Shown.Contains("Registration required!")));
            Assert.IsType<BeltsListPage>(Ui.Navigation.NavigationStack.Last());
        }

        [Fact]
        public void RatePromptShowsOnTheThirdAndFourthOpenOnly()
        {
            app.LaunchNew();
            Ui.Dialogs.ConfirmAnswer = config => false;
            Ui.LogIn("jane@example.com", "1234");
            var home = Ui.WaitForPrograms();

            var prompted = new bool[5];
            for (int open = 0; open < 5; open++)
            {
                // Only dialogs configured after this count belong to the current open.
                int before = Ui.Dialogs.Configs.Count;
                var belts = Ui.OpenProgram(home, "Kids Program");
                // A prompt counts when a ConfirmConfig title starts with "Enjoying"; its rows are
                // counted only in this open's new configs.
                prompted[open] = Ui.Dialogs.Configs.Skip(before).OfType<ConfirmConfig>().Any(c => c.Title.StartsWith("Enjoying"));
                Ui.Navigation.PopAsync().Wait();
                Ui.WaitForPage<AppHomePage>();
            }
            // Opens are counted from zero here, so indexes 2 and 3 are the third and fourth opens,
            // the only ones expected to prompt.
            Assert.Equal(new[] { false, false, true, true, false }, prompted);
        }
        [Fact]
        public void LogoutWithoutRememberingClearsTheSavedLogin()
        {
            app.LaunchNew();
            // Declines every confirmation, including the question whether to remember the login.
            Ui.Dialogs.ConfirmAnswer = config => false;
            Ui.LogIn("jane@example.com", "1234");
            var home = Ui.WaitForPrograms();

            ((IMenuItemController)home.ToolbarItems.Single(t => t.Text == "Logout")).Activate();

            Assert.True(AndroidHost.WaitFor(() => Ui.Navigation.NavigationStack.Last() is LoginPage));
            Assert.Contains("Do you want to remember saved user name and password ?", Ui.Dialogs.Shown);
            // A missing account and an empty user_id both compare as "" here.
            Assert.Equal("", Utilities.PersistantData.Current.UserAccount?.Properties["user_id"] ?? "");
        }
    }
}
