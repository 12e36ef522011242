// Backend replacement: stands in for the school's web API. This part serves the member calls of
// ENDPOINTS.md, written from the app's own callers: family profiles (E08-E11), the practice log
// (E12, E13), badges (E14), the leaderboard (E15), messages (E16) and check-ins (E17, E18).
// Answers are computed from BackendStore; raw texts are never JSON-quoted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Almetec.Backend
{
    public static partial class BackendServer
    {
        private static readonly JsonSerializerOptions ReadJson = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };

        private static void MapMemberEndpoints(WebApplication app, BackendStore store)
        {
            // E08 the profile string again (after a profile was removed or its picture changed).
            app.MapGet(ApiPrefix + "/GetProfileInfo", (HttpRequest req) => GetProfileInfo(req.Query, store));
            // E09 add or update a family profile (the wire spells it "SaveUpdae").
            app.MapGet(ApiPrefix + "/SaveUpdaeStudentProfile", (HttpRequest req) => SaveStudentProfile(req.Query, store));
            // E10 remove a family profile.
            app.MapGet(ApiPrefix + "/RemoveProfile", (HttpRequest req) => RemoveProfile(req.Query, store));
            // E11 save a family profile with its picture (POST, everything in the query, no body).
            app.MapPost(ApiPrefix + "/UpdateUserProfileImage", (HttpRequest req) => UpdateUserProfileImage(req.Query, store));
            // E12 practice log of a family login, in the '$'/'~' text.
            app.MapGet(ApiPrefix + "/ActivityLogByUsernameV2", (HttpRequest req) => ActivityLog(req.Query, store));
            // E13 save practice journal entries (JSON list of Journal).
            app.MapPost(ApiPrefix + "/LogUserActivity", (HttpRequest req) => LogUserActivity(req, store));
            // E14 badges as XML.
            app.MapGet(ApiPrefix + "/GetBadgesXML", (HttpRequest req) => GetBadgesXml(req.Query, store));
            // E15 leaderboard of the program for a month, in the '$'/'~' text.
            app.MapGet(ApiPrefix + "/GetLeaderboardDataV2", (HttpRequest req) => GetLeaderboard(req.Query, store));
            // E16 messages of the account in the program.
            app.MapGet(ApiPrefix + "/MessagesByUsername", (HttpRequest req) => MessagesByUsername(req.Query, store));
            // E17 check-in history; E18 check in (answers the new history).
            app.MapGet(ApiPrefix + "/GetCheckinHistory", (HttpRequest req) => CheckinHistory(req.Query, store));
            app.MapGet(ApiPrefix + "/Checkin", (HttpRequest req) => Checkin(req.Query, store));
        }

        private static IResult TextStatus(string text, int status) => Results.Text(text, "text/plain; charset=utf-8", Encoding.UTF8, status);

        /// <summary>Date text that Convert.ToDateTime reads in any culture.</summary>
        private static string WireDate(DateTime t) => t.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>monthAndYear "M|yyyy" (the '|' may arrive escaped); the current month when missing or unreadable.</summary>
        private static (int Month, int Year) MonthAndYear(IQueryCollection q)
        {
            var text = BackendStore.Decodings(Q(q, "monthAndYear") ?? "").LastOrDefault() ?? "";
            var parts = text.Split('|');
            if (parts.Length == 2 && int.TryParse(parts[0].Trim(), out var m) && int.TryParse(parts[1].Trim(), out var y)
                && m >= 1 && m <= 12 && y >= 1 && y <= 9999)
                return (m, y);
            return (DateTime.Today.Month, DateTime.Today.Year);
        }

        /// <summary>The account a profile call is about: by its id (profileid), else by e-mail.</summary>
        private static UserRecord AccountOf(BackendStore store, int? id, string userName)
        {
            var user = id.HasValue && id.Value != 0 ? store.FindUser(id.Value) : null;
            return user ?? store.FindUser(userName);
        }

        /// <summary>Text for a field of the '$'/'~' formats: no separators inside.</summary>
        private static string Field(string s) => (s ?? "").Replace('~', ' ').Replace('$', ' ');

        // ------------------------------------------------------------------ E08

        private static IResult GetProfileInfo(IQueryCollection q, BackendStore store)
        {
            var user = store.FindUser(Q(q, "username"));
            if (user == null) return TextStatus("Unknown user", 404);
            // The app's URL has no program; an appId, if a caller sends one, wins over the selection.
            int appId = QInt(q, "appId") ?? 0;
            if (appId == 0) lock (store.Sync) appId = user.SelectedAppId;
            return Text(ProfileText(store, user, store.FindProgram(appId)));
        }

        // ------------------------------------------------------------------ E09

        private static IResult SaveStudentProfile(IQueryCollection q, BackendStore store)
        {
            var user = AccountOf(store, QInt(q, "profileid"), Q(q, "parentUsername"));
            if (user == null) return TextStatus("Unknown account", 404);
            string error = store.AddOrUpdateFamilyProfile(user, Q(q, "studentname"), Q(q, "studentid"), Q(q, "pin"),
                Q(q, "beltrank"), Q(q, "adultorkid"), QInt(q, "awatar") ?? 0);
            // The app takes a reply of more than 100 characters as the new profile string, anything
            // shorter as failure ("Duplicate Profile Name. Please try different name").
            if (error != null) return Text(error);
            return Text(ProfileText(store, user, store.FindProgram(user.SelectedAppId)));
        }

        // ------------------------------------------------------------------ E10

        private static IResult RemoveProfile(IQueryCollection q, BackendStore store)
        {
            var user = AccountOf(store, QInt(q, "profileid"), null);
            if (user == null) return TextStatus("Unknown account", 404);
            return store.RemoveFamilyProfile(user, Q(q, "studentid"), Q(q, "pin"))
                ? Text("true")
                : TextStatus("No such profile, or a wrong PIN", 404);
        }

        // ------------------------------------------------------------------ E11

        private static IResult UpdateUserProfileImage(IQueryCollection q, BackendStore store)
        {
            var user = AccountOf(store, QInt(q, "StudentId"), null);
            if (user == null) return TextStatus("Unknown account", 404);
            bool ok = store.UpdateFamilyProfileImage(user, Q(q, "LoginId"), Q(q, "FullName"), Q(q, "BeltName"),
                Q(q, "isAdult"), QInt(q, "CurrentIcon") ?? 0, Q(q, "ProfileUrl"));
            return ok ? Text("true") : TextStatus("No such profile", 404);
        }

        // ------------------------------------------------------------------ E12

        private static IResult ActivityLog(IQueryCollection q, BackendStore store)
        {
            var program = store.FindProgram(QInt(q, "appId") ?? 0);
            if (program == null) return TextStatus("Unknown program " + Q(q, "appId"), 404);
            var (month, year) = MonthAndYear(q);
            var rows = store.ActivityLog(Q(q, "userName"), program, month, year);
            // One "day~week~month~percent of target" record per activity of the program, in its order,
            // then the total score (the month's minutes of all activities) as the last record.
            var records = rows.Select(r => r.Day + "~" + r.Week + "~" + r.Month + "~"
                + (r.Activity.Target > 0 ? (int)Math.Round(r.Month * 100.0 / r.Activity.Target) : 0)).ToList();
            records.Add(rows.Sum(r => r.Month).ToString());
            return Text(string.Join("$", records));
        }

        // ------------------------------------------------------------------ E13

        private static async Task<IResult> LogUserActivity(HttpRequest req, BackendStore store)
        {
            string body;
            using (var reader = new StreamReader(req.Body, Encoding.UTF8))
                body = await reader.ReadToEndAsync();
            List<JournalDto> posted;
            try
            {
                posted = JsonSerializer.Deserialize<List<JournalDto>>(body, ReadJson);
            }
            catch (JsonException)
            {
                return TextStatus("Expected a JSON list of journal entries", 400);
            }
            if (posted == null) return TextStatus("Expected a JSON list of journal entries", 400);

            var entries = new List<JournalEntry>();
            foreach (var j in posted)
            {
                if (j == null || store.FindProgram(j.AppId) == null || string.IsNullOrWhiteSpace(j.ActivityName)
                    || !int.TryParse(j.PlayDuration?.Trim(), out var seconds) || seconds < 0)
                    return TextStatus("Each entry needs a known AppId, an ActivityName and PlayDuration in seconds", 400);
                entries.Add(new JournalEntry
                {
                    UserName = j.UserName?.Trim() ?? "",
                    AppId = j.AppId,
                    ActivityName = j.ActivityName.Trim(),
                    Seconds = seconds,
                    Played = BackendStore.ParseClientDate(j.PlayedDate) ?? DateTime.Now,
                    PlayedDate = j.PlayedDate,
                    School = j.School,
                    Belt = j.Belt,
                    Gender = j.Gender,
                    Teacher = j.Teacher,
                    AdultOrKid = j.AdultOrKid,
                });
            }
            store.AddJournal(entries);
            return Text("true");
        }

        // ------------------------------------------------------------------ E14

        private static IResult GetBadgesXml(IQueryCollection q, BackendStore store)
        {
            var user = store.Authenticate(Q(q, "userId"), Q(q, "passcode"));
            if (user == null) return TextStatus(InvalidLoginText, 401);
            int appId = QInt(q, "appId") ?? 0;
            // Read by the app's XmlSerializer: <almetec><school><badges><badge><name/><icon/>; the
            // <badges> element is always there (empty = no badges).
            var doc = new XDocument(new XDeclaration("1.0", "utf-8", null),
                new XElement("almetec",
                    new XElement("school",
                        new XElement("badges",
                            store.BadgesFor(user, appId).Select(b => new XElement("badge",
                                new XElement("name", b.Name ?? ""),
                                new XElement("icon", b.Icon ?? "")))))));
            return Results.Text(doc.Declaration + "\n" + doc.ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8", Encoding.UTF8);
        }

        // ------------------------------------------------------------------ E15

        private static IResult GetLeaderboard(IQueryCollection q, BackendStore store)
        {
            var program = store.FindProgram(QInt(q, "appId") ?? 0);
            if (program == null) return TextStatus("Unknown program " + Q(q, "appId"), 404);
            var (month, year) = MonthAndYear(q);
            // One record per profile: avatar~name~belt~A/K~minutes of activity 1..(at most 8)~rank.
            var records = store.Leaderboard(program, month, year).Select(r =>
                string.Join("~", new[] { r.Icon, Field(r.Name), Field(r.Belt), Field(r.AdultOrKid) }
                    .Concat(r.Minutes.Take(8).Select(m => m.ToString()))
                    .Concat(new[] { r.Rank.ToString() })));
            return Text(string.Join("$", records));
        }

        // ------------------------------------------------------------------ E16

        private static IResult MessagesByUsername(IQueryCollection q, BackendStore store)
        {
            var user = store.FindUser(Q(q, "userName"));
            if (user == null) return TextStatus("Unknown user", 404);
            var list = store.MessagesFor(user, QInt(q, "appId") ?? 0).Select(m => new MessageDto
            {
                Title = m.Title ?? "",
                Desc = m.Desc ?? "",
                Link = m.Link ?? "",
                Sent = WireDate(m.Sent),
            }).ToList();
            return Json(new NotificationsRootDto { Messages = list });
        }

        // ------------------------------------------------------------------ E17 / E18

        private static List<CheckinMessageDto> CheckinList(BackendStore store, int appId, int userProfileId) =>
            store.CheckinsFor(appId, userProfileId).Select(c => new CheckinMessageDto { ClassName = c.ClassName, Sent = WireDate(c.Sent) }).ToList();

        private static IResult CheckinHistory(IQueryCollection q, BackendStore store)
        {
            return Json(CheckinList(store, QInt(q, "AppId") ?? 0, QInt(q, "userProfileId") ?? 0));
        }

        private static IResult Checkin(IQueryCollection q, BackendStore store)
        {
            var program = store.FindProgram(QInt(q, "AppId") ?? 0);
            if (program == null) return TextStatus("Unknown program " + Q(q, "AppId"), 404);
            int userProfileId = QInt(q, "userProfileId") ?? 0;
            if (store.FindUser(userProfileId) == null) return TextStatus("Unknown account", 404);
            string className = (Q(q, "programName") ?? "").Trim();
            if (className.Length == 0) return TextStatus("programName is required", 400);
            string time = Q(q, "checkinTime");
            store.AddCheckin(new CheckinRecord
            {
                AppId = program.AppId,
                UserProfileId = userProfileId,
                StudentId = Q(q, "studentId") ?? "",
                // The app reads "already checked in" from the history: same day and the class name it sent.
                ClassName = className,
                Sent = BackendStore.ParseClientDate(time) ?? DateTime.Now,
                CheckinTime = time,
            });
            return Json(CheckinList(store, program.AppId, userProfileId));
        }
    }

    // ---------------------------------------------------------------------- wire shapes (E13, E16, E17)

    /// <summary>The app's Journal as posted to LogUserActivity.</summary>
    public sealed class JournalDto
    {
        public string ActivityName { get; set; }
        public string PlayDuration { get; set; }
        public string PlayedDate { get; set; }
        public string School { get; set; }
        public string Belt { get; set; }
        public string Gender { get; set; }
        public string Teacher { get; set; }
        public string AdultOrKid { get; set; }
        public string UserName { get; set; }
        public int AppId { get; set; }
    }

    public sealed class MessageDto
    {
        public string Title { get; set; }
        public string Desc { get; set; }
        public string Link { get; set; }
        public string Sent { get; set; }
    }

    public sealed class NotificationsRootDto
    {
        public List<MessageDto> Messages { get; set; }
    }

    public sealed class CheckinMessageDto
    {
        public string ClassName { get; set; }
        public string Sent { get; set; }
    }
}
