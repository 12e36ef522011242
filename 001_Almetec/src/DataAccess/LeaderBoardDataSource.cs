/*
 * Builds the school leaderboard for one month from a '$'-separated, '~'-delimited text reply. Each
 * non-empty record becomes a LeaderBoard whose fields are filled by position, and the last field
 * is always taken as the rank. Up to eight activity values are also turned into a fraction of the
 * matching target in SchoolsDataSource.Current.Activities, capped at 1. When that list is null or
 * too short, those fractions keep their defaults. A failed request gives an empty list rather than
 * null.
 */
using Almetec.Models;
using Almetec.Utilities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Almetec.DataAccess
{
    public class LeaderBoardDataSource : SingletonBase<LeaderBoardDataSource>
    {
        /// <summary>
        /// Read once when the type is initialized.
        /// </summary>
        private static readonly string BaseUrl = App.CurrentConfiguration.LeaderBoardEndpoint;

        public async Task<List<LeaderBoard>> GetLeaderBoards(DateTime selectedDate)
        {
            List<LeaderBoard> leaderBoardList = new List<LeaderBoard>();
            // The app id is appended straight after the configured base, followed by
            // itemType=School and monthAndYear as the month, a pipe and the year, with no padding.
            string url = string.Concat(BaseUrl, PersistantData.Current.SelectedAppId, "&itemType=School", "&monthAndYear=", selectedDate.Month, "|", selectedDate.Year);

            var apiContent = await CommonUtility.GetApiContentAsync(url);

            if (apiContent.IsSuccessStatusCode)
            {
                var stringData = await apiContent.Content.ReadAsStringAsync();
                char[] delimiter = new char[] { '$' };
                var schoolDetails = stringData.Split(delimiter);

                if (schoolDetails != null)
                {
                    foreach (var school in schoolDetails)
                    {
                        // Skips the empty strings that Split produces for a leading, trailing or
                        // doubled '$'.
                        if (string.IsNullOrEmpty(school))
                            continue;

                        char[] delim = new char[] { '~' };
                        var data = school.Split(delim);

                        if (data != null)
                        {
                            var leaderBoardData = new LeaderBoard();

                            // A field at index i is taken only if at least one more field follows
                            // it, because the last field is reserved for the rank. A six-field
                            // record 'a~B ~c~d~12~3' gives IconType a, Name 'b', Belt c,
                            // AdultOrChild d, Activity1 '12' and Rank '3'.
                            if (data.Length > 1)
                                leaderBoardData.IconType = data[0];

                            if (data.Length > 2)
                            {
                                if (!string.IsNullOrEmpty(data[1]))
                                {
                                    // Names are trimmed and lower-cased; an empty name field
                                    // leaves Name unset.
                                    string name = data[1].Trim().ToLower();
                                    leaderBoardData.Name = name;
                                }
                            }
                            if (data.Length > 3)
                                leaderBoardData.Belt = data[2];
                            if (data.Length > 4)
                                leaderBoardData.AdultOrChild = data[3];
                            // Activity k sits at data[k+3] and needs more than k+4 fields. Its
                            // target is Activities[k-1], and the fraction is computed only when
                            // that list has an entry at that position.
                            if (data.Length > 5)
                            {
                                leaderBoardData.Activity1 = data[4];
                                if (SchoolsDataSource.Current.Activities != null && SchoolsDataSource.Current.Activities.Count > 0)
                                {
                                    double activity1;
                                    // TryParse uses the current culture; a value that fails to
                                    // parse leaves 0, which gives a fraction of 0.
                                    double.TryParse(leaderBoardData.Activity1, out activity1);
                                    // A target of zero or less leaves the fraction at its default,
                                    // so no division by zero happens.
                                    if (SchoolsDataSource.Current.Activities[0].target > 0)
                                    {
                                        // 45 against a target of 60 gives 0.75, and 90 against 60
                                        // gives 1.5, which is capped to 1. There is no lower
                                        // bound, so a negative value stays negative.
                                        leaderBoardData.Activity1TargetPercentage = (activity1 / SchoolsDataSource.Current.Activities[0].target);
                                        if (leaderBoardData.Activity1TargetPercentage > 1)
                                        { leaderBoardData.Activity1TargetPercentage = 1; }
                                    }
                                }
                            }
                            // Activities 2 to 8 repeat the same steps, each shifted by one index
                            // in both the record and the target list.
                            if (data.Length > 6)
                            {
                                leaderBoardData.Activity2 = data[5];
                                // Needs at least two configured activities; with fewer, Activity2
                                // is still stored but its fraction is not computed.
                                if (SchoolsDataSource.Current.Activities != null && SchoolsDataSource.Current.Activities.Count > 1)
                                {
                                    double activity1;
                                    double.TryParse(leaderBoardData.Activity2, out activity1);
                                    if (SchoolsDataSource.Current.Activities[1].target > 0)
                                    {
                                        leaderBoardData.Activity2TargetPercentage = (activity1 / SchoolsDataSource.Current.Activities[1].target);
                                        if (leaderBoardData.Activity2TargetPercentage > 1)
                                        { leaderBoardData.Activity2TargetPercentage = 1; }
                                    }
                                }
                            }
                            // Activity3 is data[6] against Activities[2] and needs at least eight
                            // fields.
                            if (data.Length > 7)
                            {
                                leaderBoardData.Activity3 = data[6];
                                if (SchoolsDataSource.Current.Activities != null && SchoolsDataSource.Current.Activities.Count > 2)
                                {
                                    double activity1;
                                    double.TryParse(leaderBoardData.Activity3, out activity1);
                                    if (SchoolsDataSource.Current.Activities[2].target > 0)
                                    {
                                        leaderBoardData.Activity3TargetPercentage = (activity1 / SchoolsDataSource.Current.Activities[2].target);
                                        if (leaderBoardData.Activity3TargetPercentage > 1)
                                        { leaderBoardData.Activity3TargetPercentage = 1; }
                                    }
                                }
                            }
                            // Activity4 is data[7] against Activities[3] and needs at least nine
                            // fields.
                            if (data.Length > 8)
                            {
                                leaderBoardData.Activity4 = data[7];
                                if (SchoolsDataSource.Current.Activities != null && SchoolsDataSource.Current.Activities.Count > 3)
                                {
                                    double activity1;
                                    double.TryParse(leaderBoardData.Activity4, out activity1);
                                    if (SchoolsDataSource.Current.Activities[3].target > 0)
                                    {
                                        leaderBoardData.Activity4TargetPercentage = (activity1 / SchoolsDataSource.Current.Activities[3].target);
                                        if (leaderBoardData.Activity4TargetPercentage > 1)
                                        { leaderBoardData.Activity4TargetPercentage = 1; }
                                    }
                                }
                            }
                            // Activity5 is data[8] against Activities[4] and needs at least ten
                            // fields.
                            if (data.Length > 9)
                            {
                                leaderBoardData.Activity5 = data[8];
                                if (SchoolsDataSource.Current.Activities != null && SchoolsDataSource.Current.Activities.Count > 4)
                                {
                                    double activity1;
                                    double.TryParse(leaderBoardData.Activity5, out activity1);
                                    if (SchoolsDataSource.Current.Activities[4].target > 0)
                                    {
                                        leaderBoardData.Activity5TargetPercentage = (activity1 / SchoolsDataSource.Current.Activities[4].target);
                                        if (leaderBoardData.Activity5TargetPercentage > 1)
                                        { leaderBoardData.Activity5TargetPercentage = 1; }
                                    }
                                }
                            }
                            // Activity6 is data[9] against Activities[5] and needs at least eleven
                            // fields.
                            if (data.Length > 10)
                            {
                                leaderBoardData.Activity6 = data[9];
                                if (SchoolsDataSource.Current.Activities != null && SchoolsDataSource.Current.Activities.Count > 5)
                                {
                                    double activity1;
                                    double.TryParse(leaderBoardData.Activity6, out activity1);
                                    if (SchoolsDataSource.Current.Activities[5].target > 0)
                                    {
                                        leaderBoardData.Activity6TargetPercentage = (activity1 / SchoolsDataSource.Current.Activities[5].target);
                                        if (leaderBoardData.Activity6TargetPercentage > 1)
                                        { leaderBoardData.Activity6TargetPercentage = 1; }
                                    }
                                }
                            }
                            // Activity7 is data[10] against Activities[6] and needs at least
                            // twelve fields.
                            if (data.Length > 11)
                            {
                                leaderBoardData.Activity7 = data[10];
                                if (SchoolsDataSource.Current.Activities != null && SchoolsDataSource.Current.Activities.Count > 6)
                                {
                                    double activity1;
                                    double.TryParse(leaderBoardData.Activity7, out activity1);
                                    if (SchoolsDataSource.Current.Activities[6].target > 0)
                                    {
                                        leaderBoardData.Activity7TargetPercentage = (activity1 / SchoolsDataSource.Current.Activities[6].target);
                                        if (leaderBoardData.Activity7TargetPercentage > 1)
                                        { leaderBoardData.Activity7TargetPercentage = 1; }
                                    }
                                }
                            }
                            // Activity8 is data[11] against Activities[7] and needs at least
                            // thirteen fields; any fields between data[12] and the last one are
                            // ignored.
                            if (data.Length > 12)
                            {
                                leaderBoardData.Activity8 = data[11];
                                if (SchoolsDataSource.Current.Activities != null && SchoolsDataSource.Current.Activities.Count > 7)
                                {
                                    double activity1;
                                    double.TryParse(leaderBoardData.Activity8, out activity1);
                                    if (SchoolsDataSource.Current.Activities[7].target > 0)
                                    {
                                        leaderBoardData.Activity8TargetPercentage = (activity1 / SchoolsDataSource.Current.Activities[7].target);
                                        if (leaderBoardData.Activity8TargetPercentage > 1)
                                        { leaderBoardData.Activity8TargetPercentage = 1; }
                                    }
                                }
                            }
                            // The last field is the rank even in a single-field record, which then
                            // has no other field set.
                            leaderBoardData.Rank = data[data.Length - 1];
                            // Split always returns at least one element, so every non-empty record
                            // is added.
                            if (data.Length > 0)
                            {
                                leaderBoardList.Add(leaderBoardData);
                            }
                        }
                    }
                }


            }

            // Entries keep the order of the reply; no sorting by rank is done here.
            return leaderBoardList;
        }
    }
}
