/*
 * Loads and caches the global leaderboard for each song. RequestData reads the player's local high
 * scores and reuses a cached board that needs no sync. Otherwise it calls a cloud function with
 * those scores. The callback parses the reply, makes the player's own record match the local
 * scores, then stores the board and writes the cache. OnLeaderboardLoaded clears the loading flag
 * and announces on the message bus on every exit path, failures included.
 */
using System.Collections.Generic;
using FullSerializer;
using MiniJSON;
using System;
using Evvezo.PianoChallenge;
using PianoChallenges;
using Evvezo.Utils.MessageBus;
using UnityEngine;

public class SongLeaderboardListGlobal : SongLeaderboardList
{
	// cache key
	private const string CACHE_NAME = "GlobalSongLeaderboards";

	public SongLeaderboardListGlobal() : base(MessageBusType.GlobalSongLeaderboardLoaded, CACHE_NAME)
	{
	}

	public void OnUserDataChanged()
	{
		leaderboards = new Dictionary<string, SongLeaderboard>();
		StoreCache();
	}

	public override bool RequestData(string songId)
	{
		// Only one request runs at a time: a call made while one is in flight returns false and
		// sends nothing.
		if (loading)
        {
			return false;
        }

		SongLeaderboard leaderboard = null;
		if (leaderboards == null)
        {
			leaderboards = new Dictionary<string, SongLeaderboard>();
        }
        else
        {
			leaderboards.TryGetValue(songId, out leaderboard);

		}

		HighScoreManager highscoreMgr = HighScoreManager.Instance;
		int crowns = highscoreMgr.GetHighScore(songId, ScoreType.Crown);
		int stars = highscoreMgr.GetHighScore(songId, ScoreType.Star);
		int score = highscoreMgr.GetHighScore(songId, ScoreType.Score);

		// Returns true when a cached board is current for these scores. A false return means any
		// result arrives later through the message bus.
		if (leaderboard != null && !leaderboard.CanSyncNow(score, crowns, stars))
        {
			return true;
        }

		loading = true;

		Dictionary<string, object> parameters = new Dictionary<string, object>()
		{
			{ "songId", songId },
			{ "crowns", crowns },
			{ "stars", stars },
			{ "score",score },
		};

		Utils.CallParseFunction("GetGlobalSongLeaderboard", parameters, task =>
		{
			if (task.IsFaulted)
			{
				OnLeaderboardLoaded();
				return;
			}

			IDictionary<string, object> result = task.Result as IDictionary<string, object>;
			if (!result.ContainsKey("data"))
			{
				OnLeaderboardLoaded();
				return;
			}

			IDictionary<string,object> data = result["data"] as IDictionary<string,object>;
			string json = Json.Serialize(data);
			GlobalLeaderboardResponse response = JsonUtility.FromJson<GlobalLeaderboardResponse>(json);
			if (response == null || response.records == null)
			{
				OnLeaderboardLoaded();
				return;
			}

			if (response.records.Count <= 0)
			{
				// An empty reply still yields a board holding only the player, so the next request
				// finds it and consults CanSyncNow.
				leaderboard = new SongLeaderboard();
				leaderboards[songId] = leaderboard;
				AddMyRecord(leaderboard, crowns, stars, score);

				OnLeaderboardLoaded();
				return;
			}


			leaderboard = new SongLeaderboard();
			leaderboard.rank = response.rank;
			Populate(leaderboard, response.records);

			bool loadedMyData = false;
			if (leaderboard.records != null)
			{
				foreach (SongRecord record in leaderboard.records)
				{
					if (record.IsMe)
					{
						// The server's copy of the player can differ from the local high scores,
						// so it is overwritten and the board re-sorted. When no record of the
						// player is present, AddMyRecord inserts one instead.
						record.Set(score, crowns, stars);

						loadedMyData = true;
						break;
					}
				}
			}
			if (!loadedMyData)
			{
				AddMyRecord(leaderboard, crowns, stars, score);
			}
			else
			{
				leaderboard.Sort();
			}

			SetLeaderboard(songId, leaderboard);
			StoreCache();
			OnLeaderboardLoaded();
		});

		return false;
	}
	
	private void OnLeaderboardLoaded()
	{
		loading = false;
		MessageBus.Announce(message);
	}

	//---------------------------------------------------------
	[Serializable]
	class GlobalLeaderboardResponse
    {
		public int rank;
		public List<RecordData> records;
    }
}
