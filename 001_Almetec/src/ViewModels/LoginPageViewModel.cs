/*
 * Holds the login screen's bindable state and runs the sign-in. Each property keeps its value in a
 * backing field and is assigned through SetProperty from the base view model. LoginAsync removes
 * the stored user profile and sends UserName and Password to the login data source. A response
 * with at least one school is kept in SelectedSchoolApps and saved with the credentials to
 * persisted settings. Any other outcome leaves a message in ErrorText, and the method returns true
 * only when ErrorText stayed empty.
 */
using Acr.UserDialogs;
using Almetec.Models;
using System;
using System.Threading.Tasks;


using Octane.Xam.VideoPlayer;
using Almetec.Views;
using Xamarin.Forms;
using Newtonsoft.Json;
using MvvmHelpers;
using Almetec.Utilities;
using System.Net.Http;
using Plugin.Connectivity;

namespace Almetec.ViewModels
{
    public class LoginPageViewModel : ViewModelBase
    {
        private AllSchoolsSchool _selectedSchool;
        public AllSchoolsSchool SelectedSchool
        {
            get { return _selectedSchool; }
            set { SetProperty(ref _selectedSchool, value); }
        }
        private string _userName;
        public string UserName
        {
            get { return _userName; }
            set { SetProperty(ref _userName, value); }
        }
        private string _appBackgroundImage;
        public string AppBackgroundImage
        {
            get { return _appBackgroundImage; }
            set { SetProperty(ref _appBackgroundImage, value); }
        }
        private string _password;
        public string Password
        {
            get { return _password; }
            set { SetProperty(ref _password, value); }
        }
        private AlmetecRoot _selectedApp;
        public AlmetecRoot SelectedApp
        {
            get { return _selectedApp; }
            set { SetProperty(ref _selectedApp, value); }
        }
        private bool _enableBottomBar;
        public bool EnableBottomBar
        {
            get { return _enableBottomBar; }
            set { SetProperty(ref _enableBottomBar, value); }
        }
        private double _bottomBarOpacity;
        public double BottomBarOpacity
        {
            get { return _bottomBarOpacity; }
            set { SetProperty(ref _bottomBarOpacity, value); }
        }
        private string _errorText;
        public string ErrorText
        {
            get { return _errorText; }
            set { SetProperty(ref _errorText, value); }
        }

        /// <summary>
        /// Starts true while the other visibility flags start false, so this is the only one on by
        /// default.
        /// </summary>
        private bool _isGuestVisible = true;
        public bool IsGuestVisible
        {
            get { return _isGuestVisible; }
            set { SetProperty(ref _isGuestVisible, value); }
        }

        private bool _isRegisterVisible;
        public bool IsRegisterVisible
        {
            get { return _isRegisterVisible; }
            set { SetProperty(ref _isRegisterVisible, value); }
        }

        private bool _isFbLoginVisible;
        public bool IsFbLoginVisible
        {
            get { return _isFbLoginVisible; }
            set { SetProperty(ref _isFbLoginVisible, value); }
        }

        private bool _isGooglLoginVisible;
        public bool IsGoogleLoginVisible
        {
            get { return _isGooglLoginVisible; }
            set { SetProperty(ref _isGooglLoginVisible, value); }
        }
        /// <summary>
        /// Filled by LoginAsync from a successful login response and also saved as JSON under the
        /// "SelectedSchoolApps" setting.
        /// </summary>
        private SchoolsRoot _selectedSchoolApps;
        public SchoolsRoot SelectedSchoolApps
        {
            get { return _selectedSchoolApps; }
            set { SetProperty(ref _selectedSchoolApps, value); }
        }

        private string _backgroundVideo;
        public string BackgroundVideo
        {
            get { return _backgroundVideo; }
            set { SetProperty(ref _backgroundVideo, value); }
        }
        public LoginPageViewModel() : base()
        {
        }


        public async Task<bool> LoginAsync(int schoolId)
        {
            // Removed before the request is sent, so the "UserProfile" setting is gone whatever
            // the outcome of the login.
            SingletonBase<PersistantData>.Current.DeleteSettings("UserProfile");
            // Cleared first because the return value is read from ErrorText; a message left from
            // an earlier attempt would make a successful call return false.
            ErrorText = string.Empty;
            var loginResponse = await SingletonBase<LoginDataSource>.Current.LoginSecureAsync(UserName, Password);
            if (loginResponse != null)
            {
                // A null or empty Item2 means no error message came back; a non-empty one is shown
                // to the user as it is.
                if (string.IsNullOrEmpty(loginResponse.Item2))
                {
                    // Success needs Item1, AllSchools and school all present and at least one
                    // school. For example, a list with two schools takes this branch, while an
                    // empty list falls through to the subscription message.
                    if (loginResponse.Item1 != null && loginResponse.Item1.AllSchools != null && loginResponse.Item1.AllSchools.school != null
                        && loginResponse.Item1.AllSchools.school.Count > 0)
                    {
                        // Assigned before the awaits below, whose ConfigureAwait(false) may let
                        // the rest of the method resume off the calling context.
                        SelectedSchoolApps = loginResponse.Item1;
                        // The three settings are saved one after another; if a save throws, the
                        // later ones are not written and the exception leaves the method.
                        await SingletonBase<PersistantData>.Current.SaveSettings("SelectedSchoolApps", JsonConvert.SerializeObject(SelectedSchoolApps)).ConfigureAwait(false);
                        await SingletonBase<PersistantData>.Current.SaveSettings("UserName", UserName).ConfigureAwait(false);
                        await SingletonBase<PersistantData>.Current.SaveSettings("PasswordPIN", Password).ConfigureAwait(false);                       
                    }
                    else if (loginResponse.Item1?.AllSchools?.school == null)
                    {
                        // Reached when Item1, AllSchools or school is null.
                        ErrorText = "Something went wrong. Please try again later";
                    }
                    else
                    {
                        // Reached only when the school list exists but holds zero entries.
                        ErrorText = "Please activite your subscription";
                    }

                }
                else
                {
                    ErrorText = loginResponse.Item2;
                }
            }
            else
            {
                // A null response gets the same message as a missing school list.
                ErrorText = "Something went wrong. Please try again later";
            }
            
            // True only on the success branch, since every other path sets a non-empty ErrorText.
            return string.IsNullOrEmpty(ErrorText);
        }
    }
}
