/*
 * Hosts a web view that opens a given address, a registration address built from the selected app
 * id, or a contact page when no address is given. Its Navigating handler shows a loading dialog on
 * each navigation and then routes by URL substring. Login, account activation,
 * registration-complete and (on iOS) subscription URLs are cancelled: they set App.isLogoutClicked
 * and return to the root page. Channel and group URLs replace the title bar with a custom back
 * image and label. The loading dialog is hidden in each Navigating branch, on Navigated, and by a
 * five-second timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Almetec.Dependency;
using Almetec.Utilities;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Almetec.Views
{
    public partial class CommonWebPage : ContentPage
    {
        public CommonWebPage(string url, string pageTitle = "")
        {
            NavigationPage.SetBackButtonTitle(this, string.Empty);
            Title = pageTitle;
            App.isProfileBackClicked = true;
            InitializeComponent();
            // "Registration" is a keyword rather than an address; it is replaced by the portal
            // registration URL carrying SelectedAppId, which is also stored in
            // App.RegistrationUrl.
            if (url == "Registration")
            {
                App.RegistrationUrl = "https://portal.example/Account/Register?appId=" + SingletonBase<PersistantData>.Current.SelectedAppId.ToString();
                url = App.RegistrationUrl;
            }
            // Despite its name, the handler receives every property change of the web view and
            // reacts only to "Source".
            this.webview.PropertyChanged += BindableObject_OnBindingContextChanged;
            webview.Navigating += (sender, e) =>
            {
                // The dialog is shown before branching, so each branch must hide it, either
                // directly or after showing an alert.
                UserDialogs.Instance.ShowLoading("Loading...");
                // The iOS check runs first; on other platforms a subscription URL falls through to
                // the later substring checks.
                if (e.Url.Contains("UserProfile/Subscriptions") && Device.RuntimePlatform == "iOS")
                {
                    // Cancelling stops the web view from loading the page, and the app returns to
                    // its root page instead.
                    e.Cancel = true;
                    App.isLogoutClicked = true;
                    var alertConfig = new AlertConfig()
                    {
                        Message = "Your subscription is active!. \n Please login to continue.",
                        OkText = "OK",
                        OnAction = () =>
                        {
                            Navigation.PopToRootAsync();
                        }
                    };
                    UserDialogs.Instance.HideLoading();
                    UserDialogs.Instance.Alert(alertConfig);
                }
                else if (e.Url.Contains("/Account/Login"))
                {
                    App.isLogoutClicked = true;
                    e.Cancel = true;
                    UserDialogs.Instance.HideLoading();
                    Navigation.PopToRootAsync();
                }
                else if (e.Url.Contains("UserProfile/ActivateSubscription"))
                {
                    App.isLogoutClicked = true;
                    e.Cancel = true;
                    var alertConfig = new AlertConfig()
                    {
                        Message = "Your account is avtive. \n Please login to continue.",
                        OkText = "OK",
                        OnAction = () =>
                        {
                            Navigation.PopToRootAsync();
                        }
                    };
                    UserDialogs.Instance.HideLoading();
                    UserDialogs.Instance.Alert(alertConfig);
                }
                else if (e.Url.Contains("Account/RegistrationComplete"))
                {
                    App.isLogoutClicked = true;
                    e.Cancel = true;
                    var alertConfig = new AlertConfig()
                    {
                        Message = "Your account has been created. \n Please login to continue.",
                        OkText = "OK",
                        OnAction = () =>
                        {
                            Navigation.PopToRootAsync();
                        }
                    };
                    UserDialogs.Instance.HideLoading();
                    UserDialogs.Instance.Alert(alertConfig);
                }
                else if (e.Url.Contains("channel") || (e.Url.Contains("group")))
                {
                    UserDialogs.Instance.HideLoading();
                    NavigationPage.SetHasBackButton(this, false);
                    StackLayout sl = new StackLayout();
                    sl.Orientation = StackOrientation.Horizontal;
                    sl.Margin = new Thickness(-10, 0, 0, 0);
                    Image image = new Image();
                    image.Source = "backbutton.png";
                    image.HorizontalOptions = LayoutOptions.Start;
                    // Example: ".../group/My%20Team?id=3" unescapes to ".../group/My Team?id=3",
                    // whose last segment is "My Team?id=3"; the pattern keeps the text before '?',
                    // giving "My Team". A URL ending in '/' yields an empty label.
                    var text = Uri.UnescapeDataString(e.Url).Split('/').Last();
                    var match = Regex.Match(text, @"[^?]+");
                    string newText = match.Value;
                    Label label = new Label()
                    {
                        Text = newText,
                        TextColor = Color.White,
                        FontSize = 16,
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        VerticalOptions = LayoutOptions.Center,
                    };
                    sl.Children.Add(image);
                    sl.Children.Add(label);
                    NavigationPage.SetTitleView(this, sl);
                    // A tap goes back one step only when the web view has history, then restores
                    // the standard back button, removes the image and shows the page Title;
                    // without history the tap does nothing.
                    image.GestureRecognizers.Add(new TapGestureRecognizer
                    {
                        Command = new Command(() =>
                        {
                            if (webview.CanGoBack)
                            {
                                webview.GoBack();
                                NavigationPage.SetHasBackButton(this, true);
                                sl.Children.Remove(image);
                                label.Text = Title;
                            }
                        })
                    });

                }
                else
                {
                    UserDialogs.Instance.HideLoading();
                }
            };
            // The null-or-empty check runs after the "Registration" check, so a missing address
            // falls back to the contact page.
            if (string.IsNullOrEmpty(url))
            {
                url = "https://portal.example/Home/Contactus";
            }
            webview.Uri = url;
            // The tracked name is "Web View" joined directly to the URL, with no separator.
            Xamarin.Forms.DependencyService.Get<IAnalyticsService>().TrackPageView("Web View" + url);
            webview.Navigated += (sender, e) =>
            {
                UserDialogs.Instance.HideLoading();
            };
            // The delay runs on a pool thread and hides the dialog after five seconds, whether or
            // not loading has finished.
            Task.Run(async () =>
            {
                await Task.Delay(5000);
                UserDialogs.Instance.HideLoading();
            });
        }

        private void BindableObject_OnBindingContextChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Source")
            {
                var view = sender as WebView;

                if (view.Source is UrlWebViewSource)
                {
                    var urlSource = view.Source as UrlWebViewSource;
                    var url = urlSource.Url;
                }
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Set on every appearance, so the name is current again after returning from a pushed
            // page.
            App.CurrentPageName = "commonwebpage";
            if (Navigation.NavigationStack.Count > 0)
            {
                // The Count check keeps Last from throwing on an empty stack; the top entry is
                // tracked by its Title.
                Xamarin.Forms.DependencyService.Get<IAnalyticsService>().TrackPageView(Navigation.NavigationStack.Last()?.Title);
            }
        }
    }
}
