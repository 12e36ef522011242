// Backend replacement: stands in for the school's web API. This part of the store holds what belongs
// to the members: family profiles (edited through the account's UserRecord), the practice journal the
// app posts, badges and messages (seeded from data/badges.json and data/messages.json) and check-ins.
// Everything is kept in memory; the journal and the check-ins start empty.
//
// Test-facing members (all snapshots, safe to read while the server runs):
//   Journal            every journal entry the app posted (LogUserActivity), oldest first
//   Badges, Messages   the seeded badges and messages (AddMessage sends one more)
//   Checkins           every check-in the app made (Checkin), oldest first
//   FindFamilyProfile  the family profile with a login id, and its account
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Almetec.Backend
{
    /// <summary>One practice record as posted by the app (a Journal of LogUserActivity).</summary>
    public sealed class JournalEntry
    {
        /// <summary>The family login (loginindN) the minutes belong to.</summary>
        public string UserName { get; set; }
        public int AppId { get; set; }
        public string ActivityName { get; set; }
        /// <summary>PlayDuration as sent: seconds.</summary>
        public int Seconds { get; set; }
        /// <summary>PlayedDate as read (device local time); the time of receipt when the text could not be read.</summary>
        public DateTime Played { get; set; }
        /// <summary>PlayedDate exactly as sent.</summary>
        public string PlayedDate { get; set; }
        public string School { get; set; }
        public string Belt { get; set; }
        public string Gender { get; set; }
        public string Teacher { get; set; }
        public string AdultOrKid { get; set; }
    }

    /// <summary>A badge earned by an account; AppId 0 = shown in every program.</summary>
    public sealed class BadgeRecord
    {
        public string UserName { get; set; }
        public int AppId { get; set; }
        public string Name { get; set; }
        /// <summary>Raw base64 image data (no data: prefix).</summary>
        public string Icon { get; set; }
    }

    /// <summary>A message sent to an account in a program; AppId 0 = shown in every program.</summary>
    public sealed class MessageRecord
    {
        public string UserName { get; set; }
        public int AppId { get; set; }
        public string Title { get; set; }
        public string Desc { get; set; }
        /// <summary>"" for a plain message, a page name, or the id of a video of the program.</summary>
        public string Link { get; set; }
        public DateTime Sent { get; set; }
    }

    /// <summary>One check-in: the account (userProfileId), the family login that checked in and the class.</summary>
    public sealed class CheckinRecord
    {
        public int AppId { get; set; }
        public int UserProfileId { get; set; }
        public string StudentId { get; set; }
        public string ClassName { get; set; }
        /// <summary>checkinTime as read (device local time); the time of receipt when the text could not be read.</summary>
        public DateTime Sent { get; set; }
        /// <summary>checkinTime exactly as sent.</summary>
        public string CheckinTime { get; set; }
    }

    /// <summary>Minutes of one activity of the practice log: the day, the week (Monday to Sunday) and the month.</summary>
    public sealed class ActivityMinutes
    {
        public ActivityRecord Activity { get; set; }
        public int Day { get; set; }
        public int Week { get; set; }
        public int Month { get; set; }
    }

    /// <summary>One row of the leaderboard: a family profile and its minutes per activity in the month.</summary>
    public sealed class LeaderboardRow
    {
        public string LoginId { get; set; }
        public string Icon { get; set; }
        public string Name { get; set; }
        public string Belt { get; set; }
        public string AdultOrKid { get; set; }
        /// <summary>Minutes per activity, in the order of the program's activities.</summary>
        public List<int> Minutes { get; set; } = new List<int>();
        public int Total { get; set; }
        public int Rank { get; set; }
    }

    internal sealed class BadgesFile
    {
        public List<BadgeRecord> Badges { get; set; } = new List<BadgeRecord>();
    }

    internal sealed class MessagesFile
    {
        public List<MessageRecord> Messages { get; set; } = new List<MessageRecord>();
    }

    public sealed partial class BackendStore
    {
        public const int MaxFamilyProfiles = 5;
        public const string DuplicateProfileText = "Duplicate Profile Name";

        private readonly List<JournalEntry> journal = new List<JournalEntry>();
        private readonly List<BadgeRecord> badges = new List<BadgeRecord>();
        private readonly List<MessageRecord> messages = new List<MessageRecord>();
        private readonly List<CheckinRecord> checkins = new List<CheckinRecord>();

        private void LoadMemberSeed(string dataDir)
        {
            badges.AddRange(ReadSeed<BadgesFile>(dataDir, "badges.json").Badges ?? new List<BadgeRecord>());
            messages.AddRange(ReadSeed<MessagesFile>(dataDir, "messages.json").Messages ?? new List<MessageRecord>());
        }

        public List<JournalEntry> Journal { get { lock (Sync) return journal.ToList(); } }
        public List<BadgeRecord> Badges { get { lock (Sync) return badges.ToList(); } }
        public List<MessageRecord> Messages { get { lock (Sync) return messages.ToList(); } }
        public List<CheckinRecord> Checkins { get { lock (Sync) return checkins.ToList(); } }

        /// <summary>
        /// Reads a date as the device wrote it (DateTime.Now.ToString() in its culture): tried in this
        /// machine's culture, the invariant culture and en-US; null when none reads it.
        /// </summary>
        public static DateTime? ParseClientDate(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            foreach (var d in Decodings(text))
                foreach (var culture in new[] { CultureInfo.CurrentCulture, CultureInfo.InvariantCulture, CultureInfo.GetCultureInfo("en-US") })
                    if (DateTime.TryParse(d.Trim(), culture, DateTimeStyles.AllowWhiteSpaces, out var t)) return t;
            return null;
        }

        // ---------------------------------------------------------------- family profiles

        /// <summary>The family profile with that login id (any account), and its account; (null, null) when none.</summary>
        public (UserRecord User, FamilyProfile Profile) FindFamilyProfile(string loginId)
        {
            if (string.IsNullOrWhiteSpace(loginId)) return (null, null);
            lock (Sync)
            {
                foreach (var form in Decodings(loginId))
                    foreach (var u in users)
                    {
                        var f = u.Family.FirstOrDefault(x => string.Equals(x.LoginId, form.Trim(), StringComparison.OrdinalIgnoreCase));
                        if (f != null) return (u, f);
                    }
            }
            return (null, null);
        }

        /// <summary>
        /// Sets the belt of a family profile by belt name: in the account's selected program when it has
        /// that belt, else in every program that has it. An unknown name changes nothing.
        /// </summary>
        private void SetBelt(UserRecord user, FamilyProfile f, string beltName)
        {
            var selected = FindProgram(user.SelectedAppId);
            var rank = selected?.RankOfBelt(beltName);
            f.Ranks ??= new Dictionary<string, int>();
            if (rank.HasValue)
            {
                f.Ranks[selected.AppId.ToString()] = rank.Value;
                return;
            }
            foreach (var p in School.Programs)
            {
                var r = p.RankOfBelt(beltName);
                if (r.HasValue) f.Ranks[p.AppId.ToString()] = r.Value;
            }
        }

        private static (string First, string Last) SplitName(string fullName)
        {
            var parts = (fullName ?? "").Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            return (parts.Length > 0 ? parts[0] : "", parts.Length > 1 ? parts[1] : "");
        }

        /// <summary>
        /// SaveUpdaeStudentProfile: a login id the account already has, sent with that profile's PIN,
        /// updates that profile; any other login id is a new profile. A new profile fails when its login id
        /// is taken (by any account, or by this one with another PIN), when its name is already one of the
        /// account's profiles, or when the account has five. Returns null on success, else the short
        /// failure text the app answers with.
        /// </summary>
        public string AddOrUpdateFamilyProfile(UserRecord user, string fullName, string loginId, string pin, string beltName, string adultOrKid, int avatar)
        {
            loginId = loginId?.Trim();
            if (user == null || user.IsGuest) return "Unknown account";
            if (string.IsNullOrEmpty(loginId) || string.IsNullOrEmpty(pin) || string.IsNullOrWhiteSpace(fullName))
                return "Name, login id and PIN are required";
            var (first, last) = SplitName(fullName);
            lock (Sync)
            {
                var (owner, existing) = FindFamilyProfile(loginId);
                if (existing != null && (owner != user || existing.Pin != pin))
                    return DuplicateProfileText;

                var profile = existing;
                if (profile == null)
                {
                    bool sameName = user.Family.Any(f => string.Equals(((f.First ?? "") + " " + (f.Last ?? "")).Trim(), (first + " " + last).Trim(), StringComparison.OrdinalIgnoreCase));
                    if (sameName) return DuplicateProfileText;
                    if (user.Family.Count >= MaxFamilyProfiles) return "No more than " + MaxFamilyProfiles + " profiles";
                    profile = new FamilyProfile { LoginId = loginId, Pin = pin, AvatarId = "1" };
                    user.Family.Add(profile);
                }
                profile.First = first;
                profile.Last = last;
                profile.AdultOrKid = adultOrKid == "A" ? "A" : "K";
                if (avatar >= 1 && avatar <= 17) profile.AvatarId = avatar.ToString();
                SetBelt(user, profile, beltName);
            }
            return null;
        }

        /// <summary>RemoveProfile: removes the account's family profile when the PIN is that profile's.</summary>
        public bool RemoveFamilyProfile(UserRecord user, string loginId, string pin)
        {
            if (user == null) return false;
            lock (Sync)
            {
                var (owner, profile) = FindFamilyProfile(loginId);
                if (owner != user || profile == null || profile.Pin != pin) return false;
                user.Family.Remove(profile);
            }
            return true;
        }

        /// <summary>
        /// UpdateUserProfileImage: updates name, belt and adult/kid of the account's family profile, and its
        /// avatar: the picture's web address when one is given, else the avatar number (1-17).
        /// </summary>
        public bool UpdateFamilyProfileImage(UserRecord user, string loginId, string fullName, string beltName, string adultOrKid, int icon, string profileUrl)
        {
            if (user == null) return false;
            lock (Sync)
            {
                var (owner, profile) = FindFamilyProfile(loginId);
                if (owner != user || profile == null) return false;
                if (!string.IsNullOrWhiteSpace(fullName))
                {
                    var (first, last) = SplitName(fullName);
                    profile.First = first;
                    profile.Last = last;
                }
                if (adultOrKid == "A" || adultOrKid == "K") profile.AdultOrKid = adultOrKid;
                if (!string.IsNullOrWhiteSpace(beltName)) SetBelt(user, profile, beltName);
                if (!string.IsNullOrWhiteSpace(profileUrl)) profile.AvatarId = profileUrl.Trim();
                else if (icon >= 1 && icon <= 17) profile.AvatarId = icon.ToString();
            }
            return true;
        }

        // ---------------------------------------------------------------- practice journal

        public void AddJournal(IEnumerable<JournalEntry> entries)
        {
            lock (Sync) journal.AddRange(entries);
        }

        /// <summary>
        /// Minutes per activity of the program logged for the family login: the day and the week
        /// (Monday to Sunday) of today when today is in the month asked for, else of the month's last day,
        /// and the whole month.
        /// </summary>
        public List<ActivityMinutes> ActivityLog(string loginId, ProgramRecord program, int month, int year)
        {
            var today = DateTime.Today;
            var monthStart = new DateTime(year, month, 1);
            var monthEnd = monthStart.AddMonths(1);
            var day = today >= monthStart && today < monthEnd ? today : monthEnd.AddDays(-1);
            var weekStart = day.AddDays(-(((int)day.DayOfWeek + 6) % 7));
            var weekEnd = weekStart.AddDays(7);

            List<JournalEntry> mine;
            lock (Sync)
                mine = journal.Where(j => j.AppId == program.AppId && string.Equals(j.UserName?.Trim(), loginId?.Trim(), StringComparison.OrdinalIgnoreCase)).ToList();

            int Minutes(ActivityRecord a, DateTime from, DateTime to) =>
                mine.Where(j => string.Equals(j.ActivityName, a.Name, StringComparison.OrdinalIgnoreCase) && j.Played >= from && j.Played < to)
                    .Sum(j => j.Seconds) / 60;

            return program.Activities.Select(a => new ActivityMinutes
            {
                Activity = a,
                Day = Minutes(a, day, day.AddDays(1)),
                Week = Minutes(a, weekStart, weekEnd),
                Month = Minutes(a, monthStart, monthEnd),
            }).ToList();
        }

        /// <summary>
        /// The program's family profiles (of the accounts that have the program, and of any account that
        /// logged minutes in it that month) ranked by their minutes in the month, most first; equal totals
        /// share a rank.
        /// </summary>
        public List<LeaderboardRow> Leaderboard(ProgramRecord program, int month, int year)
        {
            var rows = new List<LeaderboardRow>();
            lock (Sync)
            {
                foreach (var u in users.Where(x => !x.IsGuest))
                {
                    bool member = u.Programs.Any(p => p.AppId == program.AppId);
                    foreach (var f in u.Family)
                    {
                        var minutes = ActivityLog(f.LoginId, program, month, year).Select(a => a.Month).ToList();
                        if (!member && minutes.Sum() == 0) continue;
                        int rank = f.Ranks != null && f.Ranks.TryGetValue(program.AppId.ToString(), out var r) ? r : 1;
                        rows.Add(new LeaderboardRow
                        {
                            LoginId = f.LoginId,
                            Icon = int.TryParse(f.AvatarId, out var n) && n >= 1 && n <= 17 ? n.ToString() : "1",
                            Name = ((f.First ?? "") + " " + (f.Last ?? "")).Trim(),
                            Belt = program.BeltNameForRank(rank),
                            AdultOrKid = f.AdultOrKid ?? "",
                            Minutes = minutes,
                            Total = minutes.Sum(),
                        });
                    }
                }
            }
            rows = rows.OrderByDescending(x => x.Total).ThenBy(x => x.Name, StringComparer.OrdinalIgnoreCase).ToList();
            for (int i = 0; i < rows.Count; i++)
                rows[i].Rank = i > 0 && rows[i].Total == rows[i - 1].Total ? rows[i - 1].Rank : i + 1;
            return rows;
        }

        // ---------------------------------------------------------------- badges, messages

        /// <summary>The account's badges shown in the program (its own and those for every program).</summary>
        public List<BadgeRecord> BadgesFor(UserRecord user, int appId)
        {
            lock (Sync)
                return badges.Where(b => string.Equals(b.UserName, user.UserName, StringComparison.OrdinalIgnoreCase) && (b.AppId == 0 || b.AppId == appId)).ToList();
        }

        /// <summary>The account's messages in the program, newest first.</summary>
        public List<MessageRecord> MessagesFor(UserRecord user, int appId)
        {
            lock (Sync)
                return messages.Where(m => string.Equals(m.UserName, user.UserName, StringComparison.OrdinalIgnoreCase) && (m.AppId == 0 || m.AppId == appId))
                    .OrderByDescending(m => m.Sent).ToList();
        }

        /// <summary>Sends one more message (for tests); Sent defaults to now.</summary>
        public void AddMessage(MessageRecord message)
        {
            if (message.Sent == default) message.Sent = DateTime.Now;
            message.Link ??= "";
            lock (Sync) messages.Add(message);
        }

        // ---------------------------------------------------------------- check-ins

        public void AddCheckin(CheckinRecord checkin)
        {
            lock (Sync) checkins.Add(checkin);
        }

        /// <summary>The check-ins of the account in the program, newest first.</summary>
        public List<CheckinRecord> CheckinsFor(int appId, int userProfileId)
        {
            lock (Sync)
                return checkins.Where(c => c.AppId == appId && c.UserProfileId == userProfileId).OrderByDescending(c => c.Sent).ToList();
        }
    }
}
