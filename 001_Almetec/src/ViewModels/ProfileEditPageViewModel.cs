/*
 * Holds the fields of a profile edit form and sends them to the profile data source, which returns
 * the profile as a string. Each property raises a change notification through SetProperty so a
 * bound page can track it. The update, image update and delete methods each return a success flag.
 * On success they replace the cached "UserProfile" setting in PersistantData with the returned
 * string, so later reads of that setting see the new profile. Exceptions from the data source or
 * the settings store reach the caller unchanged.
 */
using System;
using System.Threading.Tasks;
using Almetec.Utilities;

namespace Almetec.ViewModels
{
    public class ProfileEditPageViewModel : ViewModelBase
    {
        /// <summary>
        /// New instances start with IsAdult true, so the caller must set it to false for a
        /// non-adult profile before saving.
        /// </summary>
        public ProfileEditPageViewModel()
        {
            IsAdult = true;
        }
        private int _studentId;

        public int StudentId
        {
            get { return _studentId; }
            set
            {
                SetProperty(ref _studentId, value);
            }
        }

        private bool _isAdult;

        public bool IsAdult
        {
            get
            {

                return _isAdult;
            }
            set
            {
                SetProperty(ref _isAdult, value);
            }
        }

        private string _selectedBeltIcon;

        public string SelectedBeltIcon
        {
            get { return _selectedBeltIcon; }
            set
            {
                SetProperty(ref _selectedBeltIcon, value);
            }
        }

        private string _beltName;

        public string BeltName
        {
            get { return _beltName; }
            set
            {
                SetProperty(ref _beltName, value);
            }
        }

        private string _fullName;

        public string FullName
        {
            get { return _fullName; }
            set
            {
                SetProperty(ref _fullName, value);
            }
        }
        private string _pinCode;

        public string PinCode
        {
            get { return _pinCode; }
            set
            {
                SetProperty(ref _pinCode, value);
            }
        }
        private string _loginId;

        public string LoginId
        {
            get { return _loginId; }
            set
            {
                SetProperty(ref _loginId, value);
            }
        }

        private Profile _currentProfile;
        public Profile CurrentProfile
        {
            get
            {
                return _currentProfile;
            }
            set
            {
                SetProperty(ref _currentProfile, value);
            }
        }
        private int _currentIcon;

        public int CurrentIcon
        {
            get { return _currentIcon; }
            set
            {
                SetProperty(ref _currentIcon, value);
            }
        }


        private string _profileUrl;

        public string ProfileUrl
        {
            get { return _profileUrl; }
            set
            {
                SetProperty(ref _profileUrl, value);
            }
        }


        /// <summary>
        /// Sends the name, login, PIN, belt, adult flag and icon index to AddorUpdateProfileAsync.
        /// A reply longer than 100 characters counts as success. For example, a 150-character reply
        /// returns true and is cached, while an 80-character or empty reply returns false and
        /// leaves the cached profile untouched.
        /// </summary>
        public async Task<bool> UpdateProfileAsync()
        {
            bool output = false;
            try
            {
                string profiles = await SingletonBase<ProfileDataSource>.Current.AddorUpdateProfileAsync(FullName, LoginId, PinCode, BeltName, IsAdult, CurrentIcon);
                if (profiles.Length > 100)
                {
                    output = true;

                    // The old cached entry is removed before the reply is saved under the same
                    // key. The save is awaited, so the cache holds the new profile before true is
                    // returned.
                    SingletonBase<PersistantData>.Current.DeleteSettings("UserProfile");
                    await SingletonBase<PersistantData>.Current.SaveSettings("UserProfile", profiles);
                }
                else
                {
                    output = false;
                }

            }
            catch (Exception)
            {

                throw;
            }
            return output;

        }
        /// <summary>
        /// Unlike UpdateProfileAsync, this passes the stored UserProfileId and ProfileUrl and no
        /// PIN. Any non-empty reply counts as success, so even a one-character reply is cached and
        /// returns true.
        /// </summary>
        public async Task<bool> UpdateProfileImageAsync()
        {
            bool output = false;
            try
            {
                string profiles = await SingletonBase<ProfileDataSource>.Current.UpdateUserProfileImage(SingletonBase<PersistantData>.Current.UserProfileId, FullName, LoginId, BeltName, IsAdult, CurrentIcon, ProfileUrl);
                if (profiles.Length > 0)
                {
                    output = true;

                    SingletonBase<PersistantData>.Current.DeleteSettings("UserProfile");
                    await SingletonBase<PersistantData>.Current.SaveSettings("UserProfile", profiles);
                }
                else
                {
                    output = false;
                }

            }
            catch (Exception)
            {

                throw;
            }
            return output;

        }
        /// <summary>
        /// Deletes by login and PIN and returns the data source's result. After a successful
        /// delete, the current user profile is fetched again and cached only when it is longer than
        /// 100 characters. A shorter reply still returns true but keeps the old cached profile.
        /// </summary>
        public async Task<bool> DeleteProfileAsync()
        {
            bool output = false;
            try
            {
                bool isDeleted = await SingletonBase<ProfileDataSource>.Current.DeleteProfileAsync(LoginId, PinCode);
                output = isDeleted;

                if (isDeleted)
                {
                    string profiles = await SingletonBase<ProfileDataSource>.Current.GetUserProfile();
                    if (profiles.Length > 100)
                    {

                        SingletonBase<PersistantData>.Current.DeleteSettings("UserProfile");
                        await SingletonBase<PersistantData>.Current.SaveSettings("UserProfile", profiles);
                    }

                }
                else
                {
                    output = false;
                }

            }
            catch (Exception)
            {

                throw;
            }
            return output;

        }
    }
}
