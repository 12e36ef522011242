/*
 * Shows a web chat in a WebView and adapts the navigation bar as the user moves through it. The
 * constructor derives a chat URL from a notification URL, hooks Navigating, then loads url.
 * Channel or group URLs replace the back button with a back image and the channel name, and
 * tapping the image reloads the chat URL and restores the back button. A loading dialog opens on
 * each navigation and closes on Navigated, on non-channel navigation, or after a five-second
 * timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Almetec.Dependency;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almetec.Pages.NewChat
{
    public partial class ChatPage : ContentPage
    {
        /// <summary>
        /// Assigned in the constructor; invoking it reloads url in the WebView instead of leaving
        /// the page.
        /// </summary>
        public Action CustomBackButtonAction { get; set; }

        public static readonly BindableProperty EnableBackButtonOverrideProperty = BindableProperty.Create("EnableBackButtonOverride", typeof(bool), typeof(ChatPage), false, BindingMode.TwoWay);

        public bool EnableBackButtonOverride
        {
            get { return (bool)GetValue(EnableBackButtonOverrideProperty); }
            set { SetValue(EnableBackButtonOverrideProperty, value); }
        }

        public ChatPage(string url, string title)
        {
            NavigationPage.SetBackButtonTitle(this, "");
            Title = title;
            App.isProfileBackClicked = true;
            string chatUrl = "";
            try
            {
                if (!string.IsNullOrEmpty(url) && url.Contains("notification"))
                {
                    // Example: "a/notification/42/7" loses its last segment to give
                    // "a/notification/42", then becomes "a/chat/42"; every occurrence of
                    // "notification" is replaced, not just one.
                    chatUrl = url.Substring(0, url.LastIndexOf('/')).Replace("notification", "chat");
                }
                else
                {
                    chatUrl = url;
                }

            }
            catch (Exception)
            {
                // Reached when url contains "notification" but no '/', since LastIndexOf then
                // returns -1 and Substring throws.
                url = "https://chat.example/Home/Contactus";
            }

            InitializeComponent();




            if (Device.RuntimePlatform == Device.Android)
            {
                ToolbarItems.Add(new ToolbarItem
                {
                    IconImageSource = "homeIcon.png",
                    Order = ToolbarItemOrder.Primary,
                    
                    Command = new Command(() => {

                        NavigateToHome();

                    })
                });
            }


            EnableBackButtonOverride = true;

            if (EnableBackButtonOverride)
            {
                CustomBackButtonAction = async () =>
                {
                    webview.Source = url;
                };

            }

            webview.PropertyChanged += BindableObject_OnBindingContextChanged;
            webview.Navigating += (sender, e) =>
            {
                // Shown for every navigation, including the first load started below, so each
                // branch or a later event has to hide it.
                UserDialogs.Instance.ShowLoading("Loading...");
                if (e.Url.Contains("channel") || e.Url.Contains("group"))
                {
                    UserDialogs.Instance.HideLoading();
                    // The default back button is hidden so the tappable image in the title view
                    // takes its place.
                    NavigationPage.SetHasBackButton(this, false);

                    StackLayout sl = new StackLayout();
                    sl.Orientation = StackOrientation.Horizontal;
                    sl.Margin = new Thickness(-10, 0, 0, 0);
                    var image = new Image();
                    image.Source = "backbutton.png";
                    image.HorizontalOptions = LayoutOptions.Start;
                    // Takes the last path segment of the decoded URL and keeps the text before any
                    // '?': "x/channel/My%20Room?t=1" gives "My Room", while a URL ending in '/'
                    // gives an empty name.
                    string channelName = Regex.Match(Uri.UnescapeDataString(e.Url).Split('/').Last(), @"[^?]+").Value;
                    var label = new Label
                    {
                        Text = channelName,
                        TextColor=Color.White,
                        FontSize = 16,
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        VerticalOptions = LayoutOptions.Center
                    };
                    sl.Children.Add(image);
                    sl.Children.Add(label);

                    NavigationPage.SetTitleView(this, sl);
                    image.GestureRecognizers.Add(new TapGestureRecognizer
                    {
                        Command = new Command(() =>
                        {
                            // Reloads the derived chat URL, removes the image so it cannot be
                            // tapped again, and puts the page title, or "Chat" when it is empty,
                            // back in the label.
                            webview.Source = chatUrl;
                            sl.Children.Remove(image);
                            label.Text = this.Title != "" ? this.Title : "Chat";
                            NavigationPage.SetHasBackButton(this, true);


                        })

                    }); ;
                }
                else
                {
                    UserDialogs.Instance.HideLoading();
                }

            };

            // This fallback runs after the back action is set up, and that action reads url when
            // it runs, so back also goes to the fallback, as does the custom back image.
            if(string.IsNullOrEmpty(url))
            {
                url = "https://chat.example/Home/Contactus";
                chatUrl = url;
            }

            // Loading starts only after the Navigating handler is attached, so the first load also
            // shows the loading dialog.
            webview.Uri = url;
            DependencyService.Get<IAnalyticsService>().TrackPageView("Web View" + url);
            webview.Navigated += (sender, e) => {
                UserDialogs.Instance.HideLoading();
            };
            // Closes the loading dialog after five seconds even if Navigated never fires; this
            // timer starts once per page, not per navigation.
            Task.Run(async () =>
            {
                await Task.Delay(5000);
                UserDialogs.Instance.HideLoading();
            });



        }
        private void BindableObject_OnBindingContextChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Source")
            {

                UrlWebViewSource source = ((WebView)sender).Source as UrlWebViewSource;

                if (source != null)
                {
                    string url = source.Url;
                }
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.CurrentPageName = "chatgroupslisting";
            // The count check keeps Last() from throwing on an empty stack, and the top page's
            // title is reported.
            if (this.Navigation.NavigationStack.Count != 0)
            {
                DependencyService.Get<IAnalyticsService>().TrackPageView(this.Navigation.NavigationStack.Last()?.Title);
            }
        }

        async void NavigateToHome()
        {
            
            await Navigation.PopAsync();
        }
    }
}
