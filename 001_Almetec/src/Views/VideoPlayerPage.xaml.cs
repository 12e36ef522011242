/*
 * Plays or opens one item from a skill's list of media assets. Video plays in the embedded player,
 * audio on Android goes through the IAudio platform service, and PDFs, web pages and images open
 * on pushed pages or the system launcher. The constructor picks the starting item by index, sizes
 * the player to its thumbnail's ratio and may start audio. Tapping a list row runs the same choice
 * again for the new item. The fields set there, mainly assetType and videoUrl, later drive the
 * layout in OnSizeAllocated and the delayed audio check in OnAppearing. On Android, fullscreen is
 * tracked through IsNavigatingBack.
 */
namespace Almetec.Views
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Almetec.Dependency;
    using Almetec.Models;
    using Almetec.Utilities;
    using Almetec.ViewModels;
    using Octane.Xam.VideoPlayer.Events;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VideoPlayerPage : ContentPage
    {
        /// <summary>
        /// Set by the Android Fullscreen toolbar item. While true, the back button returns to
        /// portrait and stops audio instead of leaving, then clears the flag. On Android,
        /// OnAppearing pops the page if it is still set.
        /// </summary>
        public bool IsNavigatingBack = false;

        /// <summary>
        /// These fields describe the item now shown. The constructor fills them from the starting
        /// index and VideoSelectedSelected replaces them on each tap. assetType and videoUrl decide
        /// between the player, the audio controls and other pages.
        /// </summary>
        private string videoUrl = string.Empty;
        private string assetType = string.Empty;
        private string assetDescription = string.Empty;
        private string assetTitle = string.Empty;
        private string assetId = string.Empty;
        private bool isExternal = false;
        private double width;
        private double height;
        /// <summary>
        /// The player height is the page width divided by this ratio, so a 360-wide page with the
        /// default 1.5 gives a 240-high player. It is replaced by CommonUtility.DeterminRatio of
        /// the current thumbnail.
        /// </summary>
        private double imgSize = 1.5;
        AppLinkEntry _appLink;

        /// <summary>
        /// Called on every size change, including rotation. Landscape makes the player fill the
        /// screen and portrait restores the list and the ratio-based size.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            try
            {
                base.OnSizeAllocated(width, height);

                // The list takes 55% of the allocated height, so an 800-high page gives 440.
                vedioListView.HeightRequest = height * 0.55;
                if (this.width != width || this.height != height)
                {
                    // Landscape branch. The list and navigation bar are hidden, and width *
                    // (height / width) reduces to the height, so an 800x360 allocation gives a
                    // player 800 wide and 360 high.
                    if (width > height)
                    {
                        vedioListView.IsVisible = false;
                        vedioPlayer.WidthRequest = width;

                        vedioPlayer.HeightRequest = width * (height / width);
                        previewLayout.HeightRequest = width * (height / width);
                        NavigationPage.SetHasNavigationBar(this, false);
                    }
                    else
                    {
                        // On Android, audio is played by IAudio, not the player, so the player and
                        // preview are hidden and the audio controls are shown instead.
                        if ((this.assetType == "audio" || this.videoUrl.Contains("mp3")) && Xamarin.Forms.Device.RuntimePlatform == Device.Android)
                        {
                            this.vedioPlayer.IsVisible = false;
                            this.previewLayout.IsVisible = false;
                            this.audioControls.IsVisible = true;
                        }
                        else
                        {
                            // && binds tighter than ||, so this is true for video on any platform,
                            // or for audio on iOS only.
                            if (this.assetType == "video" || this.assetType == "audio" && Xamarin.Forms.Device.RuntimePlatform == Device.iOS)
                            {
                                this.vedioPlayer.IsVisible = true;
                                this.previewLayout.IsVisible = true;
                            }
                            else
                            {
                                this.vedioPlayer.IsVisible = false;
                                this.previewLayout.IsVisible = false;
                            }
                        }

                        vedioListView.IsVisible = true;
                        // Portrait sizes come from the main page width rather than the width
                        // passed in, and use the stored thumbnail ratio.
                        vedioPlayer.WidthRequest = Application.Current.MainPage.Width;
                        vedioPlayer.HeightRequest = Application.Current.MainPage.Width / this.imgSize;
                        previewLayout.HeightRequest =
                            Application.Current.MainPage.Width / this.imgSize;
                        NavigationPage.SetHasNavigationBar(this, true);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only builds the XAML. No binding context or item is set, so every field keeps its empty
        /// default.
        /// </summary>
        public VideoPlayerPage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// selectedVideoIndex must be a valid index into skillItem.videos. The ratio lookup below
        /// reads that entry before anything else, so an out-of-range index throws an
        /// IndexOutOfRangeException there.
        /// </summary>
        public VideoPlayerPage(Skillitem skillItem, string backgroundImage, int selectedVideoIndex = 0)
        {
            this.videoUrl = string.Empty;
            this.assetType = string.Empty;
            this.assetDescription = string.Empty;
            this.assetTitle = string.Empty;
            this.assetId = string.Empty;
            this.imgSize = 1.5;

            this.InitializeComponent();
            this.BindingContext = new VideoPlayerPageViewModel
            {
                SelectedSkillItem = skillItem,
                BackgroundImage = null
            };
            // Starts from the view model's URL. It is replaced below by the chosen item's URL only
            // if that URL passes ValidateVideoUrl.
            this.videoUrl = (this.BindingContext as VideoPlayerPageViewModel).CurrentVedioUrl;
            NavigationPage.SetBackButtonTitle(this, string.Empty);

            imgSize = CommonUtility.DeterminRatio(skillItem.videos[selectedVideoIndex].thumbnail);
            vedioPlayer.WidthRequest = Application.Current.MainPage.Width;
            // A ratio below 1 means a tall thumbnail, and the player is then made square instead.
            // For example, width 360 with ratio 0.75 would give 480, but the player stays 360
            // high.
            if (imgSize < 1)
            {
                vedioPlayer.HeightRequest = Application.Current.MainPage.Width;
            }
            else
            {
                vedioPlayer.HeightRequest = Application.Current.MainPage.Width / imgSize;
            }

            if (Xamarin.Forms.Device.RuntimePlatform == Device.Android)
            {
                // Android only. Forcing landscape brings OnSizeAllocated into its landscape
                // branch, and setting IsNavigatingBack makes the next back press undo fullscreen
                // rather than leave.
                ToolbarItem tollbarItem = new ToolbarItem { Text = "Fullscreen" };
                tollbarItem.Clicked += async (sender, e) =>
                {
                    DependencyService.Get<IOrientationHandler>().ForceLandscape();
                    NavigationPage.SetHasNavigationBar(this, false);
                    this.IsNavigatingBack = true;
                };
                this.ToolbarItems.Add(tollbarItem);
            }

            if (skillItem.videos.Length >= 0)
            {
                // The chosen item's details are copied into the fields that the layout, analytics
                // and deep-link code read.
                var selectedVedioUrl = skillItem.videos[selectedVideoIndex].url;
                assetDescription = skillItem.videos[selectedVideoIndex].desc;
                assetTitle = skillItem.videos[selectedVideoIndex].name;
                assetId = skillItem.videos[selectedVideoIndex].id.ToString();
                assetType = skillItem.videos[selectedVideoIndex].AssetType;

                // For a PDF the player is emptied and hidden along with the loading indicator.
                // Nothing opens from the constructor.
                if (assetType == "pdf" || selectedVedioUrl.EndsWith(".pdf", StringComparison.InvariantCultureIgnoreCase))
                {
                    activityIndicator.IsVisible = false;
                    vedioPlayer.IsVisible = false;
                    vedioPlayer.Source = null;
                    vedioPlayer.Stop();
                }
                else
                {
                    // A valid URL shows the player and the loading indicator. VedioPlayer_Playing
                    // hides the indicator once playback starts. An invalid URL leaves videoUrl at
                    // the view model's value.
                    if (CommonUtility.ValidateVideoUrl(selectedVedioUrl))
                    {
                    videoUrl = selectedVedioUrl;
                    vedioPlayer.IsVisible = true;
                        activityIndicator.IsVisible = true;
                    }
                    else
                    {
                        vedioPlayer.IsVisible = true;
                    }
                }
            }

            // Index 0 leaves the list with no selected row.
            if (selectedVideoIndex > 0)
            {
                vedioListView.SelectedItem = skillItem.videos[selectedVideoIndex];
            }

            DependencyService.Get<IAnalyticsService>()
                                .TrackPageView(this.assetTitle);

            // Android audio starts at once through playAudio, which reads the videoUrl set above.
            // On iOS the player handles audio itself.
            if (this.assetType == "audio" || this.videoUrl.Contains("mp3"))
            {
                if (Xamarin.Forms.Device.RuntimePlatform == Device.Android)
                {
                    this.vedioPlayer.Source = null;
                    this.vedioPlayer.Stop();
                    playAudio();
                }
            }
        }

        /// <summary>
        /// Raised when playback begins and ends the loading state shown while the source loads.
        /// </summary>
        private void VedioPlayer_Playing(object sender, VideoPlayerEventArgs e)
        {
            activityIndicator.IsRunning = false;
            activityIndicator.IsVisible = false;
        }

        /// <summary>
        /// Always returns true, so the platform's default back handling never runs and the page
        /// pops itself. PopAsync is not awaited.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (IsNavigatingBack)
            {
                DependencyService.Get<IOrientationHandler>().ForcePortrait();
                DependencyService.Get<IAudio>().Stop();
                IsNavigatingBack = false;
                return true;
            }

            Navigation.PopAsync(); // handle when user presses hardware back button


            return true;
        }

        /// <summary>
        /// A null Parent means the page has been removed from its navigation parent. On Android the
        /// IAudio playback is stopped so it doesn't keep playing after the page is gone.
        /// </summary>
        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (this.Parent == null && Xamarin.Forms.Device.RuntimePlatform == Device.Android)
            {
                DependencyService.Get<IAudio>().Stop();
            }
        }

        /// <summary>
        /// Handler for a tapped list row. It applies the same per-type choice as the constructor to
        /// the tapped item. At the end it clears the selection so the same row can be tapped again;
        /// the event that clearing raises arrives with a null item and is skipped.
        /// </summary>
        private async void VideoSelectedSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                this.assetDescription = (e.SelectedItem as Models.Video).desc;
                this.assetTitle = (e.SelectedItem as Models.Video).name;
                this.assetId = (e.SelectedItem as Models.Video).id.ToString();
                var selectedVedioUrl = (e.SelectedItem as Models.Video).url;
                this.assetType = (e.SelectedItem as Models.Video).AssetType;
                this.isExternal = (e.SelectedItem as Models.Video).IsExternal;
                // The title, analytics and iOS deep link follow the tapped item, so AddDeepLink
                // must run after assetId, assetTitle and assetDescription are updated.
                Title = this.assetTitle;

                DependencyService.Get<IAnalyticsService>().TrackPageView("Video Clicked: " + this.assetTitle + " URL: " + selectedVedioUrl);
                AddDeepLink();
                // Pausing first keeps the previous clip from playing while another page or audio
                // source takes over.
                vedioPlayer.Pause();

                // A URL with ".pdf" anywhere in it counts as a PDF here, whereas the constructor
                // checks only the ending. Android uses the PDF view and other platforms the web
                // page.
                if (this.assetType == "pdf" || selectedVedioUrl.Contains(".pdf"))
                {
                    string filename = (e.SelectedItem as Models.Video).name;
                    if (Device.RuntimePlatform == Device.Android)
                    {
                        await Navigation.PushAsync(new PdfDodumentView(new PdfDocEntity() { FileName = filename,Url= selectedVedioUrl}));
                    }
                    else
                    {
                    await Navigation.PushAsync(new CommonWebPage(selectedVedioUrl, filename));
                    }
                }
                else
                {
                    // Any running IAudio playback is stopped before playAudio starts the new clip.
                    // videoUrl must be set first because playAudio reads it.
                    if ((this.assetType == "audio" || selectedVedioUrl.Contains("mp3")) && Xamarin.Forms.Device.RuntimePlatform == Device.Android)
                    {
                        this.videoUrl = selectedVedioUrl;
                        this.vedioPlayer.Source = null;
                        this.vedioPlayer.Stop();
                        this.vedioPlayer.IsVisible = false;
                        this.activityIndicator.IsVisible = false;
                        DependencyService.Get<IAudio>().Stop();
                        playAudio();
                    }
                    else
                    {
                        if (this.assetType == "video" || this.assetType == "audio" && Xamarin.Forms.Device.RuntimePlatform == Device.iOS)
                        {
                            // Setting CurrentVedioUrl on the view model is what changes the bound
                            // player Source. The size fields only resize the player to the new
                            // thumbnail's ratio. An audio clip before this one hid the player and
                            // set its Source by hand, which drops the binding, so both come back.
                            if (CommonUtility.ValidateVideoUrl(selectedVedioUrl))
                            {
                                this.videoUrl = selectedVedioUrl;
                                vedioPlayer.IsVisible = true;
                                vedioPlayer.SetBinding(FormsVideoLibrary.VideoPlayer.SourceProperty, nameof(VideoPlayerPageViewModel.CurrentVedioUrl));
                                this.imgSize = CommonUtility.DeterminRatio((e.SelectedItem as Models.Video).thumbnail);
                                vedioListView.IsVisible = true;
                                vedioPlayer.WidthRequest = Application.Current.MainPage.Width;
                                vedioPlayer.HeightRequest = Application.Current.MainPage.Width / this.imgSize;
                                previewLayout.HeightRequest = Application.Current.MainPage.Width / this.imgSize;
                                this.activityIndicator.IsVisible = true;
                                (this.BindingContext as VideoPlayerPageViewModel).CurrentVedioUrl = selectedVedioUrl;
                            }

                        }
                        else
                        {
                            // External web items go to the system launcher, but only when the
                            // device reports it can open the URL; otherwise nothing happens.
                            // Internal ones open in CommonWebPage.
                            if(this.assetType=="web")
                            {
                                if (this.isExternal)
                                {
                                    var canOpen=await Launcher.CanOpenAsync(selectedVedioUrl);
                                    if (canOpen)
                                    {
                                      await Launcher.OpenAsync(selectedVedioUrl);
                                    }
                                }
                                else
                                {
                                    this.activityIndicator.IsVisible = true;
                            await Navigation.PushAsync(new CommonWebPage(selectedVedioUrl, (e.SelectedItem as Models.Video).name), App.IsAnimationEnabled);
                                }
                            }
                            else
                            {
                                // Images and any other unrecognised type both open in
                                // CommonWebPage.
                                if (this.assetType == "img")
                                {
                                    this.activityIndicator.IsVisible = true;
                                    await Navigation.PushAsync(new CommonWebPage(selectedVedioUrl, (e.SelectedItem as Models.Video).name), App.IsAnimationEnabled);
                                }
                                else
                        {
                            this.activityIndicator.IsVisible = true;
                            await Navigation.PushAsync(new CommonWebPage(selectedVedioUrl, (e.SelectedItem as Models.Video).name), App.IsAnimationEnabled);
                                }
                            }
                        }
                    }
                }

                selectedVedioUrl = null;
            }

            (sender as ListView).SelectedItem = null;
        }

        /// <summary>
        /// Empty override. Leaving the page does not pause the player here; audio is stopped by
        /// OnParentSet, the back button or the Stop button.
        /// </summary>
        protected override void OnDisappearing()
        {
        }

        /// <summary>
        /// Each time the page shows, it forces portrait, makes the player visible, logs the top
        /// page's title and re-registers the deep link.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            App.CurrentPageName = "videoplayerpage";
            DependencyService.Get<IOrientationHandler>().ForcePortrait();
            vedioPlayer.IsVisible = true;

            if (Navigation.NavigationStack.Count > 0)
            {
                DependencyService.Get<IAnalyticsService>().TrackPageView(Navigation.NavigationStack.Last()?.Title);
            }

            AddDeepLink();

            if (Xamarin.Forms.Device.RuntimePlatform == Device.Android)
            {
                DependencyService.Get<IOrientationHandler>().SetDefaultOrientation();
                // Coming back with IsNavigatingBack still set pops this page as well.
                if (this.IsNavigatingBack)
                {
                    await Navigation.PopAsync();
                }
            }
            // The player was just made visible, so after a one-second wait Android audio hides and
            // empties it again. Task.Run keeps the wait off the UI thread, and the control changes
            // are posted back to the main thread.
            await Task.Run(async () =>
            {
                await Task.Delay(1000);
                try
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        if (this.videoUrl.Contains("mp3") || assetType == "audio")
                        {
                            if (Xamarin.Forms.Device.RuntimePlatform == Device.Android)
                            {
                                this.vedioPlayer.Source = null;
                                this.vedioPlayer.Stop();
                                this.vedioPlayer.IsVisible = false;
                            }
                        }
                    });
                }
                catch (Exception)
                {
                }
            });
        }

        /// <summary>
        /// iOS only. Registers an app link whose URI is App.AppLinkUri followed directly by
        /// assetId, with the item's title and description. Any failure while building or
        /// registering it is caught and no link is added.
        /// </summary>
        private void AddDeepLink()
        {
            try
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    var appLink = new Xamarin.Forms.AppLinkEntry()
                    {
                        AppLinkUri = new Uri(string.Format(App.AppLinkUri + this.assetId)),
                        Thumbnail = ImageSource.FromFile("Icon.png"),
                        Description = string.Format(this.assetDescription),
                        Title = string.Format(this.assetTitle),
                        IsLinkActive = true
                    };
                    Application.Current.AppLinks.RegisterLink(appLink);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Resumes the IAudio playback rather than restarting it from the beginning.
        /// </summary>
        private void PlayClicked(object sender, EventArgs e)
        {
            DependencyService.Get<IAudio>().ContinuePlaying();
        }


        private void PauseClicked(object sender, EventArgs e)
        {
            DependencyService.Get<IAudio>().Pause();
        }

        private void StopClicked(object sender, EventArgs e)
        {
            DependencyService.Get<IAudio>().Stop();
        }

        /// <summary>
        /// Clears and stops the video player so it can't play alongside the audio, then hands
        /// videoUrl to IAudio. Callers must set videoUrl before calling this.
        /// </summary>
        public async void playAudio()
        {
            this.vedioPlayer.Source = null;
            this.vedioPlayer.Stop();
            DependencyService.Get<IAudio>().PlayAudioFile(videoUrl);
        }
    }
}
