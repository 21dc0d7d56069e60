// Stand-in for the Facebook SDK for Unity: the host registers accounts and chooses who signs in;
// the sign-in dialog issues a fresh access token for that account (or answers Cancelled), Graph
// requests are answered from the registered accounts, and ActivateApp, ShareLink and AppInvite are
// logged. Every answer arrives on the next frame through Engine.NextFrame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    /// <summary>
    /// Only GET exists here, while the SDK's HttpMethod also has POST and DELETE; API ignores the
    /// method it is given.
    /// </summary>
    public enum HttpMethod { GET }

    public interface IResult
    {
        string Error { get; }
        bool Cancelled { get; }
        string RawResult { get; }
        IDictionary<string, object> ResultDictionary { get; }
    }

    public interface ILoginResult : IResult { }

    public interface IGraphResult : IResult
    {
        Texture2D Texture { get; }
    }

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; internal set; }
        public string TokenString { get; }
        /// <summary>
        /// UserId is internal in this stub, whereas the SDK's AccessToken exposes it publicly,
        /// along with expiry and permissions, which are absent here.
        /// </summary>
        internal readonly string UserId;

        internal AccessToken(string tokenString, string userId)
        {
            TokenString = tokenString;
            UserId = userId;
        }
    }

    public static class Utilities
    {
        public static string ToJson(IDictionary<string, object> dictionary) => JsonSerializer.Serialize(dictionary);
    }

    public static class FB
    {
        class Account { public string Id, Name, FirstName; }

        class Result : ILoginResult, IGraphResult
        {
            public string Error { get; set; }
            public bool Cancelled { get; set; }
            public string RawResult { get; set; }
            public IDictionary<string, object> ResultDictionary { get; set; }
            public Texture2D Texture { get; set; }
        }

        static readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        static readonly Dictionary<string, HashSet<string>> friends = new Dictionary<string, HashSet<string>>();

        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn => AccessToken.CurrentAccessToken != null;

        // Host side: the account the sign-in dialog signs in; null means the user cancels it.
        public static string SignInAs;

        // Host side: registers (or replaces) an account; friendships go both ways.
        public static void AddAccount(string id, string name, string firstName, params string[] friendIds)
        {
            accounts[id] = new Account { Id = id, Name = name, FirstName = firstName };
            foreach (string friendId in friendIds)
            {
                FriendSet(id).Add(friendId);
                FriendSet(friendId).Add(id);
            }
        }

        // Host side: the account id behind a token this stand-in issued and has not revoked, or null.
        public static string UserOfToken(string token)
        {
            AccessToken current = AccessToken.CurrentAccessToken;
            return current != null && token == current.TokenString ? current.UserId : null;
        }

        internal static IEnumerable<string> FriendsOf(string id) =>
            friends.TryGetValue(id, out HashSet<string> set) ? set.Where(accounts.ContainsKey) : Enumerable.Empty<string>();

        public static void Reset()
        {
            accounts.Clear();
            friends.Clear();
            SignInAs = null;
            IsInitialized = false;
            AccessToken.CurrentAccessToken = null;
        }

        public static void Init(InitDelegate onInitComplete)
        {
            Engine.NextFrame(() =>
            {
                IsInitialized = true;
                onInitComplete?.Invoke();
            });
        }

        public static void ActivateApp()
        {
            Debug.Log("Facebook: app activated");
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            // Every permission asked for is reported as granted, whereas with the SDK the user can
            // decline some of them.
            List<object> asked = permissions == null ? new List<object>() : permissions.Cast<object>().ToList();
            Engine.NextFrame(() =>
            {
                Result result;
                if (SignInAs == null)
                {
                    result = Answer(new Dictionary<string, object> { ["cancelled"] = true }, null);
                    result.Cancelled = true;
                }
                else if (!accounts.ContainsKey(SignInAs))
                    result = Failure("Unknown account " + SignInAs);
                else
                {
                    AccessToken.CurrentAccessToken = new AccessToken(Guid.NewGuid().ToString("N"), SignInAs);
                    result = Answer(new Dictionary<string, object>
                    {
                        ["user_id"] = SignInAs,
                        ["access_token"] = AccessToken.CurrentAccessToken.TokenString,
                        ["granted_permissions"] = asked,
                    }, null);
                }
                callback?.Invoke(result);
            });
        }

        public static void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
        {
            Engine.NextFrame(() => callback?.Invoke(Graph(query)));
        }

        public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IResult> callback)
        {
            Debug.Log("Facebook: shared link " + contentURL + " \"" + contentTitle + "\": " + contentDescription + " (picture " + photoURL + ")");
            // The share always reports success on the next frame, whereas the SDK's share dialog
            // can also come back cancelled or with an error.
            Reply(callback, new Dictionary<string, object> { ["posted"] = true, ["link"] = "" + contentURL });
        }

        public static class Mobile
        {
            public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl, FacebookDelegate<IResult> callback)
            {
                Debug.Log("Facebook: app invite " + appLinkUrl + " (picture " + previewImageUrl + ")");
                Reply(callback, new Dictionary<string, object> { ["sent"] = true, ["app_link_url"] = "" + appLinkUrl });
            }
        }

        // "/me", "/ID" (optionally "?fields=a,b") and ".../picture?...&width=W&height=H".
        static Result Graph(string query)
        {
            if (!IsLoggedIn) return Failure("Not signed in");
            string[] parts = query.Split('?');
            string[] path = parts[0].Trim('/').Split('/');
            var args = new Dictionary<string, string>();
            foreach (string[] pair in parts.Skip(1).SelectMany(p => p.Split('&')).Select(a => a.Split('=', 2)))
                args[pair[0]] = pair.Length > 1 ? Uri.UnescapeDataString(pair[1]) : "";
            string id = path[0] == "me" ? AccessToken.CurrentAccessToken.UserId : path[0];
            if (!accounts.TryGetValue(id, out Account account)) return Failure("Unknown id " + id);

            if (path.Length == 1)
            {
                var all = new Dictionary<string, object> { ["id"] = account.Id, ["name"] = account.Name, ["first_name"] = account.FirstName };
                if (args.TryGetValue("fields", out string fields))
                    all = fields.Split(',').Where(all.ContainsKey).Distinct().ToDictionary(f => f, f => all[f]);
                return Answer(all, null);
            }
            if (path.Length == 2 && path[1] == "picture")
            {
                int width = args.TryGetValue("width", out string w) && int.TryParse(w, out int wi) ? wi : 50;
                int height = args.TryGetValue("height", out string h) && int.TryParse(h, out int hi) ? hi : 50;
                // The result carries a blank texture of the requested size, 50 by 50 when none is
                // given, whereas the SDK hands back the downloaded profile picture.
                return Answer(new Dictionary<string, object> { ["id"] = id, ["width"] = width, ["height"] = height }, new Texture2D(width, height));
            }
            return Failure("Unsupported request " + query);
        }

        static HashSet<string> FriendSet(string id)
        {
            if (!friends.TryGetValue(id, out HashSet<string> set)) friends[id] = set = new HashSet<string>();
            return set;
        }

        static void Reply(FacebookDelegate<IResult> callback, Dictionary<string, object> body)
        {
            if (callback != null) Engine.NextFrame(() => callback(Answer(body, null)));
        }

        static Result Answer(Dictionary<string, object> body, Texture2D texture) =>
            new Result { RawResult = Utilities.ToJson(body), ResultDictionary = body, Texture = texture };

        static Result Failure(string message)
        {
            Result result = Answer(new Dictionary<string, object> { ["error"] = new Dictionary<string, object> { ["message"] = message } }, null);
            result.Error = message;
            return result;
        }
    }
}

namespace Facebook.MiniJSON
{
    public static class Json
    {
        // Objects become Dictionary<string, object>, arrays List<object>, numbers long or double;
        // text that is not JSON gives null.
        public static object Deserialize(string json)
        {
            if (json == null) return null;
            try
            {
                using (JsonDocument document = JsonDocument.Parse(json)) return Convert(document.RootElement);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        static object Convert(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    var members = new Dictionary<string, object>();
                    foreach (JsonProperty member in element.EnumerateObject()) members[member.Name] = Convert(member.Value);
                    return members;
                case JsonValueKind.Array: return element.EnumerateArray().Select(Convert).ToList();
                case JsonValueKind.String: return element.GetString();
                case JsonValueKind.Number: return element.TryGetInt64(out long whole) ? whole : (object)element.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }
    }
}
