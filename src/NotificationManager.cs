/*
 * Schedules Android local notifications for full lives and for a free or discounted premium song,
 * and keeps a record of them in the pn.db file. OnAppPause runs Reschedule, which picks the
 * notifications, schedules them and saves the record. OnAppResume reads which notification was
 * tapped, cancels every entry marked as scheduled, adds to each entry's shown count and saves the
 * record again. The appPaused flag makes pause and resume alternate, so each handler runs at most
 * once in a row. Record slot 0 holds the lives notification and slot 1 the song notification.
 */
using UnityEngine;
using System.Collections.Generic;
using Evvezo.PianoChallenge;
using Evvezo.Utils;

class NotificationManager : Singleton<NotificationManager>
{
	private const int SECONDS_IN_A_DAY = 86400;

	private const int FULL_LIFE_PN_ID = 1;
	private const int FREE_SONG_PN_ID = 2;
	private const int DISCOUNT_SONG_PN_ID = 3;

	private const string PNDB_FILE = "pn.db";

	private const int MIN_WAIT_SECONDS = 60; // 1 min

	enum ScheduleType
	{
		NONE = 0,
		FREE_PREMIUM_SONG = 1,
		DISCOUNT_PREMIUM_SONG = 2
	}

	[System.Serializable]
	class PN
	{
		public int id;
		public int targetTimeSSE;
		public int scheduleTimeSSE;
		public int count;
		public bool scheduled;

		public PN(int id)
		{
			this.id = id;
		}
	}

	[System.Serializable]
	class PNDB
	{
		public ScheduleType scheduleType;
		public int dailyScheduleHour;
		public int timeCreatedSSE;
		public bool freePnClicked;
		public List<PN> pns = new List<PN>(2);
	}

	/// <summary>
	/// Builds the two slots with ids 1 and 2; Reschedule later sets slot 1's id to 2 or 3.
	/// </summary>
	private PNDB CreatePNDB(int secondsSinceEpoch)
	{
		PNDB db = new PNDB();

		for (int i = 0; i < 2; i++)
		{
			db.pns.Add(new PN(i + 1));
		}

		db.timeCreatedSSE = secondsSinceEpoch;

		return db;
	}

	public void Reschedule()
	{
		// Returns without scheduling until configs, store data and daily rewards are ready, since
		// the steps below read all of them.
		if (GameManager.Instance.GameConfigs == null || GameManager.Instance.StoreData == null || 
			GameManager.Instance.StoreData.listPremiumSongs == null || !DailyRewardManager.Instance.Initialized)
		{
			return; // too early
		}

		int secondsSinceEpoch = PianoChallenges.Utils.SecondsSinceEpoch();
		int secondsFromNow;

		PNDB db = FileSystem.Load<PNDB>(PNDB_FILE);
		if (db == null)
		{
			db = CreatePNDB(secondsSinceEpoch);
		}
		else if (db.timeCreatedSSE == 0)
		{
			db.timeCreatedSSE = secondsSinceEpoch;
		}

		// Pads a loaded record that has fewer than two entries, because pns[0] and pns[1] are
		// indexed below.
		if (db.pns.Count < 2)
		{
			for (int i = db.pns.Count; i < 2; i++)
			{
				db.pns.Add(new PN(i + 1));
			}
		}

		SongDataModel freeSong = SongManager.FindSong(GameManager.Instance.GameConfigs.freeSongId, GameManager.Instance.StoreData.listPremiumSongs);

		bool hasBoughtSongs = ProfileHelper.Instance.ListBoughtSongs != null && ProfileHelper.Instance.ListBoughtSongs.Count > 0;
		if (freeSong != null)
		{
			// A free song that has already been bought is dropped, which rules out the free-song
			// type.
			if (hasBoughtSongs && SongManager.IsBought(freeSong))
			{
				freeSong = null;
			}
		}

		// The free-song type needs no bought songs, no premium song played, no earlier click on
		// the free notification and an unbought free song; every other case gets the discount
		// type.
		ScheduleType scheduleType = !hasBoughtSongs && !SongManager.Instance.PremiumSongPlayed && !db.freePnClicked && freeSong != null ? ScheduleType.FREE_PREMIUM_SONG : ScheduleType.DISCOUNT_PREMIUM_SONG;
		PN pn;

		System.DateTime now = System.DateTime.Now;

		// -- Schedule PN for lifes
		secondsFromNow = LivesManager.Instance.SecondsUntilFull();
		// When lives are full within 60 seconds, slot 0 is left as loaded.
		if (secondsFromNow > MIN_WAIT_SECONDS)
		{
			Schedule(FULL_LIFE_PN_ID, Localization.Get("246"), Localization.Get("247"), secondsFromNow);

			pn = db.pns[0];
			pn.id = FULL_LIFE_PN_ID;
			pn.targetTimeSSE = secondsSinceEpoch + secondsFromNow;
			pn.scheduleTimeSSE = secondsSinceEpoch;
			pn.scheduled = true;
		}

		// -- Schedule PN for free song/discount song
		pn = db.pns[1];
		// The base target is one day ahead, or two days once the song notification has been
		// counted as shown.
		int targetTimeSSE = secondsSinceEpoch + SECONDS_IN_A_DAY;
		if (pn.count > 0)
		{
			targetTimeSSE += SECONDS_IN_A_DAY;
		}

		// The hour test covers 09:00 to 21:59, and then the target is kept; at other hours it
		// moves to the configured time of day.
		if (now.Hour >= 9 && now.Hour <= 21)
		{
			// if now is between 09:00 and 21:00 then add a day
		}
		else
		{
			int scheduleHour;
			int scheduleMinute;
			if (GameManager.Instance.GameConfigs != null)
			{
				scheduleHour = GameManager.Instance.GameConfigs.notificationTime / 100;
				scheduleMinute = GameManager.Instance.GameConfigs.notificationTime % 100;
			}
			else
			{
				scheduleHour = 18;
				scheduleMinute = 0;
			}

			// With notificationTime 1830 (18:30) at 23:10, delta = 60*(1110-1390) = -16800, so the
			// target is tomorrow 18:30; at 07:00, delta = 41400 > 0 and a day is taken off, so the
			// target is today 18:30.
			var deltaSeconds = MIN_WAIT_SECONDS * (scheduleHour * MIN_WAIT_SECONDS + scheduleMinute - (now.Hour * MIN_WAIT_SECONDS + now.Minute));

			targetTimeSSE += deltaSeconds;

			if (deltaSeconds > 0)
			{
				targetTimeSSE -= SECONDS_IN_A_DAY;
			}
		}

		db.dailyScheduleHour = now.Hour;
		secondsFromNow = targetTimeSSE - secondsSinceEpoch;

		if (secondsFromNow <= MIN_WAIT_SECONDS)
		{
			// almost miss, don't schedule
			pn.scheduled = false;
		}
		else
		{
			if (scheduleType == ScheduleType.FREE_PREMIUM_SONG)
			{
				string hours = GameManager.Instance.GameConfigs.freeSongHours.ToString();
				pn.id = FREE_SONG_PN_ID;
				// Repeats every two days; the hours replace {0} in the title, and in the body {1}
				// becomes the hours and {0} the song name.
				ScheduleRepeating(pn.id, Localization.Get("357").Replace("{0}", hours), Localization.Get("358").Replace("{1}", hours).Replace("{0}", freeSong.chineseName), secondsFromNow, SECONDS_IN_A_DAY * 2);
				pn.scheduled = true;
			}
			else if (DailyRewardManager.Instance.ShouldShowDiscount)
			{
				pn.id = DISCOUNT_SONG_PN_ID;
				ScheduleRepeating(pn.id, Localization.Get("348"), Localization.Get("349"), secondsFromNow, SECONDS_IN_A_DAY * 2);
				pn.scheduled = true;
			}
			else
			{
				pn.scheduled = false;
			}
		}

		if (pn.scheduled)
		{
			pn.targetTimeSSE = targetTimeSSE;
			pn.scheduleTimeSSE = secondsSinceEpoch;
			db.scheduleType = scheduleType;
		}

		// If the record cannot be saved, the next resume could not find these entries to cancel
		// them, so they are cancelled here.
		if (!FileSystem.Save(db, PNDB_FILE))
		{
			// save failed? something goes wrong, we need to cancel all PNs we planned to send
			foreach (var p in db.pns)
			{
				if (p.scheduled)
				{
					LocalNotificationAndroid.CancelNotification(p.id);
				}
			}
		}
	}

	/// <summary>
	/// Starts true, so a pause before the first resume does nothing and the first resume runs.
	/// </summary>
	private bool appPaused = true;

	public void OnAppPause()
	{
		if (appPaused)
		{
			return;
		}
		appPaused = true;
		Reschedule();
	}

	/// <summary>
	/// Returns true when the tapped notification id is above zero.
	/// </summary>
	public bool OnAppResume()
	{
		if (!appPaused)
		{
			return false;
		}

		appPaused = false;
		Development.Log("PN - App resumed, cancel PNs til today");

		int clickedId = CheckPnClicked();
		bool clicked = clickedId > 0;

		int secondsSinceEpoch = PianoChallenges.Utils.SecondsSinceEpoch();
		PNDB db = FileSystem.Load<PNDB>(PNDB_FILE);
		if (db == null)
		{
			db = CreatePNDB(secondsSinceEpoch);
		}
		else if (db.timeCreatedSSE == 0)
		{
			db.timeCreatedSSE = secondsSinceEpoch;
		}

		if (clickedId == FREE_SONG_PN_ID)
		{
			db.freePnClicked = true;
		}

		foreach (var pn in db.pns)
		{
			if (!pn.scheduled)
			{
				continue;
			}

			Development.Log("Local Notification cancel: id = " + pn.id);
			LocalNotificationAndroid.CancelNotification(pn.id);
			pn.scheduled = false;

			int secondsPassed = secondsSinceEpoch - pn.scheduleTimeSSE;
			int showed;
			// Song example: 3 days since scheduling gives 3/2 = 1, plus 1 when count > 0, so 2.
			// Lives: 1 once the target time has passed, otherwise 0.
			if (pn.id == FREE_SONG_PN_ID || pn.id == DISCOUNT_SONG_PN_ID)
			{
				// special calculation for pn for free song
				showed = secondsPassed / SECONDS_IN_A_DAY;

				showed = showed / 2;
				if (pn.count > 0) // not the 1st one, bigger by 1
				{
					showed += (showed % 2);
				}

			}
			else
			{
				// original calculation for pn for life
				showed = secondsSinceEpoch <= pn.targetTimeSSE ? 0 : 1;
			}

			

			if (showed > 0)
			{
				pn.count += showed;

				Development.Log("Number of Local Notifications shown: " + showed);

				if (clickedId == FREE_SONG_PN_ID)
				{
					DailyRewardManager.Instance.ResetFreeSongLimitedTime();
				}
			}
		}

		FileSystem.Save(db, PNDB_FILE);

		return clicked;
	}

	/// <summary>
	/// Reads the tapped id from the current Android activity and clears it so the same tap is not
	/// handled twice. The id is returned in every case, but popups open only outside the two main
	/// game scenes.
	/// </summary>
	public int CheckPnClicked()
	{
		AndroidJavaClass unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
		int clickedId = currentActivity.Call<int>("getClickedPnId");
		currentActivity.Call("clearClickedPnId");

		if (clickedId <= 0)
		{
			return clickedId;
		}

		// Only show popup if not in main game or online game scene
		if (SceneManager.Instance.CurrentScene == ProjectConstants.Scenes.MainGame || SceneManager.Instance.CurrentScene == ProjectConstants.Scenes.OnlineMainGame)
		{
			return clickedId;
		}

		if (clickedId == FREE_SONG_PN_ID)
		{
			DailyRewardManager.Instance.ResetFreeSongLimitedTime();

			if (DailyRewardManager.Instance.FreeSongLimitedTime != null)
			{
				SceneManager.Instance.OpenPopup(ProjectConstants.Scenes.DailyFreeSongPopup, null);
			}
		}
		else if (clickedId == DISCOUNT_SONG_PN_ID)
		{
			DailyRewardManager.Instance.ShowDiscountToday();
		}

		return clickedId;
	}

	/// <summary>
	/// Uses exact timing that is allowed while the device idles; ScheduleRepeating passes no timing
	/// mode.
	/// </summary>
	public void Schedule(int id, string title, string message, int secondsFromNow)
	{
		LocalNotificationAndroid.SendNotification(id, secondsFromNow, title, message,
				new Color32(255, 68, 68, 255), true, true, true, "drawable/notify_icon_small",
				LocalNotificationAndroid.ExecuteMode.ExactAndAllowWhileIdle);
	}

	public void ScheduleRepeating(int id, string title, string message, int secondsFromNow, int intervalInSeconds)
	{
		LocalNotificationAndroid.SendRepeatingNotification(id, secondsFromNow, intervalInSeconds, title, message,
			  new Color32(255, 68, 68, 255), true, true, true, "drawable/notify_icon_small");
	}
}
