using System.Linq;
using Acr.UserDialogs;
using Almetec.Backend;
using Almetec.Host;
using Almetec.Models;
using Almetec.Pages.Authentication;
using Almetec.ViewModels;
using Almetec.Views;
using DLToolkit.Forms.Controls;
using FormsVideoLibrary;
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

        /// <summary>
        /// Taps the program; the first-launch tour, if it shows, is closed unless asked to stay.
        /// </summary>
        private static BeltsListPage OpenProgram(AppHomePage home, string name, bool keepTour = false)
        {
            var list = home.FindByName<ListView>("appListView");
            Ui.TapRow(list, list.ItemsSource.Cast<AllSchoolsSchool>().Single(p => p.AppName == name));
            var belts = Ui.WaitForPage<BeltsListPage>();
            if (!keepTour)
                Ui.CloseModals();
            return belts;
        }

        [Fact]
        public void OpeningAProgramListsItsBeltsAndReadsTheProfile()
        {
            app.LaunchNew();
            Ui.LogIn("jane@example.com", "1234");

            var belts = OpenProgram(Ui.WaitForPrograms(), "Kids Program");

            // The list shows the curriculum's belts in the reverse of their stored order.
            var viewModel = (BeltsListPageViewModel)belts.BindingContext;
            Assert.True(AndroidHost.WaitFor(() => viewModel.Belts != null));
            Assert.Equal(new[] { "Orange Belt", "Yellow Belt", "White Belt" }, viewModel.Belts.Select(b => b.name));
            Assert.Equal("Kids Program", App.SelectedSchoolApp.app.name);
            Assert.Equal("jane@example.com", App.CurrentProfile.Username);
            Assert.Equal("janie", App.CurrentProfile.loginind1);
        }

        [Fact]
        public void FirstLaunchShowsTheTourUntilGotIt()
        {
            app.LaunchNew();
            Ui.LogIn("jane@example.com", "1234");
            OpenProgram(Ui.WaitForPrograms(), "Kids Program", keepTour: true);

            var tour = Assert.IsType<OnboardingScreens>(Ui.Navigation.ModalStack.Last());
            var button = tour.FindByName<Button>("skipButton");
            for (int slide = 1; slide < 4; slide++)
                button.SendClicked();
            Assert.Equal("GOT IT", button.Text);
            button.SendClicked();
            Assert.Empty(Ui.Navigation.ModalStack);
            Assert.False(App.isFirstLaunch);
        }

        [Fact]
        public void MissingDetailsAskForThemAndSaveThemOnTheServer()
        {
            app.LaunchNew();
            Ui.LogIn("sam@example.com", "5678");

            Assert.True(AndroidHost.WaitFor(() => Ui.Navigation.ModalStack.FirstOrDefault() is UpdateInfo));
            var form = (UpdateInfo)Ui.Navigation.ModalStack.First();
            form.FindByName<Entry>("txtFirst").Text = "Sam";
            form.FindByName<Entry>("txtLast").Text = "Smith";
            form.FindByName<Entry>("txtPhone").Text = "5550111";
            ((Button)((StackLayout)form.Content).Children.Single(v => v is Button b && b.Text == "Save")).SendClicked();

            var sam = BackendServer.GetStore(app.Backend).FindUser("sam@example.com");
            Assert.True(AndroidHost.WaitFor(() => sam.Phone == "5550111"));
            Assert.Equal("Sam", sam.First);
            Assert.Equal("Smith", sam.Last);
        }

        [Fact]
        public void GuestTappingABeltThatIsNotFreeIsAskedToRegister()
        {
            app.LaunchNew();
            Ui.Dialogs.ConfirmAnswer = config => false;
            AndroidHost.CurrentPage.FindByName<Button>("guestButton").SendClicked();

            // The guest sees the one free program, which opens at once.
            var belts = Ui.WaitForPage<BeltsListPage>();
            Ui.CloseModals();
            var viewModel = (BeltsListPageViewModel)belts.BindingContext;
            Assert.True(AndroidHost.WaitFor(() => viewModel.Belts != null));
            belts.FindByName<FlowListView>("template1").FlowPerformTap(viewModel.Belts.First(b => !b.isfree));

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
                int before = Ui.Dialogs.Configs.Count;
                var belts = OpenProgram(home, "Kids Program");
                prompted[open] = Ui.Dialogs.Configs.Skip(before).OfType<ConfirmConfig>().Any(c => c.Title.StartsWith("Enjoying"));
                Ui.Navigation.PopAsync().Wait();
                Ui.WaitForPage<AppHomePage>();
            }
            Assert.Equal(new[] { false, false, true, true, false }, prompted);
        }
        [Fact]
        public void LogoutWithoutRememberingClearsTheSavedLogin()
        {
            app.LaunchNew();
            Ui.Dialogs.ConfirmAnswer = config => false;
            Ui.LogIn("jane@example.com", "1234");
            var home = Ui.WaitForPrograms();

            ((IMenuItemController)home.ToolbarItems.Single(t => t.Text == "Logout")).Activate();

            Assert.True(AndroidHost.WaitFor(() => Ui.Navigation.NavigationStack.Last() is LoginPage));
            Assert.Contains("Do you want to remember saved user name and password ?", Ui.Dialogs.Shown);
            Assert.Equal("", Utilities.PersistantData.Current.UserAccount?.Properties["user_id"] ?? "");
        }
        [Fact]
        public void BeltSkillAndSkillItemLeadToTheItemsVideo()
        {
            app.LaunchNew();
            Ui.LogIn("jane@example.com", "1234");
            var belts = OpenProgram(Ui.WaitForPrograms(), "Kids Program");
            var beltsModel = (BeltsListPageViewModel)belts.BindingContext;
            Assert.True(AndroidHost.WaitFor(() => beltsModel.Belts != null));

            var white = beltsModel.Belts.Single(b => b.name == "White Belt");
            belts.FindByName<FlowListView>("template1").FlowPerformTap(white);
            var details = Ui.WaitForPage<BeltItemDetailsPage>();
            var skill = white.skills.First();
            details.FindByName<ListView>("template1").SelectedItem = skill;

            // Like the belts, skill items are listed in the reverse of their stored order.
            var items = Ui.WaitForPage<SkillItemsPage>();
            Assert.Equal(skill.skillitem.Reverse().Select(i => i.name), ((SkillItemsPageViewModel)items.BindingContext).SkillItems.Select(i => i.name));

            var item = skill.skillitem.First();
            items.FindByName<ListView>("template1").SelectedItem = item;
            var player = Ui.WaitForPage<VideoPlayerPage>().FindByName<VideoPlayer>("vedioPlayer");
            Assert.True(AndroidHost.WaitFor(() => player.Source is UriVideoSource));
            Assert.Equal(item.videos.First().url, ((UriVideoSource)player.Source).Uri);

            // Leaving the player stops Android's audio through IAudio.
            Ui.Navigation.PopAsync().Wait();
            Ui.WaitForPage<SkillItemsPage>();
        }
    }
}
