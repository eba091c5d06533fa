/*
 * Checks the daily reward, the daily discount offer, the timed free song, notifications, the back
 * key, the update prompt and the offline retry. Each check stores earlier state in PlayerPrefs,
 * calls StartGame, and asserts which popups open and what the managers report. Several checks call
 * Restart inside one test to see what a later start reads back, and they call Host.Pause(true)
 * before a restart when the state must be kept. Dates are written with the invariant culture, so a
 * check does not depend on the machine's language.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Evvezo.PianoChallenge;
using ProjectConstants;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class DailyRewardTests : EngineTest
    {
        /// <summary>
        /// Stores a date in invariant-culture form, followed by "_" and the rest of the record, and
        /// marks the game as launched.
        /// </summary>
        static void SaveDay(string key, DateTime day, string rest)
        {
            PlayerPrefs.SetString(key, Convert.ToString(day, CultureInfo.InvariantCulture) + "_" + rest);
            PlayerPrefs.SetInt("Launched", 1);
            PlayerPrefs.Save();
        }

        /// <summary>
        /// Gives the popup seven day views and lets it fill them through OnSet(null).
        /// </summary>
        static DailyRewardItemView[] GiveItems(DailyRewardPopUp popup)
        {
            var items = new List<DailyRewardItemView>();
            for (int i = 0; i < 7; i++)
            {
                var item = new GameObject("day" + i).AddComponent<DailyRewardItemView>();
                item.transform.SetParent(popup.transform);
                items.Add(item);
            }
            SetField(popup, "listDailyItem", items);
            popup.OnSet(null);
            return items.ToArray();
        }

        /// <summary>
        /// The first of claimed, claimable or locked whose child object is active. First throws if
        /// none of the three is active.
        /// </summary>
        static string State(DailyRewardItemView item)
        {
            return new[] { "claimed", "claimable", "locked" }.First(name => item.transform.Find(name).gameObject.activeSelf);
        }

        [Fact]
        public void TheFirstStartOffersDayZeroAndClaimingPaysOnce()
        {
            StartGame();
            var popup = Scene<DailyRewardPopUp>("DailyRewardPopUp");
            DailyRewardItemView[] items = GiveItems(popup);
            // A first start offers day 0 and locks the days after it.
            Assert.Equal(new[] { "claimable", "locked", "locked" }, items.Take(3).Select(State));

            Assert.False(DailyRewardManager.Instance.CheckFirstReward());
            // The claim closes the popup without opening the discount, and pays 25 diamonds and 21
            // lives. A second ClaimToday leaves the diamonds at 25.
            popup.Claim();
            Assert.Null(Scene<DailyRewardPopUp>("DailyRewardPopUp"));
            Assert.Null(GameObject.Find("DailyDiscountPopup"));
            Assert.Equal(25, ProfileHelper.Instance.CurrentDiamond);
            Assert.Equal(21, ProfileHelper.Instance.CurrentLife);
            DailyRewardManager.Instance.ClaimToday();
            Assert.Equal(25, ProfileHelper.Instance.CurrentDiamond);
        }

        [Fact]
        public void TheNextDayGoesOnAGapRestartsAndABackwardClockGivesDayZero()
        {
            // Day 2 claimed yesterday moves the player on to day 3, with days 0 to 2 shown as
            // claimed.
            SaveDay("DailyReward", DateTime.Now.AddDays(-1), "2");
            StartGame();
            Assert.Equal(3, DailyRewardManager.Instance.DayIndex);
            DailyRewardItemView[] items = GiveItems(Scene<DailyRewardPopUp>("DailyRewardPopUp"));
            Assert.Equal(new[] { "claimed", "claimed", "claimed", "claimable", "locked" }, items.Take(5).Select(State));

            Restart();
            // A claim two days back, or one dated tomorrow, starts over at day 0 with a reward to
            // claim.
            SaveDay("DailyReward", DateTime.Now.AddDays(-2), "2");
            StartGame();
            Assert.Equal(0, DailyRewardManager.Instance.DayIndex);
            Assert.True(DailyRewardManager.Instance.Claimable);

            Restart();
            SaveDay("DailyReward", DateTime.Now.AddDays(1), "4");
            StartGame();
            Assert.Equal(0, DailyRewardManager.Instance.DayIndex);
            Assert.True(DailyRewardManager.Instance.Claimable);

            Restart();
            // A claim made today leaves nothing to claim and no popup.
            SaveDay("DailyReward", DateTime.Now, "4");
            StartGame();
            Assert.False(DailyRewardManager.Instance.Claimable);
            Assert.Null(GameObject.Find("DailyRewardPopUp"));
        }

        /// <summary>
        /// The claim is saved under en-US and read under de-DE, and it must still count as today's.
        /// </summary>
        [Fact]
        public void AClaimSavedUnderOneLanguageReadsBackUnderAnother()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("en-US");
                StartGame();
                Scene<DailyRewardPopUp>("DailyRewardPopUp").Claim();

                Restart();
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                StartGame();
                Assert.False(DailyRewardManager.Instance.Claimable);
            }
            finally
            {
                // The caller's culture is restored even if an assertion fails.
                CultureInfo.CurrentCulture = culture;
            }
        }
    }

    public class DailyDiscountTests : EngineTest
    {
        /// <summary>A start on a later day than the first, with today's reward already claimed.</summary>
        static void StartOnALaterDay()
        {
            // The first launch is set three days back, and today's day 0 reward is already
            // claimed.
            PlayerPrefs.SetString("First Launch Time", Convert.ToString(DateTime.Now.AddDays(-3), CultureInfo.InvariantCulture));
            PlayerPrefs.SetString("DailyReward", Convert.ToString(DateTime.Now, CultureInfo.InvariantCulture) + "_0");
            PlayerPrefs.SetInt("Launched", 1);
            PlayerPrefs.Save();
            StartGame();
        }

        [Fact]
        public void AnUnboughtHotOrNewSongIsOfferedAtHalfPriceAndCanBeBought()
        {
            StartOnALaterDay();
            var popup = Scene<DailyDiscountPopup>("DailyDiscountPopup");
            SongDataModel song = DailyRewardManager.Instance.DiscountSongToday;
            Assert.Contains(song.type, new[] { SongItemType.Hot, SongItemType.New });
            // The price is half the song's primary price, with integer division; for example a
            // price of 15 shows "x7".
            Assert.Equal("x" + song.pricePrimary / 2, GetField<UILabel>(popup, "priceLabel").text);

            ProfileHelper.Instance.CurrentDiamond = 100;
            popup.Buy();
            // With 100 diamonds, buying takes half the price and swaps the buy button for play.
            Assert.Equal(100 - song.pricePrimary / 2, ProfileHelper.Instance.CurrentDiamond);
            Assert.True(SongManager.IsBought(song));
            Assert.True(GetField<GameObject>(popup, "playButton").activeSelf);
            Assert.False(GetField<GameObject>(popup, "buyButton").activeSelf);
        }

        [Fact]
        public void TurningTheOfferOffIsKeptAndBoughtSongsAreNeverOffered()
        {
            StartOnALaterDay();
            var popup = Scene<DailyDiscountPopup>("DailyDiscountPopup");
            // Switching the toggle off and pausing keeps the choice, so the next start shows no
            // offer.
            GetField<UIToggle>(popup, "notificationToggle").value = false;
            popup.OnNotificationOptionChanged();
            Host.Pause(true);

            Restart();
            StartOnALaterDay();
            Assert.False(DailyRewardManager.Instance.ShouldShowDiscount);
            Assert.Null(GameObject.Find("DailyDiscountPopup"));

            // The offer is switched back on and both listed songs are marked bought. The next
            // start then finds no song to discount and shows no popup.
            DailyRewardManager.Instance.ShouldShowDiscount = true;
            ProfileHelper.Instance.ListBoughtSongs.AddRange(new[] { "canon", "elise" });
            Host.Pause(true);
            Restart();
            StartOnALaterDay();
            Assert.Null(DailyRewardManager.Instance.DiscountSongToday);
            Assert.Null(GameObject.Find("DailyDiscountPopup"));
        }

        [Fact]
        public void TheOfferTestOpensTheOfferWhileItIsNotShownToday()
        {
            // No daily reward is saved here, so the start opens no discount popup on its own. The
            // test entry point then opens it, since it has not been shown today.
            PlayerPrefs.SetString("First Launch Time", Convert.ToString(DateTime.Now.AddDays(-3), CultureInfo.InvariantCulture));
            PlayerPrefs.SetInt("Launched", 1);
            PlayerPrefs.Save();
            StartGame();
            Assert.Null(GameObject.Find("DailyDiscountPopup"));
            DailyRewardManager.Instance.TestDiscountPopupIfNotShownToday();
            Assert.NotNull(Scene<DailyDiscountPopup>("DailyDiscountPopup"));
        }
    }

    public class FreeSongTests : EngineTest
    {
        [Fact]
        public void TheFreeSongCountsDownTurnsRedAndCanBePlayedWhileItsWindowRuns()
        {
            StartGame();
            DailyRewardManager daily = DailyRewardManager.Instance;
            // The reset makes the configured free song the day's song, with a window of 2 × 3600 =
            // 7200 seconds.
            daily.ResetFreeSongLimitedTime();
            Assert.Equal(GameManager.Instance.GameConfigs.freeSongId, daily.FreeSongLimitedTime.storeID);
            Assert.Equal(2 * 3600, daily.FreeSongMaxSeconds);

            SceneManager.Instance.OpenPopup(Scenes.DailyFreeSongPopup, null);
            var popup = Scene<DailyFreeSongPopup>("DailyFreeSongPopup");
            UILabel time = GetField<UILabel>(popup, "timeLabel");
            UIButton play = GetField<UIButton>(popup, "playButton");
            // 1.5 seconds in, the label reads 01:59:5x. About 6701 seconds in, with some 498
            // seconds left, its red channel is 242/255 and play is still enabled.
            Host.Step(1.5f);
            Assert.StartsWith("01:59:5", time.text);
            Host.Run(6700f, 10f);
            Assert.Equal(242 / 255f, time.color.r, 3);
            Assert.True(play.enabled);
            // Past the 7200 seconds, the label stops at 00:00:00 and play turns off.
            Host.Run(600f, 10f);
            Assert.Equal("00:00:00", time.text);
            Assert.False(play.enabled);

            // A minute into the window, as the clock would be by then.
            PlayerPrefs.SetString("Free song limited time", Convert.ToString(DateTime.Now.AddMinutes(-1), CultureInfo.InvariantCulture) + "_canon_7200");
            daily.Init();
            popup.Play();
            Assert.Equal(Scenes.MainGame, SceneManager.Instance.CurrentScene);
            Assert.Same(daily.FreeSongLimitedTime, GameManager.Instance.SessionData.song);
        }
    }

    public class NotificationTests : EngineTest
    {
        [Fact]
        public void PausingSchedulesLivesAndFreeSongAndResumingCancelsThem()
        {
            StartGame();
            LocalNotificationAndroid.scheduled.Clear();
            LocalNotificationAndroid.cancelled.Clear();
            // Two lives short, the notification with id 1 fires after two recharge periods.
            ProfileHelper.Instance.CurrentLife = ProfileHelper.Instance.MaxLife - 2;
            Host.Pause(true);
            var lives = LocalNotificationAndroid.scheduled.Single(n => n.id == 1);
            Assert.Equal(2 * GameManager.Instance.GameConfigs.lifeRechargeSeconds, lives.delay);
            // Notification id 2, the free song, repeats with a timeout of two days, 172800
            // seconds, and its delay falls between 61 seconds and one day.
            var freeSong = LocalNotificationAndroid.scheduled.Single(n => n.id == 2);
            Assert.True(freeSong.repeating);
            Assert.Equal(2 * 86400, freeSong.timeout);
            Assert.InRange(freeSong.delay, 61, 86400);

            // Resuming clears the schedule and cancels id 1, then id 2.
            Host.Pause(false);
            Assert.Empty(LocalNotificationAndroid.scheduled);
            Assert.Equal(new[] { 1, 2 }, LocalNotificationAndroid.cancelled);
        }

        [Fact]
        public void AClickedFreeSongNotificationOpensTheFreeSongPopup()
        {
            StartGame();
            Host.Pause(true);
            // A clicked id 2 is consumed, reset to 0, and opens the free song popup.
            AndroidDevice.clickedNotificationId = 2;
            Host.Pause(false);
            Assert.Equal(0, AndroidDevice.clickedNotificationId);
            Assert.NotNull(Scene<DailyFreeSongPopup>("DailyFreeSongPopup"));
        }
    }

    public class ExitTests : EngineTest
    {
        [Fact]
        public void TheBackKeyAsksBeforeLeavingAndExitReschedulesAndQuits()
        {
            PlayerPrefs.SetInt("Launched", 1);
            StartGame();
            // The first back press leaves no daily reward popup open. The second opens the exit
            // prompt, and Stay closes it.
            Host.PressKey(KeyCode.Escape);
            Host.Step();
            Assert.Null(GameObject.Find("DailyRewardPopUp"));

            Host.PressKey(KeyCode.Escape);
            Host.Step();
            Scene<ExitPopup>("ExitPopup").Stay();
            Assert.Null(GameObject.Find("ExitPopup"));

            // The third press opens the prompt again. Exit schedules the free song notification
            // and quits.
            Host.PressKey(KeyCode.Escape);
            Host.Step();
            LocalNotificationAndroid.scheduled.Clear();
            Scene<ExitPopup>("ExitPopup").Exit();
            Assert.Contains(LocalNotificationAndroid.scheduled, n => n.id == 2);
            Assert.True(Application.isQuitting);
        }
    }

    public class UpdateAndConnectionTests : EngineTest
    {
        [Fact]
        public void OnlyAMandatoryUpdateHidesContinueAndContinueRunsTheCallback()
        {
            StartGame();
            bool continued = false;
            GameManager.Instance.GameConfigs.updatePrompt = "recommended";
            // The callback is cast to Action so it goes through OpenPopup's data argument. A
            // recommended update shows Continue, and Continue runs the callback and closes the
            // popup.
            SceneManager.Instance.OpenPopup(Scenes.UpdatePopup, (Action)(() => continued = true));
            var popup = Scene<UpdatePopup>("UpdatePopup");
            Assert.True(GetField<GameObject>(popup, "continueButton").activeSelf);
            popup.Continue();
            Assert.True(continued);
            Assert.Null(GameObject.Find("UpdatePopup"));

            // A mandatory update hides Continue.
            GameManager.Instance.GameConfigs.updatePrompt = "mandatory";
            SceneManager.Instance.OpenPopup(Scenes.UpdatePopup, null);
            Assert.False(GetField<GameObject>(Scene<UpdatePopup>("UpdatePopup"), "continueButton").activeSelf);
        }

        [Fact]
        public void RetryComesBackWhileOfflineAndStartsTheSongOnline()
        {
            StartGame();
            SongDataModel song = GameManager.Instance.StoreData.GetSongDataModelByStoreId("ode");
            SceneManager.Instance.OpenPopup(Scenes.InternetWarningPopup, song);
            // Offline, Retry keeps the warning open. Once online, Retry starts the song that was
            // passed to the popup.
            Application.internetReachability = NetworkReachability.NotReachable;
            Scene<InternetWarningPopup>("InternetWarningPopup").OnClickRetry();
            Assert.NotNull(GameObject.Find("InternetWarningPopup"));

            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Scene<InternetWarningPopup>("InternetWarningPopup").OnClickRetry();
            Assert.Equal(Scenes.MainGame, SceneManager.Instance.CurrentScene);
            Assert.Same(song, GameManager.Instance.SessionData.song);
        }
    }
}
