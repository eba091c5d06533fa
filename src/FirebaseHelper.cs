/*
 * Keeps a small usage profile in static fields shared by every instance: session and gameplay
 * seconds, plus counts of ads and of song starts and ends. Start loads the profile from file and
 * begins timing. MarkGameplayStart and MarkGameplayEnd bracket play, and OnApplicationPause folds
 * in the elapsed time and saves. Each Increase method loads the profile if needed, bumps a counter
 * and passes the new total to its Set method, which returns early when the analytics flag is off.
 */
using UnityEngine;
using System;
using Evvezo.Utils;

class FirebaseHelper : SingletonMono<FirebaseHelper>
{
	/// <summary>
	/// SaveProfile writes this to FILE_NAME. A new profile starts with every field at zero.
	/// </summary>
	[Serializable]
	class Profile
	{
		public float totalSeconds;
		public float playSeconds;
		public int interstitials;
		public int rewardedVideos;
		public int songStarts;
		public int songEnds;
	}

	public const string LEVEL = "Level";
	public const string NUM_BOUGHT_SONGS = "NumBoughtSongs";
	public const string NUM_PLAYS = "NumPlays";
	public const string NUM_STARS = "NumStars";
	public const string NUM_CROWNS = "NumCrowns";
	public const string NUM_WINS = "NumWins";
	public const string NUM_LOSES = "NumLoses";
	public const string FACEBOOK_ID = "FacebookID";

	const string FILE_NAME = "firebaseprofile.dat";

	static Profile profile;
	static float startTime;
	static float gameplayStartTime;
	static bool playing;

	public static void MarkGameplayStart()
	{
		gameplayStartTime = Time.realtimeSinceStartup;
		playing = true;
	}

	public static void MarkGameplayEnd()
	{
		// Ending without a start adds nothing, and a second end does nothing because playing is
		// already false.
		if (playing) IncreasePlayTime(Time.realtimeSinceStartup - gameplayStartTime);
		playing = false;
	}

	void Start()
	{
		LoadProfile();
		startTime = Time.realtimeSinceStartup;
	}

	static void LoadProfile()
	{
		profile = FileUtilities.DeserializeObjectFromFile<Profile>(FILE_NAME);
		// If reading the file gives null, a new zeroed profile takes its place, so the counters
		// always have an object to increment.
		if (profile == null) profile = new Profile();
	}

	static void SaveProfile()
	{
		if (profile != null)
		{
			// Only the pause handler calls SaveProfile, so changes made after the last pause stay
			// in memory until the next pause.
			FileUtilities.SerializeObjectToFile(profile, FILE_NAME);
		}
	}

	void OnApplicationPause(bool pause)
	{
		float time = Time.realtimeSinceStartup;

		// Pausing adds the span since startTime and restarts the timer at now, so each span is
		// counted once. For example, starting at 10 s and pausing at 70 s adds 60.
		if (pause)
		{
			IncreaseTotalTime(time - startTime);
			startTime = time;

			if (playing)
			{
				// Play time is banked in pieces. Start at 100, pause at 130 to add 30, resume at
				// 300, then end at 320 to add 20, for a total of 50.
				IncreasePlayTime(time - gameplayStartTime);
				gameplayStartTime = time;
			}

			SaveProfile();
		}
		else
		{
			// Resuming only moves the start marks, so time spent paused is never counted.
			startTime = time;

			if (playing)
			{
				gameplayStartTime = time;
			}
		}
	}

	public static void SetFacebookId(string facebookId)
	{
		if (!AnalyticsHelper.Instance.useFirebaseAnalytics)
            return;
		
    }

	public static void SetNumBoughtSongs(int n)
	{
		if (!AnalyticsHelper.Instance.useFirebaseAnalytics)
            return;
    }

	public static void SetLevel(int n)
	{
    }

	public static void SetNumPlays(int n)
	{
		if (!AnalyticsHelper.Instance.useFirebaseAnalytics)
            return;
    }

	public static void SetNumStars(int n)
	{
		if (!AnalyticsHelper.Instance.useFirebaseAnalytics)
            return;
    }

	public static void SetNumCrowns(int n)
	{
		if (!AnalyticsHelper.Instance.useFirebaseAnalytics)
            return;
    }

	public static void SetNumWins(int n)
	{
		if (!AnalyticsHelper.Instance.useFirebaseAnalytics)
            return;
    }

	public static void SetNumLoses(int n)
	{
		if (!AnalyticsHelper.Instance.useFirebaseAnalytics)
            return;
    }

	public static void SetDiamonds(int n)
	{
		if (!AnalyticsHelper.Instance.useFirebaseAnalytics)
            return;
    }

	public static void SetInterstitials(int n)
	{
		if (!AnalyticsHelper.Instance.useFirebaseAnalytics)
            return;
    }

	public static void IncreaseInterstitials()
	{
		// Increase methods may run before Start, so they load the profile themselves.
		if (profile == null) LoadProfile();

		profile.interstitials++;

		SetInterstitials(profile.interstitials);
	}

	public static void SetRewardedVideos(int n)
	{
		if (!AnalyticsHelper.Instance.useFirebaseAnalytics)
            return;
    }

	public static void IncreaseRewardedVideos()
	{
		if (profile == null) LoadProfile();

		profile.rewardedVideos++;

		SetRewardedVideos(profile.rewardedVideos);
	}

	public static void SetSongStarts(int n)
	{
		if (!AnalyticsHelper.Instance.useFirebaseAnalytics)
            return;
    }

	public static void IncreaseSongStarts()
	{
		if (profile == null) LoadProfile();

		profile.songStarts++;

		SetSongStarts(profile.songStarts);
	}

	public static void SetSongEnds(int n)
	{
		if (!AnalyticsHelper.Instance.useFirebaseAnalytics)
            return;
    }

	public static void IncreaseSongEnds()
	{
		if (profile == null) LoadProfile();

		profile.songEnds++;

		SetSongEnds(profile.songEnds);
	}

	public static void SetTotalTime(float time)
	{
		if (!AnalyticsHelper.Instance.useFirebaseAnalytics)
            return;
    }

	public static void IncreaseTotalTime(float time)
	{
		if (profile == null) LoadProfile();

		profile.totalSeconds += time;

		SetTotalTime(profile.totalSeconds);
	}

	public static void SetPlayTime(float time)
	{
		if (!AnalyticsHelper.Instance.useFirebaseAnalytics)
            return;
    }

	public static void IncreasePlayTime(float time)
	{
		if (profile == null) LoadProfile();

		profile.playSeconds += time;

		SetPlayTime(profile.playSeconds);
	}
}
