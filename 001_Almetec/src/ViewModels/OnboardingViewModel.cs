/*
 * Backs a four-page onboarding carousel (three image pages and one video page) whose current index
 * is bound through Position. Each change of Position resets the button label to "GOT IT" on the
 * last page and "SKIP" elsewhere. SkipCommand uses the same last-page test either to advance one
 * page or to end onboarding by clearing the app's first-launch flag and closing the modal page.
 */
using System.Collections.ObjectModel;
using Almetec.Models;
using Xamarin.Forms;

namespace Almetec.ViewModels
{
    public class OnboardingViewModel : ViewModelBase
    {
        private ObservableCollection<OnboardingModel> _images;
        private int position;

        private string skipButtonText;

        public ObservableCollection<OnboardingModel> Images
        {
            get => _images;
            set => SetProperty(ref _images, value);
        }

        public int Position
        {
            get => position;
            set
            {
                // The label is refreshed only when SetProperty reports that the index actually
                // changed.
                if (SetProperty(ref position, value))
                {
                    UpdateSkipButtonText();
                }
            }
        }

        public string SkipButtonText
        {
            get => skipButtonText;
            set => SetProperty(ref skipButtonText, value);
        }

        public System.Windows.Input.ICommand SkipCommand { get; set; }

        public OnboardingViewModel()
        {
            // The label is set directly here because Images is still null at this point, and
            // UpdateSkipButtonText would read Images.Count.
            SetSkipButtonText("SKIP");
            InitializeOnBoarding();
            InitializeSkipCommand();
        }

        public void SetSkipButtonText(string skipButtonText)
        {
            SkipButtonText = skipButtonText;
        }

        void InitializeOnBoarding()
        {
            Images = new ObservableCollection<OnboardingModel>
            {
                new OnboardingModel
                {
                    // Each page is either an image page named by ImageUrl or a video page with
                    // OnboardingVideoUrl, and its two visibility flags are set to match.
                    Title = "Profiles",
                    Content = "Have up to 5 profiles on your account! Tap the profile to access. Select Edit or Add. Change your avatar to suite your personal style.",
                    ImageUrl = "allprofileshelp",
                    IsImageVisible = true,
                    IsVideoVisible = false
                },
                new OnboardingModel
                {
                    Title = "Workout Journals",
                    Content = "Keeping a journal has been proven to accelerate the learning process across all sports, as well as keep track of current objectives and set goals.",
                    ImageUrl = "journalshelp",
                    IsImageVisible = true,
                    IsVideoVisible = false
                },
                new OnboardingModel
                {
                    Title = "Leaderboards",
                    Content = "Track and compare training scores with other school branches, ranks, and programs, motivating students to become leaders in their respective ranks.",
                    ImageUrl = "leaderboardhelp",
                    IsImageVisible = true,
                    IsVideoVisible = false
                },
                new OnboardingModel
                {
                    Title = "Video",
                    Content = "Track and compare training scores with other school branches, ranks, and programs, motivating students to become leaders in their respective ranks.",
                    OnboardingVideoUrl = "https://media.example/onboarding/intro_1280x720.mp4?sig=YOUR_SAS_SIGNATURE",
                    IsImageVisible = false,
                    IsVideoVisible = true
                }
            };
        }

        public void InitializeSkipCommand()
        {
            SkipCommand = new Xamarin.Forms.Command(() =>
            {
                // On the last page the command leaves onboarding, and on any other page it only
                // moves forward, so it never runs past the end.
                if (LastPositionReached())
                {
                    ExitOnBoarding();
                }
                else
                {
                    MoveToNextPosition();
                }
            });
        }

        public void ExitOnBoarding()
        {
            App.isFirstLaunch = false;
            // Closes the top modal page on the current main page's navigation stack.
            Xamarin.Forms.Application.Current.MainPage.Navigation.PopModalAsync();
        }

        public void MoveToNextPosition()
        {
            // Advances Position by one through its setter, e.g. from 2 to 3 on the four pages,
            // which also switches the label to "GOT IT".
            var currentPos = ++Position;
            Position = currentPos;
        }

        public bool LastPositionReached()
        {
            // With four pages the last index is 3.
            return Position == Images.Count - 1;
        }

        public void UpdateSkipButtonText()
        {
            if (LastPositionReached())
                SetSkipButtonText("GOT IT");
            else
                SetSkipButtonText("SKIP");
        }
    }
}
