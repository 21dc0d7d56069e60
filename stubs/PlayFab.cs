// Stand-in for PlayFab's client SDK for Unity: one game title held in memory, whose player
// accounts are found by the Facebook user behind a Facebook stand-in access token, each storing a
// display name and statistic values, with a friends leaderboard. Every answer (and its effect)
// comes on a later frame, in the order the requests were sent.
using System;
using System.Collections.Generic;
using System.Linq;
using Facebook.Unity;
using PlayFab.ClientModels;
using UnityEngine;

namespace PlayFab.ClientModels
{
    public class LoginWithFacebookRequest { public string TitleId; public string AccessToken; public bool CreateAccount; }
    public class LoginResult { public string PlayFabId; }
    public class UpdateUserTitleDisplayNameRequest { public string DisplayName; }
    public class UpdateUserTitleDisplayNameResult { }
    public class StatisticUpdate { public string StatisticName; public int Value; }
    public class UpdatePlayerStatisticsRequest { public List<StatisticUpdate> Statistics; }
    public class UpdatePlayerStatisticsResult { }
    public class GetFriendLeaderboardRequest { public int MaxResultsCount; public string StatisticName; public bool IncludeFacebookFriends; }
    public class GetLeaderboardResult { public List<PlayerLeaderboardEntry> Leaderboard; }
    public class PlayerLeaderboardEntry { public string DisplayName; public int Position; public int StatValue; }
}

namespace PlayFab
{
    public static class PlayFabSettings
    {
        public static string TitleId;
    }

    /// <summary>
    /// Only a message and per-field details are kept; PlayFab's own error also carries an HTTP
    /// status and an error code.
    /// </summary>
    public class PlayFabError
    {
        public string ErrorMessage;
        public Dictionary<string, List<string>> ErrorDetails;
    }

    public static class PlayFabClientAPI
    {
        class Player
        {
            public string PlayFabId, FacebookId, DisplayName;
            public readonly Dictionary<string, int> Statistics = new Dictionary<string, int>();
        }

        // Keyed by Facebook id.
        static readonly Dictionary<string, Player> players = new Dictionary<string, Player>();
        static Player signedIn;

        // Host side: creates the account of a Facebook user if needed, and sets its display name and a statistic.
        public static void AddPlayer(string facebookId, string displayName, string statisticName, int value)
        {
            Player player = Find(facebookId, true);
            player.DisplayName = displayName;
            player.Statistics[statisticName] = value;
        }

        // Host side: what the title holds for a Facebook user; null when it holds nothing.
        public static string DisplayNameOf(string facebookId) => Find(facebookId, false)?.DisplayName;

        public static int? StatisticOf(string facebookId, string statisticName)
        {
            Player player = Find(facebookId, false);
            return player != null && player.Statistics.TryGetValue(statisticName, out int value) ? value : (int?)null;
        }

        /// <summary>
        /// No such call exists in PlayFab's client API: it drops every account, the sign-in and the
        /// title id, so logins then fail until a title id is set again.
        /// </summary>
        public static void Reset()
        {
            players.Clear();
            signedIn = null;
            PlayFabSettings.TitleId = null;
        }

        public static void LoginWithFacebook(LoginWithFacebookRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            Send(() =>
            {
                if (string.IsNullOrEmpty(request.TitleId ?? PlayFabSettings.TitleId)) return Fail("TitleId", "The title id is not set");
                string facebookId = FB.UserOfToken(request.AccessToken);
                if (facebookId == null) return Fail("AccessToken", "The Facebook access token is not valid");
                Player player = Find(facebookId, request.CreateAccount);
                if (player == null) return Fail(null, "No account is linked to this Facebook user");
                signedIn = player;
                return new LoginResult { PlayFabId = player.PlayFabId };
            }, resultCallback, errorCallback);
        }

        public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            Send(() =>
            {
                if (signedIn == null) return Fail(null, "Must be logged in to call this method");
                // Any name is stored, null and empty included, with none of PlayFab's length or
                // uniqueness checks.
                signedIn.DisplayName = request.DisplayName;
                return new UpdateUserTitleDisplayNameResult();
            }, resultCallback, errorCallback);
        }

        public static void UpdatePlayerStatistics(UpdatePlayerStatisticsRequest request, Action<UpdatePlayerStatisticsResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            Send(() =>
            {
                if (signedIn == null) return Fail(null, "Must be logged in to call this method");
                // Statistics are written whatever the title's settings are, whereas PlayFab
                // refuses client-posted statistics unless the title allows them.
                foreach (StatisticUpdate update in request.Statistics) signedIn.Statistics[update.StatisticName] = update.Value;
                return new UpdatePlayerStatisticsResult();
            }, resultCallback, errorCallback);
        }

        public static void GetFriendLeaderboard(GetFriendLeaderboardRequest request, Action<GetLeaderboardResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            Send(() =>
            {
                if (signedIn == null) return Fail(null, "Must be logged in to call this method");
                IEnumerable<Player> friends = request.IncludeFacebookFriends
                    ? FB.FriendsOf(signedIn.FacebookId).Select(id => Find(id, false)).Where(p => p != null)
                    : Enumerable.Empty<Player>();
                List<Player> ranked = friends.Append(signedIn).Distinct()
                    .Where(p => p.Statistics.ContainsKey(request.StatisticName))
                    .OrderByDescending(p => p.Statistics[request.StatisticName]).ThenBy(p => p.PlayFabId, StringComparer.Ordinal)
                    .Take(request.MaxResultsCount).ToList();
                return new GetLeaderboardResult
                {
                    Leaderboard = ranked.Select((p, i) => new PlayerLeaderboardEntry
                    {
                        DisplayName = p.DisplayName,
                        Position = i,
                        StatValue = p.Statistics[request.StatisticName],
                    }).ToList(),
                };
            }, resultCallback, errorCallback);
        }

        static Player Find(string facebookId, bool create)
        {
            if (facebookId == null) return null;
            if (!players.TryGetValue(facebookId, out Player player) && create)
                players[facebookId] = player = new Player { PlayFabId = (players.Count + 1).ToString("X16"), FacebookId = facebookId };
            return player;
        }

        // The request is handled when its answer is delivered, so requests sent in one frame take effect in order.
        static void Send<T>(Func<object> handle, Action<T> resultCallback, Action<PlayFabError> errorCallback)
        {
            Engine.NextFrame(() =>
            {
                object answer = handle();
                if (answer is PlayFabError error) errorCallback?.Invoke(error);
                else resultCallback?.Invoke((T)answer);
            });
        }

        static PlayFabError Fail(string field, string message) => new PlayFabError
        {
            ErrorMessage = message,
            ErrorDetails = field == null ? null : new Dictionary<string, List<string>> { [field] = new List<string> { message } },
        };
    }
}
