/*
 * Keeps the player's profile in one in-memory model, loads it from an encrypted local JSON file,
 * and exposes its currency, lives, boosters, tutorial flags, level and experience as properties
 * that mostly fall back to defaults before the model exists. Setters that matter call
 * MarkUserDataChanged, which clears two dirty flags; a Timing coroutine started by Initialize
 * wakes every timeSyncData seconds and, outside gameplay and splash scenes, flushes those flags
 * through SaveLocalUserData and SaveCloudUserData. Initialize must run before InitializeUserData,
 * because it sets the device id used both as login credentials and as the sync device of a new
 * profile. Facebook login, cloud data and the conflict popup all end in LinkUserData, which marks
 * the profile as linked and announces the result on the message bus.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evvezo.Utils;
using Evvezo.Utils.MessageBus;
using UnityEngine;
using Parse;
using MovementEffects;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// Scene-wide singleton component; the rest of the game reads and writes the profile through
    /// its Instance rather than touching the data model directly.
    /// </summary>
    public class ProfileHelper : SingletonMono<ProfileHelper>
    {
        /// <summary>
        /// File name passed to FileUtilities.GetWritablePath in Awake to build the full save path.
        /// </summary>
        private const string USER_DATA_FILE = "userdata";
        /// <summary>
        /// PlayerPrefs key holding the Parse version last logged in with, compared against
        /// GameConfigs.parseVersion in InitializeUserData.
        /// </summary>
        private const string PARSE_VERSION = "Parse version";
        /// <summary>
        /// Static and set only in Initialize; until then it is null, so logins and new profiles
        /// created earlier get no device id.
        /// </summary>
        private static string deviceId;

        /// <summary>
        /// Messages are built once and reused for every announce; MSG_STARS_CHANGED carries the
        /// SongRecordChanged type.
        /// </summary>
        private static Message MSG_DIAMOND_CHANGED = new Message(MessageBusType.DiamondChanged);
        private static Message MSG_LIFE_CHANGED = new Message(MessageBusType.LifeChanged);
        private static Message MSG_STARS_CHANGED = new Message(MessageBusType.SongRecordChanged);
        private static Message MSG_DATA_CHANGED = new Message(MessageBusType.UserDataChanged);
        private static Message MSG_LOGIN_FINISHED = new Message(MessageBusType.LoginFinished);

        /// <summary>
        /// The whole profile; null until LoadLocalUserData or UpdateUserDataFromCloud assigns it,
        /// which is why most accessors below test it first.
        /// </summary>
        private UserDataModel rawUserData;
        /// <summary>
        /// Set by LoginFacebook and cleared only in OnLoginFinished, so a second login request made
        /// in between is ignored.
        /// </summary>
        private bool isLoggingIn;

        private Timing timer;
        /// <summary>
        /// Kept so a repeated Initialize can kill the running check loop before starting a new one.
        /// </summary>
        private IEnumerator<float> dataChangeCheck;
        private float timeToPushData;
        private float lastTimePushData;

        private string userDataPath;

        public Action onWatchedVideoCount;

        public bool IsLoggingIn { get { return isLoggingIn; } }

        /// <summary>
        /// Scratch value used only inside the CurrentLife setter to compare the old and new life.
        /// </summary>
        private int oldLife;

        [Obsolete("ruby la bien local khong dung de goi o bat ky dau, phai su dung Ruby")]
        public long last_time_disconnect;

        /// <summary>
        /// Dirty flags: true means nothing is waiting to be written; MarkUserDataChanged sets both
        /// to false and the check loop flushes them.
        /// </summary>
        bool isLocalDataSaved = true;
        bool isCloudDataSaved = true;

        private void Awake()
        {
            // Resolved here so the path is ready before Initialize or any load or save runs.
            userDataPath = FileUtilities.GetWritablePath(USER_DATA_FILE);
        }

        /// <summary>
        /// Unity calls this both when the app pauses and when it resumes, and the save runs in both
        /// cases regardless of isPaused.
        /// </summary>
        private void OnApplicationPause(bool isPaused)
        {
            if (rawUserData != null)
            {
                SaveLocalUserData();
                SaveCloudUserData();
            }
        }

        #region Initialize

        public void Initialize(Action<bool> OnInitializeCompleted = null)
        {
            // Must come first: InitializeUserData and PrepareNewUserData read deviceId.
            deviceId = SingletonMono<GameManager>.Instance.DeviceID;

            // The callback fires before the sync timer is set up, so the caller continues while
            // the loop is still being started.
            Helpers.CallbackWithValue(OnInitializeCompleted, true);
            
            lastTimePushData = Time.time;
            timeToPushData = SingletonMono<GameManager>.Instance.GameConfigs.timeSyncData;
            if (timer == null)
            {
                timer = gameObject.AddComponent<Timing>();
                // The SlowUpdate segment ticks every timeToPushData seconds, which sets how often
                // CheckUserDataChange runs; e.g. a timeSyncData of 30 gives one save check every
                // 30 seconds.
                timer.TimeBetweenSlowUpdateCalls = timeToPushData;
                timer.RunCoroutineOnInstance(dataChangeCheck = CheckUserDataChange(), Segment.SlowUpdate);
            }
            else
            {
                // Stops the earlier loop so two copies never save in parallel after a second
                // Initialize.
                timer.KillCoroutineOnInstance(dataChangeCheck);
                timer.RunCoroutineOnInstance(dataChangeCheck = CheckUserDataChange(), Segment.SlowUpdate);
            }
        }

        /// <summary>
        /// Endless loop on the SlowUpdate segment; each pass saves only what MarkUserDataChanged
        /// flagged.
        /// </summary>
        IEnumerator<float> CheckUserDataChange()
        {
            while (true)
            {
                // Yielding 0 resumes on the next SlowUpdate tick, so the checks below run once per
                // timeSyncData interval.
                yield return 0;
                // Writing files is skipped during MainGame, OnlineMainGame and SplashScreen;
                // pending flags stay false and are flushed on the first tick after leaving those
                // scenes.
                if (SingletonMono<SceneManager>.Instance.CurrentScene == ProjectConstants.Scenes.MainGame ||
                    SingletonMono<SceneManager>.Instance.CurrentScene == ProjectConstants.Scenes.OnlineMainGame ||
                    SingletonMono<SceneManager>.Instance.CurrentScene == ProjectConstants.Scenes.SplashScreen)
                    continue;

                if (!isLocalDataSaved)
                    SaveLocalUserData();

                if (!isCloudDataSaved)
                    SaveCloudUserData();
            }
        }
        #endregion

        #region Facebook

        /// <summary>
        /// Always reports false; the Facebook link state is kept in rawUserData.isLoggedInFacebook,
        /// read by MaxLife.
        /// </summary>
        public bool IsFacebookLinked { get { return false; } }

        #endregion

        #region Video property

        /// <summary>
        /// Stored as a Windows file time (100 ns ticks since 1601, UTC). The getter does not check
        /// rawUserData, so reading before the profile loads throws; the setter is ignored then and
        /// does not mark the data changed, so the value reaches disk with the next save.
        /// </summary>
        public DateTime LastTimeWatchedVideo
        {
            get
            {
                return DateTime.FromFileTimeUtc(rawUserData.lastTimeWatchedVideo);
            }
            set
            {
                if (rawUserData != null)
                    rawUserData.lastTimeWatchedVideo = value.ToFileTimeUtc();
            }
        }

        /// <summary>
        /// Same file-time storage and null rules as LastTimeWatchedVideo, for the diamond reward
        /// video.
        /// </summary>
        public DateTime LastTimeWatchedVideoDiamond
        {
            get
            {
                return DateTime.FromFileTimeUtc(rawUserData.lastTimeWatchedVideoDiamond);
            }
            set
            {
                if (rawUserData != null)
                    rawUserData.lastTimeWatchedVideoDiamond = value.ToFileTimeUtc();
            }
        }

        /// <summary>
        /// Getter needs a loaded profile. The setter fires onWatchedVideoCount on every assignment,
        /// even when the value is unchanged, and does not mark the data dirty.
        /// </summary>
        public int WatchedVideoCount
        {
            get
            {
                return rawUserData.watchedVideoCount;
            }
            set
            {
                if (rawUserData != null)
                {
                    rawUserData.watchedVideoCount = value;
                    if (onWatchedVideoCount != null)
                        onWatchedVideoCount();
                }
            }
        }

        /// <summary>
        /// Shares the onWatchedVideoCount callback with WatchedVideoCount, so listeners cannot tell
        /// which counter changed.
        /// </summary>
        public int WatchedVideoCountDiamond
        {
            get
            {
                return rawUserData.watchedVideoCountDiamond;
            }
            set
            {
                if (rawUserData != null)
                {
                    rawUserData.watchedVideoCountDiamond = value;
                    if (onWatchedVideoCount != null)
                        onWatchedVideoCount();
                }
            }
        }
        #endregion

        #region User data

        /// <summary>
        /// Refreshes the achievement CSV fields, bumps dataVersion, then writes the whole model as
        /// JSON; e.g. a profile at version 5 is written as version 6. Does nothing before a profile
        /// exists.
        /// </summary>
        public void SaveLocalUserData()
        {
            if (rawUserData == null)
                return;

            // The achievement dumps are copied in unconditionally, so an empty dump replaces the
            // stored CSV; SaveAchievementValue is the variant that keeps old values.
            rawUserData.achievementPropertiesValueCSV = AchievementHelper.Instance.DumpCurrentProperties();
            rawUserData.achievementUnlockedAndClaimedCSV = AchievementHelper.Instance.DumpUnlockedAndClaimedAchievements();
            // Every local save counts as a new version, including saves with no real change.
            IncreaseDataVersion();
            string rawUserDataStringJson = JsonUtility.ToJson(rawUserData);
            FileUtilities.SaveFileWithPassword(rawUserDataStringJson, userDataPath, "YOUR_USER_DATA_PASSWORD", true);


            isLocalDataSaved = true;
        }

        /// <summary>
        /// Requires a loaded profile; called from SaveLocalUserData on every save.
        /// </summary>
        public void IncreaseDataVersion()
        {
            rawUserData.dataVersion += 1;
        }
        /// <summary>
        /// Writes locally first so the forced cloud save receives the just-bumped dataVersion and
        /// fresh achievement CSVs.
        /// </summary>
        private void ForceSaveUserData()
        {
            SaveLocalUserData();
            SaveCloudUserData(true);
        }

        public void SaveCloudUserData(bool force = false)
        {
           
        }


        /// <summary>
        /// Must run after Initialize, since the login below uses deviceId as both user name and
        /// password.
        /// </summary>
        public void InitializeUserData(Action<bool> OnInitializeCompleted)
        {
            // True when the OnBoarding key was never stored, because GetInt then returns the -1
            // default.
            bool isOnboardingEnd = PlayerPrefs.GetInt(GameConsts.OnBoarding, -1) == -1;
            int newParseVersion = SingletonMono<GameManager>.Instance.GameConfigs.parseVersion;

            // Logs in again when no Parse user exists, or when the OnBoarding key is set and the
            // stored version is below the config version; a missing PARSE_VERSION reads as 0, so
            // any positive config version triggers it.
            if(ParseUser.CurrentUser == null || (!isOnboardingEnd && PlayerPrefs.GetInt(PARSE_VERSION) < newParseVersion))
            {
                // The login task is started but not awaited; the version is recorded and the local
                // load proceeds immediately.
                ParseUser.LogInAsync(deviceId, deviceId);
                PlayerPrefs.SetInt(PARSE_VERSION, newParseVersion);
            }        
            LoadLocalUserData();

            // Every start begins unlinked, so MaxLife uses the guest limit until LinkUserData
            // runs.
            rawUserData.isLoggedInFacebook = false;
            Helpers.CallbackWithValue(OnInitializeCompleted, true);
        }
        #endregion

        /// <summary>
        /// When the file content parses to null, a fresh profile from PrepareNewUserData takes its
        /// place, so rawUserData is non-null afterwards.
        /// </summary>
        internal void LoadLocalUserData()
        {
            string stringFromFile = FileUtilities.LoadFileWithPassword(userDataPath, "YOUR_USER_DATA_PASSWORD", true);
            UserDataModel userDataFromJson = JsonUtility.FromJson<UserDataModel>(stringFromFile);
            rawUserData = userDataFromJson == null ? PrepareNewUserData() : userDataFromJson;
        }

        #region Login
        /// <summary>
        /// Re-entry guard: while a login is running, extra calls return at once. Without an active
        /// Facebook session the result arrives in OnFBLoggedIn; otherwise it goes straight to
        /// LoginWithParse.
        /// </summary>
        public void LoginFacebook()
        {
            if (isLoggingIn)
                return;

            isLoggingIn = true;

            if (!FacebookManager.Instance.IsLogin())
                FacebookManager.Instance.FBLogin(OnFBLoggedIn);
            else
                LoginWithParse();
        }

        /// <summary>
        /// Acts only on an active Facebook session. UnlinkUserData clears only the local dirty
        /// flag, so the unlinked state is written locally but not scheduled for the cloud.
        /// </summary>
        public void LogoutFacebook()
        {
            if (FacebookManager.Instance.IsLogin())
            {
                FacebookManager.Instance.FBLogout();
                if (ParseUser.CurrentUser != null)
                    ParseUser.LogOutAsync();

                UnlinkUserData();
                MessageBus.Announce(new Message(MessageBusType.FacebookLoggedOut));
            }
        }

        /// <summary>
        /// The single place that releases the isLoggingIn guard; reached from a failed Facebook
        /// login and from LinkUserData.
        /// </summary>
        private void OnLoginFinished()
        {
            isLoggingIn = false;
            MessageBus.Announce(MSG_LOGIN_FINISHED);
        }

        /// <summary>
        /// On success the FacebookLoggedIn message goes out before LinkUserData, which itself ends
        /// the login; on failure the login is ended here.
        /// </summary>
        private void OnFBLoggedIn(CallbackFromFacebook cb)
        {
            if (FacebookManager.Instance.IsLogin())
            {
                MessageBus.Announce(new Message(MessageBusType.FacebookLoggedIn));
                LinkUserData();
                return;
            }
            OnLoginFinished();
            Debug.LogWarning("Log in facebook failed");
        }

        /// <summary>
        /// Sends every data-change message at once because a cloud import can change diamonds,
        /// lives, records and the rest together.
        /// </summary>
        private void AnnounceDataChanged()
        {
            MessageBus.Announce(MSG_DIAMOND_CHANGED);
            MessageBus.Announce(MSG_LIFE_CHANGED);
            MessageBus.Announce(MSG_STARS_CHANGED);
            MessageBus.Announce(MSG_DATA_CHANGED);
            SingletonMono<SongLeaderboardManager>.Instance.OnUserDataChanged();
        }

        #endregion

        #region Data conflicted

        /// <summary>
        /// Receives the player's choice from the ProfileConflict popup: null keeps the local
        /// profile and force-saves it, otherwise the cloud copy replaces it.
        /// </summary>
        private void SolveUserDataConflict(CloudDataModel cloudData)
        {
            Debug.Log("Solve data conflicted by using data from...");
            if (cloudData == null)
            {
                LinkUserData();
                ForceSaveUserData();
                Debug.Log("...local device");
            }
            else
            {
                Debug.Log("...remote server");
                // Replacing the model comes before LinkUserData so the Facebook name, email and
                // linked flag are written onto the new model rather than the discarded one.
                UpdateUserDataFromCloud(cloudData);
                LinkUserData();
            }
        }

        /// <summary>
        /// Both flags are cleared together; CheckUserDataChange writes them out on its next tick
        /// outside gameplay scenes.
        /// </summary>
        public void MarkUserDataChanged()
        {
            isLocalDataSaved = false;
            isCloudDataSaved = false;
        }

        private void UpdateUserDataFromCloud(CloudDataModel cloudData)
        {
            // Builds a new model from the cloud copy, discarding the local one entirely.
            rawUserData = new UserDataModel(cloudData);

            // A cloud profile still at level 1 with 0 exp gets its level derived from its stars
            // here, which may open the forced-level popup.
            CalculateLevel();

            string achievementProperties = AchievementPropertiesCSV;
            string unlockedAndClaimedAchievements = AchievementUnlockedAndClaimedCSV;
            // Restores achievements only when both dumps are non-empty; otherwise the achievement
            // state in memory is left as it is.
            if (!string.IsNullOrEmpty(achievementProperties) && !string.IsNullOrEmpty(unlockedAndClaimedAchievements))
            {
                AchievementHelper.Instance.RestoreAchievementDataFromDump(achievementProperties, unlockedAndClaimedAchievements);
            }
            else
            {
                Debug.LogWarning("Achievement data is null or empty when trying to solve user data conflict. Skipping...");
            }
            AnnounceDataChanged();
        }

        /// <summary>
        /// Copies the Facebook name and email into the profile and queues both saves; ignored
        /// before a profile exists.
        /// </summary>
        public void OnFacebookUserDataReceived()
        {
            if (rawUserData == null)
                return;

            rawUserData.userName = FacebookManager.Instance.UserDisplayName;
            rawUserData.email = FacebookManager.Instance.UserEmail;

            MarkUserDataChanged();
        }

        public Task LoginWithParse()
        {
            return null;
        }
        #endregion

        #region Cloud

        /// <summary>
        /// Four outcomes: no cloud copy keeps local and force-saves; no local profile adopts the
        /// cloud; equal data just links; otherwise the conflict popup asks the player and answers
        /// through SolveUserDataConflict.
        /// </summary>
        private void OnCloudDataReceived(CloudDataModel cloudData)
        {
            if (cloudData == null)
            {
                LinkUserData();
                ForceSaveUserData();
                return;
            }

            if (rawUserData == null)
            {
                UpdateUserDataFromCloud(cloudData);
                LinkUserData();
                return;
            }

            // Whether the two copies match is decided by CloudDataModel.Equals applied to the
            // local UserDataModel.
            if (cloudData.Equals(rawUserData))
            {
                LinkUserData();
                return;
            }

            ConflictInfo conflictInfo = new ConflictInfo();
            conflictInfo.localSave = rawUserData;
            conflictInfo.cloudSave = cloudData;
            conflictInfo.onConfirm = SolveUserDataConflict;

            SingletonMono<SceneManager>.Instance.OpenPopup(ProjectConstants.Scenes.ProfileConflict, conflictInfo);
        }

        #endregion

        #region Parse

        private void OnParseUserInitialized(Task<ParseUser> parseUserInitializeTask)
        {

        }

        #endregion
        /// <summary>
        /// Requires a loaded profile. Setting isLoggedInFacebook raises MaxLife to
        /// maxLifeLinkedUser; the login is ended before UserDataLinked is announced, then friends
        /// are loaded.
        /// </summary>
        private void LinkUserData()
        {
            if (FacebookManager.Instance.IsUserInfoAvailable)
            {
                rawUserData.userName = FacebookManager.Instance.UserDisplayName;
                rawUserData.email = FacebookManager.Instance.UserEmail;
            }
            rawUserData.isLoggedInFacebook = true;
            
            MarkUserDataChanged();
            OnLoginFinished();
            MessageBus.Announce(new Message(MessageBusType.UserDataLinked));

            FacebookManager.Instance.LoadFriends();
        }

        /// <summary>
        /// Only the local dirty flag is cleared here, unlike MarkUserDataChanged.
        /// </summary>
        private void UnlinkUserData()
        {
            rawUserData.isLoggedInFacebook = false;
            isLocalDataSaved = false;
        }

        /// <summary>
        /// Starting profile: guest life limit, 20 diamonds, one of each booster, empty score,
        /// bought and favourite lists, tagged with the current deviceId.
        /// </summary>
        private UserDataModel PrepareNewUserData()
        {
            UserDataModel newUserData = new UserDataModel();

            newUserData.life = SingletonMono<GameManager>.Instance.GameConfigs.maxLifeGuestUser;
            newUserData.diamond = 20;

            newUserData.boosterProtector = 1;
            newUserData.boosterSlowMotion = 1;
            newUserData.boosterNistro = 1;

            newUserData.playSongCount = 0;
            newUserData.listHighscore = new List<ScoreItemModel>();

            newUserData.lastsyncDevice = deviceId;
            newUserData.listBoughtSongs = new List<string>();
            newUserData.listFavoriteSongs = new List<string>();

            return newUserData;
        }
        public List<string> ListBoughtSongs
        {
            // Returns null before a profile exists, so callers must handle a missing list.
            get { return rawUserData != null ? rawUserData.listBoughtSongs : null; }
        }

        /// <summary>
        /// Creates the list on first read so profiles saved without it still work; needs a loaded
        /// profile.
        /// </summary>
        public List<string> ListFavoriteSongs {
            get {
                if (rawUserData.listFavoriteSongs == null) {
                    rawUserData.listFavoriteSongs = new List<string>();
                }
                return rawUserData.listFavoriteSongs;
            }
        }

        /// <summary>
        /// Returns 0 without a profile; the setter ignores equal values so repeated writes of the
        /// same timestamp do not queue saves.
        /// </summary>
        public double LastLifeCountdownUnixTimeStamp
        {
            get
            {
                if (rawUserData == null)
                    return 0;

                return rawUserData.timeStartCountdown;
            }

            set
            {
                if (rawUserData == null || rawUserData.timeStartCountdown == value)
                    return;

                rawUserData.timeStartCountdown = value;
                MarkUserDataChanged();
            }
        }


        /// <summary>
        /// Without a profile the getter reports 1, the same starting count PrepareNewUserData
        /// gives; the setter does not mark data changed.
        /// </summary>
        public int BoosterProtector
        {
            get
            {
                if (rawUserData == null)
                    return 1;

                return rawUserData.boosterProtector;
            }

            set
            {
                if (rawUserData == null)
                    return;

                rawUserData.boosterProtector = value;
            }
        }

        public int BoosterSlowMotion
        {
            get
            {
                if (rawUserData == null)
                    return 1;

                return rawUserData.boosterSlowMotion;
            }

            set
            {
                if (rawUserData == null)
                    return;

                rawUserData.boosterSlowMotion = value;
            }
        }

        public int BoosterNistro
        {
            get
            {
                if (rawUserData == null)
                    return 1;

                return rawUserData.boosterNistro;
            }

            set
            {
                if (rawUserData == null)
                    return;

                rawUserData.boosterNistro = value;
            }
        }

        /// <summary>
        /// Spends one of the given booster when its count is above 0 and returns true; returns
        /// false at 0 or for any other type such as NONE. Needs a loaded profile and does not mark
        /// the data changed.
        /// </summary>
        public bool OnUseBooster(BoosterType boosterType)
        {
            switch(boosterType)
            {
                case BoosterType.PROTECTOR:
                    if (rawUserData.boosterProtector > 0)
                    {
                        rawUserData.boosterProtector--;
                        return true;
                    }
                    break;              
                case BoosterType.SLOWMOTION:
                    if (rawUserData.boosterSlowMotion > 0)
                    {
                        rawUserData.boosterSlowMotion--;
                        return true;
                    }
                    break;  
                case BoosterType.NISTRO:
                    if (rawUserData.boosterNistro > 0)
                    {
                        rawUserData.boosterNistro--;
                        return true;
                    }
                    break;
            }
            return false;
        }

        #region Tutorial booster
        /// <summary>
        /// False without a profile; the setter queues a save only when the flag actually changes.
        /// </summary>
        public bool IsTutorialBoosterProtector
        {
            get
            {
                return rawUserData != null && rawUserData.isTutorialBoosterProtector;
            }

            set
            {
                if (rawUserData != null && rawUserData.isTutorialBoosterProtector != value)
                {
                    rawUserData.isTutorialBoosterProtector = value;
                    MarkUserDataChanged();
                }
            }
        }

        public bool IsTutorialBoosterSlowMotion
        {
            get
            {
                return rawUserData != null && rawUserData.isTutorialBoosterSlowMotion;
            }

            set
            {
                if (rawUserData != null && rawUserData.isTutorialBoosterSlowMotion != value)
                {
                    rawUserData.isTutorialBoosterSlowMotion = value;
                    MarkUserDataChanged();
                }
            }
        }

        public bool IsTutorialBoosterNistro
        {
            get
            {
                return rawUserData != null && rawUserData.isTutorialBoosterNistro;
            }

            set
            {
                if (rawUserData != null && rawUserData.isTutorialBoosterNistro != value)
                {
                    rawUserData.isTutorialBoosterNistro = value;
                    MarkUserDataChanged();
                }
            }
        }

        /// <summary>
        /// Priority order is PROTECTOR, NISTRO, SLOWMOTION: the first booster that is unlocked by
        /// level, in stock and not yet tutored wins. E.g. Level 5, protector unlock level 3, one
        /// protector and no tutorial yet gives PROTECTOR.
        /// </summary>
        public BoosterType NeedShowTutorial()
        {
            // boosterUnlockLevel is indexed by the BoosterType value, so the array must have an
            // entry for each booster type's number.
            if (Level >= SingletonMono<GameManager>.Instance.GameConfigs.boosterUnlockLevel[(int)BoosterType.PROTECTOR] && BoosterProtector > 0 && !IsTutorialBoosterProtector)
                return BoosterType.PROTECTOR;
            else if (Level >= SingletonMono<GameManager>.Instance.GameConfigs.boosterUnlockLevel[(int)BoosterType.NISTRO] && BoosterNistro > 0 && !IsTutorialBoosterNistro)
                return BoosterType.NISTRO;
            else if (Level >= SingletonMono<GameManager>.Instance.GameConfigs.boosterUnlockLevel[(int)BoosterType.SLOWMOTION] && BoosterSlowMotion > 0 && !IsTutorialBoosterSlowMotion)
                return BoosterType.SLOWMOTION;
            else
                return BoosterType.NONE;
        }

        public BoosterType NeedShowNotification()
        {
            //nếu đang show tutorial thì ignore
            if (NeedShowTutorial() != BoosterType.NONE)
                return BoosterType.NONE;

            // First pass collects unlocked boosters that are in stock and already tutored.
            List<BoosterType> listBoosterNotice = new List<BoosterType>();

            if (Level >= SingletonMono<GameManager>.Instance.GameConfigs.boosterUnlockLevel[(int)BoosterType.PROTECTOR] && BoosterProtector > 0 && IsTutorialBoosterProtector)
                listBoosterNotice.Add(BoosterType.PROTECTOR);
            if (Level >= SingletonMono<GameManager>.Instance.GameConfigs.boosterUnlockLevel[(int)BoosterType.NISTRO] && BoosterNistro > 0 && IsTutorialBoosterNistro)
                listBoosterNotice.Add(BoosterType.NISTRO);
            if (Level >= SingletonMono<GameManager>.Instance.GameConfigs.boosterUnlockLevel[(int)BoosterType.SLOWMOTION] && BoosterSlowMotion > 0 && IsTutorialBoosterSlowMotion)
                listBoosterNotice.Add(BoosterType.SLOWMOTION);


            // When none is in stock, falls back to unlocked, tutored boosters regardless of count.
            if (listBoosterNotice.Count == 0)
            {
                if (Level >= SingletonMono<GameManager>.Instance.GameConfigs.boosterUnlockLevel[(int)BoosterType.PROTECTOR] && IsTutorialBoosterProtector)
                    listBoosterNotice.Add(BoosterType.PROTECTOR);
                if (Level >= SingletonMono<GameManager>.Instance.GameConfigs.boosterUnlockLevel[(int)BoosterType.NISTRO] && IsTutorialBoosterNistro)
                    listBoosterNotice.Add(BoosterType.NISTRO);
                if (Level >= SingletonMono<GameManager>.Instance.GameConfigs.boosterUnlockLevel[(int)BoosterType.SLOWMOTION] && IsTutorialBoosterSlowMotion)
                    listBoosterNotice.Add(BoosterType.SLOWMOTION);
            }

            if (listBoosterNotice.Count > 0)
            {
                // Random.Range with int bounds excludes the upper bound, so with two candidates
                // index 0 or 1 is picked.
                int randomIndex = UnityEngine.Random.Range(0, listBoosterNotice.Count);
                return listBoosterNotice[randomIndex];
            }
            else
                return BoosterType.NONE;
        }

        #endregion

        /// <summary>
        /// Returns 0 without a profile. The setter stores the value, then queues saves and
        /// announces LifeChanged only when it differs from the previous life.
        /// </summary>
        public int CurrentLife
        {
            get
            {
                return rawUserData == null ? 0 : rawUserData.life;
            }

            set
            {
                if (rawUserData != null)
                {
                    oldLife = rawUserData.life;
                    rawUserData.life = value;

                    if (oldLife != value)
                    {
                        MarkUserDataChanged();
                        MessageBus.Announce(MSG_LIFE_CHANGED);
                    }
                }
            }
        }

        /// <summary>
        /// Linked profiles use maxLifeLinkedUser and guests maxLifeGuestUser; before a profile
        /// exists the limit is 20.
        /// </summary>
        public int MaxLife
        {
            get
            {
                if (rawUserData != null)
                    return rawUserData.isLoggedInFacebook ? SingletonMono<GameManager>.Instance.GameConfigs.maxLifeLinkedUser : SingletonMono<GameManager>.Instance.GameConfigs.maxLifeGuestUser;

                return 20;
            }
        }

        /// <summary>
        /// Wins, Loses and BattleRating setters change the model without marking it dirty, so they
        /// are written with the next save made for another reason.
        /// </summary>
        public int Wins {
            get
            {
                return rawUserData == null ? 0 : rawUserData.wins;
            }

            set
            {
                if (rawUserData != null)
                {
                    rawUserData.wins = value;
                }
            }
        }

        public int Loses {
            get
            {
                return rawUserData == null ? 0 : rawUserData.loses;
            }

            set
            {
                if (rawUserData != null)
                {
                    rawUserData.loses = value;
                }
            }
        }

        public int BattleRating {
            get
            {
                return rawUserData == null ? 0 : rawUserData.battleRating;
            }

            set
            {
                if (rawUserData != null)
                {
                    rawUserData.battleRating = value;
                }
            }
        }

        /// <summary>
        /// Returns 0 without a profile. Equal values return early without saving or announcing.
        /// </summary>
        public int CurrentDiamond
        {
            get
            {
                return rawUserData == null ? 0 : rawUserData.diamond;
            }

            set
            {
                if (rawUserData != null)
                {
                    if (rawUserData.diamond == value)
                        return;

                    rawUserData.diamond = value;                   
                    
                    // Outside MainGame and OnlineMainGame the file is written at once; inside them
                    // nothing here clears isLocalDataSaved, so the new amount reaches the file on
                    // the next local save.
                    if (SingletonMono<SceneManager>.Instance.CurrentScene != ProjectConstants.Scenes.MainGame &&
                        SingletonMono<SceneManager>.Instance.CurrentScene != ProjectConstants.Scenes.OnlineMainGame)
                        SaveLocalUserData();

                    // The cloud side is always queued, whatever the scene.
                    isCloudDataSaved = false;

                    MessageBus.Announce(MSG_DIAMOND_CHANGED);
                }
            }
        }

        /// <summary>
        /// Reads and writes the model without a null check, so it needs a loaded profile.
        /// </summary>
        public int PlaySongCount
        {
            get
            {
                return rawUserData.playSongCount;
            }
            set
            {
                rawUserData.playSongCount = value;
            }
        }

        /// <summary>
        /// Both achievement CSV properties report an empty string before a profile exists, which
        /// UpdateUserDataFromCloud treats as missing data.
        /// </summary>
        public string AchievementPropertiesCSV
        {
            get
            {
                return rawUserData == null ? string.Empty : rawUserData.achievementPropertiesValueCSV;
            }
            set
            {
                if (rawUserData != null)
                {
                    rawUserData.achievementPropertiesValueCSV = value;
                }
            }
        }

        public string AchievementUnlockedAndClaimedCSV
        {
            get
            {
                return rawUserData == null ? string.Empty : rawUserData.achievementUnlockedAndClaimedCSV;
            }
            set
            {
                if (rawUserData != null)
                {
                    rawUserData.achievementUnlockedAndClaimedCSV = value;
                }
            }
        }

        /// <summary>
        /// Returns null before a profile exists.
        /// </summary>
        public List<ScoreItemModel> ListHighScore
        {
            get
            {
                return rawUserData == null ? null : rawUserData.listHighscore;
            }

            set
            {
                if (rawUserData != null)
                {
                    rawUserData.listHighscore = value;
                }
            }
        }

        /// <summary>
        /// Stars and crowns come from HighScoreManager, not from the stored profile.
        /// </summary>
        public int TotalStars
        {
            get
            {
                return SingletonMono<HighScoreManager>.Instance.TotalStars;
            }
        }
        public int TotalCrowns
        {
            get
            {
                return SingletonMono<HighScoreManager>.Instance.TotalCrowns;
            }
        }

        /// <summary>
        /// Read live from the Facebook session rather than from the stored email.
        /// </summary>
        public string Email {
            get
            {
                return FacebookManager.Instance.UserEmail;
            }
        }

        #region //level Exp
        /// <summary>
        /// Level and TotalExp report -1 before a profile exists, so a level comparison against any
        /// unlock level of 0 or more fails then.
        /// </summary>
        public int Level
        {
            get
            {
                return rawUserData == null ? -1 : rawUserData.level;
            }
        }
        public int TotalExp
        {
            get
            {
                return rawUserData == null ? -1 : rawUserData.totalExp;
            }
        }
        #endregion
        /// <summary>
        /// Grants exp toward the next level and raises the level at most once per call, returning
        /// the new level in a list, or an empty list when nothing changed. E.g. level 2, level 3 at
        /// 100 total, level 4 at 130, total 90, add 50: total 140 reaches level 3, then is capped
        /// at 129 below level 4, returning [3].
        /// </summary>
        public List<int> AddExpForUser(int expAdd,ConfigUserLevel configLv)
        {
            List<int> listRs = new List<int>();
            ConfigUserLevelItem levelInfo = configLv.GetConfigUserByLevel(rawUserData.level + 1);
            // No entry for the next level means the top is reached; nothing changes.
            if (levelInfo == null)
                return listRs;
            if (expAdd > 0) {
                // Exp is still added while the total is at or below the next threshold, or while
                // that level needs more exp.
                if(rawUserData.totalExp <= levelInfo.EXPInTotal || levelInfo.ExpNeedtoNextLevel > 0)
                    rawUserData.totalExp += expAdd;
                if (rawUserData.totalExp >= levelInfo.EXPInTotal && levelInfo.ExpNeedtoNextLevel > 0)
                {
                    rawUserData.level++;
                    listRs.Add(rawUserData.level);
                    levelInfo = configLv.GetConfigUserByLevel(rawUserData.level + 1);
                    if (levelInfo != null)
                    {
                        if (rawUserData.totalExp >= levelInfo.EXPInTotal && levelInfo.ExpNeedtoNextLevel > 0 ) {
                            // Caps the total one point below the following level so a single grant
                            // cannot skip a level.
                            rawUserData.totalExp = levelInfo.EXPInTotal - 1;
                        }
                    }
                }
            }
            return listRs;
        }
        /// <summary>
        /// Clamps the requested level to 1 through GetLevelMax() - 1, e.g. with a max of 50 a
        /// request of 60 becomes 49 and 0 becomes 1, sets the total exp to that level's EXPInTotal
        /// and saves locally.
        /// </summary>
        private int SetForceLevel(int level)
        {
            Debug.Log("MaxLevel " + SingletonMono<GameManager>.Instance.configUserLevel.GetLevelMax());
            if (level >= SingletonMono<GameManager>.Instance.configUserLevel.GetLevelMax())
            {
                level = SingletonMono<GameManager>.Instance.configUserLevel.GetLevelMax() - 1;
            }
            level = level > 0 ? level : 1;
            ConfigUserLevelItem levelInfo = SingletonMono<GameManager>.Instance.configUserLevel.GetConfigUserByLevel(level);
            rawUserData.level = level;
            rawUserData.totalExp = levelInfo.EXPInTotal;
            SaveLocalUserData();
            return level;
        }
        /// <summary>
        /// Only for profiles still at level 1 with 0 exp: derives a level from the songs the
        /// player's stars would unlock, forces it and shows a popup, returning the level; otherwise
        /// returns 0.
        /// </summary>
        public int CalculateLevel()
        {
            if (Level == 1 && TotalExp == 0)
            {
                List<ScoreItemModel> listScore = rawUserData.listHighscore;
                int starTotal = 0;
                for (int i = 0; i < listScore.Count; i++)
                {
                    // Each song counts at most 3 stars, and negatives count as 0.
                    starTotal += Mathf.Clamp(listScore[i].highestStar, 0, 3);
                }
                StoreDataModel all = SingletonMono<GameManager>.Instance.StoreData;
                // Default choice when no song qualifies; requires a non-empty song list.
                SongDataModel data = all.listAllSongs[0];

                for (int i = 0; i < all.listAllSongs.Count; i++)
                {
                    if (all.listAllSongs[i].starsToUnlock <= starTotal && all.listAllSongs[i].starsToUnlock >= 0)
                    {
                        data = all.listAllSongs[i];
                        break;
                    }
                }
                // Picks the song with the highest starsToUnlock not above the star total; ties
                // keep the earlier one. E.g. 7 stars with songs at 0, 5 and 10 picks the 5-star
                // song.
                for (int i = 0; i < all.listAllSongs.Count; i++)
                {
                    if (all.listAllSongs[i].starsToUnlock > data.starsToUnlock && all.listAllSongs[i].starsToUnlock <= starTotal && all.listAllSongs[i].starsToUnlock >= 0)
                    {
                        data = all.listAllSongs[i];
                    }
                }
                // A song whose LvToUnlock is below 1 forces nothing and the method returns 0.
                if (data.LvToUnlock>=1) {
                    int level= SetForceLevel(data.LvToUnlock);
                    SingletonMono<SceneManager>.Instance.OpenPopup(ProjectConstants.Scenes.MessageForceLevelPopup,level);
                    return level;
                }
            }
            return 0;
        }
        /// <summary>
        /// Stores the current achievement dumps, keeping the previous CSV whenever a dump comes
        /// back empty; does not queue a save.
        /// </summary>
        public void SaveAchievementValue()
        {
            string achievementProperties = AchievementHelper.Instance.DumpCurrentProperties();
            if (!string.IsNullOrEmpty(achievementProperties))
            {
                AchievementPropertiesCSV = achievementProperties;
            }

            string unlockedAndClaimedAchievements = AchievementHelper.Instance.DumpUnlockedAndClaimedAchievements();
            if (!string.IsNullOrEmpty(unlockedAndClaimedAchievements))
            {
                AchievementUnlockedAndClaimedCSV = unlockedAndClaimedAchievements;
            }
        }

        /// <summary>
        /// Excluded from FullSerializer serialization.
        /// </summary>
        [FullSerializer.fsIgnore]
        public long LastTimeDisconnect
        {
            get
            {
                // Negative stored values are corrected to 0 in the field itself on read.
                if (last_time_disconnect < 0)
                {
                    last_time_disconnect = 0;
                }

                return last_time_disconnect;
            }

            set
            {
                if (last_time_disconnect != value)
                {
                    last_time_disconnect = value;
                }
            }
        }
    }
}
