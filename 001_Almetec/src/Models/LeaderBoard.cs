/*
 * One row of the monthly leaderboard: who the profile is, its rank, and for each of eight activity
 * slots a text value and a share of that slot's target.
 */
namespace Almetec.Models
{
    /// <summary>
    /// One ranked profile of the month; the target percentages run from 0 to 1.
    /// </summary>
    public class LeaderBoard
    {
        public string IconType { get; set; }
        public string Name { get; set; }
        public string Belt { get; set; }
        public string AdultOrChild { get; set; }
        public string Rank { get; set; }
        /// <summary>
        /// Slot N is shown under LeaderboardPageViewModel's ActivityNText heading, which is taken
        /// from the school activity at index N-1.
        /// </summary>
        public string Activity1 { get; set; }
        public string Activity2 { get; set; }
        public string Activity3 { get; set; }
        public string Activity4 { get; set; }
        public string Activity5 { get; set; }
        public string Activity6 { get; set; }
        public string Activity7 { get; set; }
        public string Activity8 { get; set; }
        /// <summary>
        /// For example, 0.5 means half of slot N's target.
        /// </summary>
        public double Activity1TargetPercentage { get; set; }
        public double Activity2TargetPercentage { get; set; }
        public double Activity3TargetPercentage { get; set; }
        public double Activity4TargetPercentage { get; set; }
        public double Activity5TargetPercentage { get; set; }
        public double Activity6TargetPercentage { get; set; }
        public double Activity7TargetPercentage { get; set; }
        public double Activity8TargetPercentage { get; set; }
    }
}
