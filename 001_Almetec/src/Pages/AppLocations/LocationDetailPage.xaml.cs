/*
 * Shows one location's details with a map and four tappable bottom-bar items that dial, open
 * directions, send email or open the website for that location. The constructor binds the passed
 * location and wires one tap recognizer per item. Each handler first turns its item white, runs
 * its action against the location's fields as they are at tap time, then calls
 * UnSelectAllBottomBars to turn all four items black again. On every appearance the map is centred
 * on the location's coordinates and shows a single pin.
 */
using Acr.UserDialogs;
using Plugin.Messaging;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;

namespace Almetec.Pages.AppLocations
{
	public partial class LocationDetailPage : ContentPage
	{
		/// <summary>
		/// The location being shown; it is also the binding context, and every tap handler and
		/// OnAppearing read their values from it.
		/// </summary>
		public AppLocation AppLocation;
		public LocationDetailPage(AppLocation apploc)
		{
			InitializeComponent();
			this.BindingContext = AppLocation = apploc;
			AddBottomBarEventHandlers();			
		}

		private void AddBottomBarEventHandlers()
		{
			TapGestureRecognizer telRec = new TapGestureRecognizer();
			telRec.Tapped += (s, e) =>
			{
				#region PhoneCall
				tabItem1Layout.BackgroundColor = Color.FromHex("#ffffff");
				var phoneDialer = CrossMessaging.Current.PhoneDialer;
				// Three cases are handled. With both number and name set, it dials the number
				// under the name. With no number, it dials a fixed number under the location name.
				// With no name, it dials the number under a generic label. If both are empty or
				// the device cannot dial, nothing is dialed.
				if (phoneDialer.CanMakePhoneCall && AppLocation.PhoneNumber != "" && AppLocation.LocationName != "")
				{
					phoneDialer.MakePhoneCall((AppLocation.PhoneNumber), AppLocation.LocationName);
				}
				else if (phoneDialer.CanMakePhoneCall && AppLocation.PhoneNumber == "" && AppLocation.LocationName != "")
				{
					phoneDialer.MakePhoneCall("5550100199", AppLocation.LocationName);
				}
				else if (phoneDialer.CanMakePhoneCall && AppLocation.PhoneNumber != "" && AppLocation.LocationName == "")
				{
					phoneDialer.MakePhoneCall(AppLocation.PhoneNumber, "Contact School");
				}
				// Runs whether or not a call was made, so the white highlight is always cleared.
				UnSelectAllBottomBars();
				#endregion
			};

			// The same recognizer goes on both the layout and its image, so a tap on either one
			// runs the action.
			tabItem1Layout.GestureRecognizers.Add(telRec);
			tabItem1Image.GestureRecognizers.Add(telRec);

			TapGestureRecognizer mapRec = new TapGestureRecognizer();
			mapRec.Tapped += async (s, e) =>
			{
				#region Map
				string queryAddress = "";
				tabItem2Layout.BackgroundColor = Color.FromHex("#ffffff");
				if (AppLocation.AddressLine1 != "" && AppLocation.City != "")
				{
					// Spaces become '+' for the query string. AddressLine1, AddressLine2 and City
					// are joined with '+': "1 Main St", "Apt 2" and "Springfield" give
					// "1+Main+St+Apt+2+Springfield".
					queryAddress = string.Format("{0}+{1}+{2}", AppLocation.AddressLine1.Replace(" ", "+"), AppLocation.AddressLine2?.Replace(" ", "+"), AppLocation.City?.Replace(" ", "+"));
				}
				else if (AppLocation.AddressLine1 != "" && AppLocation.City == "")
				{
					// Without a city, only the street line is used and AddressLine2 is left out,
					// e.g. "1 Main St" gives "1+Main+St".
					queryAddress = string.Format("{0}", AppLocation.AddressLine1.Replace(" ", "+"));
				}
				else if (AppLocation.AddressLine1 == "" && AppLocation.City != "")
				{
					// Without a street line, only the city is used, e.g. "New York" gives
					// "New+York".
					queryAddress = string.Format("{0}", AppLocation.City.Replace(" ", "+"));
				}
				else
				{
					// With neither a street line nor a city, this literal text is sent as the
					// destination.
					queryAddress = "No Address Found";
				}


				// Only iOS and Android launch a maps URL. On any other platform nothing opens, but
				// the highlight is still cleared.
				switch (Xamarin.Forms.Device.RuntimePlatform)
				{
					case Xamarin.Forms.Device.iOS:

						// daddr carries the destination address, so Apple Maps opens directions to
						// it. The Android branch does the same with Google Maps.
						string maps1 = string.Format("http://maps.apple.com/?daddr=" + queryAddress);
						// The URL is opened only when some app reports it can handle it; otherwise
						// the tap does nothing.
						if (await Launcher.CanOpenAsync(maps1))
						{
							await Launcher.OpenAsync(maps1);
						}
						break;
					case Xamarin.Forms.Device.Android:

						string maps2 = string.Format("http://maps.google.com/?daddr=" + queryAddress);
						if (await Launcher.CanOpenAsync(maps2))
						{
							await Launcher.OpenAsync(maps2);
						}

						break;
				}
				UnSelectAllBottomBars();
				#endregion
			};

			tabItem2Layout.GestureRecognizers.Add(mapRec);
			tabItem2Image.GestureRecognizers.Add(mapRec);


			TapGestureRecognizer emailRec = new TapGestureRecognizer();
			emailRec.Tapped += (s, e) =>
			{
				#region email
				tabItem3Layout.BackgroundColor = Color.FromHex("#ffffff");
				var emailMessenger = CrossMessaging.Current.EmailMessenger;
				// Opens a blank message, with empty subject and body, to the location's address,
				// or to a fixed address when that is empty. Nothing happens if the device cannot
				// send mail.
				if (emailMessenger.CanSendEmail && AppLocation.EmailId != "")
				{
					emailMessenger.SendEmail(AppLocation.EmailId, "","");
				}
				else if (emailMessenger.CanSendEmail && AppLocation.EmailId == "")
				{
					emailMessenger.SendEmail("help@appsupport.example", "", "");
				}
				UnSelectAllBottomBars();
				#endregion
			};
			tabItem3Layout.GestureRecognizers.Add(emailRec);
			tabItem3Image.GestureRecognizers.Add(emailRec);

			TapGestureRecognizer webRec = new TapGestureRecognizer();
			webRec.Tapped += async (s, e) =>
			{
				#region web
				tabItem4Layout.BackgroundColor = Color.FromHex("#ffffff");
				// The location's Website is opened only if some app on the device can handle it.
				if (await Launcher.CanOpenAsync(AppLocation.Website))
				{
					await Launcher.OpenAsync(AppLocation.Website);
				}
				UnSelectAllBottomBars();
				#endregion
			};
			tabItem4Layout.GestureRecognizers.Add(webRec);
			tabItem4Image.GestureRecognizers.Add(webRec);
		}

		/// <summary>
		/// Restores the unselected black background on all four items. Every tap handler ends with
		/// this call, so the white only lasts while the action runs.
		/// </summary>
		private void UnSelectAllBottomBars()
		{
			tabItem1Layout.BackgroundColor = Color.Black;
			tabItem2Layout.BackgroundColor = Color.Black;
			tabItem3Layout.BackgroundColor = Color.Black;
			tabItem4Layout.BackgroundColor = Color.Black;
		}


		protected override void OnAppearing()
		{
			base.OnAppearing();
			try
			{
				// Centres the map on the location with a one-mile radius. Any exception here or
				// while adding the pin is caught and ignored, so the page still shows.
				MyMap.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(AppLocation.Latitude, AppLocation.Longitude), Distance.FromMiles(1.0)));
				Position position = new Position(AppLocation.Latitude, AppLocation.Longitude);
				// Both the pin's label and its address show AddressLine1.
				Pin pin = new Pin
				{
					Type = PinType.Place,
					Position = position,
					Label = AppLocation.AddressLine1,
					Address = AppLocation.AddressLine1
				};
				// Runs on every appearance, so the pin from an earlier appearance is removed first.
				MyMap.Pins.Clear();
				MyMap.Pins.Add(pin);
			}
			catch (Exception)
			{

			}
		}

	}
}
