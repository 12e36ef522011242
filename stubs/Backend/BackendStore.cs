// Backend replacement: stands in for the school's web API. This file is its data: the school, its
// programs (with their curriculum XML) and the users, read from the seed files under data/ and then
// kept in memory for the life of the process (what the app writes is never written back to the files).
// The member data (journal, badges, messages, check-ins) is in BackendStore.Members.cs, the school
// data (locations, events, payments, broadcasts, chat, feed posts) in BackendStore.School.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text.Json;
using System.Xml.Linq;

namespace Almetec.Backend
{
    /// <summary>The school as seeded from data/school.json.</summary>
    public sealed class SchoolRecord
    {
        public int SchoolId { get; set; }
        public string SchoolName { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zipcode { get; set; }
        public string AllowGuest { get; set; }
        public string ShowFbLogin { get; set; }
        public string ShowGoogleLogin { get; set; }
        public string ShowRegister { get; set; }
        public string RegistrationLink { get; set; }
        public string SubscriptionLink { get; set; }
        public List<ProgramRecord> Programs { get; set; } = new List<ProgramRecord>();
    }

    /// <summary>One program ("app") of the school: listing data from school.json, content from its XML file.</summary>
    public sealed class ProgramRecord
    {
        public int AppId { get; set; }
        public string AppCode { get; set; }
        public int TrialDays { get; set; }
        public string BackgroundImage { get; set; }
        /// <summary>Path of the curriculum XML, relative to the data folder.</summary>
        public string Xml { get; set; }

        // Filled from the XML document when the seed is loaded.
        /// <summary>The program document served by GetAppXml; a test may change it, as the school would.</summary>
        public XDocument Document;
        public string AppName { get; internal set; }
        public bool IsSubscriptionRequired { get; internal set; }
        public string MonthlyPrice { get; internal set; }
        public string YearlyPrice { get; internal set; }
        public string ProductIdMonthly { get; internal set; }
        public string ProductIdYearly { get; internal set; }
        /// <summary>Belt names in rank order (rank 1 first).</summary>
        public IReadOnlyList<string> BeltNames { get; internal set; }
        /// <summary>The program's &lt;activities&gt; in document order (the rows of the practice log).</summary>
        public IReadOnlyList<ActivityRecord> Activities { get; internal set; }

        public bool IsFree => !IsSubscriptionRequired;

        /// <summary>Name of the belt with the given rank (1-based); ranks out of range are clamped.</summary>
        public string BeltNameForRank(int rank)
        {
            if (BeltNames == null || BeltNames.Count == 0) return "";
            return BeltNames[Math.Min(Math.Max(rank, 1), BeltNames.Count) - 1];
        }

        /// <summary>Rank (1-based) of the belt with that name, or null when the program has no such belt.</summary>
        public int? RankOfBelt(string beltName)
        {
            if (string.IsNullOrWhiteSpace(beltName) || BeltNames == null) return null;
            for (int i = 0; i < BeltNames.Count; i++)
                if (string.Equals(BeltNames[i], beltName.Trim(), StringComparison.OrdinalIgnoreCase)) return i + 1;
            return null;
        }
    }

    /// <summary>One &lt;activities name desc target&gt; of a program; Target is minutes per month.</summary>
    public sealed class ActivityRecord
    {
        public string Name { get; set; }
        public string Desc { get; set; }
        public int Target { get; set; }
    }

    public sealed class UserProgram
    {
        public int AppId { get; set; }
        /// <summary>F = free, T = trial, M = paid subscription.</summary>
        public string SubsType { get; set; }
    }

    /// <summary>A family (student) profile under an account: the family login slots of the profile string.</summary>
    public sealed class FamilyProfile
    {
        public string LoginId { get; set; }
        public string Pin { get; set; }
        public string First { get; set; }
        public string Last { get; set; }
        public string AdultOrKid { get; set; }
        public string AvatarId { get; set; }
        /// <summary>Belt rank per program, keyed by AppId.</summary>
        public Dictionary<string, int> Ranks { get; set; } = new Dictionary<string, int>();
    }

    public sealed class UserRecord
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string Pin { get; set; }
        public string First { get; set; }
        public string Last { get; set; }
        public string Phone { get; set; }
        public string UserType { get; set; }
        public bool IsGuest { get; set; }
        /// <summary>The program last opened with LoginUserSecure (E06); 0 = none. GetProfileInfo answers for it.</summary>
        public int SelectedAppId { get; set; }
        public List<UserProgram> Programs { get; set; } = new List<UserProgram>();
        public List<FamilyProfile> Family { get; set; } = new List<FamilyProfile>();
    }

    internal sealed class UsersFile
    {
        public List<UserRecord> Users { get; set; } = new List<UserRecord>();
    }

    /// <summary>In-memory state of the backend replacement. All access goes through <see cref="Sync"/>.</summary>
    public sealed partial class BackendStore
    {
        private static readonly JsonSerializerOptions SeedJson = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip };

        public readonly object Sync = new object();
        public SchoolRecord School { get; private set; }
        private readonly List<UserRecord> users = new List<UserRecord>();
        private readonly Dictionary<string, (string User, DateTime Expires)> tokens = new Dictionary<string, (string, DateTime)>(StringComparer.Ordinal);

        public static BackendStore Load(string dataDir)
        {
            if (!Directory.Exists(dataDir))
                throw new DirectoryNotFoundException("Backend seed folder not found: " + dataDir);

            var store = new BackendStore();
            store.School = JsonSerializer.Deserialize<SchoolRecord>(File.ReadAllText(Path.Combine(dataDir, "school.json")), SeedJson);
            foreach (var program in store.School.Programs)
                LoadProgramXml(program, Path.Combine(dataDir, program.Xml ?? Path.Combine("apps", program.AppId + ".xml")));

            var usersFile = JsonSerializer.Deserialize<UsersFile>(File.ReadAllText(Path.Combine(dataDir, "users.json")), SeedJson);
            foreach (var u in usersFile.Users)
            {
                u.Programs ??= new List<UserProgram>();
                u.Family ??= new List<FamilyProfile>();
                store.users.Add(u);
            }
            store.LoadMemberSeed(dataDir);
            store.LoadSchoolSeed(dataDir);
            return store;
        }

        private static void LoadProgramXml(ProgramRecord program, string path)
        {
            var doc = XDocument.Load(path);
            var app = doc.Root?.Element("school")?.Element("app")
                ?? throw new InvalidDataException(path + ": expected <almetec><school><app>");
            program.Document = doc;
            program.AppName = (string)app.Attribute("name") ?? "";
            program.IsSubscriptionRequired = !string.Equals((string)app.Attribute("IsSubscriptionRequired"), "false", StringComparison.OrdinalIgnoreCase);
            program.MonthlyPrice = (string)app.Attribute("MonthlyPrice") ?? "0";
            program.YearlyPrice = (string)app.Attribute("YearlyPrice") ?? "0";
            program.ProductIdMonthly = (string)app.Attribute("iTunesProductIdMonthy") ?? "";
            program.ProductIdYearly = (string)app.Attribute("iTunesProductIdYearly") ?? "";
            program.BeltNames = app.Element("curriculum")?.Element("belts")?.Elements("beltitem")
                .OrderBy(b => int.TryParse((string)b.Attribute("rank"), out var r) ? r : int.MaxValue)
                .Select(b => (string)b.Attribute("name") ?? "")
                .ToList() ?? new List<string>();
            program.Activities = app.Elements("activities")
                .Select(a => new ActivityRecord
                {
                    Name = (string)a.Attribute("name") ?? "",
                    Desc = (string)a.Attribute("desc") ?? "",
                    Target = int.TryParse((string)a.Attribute("target"), out var t) ? t : 0,
                })
                .ToList();
        }

        /// <summary>Reads an optional seed file of data/; a missing file gives a fresh (empty) instance.</summary>
        private static T ReadSeed<T>(string dataDir, string fileName) where T : new()
        {
            var path = Path.Combine(dataDir, fileName);
            return File.Exists(path) ? JsonSerializer.Deserialize<T>(File.ReadAllText(path), SeedJson) ?? new T() : new T();
        }

        // ---------------------------------------------------------------- lookups

        /// <summary>
        /// The forms a query value may take after it was encoded zero, one or two times by the app: the value
        /// as received (already decoded once by the server), then decoded again until it no longer changes.
        /// </summary>
        public static IEnumerable<string> Decodings(string value)
        {
            if (value == null) yield break;
            var seen = new HashSet<string>(StringComparer.Ordinal);
            string current = value;
            for (int i = 0; i < 5 && seen.Add(current); i++)
            {
                yield return current;
                string next;
                try { next = WebUtility.UrlDecode(current); } catch { yield break; }
                if (next == current) yield break;
                current = next;
            }
        }

        /// <summary>User names as the app may send them: trimmed, and with a '+' that arrived as a space restored.</summary>
        private static IEnumerable<string> UserNameForms(string value)
        {
            foreach (var d in Decodings(value))
            {
                var t = d.Trim();
                yield return t;
                if (t.Contains(' ')) yield return t.Replace(' ', '+');
            }
        }

        public ProgramRecord FindProgram(int appId) => School.Programs.FirstOrDefault(p => p.AppId == appId);

        public ProgramRecord FindProgramByCode(string appCode)
        {
            if (string.IsNullOrWhiteSpace(appCode)) return null;
            var code = Decodings(appCode).Last().Trim();
            return School.Programs.FirstOrDefault(p => string.Equals(p.AppCode, code, StringComparison.OrdinalIgnoreCase));
        }

        public bool IsKnownSchool(int schoolId) => School.SchoolId == schoolId;

        /// <summary>Finds the account by its id (the userprofileid of the profile string).</summary>
        public UserRecord FindUser(int id)
        {
            lock (Sync) return users.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>All accounts (a snapshot).</summary>
        public List<UserRecord> Users
        {
            get { lock (Sync) return users.ToList(); }
        }

        /// <summary>Finds the account for a user name as sent by the app (any encoding, case-insensitive).</summary>
        public UserRecord FindUser(string userName)
        {
            if (string.IsNullOrWhiteSpace(userName)) return null;
            lock (Sync)
            {
                foreach (var form in UserNameForms(userName))
                {
                    var u = users.FirstOrDefault(x => string.Equals(x.UserName, form, StringComparison.OrdinalIgnoreCase));
                    if (u != null) return u;
                }
            }
            return null;
        }

        /// <summary>True when the PIN, in any of the encodings the app uses, is the account's PIN.</summary>
        public static bool PinMatches(UserRecord user, string pin)
        {
            if (user == null || pin == null || string.IsNullOrEmpty(user.Pin)) return false;
            foreach (var d in Decodings(pin))
            {
                if (FixedTimeEquals(d, user.Pin)) return true;
                if (d.Contains(' ') && FixedTimeEquals(d.Replace(' ', '+'), user.Pin)) return true;
            }
            return false;
        }

        private static bool FixedTimeEquals(string a, string b)
        {
            var x = System.Text.Encoding.UTF8.GetBytes(a);
            var y = System.Text.Encoding.UTF8.GetBytes(b);
            return x.Length == y.Length && CryptographicOperations.FixedTimeEquals(x, y);
        }

        /// <summary>Finds the user and checks the PIN; null when either is wrong.</summary>
        public UserRecord Authenticate(string userName, string pin)
        {
            var u = FindUser(userName);
            return u != null && PinMatches(u, pin) ? u : null;
        }

        /// <summary>
        /// The programs a user sees in a school (schoolId null = any school): a member sees the programs on
        /// the account; the guest account, or a user that is not known, sees the free programs only.
        /// </summary>
        public List<ProgramRecord> ProgramsFor(UserRecord user, int? schoolId)
        {
            if (schoolId.HasValue && !IsKnownSchool(schoolId.Value)) return new List<ProgramRecord>();
            lock (Sync)
            {
                if (user == null || user.IsGuest)
                    return School.Programs.Where(p => p.IsFree).ToList();
                return School.Programs.Where(p => user.Programs.Any(up => up.AppId == p.AppId)).ToList();
            }
        }

        /// <summary>Whether the user may open the program: it is on the account, or it is free.</summary>
        public bool HasAccess(UserRecord user, ProgramRecord program)
        {
            if (program == null) return false;
            if (program.IsFree) return true;
            if (user == null || user.IsGuest) return false;
            lock (Sync) return user.Programs.Any(up => up.AppId == program.AppId);
        }

        public string SubscriptionType(UserRecord user, ProgramRecord program)
        {
            lock (Sync)
            {
                var up = user?.Programs.FirstOrDefault(p => p.AppId == program.AppId);
                if (up != null && !string.IsNullOrEmpty(up.SubsType)) return up.SubsType;
            }
            return program.IsFree ? "F" : "T";
        }

        // ---------------------------------------------------------------- writes

        public bool UpdateUser(string userName, string first, string last, string phone)
        {
            var u = FindUser(userName);
            if (u == null || u.IsGuest) return false;
            lock (Sync)
            {
                if (first != null) u.First = first.Trim();
                if (last != null) u.Last = last.Trim();
                if (phone != null) u.Phone = phone.Trim();
            }
            return true;
        }

        /// <summary>Creates an account with access to one program; null when the name is taken.</summary>
        public UserRecord CreateUser(string userName, string pin, string first, string last, ProgramRecord program, int rank)
        {
            lock (Sync)
            {
                if (FindUser(userName) != null) return null;
                var u = new UserRecord
                {
                    Id = users.Count == 0 ? 1 : users.Max(x => x.Id) + 1,
                    UserName = userName,
                    Pin = pin,
                    First = first ?? "",
                    Last = last ?? "",
                    Phone = "",
                    UserType = "P",
                    Programs = new List<UserProgram>
                    {
                        // rank 100 is sent after a store purchase, 1 for "continue" (free program or trial).
                        new UserProgram { AppId = program.AppId, SubsType = rank >= 100 ? "M" : program.IsFree ? "F" : "T" },
                    },
                };
                users.Add(u);
                return u;
            }
        }

        // ---------------------------------------------------------------- bearer tokens

        public const int TokenLifetimeSeconds = 86399;

        public string IssueToken(UserRecord user)
        {
            var token = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            lock (Sync) tokens[token] = (user.UserName, DateTime.UtcNow.AddSeconds(TokenLifetimeSeconds));
            return token;
        }

        /// <summary>The user a bearer token was issued to, or null when it is unknown or expired.</summary>
        public UserRecord UserForToken(string token)
        {
            if (string.IsNullOrEmpty(token)) return null;
            string name;
            lock (Sync)
            {
                if (!tokens.TryGetValue(token, out var t) || t.Expires < DateTime.UtcNow) return null;
                name = t.User;
            }
            return FindUser(name);
        }

        /// <summary>The program's XML as the app reads it, with isActiveUser set for the asking user.</summary>
        public string ProgramXml(ProgramRecord program, UserRecord user)
        {
            var doc = new XDocument(program.Document);
            var app = doc.Root.Element("school").Element("app");
            app.SetAttributeValue("isActiveUser", HasAccess(user, program) ? "true" : "false");
            var decl = doc.Declaration?.ToString() ?? "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
            return decl + "\n" + doc.ToString(SaveOptions.None);
        }
    }
}
