namespace Almetec.Views
{
	using CustomRenders;
	using Almetec.DataAccess;
	using Almetec.Dependency;
	using Almetec.Models;
	using Almetec.Utilities;
	using Almetec.ViewModels;
	using System;
	using System.Collections.ObjectModel;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Threading.Tasks;
	using System.Xml.Serialization;
	using Acr.UserDialogs;
	using Xamarin.Auth;
	using Xamarin.Essentials;
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	/// <summary>
	/// Search Page For App Search Functionality
	/// </summary>
	public partial class Search : ContentPage
	{
		#region Field Members

		/// <summary>
		/// Boolean Member to check NavigatingBack
		/// </summary>
		public bool IsNavigatingBack;

		/// <summary>
		/// Internet Connected Status
		/// </summary>
		private bool isConnected = CommonUtility.IsConnectedToInternet();

		/// <summary>
		/// User Account Details
		/// </summary>
		private Account account = SingletonBase<PersistantData>.Current.UserAccount;

		/// <summary>
		/// Root Member For AlmeTec
		/// </summary>
		private AlmetecRoot almeTecRoot = new AlmetecRoot();

		/// <summary>
		/// Video Url
		/// </summary>
		private string videoUrl = string.Empty;

		/// <summary>
		/// Boolean Member to check External
		/// </summary>
		private bool isExternal;

		/// <summary>
		/// Video Description
		/// </summary>
		private string assetDescription = string.Empty;

		/// <summary>
		/// Video Name
		/// </summary>
		private string assetTitle = string.Empty;

		/// <summary>
		/// Video Id
		/// </summary>
		private string assetId = string.Empty;

		/// <summary>
		/// Type of the asset.
		/// </summary>
		private string assetType = string.Empty;

		#endregion
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="Search"/> class.
		/// </summary>
		public Search()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Search"/> class for selected schools applications
		/// </summary>
		/// <param name="selectedSchoolApps">Selecte School Details</param>
		public Search(SchoolsRoot selectedSchoolApps, bool isGuest = false)
		{
			// Page Load Started
			this.isConnected = CommonUtility.IsConnectedToInternet();
			// The constructor re-reads connectivity, account and root state here so each page
			// instance starts from current values rather than those captured by the field
			// initializers.
			this.account = SingletonBase<PersistantData>.Current.UserAccount;
			this.almeTecRoot = new AlmetecRoot();
			this.videoUrl = string.Empty;
			this.assetDescription = string.Empty;
			this.assetTitle = string.Empty;
			this.assetId = string.Empty;
			this.assetType = string.Empty;

			ObservableCollection<Video> filteredVideos = new ObservableCollection<Video>();
			NavigationPage.SetBackButtonTitle(this, "");
			App.isProfileBackClicked = true;

			// Page load
			UserDialogs.Instance.ShowLoading("Loading...", MaskType.Clear);
			// The cached program XML is keyed by "AppXml" plus the selected app id, so each
			// program keeps its own cache entry.
			string appXml = SingletonBase<PersistantData>.Current.GetSettings("AppXml" + SingletonBase<PersistantData>.Current.SelectedAppId.ToString());
			// With no cached XML the program is fetched on the main thread; the list binds to the
			// same collection, so items loaded later still appear because it is observable.
			if (appXml == "")
			{
				Device.BeginInvokeOnMainThread(
					async () =>
						{
							UserDialogs.Instance.ShowLoading("Loading...", MaskType.Clear);
							this.almeTecRoot = await SingletonBase<SchoolsDataSource>.Current.GetApp(SingletonBase<PersistantData>.Current.SelectedAppId, true);
							UserDialogs.Instance.HideLoading();
							this.LoadVideos(filteredVideos);
						});
			}
			else
			{
				XmlSerializer serializer = new XmlSerializer(typeof(AlmetecRoot));
				// Cached XML is deserialized synchronously, so the collection is already filled
				// before the binding context is set.
				this.almeTecRoot = (AlmetecRoot)serializer.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes(appXml)));
				this.LoadVideos(filteredVideos);
			}
			NavigationPage.SetHasBackButton(this, true);
			this.InitializeComponent();
			this.IsInitalLoad = true;
			this.IsGuest = isGuest;
			// Page Load Completed
			UserDialogs.Instance.HideLoading();
			// Videos holds a snapshot copy of the collection; when the data is fetched
			// asynchronously the snapshot is taken before loading finishes and may be empty.
			this.BindingContext = new SearchViewModel()
				{
					FilteredVideos = filteredVideos,
					Videos = filteredVideos.ToList()
				};
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the value of the Initial Load boolean
		/// </summary>
		private bool IsInitalLoad { get; set; }

		/// <summary>
		/// User is guest or not
		/// </summary>
		private bool IsGuest { get; set; }
		#endregion
		/// <summary>
		/// Method to Load Videos From Schoo XML
		/// </summary>
		/// <param name="filteredVideos">Videos Collection</param>
		private void LoadVideos(ObservableCollection<Video> filteredVideos)
		{
			// Validate Almetec Root Node
			if (this.almeTecRoot != null)
			{
				// Itearte Belt Nodes
				foreach (Beltitem beltItem in this.almeTecRoot.school.app.curriculum.belts)
				{
					// Validate Belt
					if (beltItem != null && beltItem.skills != null)
					{
						// Iterate All Skills Nodes
						foreach (Skills skills in beltItem.skills)
						{
							// Validate Skill
							if (skills.skillitem != null)
							{
								// Iterate Over SkillItems
								foreach (Skillitem skillItem in skills.skillitem)
								{
									// Iterate Over Videos For SkillItems
									foreach (Video video in skillItem.videos)
									{
										// Validate Video
										if (video != null)
										{
											// Add Video To Filtered Videos Collection
											filteredVideos.Add(video);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Logic to be executed on Page Appearing.
		/// </summary>
		protected override void OnAppearing()
		{
			base.OnAppearing();
			App.CurrentPageName = "search";
			DependencyService.Get<IOrientationHandler>().ForcePortrait();
			if (this.Navigation.NavigationStack.Count != 0)
			{
				DependencyService.Get<IAnalyticsService>().TrackPageView(this.Navigation.NavigationStack.Last()?.Title);
			}
		}

		/// <summary>
		/// Item Selected Method For Navigations Page
		/// </summary>
		/// <param name="sender">Sender Instance</param>
		/// <param name="e">SelectedItemChangedEventArgs</param>
		private async void SchoolSelected(object sender, SelectedItemChangedEventArgs e)
		{
			// Validate Galley Data
			if (e.SelectedItem != null)
			{
				// Get Selected Video Details
				this.assetDescription = (e.SelectedItem as Video).desc;
				this.assetTitle = (e.SelectedItem as Video).name;
				this.assetId = (e.SelectedItem as Video).id.ToString();
				// A local is used here, so the videoUrl field keeps its empty value.
				string videoUrl = (e.SelectedItem as Video).url;
				this.assetType = (e.SelectedItem as Video).AssetType;
				this.isExternal = (e.SelectedItem as Video).IsExternal;

				// The page title is set to the chosen item's name before navigating.
				this.Title = this.assetTitle;

				// A PDF is recognised either by the asset type or by ".pdf" anywhere in the URL,
				// and this check runs before the type checks, so a URL containing ".pdf" opens as
				// a document whatever its type.
				if (videoUrl.Contains(".pdf") || this.assetType == "pdf")
				{
					string name = (e.SelectedItem as Video).name;
					// Android opens PDFs in the document viewer; other platforms show them in the
					// web page.
					if (Device.RuntimePlatform == Device.Android)
					{
						await this.Navigation.PushAsync(new PdfDodumentView(new PdfDocEntity() { FileName = name, Url = videoUrl }));
					}
					else
					{
						await this.Navigation.PushAsync(new CommonWebPage(videoUrl, name));
					}
				}

				// If Video Url Is there then validate url
				else if ((this.assetType == "audio" || this.assetType == "video") && CommonUtility.ValidateVideoUrl(videoUrl))
				{
					// Load VideoPage
					await this.Navigation.PushAsync(new VideoPage(videoUrl, this.assetType, true), App.IsAnimationEnabled);
				}
				else if (this.assetType == "img") /* Validate Video Url */
				{
					// Load VideoPage
					await this.Navigation.PushAsync(new CommonWebPage(videoUrl, (e.SelectedItem as Video).name), App.IsAnimationEnabled);
				}
				else if (this.assetType == "web")
				{
					// External web links are handed to the system launcher and leave the app; if
					// no handler can open the URL, nothing happens.
					if (this.isExternal)
					{
						if (await Launcher.CanOpenAsync(videoUrl))
						{
							await Launcher.OpenAsync(videoUrl);
						}
					}

					else
					{
						await this.Navigation.PushAsync(new CommonWebPage(videoUrl, (e.SelectedItem as Video).name), App.IsAnimationEnabled);
					}
				}
				else
				{
					// Any other or unknown type is shown in the web page.
					await this.Navigation.PushAsync(new CommonWebPage(videoUrl, (e.SelectedItem as Video).name), App.IsAnimationEnabled);
				}
			}

			(sender as ListView).SelectedItem = null;
		}

		/// <summary>
		/// Method To Get Data And Navigate To Selected Page
		/// </summary>
		/// <param name="allSchoolSchool">Seleceted Item</param>
		/// <returns>Awaitable Task</returns>
		private async Task GetDataAndNavigate(AllSchoolsSchool allSchoolSchool)
		{
		}
	}
}
