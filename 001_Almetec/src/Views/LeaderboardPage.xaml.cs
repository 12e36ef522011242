/*
 * Shows a leaderboard whose content grid and info panel take turns on screen, with the first
 * toolbar item as the toggle. Each appearance shows the info panel and a running activity
 * indicator while the view model loads data for the current date, then swaps to the content grid.
 * Picking another date reloads behind a loading overlay, and the info button slides the panel in
 * or out.
 */
using System;

using Xamarin.Forms;
using Almetec.Models;
using Almetec.Utilities;
using Almetec.DataAccess;
using Acr.UserDialogs;
using System.Linq;
using Almetec.ViewModels;
using Almetec.Dependency;

namespace Almetec.Views
{
    public partial class LeaderboardPage : ContentPage
    {
        
        public LeaderboardPage()
        {
            InitializeComponent();

            NavigationPage.SetBackButtonTitle(this, "");
            App.isProfileBackClicked = true;
            BindingContext = new LeaderboardPageViewModel();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            App.CurrentPageName = "leaderboardpage";
            if (Navigation.NavigationStack.Count != 0)
            {
                DependencyService.Get<IAnalyticsService>().TrackPageView(Navigation.NavigationStack.Last()?.Title);
            }
            // The toolbar text is blanked while loading, so the toggle has no label until the
            // content is ready; it is set back to Info afterwards.
            if (ToolbarItems.Count > 0 )
            {
                (ToolbarItems[0] as ToolbarItem).Text = "";
            }
            this.infoGrid.IsVisible = true;
            this.contentGrid.IsVisible = false;
            (this.BindingContext as LeaderboardPageViewModel).DummyString = "dummy";
            this.activityIndicator.IsVisible = true;
            this.activityIndicator.IsRunning = true;
            await (this.BindingContext as LeaderboardPageViewModel).LoadDataAsync(DateTime.Now);
            this.infoGrid.IsVisible = false;
            this.contentGrid.IsVisible = true;
            this.activityIndicator.IsVisible = false;
            if (ToolbarItems.Count > 0)
            {
                (ToolbarItems[0] as ToolbarItem).Text = "Info";
            }
        }

        private async void DatePicker_Unfocused(object sender, FocusEventArgs e)
        {
            UserDialogs.Instance.ShowLoading("Loading...", MaskType.Black);
            await (this.BindingContext as LeaderboardPageViewModel).LoadDataAsync((sender as DatePicker).Date);
            UserDialogs.Instance.HideLoading();
        }

        /// <summary>
        /// The toolbar text tracks the panel's state: Close while the panel is showing, Info while
        /// it is hidden.
        /// </summary>
        private async void OnInfoClicked(object sender,EventArgs e)
        {
            if (!this.infoGrid.IsVisible)
            {
                
                if (ToolbarItems.Count >0)
                {
                    (ToolbarItems[0] as ToolbarItem).Text = "Close";
                }
                // A zero-length move first puts the hidden panel 800 units down, so it becomes
                // visible away from its place and then slides up to 0 over one second.
                await this.infoGrid.TranslateTo(0, 800,0,Easing.CubicOut);
                this.infoGrid.IsVisible = true;
                (BindingContext as LeaderboardPageViewModel).DummyString = string.Empty;
                this.contentGrid.IsVisible = false;
                await this.infoGrid.TranslateTo(0, 0, 1000, Easing.CubicOut);
            }
            else
            {
                if (ToolbarItems.Count > 0)
                {
                    (ToolbarItems[0] as ToolbarItem).Text = "Info";
                }
                // The content is made visible before the one-second slide down, and the panel is
                // hidden only after the slide completes.
                this.contentGrid.IsVisible = true;
                await this.infoGrid.TranslateTo(0, 800,1000, Easing.CubicOut);
                this.infoGrid.IsVisible = false;
            }
        }
    }
}
