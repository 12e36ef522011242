/*
 * Fetches one profile's monthly activity summary and posts offline journal entries, both through
 * CommonUtility's HTTP helpers and with URLs from App.CurrentConfiguration. GetActivityLog turns a
 * '$'-separated, '~'-delimited text reply into an ActivityLog of detail rows plus a total score.
 * SaveLogAsync sends a JSON list and reports only whether the status code was a success.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

using Almetec.Utilities;
using Almetec.Models;
using Newtonsoft.Json;

namespace Almetec.DataAccess
{
    public class ActivityLogDataSource : SingletonBase<ActivityLogDataSource>
    {
        /// <summary>
        /// Read once when the type is initialized; the selected profile is appended straight after
        /// it.
        /// </summary>
        private static readonly string BaseUrl = App.CurrentConfiguration.ActivityLogEndpoint;

        private string saveLogUrl = App.CurrentConfiguration.SaveLogEndPoint;
        public async Task<ActivityLog> GetActivityLog(DateTime selectedDate)
        {
            ActivityLog activityLog = null;
            // monthAndYear is the month, a pipe and the year, with no padding: month 7 is sent as
            // 7, not 07.
            var apiContent = await CommonUtility.GetApiContentAsync(
                    $"{BaseUrl}{GlobalSettingsDataSource.Current.SelectedProfile}&appId={PersistantData.Current.SelectedAppId}&monthAndYear={selectedDate.Month}|{selectedDate.Year}");

            // A failure status returns null; a success always yields an ActivityLog with a
            // non-null, possibly empty list.
            if (apiContent.IsSuccessStatusCode)
            {
                var stringData = await apiContent.Content.ReadAsStringAsync();
                char[] delimiter = new char[] { '$' };
                activityLog = new ActivityLog();

                var fullRecord = stringData.Split(delimiter);
                activityLog.ActivityInfoList = new List<ActivityInfo>();
                if (fullRecord != null)
                {
                    foreach (var record in fullRecord)
                    {
                        char[] delim = new char[] { '~' };
                        var data = record.Split(delim);

                        if (data != null)
                        {
                            // A single-field record, even an empty one from a trailing '$', is the
                            // total score; longer records are rows whose missing fields become
                            // empty strings.
                            if (data.Length != 1)
                            {
                                var daysMinutes = data.Length > 0 ? data[0] : string.Empty;
                                var weekMinutes = data.Length > 1 ? data[1] : string.Empty;
                                var monthMinutes = data.Length > 2 ? data[2] : string.Empty;
                                // '30~120~400~80' gives DaysMinutes 30, WeekMinutes 120,
                                // MonthMinutes 400 and MonthTarget '80 %'; fields past the fourth
                                // are ignored.
                                var monthTargetPercentage = data.Length > 3 ? data[3] + " %" : string.Empty;
                                activityLog.ActivityInfoList.Add(new ActivityInfo()
                                {
                                    DaysMinutes = daysMinutes,
                                    WeekMinutes = weekMinutes,
                                    MonthMinutes = monthMinutes,
                                    MonthTarget = monthTargetPercentage
                                });
                            }
                            else
                            {
                                // Assigned, not summed, so the last single-field record wins.
                                activityLog.TotalScore = data[0];
                            }
                        }
                    }
                }
            }
            return activityLog;
        }

        /// <summary>
        /// Saves the offline log.
        /// </summary>
        /// <param name="payload">The payload.</param>
        /// <returns><c>true</c> if success else <c>false</c>.</returns>
        public async Task<bool> SaveLogAsync( List<Journal> payload)
        {
            bool isSuccess = false;
            var json = JsonConvert.SerializeObject(payload);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            // Only the status code decides the result; the response body is not read.
            var result = await CommonUtility.PostAsyncContent(saveLogUrl, content);
            if (result.IsSuccessStatusCode)
            {
                isSuccess = true;
            }
            return isSuccess;
        }
    }
}
