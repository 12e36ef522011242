/*
 * Code-behind for a page that edits up to eight activity entries, each held as an hours value and
 * a minutes value on the bound ActivityLogEditPageViewModel. Each of the eight stepper handlers
 * turns the stepper's value into minutes. At the 60 edge it carries into the hours, and below zero
 * it borrows from them, then writes a new value back to the stepper, which runs the same handler
 * again. Row heights are set from the count in SchoolsDataSource.Current.Activities, and a
 * star-sized spacer row takes the slack. Saving goes through the view model's SaveLogAsync, shows
 * status through UserDialogs, and pops the page only when the save returns true.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Acr.UserDialogs;

using Xamarin.Forms;

using Almetec.CustomRenders;
using Almetec.ViewModels;
using Almetec.Utilities;
using Almetec.DataAccess;
using Almetec.Dependency;

namespace Almetec.Views
{
    /// <summary>
    /// Description for ActivityLogEditPage.
    /// </summary>
    public partial class ActivityLogEditPage : ContentPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActivityLogEditPage"/> class.
        /// </summary>
        public ActivityLogEditPage()
        {
            // Builds the XAML tree and assigns the named fields that the other methods use (row1
            // to row8, saveRow, dummyRow, activity1Stepper to activity8Stepper), so it has to run
            // before any of them.
            InitializeComponent();				
		}

        /// <summary>
        /// Called when the view is navigated to.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The shared page key on App is rewritten every time the page appears, not only on its
            // first display.
            App.CurrentPageName = "activitylogedit";
			// Last() throws on an empty sequence, so this count check guards the analytics call.
			// The ?. passes a null title if the top entry is null.
			if (this.Navigation.NavigationStack.Count > 0)
			{
                DependencyService.Get<IAnalyticsService>().TrackPageView(this.Navigation.NavigationStack.Last()?.Title);
			}
        }

        /// <summary>
        /// Handles the rows.
        /// </summary>
        private void HandleRows()
        {
            // When Activities is null, no row height changes and AllowDummyRow is not called.
            if (SchoolsDataSource.Current.Activities != null)
            {
                // hide all rows without data
                if (SchoolsDataSource.Current.Activities.Count < 1)
                {
                    // Only an empty list collapses saveRow. With a count of 0, every later check
                    // below also passes, so all eight rows end up at zero height.
                    this.row1.Height = 0;
                    this.saveRow.Height = 0;
                }

                // The checks are cumulative, not exclusive. With a count of 3, the tests for 4
                // through 8 all pass, so rows 4 to 8 collapse and rows 1 to 3 keep their heights.
                if (SchoolsDataSource.Current.Activities.Count < 2)
                {
                    this.row2.Height = 0;
                }

                if (SchoolsDataSource.Current.Activities.Count < 3)
                {
                    this.row3.Height = 0;
                }

                if (SchoolsDataSource.Current.Activities.Count < 4)
                {
                    this.row4.Height = 0;
                }

                if (SchoolsDataSource.Current.Activities.Count < 5)
                {
                    this.row5.Height = 0;
                }

                if (SchoolsDataSource.Current.Activities.Count < 6)
                {
                    this.row6.Height = 0;
                }

                if (SchoolsDataSource.Current.Activities.Count < 7)
                {
                    this.row7.Height = 0;
                }

                if (SchoolsDataSource.Current.Activities.Count < 8)
                {
                    this.row8.Height = 0;
                }

                // Runs after the rows are collapsed, so the spacer is sized from the same count.
                AllowDummyRow();
            }
        }

        /// <summary>
        /// Allows the dummy row.
        /// </summary>
        void AllowDummyRow()
        {
            var value = 0d;
            // Each of the eight slots without an activity adds 1.1 star units. For example, 3
            // activities give 1.1 × 5 = 5.5*, and 8 activities give 0, so the spacer takes no
            // share when every row is used.
            value = 1.1 * (8 - SchoolsDataSource.Current.Activities.Count);
            this.dummyRow.Height = new GridLength(value, GridUnitType.Star);
        }

        /// <summary>
        /// Raises the activity1 value changed event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Args.</param>
        private void Activity1ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // Reaching 60 carries into the hours: hours go up by one and minutes restart at 0.
            // Setting the stepper's Value to 0 raises ValueChanged again with NewValue 0, so the
            // else branch runs and writes 0 minutes a second time.
            if ((int)e.NewValue == 60)
            {
                (this.BindingContext as ActivityLogEditPageViewModel).Activity1Hours++;
                (this.BindingContext as ActivityLogEditPageViewModel).Activity1Minutes = 0;

                // hack
                this.activity1Stepper.Value = 0;
            }
            else if ((int)e.NewValue < 0)
            {
                // Borrowing happens only when there is an hour to take. At 0 hours, this branch
                // changes neither the minutes nor the stepper, so the stepper keeps its negative
                // value.
                if ((this.BindingContext as ActivityLogEditPageViewModel).Activity1Hours > 0)
                {
                    // An hour is taken only on the step from 0 to -5. Any other negative value
                    // still sets 55 minutes but leaves the hours unchanged. Example: at 2 h 0 min,
                    // stepping down gives -5 from 0, so the entry becomes 1 h 55 min.
                    if ((int)e.NewValue == -5 && (int)e.OldValue == 0)
                    {
                        (this.BindingContext as ActivityLogEditPageViewModel).Activity1Hours--;
                    }

                    (this.BindingContext as ActivityLogEditPageViewModel).Activity1Minutes = 55;

                    // hack
                    this.activity1Stepper.Value = 55;
                }
            }
            else
            {
                // ToLower makes the match below ignore case. If Activity1Text were null, this call
                // would throw a NullReferenceException.
                var text = (this.BindingContext as ActivityLogEditPageViewModel).Activity1Text.ToLower();
                // For an activity whose text mentions a count or a number, the stepper value is
                // divided by 5 with integer division. So 25 stores 5, and the 55 written back
                // after a borrow stores 11. Other activities store the stepper value as minutes
                // directly.
                if (text.Contains("count") || text.Contains("number"))
                {
                    (this.BindingContext as ActivityLogEditPageViewModel).Activity1Minutes = (int)e.NewValue / 5;
                }
                else
                {
                    (this.BindingContext as ActivityLogEditPageViewModel).Activity1Minutes = (int)e.NewValue;
                }
            }
        }

        /// <summary>
        /// Raises the activity2 value changed event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Args.</param>
        private void Activity2ValueChanged(object sender, ValueChangedEventArgs e)
        {
			// Same carry, borrow and scaling rules as Activity1ValueChanged, applied to the second
			// activity's properties and activity2Stepper.
			if ((int)e.NewValue == 60)
			{
                (this.BindingContext as ActivityLogEditPageViewModel).Activity2Hours++;
                (this.BindingContext as ActivityLogEditPageViewModel).Activity2Minutes = 0;

				// hack
                this.activity2Stepper.Value = 0;
			}
			else if ((int)e.NewValue < 0)
			{
                if ((this.BindingContext as ActivityLogEditPageViewModel).Activity2Hours > 0)
                {
					// Example: at 1 h 0 min, stepping from 0 to -5 gives 0 h 55 min. The
					// write-back of 55 then re-enters this handler through the else branch.
					if ((int)e.NewValue == -5 && (int)e.OldValue == 0)
					{
                        (this.BindingContext as ActivityLogEditPageViewModel).Activity2Hours--;
					}

                    (this.BindingContext as ActivityLogEditPageViewModel).Activity2Minutes = 55;

					// hack
                    this.activity2Stepper.Value = 55;
                }
			}
			else
			{
                var text = (this.BindingContext as ActivityLogEditPageViewModel).Activity2Text.ToLower();
				// As with the first activity, count-style text stores a fifth of the stepper
				// value; for example, 35 stores 7.
				if (text.Contains("count") || text.Contains("number"))
				{
                    (this.BindingContext as ActivityLogEditPageViewModel).Activity2Minutes = (int)e.NewValue / 5;
				}
                else
				{
                    (this.BindingContext as ActivityLogEditPageViewModel).Activity2Minutes = (int)e.NewValue;
                }
            }
        }

        /// <summary>
        /// Raises the activity3 value changed event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Args.</param>
        private void Activity3ValueChanged(object sender, ValueChangedEventArgs e)
        {
			// Mirrors the first handler for activity 3. For example, 1 h 55 min stepped up to 60
			// becomes 2 h 0 min, and the write-back of 0 re-enters this handler and stores 0
			// minutes.
			if ((int)e.NewValue == 60)
			{
                (this.BindingContext as ActivityLogEditPageViewModel).Activity3Hours++;
                (this.BindingContext as ActivityLogEditPageViewModel).Activity3Minutes = 0;

				// hack
                this.activity3Stepper.Value = 0;
			}
			else if ((int)e.NewValue < 0)
			{
                // With Activity3Hours at 0, a negative stepper value leaves the entry as it is.
                if ((this.BindingContext as ActivityLogEditPageViewModel).Activity3Hours > 0)
                {
					if ((int)e.NewValue == -5 && (int)e.OldValue == 0)
					{
                        (this.BindingContext as ActivityLogEditPageViewModel).Activity3Hours--;
					}

                    (this.BindingContext as ActivityLogEditPageViewModel).Activity3Minutes = 55;

					// hack
                    this.activity3Stepper.Value = 55;
                }
			}
			else
			{
                var text = (this.BindingContext as ActivityLogEditPageViewModel).Activity3Text.ToLower();
				if (text.Contains("count") || text.Contains("number"))
				{
                    (this.BindingContext as ActivityLogEditPageViewModel).Activity3Minutes = (int)e.NewValue / 5;
				}
                else
				{
                    (this.BindingContext as ActivityLogEditPageViewModel).Activity3Minutes = (int)e.NewValue;
                }
            }
        }

        /// <summary>
        /// Raises the activity4 value changed event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Args.</param>
        private void Activity4ValueChanged(object sender, ValueChangedEventArgs e)
        {
			// Same logic for activity 4. On a counting activity, a stepper value of 40 stores 8 in
			// Activity4Minutes.
			if ((int)e.NewValue == 60)
			{
                (this.BindingContext as ActivityLogEditPageViewModel).Activity4Hours++;
                (this.BindingContext as ActivityLogEditPageViewModel).Activity4Minutes = 0;

				// hack
                this.activity4Stepper.Value = 0;
			}
			else if ((int)e.NewValue < 0)
			{
                if ((this.BindingContext as ActivityLogEditPageViewModel).Activity4Hours > 0)
                {
					// A negative value not reached from 0, such as a step from -5 to -10, sets 55
					// minutes without taking another hour.
					if ((int)e.NewValue == -5 && (int)e.OldValue == 0)
					{
                        (this.BindingContext as ActivityLogEditPageViewModel).Activity4Hours--;
					}

                    (this.BindingContext as ActivityLogEditPageViewModel).Activity4Minutes = 55;

					// hack
                    this.activity4Stepper.Value = 55;
                }
			}
			else
			{
                var text = (this.BindingContext as ActivityLogEditPageViewModel).Activity4Text.ToLower();
				if (text.Contains("count") || text.Contains("number"))
				{
                    (this.BindingContext as ActivityLogEditPageViewModel).Activity4Minutes = (int)e.NewValue / 5;
				}
                else
				{
                    (this.BindingContext as ActivityLogEditPageViewModel).Activity4Minutes = (int)e.NewValue;
                }
            }
        }

        /// <summary>
        /// Raises the activity5 value changed event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Args.</param>
        private void Activity5ValueChanged(object sender, ValueChangedEventArgs e)
        {
			// Same logic for activity 5. At 0 h, a step to -5 changes nothing in the view model.
			if ((int)e.NewValue == 60)
			{
                (this.BindingContext as ActivityLogEditPageViewModel).Activity5Hours++;
                (this.BindingContext as ActivityLogEditPageViewModel).Activity5Minutes = 0;

				// hack
                this.activity5Stepper.Value = 0;
			}
			else if ((int)e.NewValue < 0)
			{
                if ((this.BindingContext as ActivityLogEditPageViewModel).Activity5Hours > 0)
                {
					// Only the transition from exactly 0 to exactly -5 takes an hour from
					// Activity5Hours.
					if ((int)e.NewValue == -5 && (int)e.OldValue == 0)
					{
                        (this.BindingContext as ActivityLogEditPageViewModel).Activity5Hours--;
					}

                    (this.BindingContext as ActivityLogEditPageViewModel).Activity5Minutes = 55;

					// hack
                    this.activity5Stepper.Value = 55;
                }
			}
			else
			{
                var text = (this.BindingContext as ActivityLogEditPageViewModel).Activity5Text.ToLower();
				if (text.Contains("count") || text.Contains("number"))
				{
                    (this.BindingContext as ActivityLogEditPageViewModel).Activity5Minutes = (int)e.NewValue / 5;
				}
                else
				{
                    (this.BindingContext as ActivityLogEditPageViewModel).Activity5Minutes = (int)e.NewValue;
                }
            }
        }

        /// <summary>
        /// Raises the activity6 value changed event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Args.</param>
        private void Activity6ValueChanged(object sender, ValueChangedEventArgs e)
        {
			// Same logic for activity 6. Stepping to 60 from 55 at 3 h gives 4 h 0 min.
			if ((int)e.NewValue == 60)
			{
                (this.BindingContext as ActivityLogEditPageViewModel).Activity6Hours++;
                (this.BindingContext as ActivityLogEditPageViewModel).Activity6Minutes = 0;

				// hack
                this.activity6Stepper.Value = 0;
			}
			else if ((int)e.NewValue < 0)
			{
                if ((this.BindingContext as ActivityLogEditPageViewModel).Activity6Hours > 0)
                {
					if ((int)e.NewValue == -5 && (int)e.OldValue == 0)
					{
                        (this.BindingContext as ActivityLogEditPageViewModel).Activity6Hours--;
					}

                    (this.BindingContext as ActivityLogEditPageViewModel).Activity6Minutes = 55;

					// hack
                    this.activity6Stepper.Value = 55;
                }
			}
			else
			{
                // The text test runs on every non-negative value other than 60, including the 0
                // and 55 written back by the branches above.
                var text = (this.BindingContext as ActivityLogEditPageViewModel).Activity6Text.ToLower();
				if (text.Contains("count") || text.Contains("number"))
				{
                    (this.BindingContext as ActivityLogEditPageViewModel).Activity6Minutes = (int)e.NewValue / 5;
				}
                else
				{
                    (this.BindingContext as ActivityLogEditPageViewModel).Activity6Minutes = (int)e.NewValue;
                }
            }
        }

        /// <summary>
        /// Raises the activity7 value changed event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Args.</param>
        private void Activity7ValueChanged(object sender, ValueChangedEventArgs e)
        {
			// Same logic for activity 7, driven by activity7Stepper and the Activity7 properties.
			if ((int)e.NewValue == 60)
			{
                (this.BindingContext as ActivityLogEditPageViewModel).Activity7Hours++;
                (this.BindingContext as ActivityLogEditPageViewModel).Activity7Minutes = 0;

				// hack
                this.activity7Stepper.Value = 0;
			}
			else if ((int)e.NewValue < 0)
			{
                if ((this.BindingContext as ActivityLogEditPageViewModel).Activity7Hours > 0)
                {
					if ((int)e.NewValue == -5 && (int)e.OldValue == 0)
					{
                        (this.BindingContext as ActivityLogEditPageViewModel).Activity7Hours--;
					}

                    (this.BindingContext as ActivityLogEditPageViewModel).Activity7Minutes = 55;

					// hack
                    this.activity7Stepper.Value = 55;
                }
			}
			else
			{
                // With no "count" or "number" in the text, a stepper value of 45 is stored as 45
                // minutes.
                var text = (this.BindingContext as ActivityLogEditPageViewModel).Activity7Text.ToLower();
				if (text.Contains("count") || text.Contains("number"))
				{
                    (this.BindingContext as ActivityLogEditPageViewModel).Activity7Minutes = (int)e.NewValue / 5;
				}
                else
				{
                    (this.BindingContext as ActivityLogEditPageViewModel).Activity7Minutes = (int)e.NewValue;
                }
            }
        }

        /// <summary>
        /// Raises the activity8 value changed event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Args.</param>
        private void Activity8ValueChanged(object sender, ValueChangedEventArgs e)
        {
			// Same logic for activity 8, the last of the fixed rows that HandleRows can collapse.
			if ((int)e.NewValue == 60)
			{
                (this.BindingContext as ActivityLogEditPageViewModel).Activity8Hours++;
                (this.BindingContext as ActivityLogEditPageViewModel).Activity8Minutes = 0;

				// hack
                this.activity8Stepper.Value = 0;
			}
			else if ((int)e.NewValue < 0)
			{
                if ((this.BindingContext as ActivityLogEditPageViewModel).Activity8Hours > 0)
                {
					if ((int)e.NewValue == -5 && (int)e.OldValue == 0)
					{
                        (this.BindingContext as ActivityLogEditPageViewModel).Activity8Hours--;
					}

                    (this.BindingContext as ActivityLogEditPageViewModel).Activity8Minutes = 55;

					// hack
                    this.activity8Stepper.Value = 55;
                }
			}
			else
			{
                // Count-style text divides by 5 here too, so 10 stores 2.
                var text = (this.BindingContext as ActivityLogEditPageViewModel).Activity8Text.ToLower();
				if (text.Contains("count") || text.Contains("number"))
				{
                    (this.BindingContext as ActivityLogEditPageViewModel).Activity8Minutes = (int)e.NewValue / 5;
				}
                else
				{
                    (this.BindingContext as ActivityLogEditPageViewModel).Activity8Minutes = (int)e.NewValue;
                }
            }
        }

        /// <summary>
        /// Raises the save log button clicked event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Args.</param>
        async void OnSaveLogButtonClicked(object sender, EventArgs e)
        {
            // The flag starts false and is replaced by the result of the save call.
            var isSaved = false;
			// The loading indicator is shown before the await, so it stays visible while the view
			// model saves.
			UserDialogs.Instance.ShowLoading("Saving Log..", MaskType.Clear);
            // If BindingContext is not an ActivityLogEditPageViewModel, the as cast yields null
            // and this call throws a NullReferenceException.
            isSaved = await (this.BindingContext as ActivityLogEditPageViewModel).SaveLogAsync();
            UserDialogs.Instance.HideLoading();
			if (isSaved)
			{
				// On success, the loading dialog is reused to show the success text, and the page
				// is then popped off the navigation stack.
				UserDialogs.Instance.ShowLoading("Saved Log successfull", MaskType.Clear);
				// Whether the pop is animated follows the app-wide App.IsAnimationEnabled setting.
				var response = await Navigation.PopAsync(App.IsAnimationEnabled);
			}
            else
			{
				// On failure the page stays open so the user can retry. The message shows for a
				// second and is then hidden.
				UserDialogs.Instance.ShowLoading("Failed to Saved Log. Please try again after some time", MaskType.Clear);
				await Task.Delay(1000);
				UserDialogs.Instance.HideLoading();
            }
        }
    }
}
