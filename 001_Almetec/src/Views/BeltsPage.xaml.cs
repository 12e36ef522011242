/*
 * Shows every belt from the shared schools data source as a tappable image, and sends the tapped
 * belt back through the "SelectedBelt" message before popping itself. Each belt icon string is
 * treated as base64 GIF data, decoded into bytes and wrapped as a stream image source. The tap
 * handler sends the belt with the ProfileDataSource instance as sender, which is the sender type
 * ProfileAddPage subscribes with.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

using Almetec.DataAccess;
using Almetec.Dependency;
using Almetec.Models;
using Almetec.Utilities;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almetec.Views
{
	public partial class BeltsPage : ContentPage
	{

		protected override void OnAppearing()
		{
			base.OnAppearing();
			App.CurrentPageName = "beltspage";
			if (this.Navigation.NavigationStack.Count > 0)
			{
				DependencyService.Get<IAnalyticsService>().TrackPageView(this.Navigation.NavigationStack.Last()?.Title);
			}

			// Runs on every appearance, so wrapLayout is cleared first and holds one set of belt
			// images.
			this.wrapLayout.Children.Clear();
			foreach (var belt in SingletonBase<SchoolsDataSource>.Current.BeltItems)
			{
				var img = new Image()
				{
					Source = this.ConvertUri(belt.icon),
					Aspect = Aspect.Fill,
					HeightRequest = 40,
					WidthRequest = 80,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.FillAndExpand
				};
				var tapRecognizer = new TapGestureRecognizer();
				tapRecognizer.Tapped += async(s, e) =>
				{
					// MessagingCenter matches subscribers on sender type, so only handlers
					// registered with a ProfileDataSource sender receive this belt.
					MessagingCenter.Send(SingletonBase<ProfileDataSource>.Current, "SelectedBelt", belt);
					await Navigation.PopAsync(App.IsAnimationEnabled);
				};
				img.GestureRecognizers.Add(tapRecognizer);

				this.wrapLayout.Children.Add(img);
			}
		}

		private ImageSource ConvertUri(string datauri)
		{
			if (!string.IsNullOrEmpty(datauri))
			{
				// The icon holds raw base64 only, so a data-URI prefix is added and then split off
				// again by the regex, whose data group is everything after the first comma.
				var uri = "data:image/gif;base64," + datauri;
				//Split the type from the data
				var match = Regex.Match(uri, @"data:image/(?<type>.+?),(?<data>.+)");
				//Save and convert the data
				var base64Data = match.Groups["data"].Value;
				var binData = Convert.FromBase64String(base64Data);
				//Create the stream source
				using (var stream = new MemoryStream(binData))
				{
					// The factory opens a new stream over the decoded bytes each time it runs, so
					// the image can be loaded more than once.
					return ImageSource.FromStream(() => new MemoryStream(binData));
				}
			}
			// A null or empty icon yields no source, leaving that image blank.
			return null;
		}

		public BeltsPage()
		{
			this.InitializeComponent();
			NavigationPage.SetBackButtonTitle(this, "");
			this.BindingContext = new ViewModels.BeltsPageViewModel();
		}
	}
}
