/*
 * Backs a settings page with two notification switches, plus read-only titles and URLs for ten
 * Zoom links and one YouTube live link. The switches are stored in this instance and written
 * through the base class's SetProperty. The link values are not stored here: each read goes to
 * App.SelectedSchoolApp, so they follow whichever school is selected at that moment.
 */
using Xamarin.Forms;
using Almetec.ViewModels;
using Almetec.Utilities;
using Plugin.Messaging;
using Plugin.InAppBilling.Abstractions;
using Octane.Xam.VideoPlayer;
using Almetec.CustomRenders;
using Almetec.Models;

namespace Almetec.Pages.Settings
{
	public class SettingsPageViewModel : ViewModelBase
	{
		public SettingsPageViewModel()
		{

		}

		/// <summary>
		/// The PushNotification and ChatNotification values live only in this view model instance;
		/// nothing here loads or saves them.
		/// </summary>
		bool _pushNotification;
		public bool PushNotification
		{
			get { return _pushNotification; }
			set { SetProperty(ref _pushNotification, value); }
		}

		bool _chatNotification;
		public bool ChatNotification
		{
			get { return _chatNotification; }
			set { SetProperty(ref _chatNotification, value); }
		}

		string _zoom1Title;
		/// <summary>
		/// The value is computed on each read and nothing here raises a change notification for it.
		/// A bound view shows a newly selected school's title only when it reads the property
		/// again.
		/// </summary>
		public string Zoom1Title => App.SelectedSchoolApp.app.Zoom1Title;

		string _zoom2Title;
		public string Zoom2Title => App.SelectedSchoolApp.app.Zoom2Title;

		string _zoom3Title;

		public string Zoom3Title => App.SelectedSchoolApp.app.Zoom3Title;

		string _zoom4Title;
		public string Zoom4Title => App.SelectedSchoolApp.app.Zoom4Title;

		string _zoom5Title;
		public string Zoom5Title => App.SelectedSchoolApp.app.Zoom5Title;

		string _zoom6Title;
		public string Zoom6Title => App.SelectedSchoolApp.app.Zoom6Title;

		string _zoom7Title;
		public string Zoom7Title => App.SelectedSchoolApp.app.Zoom7Title;

		string _zoom8Title;
		public string Zoom8Title => App.SelectedSchoolApp.app.Zoom8Title;

		string _zoom9Title;
		public string Zoom9Title => App.SelectedSchoolApp.app.Zoom9Title;
	
		string _zoom10Title;
		public string Zoom10Title => App.SelectedSchoolApp.app.Zoom10Title;
	
		string _zoom1Url;
		/// <summary>
		/// The Zoom URLs are read from the selected school's app in the same way as the titles.
		/// </summary>
		public string Zoom1Url => App.SelectedSchoolApp.app.Zoom1Url;

		string _zoom2Url;
		public string Zoom2Url => App.SelectedSchoolApp.app.Zoom2Url;

		string _zoom3Url;
		public string Zoom3Url => App.SelectedSchoolApp.app.Zoom3Url;

		string _zoom4Url;
		public string Zoom4Url => App.SelectedSchoolApp.app.Zoom4Url;

		string _zoom5Url;
		public string Zoom5Url => App.SelectedSchoolApp.app.Zoom5Url;

		string _zoom6Url;
		public string Zoom6Url => App.SelectedSchoolApp.app.Zoom6Url;

		string _zoom7Url;
		public string Zoom7Url => App.SelectedSchoolApp.app.Zoom7Url;

		string _zoom8Url;
		public string Zoom8Url => App.SelectedSchoolApp.app.Zoom8Url;

		string _zoom9Url;
		public string Zoom9Url => App.SelectedSchoolApp.app.Zoom9Url;

		string _zoom10Url;
		public string Zoom10Url => App.SelectedSchoolApp.app.Zoom10Url;
		
		string _youTubeLiveUrl;
		/// <summary>
		/// This reads the app object's YoutubeLiveUrl member, following the same per-read rule as
		/// the Zoom links.
		/// </summary>
		public string YouTubeLiveUrl => App.SelectedSchoolApp.app.YoutubeLiveUrl;
    }
}
