/*
 * GameManager.Awake fills these settings once with JsonUtility and keeps them as GameConfigs. The
 * battle connection reads onlineServer, and the start-up passes crossPromotions to
 * CrossPromotionManager and checks updatePrompt. The fields are public so the JSON can set them,
 * and a field absent from the JSON keeps its default value.
 */
using System;
using System.Collections.Generic;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// The game's settings, read from Resources/GameConfigs.
    /// </summary>
    [Serializable]
    public class GameConfigModel
    {
        public int parseVersion;
        public float timeSyncData;
        public int maxLifeGuestUser;
        public int maxLifeLinkedUser;
        public int lifeRechargeSeconds;
        public List<int> boosterUnlockLevel;

        public List<int> dailyrewardDiamonds;
        public List<int> dailyrewardLives;
        public string freeSongId;
        public int freeSongHours;
        public int notificationTime;
        public string idsongfirst;
        /// <summary>
        /// A non-empty updatePrompt makes GameManager.Start open the update popup after the first
        /// screen; null or empty opens nothing.
        /// </summary>
        public string updatePrompt;

        public int socialEventVersion;
        public int iapEventVersion;
        public List<int> iap_values;

        public int leaderboardCrownsRequired;
        public int leaderboardSyncIntervalMinutes;
        public int songLeaderboardSyncIntervalMinutes;

        public int rubyForOnline;
        public float pecentRewardOnline;
        public int dailyBattlesForReward;
        public int dailyBattleRewardAmount;
        public int TIME_DISCONNECT_ALLOW;

        /// <summary>
        /// The battle server's address.
        /// </summary>
        public string onlineServer;

        /// <summary>
        /// Records for CrossPromotionManager.Init.
        /// </summary>
        public List<string> crossPromotions;
    }
}
