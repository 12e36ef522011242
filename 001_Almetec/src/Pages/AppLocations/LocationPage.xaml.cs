/*
 * Lists locations from a LocationPageViewModel, filters them as search text changes and opens a
 * LocationDetailPage for a tapped item. The view model is made in the constructor and becomes the
 * binding context. The search handler reads it back and sets the list's ItemsSource to either the
 * full collection or a filtered sequence.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DLToolkit.Forms.Controls;
using Acr.UserDialogs;
using System.Linq;

namespace Almetec.Pages.AppLocations
{
    public partial class LocationPage : ContentPage
    {
        LocationPageViewModel locationpageviewmodel;
        public object LocationIcon { get; private set; }
		public LocationPage()
		{
			InitializeComponent();
			BindingContext = locationpageviewmodel = new LocationPageViewModel();
		}
		/// <summary>
		/// The loading dialog is shown before the push and hidden after it. The selection is
		/// cleared so that the same item can be tapped again.
		/// </summary>
		private async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
		{
			var AppLoc = e.Item as AppLocation;
			UserDialogs.Instance.ShowLoading("Loading Location details...");
			await Navigation.PushAsync(new LocationDetailPage(AppLoc));

			listView.SelectedItem = null;
			UserDialogs.Instance.HideLoading();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
		}
		private void Handle_TextChanged(object sender, TextChangedEventArgs e)
		{
			LocationPageViewModel locationPageViewModel = this.BindingContext as LocationPageViewModel;
			listView.BeginRefresh();
			// Empty text restores the full collection. Otherwise it matches by case-insensitive
			// substring on City, State, LocationName or Zip, skipping empty fields, e.g. "spr"
			// matches City "Springfield".
			if (string.IsNullOrEmpty(e.NewTextValue))
				listView.ItemsSource = locationPageViewModel.SchoolLocations;
			else
				listView.ItemsSource = locationPageViewModel.SchoolLocations.Where(i => ((!string.IsNullOrEmpty(i.City) && i.City.ToLower().Contains(e.NewTextValue.ToLower())) ||
														(!string.IsNullOrEmpty(i.State) && i.State.ToLower().Contains(e.NewTextValue.ToLower())) ||
														(!string.IsNullOrEmpty(i.LocationName) && i.LocationName.ToLower().Contains(e.NewTextValue.ToLower())) ||
														(!string.IsNullOrEmpty(i.Zip) && i.Zip.Contains(e.NewTextValue.ToLower()))));
			listView.EndRefresh();
		}
		/// <summary>
		/// Pull-to-refresh only stops the refresh indicator; no data is reloaded.
		/// </summary>
		private void Handle_Refreshing(object sender, EventArgs e)
		{
			listView.EndRefresh();
		}
	}
}
