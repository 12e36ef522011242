/*
 * Holds the list of schools a user can pick from, narrows it as search text changes, then loads
 * the chosen school's app and signs the user in. LoadData or LoadDataAsync fetch schools through
 * SchoolsDataSource, title-case their names and states, and build image sources. They fill
 * AllSchools and a separate copy in FilteredAllSchools. Setting SearchText re-filters that copy
 * from AllSchools once both exist. After SelectedSchool is set, LoadAppDataAsync fetches that
 * school's app, hands it and its background image to SchoolBussinessLogic, saves credentials, logs
 * in, and keeps the returned profile in App and GlobalSettingsDataSource.
 */
using Acr.UserDialogs;
using Almetec.BusinessLogic;
using Almetec.DataAccess;
using Almetec.Models;
using Almetec.Utilities;
using Almetec.Views;
using Humanizer;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Almetec.ViewModels
{
    public class AppHomePageViewModel : ViewModelBase
    {
        #region Member Veriables
        ObservableCollection<AllSchoolsSchool> _allSchools;
        /// <summary>
        /// Kept as a different collection instance from _allSchools, because SearchSchools clears
        /// it in place; sharing one instance would also empty the full list.
        /// </summary>
        ObservableCollection<AllSchoolsSchool> _filteredallSchools;
        string _schoolName;
        string _searchText;
        SchoolsRoot _selectedSchoolApps;
        AlmetecRoot _selectedApp;
        AllSchoolsSchool _selectedSchool;
        string _appBackgroundImage;
        #endregion

        #region Properties

        /// <summary>
        /// Reads the configured name, not _schoolName; the lowercase schoolName property below is
        /// the one backed by that field.
        /// </summary>
        public string SchoolName { get { return ClientConfiguration.SchoolName; } }

        public ObservableCollection<AllSchoolsSchool> AllSchools { get { return _allSchools; } set { SetProperty(ref _allSchools, value); } }

        public ObservableCollection<AllSchoolsSchool> FilteredAllSchools { get { return _filteredallSchools; } set { SetProperty(ref _filteredallSchools, value); } }

        public string schoolName { get { return _schoolName; } set { SetProperty(ref _schoolName, value); } }

        public string SearchText
        {
            get { return _searchText; }
            set
            {
                SetProperty(ref _searchText, value);
                // Text typed before the schools have loaded has no list to filter yet.
                if (AllSchools != null && FilteredAllSchools != null)
                    SearchSchools();
            }
        }

        public SchoolsRoot SelectedSchoolApps { get { return _selectedSchoolApps; } set { SetProperty(ref _selectedSchoolApps, value); } }

        public AlmetecRoot SelectedApp { get { return _selectedApp; } set { SetProperty(ref _selectedApp, value); } }

        public AllSchoolsSchool SelectedSchool { get { return _selectedSchool; } set { SetProperty(ref _selectedSchool, value); } }

        public string AppBackgroundImage
        {
            get { return _appBackgroundImage; }
            set
            {
                // An empty image takes the default. Null is kept: AppHomePage sets it to clear the
                // last school's image before the next one loads.
                if (value != null && string.IsNullOrEmpty(value)) value = GetDefaultBackground;
                SetProperty(ref _appBackgroundImage, value);
                SchoolBussinessLogic.Current.SchoolBackgroundImage = value;

            }
        }
        #endregion

        /// <summary>
        /// Rebuilds FilteredAllSchools from AllSchools using case-insensitive substring matches. It
        /// checks app name, zip code, city, school name and state, in that order, and adds each
        /// school once by AppId. For example, with "sp", a school named "Spring Academy" is added
        /// in the name pass and a school in the city "Springfield" in the city pass. A school that
        /// matches both stays once, at its name-pass position. Search text of fewer than two
        /// characters, or none, shows every school.
        /// </summary>
        private void SearchSchools()
        {
            if (!string.IsNullOrEmpty(_searchText))
            {
                if (SearchText.Length > 1)
                {
                    // The ?. with == true skips a school whose field is null instead of throwing.
                    var nameMatches = AllSchools.Where(g => g.AppName?.ToLower().Contains(_searchText.ToLower()) == true);
                    FilteredAllSchools.Clear();
                    foreach (var item in nameMatches)
                    {
                        FilteredAllSchools.Add(item);
                    }

                    var zipMatches = AllSchools.Where(g => g.Zipcode?.ToLower().Contains(_searchText.ToLower()) == true);
                    foreach (var school in zipMatches)
                    {
                        // Checked against the list built so far, so a school that matches several
                        // fields is kept once.
                        if (FilteredAllSchools.FirstOrDefault(g => g.AppId == school.AppId) == null) FilteredAllSchools.Add(school);
                    }

                    var cityMatches = AllSchools.Where(g => g.City?.ToLower().Contains(_searchText.ToLower()) == true);
                    foreach (var school in cityMatches)
                    {
                        if (FilteredAllSchools.FirstOrDefault(g => g.AppId == school.AppId) == null) FilteredAllSchools.Add(school);
                    }

                    var schoolMatches = AllSchools.Where(g => g.SchoolName?.ToLower().Contains(_searchText.ToLower()) == true);
                    foreach (var school in schoolMatches)
                    {
                        if (FilteredAllSchools.FirstOrDefault(g => g.AppId == school.AppId) == null) FilteredAllSchools.Add(school);
                    }

                    var stateMatches = AllSchools.Where(g => g.State?.ToLower().Contains(_searchText.ToLower()) == true);
                    foreach (var school in stateMatches)
                    {
                        if (FilteredAllSchools.FirstOrDefault(g => g.AppId == school.AppId) == null) FilteredAllSchools.Add(school);
                    }
                    FilteredAllSchools = FilteredAllSchools;
                }
                else
                {
                    FilteredAllSchools.Clear();
                    // A fresh copy, not AllSchools itself, so the next in-place Clear cannot empty
                    // the full list.
                    FilteredAllSchools = new ObservableCollection<AllSchoolsSchool>(AllSchools.ToList().AsEnumerable());
                }
            }
            else
            {
                FilteredAllSchools.Clear();
                FilteredAllSchools = new ObservableCollection<AllSchoolsSchool>(AllSchools.ToList().AsEnumerable());
            }
        }

        #region Custom Methods

        /// <summary>
        /// Fetches schools only when none are cached in SelectedSchoolApps, then rebuilds both
        /// lists from them. Being async void, it cannot be awaited by its caller.
        /// </summary>
        public async void LoadData(string userName)
        {
            // An empty user name falls back to a fixed guest name for the request.
            if (string.IsNullOrEmpty(userName)) userName = "guest@example.com";
            ObservableCollection<AllSchoolsSchool> FilteredallSchools = new ObservableCollection<AllSchoolsSchool>();
            if (SelectedSchoolApps == null || SelectedSchoolApps.AllSchools == null)
                SelectedSchoolApps = await SchoolsDataSource.Current.GetSchoolsAsync(userName);

            foreach (var school in SelectedSchoolApps.AllSchools.school)
            {
                // Humanizer lowercases first and then title-cases, so "NORTH HIGH" becomes "North
                // High".
                if (school.SchoolName != null) school.SchoolName = school.SchoolName.Transform(To.LowerCase, To.TitleCase);
                if (school.State != null) school.State = school.State.Transform(To.LowerCase, To.TitleCase);
                // The image source is built on a thread-pool task and awaited before the school is
                // added, so schools keep their fetched order.
                if (school.BackgroundImage != null) await Task.Run(() => {
                    school.BackGrndImg = ImageSource.FromUri(new Uri(school.BackgroundImage));
                });
                FilteredallSchools.Add(school);
            }

            AllSchools = FilteredallSchools;
            ObservableCollection<AllSchoolsSchool> _allSchools = new ObservableCollection<AllSchoolsSchool>();
            foreach (var school in FilteredallSchools)
            {
                _allSchools.Add(school);
            }
            FilteredAllSchools = _allSchools;
        }

        /// <summary>
        /// Always fetches, and does not cache the result in SelectedSchoolApps. If the response or
        /// its school list is null, AllSchools keeps its old value but FilteredAllSchools becomes
        /// empty.
        /// </summary>
        public async Task LoadDataAsync(string userName)
        {
            if (string.IsNullOrEmpty(userName)) userName = "guest@example.com";
            var _schools = await SchoolsDataSource.Current.GetSchoolsAsync(userName);
            ObservableCollection<AllSchoolsSchool> FilteredallSchools = new ObservableCollection<AllSchoolsSchool>();
            if (_schools != null && _schools?.AllSchools != null)
            {
                // An exception while processing a school is swallowed. The finally still publishes
                // the schools added before it, so a failure part-way leaves a shorter list instead
                // of none.
                try
                {
                    foreach (var school in _schools.AllSchools?.school)
                    {
                        if (school.SchoolName != null) school.SchoolName = school.SchoolName.Transform(To.LowerCase, To.TitleCase);
                        if (school.State != null) school.State = school.State.Transform(To.LowerCase, To.TitleCase);
                        // A missing or malformed image address leaves the school without a picture.
                        if (Uri.TryCreate(school.BackgroundImage, UriKind.Absolute, out Uri backgroundUri)) await Task.Run(() => {
                            school.BackGrndImg = ImageSource.FromUri(backgroundUri);
                        });
                        FilteredallSchools.Add(school);
                    }
                }catch (Exception) { }
                finally{ AllSchools = FilteredallSchools; }
            }

            ObservableCollection<AllSchoolsSchool> _allSchools = new ObservableCollection<AllSchoolsSchool>();
            foreach (var school in FilteredallSchools)
            {
                _allSchools.Add(school);
            }
            FilteredAllSchools = _allSchools;
        }

        /// <summary>
        /// Expects SelectedSchool to be set. With no school, or an AppId of zero or less, app id 0
        /// is requested and also sent with the login.
        /// </summary>
        public async Task LoadAppDataAsync(bool isGuest = false)
        {
            int appId = 0;
            appId = SelectedSchool == null || SelectedSchool.AppId <= 0 ? 0 : SelectedSchool.AppId;

            SelectedApp = await SchoolsDataSource.Current.GetApp(appId);

            SchoolBussinessLogic.Current.SelectedApp = SelectedApp;
            // An app with no school gives null, which the setter keeps instead of replacing it
            // with the default image.
            AppBackgroundImage = SelectedApp.school?.backgroundimage;

            // Guest logins use the configured credentials; other logins read user_id and user_pin
            // from the stored account.
            var userName = isGuest ? ClientConfiguration.GuestUserName : PersistantData.Current.UserAccount.Properties["user_id"];
            var password = isGuest ? ClientConfiguration.GuestPassword : PersistantData.Current.UserAccount?.Properties["user_pin"];

            // Both settings are saved before the login attempt, even when a value is empty.
            await PersistantData.Current.SaveSettings("UserName", userName).ConfigureAwait(true);
            await PersistantData.Current.SaveSettings("PasswordPIN", password).ConfigureAwait(true);

            if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
            {
                // The PIN is URL-encoded before it is sent, and the app id ties the login to the
                // selected school.
                string result = await LoginDataSource.Current.LoginAsync(userName, System.Net.WebUtility.UrlEncode(password), appId);
                // A reply of at least 100 characters that names the subscription activation page
                // is treated as a message for the user, not a profile. The loading indicator is
                // hidden, the saved app and profile are blanked, and the reply text is shown as an
                // alert.
                if (result.Length >= 100 && result.Contains("UserProfile/ActivateSubscription"))
                {
                    UserDialogs.Instance.HideLoading();
                    await PersistantData.Current.SaveSettings("SelectedApp", "");
                    await PersistantData.Current.SaveSettings("UserProfile", "");
                    await UserDialogs.Instance.AlertAsync(result, null, null);
                }
                else
                {
                    // Any other reply is taken as profile text: it is saved, parsed into Profile,
                    // and copied into the global settings.
                    await PersistantData.Current.SaveSettings("UserProfile", result);
                    var profile = new Profile(result);
                    //for save profile data to memory to use later.
                    App.CurrentProfile = profile;
                    GlobalSettingsDataSource.Current.SelectedProfile = profile.loginind1;
                    GlobalSettingsDataSource.Current.UserProfileId = Convert.ToInt32(profile.UserprofileId.ToString());
                    GlobalSettingsDataSource.Current.SelectedProfileRankName = profile.BeltRank1;
                    GlobalSettingsDataSource.Current.SelectedProfileImageId = profile.AvatarId1;
                }
            }
        }
        #endregion
    }
}
