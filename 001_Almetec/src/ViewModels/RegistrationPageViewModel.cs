/*
 * Holds the registration form's name, email, PIN and error text, each raising a change
 * notification when it changes so the page can bind to them and show ErrorText.
 */
using Almetec.Utilities;

namespace Almetec.ViewModels
{
    public class RegistrationPageViewModel : ViewModelBase
    {
        private string _fullName;

        public string FullName
        {
            get { return _fullName; }
            set
            {
                SetProperty(ref _fullName, value);
            }
        }
        private string _email;

        public string Email
        {
            get { return _email; }
            set
            {
                SetProperty(ref _email, value);
            }
        }
        private string _pin;

        public string Pin
        {
            get { return _pin; }
            set
            {
                SetProperty(ref _pin, value);
            }
        }
        private string _errorText;

        public string ErrorText
        {
            get { return _errorText; }
            set
            {
                SetProperty(ref _errorText, value);
            }
        }
        /// <summary>
        /// Captured from PersistantData once, when the view model is created. Later changes to the
        /// persisted id are not seen unless SelectedAppId is set again.
        /// </summary>
        private int _selectedAppId = SingletonBase<PersistantData>.Current.SelectedAppId;

        public int SelectedAppId
        {
            get { return _selectedAppId; }
            set
            {
                SetProperty(ref _selectedAppId, value);
            }
        }
    }
}
