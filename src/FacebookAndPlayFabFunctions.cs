/*
 * Handles Facebook login, PlayFab account linking, score upload, a Facebook-friend leaderboard and
 * a one-time share reward for a Unity scene. Awake starts FB.Init. Start either asks for a
 * Facebook login, directly or later through InitCallback, or, if the static FacebookAndPlayFabInfo
 * says PlayFab login has already happened, shows the logged-in menus and refreshes score and
 * leaderboard. After a successful Facebook login, the access token is exchanged for a PlayFab
 * login, /me is fetched, and the Facebook id is stored as the PlayFab display name. Only once that
 * name update succeeds is the high score pushed and the leaderboard loaded, with each entry's
 * display name used as a Facebook id to fetch names and pictures.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;
using Facebook;
using Facebook.MiniJSON;
using UnityEngine.UI;
using PlayFab;
using PlayFab.ClientModels;
using System;

public class FacebookAndPlayFabFunctions : MonoBehaviour {

    public GameObject DialogLoggedIn;
    public GameObject DialogLoggedOut;
    public Text DialogUsername;
    public GameObject DialogProfilePic;
    public GameObject Leaderboard;
    public GameObject ScrollScoreList;

    private bool IsLoggedIn;
    /// <summary>
    /// Filled asynchronously by DisplayUsername; it stays null until that Graph call returns, which
    /// is what WaitForProfileName polls for.
    /// </summary>
    private string ProfileName;
    /// <summary>
    /// Set by the picture callback in GetProfile; WaitForProfilePic polls it until it is non-null.
    /// </summary>
    private Image ProfilePic;
    /// <summary>
    /// Set by Start when the SDK is not yet initialized, so that InitCallback performs the deferred
    /// login once and then clears it.
    /// </summary>
    private bool loginOnInit;
    public GameObject Lootcoins;
    /// <summary>
    /// 0 until the share reward has been granted and 1 afterwards, persisted under the PlayerPrefs
    /// key "rewarded"; GetInt returns 0 for a missing key, so a fresh install shows the reward
    /// logo.
    /// </summary>
    public int rewarded;
    public GameObject rewardlogo;


    /// <summary>
    /// Read permissions requested on every LogInWithReadPermissions call in this class.
    /// </summary>
    private List<string> permissions = new List<string>() { "public_profile", "email", "user_friends" };

    [Header("Game title ID and PlayFab Name")]
    [Space(3)]
    public string gameTitleId = string.Empty;
    /// <summary>
    /// The same statistic name is used for writing the score and for reading the friend
    /// leaderboard, so both sides see one value.
    /// </summary>
    public string nameLeaderboard = string.Empty;

    /// <summary>
    /// High score read from PlayerPrefs "HighScore" in Start; this is the value UpdateScore sends
    /// once PlayFab login is in place.
    /// </summary>
    private int points;

    [Header("Facebook Variables")]
    [Space(2)]
    public string wellcomeMessage = "Hello";
    public string linkGame = string.Empty;
    public string gameTitle = string.Empty;
    [TextArea] public string message = string.Empty;
    public string gamePicture = string.Empty;
    [Header("Invite Facebook")]
    [Space(2)]
    public string url;
    public string urlImage;




    // Use this for initialization
    void Awake()
    {

        // Init is asynchronous; InitCallback runs when it finishes.
        FB.Init(InitCallback);
        // Keeps this component, and its pending callbacks and coroutines, alive across scene
        // loads.
        DontDestroyOnLoad(this.gameObject);

    }

    void Start()
    {
        rewarded = PlayerPrefs.GetInt("rewarded");
        if (rewarded == 0)
        {
            rewardlogo.SetActive(true);
        }
        // Every PlayFab request here uses this title id, so it must be set before any login is
        // attempted.
        PlayFabSettings.TitleId = gameTitleId;

        points = PlayerPrefs.GetInt("HighScore");

        if (!FacebookAndPlayFabInfo.isLoggedOnPlayFab)
        {
            // Init is asynchronous; until it has finished, InitCallback asks for the login.
            if (FB.IsInitialized)
                FB.LogInWithReadPermissions(permissions, LoginFacebookCallBack);
            else
                loginOnInit = true;
            DialogLoggedIn.SetActive(false);
            DialogLoggedOut.SetActive(true);
            Leaderboard.SetActive(false);

        }
        else
        {
            DealWithFBMenus(true);
            GetProfile();
            UpdateScore(points);
            LoadLeaderBoard();
        }


    }

    void InitCallback()
    {
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
            if (loginOnInit)
            {
                loginOnInit = false;
                FB.LogInWithReadPermissions(permissions, LoginFacebookCallBack);
            }
        }

    }

    public void LogoutFB()
    {
        FB.LogOut();
        // Clearing the shared flag makes UpdateScore, LoadLeaderBoard and ShareWithFacebook refuse
        // to act, and makes the next Facebook login perform a new PlayFab login.
        FacebookAndPlayFabInfo.isLoggedOnPlayFab = false;
        ClearLeadboard();
        DialogLoggedIn.SetActive(false);
        DialogLoggedOut.SetActive(true);
        Leaderboard.SetActive(false);
    }

    public void Login()
    {
        // If a Facebook session already exists, the menus are shown without a new login;
        // LoadLeaderBoard still does nothing unless the PlayFab flag is set.
        if (!FB.IsLoggedIn)
        {
            FB.LogInWithReadPermissions(permissions, LoginFacebookCallBack);
        }
        else
        {
            DealWithFBMenus(true);
            LoadLeaderBoard();
        }

    }

    void LoginFacebookCallBack(ILoginResult loginResult)
    {

        if (loginResult == null)
        {
            Debug.Log("Could not log in to facebook.");
            return;
        }

        // Counted as success only with no error, no cancel and a non-empty raw result.
        if (string.IsNullOrEmpty(loginResult.Error) && !loginResult.Cancelled && !string.IsNullOrEmpty(loginResult.RawResult))
        {
            Debug.Log("Success while logging into Facebook.");

            // These run before the PlayFab login below completes, so LoadLeaderBoard only proceeds
            // if the flag was already true; on a first login the leaderboard loads later from
            // UpdateUserTitleDisplayNameSucessCallback.
            GetProfile();

            LoadLeaderBoard();

            DealWithFBMenus(true);

            if (!FacebookAndPlayFabInfo.isLoggedOnPlayFab)
            {
                // CreateAccount makes PlayFab create an account the first time this Facebook token
                // is seen.
                var request = new LoginWithFacebookRequest() { TitleId = PlayFabSettings.TitleId, AccessToken = AccessToken.CurrentAccessToken.TokenString, CreateAccount = true };
                PlayFabClientAPI.LoginWithFacebook(request, PlayFabLoginSucessCallBack, PlayFabErrorCallBack);
            }

        }
        else
        {
            Debug.Log("Could not log in to facebook.");
        }

    }

    public void GetProfile()
    {
        FB.API("/me?fields=first_name", HttpMethod.GET, DisplayUsername);

        // The Image is captured before the request so the callback writes the sprite straight onto
        // the dialog's picture.
        Image MyPicAvatar = DialogProfilePic.GetComponent<Image>();

        FB.API("/me/picture?type=square&height=100&width=100", HttpMethod.GET, (IGraphResult picResult) =>
        {
            if (picResult.Texture != null)
            {
                // The 100x100 rect matches the size requested in the Graph query; new Vector2()
                // puts the pivot at the bottom-left corner.
                MyPicAvatar.sprite = Sprite.Create(picResult.Texture, new Rect(0, 0, 100, 100), new Vector2());
                ProfilePic = MyPicAvatar;
            }
            else
            {
                Debug.Log(picResult.RawResult);
            }
            return;

        });



    }

    void DisplayUsername(IResult result)
    {
        if (result.Error == null)
        {
            this.ProfileName = "" + result.ResultDictionary["first_name"];
        }
        else
        {
            Debug.Log(result.Error);
        }
    }

    /// <summary>
    /// Shows either the logged-in or the logged-out panels. In the logged-in case it fills the
    /// greeting and avatar from the cached fields, or starts a coroutine that waits for them and
    /// calls this method again. Each call also issues fresh profile requests through GetProfile.
    /// </summary>
    void DealWithFBMenus(bool isLoggedIn)
    {
        if (isLoggedIn)
        {
            GetProfile();

            DialogLoggedIn.SetActive(true);
            DialogLoggedOut.SetActive(false);
            Leaderboard.SetActive(true);

            if (ProfileName != null)
            {
                DialogUsername.text = wellcomeMessage + " " + ProfileName;
            }
            else
                StartCoroutine("WaitForProfileName");

            if (ProfilePic != null)
            {
                Image UserAvatar = DialogProfilePic.GetComponent<Image>();
                UserAvatar.sprite = ProfilePic.sprite;
            }
            else
                StartCoroutine("WaitForProfilePic");
        }
        else
        {
            DialogLoggedIn.SetActive(false);
            DialogLoggedOut.SetActive(true);
            Leaderboard.SetActive(false);
        }

    }

    /// <summary>
    /// Yields once per frame until DisplayUsername sets ProfileName, then reruns the logged-in
    /// branch so the greeting gets filled in.
    /// </summary>
    IEnumerator WaitForProfileName()
    {
        while (ProfileName == null)
        {
            yield return null;
        }

        DealWithFBMenus(true);

    }

    IEnumerator WaitForProfilePic()
    {
        while (ProfilePic == null)
        {
            yield return null;
        }

        // Passing FB.IsLoggedIn means the logged-out panels are shown if the session ended while
        // the picture was loading.
        DealWithFBMenus(FB.IsLoggedIn);

    }

    /// <summary>
    /// Records the PlayFab id, then fetches /me for the id and name needed by the display-name
    /// step.
    /// </summary>
    void PlayFabLoginSucessCallBack(LoginResult playfabLoginResult)
    {

        Debug.Log("Success Login to PlayFab.");

        FacebookAndPlayFabInfo.userPlayFabId = playfabLoginResult.PlayFabId;

        FB.API("/me", HttpMethod.GET, CollectLoggedUserInfoCallback);

    }

    void CollectLoggedUserInfoCallback(IGraphResult result)
    {

        if (result == null)
        {
            Debug.Log("Unable to collect user data on Facebook.");
            return;
        }

        if (string.IsNullOrEmpty(result.Error) && !result.Cancelled && !string.IsNullOrEmpty(result.RawResult))
        {
            Debug.Log("Success in collecting user account data on Facebook");

            try
            {
                // A JSON object deserializes to Dictionary<string, object>; a missing "name" or
                // "id" key throws the KeyNotFoundException caught below.
                var resultDictionary = Json.Deserialize(result.RawResult) as Dictionary<string, object>;

                var Fname = resultDictionary["name"] as string;
                var Fid = resultDictionary["id"] as string;

                Debug.Log(Facebook.Unity.Utilities.ToJson(resultDictionary));

                // The Facebook id, not the name, becomes the PlayFab display name;
                // GetUserInfoAndUpdateLeaderboard reads each entry's DisplayName back as a
                // Facebook id.
                UpdateUserTitleDisplayNameRequest updateRequest = new UpdateUserTitleDisplayNameRequest()
                {
                    DisplayName = Fid
                };


                PlayFabClientAPI.UpdateUserTitleDisplayName(updateRequest, UpdateUserTitleDisplayNameSucessCallback, PlayFabErrorCallBack);

                // The flag is set as soon as the update request is sent, so the UpdateScore and
                // LoadLeaderBoard calls in its success callback find it true.
                FacebookAndPlayFabInfo.isLoggedOnPlayFab = true;
                FacebookAndPlayFabInfo.userFacebookId = Fid;
                FacebookAndPlayFabInfo.userName = Fname;
            }
            catch (KeyNotFoundException e)
            {
                Debug.Log("Unable to collect user data on Facebook. Error: " + e.Message);
            }

        }
        else
        {
            Debug.Log("Unable to collect user data on Facebook.");
        }

    }

    /// <summary>
    /// This is where a first-time login uploads the score, loads the leaderboard and refreshes the
    /// menus.
    /// </summary>
    void UpdateUserTitleDisplayNameSucessCallback(UpdateUserTitleDisplayNameResult result)
    {
        Debug.Log("The Display Name field of the user in PlayFab has been updated successfully.");

        UpdateScore(points);
        LoadLeaderBoard();
        DealWithFBMenus(true);
    }

    void PlayFabErrorCallBack(PlayFabError playfabError)
    {
        Debug.Log(playfabError.ErrorMessage);
        Debug.Log(playfabError.ErrorDetails);
    }

    public void UpdateScore(int score)
    {
        if (FacebookAndPlayFabInfo.isLoggedOnPlayFab)
        {
            // A single statistic update, keyed by nameLeaderboard, carrying the given score.
            List<StatisticUpdate> sts = new List<StatisticUpdate>();
            StatisticUpdate s = new StatisticUpdate();

            s.StatisticName = nameLeaderboard;
            s.Value = score;
            sts.Add(s);

            UpdatePlayerStatisticsRequest ups = new UpdatePlayerStatisticsRequest()
            {
                Statistics = sts
            };

            PlayFabClientAPI.UpdatePlayerStatistics(ups, UpdatePlayerStatisticsSucessCallback, PlayFabErrorCallBack);
        }
        else
        {
            Debug.Log("You can not change the Score without being logged in.");
        }
    }

    void UpdatePlayerStatisticsSucessCallback(UpdatePlayerStatisticsResult updatePlayerStatisticsResult)
    {
        Debug.Log("Success when inserting / updating player's Score in PlayFab.");
    }

    /// <summary>
    /// Rows are hidden rather than destroyed; the leaderboard callbacks reactivate each row they
    /// fill.
    /// </summary>
    public void ClearLeadboard()
    {
        for (int i = 0; i < ScrollScoreList.transform.childCount; i++)
        {
            ScrollScoreList.transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    public void LoadLeaderBoard()
    {
        if (FacebookAndPlayFabInfo.isLoggedOnPlayFab)
        {
            GetFriendLeaderboardRequest gllr = new GetFriendLeaderboardRequest();

            // At most 25 entries are requested; rows are looked up by the name "Player (n)", so
            // the scene needs a row for every position returned.
            gllr.MaxResultsCount = 25;
            gllr.StatisticName = nameLeaderboard;
            gllr.IncludeFacebookFriends = true;

            // The loading flags stay in this state until the callback for the last entry flips
            // them.
            FacebookAndPlayFabInfo.leaderboardLoaded = false;
            FacebookAndPlayFabInfo.leaderboardIsLoading = true;
            PlayFabClientAPI.GetFriendLeaderboard(gllr, GetLeaderboardSucessCallback, PlayFabErrorCallBack);
        }
        else
        {
            Debug.Log("Unable to load Leaderboard Data without login.");
        }

    }

    void GetLeaderboardSucessCallback(GetLeaderboardResult result)
    {

        if (result != null && result.Leaderboard != null)
        {

            // The row container is found by its scene name "ScrollContent".
            GameObject leaderboardGameObject = GameObject.Find("ScrollContent");

            foreach (PlayerLeaderboardEntry leaderBoardLine in result.Leaderboard)
            {
                GetUserInfoAndUpdateLeaderboard(leaderBoardLine, leaderboardGameObject, result);
            }

        }

    }

    /// <summary>
    /// Sends a Graph request for each entry, using its display name as the Facebook id, and fills
    /// the row named after its zero-based Position plus one; the entry at position 0 fills "Player
    /// (1)" with rank "1".
    /// </summary>
    void GetUserInfoAndUpdateLeaderboard(PlayerLeaderboardEntry leaderBoardLine, GameObject leaderboardGameObject, GetLeaderboardResult result)
    {
        string userFacebookId = leaderBoardLine.DisplayName;

        FB.API("/" + userFacebookId, HttpMethod.GET, (IGraphResult userInfoResult) =>
        {
            if (userInfoResult == null)
            {
                Debug.Log("Unable to collect user data on Facebook.");

                // Loading counts as finished when the entry whose Position+1 equals the entry
                // count is handled. With 3 entries, position 2 gives 3 == 3. Every branch repeats
                // this check, so a failed lookup still ends loading.
                if (leaderBoardLine.Position + 1 == result.Leaderboard.Count)
                {
                    FacebookAndPlayFabInfo.leaderboardLoaded = true;
                    FacebookAndPlayFabInfo.leaderboardIsLoading = false;
                    Debug.Log("Leaderboard data has been loaded.");
                }

                return;
            }
            if (string.IsNullOrEmpty(userInfoResult.Error) && !userInfoResult.Cancelled && !string.IsNullOrEmpty(userInfoResult.RawResult))
            {
                Debug.Log("Success in collecting user account data on Facebook");

                try
                {
                    var resultDictionary = Json.Deserialize(userInfoResult.RawResult) as Dictionary<string, object>;

                    var Fname = resultDictionary["name"] as string;

                    GameObject userLine = leaderboardGameObject.transform.Find("Player (" + (leaderBoardLine.Position + 1) + ")").gameObject;

                    userLine.transform.Find("FriendRank").GetComponent<Text>().text = "" + (leaderBoardLine.Position + 1);
                    userLine.transform.Find("FriendName").GetComponent<Text>().text = Fname;
                    userLine.transform.Find("FriendScore").GetComponent<Text>().text = "" + leaderBoardLine.StatValue;

                    Image FUserAvatar = userLine.transform.Find("FriendAvatar").GetComponent<Image>();

                    // The avatar arrives in a nested request; the row is shown before it returns.
                    FB.API(userFacebookId + "/picture?type=square&width=100&height=100", HttpMethod.GET, (IGraphResult picResult) =>
                    {
                        if (picResult.Texture != null)
                        {
                            FUserAvatar.sprite = Sprite.Create(picResult.Texture, new Rect(0, 0, 100, 100), new Vector2());
                        }
                        else
                        {
                            Debug.Log(picResult.RawResult);
                        }
                        return;

                    });

                    userLine.SetActive(true);

                    if (leaderBoardLine.Position + 1 == result.Leaderboard.Count)
                    {
                        FacebookAndPlayFabInfo.leaderboardLoaded = true;
                        FacebookAndPlayFabInfo.leaderboardIsLoading = false;
                        Debug.Log("Leaderboard data has been loaded.");
                    }
                }
                catch (KeyNotFoundException e)
                {
                    if (leaderBoardLine.Position + 1 == result.Leaderboard.Count)
                    {
                        FacebookAndPlayFabInfo.leaderboardLoaded = true;
                        FacebookAndPlayFabInfo.leaderboardIsLoading = false;
                        Debug.Log("Leaderboard data has been loaded.");
                    }

                    Debug.Log("Unable to collect user data on Facebook. Error: " + e.Message);
                }

            }
            else
            {
                if (leaderBoardLine.Position + 1 == result.Leaderboard.Count)
                {
                    FacebookAndPlayFabInfo.leaderboardLoaded = true;
                    FacebookAndPlayFabInfo.leaderboardIsLoading = false;
                    Debug.Log("Leaderboard data has been loaded.");
                }
                Debug.Log("Unable to collect user data on Facebook.");

            }
        });
    }

    public void ShareWithFacebook()
    {
        if (FacebookAndPlayFabInfo.isLoggedOnPlayFab)
        {
            // The callback argument is null, so the reward coroutine below starts as soon as
            // ShareLink is called, without waiting for a share result.
            FB.ShareLink(
            new Uri(linkGame),
            gameTitle,
            message,
            new Uri(gamePicture),
           null);
            StartCoroutine(givesharereward());
        }
        else
        {
            Debug.Log("Can not share with Facebook without login.");
        }


    }

    public void Invite()
    {
        FB.Mobile.AppInvite(
        new Uri(url),
        new Uri(urlImage),
        InviteCallback
    );
    }

    void InviteCallback(IResult result)
    {
        // Checked in order: cancel, then error, then a non-empty raw result as success; if none
        // match, nothing is logged.
        if (result.Cancelled)
        {
            Debug.Log("Invite Cancelled");
        }
        else if (!string.IsNullOrEmpty(result.Error))
        {
            Debug.Log("Error on invite!");
        }
        else if (!string.IsNullOrEmpty(result.RawResult))
        {
            Debug.Log("Success on Invite");
        }
    }
    /// <summary>
    /// Grants 1000 coins once. The flag is set and saved before the one-second wait, so a second
    /// share during that wait finds rewarded already 1. The new coin total is persisted under
    /// "FINALLoot_Coins".
    /// </summary>
    IEnumerator givesharereward()
    {

        if (rewarded == 0)
        {
            rewarded = 1;
            rewardlogo.SetActive(false);
            PlayerPrefs.SetInt("rewarded", 1);
            yield return new UnityEngine.WaitForSeconds(1f);
            LootCoins LootCoins = Lootcoins.GetComponent<LootCoins>();
            LootCoins.FINALLoot_Coins = LootCoins.FINALLoot_Coins + 1000;
            LootCoins.updateCoinsText();
            PlayerPrefs.SetInt("FINALLoot_Coins", LootCoins.FINALLoot_Coins);
            PlayerPrefs.Save();
        }
    }


}

/// <summary>
/// Static login and leaderboard state shared by every instance and scene; LogoutFB is the only
/// place here that clears the login flag.
/// </summary>
public static class FacebookAndPlayFabInfo
{

    public static bool isLoggedOnPlayFab = false;
    public static string userPlayFabId = string.Empty;

    public static string userFacebookId = string.Empty;
    public static string userName = string.Empty;

    /// <summary>
    /// Set by LoadLeaderBoard and by the last-entry callbacks so other code can tell whether rows
    /// are filled.
    /// </summary>
    public static bool leaderboardLoaded = false;
    public static bool leaderboardIsLoading = false;

}
