using System.Threading.Tasks;
using Almetec.Models;
using Almetec.Utilities;

namespace Almetec.ViewModels
{
    /// <summary>
    /// Backs the add-profile screen: a new family profile's name, login id, PIN, adult or kid,
    /// belt and avatar (1 to 17). Starts as an adult with avatar 1.
    /// </summary>
    public class ProfileAddPageViewModel : ViewModelBase
    {
        public ProfileAddPageViewModel()
        {
            IsAdult = true;
            CurrentIcon = 1;
        }

        private bool _isAdult;
        public bool IsAdult
        {
            get { return _isAdult; }
            set { SetProperty(ref _isAdult, value); }
        }

        private string _selectedBeltIcon;
        public string SelectedBeltIcon
        {
            get { return _selectedBeltIcon; }
            set { SetProperty(ref _selectedBeltIcon, value); }
        }

        private string _beltName;
        public string BeltName
        {
            get { return _beltName; }
            set { SetProperty(ref _beltName, value); }
        }

        private string _fullName;
        public string FullName
        {
            get { return _fullName; }
            set { SetProperty(ref _fullName, value); }
        }

        private string _pinCode;
        public string PinCode
        {
            get { return _pinCode; }
            set { SetProperty(ref _pinCode, value); }
        }

        private string _loginId;
        public string LoginId
        {
            get { return _loginId; }
            set { SetProperty(ref _loginId, value); }
        }

        /// <summary>Avatar number, 1 to 17 (image "profile{CurrentIcon}.png").</summary>
        private int _currentIcon;
        public int CurrentIcon
        {
            get { return _currentIcon; }
            set { SetProperty(ref _currentIcon, value); }
        }

        /// <summary>
        /// Sends the new profile to the server and, on a usable reply (the whole profile string,
        /// longer than 100 characters), replaces the cached "UserProfile" setting with it. A short
        /// or empty reply means the profile was not added (e.g. a duplicate login id).
        /// </summary>
        public async Task<bool> AddProfileAsync()
        {
            bool output = false;
            string profiles = await SingletonBase<ProfileDataSource>.Current.AddorUpdateProfileAsync(FullName, LoginId, PinCode, BeltName, IsAdult, CurrentIcon);
            if (!string.IsNullOrEmpty(profiles) && profiles.Length > 100)
            {
                output = true;

                SingletonBase<PersistantData>.Current.DeleteSettings("UserProfile");
                await SingletonBase<PersistantData>.Current.SaveSettings("UserProfile", profiles);
            }
            return output;
        }
    }
}
