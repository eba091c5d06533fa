using System;
using System.Collections.Generic;
using System.IO;
using Evvezo.Utils;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// Buying, playing and the song files: which songs the player owns, may play and has on the
    /// device.
    /// </summary>
    public class SongManager
    {
        private const string PREMIUM_SONG_PLAYED = "Premium song played";

        private static SongManager instance;

        public static SongManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new SongManager();
                return instance;
            }
        }

        /// <summary>
        /// Null when the list has no song with that store id.
        /// </summary>
        public static SongDataModel FindSong(string storeId, List<SongDataModel> songs)
        {
            return songs.Find(song => song.storeID == storeId);
        }

        public static bool IsBought(SongDataModel song)
        {
            List<string> bought = SingletonMono<ProfileHelper>.Instance.ListBoughtSongs;
            return song != null && bought != null && bought.Contains(song.storeID);
        }

        public bool IsFavorite(SongDataModel song)
        {
            return SingletonMono<ProfileHelper>.Instance.ListFavoriteSongs.Contains(song.storeID);
        }

        /// <summary>
        /// Whether a premium song was ever started on this device.
        /// </summary>
        public bool PremiumSongPlayed
        {
            get { return PlayerPrefs.GetInt(PREMIUM_SONG_PLAYED) == 1; }
        }

        /// <summary>
        /// Where a downloaded song's MIDI file is kept.
        /// </summary>
        private static string DownloadPath(SongDataModel song)
        {
            return Path.Combine(Application.persistentDataPath, "Songs", song.storeID + ".mid");
        }

        /// <summary>
        /// The song's MIDI bytes, shipped in Resources/Songs or downloaded; null when it has neither.
        /// </summary>
        internal static byte[] LoadSongData(SongDataModel song)
        {
            TextAsset shipped = Resources.Load("Songs/" + song.storeID) as TextAsset;
            if (shipped != null)
                return shipped.bytes;
            string path = DownloadPath(song);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        public bool CheckSongCached(SongDataModel song)
        {
            return Resources.Load("Songs/" + song.storeID) != null || File.Exists(DownloadPath(song));
        }

        /// <summary>
        /// Today's discount song costs half. Without enough diamonds nothing is bought.
        /// </summary>
        public void TryToBuy(SongDataModel song, string source, Action onBought)
        {
            ProfileHelper profile = SingletonMono<ProfileHelper>.Instance;
            int price = song == DailyRewardManager.Instance.DiscountSongToday ? song.pricePrimary / 2 : song.pricePrimary;
            if (IsBought(song) || profile.CurrentDiamond < price)
                return;

            profile.ListBoughtSongs.Add(song.storeID);
            profile.CurrentDiamond -= price;
            profile.SaveLocalUserData();
            Development.Log("Bought " + song.storeID + " for " + price + " from " + source);
            if (onBought != null)
                onBought();
        }

        /// <summary>
        /// A song locked by level, or a premium song neither bought, in its free window nor under a
        /// VIP pass, does not start.
        /// </summary>
        private bool CanPlay(SongDataModel song)
        {
            if (SingletonMono<ProfileHelper>.Instance.Level < song.LvToUnlock)
                return false;
            if (song.pricePrimary == 0 || IsBought(song) || AdHelper.Instance.isVIPPassWeekEnabled || AdHelper.Instance.isVIPPassMonthEnabled)
                return true;
            DailyRewardManager daily = DailyRewardManager.Instance;
            int remaining = daily.FreeSongSecondsRemaining;
            return song == daily.FreeSongLimitedTime && remaining > 0 && remaining < daily.FreeSongMaxSeconds;
        }

        public void TryToPlay(SongDataModel song, string source, Action onStarted = null)
        {
            if (song == null || !CanPlay(song))
                return;

            if (song.pricePrimary != 0)
            {
                PlayerPrefs.SetInt(PREMIUM_SONG_PLAYED, 1);
                PlayerPrefs.Save();
            }
            Development.Log("Play " + song.storeID + " from " + source);
            SingletonMono<GameManager>.Instance.SessionData.song = song;
            SingletonMono<SceneManager>.Instance.OpenScene(ProjectConstants.Scenes.MainGame);
            if (onStarted != null)
                onStarted();
        }
    }
}
