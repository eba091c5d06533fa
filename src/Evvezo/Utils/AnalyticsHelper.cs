/*
 * Turns each analytics call into one Debug.Log line. Every public method passes a fixed event name
 * and its arguments to the private Log, which adds the "[Analytics] " prefix and joins the values
 * with spaces. Callers reach the methods through the lazily created Instance, so they all share
 * one object.
 */
using Evvezo.PianoChallenge;
using UnityEngine;

namespace Evvezo.Utils
{
    /// <summary>
    /// Logs each analytics event as one Debug line with its name and values.
    /// </summary>
    public class AnalyticsHelper
    {
        /// <summary>
        /// Holds the shared object and stays null until Instance is first read.
        /// </summary>
        private static AnalyticsHelper instance;

        /// <summary>
        /// Creates the object on the first read and returns that same object on every later read.
        /// </summary>
        public static AnalyticsHelper Instance
        {
            get
            {
                if (instance == null)
                    instance = new AnalyticsHelper();
                return instance;
            }
        }

        /// <summary>
        /// Whether the Firebase user properties are sent; off unless set.
        /// </summary>
        public bool useFirebaseAnalytics { get; set; }

        public void LogEvent(string eventName)
        {
            Log(eventName);
        }

        /// <summary>
        /// With no values the name stands alone and gets no trailing space. Otherwise string.Join
        /// converts each value, separates them with single spaces, and writes a null value as an
        /// empty slot. Example: Log("level_up", 5) prints "[Analytics] level_up 5".
        /// </summary>
        private void Log(string eventName, params object[] values)
        {
            Debug.Log("[Analytics] " + eventName + (values.Length > 0 ? " " + string.Join(" ", values) : ""));
        }

        public void LogOpenScene(string sceneName, bool isPopup)
        {
            // The bool becomes a word, so LogOpenScene("Shop", true) prints "[Analytics]
            // open_scene Shop popup".
            Log("open_scene", sceneName, isPopup ? "popup" : "scene");
        }

        public void LogABTest(string name, string option)
        {
            Log("ab_test", name, option);
        }

        public void LogFBLogin()
        {
            Log("fb_login");
        }

        public void LogLevelUp(int level)
        {
            Log("level_up", level);
        }

        public void LogFirstSong(int songId, string songName)
        {
            Log("first_song", songId, songName);
        }

        public void LogFavorite(string songName, bool favorite)
        {
            // The bool is printed through its ToString, as True or False.
            Log("favorite", songName, favorite);
        }

        public void LogOnBoarding(string step)
        {
            Log("onboarding", step);
        }

        public void LogClaimDailyReward(string data)
        {
            Log("claim_daily_reward", data);
        }

        public void LogBoosterBuy(BoosterType type, string source)
        {
            // The enum value is printed by its member name, followed by the source text.
            Log("booster_buy", type, source);
        }

        public void LogBoosterPopupOpen(BoosterType type)
        {
            Log("booster_popup_open", type);
        }

        public void LogRewardVideoButtonShown(string source, string message)
        {
            Log("reward_video_shown", source, message);
        }

        public void LogRewardVideoButtonClicked(string source)
        {
            Log("reward_video_clicked", source);
        }

        public void LogRewardVideoWatched()
        {
            Log("reward_video_watched");
        }

        public void LogDoubleRewardButtonShown(string scene)
        {
            Log("double_reward_shown", scene);
        }

        public void LogDoubleRewardButtonClicked(string scene)
        {
            Log("double_reward_clicked", scene);
        }

        public void LogOnline(string step)
        {
            Log("online", step);
        }

        public void LogOnlineSongStart(string who)
        {
            Log("online_song_start", who);
        }

        public void LogBattleLobbyOpen(string source)
        {
            Log("battle_lobby_open", source);
        }

        public void LogBattleStart(bool isOwner)
        {
            // isOwner chooses the single word that is logged, so the line never carries a raw True
            // or False.
            Log("battle_start", isOwner ? "owner" : "guest");
        }

        public void LogBattlePlayerInfo(int level, int songId)
        {
            Log("battle_player_info", level, songId);
        }

        public void LogBattlePointRange(int score)
        {
            Log("battle_point_range", score);
        }

        public void LogBattleDisconnected()
        {
            Log("battle_disconnected");
        }

        public void LogTimeBeginBattle()
        {
            // Time.realtimeSinceStartup counts seconds since the application started and ignores
            // Time.timeScale. The values logged by the four time_ events can therefore be
            // subtracted from one another to get the elapsed real time between them.
            Log("time_begin_battle", Time.realtimeSinceStartup);
        }

        public void LogTimeBeginToMovetoGP()
        {
            Log("time_begin_to_move_to_gameplay", Time.realtimeSinceStartup);
        }

        public void LogTimeMoveToGPToReadySong()
        {
            Log("time_move_to_gameplay_to_ready_song", Time.realtimeSinceStartup);
        }

        public void LogTimeReadySongToBattleReady()
        {
            Log("time_ready_song_to_battle_ready", Time.realtimeSinceStartup);
        }
    }
}
