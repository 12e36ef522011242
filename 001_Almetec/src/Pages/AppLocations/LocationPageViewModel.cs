/*
 * Loads the location list from a web API into SchoolLocations, which LocationPage binds and
 * filters. The constructor creates the empty collection and then starts GetDataAsync without
 * awaiting it, so the items arrive after the constructor returns. The request uses the selected
 * app id and user id from the shared PersistantData account properties.
 */
using Almetec.Utilities;
using System;
using System.Collections.ObjectModel;
using System.Net.Http;
using Xamarin.Forms;

namespace Almetec.Pages.AppLocations
{
	public class LocationPageViewModel : ContentPage
	{
		public ObservableCollection<AppLocation> SchoolLocations
		{
			get;
			set;
		}
		public LocationPageViewModel()
		{
			SchoolLocations = new ObservableCollection<AppLocation>();
			GetDataAsync();
		}

		public async void GetDataAsync()
		{
			// Parses the account's SelectedAppId property as an integer and stores it on the
			// shared instance, where the URL below reads it.
			Almetec.Utilities.SingletonBase<PersistantData>.Current.SelectedAppId = Convert.ToInt32(
				Almetec.Utilities.SingletonBase<PersistantData>.Current.UserAccount.Properties["SelectedAppId"].ToString());

			var studentId = Almetec.Utilities.SingletonBase<PersistantData>.Current.UserAccount.Properties["user_id"];

			// The configured URL format is filled with the app id and the user id, in that order.
			var eventlist = await CommonUtility.GetApiContentAsync(string.Format(App.CurrentConfiguration.SchoolLocationsUrl, Almetec.Utilities.SingletonBase<PersistantData>.Current.SelectedAppId,studentId));
			if (eventlist.IsSuccessStatusCode)
			{
				var eventResult = await eventlist.Content.ReadAsStringAsync();
				var deserializedlocations = new LocationList();
				if (SchoolLocations != null && eventResult != null)
				{
					deserializedlocations = Newtonsoft.Json.JsonConvert.DeserializeObject<LocationList>(eventResult);
				}
				// Clearing first means a repeated call replaces the list instead of appending to
				// it.
				SchoolLocations.Clear();
				foreach (var sl in deserializedlocations.SchoolLocations)
				{
					// Null entries are skipped. Each kept entry is added one at a time, so a bound
					// list updates item by item.
					if(sl != null)
					{
						// A location keeps its own icon only if the icon is non-null and
						// IsLocIconPresent is true; otherwise it gets "Icon.png".
						if(sl.LocationIcon != null && sl.IsLocIconPresent != null && sl.IsLocIconPresent == true)
						{
							sl.LocationIcon = $"{sl.LocationIcon}";
						}
						else
						{
							sl.LocationIcon = $"Icon.png";
						}
						SchoolLocations.Add(sl);
					}						
				}
			}
			else
			{
				// A non-success response shows an alert with the HTTP status code and leaves the
				// collection unchanged.
				await Application.Current.MainPage.DisplayAlert("else", eventlist.StatusCode.ToString(), "Ok");
			}
		}
	}
}
