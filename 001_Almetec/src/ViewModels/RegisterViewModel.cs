/*
 * Holds registration state for a view: the navigation handle passed to the constructor, a fresh
 * RegisterModel, and display fields for school name, app name and background image.
 */
using Xamarin.Forms;
using Almetec.Models;

namespace Almetec.ViewModels
{
    public class RegisterViewModel : ViewModelBase
    {
        public INavigation Navigation { get; set; }

        private RegisterModel _register;
        public RegisterModel Register
        {
            get { return _register; }
            set
            {
                SetProperty(ref _register, value);
            }
        }

        public RegisterViewModel(INavigation navigation)
        {
            Navigation = navigation;
            Register = new RegisterModel();
        }

        /// <summary>
        /// These auto-properties raise no change notification, unlike Register.
        /// </summary>
        public string SchoolName { get; set; }

        public string AppName { get; set; }

        public ImageSource BackGrndImg { get; set; }

        public Xamarin.Forms.Command RegisterUser
        {
            get
            {
                // A new command object is built on every read of RegisterUser.
                return new Xamarin.Forms.Command(async () =>
                {

                });
            }
        }
    }
}
