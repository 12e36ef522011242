using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Almetec.DataAccess;
using Almetec.Utilities;
using Almetec.ViewModels;
using Xamarin.Auth;
using Almetec.CustomRenders;
using Xamarin.Essentials;
using System.Linq;
using Almetec.Models;
using Almetec.Dependency;
namespace Almetec.Views
{
	public partial class CheckIn : ContentPage
	{
		private CheckInPageViewModel viewModel;

		private string programName = string.Empty;

		private string className = string.Empty;

		/// <summary>
		/// Initializes a new instance of the <see cref="CheckIn"/> class.
		/// </summary>
		public CheckIn()
		{
			InitializeComponent();
			NavigationPage.SetBackButtonTitle(this, "");
			this.viewModel = new CheckInPageViewModel();
			this.BindingContext = this.viewModel;
		}

		#region Overrides
		/// <summary>
		/// Invoked when an application event is fired to occur when the page become visible.
		/// </summary>
		protected async override void OnAppearing()
		{
			base.OnAppearing();
			App.CurrentPageName = "checkin";
			if (this.Navigation.NavigationStack.Count != 0)
			{
				DependencyService.Get<IAnalyticsService>().TrackPageView(this.Navigation.NavigationStack.Last()?.Title);
			}

			Acr.UserDialogs.UserDialogs.Instance.ShowLoading("Loading check-in Details...", Acr.UserDialogs.MaskType.Clear);
			await this.viewModel.GetNotificationsAsync();
			// Buttons are shown only when at least one class is available for check-in.
			if (this.viewModel.ClassesForCheckin.Count > 0)
			{
				this.CheckinButtonsList.IsVisible = true;
			}
			else
			{
				this.CheckinButtonsList.IsVisible = false;
			}
			Acr.UserDialogs.UserDialogs.Instance.HideLoading();
		}
		#endregion

		private async void Checkin1Clicked(object sender, EventArgs e)
		{
			// The guest account, as the guest sign-in marks it, may not check in.
			if (App.isGuestUser)
			{
				CommonUtility.ShowAlert("Check in is available to registered users!.");
				return;
			}

			// The button text serves as the class name for both the duplicate check and the
			// check-in request; it is read before the refresh below replaces the list's cells.
			this.programName = (sender as AlmetecButton).Text;

			// Messages are refreshed before the check so that a check-in made since the page
			// appeared is taken into account.
			await this.viewModel.GetNotificationsAsync();

			bool hasAlreadyCheckIn = false;
			foreach (CheckinMessage message in this.viewModel.Messages)
			{
				// A check-in counts as a duplicate only when it was sent on today's local date and
				// its class name matches "Class Name: " followed by the button text exactly.
				if (Convert.ToDateTime(message.Sent).Date == DateTime.Now.Date && message.ClassName == "Class Name: " + this.programName)
				{
					hasAlreadyCheckIn = true;
				}
			}

			if (hasAlreadyCheckIn)
			{
				CommonUtility.ShowAlert("You have already checked in to this class!.");
			}
			else
			{
				var confirmConfig = new Acr.UserDialogs.ConfirmConfig();

				confirmConfig.Title = "Do you want to " + this.programName + "\n\n School: " + SingletonBase<PersistantData>.Current.SelectedSchoolName + "\n\n Program: " + SingletonBase<PersistantData>.Current.SelectedAppName + "\n";
				// The check-in runs only when the user confirms; cancelling does nothing.
				confirmConfig.OnAction = async (bool obj) =>
				{
					if (obj)
					{
						await (this.BindingContext as CheckInPageViewModel).CheckInUserAsync(SingletonBase<PersistantData>.Current.SelectedAppId, SingletonBase<GlobalSettingsDataSource>.Current.UserProfileId, SingletonBase<GlobalSettingsDataSource>.Current.SelectedProfile, DateTime.Now, this.programName);
						CommonUtility.ShowAlert("Congratulations!. \nYou have checked-in successfully!");
					}
				};
				Acr.UserDialogs.UserDialogs.Instance.Confirm(confirmConfig);
			}
		}
	}
}
