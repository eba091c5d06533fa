/*
 * Holds the player's saved profile as serializable public fields; ConflictInfo pairs a local and a
 * cloud save with a callback for the chosen cloud data. The cloud constructor copies field by
 * field under differing names and swaps null lists for empty ones. isLoggedInFacebook, the
 * tutorial flags and the video-watch fields are not copied and stay false or 0.
 */
using System;
using System.Collections.Generic;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// The player's profile as saved on the device.
    /// </summary>
    [Serializable]
    public class UserDataModel
    {
        public string userName;
        public string email;
        public bool isLoggedInFacebook;
        public string lastsyncDevice;
        public int dataVersion;

        /// <summary>
        /// A new profile starts at level 1; the cloud constructor overwrites this with the cloud's
        /// level.
        /// </summary>
        public int level = 1;
        public int totalExp;
        public int life;
        public double timeStartCountdown;
        public int diamond;

        public int boosterProtector;
        public int boosterSlowMotion;
        public int boosterNistro;
        public bool isTutorialBoosterProtector;
        public bool isTutorialBoosterSlowMotion;
        public bool isTutorialBoosterNistro;

        public int playSongCount;
        public List<ScoreItemModel> listHighscore;
        public List<string> listBoughtSongs;
        public List<string> listFavoriteSongs;

        public string achievementPropertiesValueCSV;
        public string achievementUnlockedAndClaimedCSV;

        public long lastTimeWatchedVideo;
        public int watchedVideoCount;
        public long lastTimeWatchedVideoDiamond;
        public int watchedVideoCountDiamond;

        public int wins;
        public int loses;
        public int battleRating;

        /// <summary>
        /// Leaves every list null, so code reading such a profile has to allow for null lists.
        /// </summary>
        public UserDataModel()
        {
        }

        public UserDataModel(CloudDataModel cloudData)
        {
            userName = cloudData.userName;
            email = cloudData.email;
            // The casing differs: lastSyncDevice on the cloud side, lastsyncDevice here. A
            // serializer keyed on names treats them as different fields.
            lastsyncDevice = cloudData.lastSyncDevice;
            dataVersion = cloudData.dataVersion;
            level = cloudData.level;
            totalExp = cloudData.exp;
            life = cloudData.life;
            timeStartCountdown = cloudData.lifeCountDownStartTime;
            diamond = cloudData.diamonds;
            boosterProtector = cloudData.boosterProtector;
            boosterSlowMotion = cloudData.boosterSlowMotion;
            boosterNistro = cloudData.boosterNistro;
            playSongCount = cloudData.playSongCount;
            // The ?? fallbacks keep these lists non-null, so code can add to them straight away.
            listHighscore = cloudData.highScores ?? new List<ScoreItemModel>();
            listBoughtSongs = cloudData.boughtSongs ?? new List<string>();
            listFavoriteSongs = cloudData.favoriteSongs ?? new List<string>();
            achievementPropertiesValueCSV = cloudData.achievementPropertyCsv;
            achievementUnlockedAndClaimedCSV = cloudData.achievementUnlockCsv;
            wins = cloudData.wins;
            loses = cloudData.loses;
            battleRating = cloudData.battleRating;
        }
    }

    public class ConflictInfo
    {
        public UserDataModel localSave;
        public CloudDataModel cloudSave;
        public Action<CloudDataModel> onConfirm;
    }
}
