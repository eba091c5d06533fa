/*
 * Loads a leaderboard through a named Parse cloud function and keeps a copy in a local cache file,
 * which the constructor reads at once. Subclasses decide in RequestData whether to call the
 * server. CallParseFunction parses the reply and finishes through OnLeaderboardLoaded, which
 * clears the loading flag, sorts and saves the data, and raises OnLoaded. RequestData returns true
 * when the current data can be shown now, and false when a result will arrive later through
 * OnLoaded.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Evvezo.Utils;
using MiniJSON;
using Evvezo.PianoChallenge;
using PianoChallenges;

public abstract class LeaderboardController
{
    protected LeaderboardModel leaderboard;
    protected bool loading;
	public Action<LeaderboardModel> OnLoaded;

    private string cacheName;

    public LeaderboardModel Leaderboard
    {
        get { return leaderboard; }
    }

    protected LeaderboardController(string cacheName)
    {
        this.cacheName = cacheName;
        LoadCache();
    }
    public abstract bool RequestData();

    public void UpdateMyNewRecord()
    {

    }

    protected void LoadCache()
    {
        leaderboard =
            FileUtilities.DeserializeObjectFromFile<LeaderboardModel>(cacheName, null, false);
    }

    protected void StoreCache()
    {
        FileUtilities.SerializeObjectToFile(leaderboard, cacheName, null, false);
    }

    /// <summary>
    /// Runs for every outcome, failures included, so loading is always cleared. On a failure,
    /// listeners get the previous leaderboard, which may be cached data or null.
    /// </summary>
    protected void OnLeaderboardLoaded()
    {
        loading = false;
        if (leaderboard != null)
        {
            leaderboard.Sort();
            StoreCache();
        }

        if (OnLoaded != null)
            OnLoaded(leaderboard);
    }

    protected void AddMyRecord()
	{
		
	}	

	protected void CallParseFunction(string functionName, Dictionary<string, object> parameters)
    {
        Utils.CallParseFunction(functionName, parameters, task => {
            if (task.IsFaulted)
            {
                OnLeaderboardLoaded();
                return;
            }

            // The Parse result is re-serialized with MiniJSON so that Unity's JsonUtility can map
            // it onto LeaderboardModel.
            var raw = Json.Serialize(task.Result);
            var leaderboard = JsonUtility.FromJson<LeaderboardModel>(raw);
            // An unparsable or empty reply keeps the old leaderboard instead of replacing it with
            // nothing.
            if (leaderboard == null || leaderboard.records == null || leaderboard.records.Count <= 0)
            {
                OnLeaderboardLoaded();
                return;
            }

            this.leaderboard = leaderboard;

            foreach (var record in this.leaderboard.records)
                record.CalculateValue();
            OnLeaderboardLoaded();
        });
    }
}

public class GlobalLeaderboardController : LeaderboardController
{
    public GlobalLeaderboardController(string cacheName)
        : base(cacheName)
    {
    }

    public override bool RequestData()
    {
        // Data that exists and is not yet due for a sync is served as it is; CanSyncNow decides
        // when a refresh happens.
        if (leaderboard != null && !leaderboard.CanSyncNow)
            return true;

        // A request is already in flight, so the caller waits for OnLoaded.
        if (loading)
            return false;

        loading = true;


		Dictionary<string, object> parameters = new Dictionary<string, object>
		{
			{ "crowns", SingletonMono<HighScoreManager>.Instance.TotalCrowns },
			{ "stars", SingletonMono<HighScoreManager>.Instance.TotalStars },
		};

        CallParseFunction("GetGlobalLeaderboard", parameters);
        return false;
    }
}

public class FriendLeaderboardController : LeaderboardController
{
    public FriendLeaderboardController(string cacheName)
        : base(cacheName)
    {
    }

    public override bool RequestData()
    {
        if (leaderboard != null && !leaderboard.CanSyncNow)
            return true;

        var facebookManager = SingletonMono<FacebookManager>.Instance;
        // With no friends there is nothing to request, so listeners are told at once with whatever
        // data is cached.
        if (!facebookManager.HasFriends)
        {
            OnLeaderboardLoaded();
            return true;
        }

        if (loading)
            return false;

        loading = true;

		Dictionary<string, object> parameters = new Dictionary<string, object>
        {
            { "friends", facebookManager.Friends },
        };

        CallParseFunction("GetFriendLeaderboard", parameters);
        return false;
    }
}
