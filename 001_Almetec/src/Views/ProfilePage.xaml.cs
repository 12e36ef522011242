/*
 * Shows a user's profile screen. It builds a ProfilePageViewModel from the chosen school, the app
 * and a guest flag, and loads profile data unless the user is a guest. The add and edit tap
 * handlers set ShowAnimation before pushing their pages, so when this page appears again,
 * OnAppearing reloads the profile under the activity indicator. OnAppearing also records a page
 * view, may prompt the user to add a profile, and reveals the main grid.
 */
using System;
using System.Linq;
using Almetec.Dependency;
using Almetec.Models;
using Almetec.Utilities;
using Almetec.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Almetec.Views
{
    public partial class ProfilePage : ContentPage
    {
        private bool isThumbNavVisiable;
        AlmetecRoot SelectedApp;
        AllSchoolsSchool SelectedSchool;
        bool IsGuest;

        public ProfilePage()
        {
            InitializeComponent();
            AddProfileHandlers();
        }

        /// <summary>
        /// Chains to this() so the components and tap handlers exist before the view model is
        /// bound. The parameterless constructor leaves BindingContext unset, while OnAppearing and
        /// the edit handler cast it to ProfilePageViewModel.
        /// </summary>
        public ProfilePage(AllSchoolsSchool selectedSchool, AlmetecRoot selectedApp, bool isGuest) : this()
        {
            SelectedSchool = selectedSchool;
            SelectedApp = selectedApp;
            IsGuest = isGuest;
            var viewModel = new ProfilePageViewModel { SelectedSchool = selectedSchool, SelectedApp = selectedApp, IsGuest = isGuest };
            BindingContext = viewModel;
            if (!isGuest)
                viewModel.PopulateProfile();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.CurrentPageName = "profilepage";

            // Reports the Title of the topmost page in the navigation stack. The null-conditional
            // covers a null last entry.
            if (Navigation.NavigationStack.Count != 0)
                DependencyService.Get<IAnalyticsService>().TrackPageView(Navigation.NavigationStack.Last()?.Title);

            // The prompt appears only for non-guest accounts that have a stored profile whose
            // text, from the first "usertype=" onward, is shorter than 30 characters.
            if (SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"] != "guest@app.example"
                               && SingletonBase<PersistantData>.Current.UserProfile != null
                            && SingletonBase<PersistantData>.Current.UserProfile.Substring(SingletonBase<PersistantData>.Current.UserProfile.IndexOf("usertype=")).Length < 30)
            {
                CommonUtility.ShowAddProfilePrompt("Click on add proifle button to add new profile.");
            }
            // Only the tap handlers set this flag, so the reload runs after returning from the add
            // or edit page. Clearing it stops later appearances from reloading again.
            if (ShowAnimation)
            {
                activityIndicator.IsVisible = true;
                activityIndicator.IsRunning = true;
                if (!((ProfilePageViewModel)this.BindingContext).IsGuest)
                {
                    ((ProfilePageViewModel)this.BindingContext).PopulateProfile();
                }
                activityIndicator.IsVisible = false;
                activityIndicator.IsRunning = false;
                ShowAnimation = false;
            }
            mainGrid.IsVisible = true;

        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            App.isProfileBackClicked = true;
        }

        public bool ShowAnimation
        {
            get;
            set;
        }

        private void AddProfileHandlers()
        {
            var addProfileTap = new TapGestureRecognizer();
            addProfileTap.Tapped += async (s, e) =>
             {
                 ShowAnimation = true;
                 await Navigation.PushAsync(new ProfileAddPage(), App.IsAnimationEnabled);
             };

            this.profileAdd.GestureRecognizers.Add(addProfileTap);

            var editProfileTap = new TapGestureRecognizer();
            editProfileTap.Tapped += async (s, e) =>
            {
                // The edit page opens only when the view model allows editing, and it receives the
                // view model's CurrentProfile.
                if (((ProfilePageViewModel)this.BindingContext).IsProfileEditEnabled)
                {
                    ShowAnimation = true;
                    await Navigation.PushAsync(new ProfileEditPage(((ProfilePageViewModel)this.BindingContext).CurrentProfile), App.IsAnimationEnabled);
                }
            };

            this.profileEdit.GestureRecognizers.Add(editProfileTap);
        }

    }
}
