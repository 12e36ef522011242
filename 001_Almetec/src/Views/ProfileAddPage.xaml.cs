/*
 * Collects a new profile's details, letting the user step through numbered icons and pick a belt
 * on BeltsPage, then adds the profile and goes back. The constructor subscribes to "SelectedBelt"
 * before any belt page can be pushed from here, so a tapped belt arrives in BeltsPage_BeltSelected
 * and is copied into the view model. Every action reads the view model from BindingContext as a
 * ProfileAddPageViewModel.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Acr.UserDialogs;
using Almetec.DataAccess;
using Almetec.Dependency;
using Almetec.Models;
using Almetec.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Almetec.Views
{
	public partial class ProfileAddPage
	{
		#region Constructor
		public ProfileAddPage()
		{
			this.InitializeComponent();
			NavigationPage.SetBackButtonTitle(this, "");
			AddForwardAndBackHandlers();
			// The subscription belongs to this page instance, so each new ProfileAddPage adds its
			// own handler.
			MessagingCenter.Subscribe<ProfileDataSource,Beltitem>(this,"SelectedBelt",BeltsPage_BeltSelected);
		}
		#endregion

		#region protected Overrides
		protected override void OnAppearing()
		{
			base.OnAppearing();
			App.CurrentPageName = "profileaddpage";
			if (this.Navigation.NavigationStack.Count > 0)
			{
				DependencyService.Get<IAnalyticsService>().TrackPageView(this.Navigation.NavigationStack.Last()?.Title);
			}
		}
		#endregion
		private async void BeltsButton_Clicked(object sender,EventArgs e)
		{
			await this.Navigation.PushAsync(new BeltsPage(),App.IsAnimationEnabled);
		}
		private void AddForwardAndBackHandlers()
		{
			var tapRecognizerForward = new TapGestureRecognizer();
			tapRecognizerForward.Tapped+=(s,e)=>
			{
				// Forward steps only while the index is at most 16, so CurrentIcon reaches at most
				// 17: a tap at 16 gives 17, and further taps do nothing.
				if((this.BindingContext as ProfileAddPageViewModel).CurrentIcon<=16)
					(this.BindingContext as ProfileAddPageViewModel).CurrentIcon++;
			};
			this.forwardImage.GestureRecognizers.Add(tapRecognizerForward);

			var tapRecognizerBack = new TapGestureRecognizer();
			tapRecognizerBack.Tapped+=(s,e)=>
			{
				// Back stops at 1, so an index that starts between 1 and 17 stays in that range.
				if((this.BindingContext as ProfileAddPageViewModel).CurrentIcon>1)
					(this.BindingContext as ProfileAddPageViewModel).CurrentIcon--;
			};
			this.backImage.GestureRecognizers.Add(tapRecognizerBack);
		}
		void BeltsPage_BeltSelected(ProfileDataSource sender,Beltitem belt)
		{
			// A null belt is ignored, keeping any earlier selection.
			if(belt!=null)
			{
				(this.BindingContext as ProfileAddPageViewModel).SelectedBeltIcon=belt.icon;
				(this.BindingContext as ProfileAddPageViewModel).BeltName=belt.name;
			}

		}
		private async void ProfileAddBtn_ClickedAync(object sender,EventArgs e)
		{
			UserDialogs.Instance.ShowLoading("Adding profile",MaskType.Clear);
			var isAdded = await(this.BindingContext as ProfileAddPageViewModel).AddProfileAsync();
			UserDialogs.Instance.HideLoading();
			// A false result from AddProfileAsync is reported to the user as a duplicate name.
			if(isAdded)
			{
				// HideLoading is called right after this message, so it may only flash briefly.
				UserDialogs.Instance.ShowLoading("Profile Added successfully",MaskType.Clear);
				// The pop is queued on the main thread and not awaited, so this handler goes on at
				// once.
				Device.BeginInvokeOnMainThread(async()=>
				{
					await Navigation.PopAsync();
				});
				UserDialogs.Instance.HideLoading();
			}
			else
			{
				UserDialogs.Instance.ShowLoading("Duplicate Profile Name. Please try different name",MaskType.Clear);
				// The message stays up for one second, and the page remains open so another name
				// can be tried.
				await Task.Delay(1000);
				UserDialogs.Instance.HideLoading();
			}
		}
	}
}
