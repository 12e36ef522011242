/*
 * Runs the sign-in page. On first appearance it loads the guest school list, which decides which
 * sign-in options show and which school a new registration targets. On sign-in it saves an account
 * to the Xamarin.Auth store and opens the program list. OnAppearing fills the view model's
 * visibility switches and SelectedSchool, and RegisterClicked passes that school on to Register.
 * LoginClicked reads UserName, Password and SelectedSchoolApps from the same view model, but only
 * after LoginAsync succeeds. The account is saved to the store under the school id and also kept
 * on PersistantData.Current.UserAccount.
 */
using System;
using System.Linq;
using Acr.UserDialogs;
using Almetec.DataAccess;
using Almetec.Utilities;
using Almetec.ViewModels;
using Xamarin.Auth;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almetec.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        public LoginPage()
        {
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, false);
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            App.CurrentPageName = "loginpage";
            // Analytics records the page under its Title, so renaming the page in XAML changes
            // what is tracked.
            DependencyService.Get<Dependency.IAnalyticsService>().TrackPageView(Title);
            var viewModel = (LoginPageViewModel)BindingContext;
            // The fetch runs only while no school is selected, so a later appearance with a school
            // already chosen sends no request.
            if (viewModel.SelectedSchool == null)
            {
                // The school's switches and the program a new user registers for come with the
                // list a guest sees.
                var schools = await SchoolsDataSource.Current.GetSchoolsAsync(ClientConfiguration.GuestUserName);
                // A null reply, or one without AllSchools, leaves every switch as it was and
                // SelectedSchool null, so the fetch is tried again on the next appearance.
                if (schools?.AllSchools != null)
                {
                    // The flags arrive as strings, and only the exact lowercase "true" turns an
                    // option on; "True" or "1" leaves it hidden.
                    viewModel.IsGuestVisible = schools.AllSchools.AllowGuest == "true";
                    viewModel.IsRegisterVisible = schools.AllSchools.ShowRegister == "true";
                    viewModel.IsFbLoginVisible = schools.AllSchools.ShowFbLogin == "true";
                    viewModel.IsGoogleLoginVisible = schools.AllSchools.ShowGoogleLogin == "true";
                    // Takes the first school, or null when the list is missing or empty.
                    viewModel.SelectedSchool = schools.AllSchools.school?.FirstOrDefault();
                }
            }
        }

        async void RegisterClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Register(((LoginPageViewModel)BindingContext).SelectedSchool, true), App.IsAnimationEnabled);
        }

        /// <summary>
        /// Signs in, stores the account the other pages read, and opens the program list.
        /// </summary>
        async void LoginClicked(object sender, EventArgs e)
        {
            var viewModel = (LoginPageViewModel)BindingContext;
            UserDialogs.Instance.ShowLoading("Signing in...");
            bool loggedIn = await viewModel.LoginAsync(ClientConfiguration.SchoolId);
            if (loggedIn)
            {
                var account = new Account { Username = viewModel.UserName };
                // Only the first and last names fall back to ""; SelectedSchoolApps and AllSchools
                // must already be set by a successful LoginAsync.
                account.Properties.Add("first_name", viewModel.SelectedSchoolApps.AllSchools.First ?? "");
                account.Properties.Add("last_name", viewModel.SelectedSchoolApps.AllSchools.Last ?? "");
                account.Properties.Add("user_id", viewModel.UserName);
                account.Properties.Add("user_email", viewModel.UserName);
                account.Properties.Add("user_pin", viewModel.Password);
                account.Properties.Add("provider", "almetec");
                account.Properties.Add("SelectedAppId", "0");
                account.Properties.Add("SelectedSchoolId", "0");
                // The token request is awaited while the loading dialog is still showing.
                account.Properties.Add("auth_token", await CommonUtility.GetTokenAsync(viewModel.UserName, viewModel.Password));
                // The school id is the service id, so a later Save under the same id writes over
                // this account.
                AccountStore.Create().Save(account, ClientConfiguration.SchoolId.ToString());
                PersistantData.Current.UserAccount = account;
            }
            // The dialog is hidden before any navigation; a failed sign-in only removes it and
            // stays on this page.
            UserDialogs.Instance.HideLoading();
            if (loggedIn)
            {
                App.isGuestUser = false;
                await Navigation.PushAsync(new AppHomePage(viewModel.SelectedSchoolApps), App.IsAnimationEnabled);
            }
        }

        async void GuestClicked(object sender, EventArgs e)
        {
            await Register.SignInAsGuest(Navigation);
        }
    }
}
