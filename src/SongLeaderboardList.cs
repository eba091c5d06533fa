/*
 * Keeps per-song leaderboards keyed by song ID, loaded from a cache file at construction and
 * written back after fetches and on user change. The friend subclass calls Parse functions either
 * for every song at once (RequestFriendRecords) or for one song (RequestData). It builds each
 * board from the returned records plus the player's local high scores, and announces its
 * MessageBus message when a call ends, failed or not. A shared loading flag blocks overlapping
 * calls; RequestData returns true when GetLeaderboard can be read now and false when the caller
 * must wait for the message. A null dictionary forces the all-songs fetch first.
 */
using System;
using System.Collections.Generic;
using Evvezo.PianoChallenge;
using Evvezo.Utils;
using UnityEngine;
using MiniJSON;
using Json = MiniJSON.Json;

/// <summary>
/// Wrapper object that LoadCache and StoreCache pass to FileUtilities, holding the
/// song-ID-to-leaderboard map.
/// </summary>
class SongLeaderboardCache
{
    public Dictionary<string, SongLeaderboard> leaderboards = new Dictionary<string, SongLeaderboard>();
}

public abstract class SongLeaderboardList
{
    /// <summary>
    /// Carries the MessageBusType that IsGlobal and OnLeaderboardLoadedMessage read; subclasses
    /// announce it when loading ends.
    /// </summary>
    protected Evvezo.Utils.MessageBus.Message message;

    protected string cacheName;

    /// <summary>
    /// The leaderboards field initializer has already run, so a missing or unreadable cache leaves
    /// an empty dictionary rather than null.
    /// </summary>
    protected SongLeaderboardList(MessageBusType type, string cacheName)
    {
        this.message = new Evvezo.Utils.MessageBus.Message(type);
        this.cacheName = cacheName;
        LoadCache();
    }

    public abstract bool RequestData(string songId);

    /// <summary>
    /// Set while a server call is outstanding so no second call starts; only OnLeaderboardLoaded
    /// clears it.
    /// </summary>
    protected bool loading;

    /// <summary>
    /// The friend subclass sets this to null to force a full refetch, so readers must handle null.
    /// </summary>
    protected Dictionary<string, SongLeaderboard> leaderboards = new Dictionary<string, SongLeaderboard>();

    public bool IsGlobal
    {
        get { return this.message.messageType == MessageBusType.GlobalSongLeaderboardLoaded; }
    }

    public bool Loading
    {
        get { return loading; }
    }

    public MessageBusType OnLeaderboardLoadedMessage
    {
        get { return this.message.messageType; }
    }

    /// <summary>
    /// Returns null when the song has no board yet or the dictionary is null during a refetch.
    /// </summary>
    public SongLeaderboard GetLeaderboard(string songId)
    {
        SongLeaderboard result = null;
        if (leaderboards != null)
        {
            leaderboards.TryGetValue(songId, out result);
        }

        return result;
    }

    public void UpdateMySongRecord(string songId, int crowns, int stars, int score)
    {
    }

    /// <summary>
    /// Appends the player's record under the device ID, then sorts so myIndex and myRank point at
    /// it.
    /// </summary>
    protected static void AddMyRecord(SongLeaderboard leaderboard, int crowns, int stars, int score)
    {
        leaderboard.records.Add(new SongRecord(SystemHelper.deviceUniqueID,
            SingletonMono<FacebookManager>.Instance.UserDisplayName, crowns, stars, score));
        leaderboard.Sort();
    }

    /// <summary>
    /// Shape of one record in the JSON responses; field names must match the server's keys for
    /// JsonUtility to fill them.
    /// </summary>
    [Serializable]
    protected class RecordData
    {
        public string userId;
        public string userName;
        public int crowns;
        public int stars;
        public int score;
    }

    /// <summary>
    /// A null list leaves the board untouched, including lastSyncTime. Records are appended
    /// unsorted; AddMyRecord sorts afterwards.
    /// </summary>
    protected static void Populate(SongLeaderboard leaderboard, List<RecordData> records)
    {
        if (records == null) return;
        leaderboard.lastSyncTime = DateTime.Now;
        foreach (var recordData in records)
        {
            var record = new SongRecord(recordData.userId, recordData.userName, recordData.crowns, recordData.stars,
                recordData.score);
            leaderboard.records.Add(record);
        }
    }

    /// <summary>
    /// Read or deserialize failures are swallowed, keeping the empty dictionary. ResetRankUp sets
    /// myOldRank to myRank on each board, so MyRankUp starts at zero after loading.
    /// </summary>
    protected void LoadCache()
    {
        try
        {
            var data = FileUtilities.DeserializeObjectFromFile<SongLeaderboardCache>(cacheName);
            if (data == null || data.leaderboards == null) return;
            leaderboards = data.leaderboards;
            foreach (var item in leaderboards)
            {
                item.Value.ResetRankUp();
            }
        }
        catch
        {
            return;
        }
    }

    /// <summary>
    /// Write failures are ignored and the in-memory map is kept as is.
    /// </summary>
    protected void StoreCache()
    {
        try
        {
            var data = new SongLeaderboardCache();
            data.leaderboards = this.leaderboards;
            FileUtilities.SerializeObjectToFile(data, cacheName);
        }
        catch
        {
            return;
        }
    }

    /// <summary>
    /// Carries the previous board's myRank into myOldRank, overriding what Sort set. Example: old
    /// rank 5, new rank 3, so MyRankUp is 5 - 3 = 2.
    /// </summary>
    protected void SetLeaderboard(string songId, SongLeaderboard leaderboard)
    {
        SongLeaderboard oldLeaderboard = null;
        if (leaderboards.TryGetValue(songId, out oldLeaderboard))
        {
            leaderboard.myOldRank = oldLeaderboard.myRank;
        }

        leaderboards[songId] = leaderboard;
    }
}

public class SongLeaderboardListFriend : SongLeaderboardList
{
    private const string CACHE_NAME = "FriendSongLeaderboards";

    public SongLeaderboardListFriend()
        : base(MessageBusType.FriendSongLeaderboardLoaded, CACHE_NAME)
    {
    }

    [Serializable]
    private class FriendLeaderboardResponse
    {
        public string songId;
        public List<RecordData> records;
    }

    /// <summary>
    /// Overwrites the cache with an empty map, then nulls the map so RequestFriendRecords refetches
    /// everything for the new user.
    /// </summary>
    public void OnUserDataChanged()
    {
        this.leaderboards = new Dictionary<string, SongLeaderboard>();
        StoreCache();
        this.leaderboards = null;
        RequestFriendRecords();
    }

    public override bool RequestData(string songId)
    {
        // A fetch is already running; the caller waits for the loaded message.
        if (this.loading) return false;

        SongLeaderboard leaderboard = null;
        // A null map means the full fetch has not run; if it did not finish synchronously, return
        // false and wait for its message.
        if (this.leaderboards == null && !RequestFriendRecords())
            return false;

        leaderboards.TryGetValue(songId, out leaderboard);
        var highScoreManager = HighScoreManager.Instance;
        var crowns = highScoreManager.GetHighScore(songId, ScoreType.Crown);
        var stars = highScoreManager.GetHighScore(songId, ScoreType.Star);
        var score = highScoreManager.GetHighScore(songId, ScoreType.Score);

        // Skip if already synchronized
        if (leaderboard != null && !leaderboard.CanSyncNow(score, crowns, stars))
            return true;

        // Not your friend -> just add your own record and don't send any request to server
        if (!SingletonMono<FacebookManager>.Instance.HasFriends)
        {
            // An existing board is kept unchanged, so its copy of the player's record is not
            // refreshed here.
            if (leaderboard == null)
            {
                leaderboard = new SongLeaderboard();
                leaderboards[songId] = leaderboard;
                SongLeaderboardList.AddMyRecord(leaderboard, crowns, stars, score);
            }

            return true;
        }

        this.loading = true;
        // Payload is the song ID plus the friend list from FacebookManager.
        var dictionary = new Dictionary<string, object>()
        {
            { "songId", songId },
            { "friends", SingletonMono<FacebookManager>.Instance.Friends }
        };

        // Every branch of this callback ends in OnLeaderboardLoaded, which clears loading.
        PianoChallenges.Utils.CallParseFunction("GetFriendSongRecords", dictionary, (task) =>
        {
            if (task.IsFaulted)
            {
                OnLeaderboardLoaded();
                return;
            }

            // The result is re-serialized with MiniJSON so JsonUtility can map it onto the typed
            // response classes.
            var responseJson = Json.Serialize(task.Result);
            var response = JsonUtility.FromJson<FriendLeaderboardResponse>(responseJson);
            // An empty or unparsable response still yields a board holding only the player's
            // record; it replaces any cached board without rank carry-over and is not written to
            // the cache.
            if (response == null || response.records == null || response.records.Count <= 0)
            {
                leaderboard = new SongLeaderboard();
                leaderboards[songId] = leaderboard;
                SongLeaderboardList.AddMyRecord(leaderboard, crowns, stars, score);
                OnLeaderboardLoaded();
                return;
            }

            PopulateFriendLeaderboard(songId, response.records);
            StoreCache();
            OnLeaderboardLoaded();
        });


        // The result arrives later through the loaded message.
        return false;
    }

    [Serializable]
    private class FriendLeaderboardsResponse
    {
        public List<FriendLeaderboardResponse> leaderboards;
    }

    /// <summary>
    /// Returns true when the map already exists and nothing is loading, or when the player has no
    /// friends; otherwise starts fetching every song's friend board and returns false. An existing
    /// map is never refetched here, however old.
    /// </summary>
    public bool RequestFriendRecords()
    {
        if (this.leaderboards != null) return !this.loading;
        this.leaderboards = new Dictionary<string, SongLeaderboard>();

        // With no friends the empty map stays and no request is sent.
        if (!SingletonMono<FacebookManager>.Instance.HasFriends)
        {
            return !this.loading;
        }

        if (this.loading) return false;
        this.loading = true;
        var dictionary = new Dictionary<string, object>()
        {
            { "friends", SingletonMono<FacebookManager>.Instance.Friends }
        };
        PianoChallenges.Utils.CallParseFunction("GetFriendSongLeaderboards", dictionary, (task) =>
        {
            if (task.IsFaulted)
            {
                OnLeaderboardLoaded();
                return;
            }

            var responseJson = Json.Serialize(task.Result);
            var response = JsonUtility.FromJson<FriendLeaderboardsResponse>(responseJson);
            // On an empty response the map stays empty, so later RequestData calls fall back to
            // per-song requests.
            if (response == null || response.leaderboards == null || response.leaderboards.Count <= 0)
            {
                OnLeaderboardLoaded();
                return;
            }

            // Songs absent from the response get no entry, since the map was recreated empty
            // before the call.
            for (int i = 0; i < response.leaderboards.Count; i++)
            {
                PopulateFriendLeaderboard(response.leaderboards[i].songId, response.leaderboards[i].records);
            }

            StoreCache();
            OnLeaderboardLoaded();
        });
        return false;
    }

    /// <summary>
    /// Loading is cleared before announcing, so listeners may start a new request from their
    /// handler.
    /// </summary>
    private void OnLeaderboardLoaded()
    {
        this.loading = false;
        Evvezo.Utils.MessageBus.MessageBus.Announce(this.message);
    }

    /// <summary>
    /// Server records go in first, then the player's current local high scores for the song, which
    /// triggers the sort.
    /// </summary>
    private void PopulateFriendLeaderboard(string songId, List<RecordData> records)
    {
        var leaderboard = new SongLeaderboard();
        Populate(leaderboard, records);
        var highScoreManager = HighScoreManager.Instance;
        SongLeaderboardList.AddMyRecord(leaderboard, highScoreManager.GetHighScore(songId, ScoreType.Crown),
            highScoreManager.GetHighScore(songId, ScoreType.Star), highScoreManager.GetHighScore(songId, ScoreType.Score));
        SetLeaderboard(songId, leaderboard);
    }
}
