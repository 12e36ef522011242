/*
 * Drives registration through the real page controls. Each test launches a fresh app and opens the
 * registration form from the login page with FillIn, then presses buttons and checks one of four
 * things: the status label, the navigation stack, the device account store or the backend store.
 * The existing-email case depends on an account that other tests also log in with, so it must
 * already be in the shared backend. The purchase test switches the in-app billing stub to paid and
 * switches it back in finally, so later tests again get unpaid purchases.
 */
using System.Linq;
using Almetec.Backend;
using Almetec.Host;
using Almetec.Models;
using Almetec.Views;
using Plugin.InAppBilling;
using Xamarin.Forms;
using Xunit;

namespace Almetec.Tests
{
    /// <summary>
    /// Membership in the "app" collection hands the class the shared AppFixture and runs its tests
    /// one at a time with the collection's other classes. That matters because they all drive the
    /// same app and backend store.
    /// </summary>
    [Collection("app")]
    public class RegisterTests
    {
        private readonly AppFixture app;

        public RegisterTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// From the login page to the filled-in registration form of the school's free program.
        /// </summary>
        private Register FillIn(string email, string fullName, string pin)
        {
            // LaunchNew is expected to land on the login page, which the next line asserts.
            // WaitFor polls until the register button is visible, so the click never goes to a
            // hidden button.
            app.LaunchNew();
            var login = Assert.IsType<LoginPage>(AndroidHost.CurrentPage);
            var registerButton = login.FindByName<Button>("registerButton");
            Assert.True(AndroidHost.WaitFor(() => registerButton.IsVisible));
            registerButton.SendClicked();
            var form = Ui.WaitForPage<Register>();
            form.FindByName<Entry>("userName").Text = email;
            form.FindByName<Entry>("fullName").Text = fullName;
            form.FindByName<Entry>("password").Text = pin;
            // The terms box is ticked for every caller, including the guest test that leaves the
            // text fields empty.
            form.FindByName<CheckBox>("chkTerms").IsChecked = true;
            return form;
        }

        private static string Status(Register form)
        {
            var label = form.FindByName<Label>("statusMsg");
            // The wait's result is not asserted, so a message that never appears shows up as a
            // mismatch against empty or null text rather than as a failed wait.
            AndroidHost.WaitFor(() => !string.IsNullOrEmpty(label.Text));
            return label.Text;
        }

        [Fact]
        public void NewEmailRegistersAndCanThenLogIn()
        {
            // A top-level domain of more than three letters is a valid address too.
            var form = FillIn("newkid@example.school", "New Kid", "4321");
            Ui.Press(form, "Register");
            Ui.Press(Ui.WaitForPage<RegisterSetpTwo>(), "Continue");

            // A stack of one page means the app has gone back to its root after step two. The new
            // account is then expected in the device account store under the school name's
            // service.
            Assert.True(AndroidHost.WaitFor(() => Ui.Navigation.NavigationStack.Count == 1));
            Assert.Contains(Xamarin.Auth.AccountStore.Create().FindAccountsForService(ClientConfiguration.SchoolName), a => a.Username == "newkid@example.school");
            Ui.LogIn("newkid@example.school", "4321");
            // A new account has no phone yet, so the details form asks for it first.
            Ui.SkipDetailsForm();
            // The new account should see exactly one program, the free one.
            var programs = Ui.WaitForPrograms().FindByName<ListView>("appListView").ItemsSource.Cast<AllSchoolsSchool>();
            Assert.Equal("Kids Program", programs.Single().AppName);
        }

        [Fact]
        public void FormChecksComeBeforeTheServer()
        {
            // The email is valid and the name is blank, so the name check must answer first.
            var form = FillIn("jane@example.com", " ", "1234");
            Ui.Press(form, "Register");
            Assert.Equal("Type your first and last name", Status(form));

            form.FindByName<Entry>("fullName").Text = "Jane Doe";
            // An address without an at sign then fails the email check.
            form.FindByName<Entry>("userName").Text = "jane.example.com";
            Ui.Press(form, "Register");
            Assert.Equal("Invalid Email!", Status(form));
        }

        [Fact]
        public void ExistingEmailIsRefused()
        {
            var form = FillIn("jane@example.com", "Jane Doe", "1234");
            Ui.Press(form, "Register");

            // On refusal the form stays on top of the stack instead of moving to step two.
            Assert.Equal("User with the same email already exists in our system", Status(form));
            Assert.Same(form, Ui.Navigation.NavigationStack.Last());
        }

        [Fact]
        public void GuestSeesOnlyTheFreePrograms()
        {
            var form = FillIn("", "", "");
            Ui.Press(form, "Continue as guest");

            var list = Ui.WaitForPrograms().FindByName<ListView>("appListView");
            Assert.Equal(new[] { "Kids Program" }, list.ItemsSource.Cast<AllSchoolsSchool>().Select(p => p.AppName));
            Assert.True(App.isGuestUser);
        }

        [Fact]
        public void PurchaseCreatesTheUserOnlyWhenTheStorePays()
        {
            var store = BackendServer.GetStore(app.Backend);
            var form = FillIn("buyer@example.com", "Buyer One", "5555");
            Ui.Press(form, "Register");
            var step = Ui.WaitForPage<RegisterSetpTwo>();

            step.FindByName<Button>("btnItem1").SendClicked();
            // With the billing stub unpaid, pressing the first item shows the failure dialog and
            // creates no user in the backend store.
            Assert.True(AndroidHost.WaitFor(() => Ui.Dialogs.Shown.Contains("Purchase did not go through.")));
            Assert.Null(store.FindUser("buyer@example.com"));

            try
            {
                // Paid mode is turned off again in finally so no later test inherits a paying
                // store.
                CrossInAppBilling.Current.SetPaidForTest(true);
                step.FindByName<Button>("btnItem1").SendClicked();
                Assert.True(AndroidHost.WaitFor(() => store.FindUser("buyer@example.com") != null));
                // Rank 100, a bought subscription.
                Assert.Equal("M", store.FindUser("buyer@example.com").Programs.Single().SubsType);
            }
            finally
            {
                CrossInAppBilling.Current.SetPaidForTest(false);
            }
        }
    }
}
