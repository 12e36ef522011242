/*
 * Exposes the signed-in user's profile, the selected school and the selected app to the profile
 * page, along with whether profile editing is enabled and the matching button opacity.
 * PopulateProfile rebuilds CurrentProfile from the persisted UserProfile and saves its
 * UserprofileId under the "UserProfieId" setting. Editing is enabled only when the profile's
 * loginind1 is non-empty. IsProfileEditEnabled in turn sets IsProfileEditOpacity, so the page
 * reads the flag and the opacity as a matching pair.
 */
using Almetec.BusinessLogic;
using Almetec.DataAccess;
using Almetec.Models;
using Almetec.Utilities;
using System;
using Xamarin.Forms;

namespace Almetec.ViewModels
{
    public class ProfilePageViewModel : ViewModelBase
    {
        public ProfilePageViewModel()
        {
           

        }
        AllSchoolsSchool _selectedSchool;

        public AllSchoolsSchool SelectedSchool
        {
            get { return _selectedSchool; }
            set
            {
                SetProperty(ref _selectedSchool, value);
            }
        }
        AlmetecRoot _selectedApp;

        public AlmetecRoot SelectedApp
        {
            get { return _selectedApp; }
            set
            {
                SetProperty(ref _selectedApp, value);
            }
        }
        Profile _currentProfile;

        /// <summary>
        /// Setting a non-null profile also recomputes IsProfileEditEnabled from loginind1, while a
        /// null profile leaves the flag as it was.
        /// </summary>
        public Profile CurrentProfile
        {
            get { return _currentProfile; }
            set
            {
                SetProperty(ref _currentProfile, value);
                if(_currentProfile != null)
                {
                    if(string.IsNullOrEmpty(_currentProfile.loginind1))
                    {
                        IsProfileEditEnabled = false;
                    }
                    else
                    {
                        IsProfileEditEnabled = true;
                        // Raises the notification again even when the flag was already true, so
                        // bindings are told each time a profile with a login is set.
                        OnPropertyChanged(nameof(IsProfileEditEnabled));
                    }
                }

            }
        }
        bool _isGuest;

        public bool IsGuest
        {
            get { return _isGuest; }
            set
            {
                SetProperty(ref _isGuest, value);
            }
        }
        bool _isProfileEditEnabled;

        public bool IsProfileEditEnabled
        {
            get
            {
                return _isProfileEditEnabled;
            }
            // Opacity is set before the flag, so when the flag's change notification fires the
            // opacity is already 0.5 for disabled or 1.0 for enabled.
            set
            {
                if (value == false)
                {
                    IsProfileEditOpacity = 0.5;
                }
                else
                {
                    IsProfileEditOpacity = 1.0;
                }
                SetProperty(ref _isProfileEditEnabled, value);
            }
        }
        double _isProfileEditOpacity = 1.0;

        public double IsProfileEditOpacity
        {
            get { return _isProfileEditOpacity; }
            set
            {
                SetProperty(ref _isProfileEditOpacity, value);
            }
        }
        /// <summary>
        /// Uses the school's background image when one is set. Otherwise it uses
        /// GetDefaultBackground, which finds the same empty value and returns its fixed fallback
        /// image.
        /// </summary>
        public string AppBackgroundImage
        {
            get
            {

                if(string.IsNullOrEmpty(SingletonBase<SchoolBussinessLogic>.Current.SchoolBackgroundImage))
                {
                    return GetDefaultBackground;
                }
                return SingletonBase<SchoolBussinessLogic>.Current.SchoolBackgroundImage;
            }
        }

        public void PopulateProfile()
        {

            CurrentProfile = new Profile(SingletonBase<PersistantData>.Current.UserProfile);
            if (CurrentProfile != null)
            {
                if (string.IsNullOrEmpty(CurrentProfile.loginind1))
                {
                    IsProfileEditEnabled = false;
                }
                else
                {
                    IsProfileEditEnabled = true;
                    OnPropertyChanged(nameof(IsProfileEditEnabled));
                }
                // Any exception while removing the old id is ignored, so the new id is still
                // saved.
                try
                {
                    SingletonBase<PersistantData>.Current.DeleteSettings("UserProfieId");
                }
                catch (Exception)
                {

                }
                SingletonBase<PersistantData>.Current.SaveSettings("UserProfieId", CurrentProfile.UserprofileId);
            }
            else
            {
                IsProfileEditEnabled = false;
                SingletonBase<PersistantData>.Current.SaveSettings("UserProfieId", "0");
            }
        }

        /// <summary>
        /// Read from SchoolsDataSource on each access rather than stored in this view model.
        /// </summary>
        public Models.Tab AppTab
        {
            get
            {
                return SingletonBase<SchoolsDataSource>.Current.Tab;
            }
        }
    }


}
