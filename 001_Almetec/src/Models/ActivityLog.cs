using System.Collections.Generic;

namespace Almetec.Models
{
    public class ActivityLog
    {
        public List<ActivityInfo> ActivityInfoList { get; set; }
        public string TotalScore { get; set; }
    }

    /// <summary>
    /// Minutes logged for one activity today, this week and this month, and its monthly target.
    /// </summary>
    public class ActivityInfo
    {
        public string DaysMinutes { get; set; }
        public string WeekMinutes { get; set; }
        public string MonthMinutes { get; set; }
        public string MonthTarget { get; set; }
    }
}
