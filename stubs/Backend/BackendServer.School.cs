// Backend replacement: stands in for the school's web API. This part serves the school calls of
// ENDPOINTS.md, written from the app's own callers: locations (E19), events, favourites and ticket
// purchases (E20-E22; charged through the payment stand-in of BackendStore, which declines until a
// test sets BackendServer.GetStore(app).Payments.AcceptCharges = true), the live-broadcast notice
// (E23, under /api/A1), the chat-token service (E26, at /token, not under /api/v44), chat groups and
// their push opt-ins (E29-E31) and posts to the program feed (E32; GET CuratorMessages?AppId reads them
// back). Answers are computed from BackendStore; raw texts are never JSON-quoted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Almetec.Backend
{
    public static partial class BackendServer
    {
        private static void MapSchoolEndpoints(WebApplication app, BackendStore store)
        {
            // E19 the school's locations.
            app.MapGet(ApiPrefix + "/GetSchoolLocations", (HttpRequest req) => GetSchoolLocations(req.Query, store));
            // E20 events; E21 like or unlike one; E22 buy a ticket (JSON body). All answer the EventList.
            app.MapGet(ApiPrefix + "/GetSchoolEvents", (HttpRequest req) => GetSchoolEvents(req.Query, store));
            app.MapGet(ApiPrefix + "/SetFavoriteEvent", (HttpRequest req) => SetFavoriteEvent(req.Query, store));
            app.MapPost(ApiPrefix + "/BuyEvent", (HttpRequest req) => BuyEvent(req, store));
            // E23 "we are live" notice to the school's or the program's members.
            app.MapGet("/api/A1/StartBudoCast", (HttpRequest req) => StartBroadcast(req, store));
            // E26 chat access token for a channel, for a holder of an E25 bearer token.
            app.MapGet("/token", (HttpRequest req) => ChatToken(req.Query, store));
            // E29 the user's chat groups; E30 the one-to-one group of two users (of one, asked for oneself); E31 push opt-in.
            app.MapGet(ApiPrefix + "/GetChatGroups", (HttpRequest req) => GetChatGroups(req.Query, store));
            app.MapGet(ApiPrefix + "/GetChatGroup", (HttpRequest req) => GetChatGroup(req.Query, store));
            app.MapGet(ApiPrefix + "/UpdateChatNotification", (HttpRequest req) => UpdateChatNotification(req.Query, store));
            // E32 post to the program feed (JSON SocialMediaPayload); the posts read back.
            app.MapPost(ApiPrefix + "/PostCuratorMessage", (HttpRequest req) => PostCuratorMessage(req, store));
            app.MapGet(ApiPrefix + "/CuratorMessages", (HttpRequest req) => CuratorMessages(req.Query, store));
        }

        private static bool? QBool(IQueryCollection q, string key)
        {
            foreach (var d in BackendStore.Decodings(Q(q, key)))
                if (bool.TryParse(d.Trim(), out var b)) return b;
            return null;
        }

        private static async Task<T> ReadJsonBody<T>(HttpRequest req) where T : class
        {
            using var reader = new StreamReader(req.Body, Encoding.UTF8);
            var body = await reader.ReadToEndAsync();
            try
            {
                return JsonSerializer.Deserialize<T>(body, ReadJson);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        // ------------------------------------------------------------------ E19

        private static IResult GetSchoolLocations(IQueryCollection q, BackendStore store)
        {
            if (store.FindProgram(QInt(q, "appId") ?? 0) == null) return TextStatus("Unknown program " + Q(q, "appId"), 404);
            // Name, city and state go out as stored: a location may leave them out (null).
            var list = store.Locations.Select(l => new LocationRecord
            {
                Id = l.Id,
                LocationName = l.LocationName,
                Description = l.Description ?? "",
                AddressLine1 = l.AddressLine1 ?? "",
                AddressLine2 = l.AddressLine2 ?? "",
                LocationIcon = l.LocationIcon ?? "",
                LocationImage = l.LocationImage ?? "",
                City = l.City,
                State = l.State,
                Zip = l.Zip ?? "",
                Latitude = l.Latitude,
                Longitude = l.Longitude,
                HoursOfOperation = l.HoursOfOperation ?? "",
                Website = l.Website ?? "",
                PhoneNumber = l.PhoneNumber ?? "",
                EmailId = l.EmailId ?? "",
                IsLocIconPresent = l.IsLocIconPresent,
            }).ToList();
            return Json(new LocationListDto { SchoolLocations = list });
        }

        // ------------------------------------------------------------------ E20 - E22

        private static System.DateTime At(System.DateTime date, string timeOfDay) =>
            System.DateTime.SpecifyKind(date.Date + (TimeSpan.TryParse(timeOfDay, out var t) ? t : TimeSpan.Zero), DateTimeKind.Unspecified);

        /// <summary>The EventList as the user (account id) sees it: liked, paid for, tickets left.</summary>
        private static EventListDto EventList(BackendStore store, int userId)
        {
            var list = store.Events.OrderBy(e => e.Date).ThenBy(e => e.StartTime).Select(e =>
            {
                bool paid = store.HasBought(userId, e.Id);
                // QRCode is left out so that the app keeps its own default image.
                return new EventDto
                {
                    Price = e.Price,
                    PriceWithTax = e.PriceWithTax,
                    Id = e.Id,
                    EventName = e.EventName ?? "",
                    shortDesc = e.ShortDesc ?? "",
                    LongDesc = e.LongDesc ?? "",
                    DateTime = At(e.Date, "00:00"),
                    StartTime = At(e.Date, e.StartTime),
                    EndTime = At(e.Date, e.EndTime),
                    Address1 = e.Address1 ?? "",
                    Address2 = e.Address2 ?? "",
                    ShortImageUrl = e.ShortImageUrl ?? "",
                    LongImageUrl = e.LongImageUrl ?? "",
                    NoOfTicketsLeft = e.TicketsLeft,
                    IsLiked = store.IsFavorite(userId, e.Id),
                    IsPaid = paid,
                    IsNotPaid = !paid,
                    EventLink = e.EventLink ?? "",
                    FbLink = e.FbLink ?? "",
                };
            }).ToList();
            return new EventListDto { Events = list };
        }

        private static IResult GetSchoolEvents(IQueryCollection q, BackendStore store)
        {
            if (!store.IsKnownSchool(QInt(q, "schoolId") ?? 0)) return TextStatus("Unknown school " + Q(q, "schoolId"), 404);
            return Json(EventList(store, QInt(q, "userId") ?? 0));
        }

        private static IResult SetFavoriteEvent(IQueryCollection q, BackendStore store)
        {
            if (!store.IsKnownSchool(QInt(q, "schoolId") ?? 0)) return TextStatus("Unknown school " + Q(q, "schoolId"), 404);
            var user = store.FindUser(QInt(q, "userId") ?? 0);
            if (user == null) return TextStatus("Unknown account " + Q(q, "userId"), 404);
            int eventId = QInt(q, "eventId") ?? 0;
            if (store.FindEvent(eventId) == null) return TextStatus("Unknown event " + Q(q, "eventId"), 404);
            var liked = QBool(q, "isLiked");
            if (liked == null) return TextStatus("isLiked must be True or False", 400);
            store.SetFavorite(user.Id, eventId, liked.Value);
            return Json(EventList(store, user.Id));
        }

        private static async Task<IResult> BuyEvent(HttpRequest req, BackendStore store)
        {
            var p = await ReadJsonBody<BuyEventPayloadDto>(req);
            if (p == null) return TextStatus("Expected a JSON BuyEventPlayload", 400);
            if (!store.IsKnownSchool(p.SchoolId)) return TextStatus("Unknown school " + p.SchoolId, 404);
            var user = store.FindUser(p.UserId);
            if (user == null || user.IsGuest) return TextStatus("Unknown account " + p.UserId, 404);
            string error = store.BuyTicket(user.Id, p.EventId, p.CardNumber, p.Discount);
            // Any status but 2xx is shown by the app as "Payment processor error!".
            if (error == "Payment declined") return TextStatus("Payment processor error: the charge was declined", 402);
            if (error == "Unknown event") return TextStatus("Unknown event " + p.EventId, 404);
            if (error != null) return TextStatus(error, 409);
            return Json(EventList(store, user.Id));
        }

        // ------------------------------------------------------------------ E23

        private static IResult StartBroadcast(HttpRequest req, BackendStore store)
        {
            var q = req.Query;
            int schoolId = QInt(q, "schoolId") ?? 0;
            if (!store.IsKnownSchool(schoolId)) return TextStatus("Unknown school " + Q(q, "schoolId"), 404);
            var program = store.FindProgram(QInt(q, "appId") ?? 0);
            if (program == null) return TextStatus("Unknown program " + Q(q, "appId"), 404);

            // The app puts the live URL into the query without encoding it, so it may hold '&' and '=':
            // take everything between "LiveCastUrl=" and "&notification=" from the raw query.
            string raw = req.QueryString.HasValue ? req.QueryString.Value.TrimStart('?') : "";
            string url = Q(q, "LiveCastUrl") ?? "";
            int start = raw.IndexOf("LiveCastUrl=", StringComparison.OrdinalIgnoreCase);
            if (start >= 0)
            {
                start += "LiveCastUrl=".Length;
                int end = raw.LastIndexOf("&notification=", StringComparison.OrdinalIgnoreCase);
                if (end < start) end = raw.IndexOf('&', start) < 0 ? raw.Length : raw.IndexOf('&', start);
                url = raw.Substring(start, end - start);
                // As the app sends it the URL is plain ("https://..."); only an escaped one is unescaped.
                if (!url.Contains("://"))
                    try { url = Uri.UnescapeDataString(url); } catch (Exception) { }
            }
            string notification = (Q(q, "notification") ?? "").Trim();
            store.AddBroadcast(schoolId, program.AppId, url, notification);
            return Text("true");
        }

        // ------------------------------------------------------------------ E26

        private static IResult ChatToken(IQueryCollection q, BackendStore store)
        {
            // Sent with nothing encoded: the bearer token of E25 and the user's e-mail.
            var user = store.UserForToken(Q(q, "token")?.Trim());
            if (user == null) return TextStatus("Unknown or expired token", 401);
            var identity = Q(q, "identity");
            if (!string.IsNullOrWhiteSpace(identity) && store.FindUser(identity) != user)
                return TextStatus("The token was not issued to " + identity, 403);
            string channelId = Q(q, "channelId") ?? "";
            return Json(new ChatTokenDto
            {
                identity = user.UserName,
                token = store.IssueChatToken(user.UserName, channelId, Q(q, "device")),
            });
        }

        // ------------------------------------------------------------------ E29 - E31

        private static ChatGroupDto ToDto(BackendStore store, ChatGroupRecord g, UserRecord asking)
        {
            string name = g.GroupName;
            if (g.IsDirect)
            {
                // A one-to-one group is named after the other member.
                var other = store.FindUser(g.Members.FirstOrDefault(m => !string.Equals(m, asking.UserName, StringComparison.OrdinalIgnoreCase)));
                string full = other == null ? "" : ((other.First ?? "") + " " + (other.Last ?? "")).Trim();
                name = full.Length > 0 ? full : other?.UserName ?? "";
            }
            return new ChatGroupDto
            {
                ChatGroupId = g.ChatGroupId,
                GroupName = name ?? "",
                Sid = g.Sid ?? "",
                Topic = g.Topic ?? "",
                UniqueName = g.UniqueName ?? "",
                PushMsgOptedIn = store.IsOptedIn(g.ChatGroupId, asking.Id),
                SupportEmail = g.SupportEmail ?? "",
                UsersInTheGroup = g.Members.Select(m => new ChatUserDto { Email = m }).ToList(),
            };
        }

        private static IResult GetChatGroups(IQueryCollection q, BackendStore store)
        {
            if (!store.IsKnownSchool(QInt(q, "schoolId") ?? 0)) return TextStatus("Unknown school " + Q(q, "schoolId"), 404);
            var user = store.FindUser(Q(q, "userId"));
            if (user == null) return TextStatus("Unknown user", 404);
            return Json(store.ChatGroupsFor(user, QInt(q, "Appid") ?? 0).Select(g => ToDto(store, g, user)).ToList());
        }

        private static IResult GetChatGroup(IQueryCollection q, BackendStore store)
        {
            if (!store.IsKnownSchool(QInt(q, "schoolId") ?? 0)) return TextStatus("Unknown school " + Q(q, "schoolId"), 404);
            var program = store.FindProgram(QInt(q, "Appid") ?? 0);
            if (program == null) return TextStatus("Unknown program " + Q(q, "Appid"), 404);
            var user = store.FindUser(Q(q, "userId"));
            var other = store.FindUser(Q(q, "otherUserId"));
            if (user == null || other == null) return TextStatus("Unknown user", 404);
            return Json(ToDto(store, store.DirectChatGroup(user, other, program.AppId), user));
        }

        private static IResult UpdateChatNotification(IQueryCollection q, BackendStore store)
        {
            var group = store.FindChatGroup(QInt(q, "chatGroupId") ?? 0);
            if (group == null) return TextStatus("Unknown chat group " + Q(q, "chatGroupId"), 404);
            var user = store.FindUser(QInt(q, "userProfileId") ?? 0);
            if (user == null) return TextStatus("Unknown account " + Q(q, "userProfileId"), 404);
            var optedIn = QBool(q, "optedIn");
            if (optedIn == null) return TextStatus("optedIn must be True or False", 400);
            store.SetOptIn(group.ChatGroupId, user.Id, optedIn.Value, Q(q, "sid") ?? "");
            return Text("true");
        }

        // ------------------------------------------------------------------ E32

        private static async Task<IResult> PostCuratorMessage(HttpRequest req, BackendStore store)
        {
            var program = store.FindProgram(QInt(req.Query, "AppId") ?? 0);
            if (program == null) return TextStatus("Unknown program " + Q(req.Query, "AppId"), 404);
            var user = store.FindUser(Q(req.Query, "email"));
            if (user == null) return TextStatus("Unknown user", 404);
            var post = await ReadJsonBody<SocialMediaPayload>(req);
            if (post == null) return TextStatus("Expected a JSON SocialMediaPayload", 400);
            if (string.IsNullOrWhiteSpace(post.post_text) && string.IsNullOrWhiteSpace(post.post_image)
                && string.IsNullOrWhiteSpace(post.video_url) && (post.media_data == null || post.media_data.Length == 0))
                return TextStatus("The post is empty", 400);
            store.AddCuratorPost(new CuratorPost { Received = System.DateTime.Now, AppId = program.AppId, Email = user.UserName, Post = post });
            return Text("true");
        }

        private static IResult CuratorMessages(IQueryCollection q, BackendStore store)
        {
            return Json(store.CuratorPostsFor(QInt(q, "AppId") ?? 0).Select(p => p.Post).ToList());
        }
    }

    // ---------------------------------------------------------------------- wire shapes (E19-E22, E26, E29)

    public sealed class LocationListDto
    {
        public List<LocationRecord> SchoolLocations { get; set; }
    }

    /// <summary>The app's Event (EventModels.cs) without QRCode and IsLikedImage, which stay the app's own.</summary>
    public sealed class EventDto
    {
        public decimal Price { get; set; }
        public decimal PriceWithTax { get; set; }
        public int Id { get; set; }
        public string EventName { get; set; }
        public string shortDesc { get; set; }
        public string LongDesc { get; set; }
        public System.DateTime DateTime { get; set; }
        public System.DateTime StartTime { get; set; }
        public System.DateTime EndTime { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string ShortImageUrl { get; set; }
        public string LongImageUrl { get; set; }
        public int NoOfTicketsLeft { get; set; }
        public bool? IsLiked { get; set; }
        public bool? IsPaid { get; set; }
        public bool? IsNotPaid { get; set; }
        public string EventLink { get; set; }
        public string FbLink { get; set; }
    }

    public sealed class EventListDto
    {
        public List<EventDto> Events { get; set; }
    }

    /// <summary>The app's BuyEventPlayload.</summary>
    public sealed class BuyEventPayloadDto
    {
        public int SchoolId { get; set; }
        public int UserId { get; set; }
        public int EventId { get; set; }
        public string FullName { get; set; }
        public string CardNumber { get; set; }
        public string ExpDate { get; set; }
        public string CVV { get; set; }
        public string Discount { get; set; }
    }

    /// <summary>The app's TwilioResponse (lower-case JSON names).</summary>
    public sealed class ChatTokenDto
    {
        public string identity { get; set; }
        public string token { get; set; }
    }

    public sealed class ChatUserDto
    {
        public string Email { get; set; }
    }

    public sealed class ChatGroupDto
    {
        public int ChatGroupId { get; set; }
        public string GroupName { get; set; }
        public string Sid { get; set; }
        public string Topic { get; set; }
        public string UniqueName { get; set; }
        public bool PushMsgOptedIn { get; set; }
        public string SupportEmail { get; set; }
        public List<ChatUserDto> UsersInTheGroup { get; set; }
    }
}
