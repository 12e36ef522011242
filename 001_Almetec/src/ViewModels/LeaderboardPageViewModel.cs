using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Almetec.DataAccess;
using Almetec.Models;

namespace Almetec.ViewModels
{
    /// <summary>
    /// Backs the leaderboard page: the ranked profiles of one month and the names of up to eight
    /// school activities, which head the activity columns.
    /// </summary>
    public class LeaderboardPageViewModel : ViewModelBase
    {
        public LeaderboardPageViewModel()
        {
            LeaderBoards = new ObservableCollection<LeaderBoard>();
            SetActivityNames();
        }

        /// <summary>
        /// Set by the page when it shows or hides the info panel; nothing else reads it.
        /// </summary>
        private string _dummyString;
        public string DummyString
        {
            get { return _dummyString; }
            set { SetProperty(ref _dummyString, value); }
        }

        private ObservableCollection<LeaderBoard> _leaderBoards;
        public ObservableCollection<LeaderBoard> LeaderBoards
        {
            get { return _leaderBoards; }
            set { SetProperty(ref _leaderBoards, value); }
        }

        private string _activity1Text;
        public string Activity1Text
        {
            get { return _activity1Text; }
            set { SetProperty(ref _activity1Text, value); }
        }

        private string _activity2Text;
        public string Activity2Text
        {
            get { return _activity2Text; }
            set { SetProperty(ref _activity2Text, value); }
        }

        private string _activity3Text;
        public string Activity3Text
        {
            get { return _activity3Text; }
            set { SetProperty(ref _activity3Text, value); }
        }

        private string _activity4Text;
        public string Activity4Text
        {
            get { return _activity4Text; }
            set { SetProperty(ref _activity4Text, value); }
        }

        private string _activity5Text;
        public string Activity5Text
        {
            get { return _activity5Text; }
            set { SetProperty(ref _activity5Text, value); }
        }

        private string _activity6Text;
        public string Activity6Text
        {
            get { return _activity6Text; }
            set { SetProperty(ref _activity6Text, value); }
        }

        private string _activity7Text;
        public string Activity7Text
        {
            get { return _activity7Text; }
            set { SetProperty(ref _activity7Text, value); }
        }

        private string _activity8Text;
        public string Activity8Text
        {
            get { return _activity8Text; }
            set { SetProperty(ref _activity8Text, value); }
        }

        /// <summary>
        /// Loads the leaderboard of the month (and year) of the given date and replaces the list.
        /// The data source always returns a list, empty when the request fails.
        /// </summary>
        public async Task LoadDataAsync(DateTime month)
        {
            var leaderBoards = await LeaderBoardDataSource.Current.GetLeaderBoards(month);
            var collection = new ObservableCollection<LeaderBoard>();
            if (leaderBoards != null)
            {
                foreach (var item in leaderBoards)
                {
                    collection.Add(item);
                }
            }
            LeaderBoards = collection;

            // The school's activity list may have been loaded since the page was built.
            SetActivityNames();
        }

        /// <summary>
        /// Column N is headed by Activities[N-1].desc, the same index the data source uses for
        /// activity N's target; columns past the list's end keep a null name.
        /// </summary>
        private void SetActivityNames()
        {
            var activities = SchoolsDataSource.Current.Activities;
            if (activities == null)
                return;

            if (activities.Count > 0) { Activity1Text = activities[0].desc; }
            if (activities.Count > 1) { Activity2Text = activities[1].desc; }
            if (activities.Count > 2) { Activity3Text = activities[2].desc; }
            if (activities.Count > 3) { Activity4Text = activities[3].desc; }
            if (activities.Count > 4) { Activity5Text = activities[4].desc; }
            if (activities.Count > 5) { Activity6Text = activities[5].desc; }
            if (activities.Count > 6) { Activity7Text = activities[6].desc; }
            if (activities.Count > 7) { Activity8Text = activities[7].desc; }
        }
    }
}
