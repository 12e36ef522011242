/*
 * Builds a badge gallery from a view model. Each badge's base64 icon is decoded into an image, and
 * that image is added to wrapLayout with the badge name under it. Tapping the image opens
 * BadgeCarouselPage for that badge. A loading dialog covers the build and is hidden in finally. A
 * toast appears instead when the badge list is null or empty. Each appearance records the page
 * name and sends an analytics page view.
 */
using System;
using Xamarin.Forms;
using Almetec.Dependency;
using System.Linq;
using FFImageLoading.Forms;
using Acr.UserDialogs;
using Xamarin.Forms.Maps;
using Newtonsoft.Json;
using System.Net.Http;
using System.IO;
using Almetec.ViewModels;
using Almetec.Models;
using System.Text.RegularExpressions;
using Plugin.InAppBilling;
using Microsoft.CSharp;

using Xamarin.Auth;
using Almetec.Utilities;

namespace Almetec.Views
{
    public partial class BadgesPage : ContentPage
    {
        BadgesPageViewModel badgesData;
        public BadgesPage(BadgesPageViewModel _badgesData)
        {
            InitializeComponent();
            NavigationPage.SetBackButtonTitle(this, "");
            // The same view model serves as the binding context and as the badge list read below.
            BindingContext = badgesData = _badgesData;
            App.isProfileBackClicked = true;
            DependencyService.Get<IAnalyticsService>().TrackPageView("Badges");
            try
            {

                // The null and empty branches never hide this dialog themselves; the finally block
                // does it for every path.
                UserDialogs.Instance.ShowLoading("Loading badges...");

                if (badgesData.Badges != null)
                {
                    if (badgesData.Badges.Count > 0)
                    {
                        foreach (var badge in badgesData.Badges)
                        {
                            // An empty or null icon gives a null source and a blank image. Icon
                            // text that is not valid base64 makes Convert.FromBase64String throw.
                            // The catch then stops the loop, and the badges already added stay on
                            // screen.
                            var badgeIcon = new Image { Source = ConvertUri(badge.icon), WidthRequest = 70, HeightRequest = 70, Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };

                            badgeIcon.GestureRecognizers.Add(new TapGestureRecognizer
                            {
                                TappedCallback = (v, o) =>
                                {
                                    // The foreach variable is fresh on each pass, so every tap
                                    // opens the badge it was attached to. The icon is decoded
                                    // again for the new page, and that page's title is the badge
                                    // name.
                                    Navigation.PushAsync(new BadgeCarouselPage(ConvertUri(badge.icon), badge.name), true);
                                }
                            });


                            var nameLabel = new Label
                            {
                                Text = badge.name,
                                BackgroundColor = Color.Transparent,
                                HorizontalOptions = LayoutOptions.Center,
                                VerticalOptions = LayoutOptions.Center,
                                TextColor = Color.White,
                                FontSize = 12
                            };
                            var stack = new StackLayout();
                            stack.Children.Add(badgeIcon);
                            stack.Children.Add(nameLabel);
                            // Stacks are appended in list order, so the gallery follows the order
                            // of Badges.
                            wrapLayout.Children.Add(stack);
                        }
                        UserDialogs.Instance.HideLoading();
                    }
                    else if (badgesData.Badges != null && badgesData.Badges.Count == 0)
                    {
                        CommonUtility.ShowToast("You don't have any Badges!", ToastPosition.Bottom, 2500);
                    }
                }
                else
                {
                    CommonUtility.ShowToast("You don't have any Badges!", ToastPosition.Bottom, 2500);
                }
            }
            catch
            {
                // Failures are swallowed without a message. The user sees only whatever part of
                // the gallery was built.
                UserDialogs.Instance.HideLoading();
                IsBusy = false;
            }
            finally
            {
                IsBusy = false;
                UserDialogs.Instance.HideLoading();
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.CurrentPageName = "badgespage";
            if (Navigation.NavigationStack.Count > 0)
            {
                DependencyService.Get<IAnalyticsService>().TrackPageView(Navigation.NavigationStack.Last()?.Title);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        private ImageSource ConvertUri(string datauri)
        {
            ImageSource source;
            if (!string.IsNullOrEmpty(datauri))
            {
                // The type group lazily takes text up to the first comma, and the data group takes
                // everything after it.
                String pattern = @"data:image/(?<type>.+?),(?<data>.+)";
                // Because the first comma in body is the one in this prefix, the data group equals
                // datauri unchanged for input without line breaks. For example, "XYZ" yields type
                // "gif;base64" and data "XYZ".
                string body = "data:image/gif;base64," + datauri;
                Match match = Regex.Match(body, pattern);
                String base64data = match.Groups["data"].Value;
                byte[] binData = Convert.FromBase64String(base64data);
                using (new MemoryStream(binData))
                {
                    // The factory wraps binData in a new stream on each call, so every load of the
                    // source reads the bytes from the start.
                    source = ImageSource.FromStream(() => new MemoryStream(binData));

                }
                return source;

            }
            else
            {
                // A null source leaves the Image empty rather than failing.
                return null;
            }
        }
    }
}
