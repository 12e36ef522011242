/*
 * Shows an activity log for the date held in a date picker, and hides grid rows for activities
 * that are missing. The constructor binds a new ActivityLogPageViewModel, pushes a ProfilePage on
 * top when GlobalSettingsDataSource has no selected profile, and sizes the rows once from
 * SchoolsDataSource.Current.Activities. Each appearance and each date change reloads the view
 * model for the picker's date behind a blocking loading overlay.
 */
using Acr.UserDialogs;
using Almetec.DataAccess;
using Almetec.Dependency;
using Almetec.ViewModels;
using System;
using System.Linq;
using Xamarin.Forms;

namespace Almetec.Views
{
    public partial class ActivityLogPage : ContentPage
    {
        public ActivityLogPage(Models.AllSchoolsSchool selectedSchool, Models.AlmetecRoot selectedApp,bool isGuest=false)
        {
            InitializeComponent();

            NavigationPage.SetBackButtonTitle(this, "");
            App.isProfileBackClicked = true;
            BindingContext = new ActivityLogPageViewModel();
            if (string.IsNullOrEmpty(GlobalSettingsDataSource.Current.SelectedProfile))
            {
                
                // The push is not awaited, so the constructor goes on to size the rows while the
                // profile page is being shown.
                Navigation.PushAsync(new ProfilePage(selectedSchool, selectedApp,isGuest));
            }
            // Row sizing happens only here, so later changes to the activity count do not resize
            // the rows.
            HandleRows();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            App.CurrentPageName = "activitylog";
            if (Navigation.NavigationStack.Count !=0)
            {
                DependencyService.Get<IAnalyticsService>().TrackPageView(Navigation.NavigationStack.Last()?.Title);
            }
            // The black mask blocks input until LoadDataAsync finishes and HideLoading runs.
            UserDialogs.Instance.ShowLoading("Loading...", MaskType.Black);
            await (this.BindingContext as ActivityLogPageViewModel).LoadDataAsync(datePicker.Date);
            UserDialogs.Instance.HideLoading();
        }

        /// <summary>
        /// Collapses one fixed row for each missing activity, up to eight; with 3 activities, rows
        /// 4 to 8 get zero height and rows 1 to 3 keep their XAML size. With no activities the
        /// total row is hidden too. A null list leaves every row untouched, including the filler
        /// row.
        /// </summary>
        private void HandleRows()
        {
            if (SchoolsDataSource.Current.Activities != null)
            {
                if (SchoolsDataSource.Current.Activities.Count < 1)
                {
                    row1.Height = 0;
                    totalRow.Height = 0;
                }
                if (SchoolsDataSource.Current.Activities.Count < 2)
                {
                    row2.Height = 0;
                 
                }
                if (SchoolsDataSource.Current.Activities.Count < 3)
                {
                    row3.Height = 0;
                }
                if (SchoolsDataSource.Current.Activities.Count < 4)
                {
                    row4.Height = 0;
                }
                if (SchoolsDataSource.Current.Activities.Count < 5)
                {
                    row5.Height = 0;
                }
                if (SchoolsDataSource.Current.Activities.Count < 6)
                {
                    row6.Height = 0;
                }
                if (SchoolsDataSource.Current.Activities.Count < 7)
                {
                    row7.Height = 0;
                }
                if (SchoolsDataSource.Current.Activities.Count < 8)
                {
                    row8.Height = 0;
                }
                AllowDummyRow();
            }
           
        }

        private void AllowDummyRow()
        {
            double height=0;
            // The filler row takes 1.1 star units per missing activity so the table keeps its
            // overall height; 3 activities give 1.1 * 5 = 5.5, and 8 or more give 0.
            height = Math.Max(0, 1.1 * (8 - (SchoolsDataSource.Current.Activities.Count)));
            dummyRow.Height = new GridLength(height, GridUnitType.Star);
        }

        private async void DatePicker_Unfocused(object sender, FocusEventArgs e)
        {

            UserDialogs.Instance.ShowLoading("Loading...", MaskType.Black);
            // Reloads for the date the picker holds when it loses focus; the row layout set in the
            // constructor stays as it was.
            await (this.BindingContext as ActivityLogPageViewModel).LoadDataAsync((sender as DatePicker).Date);
            UserDialogs.Instance.HideLoading();
        }

        private async void OnEditClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ActivityLogEditPage());
        }
    }
}
