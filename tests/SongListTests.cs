/*
 * Tests the song list on the home screen. StartOnSongList builds the home panels and the row
 * prefab, starts the game as a returning player and returns the rows the list placed in its grid.
 * The tests then drive those rows directly. They cover lock state, prices, a daily discount and a
 * timed free song read from PlayerPrefs, taps that play or buy, and a favourite mark that outlives
 * a restart. The last test loads the level of every store song.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Evvezo.PianoChallenge;
using Evvezo.Utils;
using Evvezo.Utils.MessageBus;
using ProjectConstants;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SongListTests : EngineTest
    {
        /// <summary>
        /// The home panels, the SongList one hidden until the start opens it and holding the list
        /// with its row prefab and grid; the game starts, not for the first time, and the grid's rows
        /// are handed back.
        /// </summary>
        static List<SongItemView> StartOnSongList()
        {
            GameObject panel = HomePanelTests.HomePanels()[0].gameObject;
            panel.SetActive(false);
            SongRowTests.PrepareRows();
            SongListController list = panel.AddComponent<SongListController>();
            PlayerPrefs.SetInt("Launched", 1);
            StartGame();
            // Rows are returned in the grid's child order, which the tests index: 1 is ode, 2
            // minuet, 3 canon.
            return GetField<UIGrid>(list, "grid").transform.Cast<Transform>().Select(t => t.GetComponent<SongItemView>()).ToList();
        }

        [Fact]
        public void TheListShowsARowPerStoreSongWithItsLockPriceDiscountAndFreeTime()
        {
            // Each value is a date in the invariant culture's format, an underscore, a song id,
            // another underscore and a number. The discount is dated now for elise; canon's free
            // time started a minute ago.
            PlayerPrefs.SetString("daily discount song", Convert.ToString(DateTime.Now, CultureInfo.InvariantCulture) + "_elise_0");
            PlayerPrefs.SetString("Free song limited time", Convert.ToString(DateTime.Now.AddMinutes(-1), CultureInfo.InvariantCulture) + "_canon_7200");
            List<SongItemView> rows = StartOnSongList();
            Assert.Equal(new[] { "twinkle", "ode", "minuet", "canon", "elise", "jingle" }, rows.Select(r => r.Song.storeID));
            // Twinkle and ode are open; the other four rows are locked.
            Assert.Equal(new[] { false, false, true, true, true, true }, rows.Select(r => GetField<GameObject>(r, "lockBG").activeSelf));
            // Minuet shows the stars it lacks, canon is playable with its free time shown, elise
            // shows the discount with a price of 30, and jingle costs 80.
            Assert.True(GetField<UILabel>(rows[2], "lblDeficientStar").gameObject.activeSelf);
            Assert.True(GetField<GameObject>(rows[3], "btnPlayObj").activeSelf);
            Assert.True(GetField<UILabel>(rows[3], "timeText").gameObject.activeSelf);
            Assert.True(GetField<GameObject>(rows[4], "discountText").activeSelf);
            Assert.Equal("x 30", GetField<UILabel>(rows[4], "priceRuby").text);
            Assert.Equal("x 80", GetField<UILabel>(rows[5], "priceRuby").text);

            // The rows redraw when the user data changes.
            AdHelper.Instance.SetVIPPassWeek(true);
            MessageBus.Announce(new Message(MessageBusType.UserDataChanged));
            Assert.False(GetField<GameObject>(rows[3], "lockBG").activeSelf);
        }

        [Fact]
        public void TheFreeSongsNotificationMakesItsRowPlayableWithItsTimeCountingDown()
        {
            SongItemView canon = StartOnSongList()[3];
            Assert.True(GetField<GameObject>(canon, "lockBG").activeSelf);
            // Pausing and resuming with clickedNotificationId set is how the notification tap
            // reaches the game; the free song popup is open afterwards.
            Host.Pause(true);
            AndroidDevice.clickedNotificationId = 2;
            Host.Pause(false);
            // The player reads the popup for two seconds of the device's clock.
            SetField(DailyRewardManager.Instance, "freeSongStartTime", DateTime.Now.AddSeconds(-2));
            Scene<DailyFreeSongPopup>("DailyFreeSongPopup").Close();
            // Closing the popup makes canon playable, and its time label keeps updating: after 2 s
            // the text has changed.
            Assert.True(GetField<GameObject>(canon, "btnPlayObj").activeSelf);
            UILabel time = GetField<UILabel>(canon, "timeText");
            string shown = time.text;
            Host.Run(2f);
            Assert.NotEqual(shown, time.text);
        }

        [Fact]
        public void TappingAnUnlockedRowPlaysItsSongAndALevelLockedRowNothing()
        {
            List<SongItemView> rows = StartOnSongList();
            // Minuet is locked by level, so the tap leaves the home screen up.
            rows[2].OnSongItemClicked();
            Assert.Equal(Scenes.HomeUI, SceneManager.Instance.CurrentScene);

            rows[1].OnSongItemClicked();
            Assert.Equal(Scenes.MainGame, SceneManager.Instance.CurrentScene);
            Assert.Equal("ode", GameManager.Instance.SessionData.song.storeID);
        }

        [Fact]
        public void BuyingCanonSpendsItsPriceOnlyWithEnoughDiamonds()
        {
            SongItemView canon = StartOnSongList()[3];
            // A new profile has 20 diamonds, below the price, so nothing is spent and the row
            // stays locked.
            canon.OnSongBuyItemClicked();
            Assert.Equal(20, ProfileHelper.Instance.CurrentDiamond);
            Assert.True(GetField<GameObject>(canon, "lockBG").activeSelf);

            ProfileHelper.Instance.CurrentDiamond = 50;
            canon.OnSongBuyItemClicked();
            // 50 − 10 = 40 is spent, and the row unlocks and shows its play button.
            Assert.Equal(10, ProfileHelper.Instance.CurrentDiamond);
            Assert.False(GetField<GameObject>(canon, "lockBG").activeSelf);
            Assert.True(GetField<GameObject>(canon, "btnPlayObj").activeSelf);
        }

        [Fact]
        public void TheFavouriteTapMarksTheSongAcrossARestartAndASecondTapUnmarksIt()
        {
            StartOnSongList()[1].OnSongFavoriteItemClicked();

            // After Restart the mark is read back, and a second tap removes ode from the
            // favourites.
            Restart();
            SongItemView ode = StartOnSongList()[1];
            Assert.True(GetField<UISprite>(ode, "favoritebtnActive").gameObject.activeSelf);
            ode.OnSongFavoriteItemClicked();
            Assert.DoesNotContain("ode", ProfileHelper.Instance.ListFavoriteSongs);
        }

        [Fact]
        public void EveryStoreSongLoadsItsLevel()
        {
            StartGame();
            foreach (SongDataModel song in GameManager.Instance.StoreData.listAllSongs)
            {
                // Each song is put in the session and MainGame is opened. The loaded level must
                // point to that same song object and hold notes.
                GameManager.Instance.SessionData.song = song;
                SceneManager.Instance.OpenScene(Scenes.MainGame);
                LevelDataModel level = Scene<MainGameSceneController>("MainGame").gameplay.CachedLevelData;
                Assert.Same(song, level.songData);
                Assert.NotEmpty(level.noteData);
            }
        }
    }
}
