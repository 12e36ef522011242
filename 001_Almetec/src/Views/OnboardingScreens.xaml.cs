using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almetec.Views
{
    /// <summary>
    /// The first-launch tour: slides from OnboardingViewModel, with SKIP and GOT IT.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnboardingScreens : ContentPage
    {
        public OnboardingScreens()
        {
            InitializeComponent();
        }
    }
}
