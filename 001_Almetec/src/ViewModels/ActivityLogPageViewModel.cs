/*
 * Holds the text for an activity log screen as eight fixed rows of bindable strings, plus a total
 * score. Each row has a label, minutes for the day, week and month, and a monthly target.
 * LoadDataAsync awaits the log for a chosen date from ActivityLogDataSource and copies list entry
 * i into row i+1. It then takes the row labels from the activity list already held by
 * SchoolsDataSource. Numbers and labels meet only by position, so both lists must share the same
 * order, and every value stays a string with no arithmetic or formatting done here.
 */
using System;
using Xamarin.Forms;
using System.Threading.Tasks;
using Almetec.Utilities;
using Almetec.Models;
using Almetec.BusinessLogic;
using Almetec.DataAccess;

namespace Almetec.ViewModels
{
   /// <summary>
   /// Derives from ViewModelBase for SetProperty. Each property below is a string wrapper whose
   /// setter stores through SetProperty, passing its own public name.
   /// </summary>
   public class ActivityLogPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Row 1 label. It is set from desc of the first item in
        /// SchoolsDataSource.Current.Activities, not from the log, and only when a log was
        /// returned.
        /// </summary>
        private string _activity1Text;
        public string Activity1Text
        {
            get { return _activity1Text; }
            set { SetProperty(ref _activity1Text, value, "Activity1Text"); }
        }


        /// <summary>
        /// Row 1 minutes for the selected day, copied as text from DaysMinutes of log entry 0.
        /// </summary>
        private string _activity1DaysMinutes;
        public string Activity1DaysMinutes
        {
            get { return _activity1DaysMinutes; }
            set { SetProperty(ref _activity1DaysMinutes, value, "Activity1DaysMinutes"); }
        }

        /// <summary>
        /// Row 1 week total, copied from WeekMinutes of log entry 0; it is not computed from the
        /// day values here.
        /// </summary>
        private string _activity1WeekMinutes;
        public string Activity1WeekMinutes
        {
            get { return _activity1WeekMinutes; }
            set { SetProperty(ref _activity1WeekMinutes, value, "Activity1WeekMinutes"); }
        }



        /// <summary>
        /// Row 1 month total from MonthMinutes of entry 0. It is never compared with
        /// Activity1MonthTarget in this class.
        /// </summary>
        private string _activity1MonthMinutes;
        public string Activity1MonthMinutes
        {
            get { return _activity1MonthMinutes; }
            set { SetProperty(ref _activity1MonthMinutes, value, "Activity1MonthMinutes"); }
        }

        /// <summary>
        /// Row 1 monthly target from MonthTarget of entry 0, held next to the month total for the
        /// view.
        /// </summary>
        private string _activity1MonthTarget;
        public string Activity1MonthTarget
        {
            get { return _activity1MonthTarget; }
            set { SetProperty(ref _activity1MonthTarget, value, "Activity1MonthTarget"); }
        }

        /// <summary>
        /// Rows 2 to 8 repeat row 1's five properties. Row n reads log entry n-1 and activity n-1,
        /// so row 2 maps to index 1.
        /// </summary>
        private string _activity2Text;
        public string Activity2Text
        {
            get { return _activity2Text; }
            set { SetProperty(ref _activity2Text, value, "Activity2Text"); }
        }

        private string _activity2DaysMinutes;
        public string Activity2DaysMinutes
        {
            get { return _activity2DaysMinutes; }
            set { SetProperty(ref _activity2DaysMinutes, value, "Activity2DaysMinutes"); }
        }

        private string _activity2WeekMinutes;
        public string Activity2WeekMinutes
        {
            get { return _activity2WeekMinutes; }
            set { SetProperty(ref _activity2WeekMinutes, value, "Activity2WeekMinutes"); }
        }


        /// <summary>
        /// Backing fields for the month totals of rows 2 to 8 carry an extra "In" in their names.
        /// The name handed to SetProperty is still the public property name.
        /// </summary>
        private string _activity2MonthInMinutes;
        public string Activity2MonthMinutes
        {
            get { return _activity2MonthInMinutes; }
            set { SetProperty(ref _activity2MonthInMinutes, value, "Activity2MonthMinutes"); }
        }



        private string _activity2MonthTarget;
        public string Activity2MonthTarget
        {
            get { return _activity2MonthTarget; }
            set { SetProperty(ref _activity2MonthTarget, value, "Activity2MonthTarget"); }
        }

        private string _activity3Text;
        public string Activity3Text
        {
            get { return _activity3Text; }
            set { SetProperty(ref _activity3Text, value, "Activity3Text"); }
        }



        private string _activity3DaysMinutes;
        public string Activity3DaysMinutes
        {
            get { return _activity3DaysMinutes; }
            set { SetProperty(ref _activity3DaysMinutes, value, "Activity3DaysMinutes"); }
        }



        private string _activity3WeekMinutes;
        public string Activity3WeekMinutes
        {
            get { return _activity3WeekMinutes; }
            set { SetProperty(ref _activity3WeekMinutes, value, "Activity3WeekMinutes"); }
        }


        private string _activity3MonthInMinutes;
        public string Activity3MonthMinutes
        {
            get { return _activity3MonthInMinutes; }
            set { SetProperty(ref _activity3MonthInMinutes, value, "Activity3MonthMinutes"); }
        }

        private string _activity3MonthTarget;
        public string Activity3MonthTarget
        {
            get { return _activity3MonthTarget; }
            set { SetProperty(ref _activity3MonthTarget, value, "Activity3MonthTarget"); }
        }

        private string _activity4Text;
        public string Activity4Text
        {
            get { return _activity4Text; }
            set { SetProperty(ref _activity4Text, value, "Activity4Text"); }
        }

        private string _activity4DaysMinutes;
        public string Activity4DaysMinutes
        {
            get { return _activity4DaysMinutes; }
            set { SetProperty(ref _activity4DaysMinutes, value, "Activity4DaysMinutes"); }
        }

        private string _activity4WeekMinutes;
        public string Activity4WeekMinutes
        {
            get { return _activity4WeekMinutes; }
            set { SetProperty(ref _activity4WeekMinutes, value, "Activity4WeekMinutes"); }
        }


        private string _activity4MonthInMinutes;
        public string Activity4MonthMinutes
        {
            get { return _activity4MonthInMinutes; }
            set { SetProperty(ref _activity4MonthInMinutes, value, "Activity4MonthMinutes"); }
        }

        private string _activity4MonthTarget;
        public string Activity4MonthTarget
        {
            get { return _activity4MonthTarget; }
            set { SetProperty(ref _activity4MonthTarget, value, "Activity4MonthTarget"); }
        }


        private string _activity5Text;
        public string Activity5Text
        {
            get { return _activity5Text; }
            set { SetProperty(ref _activity5Text, value, "Activity5Text"); }
        }

        private string _activity5DaysMinutes;
        public string Activity5DaysMinutes
        {
            get { return _activity5DaysMinutes; }
            set { SetProperty(ref _activity5DaysMinutes, value, "Activity5DaysMinutes"); }
        }

        private string _activity5WeekMinutes;
        public string Activity5WeekMinutes
        {
            get { return _activity5WeekMinutes; }
            set { SetProperty(ref _activity5WeekMinutes, value, "Activity5WeekMinutes"); }
        }


        private string _activity5MonthInMinutes;
        public string Activity5MonthMinutes
        {
            get { return _activity5MonthInMinutes; }
            set { SetProperty(ref _activity5MonthInMinutes, value, "Activity5MonthMinutes"); }
        }

        private string _activity5MonthTarget;
        public string Activity5MonthTarget
        {
            get { return _activity5MonthTarget; }
            set { SetProperty(ref _activity5MonthTarget, value, "Activity5MonthTarget"); }
        }

        private string _activity6Text;
        public string Activity6Text
        {
            get { return _activity6Text; }
            set { SetProperty(ref _activity6Text, value, "Activity6Text"); }
        }

        private string _activity6DaysMinutes;
        public string Activity6DaysMinutes
        {
            get { return _activity6DaysMinutes; }
            set { SetProperty(ref _activity6DaysMinutes, value, "Activity6DaysMinutes"); }
        }

        private string _activity6WeekMinutes;
        public string Activity6WeekMinutes
        {
            get { return _activity6WeekMinutes; }
            set { SetProperty(ref _activity6WeekMinutes, value, "Activity6WeekMinutes"); }
        }


        private string _activity6MonthInMinutes;
        public string Activity6MonthMinutes
        {
            get { return _activity6MonthInMinutes; }
            set { SetProperty(ref _activity6MonthInMinutes, value, "Activity6MonthMinutes"); }
        }

        private string _activity6MonthTarget;
        public string Activity6MonthTarget
        {
            get { return _activity6MonthTarget; }
            set { SetProperty(ref _activity6MonthTarget, value, "Activity6MonthTarget"); }
        }



        private string _activity7Text;
        public string Activity7Text
        {
            get { return _activity7Text; }
            set { SetProperty(ref _activity7Text, value, "Activity7Text"); }
        }

        private string _activity7DaysMinutes;
        public string Activity7DaysMinutes
        {
            get { return _activity7DaysMinutes; }
            set { SetProperty(ref _activity7DaysMinutes, value, "Activity7DaysMinutes"); }
        }

        private string _activity7WeekMinutes;
        public string Activity7WeekMinutes
        {
            get { return _activity7WeekMinutes; }
            set { SetProperty(ref _activity7WeekMinutes, value, "Activity7WeekMinutes"); }
        }


        private string _activity7MonthInMinutes;
        public string Activity7MonthMinutes
        {
            get { return _activity7MonthInMinutes; }
            set { SetProperty(ref _activity7MonthInMinutes, value, "Activity7MonthMinutes"); }
        }

        private string _activity7MonthTarget;
        public string Activity7MonthTarget
        {
            get { return _activity7MonthTarget; }
            set { SetProperty(ref _activity7MonthTarget, value, "Activity7MonthTarget"); }
        }

        /// <summary>
        /// Row 8 is the last slot. A log or activity list longer than eight entries has its extra
        /// entries ignored.
        /// </summary>
        private string _activity8Text;
        public string Activity8Text
        {
            get { return _activity8Text; }
            set { SetProperty(ref _activity8Text, value, "Activity8Text"); }
        }

        private string _activity8DaysMinutes;
        public string Activity8DaysMinutes
        {
            get { return _activity8DaysMinutes; }
            set { SetProperty(ref _activity8DaysMinutes, value, "Activity8DaysMinutes"); }
        }

        private string _activity8WeekMinutes;
        public string Activity8WeekMinutes
        {
            get { return _activity8WeekMinutes; }
            set { SetProperty(ref _activity8WeekMinutes, value, "Activity8WeekMinutes"); }
        }


        private string _activity8MonthInMinutes;
        public string Activity8MonthMinutes
        {
            get { return _activity8MonthInMinutes; }
            set { SetProperty(ref _activity8MonthInMinutes, value, "Activity8MonthMinutes"); }
        }

        private string _activity8MonthTarget;
        public string Activity8MonthTarget
        {
            get { return _activity8MonthTarget; }
            set { SetProperty(ref _activity8MonthTarget, value, "Activity8MonthTarget"); }
        }

        /// <summary>
        /// Overall score, taken as is from the log's TotalScore; it is not summed from the eight
        /// rows here.
        /// </summary>
        private string _totalScore;
        public string TotalScore
        {
            get { return _totalScore; }
            set { SetProperty(ref _totalScore, value, "TotalScore"); }
        }



        /// <summary>
        /// Refreshes the rows for selectedDate. If the data source returns null, the method returns
        /// with every property untouched. Otherwise each row is written only when its index exists,
        /// so rows past the list's end keep what an earlier call left there. For example, a log
        /// with 3 entries loaded after one with 5 leaves rows 4 and 5 holding the older numbers. A
        /// null ActivityInfoList throws NullReferenceException at the first Count check.
        /// </summary>
        public async Task LoadDataAsync(DateTime selectedDate)
        {
            // The await does not use ConfigureAwait(false), so the setters below run on the
            // caller's captured context, such as the UI thread.
            var activityDetailsLog = await ActivityLogDataSource.Current.GetActivityLog(selectedDate);
            if (activityDetailsLog != null)
            {
                // Each block guards index i with Count > i. With Count 0 no row numbers change;
                // with Count 2, rows 1 and 2 are filled and rows 3 to 8 are skipped.
                if (activityDetailsLog.ActivityInfoList.Count > 0)
                {
                    Activity1DaysMinutes = activityDetailsLog.ActivityInfoList[0].DaysMinutes;
                    Activity1WeekMinutes = activityDetailsLog.ActivityInfoList[0].WeekMinutes;
                    Activity1MonthMinutes = activityDetailsLog.ActivityInfoList[0].MonthMinutes;
                    Activity1MonthTarget = activityDetailsLog.ActivityInfoList[0].MonthTarget;
                }
                if (activityDetailsLog.ActivityInfoList.Count > 1)
                {
                    Activity2DaysMinutes = activityDetailsLog.ActivityInfoList[1].DaysMinutes;
                    Activity2WeekMinutes = activityDetailsLog.ActivityInfoList[1].WeekMinutes;
                    Activity2MonthMinutes = activityDetailsLog.ActivityInfoList[1].MonthMinutes;
                    Activity2MonthTarget = activityDetailsLog.ActivityInfoList[1].MonthTarget;
                }

                if (activityDetailsLog.ActivityInfoList.Count > 2)
                {
                    Activity3DaysMinutes = activityDetailsLog.ActivityInfoList[2].DaysMinutes;
                    Activity3WeekMinutes = activityDetailsLog.ActivityInfoList[2].WeekMinutes;
                    Activity3MonthMinutes = activityDetailsLog.ActivityInfoList[2].MonthMinutes;
                    Activity3MonthTarget = activityDetailsLog.ActivityInfoList[2].MonthTarget;
                }

                if (activityDetailsLog.ActivityInfoList.Count > 3)
                {
                    Activity4DaysMinutes = activityDetailsLog.ActivityInfoList[3].DaysMinutes;
                    Activity4WeekMinutes = activityDetailsLog.ActivityInfoList[3].WeekMinutes;
                    Activity4MonthMinutes = activityDetailsLog.ActivityInfoList[3].MonthMinutes;
                    Activity4MonthTarget = activityDetailsLog.ActivityInfoList[3].MonthTarget;
                }

                if (activityDetailsLog.ActivityInfoList.Count > 4)
                {
                    Activity5DaysMinutes = activityDetailsLog.ActivityInfoList[4].DaysMinutes;
                    Activity5WeekMinutes = activityDetailsLog.ActivityInfoList[4].WeekMinutes;
                    Activity5MonthMinutes = activityDetailsLog.ActivityInfoList[4].MonthMinutes;
                    Activity5MonthTarget = activityDetailsLog.ActivityInfoList[4].MonthTarget;
                }

                if (activityDetailsLog.ActivityInfoList.Count > 5)
                {
                    Activity6DaysMinutes = activityDetailsLog.ActivityInfoList[5].DaysMinutes;
                    Activity6WeekMinutes = activityDetailsLog.ActivityInfoList[5].WeekMinutes;
                    Activity6MonthMinutes = activityDetailsLog.ActivityInfoList[5].MonthMinutes;
                    Activity6MonthTarget = activityDetailsLog.ActivityInfoList[5].MonthTarget;
                }

                if (activityDetailsLog.ActivityInfoList.Count > 6)
                {
                    Activity7DaysMinutes = activityDetailsLog.ActivityInfoList[6].DaysMinutes;
                    Activity7WeekMinutes = activityDetailsLog.ActivityInfoList[6].WeekMinutes;
                    Activity7MonthMinutes = activityDetailsLog.ActivityInfoList[6].MonthMinutes;
                    Activity7MonthTarget = activityDetailsLog.ActivityInfoList[6].MonthTarget;
                }

                // Last guarded block. Index 7 is the highest read, so entries at index 8 or higher
                // are never used.
                if (activityDetailsLog.ActivityInfoList.Count > 7)
                {
                    Activity8DaysMinutes = activityDetailsLog.ActivityInfoList[7].DaysMinutes;
                    Activity8WeekMinutes = activityDetailsLog.ActivityInfoList[7].WeekMinutes;
                    Activity8MonthMinutes = activityDetailsLog.ActivityInfoList[7].MonthMinutes;
                    Activity8MonthTarget = activityDetailsLog.ActivityInfoList[7].MonthTarget;
                }

                // Copied whether or not the list held entries, so an empty list still updates the
                // score.
                TotalScore = activityDetailsLog.TotalScore;

                // Assigning activty type names
                if (SchoolsDataSource.Current.Activities != null)
                {
                    // Labels come from the activity list already in memory, not from the fetched
                    // log, and are set only inside the non-null log branch. A null activity list
                    // leaves every label as it was. A longer list has only its first eight items
                    // used, and a shorter one leaves the later labels unchanged.
                    if (SchoolsDataSource.Current.Activities.Count > 0)
                    { Activity1Text = SchoolsDataSource.Current.Activities[0].desc; }

                    if (SchoolsDataSource.Current.Activities.Count > 1)
                    { Activity2Text = SchoolsDataSource.Current.Activities[1].desc; }

                    if (SchoolsDataSource.Current.Activities.Count > 2)
                    { Activity3Text = SchoolsDataSource.Current.Activities[2].desc; }

                    if (SchoolsDataSource.Current.Activities.Count > 3)
                    { Activity4Text = SchoolsDataSource.Current.Activities[3].desc; }

                    if (SchoolsDataSource.Current.Activities.Count > 4)
                    { Activity5Text = SchoolsDataSource.Current.Activities[4].desc; }

                    if (SchoolsDataSource.Current.Activities.Count > 5)
                    { Activity6Text = SchoolsDataSource.Current.Activities[5].desc; }

                    if (SchoolsDataSource.Current.Activities.Count > 6)
                    { Activity7Text = SchoolsDataSource.Current.Activities[6].desc; }

                    // Label 8 pairs with log entry 7. If the activity list and the log list differ
                    // in order, a row's label and numbers refer to different activities.
                    if (SchoolsDataSource.Current.Activities.Count > 7)
                    { Activity8Text = SchoolsDataSource.Current.Activities[7].desc; } 
                }

            }
        }
    }
}
