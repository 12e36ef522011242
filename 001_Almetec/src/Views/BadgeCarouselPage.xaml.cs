/*
 * Shows one badge image as the content of a page titled with the passed text, replacing whatever
 * layout InitializeComponent built, and sends an analytics page view with the top page's title
 * each time the page appears.
 */
using Xamarin.Forms;
using Almetec.Dependency;
using System.Linq;
using FFImageLoading.Forms;
using Acr.UserDialogs;
using Xamarin.Forms.Maps;
using Newtonsoft.Json;
using System.Net.Http;
using Almetec.ViewModels;
using Almetec.Models;


namespace Almetec.Views
{
    public partial class BadgeCarouselPage : ContentPage
    {
        
         private int currentIndex;

        private string name;
        private ImageSource imageSource;

        public BadgeCarouselPage(ImageSource imageSource, string title)
        {
            InitializeComponent();
            // An empty back-button title here means any page pushed on top of this one shows a
            // back arrow with no text.
            NavigationPage.SetBackButtonTitle(this, "");
            Title = title;
            RelativeLayout rlayout = new RelativeLayout();
            Image icon = new Image { Source = imageSource, WidthRequest = 50, HeightRequest = 50, Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };


            // Both the width and height constraints read the parent's width, so the image gets a
            // square box (a 360-wide parent gives 360 by 360), and AspectFit keeps the picture's
            // proportions inside it.
            rlayout.Children.Add(icon, Constraint.Constant(0), Constraint.Constant(0), Constraint.RelativeToParent((parent) => { return parent.Width; }), Constraint.RelativeToParent((parent) => { return parent.Width; }));
            Content = rlayout;
            IsBusy = false;

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.CurrentPageName = "badgescarouselpage";
            if (Navigation.NavigationStack.Count > 0)
            {
                // The Count check keeps Last() from throwing on an empty navigation stack.
                DependencyService.Get<IAnalyticsService>().TrackPageView(Navigation.NavigationStack.Last()?.Title);
            }
        }

       
    }
}
