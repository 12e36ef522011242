/*
 * A sign-up page for one chosen school, with a guest sign-in as well. The constructor puts the
 * school's id and name into the static ClientConfiguration and binds a RegisterViewModel. On a
 * register tap the fields are checked in order, and the first check that fails sets the status
 * message. An email that passes the pattern is sent with the pin to ValidateUserAsync, and the
 * code it returns picks either a message or a push to RegisterSetpTwo. The guest path stores a
 * guest Account in PersistantData, logs in with the guest credentials and pushes AppHomePage.
 */
using System;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Net;
using Xamarin.Auth;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Almetec.Utilities;
using Almetec.ViewModels;
using Almetec.Models;
using Almetec.CustomRenders;
using MvvmHelpers;

namespace Almetec.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Register : ContentPage
	{
		public Register(AllSchoolsSchool selectedSchool, bool isFromLogin = false)
		{
			InitializeComponent();

			NavigationPage.SetBackButtonTitle(this, "");
			Title = "Subscribe";
            // The app code entry is hidden, yet its Text is still stored on the model and sent to
            // ValidateUserAsync.
            appCode.IsVisible = false;

            // These are static values, so each new Register page for another school overwrites
            // them.
            ClientConfiguration.SchoolId = selectedSchool.SchoolId;
            RegisterViewModel rModel = new RegisterViewModel(Navigation);
            ClientConfiguration.SchoolName = selectedSchool.SchoolName;

            rModel.AppName = selectedSchool.AppName;
            rModel.SchoolName = selectedSchool.SchoolName;

			BindingContext = rModel;
            bgImage.Source = selectedSchool.BackGrndImg;

            // The school id is the appid query value of the terms link.
            terms.Uri = "https://schoolportal.example/Home/InAppTerms?appid="+ClientConfiguration.SchoolId;
            // Clearing the flag here stops OnAppearing from popping this page as soon as it is
            // shown after the login page.
            if (isFromLogin)
            {
                App.isLogoutClicked = false;
            }
            _selectedSchool = selectedSchool;
		}

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            statusMsg.Text = "";

            App.CurrentPageName = "register";
            // The flag is cleared before the pop, so the page pops itself only once per logout.
            if (App.isLogoutClicked)
            {
                App.isLogoutClicked = false;
                await Navigation.PopAsync(App.IsAnimationEnabled);
            }
        }
        private readonly Regex regex = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
        AllSchoolsSchool _selectedSchool;
        async void Terms_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new CommonWebPage("https://schoolportal.example/#/terms", "Terms & Conditions"), App.IsAnimationEnabled);
        }

        async void RegisterClicked(object sender, EventArgs e)
        {
            // Only the first failing check sets the message, and the email format is tested only
            // after every field is filled and the terms box is ticked.
            if (string.IsNullOrWhiteSpace(userName.Text))
            {
                statusMsg.Text = "Invalid email address!";
            }
            else if (string.IsNullOrWhiteSpace(fullName.Text))
            {
                statusMsg.Text = "Type your first and last name";
            }
            else if (string.IsNullOrWhiteSpace(password.Text))
            {
                statusMsg.Text = "Invalid pin!";
            }
            else if(!chkTerms.IsChecked){
                statusMsg.Text = "Accept our Terms & Conditions to proceed.";
            }
            else
            {
                if (regex.Match(userName.Text).Success)
                {
                    RegisterModel rm = new RegisterModel();
                    rm.Email = userName.Text;
                    rm.Pin = password.Text;
                    rm.AppCode = appCode.Text;
                    rm.FullName = fullName.Text;
                    // The pin is URL-encoded for this call, while rm.Pin keeps the raw text.
                    var result = await SingletonBase<LoginDataSource>.Current.ValidateUserAsync(userName.Text, WebUtility.UrlEncode(password.Text),_selectedSchool.AppId, appCode.Text);

                    rm.RegStatus = result;
                    AllSchoolsSchool selectedSchool = null;
                    selectedSchool = _selectedSchool;
                    rm.AppId = _selectedSchool.AppId;
                    // "0" means the email is taken, and "1" and "2" both continue to step two. Any
                    // other result leaves statusMsg as it was, either empty from OnAppearing or
                    // holding an earlier message.
                    if (result == "0")
                    {
                        statusMsg.Text = "User with the same email already exists in our system";
                    }
                    else if (result == "1")
                    {
                        statusMsg.Text = "Registrtion Complete";
                        await Navigation.PushAsync(new RegisterSetpTwo(rm, selectedSchool), App.IsAnimationEnabled);
                    }
                    else if (result == "2")
                    {
                        statusMsg.Text = "Registrtion Complete";
                        await Navigation.PushAsync(new RegisterSetpTwo(rm, selectedSchool), App.IsAnimationEnabled);
                    }

                    rm = null;
                }
                else
                {
                    statusMsg.Text = "Invalid Email!";
                }
            }
        }

        async void GuestClicked(object sender, EventArgs e)
        {
            await SignInAsGuest(Navigation);
        }

        /// <summary>
        /// The guest sign-in, from this page or the login page: opens the programs a guest sees.
        /// </summary>
        public static async Task SignInAsGuest(INavigation navigation)
        {
            // The guest flag is set before the account is built or the login runs.
            App.isGuestUser = true;

            Account acc = new Account();
            acc.Properties.Add("first_name", "");
            acc.Properties.Add("last_name", "");
            acc.Properties.Add("user_id", "");
            acc.Properties.Add("user_email", ClientConfiguration.GuestUserName);
            acc.Properties.Add("user_pin", ClientConfiguration.GuestPassword);
            acc.Properties.Add("provider", "almetec");
            // The guest account carries "0" for both the selected app and the selected school, and
            // empty name and id values.
            acc.Properties.Add("SelectedAppId", "0");
            acc.Properties.Add("SelectedSchoolId", "0");
            if (!acc.Properties.ContainsKey("provider"))
            {
                acc.Properties.Add("provider", "almetec");
            }

            if (!acc.Properties.ContainsKey("auth_token"))
            {
                // The token comes from the guest user name and password, the same pair used for
                // the login below.
                acc.Properties.Add("auth_token", CommonUtility.GetToken(ClientConfiguration.GuestUserName, ClientConfiguration.GuestPassword));
            }
            else
            {
                acc.Properties["auth_token"] = CommonUtility.GetToken(ClientConfiguration.GuestUserName, ClientConfiguration.GuestPassword);
            }

            // The guest account is stored for the pages that read it; result.Item1 is the list passed
            // on.
            SingletonBase<PersistantData>.Current.UserAccount = acc;
            var result = await SingletonBase<LoginDataSource>.Current.LoginSecureAsync(ClientConfiguration.GuestUserName, ClientConfiguration.GuestPassword);


            // The first item of the login result is passed to AppHomePage together with two fixed
            // flags.
            await navigation.PushAsync(new AppHomePage(result.Item1, true, false),App.IsAnimationEnabled);
        }
	}
}
