// Backend replacement: stands in for the school's web API (ENDPOINTS.md E01-E07, E24, E25 here; the
// member calls E08-E18 in BackendServer.Members.cs; the school calls E19-E23, E26, E29-E32 in
// BackendServer.School.cs), written from the app's own callers. An ASP.NET Core minimal API on
// 127.0.0.1: it checks PINs, computes every answer from the seeded data in BackendStore and from what
// the app wrote, and answers in the formats the app parses (JSON, XML, or raw text that is never
// JSON-quoted). Event purchases go through a payment stand-in that declines every charge until a test
// sets BackendServer.GetStore(app).Payments.AcceptCharges = true.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Almetec.Backend
{
    public static partial class BackendServer
    {
        public const string ApiPrefix = "/api/v44";
        public const string InvalidLoginText = "Invalid username or PIN";

        private static readonly JsonSerializerOptions WireJson = new JsonSerializerOptions { PropertyNamingPolicy = null, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        /// <summary>
        /// Builds the server, seeds it from <paramref name="dataDir"/> (default: the data folder next to this
        /// assembly), starts listening on <paramref name="url"/> (e.g. "http://127.0.0.1:5080") and returns
        /// the started app. Stop it with StopAsync/DisposeAsync.
        /// </summary>
        public static WebApplication Start(string url, string dataDir = null)
        {
            dataDir ??= Path.Combine(AppContext.BaseDirectory, "data");
            var store = BackendStore.Load(dataDir);

            var builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                ContentRootPath = AppContext.BaseDirectory,
                ApplicationName = typeof(BackendServer).Assembly.GetName().Name,
            });
            builder.WebHost.UseUrls(url);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.Services.AddSingleton(store);

            var app = builder.Build();
            MapEndpoints(app, store);
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }

        /// <summary>The in-memory data of a server started by <see cref="Start"/>.</summary>
        public static BackendStore GetStore(WebApplication app) => app.Services.GetRequiredService<BackendStore>();

        private static void MapEndpoints(WebApplication app, BackendStore store)
        {
            // E25 token (OAuth2 password grant). Bearer headers are accepted but not required elsewhere.
            app.MapPost("/api/token", (HttpRequest req) => Token(req, store));

            // E01 login / E02 register check (same URL, told apart by the query).
            app.MapGet(ApiPrefix + "/LoginUserBySchoolId", (HttpRequest req) => LoginBySchool(req.Query, store));
            // E03 one program by id / the programs of a user / a search.
            app.MapGet(ApiPrefix + "/GetSchools", (HttpRequest req) => GetSchools(req.Query, store));
            // E04 the user's programs in a school.
            app.MapGet(ApiPrefix + "/GetAppsBySchoolId", (HttpRequest req) => GetAppsBySchool(req.Query, store));
            // E05 program XML.
            app.MapGet(ApiPrefix + "/GetAppXml", (HttpRequest req) => GetAppXml(req.Query, store));
            // E06 open a program: the profile string.
            app.MapGet(ApiPrefix + "/LoginUserSecure", (HttpRequest req) => LoginUserSecure(req.Query, store));
            // E07 update name and phone.
            app.MapGet(ApiPrefix + "/UpdateUserProfile", (HttpRequest req) => UpdateUserProfile(req.Query, store));
            // E24 create an account (query sent without any encoding).
            app.MapGet(ApiPrefix + "/CreateNewUser", (HttpRequest req) => CreateNewUser(req, store));

            MapMemberEndpoints(app, store);
            MapSchoolEndpoints(app, store);
        }

        // ------------------------------------------------------------------ helpers

        private static IResult Text(string text) => Results.Text(text, "text/plain; charset=utf-8", Encoding.UTF8);

        private static IResult Json(object value) => Results.Json(value, WireJson, "application/json; charset=utf-8");

        private static string Q(IQueryCollection q, string key)
        {
            var v = q[key];
            return v.Count == 0 ? null : v[0];
        }

        private static int? QInt(IQueryCollection q, string key)
        {
            var s = Q(q, key);
            if (s == null) return null;
            foreach (var d in BackendStore.Decodings(s))
                if (int.TryParse(d.Trim(), out var n)) return n;
            return null;
        }

        /// <summary>
        /// A value of a query the app builds without any encoding (E24): read from the raw query so that a
        /// '+' stays a '+'; only %XX escapes (spaces escaped by HttpClient) are undone.
        /// </summary>
        private static string RawQ(HttpRequest req, string key)
        {
            var raw = req.QueryString.HasValue ? req.QueryString.Value.TrimStart('?') : "";
            foreach (var part in raw.Split('&'))
            {
                int eq = part.IndexOf('=');
                var k = eq < 0 ? part : part.Substring(0, eq);
                if (!string.Equals(Uri.UnescapeDataString(k), key, StringComparison.OrdinalIgnoreCase)) continue;
                var v = eq < 0 ? "" : part.Substring(eq + 1);
                try { return Uri.UnescapeDataString(v); } catch { return v; }
            }
            return null;
        }

        private static SchoolDto ToDto(SchoolRecord school, ProgramRecord p) => new SchoolDto
        {
            AppId = p.AppId,
            SchoolId = school.SchoolId,
            AppName = p.AppName,
            SchoolName = school.SchoolName,
            City = school.City ?? "",
            State = school.State ?? "",
            Zipcode = school.Zipcode ?? "",
            BackgroundImage = p.BackgroundImage,
            TrialDays = p.TrialDays,
            MonthlyPrice = p.MonthlyPrice,
            YearlyPrice = p.YearlyPrice,
            iTunesProductIdMonthy = p.ProductIdMonthly,
            iTunesProductIdYearly = p.ProductIdYearly,
        };

        /// <summary>SchoolsRoot for a list of programs; First/Last/Phone are the member's (null for guest/unknown).</summary>
        private static SchoolsRootDto SchoolsRoot(BackendStore store, UserRecord user, IEnumerable<ProgramRecord> programs)
        {
            var s = store.School;
            bool member = user != null && !user.IsGuest;
            lock (store.Sync)
            {
                return new SchoolsRootDto
                {
                    AllSchools = new AllSchoolsDto
                    {
                        AllowGuest = s.AllowGuest,
                        ShowFbLogin = s.ShowFbLogin,
                        ShowGoogleLogin = s.ShowGoogleLogin,
                        ShowRegister = s.ShowRegister,
                        RegistrationLink = s.RegistrationLink,
                        First = member ? user.First ?? "" : null,
                        Last = member ? user.Last ?? "" : null,
                        Phone = member ? user.Phone ?? "" : null,
                        school = programs.Select(p => ToDto(s, p)).ToList(),
                    },
                };
            }
        }

        // ------------------------------------------------------------------ E25

        private static async Task<IResult> Token(HttpRequest req, BackendStore store)
        {
            if (!req.HasFormContentType)
                return Results.Json(new { error = "invalid_request", error_description = "Expected a form-encoded body." }, WireJson, statusCode: 400);
            var form = await req.ReadFormAsync();
            string grant = form["grant_type"].FirstOrDefault();
            if (!string.Equals(grant, "password", StringComparison.Ordinal))
                return Results.Json(new { error = "unsupported_grant_type" }, WireJson, statusCode: 400);
            var user = store.Authenticate(form["username"].FirstOrDefault(), form["password"].FirstOrDefault());
            if (user == null)
                return Results.Json(new { error = "invalid_grant", error_description = "The user name or password is incorrect." }, WireJson, statusCode: 400);
            return Json(new AuthTokenDto
            {
                access_token = store.IssueToken(user),
                token_type = "bearer",
                expires_in = BackendStore.TokenLifetimeSeconds.ToString(),
            });
        }

        // ------------------------------------------------------------------ E01 / E02

        private static IResult LoginBySchool(IQueryCollection q, BackendStore store)
        {
            bool registerCheck = !q.ContainsKey("schoolId") && (q.ContainsKey("appId") || q.ContainsKey("appCode"));
            if (registerCheck)
            {
                // E02: 0 = the e-mail is taken; else 1 = free program or trial, 2 = paid program.
                if (store.FindUser(Q(q, "username")) != null) return Text("0");
                var program = store.FindProgram(QInt(q, "appId") ?? 0) ?? store.FindProgramByCode(Q(q, "appCode"));
                if (program == null) return TextStatus("Unknown program " + Q(q, "appId"), 404);
                return Text(program.IsFree || program.TrialDays > 0 ? "1" : "2");
            }

            // E01: member (or guest) login; the programs of the account in that school.
            var user = store.Authenticate(Q(q, "username"), Q(q, "password"));
            if (user == null) return Text(InvalidLoginText);
            int? schoolId = QInt(q, "schoolId");
            if (schoolId == 0) schoolId = null;
            return Json(SchoolsRoot(store, user, store.ProgramsFor(user, schoolId)));
        }

        // ------------------------------------------------------------------ E03

        private static IResult GetSchools(IQueryCollection q, BackendStore store)
        {
            int? id = QInt(q, "schoolId");
            if (id.HasValue && id.Value != 0)
            {
                // The app passes a program (app) id here.
                var program = store.FindProgram(id.Value);
                if (program == null) return Results.Text("Unknown program " + id.Value, "text/plain; charset=utf-8", Encoding.UTF8, 404);
                var root = SchoolsRoot(store, null, new[] { program });
                return Json(new SchoolsRootSingleDto
                {
                    AllSchools = new AllSchoolsSingleDto
                    {
                        AllowGuest = root.AllSchools.AllowGuest,
                        ShowFbLogin = root.AllSchools.ShowFbLogin,
                        ShowGoogleLogin = root.AllSchools.ShowGoogleLogin,
                        ShowRegister = root.AllSchools.ShowRegister,
                        RegistrationLink = root.AllSchools.RegistrationLink,
                        school = root.AllSchools.school[0],
                    },
                });
            }

            if (q.ContainsKey("userid"))
            {
                var user = store.FindUser(Q(q, "userid"));
                return Json(SchoolsRoot(store, user, store.ProgramsFor(user, null)));
            }

            // Search over all programs by name, school, city, state or zip.
            var criteria = (BackendStore.Decodings(Q(q, "SearchCriteria") ?? "").LastOrDefault() ?? "").Trim();
            var s = store.School;
            var matches = s.Programs.Where(p => criteria.Length == 0
                || new[] { p.AppName, s.SchoolName, s.City, s.State, s.Zipcode }.Any(f => f != null && f.Contains(criteria, StringComparison.OrdinalIgnoreCase)));
            return Json(SchoolsRoot(store, null, matches));
        }

        // ------------------------------------------------------------------ E04

        private static IResult GetAppsBySchool(IQueryCollection q, BackendStore store)
        {
            var user = store.FindUser(Q(q, "userid"));
            int? schoolId = QInt(q, "schoolId");
            if (schoolId == 0) schoolId = null;
            return Json(SchoolsRoot(store, user, store.ProgramsFor(user, schoolId)));
        }

        // ------------------------------------------------------------------ E05

        private static IResult GetAppXml(IQueryCollection q, BackendStore store)
        {
            var program = store.FindProgram(QInt(q, "AppId") ?? 0);
            if (program == null)
                return Results.Text("Unknown program " + Q(q, "AppId"), "text/plain; charset=utf-8", Encoding.UTF8, 404);
            var user = store.FindUser(Q(q, "userId"));
            return Results.Text(store.ProgramXml(program, user), "text/xml; charset=utf-8", Encoding.UTF8);
        }

        // ------------------------------------------------------------------ E06

        private static IResult LoginUserSecure(IQueryCollection q, BackendStore store)
        {
            var user = store.Authenticate(Q(q, "username"), Q(q, "password"));
            if (user == null) return Text(InvalidLoginText);
            // With no program chosen yet (appid 0) the account's profile is answered without
            // program details.
            var program = store.FindProgram(QInt(q, "appid") ?? 0);
            if (program != null && !store.HasAccess(user, program))
            {
                // >= 100 characters and containing UserProfile/ActivateSubscription: the app shows it as is.
                return Text($"Your subscription to the {program.AppName} of {store.School.SchoolName} is not active. " +
                            $"Please activate it at {store.School.SubscriptionLink}?appId={program.AppId} and then sign in again.");
            }
            // GetProfileInfo (E08) answers for the program opened last.
            lock (store.Sync) user.SelectedAppId = program?.AppId ?? 0;
            return Text(ProfileText(store, user, program));
        }

        /// <summary>
        /// The profile string of ENDPOINTS.md §3.3: nine account pairs in fixed order, then one block of seven
        /// pairs per family profile (at most five), belt names taken from the program's curriculum by rank.
        /// </summary>
        public static string ProfileText(BackendStore store, UserRecord user, ProgramRecord program)
        {
            static string V(string s) => (s ?? "").Replace('&', ' ').Replace('=', ' ');
            var sb = new StringBuilder();
            void Pair(string k, string v)
            {
                if (sb.Length > 0) sb.Append('&');
                sb.Append(k).Append('=').Append(V(v));
            }

            lock (store.Sync)
            {
                string name = string.IsNullOrEmpty(user.Last) ? user.First : user.First + ", " + user.Last;
                Pair("username", user.UserName);
                Pair("firstname", name);
                Pair("school", store.School.SchoolName);
                Pair("app", program?.AppName);
                Pair("appcode", program?.AppCode);
                Pair("substype", program == null ? "" : store.SubscriptionType(user, program));
                Pair("isactive", "1");
                Pair("userprofileid", user.Id.ToString());
                Pair("usertype", string.IsNullOrEmpty(user.UserType) ? (user.IsGuest ? "G" : "P") : user.UserType);
                int n = 0;
                foreach (var f in user.Family.Take(5))
                {
                    n++;
                    int rank = f.Ranks != null && f.Ranks.TryGetValue(program?.AppId.ToString() ?? "", out var r) ? r : 1;
                    Pair("loginind" + n, f.LoginId);
                    Pair("pin" + n, f.Pin);
                    Pair("firstname" + n, f.First);
                    Pair("lastname" + n, f.Last);
                    Pair("adultorkid" + n, f.AdultOrKid);
                    Pair("beltrank" + n, program?.BeltNameForRank(rank));
                    Pair("avatarid" + n, f.AvatarId);
                }
            }
            return sb.ToString();
        }

        // ------------------------------------------------------------------ E07

        private static IResult UpdateUserProfile(IQueryCollection q, BackendStore store)
        {
            bool ok = store.UpdateUser(Q(q, "username"), Q(q, "first"), Q(q, "last"), Q(q, "phone"));
            return Text(ok ? "true" : "false");
        }

        // ------------------------------------------------------------------ E24

        private static IResult CreateNewUser(HttpRequest req, BackendStore store)
        {
            string fullName = RawQ(req, "fullname")?.Replace('+', ' ').Trim();
            string userName = RawQ(req, "username")?.Trim();
            string pin = RawQ(req, "password");
            string appIdText = RawQ(req, "appid");
            int rank = int.TryParse(RawQ(req, "rank"), out var rk) ? rk : 1;

            if (string.IsNullOrEmpty(fullName) || string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(pin)
                || !userName.Contains('@') || !int.TryParse(appIdText, out var appId))
                return Text("false");
            var program = store.FindProgram(appId);
            if (program == null) return Text("false");

            var parts = fullName.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            var created = store.CreateUser(userName, pin, parts[0], parts.Length > 1 ? parts[1] : "", program, rank);
            return Text(created != null ? "true" : "false");
        }
    }

    // ---------------------------------------------------------------------- wire shapes (§3.1, E25)

    public sealed class SchoolDto
    {
        public int AppId { get; set; }
        public int SchoolId { get; set; }
        public string AppName { get; set; }
        public string SchoolName { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zipcode { get; set; }
        public string BackgroundImage { get; set; }
        public int TrialDays { get; set; }
        public string MonthlyPrice { get; set; }
        public string YearlyPrice { get; set; }
        public string iTunesProductIdMonthy { get; set; }
        public string iTunesProductIdYearly { get; set; }
    }

    public sealed class AllSchoolsDto
    {
        public string AllowGuest { get; set; }
        public string ShowFbLogin { get; set; }
        public string ShowGoogleLogin { get; set; }
        public string ShowRegister { get; set; }
        public string RegistrationLink { get; set; }
        public string First { get; set; }
        public string Last { get; set; }
        public string Phone { get; set; }
        public List<SchoolDto> school { get; set; }
    }

    public sealed class SchoolsRootDto
    {
        public AllSchoolsDto AllSchools { get; set; }
    }

    public sealed class AllSchoolsSingleDto
    {
        public string AllowGuest { get; set; }
        public string ShowFbLogin { get; set; }
        public string ShowGoogleLogin { get; set; }
        public string ShowRegister { get; set; }
        public string RegistrationLink { get; set; }
        public SchoolDto school { get; set; }
    }

    public sealed class SchoolsRootSingleDto
    {
        public AllSchoolsSingleDto AllSchools { get; set; }
    }

    public sealed class AuthTokenDto
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public string expires_in { get; set; }
    }
}
