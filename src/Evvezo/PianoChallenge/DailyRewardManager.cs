/*
 * Tracks three things, all rebuilt from PlayerPrefs strings: a day-streak login reward, one random
 * discounted premium song per day, and a timed free song. Init reads GameManager's configs and
 * store data, so those must already be in place; OnAppResume reloads only the login reward and the
 * discount song. CheckToday opens the reward popup if a reward is waiting, and otherwise falls
 * through to the discount popup. ClaimToday pays the rewards into the profile and saves the
 * current time with the day index. The discount and free-song loaders drop a saved song when its
 * saved day is not today or when the song is already bought.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Evvezo.Utils;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// Lazily created singleton for three features: the daily login reward, the daily discount song
    /// and the time-limited free song. Each is saved in PlayerPrefs as a '_'-joined string that
    /// begins with a Convert.ToString date in the invariant culture, and loading depends on that
    /// format.
    /// </summary>
    public class DailyRewardManager
    {
        private const string DAILY_REWARD_TAG = "daily";
        private const string KEY_DAILY_REWARD = "DailyReward";
        private const string DAILY_DISCOUNT_SONG = "daily discount song";
        private const string SHOULD_NOT_SHOW_DISCOUNT = "should not show discount";
        private const string FREE_SONG_LIMITED_TIME = "Free song limited time";
        private const string FIRST_LAUNCH_TIME = "First Launch Time";

        private static DailyRewardManager instance;
        /// <summary>
        /// UpdateRewards fills these four from the config lists at dayIndex and dayIndex + 1. The
        /// tomorrow values stay 0 on the last entry of a list.
        /// </summary>
        private int diamondsToday;
        private int livesToday;
        private int diamondsTomorrow;
        private int livesTomorrow;
        /// <summary>
        /// Zero-based position in the reward lists. It advances by one only when the last claim was
        /// exactly one calendar day earlier.
        /// </summary>
        private int dayIndex;
        /// <summary>
        /// True when no claim was saved or the saved claim is from an earlier day. ClaimToday
        /// clears it.
        /// </summary>
        private bool claimable;
        private bool firstTime;
        /// <summary>
        /// Returns true only on the first call after IsFirstTime was set to true, and runs
        /// CheckToday in that case. Later calls return false until the flag is set again.
        /// </summary>
        public bool CheckFirstReward()
        {
            if (firstTime)
            {
                firstTime = false;
                CheckToday();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens at most one popup per call. The reward popup has priority, and the discount popup
        /// is tried only when nothing is claimable.
        /// </summary>
        public void CheckToday()
        {
            if (claimable)
            {               
                // A zero diamond amount is treated as amounts not yet read, for example when
                // configs were null at load. They are read again before the popup opens.
                if (diamondsToday == 0)
                    UpdateRewards();

                SingletonMono<SceneManager>.Instance.OpenPopup(ProjectConstants.Scenes.DailyRewardPopUp, null);
                // Achievements tagged "daily" are reset each time the reward popup is offered.
                AchievementHelper.Instance.ResetAchievementsWithTag(DAILY_REWARD_TAG);
            }
            else
            {
                TryShowTodayDiscount();
            }
        }
        public void ClaimToday()
        {
            if (!claimable)
                return;

            // Clearing the flag before paying out means a second call in the same load pays
            // nothing.
            claimable = false;

            SingletonMono<ProfileHelper>.Instance.CurrentDiamond += diamondsToday;
            SingletonMono<ProfileHelper>.Instance.CurrentLife += livesToday;

            // Saves the current time together with dayIndex, which LoadDailyReward compares
            // against the next calendar day. The same string is sent to analytics.
            var saveStr = SaveDailyReward();
            AnalyticsHelper.Instance.LogClaimDailyReward(saveStr);
        }

        public void CheckOffersToday()
        {
            CheckToday();
        }

        bool initialized;
        public bool Initialized {
            get { return initialized; }
        }
        /// <summary>
        /// Today's discounted song, or null when no discount applies.
        /// </summary>
        SongDataModel discountSongToday;
                /// <summary>
                /// Mirrors the value stored under SHOULD_NOT_SHOW_DISCOUNT, inverted: a stored 0
                /// means the discount is shown.
                /// </summary>
                bool shouldShowDiscount = true;

                /// <summary>
                /// Set once the discount popup has been shown today. It is also forced to true on
                /// the first-launch day, so no discount is offered on that day.
                /// </summary>
                bool discountShownToday;

#region Free song limited time
        DateTime firstLaunchTime;
        DateTime freeSongStartTime;
        SongDataModel freeSongLimitedTime;

        /// <summary>
        /// Length of the free-song window in seconds. It is 0 until a free song is loaded or
        /// started.
        /// </summary>
        int freeSongSeconds = 0;
        #endregion

        public int DiamondsToday {
            get { return diamondsToday; }            
        }

        public int LivesToday {
            get { return livesToday; }
        }

        public int DiamondsTomorrow {
            get { return diamondsTomorrow; }
        }

        public int LivesTomorrow {
            get { return livesTomorrow; }
        }
        
        public int DayIndex
        {
            get { return dayIndex; }
        }

        public bool Claimable
        {
            get { return claimable;}
        }

        /// <summary>
        /// Setting this to true also marks today's discount as shown. The CheckToday call made by
        /// CheckFirstReward therefore cannot open the discount popup.
        /// </summary>
        public bool IsFirstTime {
            set {
                firstTime = value;
                if(value) {
                    discountShownToday = true;
                }
            }
        }

        public SongDataModel DiscountSongToday {
            get { return discountSongToday; }
        }

        public DateTime FirstLaunchTime {
            get { return firstLaunchTime; }
        }

        public static DailyRewardManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DailyRewardManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// The first time the manager is created, it stores the current time as the first launch in
        /// the invariant culture. On later runs that value is parsed back.
        /// </summary>
        private DailyRewardManager()
        {
            var firstLaunch = PlayerPrefs.GetString(FIRST_LAUNCH_TIME);
            if (string.IsNullOrEmpty(firstLaunch)) {
                firstLaunchTime = DateTime.Now;
                PlayerPrefs.SetString(FIRST_LAUNCH_TIME, Convert.ToString(firstLaunchTime, CultureInfo.InvariantCulture));
            } else {
                firstLaunchTime = Convert.ToDateTime(firstLaunch, CultureInfo.InvariantCulture);
                // A parsed year before 2017 is treated as invalid and replaced by the current
                // time, which is saved again.
                if (firstLaunchTime.Year < 2017) {
                    firstLaunchTime = DateTime.Now;
                    PlayerPrefs.SetString(FIRST_LAUNCH_TIME, Convert.ToString(firstLaunchTime, CultureInfo.InvariantCulture));
                }
            }         
        }        

        /// <summary>
        /// Marks the manager initialized and loads all three saved features. Unlike OnAppResume, it
        /// also restores the free song.
        /// </summary>
        public void Init() {
            initialized = true;

            LoadDailyReward();
            LoadDiscountSongToday();
            LoadFreeSongLimitedTime();
        }

        public void OnAppResume()
        {
            LoadDailyReward();
            LoadDiscountSongToday();
        }

        public void OnAppPause()
        {
        }
        
        #region Daily Reward 20 days
        /// <summary>
        /// Writes the invariant form of the current time and dayIndex joined by '_', for example
        /// ending in "_3" for day index 3, and flushes PlayerPrefs.
        /// </summary>
        string SaveDailyReward()
        {
            string saveDate = Convert.ToString(DateTime.Now, CultureInfo.InvariantCulture) + "_" +  dayIndex;
            PlayerPrefs.SetString(KEY_DAILY_REWARD, saveDate);
            PlayerPrefs.Save();
            return saveDate;
        }

        /// <summary>
        /// Leaves the amounts unchanged when configs are null. Example: a diamond list of {10, 20,
        /// 30} with dayIndex 2 gives diamondsToday 30 and diamondsTomorrow 0, because index 3 is
        /// past the end.
        /// </summary>
        void UpdateRewards() {
            if (SingletonMono<GameManager>.Instance.GameConfigs == null) return;
            
            var rewards = SingletonMono<GameManager>.Instance.GameConfigs.dailyrewardDiamonds;
            diamondsToday = 0;
            diamondsTomorrow = 0;
            if(rewards != null) {
                diamondsToday = rewards[dayIndex];
                if(dayIndex + 1 < rewards.Count) {
                    diamondsTomorrow = rewards[dayIndex + 1];
                }
            }

            rewards = SingletonMono<GameManager>.Instance.GameConfigs.dailyrewardLives;
            livesToday = 0;
            livesTomorrow = 0;
            if(rewards != null) {
                livesToday = rewards[dayIndex];
                if(dayIndex + 1 < rewards.Count) {
                    livesTomorrow = rewards[dayIndex + 1];
                }
            }
        }

        /// <summary>
        /// Restarts the streak at day 0 with a claim available.
        /// </summary>
        void Reset() {
            claimable = true;
            dayIndex = 0;
            UpdateRewards();
        }

        /// <summary>
        /// A missing saved string, or one without a '_' separator, restarts the streak.
        /// </summary>
        void LoadDailyReward()
        {
            string[] dataSaverDay = null;
            string dayReward = PlayerPrefs.GetString(KEY_DAILY_REWARD);
            if (!string.IsNullOrEmpty(dayReward)) dataSaverDay = dayReward.Split('_');

            if (dataSaverDay == null || dataSaverDay.Length < 2) {
                Reset();
            } else {

                DateTime lastTime = Convert.ToDateTime(dataSaverDay[0], CultureInfo.InvariantCulture);
                // Whole calendar days are compared. A negative difference restarts at day 0 and stays
                // claimable.
                int dayDiff = (DateTime.Now.Date - lastTime.Date).Days;
                if(dayDiff < 0) {
                    // Hacked time
                    Development.Log ("[Daily discount] Hack detected. Congratulation ;). Enjoy your gift.");
                    Reset();
                    claimable = true;
                    return;
                }

                // Any day after the saved one allows a claim; the same day does not.
                claimable = dayDiff > 0;

                // Example: a claim saved yesterday with index 4 gives dayDiff 1 and dayIndex 5. A
                // claim saved three days ago gives dayDiff 3 and dayIndex 0. Both cases are
                // claimable.
                if(dayDiff == 1)
                    dayIndex = int.Parse(dataSaverDay[1]) + 1;
                else
                    dayIndex = 0;

                // Without configs nothing can be paid, so claiming is blocked. An index past the
                // end of the diamond list wraps back to day 0.
                if(SingletonMono<GameManager>.Instance.GameConfigs == null || SingletonMono<GameManager>.Instance.GameConfigs.dailyrewardDiamonds == null) {
                    claimable = false;
                    dayIndex = 0;
                }
                else if(dayIndex >= SingletonMono<GameManager>.Instance.GameConfigs.dailyrewardDiamonds.Count) {
                    dayIndex = 0;
                }
                UpdateRewards();
            }
        }
        #endregion        

        #region Daily discount song

        /// <summary>
        /// Setting this saves the inverse under SHOULD_NOT_SHOW_DISCOUNT, where 1 means hidden;
        /// LoadDiscountSongToday reads it back. Setting it does not call PlayerPrefs.Save.
        /// </summary>
        public bool ShouldShowDiscount {
            get { return shouldShowDiscount; }
            set { 
                shouldShowDiscount = value;
                PlayerPrefs.SetInt(SHOULD_NOT_SHOW_DISCOUNT, value ? 0 :1 );
                Development.Log ("[Daily discount] Discount notification " + (value ? "on" : "off"));
            }
        }

        /// <summary>
        /// All three must hold: notifications are on, the discount has not been shown today, and a
        /// song has been chosen.
        /// </summary>
        bool CanShowDiscountToday()
        {
            return shouldShowDiscount && !discountShownToday && discountSongToday != null;
        }

        /// <summary>
        /// Marks the discount as shown and saves that flag with the song before opening the popup,
        /// so a reload on the same day restores it as shown. Nothing is saved when no song is set.
        /// </summary>
        public void ShowDiscountToday()
        {            
            discountShownToday = true;

            SaveDiscountSongToday();

            SingletonMono<SceneManager>.Instance.OpenPopup(ProjectConstants.Scenes.DailyDiscountPopup, null);
        }

        public void TryShowTodayDiscount()
        {
            if(CanShowDiscountToday()) {               
                ShowDiscountToday();
            }            
        }

        /// <summary>
        /// Picks a new song only when there is none or the current one has been bought.
        /// </summary>
        public void ResetDiscountSong()
        {
            if(discountSongToday == null || SongManager.IsBought(discountSongToday)) {                
                ResetDiscountSongToday();
            }
        }

        /// <summary>
        /// Ignores the notification setting and the shown-today flag. It opens the popup only when
        /// a song exists after the reset check.
        /// </summary>
        public void TestDiscountPopup()
        {
            ResetDiscountSong();
            if (discountSongToday != null) {
                discountShownToday = true;
                SaveDiscountSongToday();
                SingletonMono<SceneManager>.Instance.OpenPopup(ProjectConstants.Scenes.DailyDiscountPopup, null);
            }
        }

        public void TestDiscountPopupIfNotShownToday()
        {
            if (!discountShownToday) {
                TestDiscountPopup();
            }
        }

        /// <summary>
        /// Runs only when notifications are off and the discount has not been shown today.
        /// </summary>
        public void TestDiscountPopupIfNotificationOff()
        {
            if (!shouldShowDiscount) {
                TestDiscountPopupIfNotShownToday();
            }
        }

        /// <summary>
        /// Collects premium songs of type Hot or New that are not bought and are not notSong, then
        /// picks one uniformly at random. Returns null when store data is missing or no song
        /// qualifies.
        /// </summary>
        SongDataModel GetUnpurchasedSong(SongDataModel notSong = null)
        {
            if(SingletonMono<GameManager>.Instance.StoreData == null || SingletonMono<GameManager>.Instance.StoreData.listPremiumSongs == null) {
                Development.Log("Something went wrong");
                return null;
            }

            var songs = SingletonMono<GameManager>.Instance.StoreData.listPremiumSongs;
            var unpurchased = new List<SongDataModel>(songs.Count);
            foreach(var song in songs) {
                if(song.type == SongItemType.Hot || song.type == SongItemType.New) {
                    if(song != notSong && !SongManager.IsBought(song)) {
                        unpurchased.Add(song);
                    }
                }
            }

            if(unpurchased.Count <= 0) return null;

            return unpurchased[UnityEngine.Random.Range(0,unpurchased.Count)];
        }

        /// <summary>
        /// On the same calendar day as first launch, no discount is chosen and the discount counts
        /// as shown. On other days a fresh song is picked and saved with the shown flag cleared. If
        /// no song is found, nothing is saved and the older record stays.
        /// </summary>
        void ResetDiscountSongToday()
        {
            var now = DateTime.Now;
            if(now.Year == firstLaunchTime.Year && now.DayOfYear == firstLaunchTime.DayOfYear) {
                discountShownToday = true;
                discountSongToday = null;
            } else {
                discountShownToday = false;
                discountSongToday = GetUnpurchasedSong();
                if(discountSongToday == null) return;
                SaveDiscountSongToday();
            }
        }

        void SaveDiscountSongToday()
        {
            if(discountSongToday == null) return;
            // LoadDiscountSongToday splits this string on '_' and reads the date at index 0,
            // storeID at index 1 and the shown flag, 1 or 0, at index 2.
            string dataSaverDay = Convert.ToString(DateTime.Now, CultureInfo.InvariantCulture) + "_" +  discountSongToday.storeID + "_" + (discountShownToday ? "1" : "0");
            PlayerPrefs.SetString(DAILY_DISCOUNT_SONG, dataSaverDay);
            PlayerPrefs.Save();
        }

        void LoadDiscountSongToday()
        {
            // A stored 0 means notifications are on, and so does the default when the key is
            // absent.
            shouldShowDiscount = PlayerPrefs.GetInt(SHOULD_NOT_SHOW_DISCOUNT) == 0;

            // With notifications off, the song and the shown flag keep the values from any earlier
            // load.
            if(!shouldShowDiscount) {
                Development.Log ("[Daily discount] No notification for daily discount");
                return;
            }

            if(SingletonMono<GameManager>.Instance.StoreData == null || SingletonMono<GameManager>.Instance.StoreData.listPremiumSongs == null) {
                discountSongToday = null;
                Development.Log("[Daily discount] Something went wrong");
                return;
            }

            string discountSongStr = PlayerPrefs.GetString(DAILY_DISCOUNT_SONG);
            string[] dataSaverDay = string.IsNullOrEmpty(discountSongStr) ? null : discountSongStr.Split('_');
            
            // When nothing has been saved, or the record has no '_' separator, a new song is
            // picked.
            if(dataSaverDay == null || dataSaverDay.Length < 2) {
                Development.Log("[Daily discount] First discount song");
                ResetDiscountSongToday();
            } else {
                DateTime lastTime = Convert.ToDateTime(dataSaverDay[0], CultureInfo.InvariantCulture);
                // A record from any date other than today, compared by year and day of year, is
                // replaced with a new song.
                if(DateTime.Now.DayOfYear != lastTime.DayOfYear || DateTime.Now.Year != lastTime.Year) {
                    Development.Log("[Daily discount] A new day has come with another discount song");
                    ResetDiscountSongToday();
                } else {
                    // A two-piece record has no shown flag and counts as not shown.
                    discountShownToday = dataSaverDay.Length > 2 && int.Parse(dataSaverDay[2]) > 0;
                    discountSongToday = SongManager.FindSong(dataSaverDay[1], SingletonMono<GameManager>.Instance.StoreData.listPremiumSongs);

                    if(discountShownToday) {
                        Development.Log("[Daily discount] No more notification for discount today");
                    }

                    // A bought song clears today's discount in memory, but the saved record is
                    // left as it is.
                    if(SongManager.IsBought(discountSongToday)) {
                        Development.Log("[Daily discount] Discount song today already bought");
                        discountSongToday = null;
                    }
                }
            }
        }

        public SongDataModel FreeSongLimitedTime {
            get { return freeSongLimitedTime; }
        }

        public int FreeSongMaxSeconds {
            get { return freeSongSeconds; }
        }

        /// <summary>
        /// Counts down from freeSongSeconds by whole seconds elapsed since freeSongStartTime, and
        /// goes negative after expiry. Example: a 7200-second window shows 7100 after 100 seconds.
        /// </summary>
        public int FreeSongSecondsRemaining {
            get { return freeSongSeconds - (int)(DateTime.Now - freeSongStartTime).TotalSeconds; }
        }

        /// <summary>
        /// Restores a free song only if it was started today. freeSongSeconds comes from the third
        /// field when that field is present and positive, otherwise from the configured hours; for
        /// example, freeSongHours 3 gives 10800.
        /// </summary>
        void LoadFreeSongLimitedTime() {
            if(SingletonMono<GameManager>.Instance.StoreData == null || SingletonMono<GameManager>.Instance.StoreData.listPremiumSongs == null) {
                freeSongLimitedTime = null;
                Development.Log("[Free song] Something went wrong");
                return;
            }

            string freeSongStr = PlayerPrefs.GetString(FREE_SONG_LIMITED_TIME);
            string[] timePieces = !string.IsNullOrEmpty(freeSongStr) ? freeSongStr.Split('_') : null;
            
            if(timePieces == null || timePieces.Length < 2) {
                Development.Log("[Free song] First free song");
                freeSongLimitedTime = null;
            } else {
                freeSongStartTime = Convert.ToDateTime(timePieces[0], CultureInfo.InvariantCulture);
                // A start on any other calendar day drops the song, even if its window has not run
                // out.
                if(DateTime.Now.DayOfYear != freeSongStartTime.DayOfYear || DateTime.Now.Year != freeSongStartTime.Year) {
                    Development.Log("[Free song] A new day has come with another free song");
                    freeSongLimitedTime = null;
                } else {
                    int defaultSeconds = SingletonMono<GameManager>.Instance.GameConfigs.freeSongHours * 60 * 60;
                    freeSongSeconds = timePieces.Length <= 2 ? defaultSeconds : int.Parse(timePieces[2]);
                    if(freeSongSeconds <= 0) freeSongSeconds = defaultSeconds;

                    freeSongLimitedTime = SongManager.FindSong(timePieces[1], SingletonMono<GameManager>.Instance.StoreData.listPremiumSongs);
                    if(SongManager.IsBought(freeSongLimitedTime)) {
                        Development.Log("[Free song] Free song today already bought");
                        freeSongLimitedTime = null;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the running song while its remaining time is strictly between 0 and the full
        /// length. A remaining time of 0 or less, or one equal to the full length as in the first
        /// second, starts a new window.
        /// </summary>
        public void ResetFreeSongLimitedTime() {
            if(freeSongLimitedTime != null) {
                int secondsRemaining = FreeSongSecondsRemaining;
                if(secondsRemaining > 0 && secondsRemaining < freeSongSeconds) {
                    return;
                }
            }

            if(SingletonMono<GameManager>.Instance.StoreData == null || SingletonMono<GameManager>.Instance.StoreData.listPremiumSongs == null || SingletonMono<GameManager>.Instance.GameConfigs == null || SingletonMono<GameManager>.Instance.GameConfigs.freeSongId == null)
            {
                Development.Log("Something went wrong");
                freeSongLimitedTime = null;
                return;
            }
            
            freeSongLimitedTime = SongManager.FindSong(SingletonMono<GameManager>.Instance.GameConfigs.freeSongId, SingletonMono<GameManager>.Instance.StoreData.listPremiumSongs);
            // An id that is not found in the premium list leaves the song null and saves nothing.
            if(freeSongLimitedTime == null) return;
            freeSongSeconds = SingletonMono<GameManager>.Instance.GameConfigs.freeSongHours * 60 * 60;
            
            freeSongStartTime = DateTime.Now;
            // Saves the start time, storeID and window length in seconds, which are the three
            // fields LoadFreeSongLimitedTime reads back.
            string freeSongStr = Convert.ToString(freeSongStartTime, CultureInfo.InvariantCulture) + "_" + freeSongLimitedTime.storeID + "_" + freeSongSeconds;
            PlayerPrefs.SetString(FREE_SONG_LIMITED_TIME, freeSongStr);
            PlayerPrefs.Save();
        }     
        #endregion
    }
}
