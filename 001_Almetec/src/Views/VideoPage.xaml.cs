/*
 * Plays one media URL on a page that picks its viewer from the URL and asset type: PDFs go to the
 * PDF view, everything else to the video player. On Android, audio (asset type "audio" or a URL
 * containing "mp3") is handed to the platform IAudio service instead. The video player is cleared
 * and stopped in the constructor, and again one second after the page appears. The audio is
 * stopped once the page loses its parent. With isLandscape set, Android is forced to landscape and
 * the navigation bar is hidden.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Acr.UserDialogs;
using Almetec.Dependency;
using Almetec.ViewModels;
using FormsVideoLibrary;
using Octane.Xam.VideoPlayer.Events;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Almetec.Views
{
	public partial class VideoPage:ContentPage
	{
		private string curUrl;
		private string curassetType;

		public VideoPage(string currentUrl,string assetType,bool isLandscape = true)
		{
			this.InitializeComponent();
			this.curUrl = currentUrl;
			this.curassetType = assetType;
			if(Device.RuntimePlatform=="Android")
			{
				if(isLandscape)
				{
					DependencyService.Get<IOrientationHandler>().ForceLandscape();
					NavigationPage.SetHasNavigationBar(this,false);
				}
			}
			NavigationPage.SetBackButtonTitle(this,"");
			this.mainLayout.IsVisible=true;
			this.BindingContext=new VideoPageViewModel() { CurrentVedioUrl=currentUrl };

			// && binds tighter than ||, so asset type "pdf" alone picks the PDF view, while a
			// ".pdf" ending counts only for a non-empty URL.
			if(!string.IsNullOrEmpty(currentUrl)&&
			 currentUrl.EndsWith(".pdf",StringComparison.Ordinal)||assetType=="pdf")
			{
				this.pdfView.Uri=currentUrl;
				this.pdfView.IsVisible=true;
			}
			else
			{
				this.vedioPlayer.IsVisible=true;
				this.vedioPlayer.Play();
			}

			// A URL that contains "mp3" anywhere, not just as its extension, also counts as audio.
			if(this.curassetType=="audio"||this.curUrl.Contains("mp3"))
			{
				if(Device.RuntimePlatform=="Android")
				{
					this.vedioPlayer.Source=null;
					this.vedioPlayer.Stop();

					this.playAudio();
				}
			}

		}

		/// <summary>
		/// Hides the PDF view once video playback starts, so it does not stay over the player.
		/// </summary>
		private void VedioPlayer_Playing(object sender,VideoPlayerEventArgs e)
		{
			this.pdfView.IsVisible=false;
		}

		protected override async void OnAppearing()
		{
			base.OnAppearing();
			App.CurrentPageName="videopage";
			// Only a page that the constructor gave a PDF keeps the PDF view shown.
			this.pdfView.IsVisible=this.pdfView.Uri!=null;
			if(this.Navigation.NavigationStack.Count>0)
			{
				DependencyService.Get<Dependency.IAnalyticsService>().TrackPageView(this.Navigation.NavigationStack.Last()?.Title);

			}
			DependencyService.Get<Dependency.IAnalyticsService>().TrackPageView("Video: "+this.curUrl);
			// The one-second wait runs off the UI thread, and then the Android audio case hides
			// the player and the activity indicator on the main thread.
			await Task.Run(async () =>
			{
				await Task.Delay(1000);
				try
				{
					Device.BeginInvokeOnMainThread(()=>
					{
						if(this.curassetType=="audio"||this.curUrl.Contains("mp3"))
						{
							if(Device.RuntimePlatform=="Android")
							{
								this.vedioPlayer.Source=null;
								this.vedioPlayer.Stop();
								this.vedioPlayer.IsVisible=false;
								this.activityIndicator.IsVisible=false;
							}
						}
					});
				} catch(Exception) { }
			});
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
		}
		protected override void OnParentSet()
		{
			base.OnParentSet();
			// A null parent means the page has been taken out of its navigation, so Android audio
			// started by playAudio is stopped here.
			if(this.Parent==null)
			{
				if(Device.RuntimePlatform=="Android")
					DependencyService.Get<IAudio>().Stop();
			}
		}
		public async void playAudio()
		{
			// The video source is cleared and stopped before the URL goes to the platform audio
			// service, so the two players do not run at once.
			this.vedioPlayer.Source=null;
			this.vedioPlayer.Stop();
			DependencyService.Get<IAudio>().PlayAudioFile(this.curUrl);
		}
	}
}
