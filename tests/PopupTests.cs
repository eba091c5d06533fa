/*
 * Checks menu views by building them in the test host and reading their private fields through
 * GetField and SetField reflection. Host.Prepare registers setup for a component type. PrepareRows
 * and the LevelUpTests constructor use it to attach labels, slot sprites and widgets before those
 * views are created, which is why Row prepares first and only then adds the component. The classes
 * cover song rows, the level-up and unlock popups, the menu level bar, user info, profile
 * conflicts, the ad providers and the VIP pass purchase, each reading shared singletons after
 * StartGame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Evvezo.PianoChallenge;
using Evvezo.Utils;
using Evvezo.Utils.MessageBus;
using ProjectConstants;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SongRowTests : EngineTest
    {
        internal static SongItemView Row()
        {
            PrepareRows();
            return new GameObject("row").AddComponent<SongItemView>();
        }

        /// <summary>The row's star and crown slots: an icon and its grey slot for each of three.</summary>
        internal static void PrepareRows()
        {
            // Runs for each SongItemView added afterwards. The banners get labels, and each slot
            // group gets six sprites that alternate icon and grey slot, as the star check in the
            // favourites test relies on.
            Host.Prepare<SongItemView>(row =>
            {
                GetField<GameObject>(row, "bannerHot").AddComponent<UILabel>();
                GetField<GameObject>(row, "bannerNew").AddComponent<UILabel>();
                // The price label sits in a box of its own, which a free row hides.
                Transform price = new GameObject("price").transform;
                // The price box is parented to the row and the price label is moved into it, so
                // hiding the box also hides the label.
                price.SetParent(row.transform);
                GetField<UILabel>(row, "priceRuby").transform.SetParent(price);
                foreach (string slots in new[] { "starImages", "crownImages" })
                    for (int i = 0; i < 6; i++)
                        new GameObject("slot" + i).AddComponent<UISprite>().transform.SetParent(GetField<GameObject>(row, slots).transform);
            });
        }

        static SongDataModel Song(string storeId)
        {
            return GameManager.Instance.StoreData.GetSongDataModelByStoreId(storeId);
        }

        [Fact]
        public void ARowShowsTheSongItsLockAndItsPrice()
        {
            StartGame();
            // The row replaces the dash in the localized text for key 270 with the needed level,
            // giving "Level 2 needed" below.
            Localization.Set("English", new Dictionary<string, string> { { "270", "Level - needed" } });
            SongItemView row = Row();
            row.Set(1, Song("ode"));
            Assert.Equal(new[] { "欢乐颂", "Beethoven", "1" }, new[] { "lbSongTitle", "lbAuthor", "lbIndex" }.Select(f => GetField<UILabel>(row, f).text));
            Assert.False(GetField<GameObject>(row, "lockBG").activeSelf);

            row.Set(2, Song("minuet"));
            // Minuet needs level 2 while the new profile is at level 1, so the lock shows.
            Assert.True(GetField<GameObject>(row, "lockBG").activeSelf);
            Assert.Equal("Level 2 needed", GetField<UILabel>(row, "lblDeficientStar").text);

            row.Set(3, Song("canon"));
            // Canon costs 40 and has no play button until it is bought. Making it the daily
            // discounted song and refreshing halves the price to 20.
            Assert.Equal("x 40", GetField<UILabel>(row, "priceRuby").text);
            Assert.False(GetField<GameObject>(row, "btnPlayObj").activeSelf);
            SetField(DailyRewardManager.Instance, "discountSongToday", Song("canon"));
            row.Refresh();
            Assert.Equal("x 20", GetField<UILabel>(row, "priceRuby").text);

            // A weekly VIP pass unlocks the row on the next Refresh.
            AdHelper.Instance.SetVIPPassWeek(true);
            row.Refresh();
            Assert.False(GetField<GameObject>(row, "lockBG").activeSelf);
        }

        [Fact]
        public void TheFreeSongCountsDownAndStaysPlayable()
        {
            StartGame();
            // The saved value joins a start time one minute back, the song id and 7200. Read as
            // seconds, 7200 minus the elapsed minute leaves 119 minutes, which matches the "01:5"
            // the timer shows.
            PlayerPrefs.SetString("Free song limited time", Convert.ToString(DateTime.Now.AddMinutes(-1), CultureInfo.InvariantCulture) + "_canon_7200");
            // Init is called after the entry is saved so that it can pick the entry up.
            DailyRewardManager.Instance.Init();
            SongItemView row = Row();
            row.Set(1, Song("canon"));
            Assert.True(GetField<GameObject>(row, "btnPlayObj").activeSelf);
            Assert.True(GetField<UILabel>(row, "timeText").gameObject.activeSelf);
            Assert.StartsWith("01:5", GetField<UILabel>(row, "timeText").text);
        }

        [Fact]
        public void RecordsFavouritesAndClicksReachTheRow()
        {
            StartGame();
            ProfileHelper.Instance.ListHighScore.Add(new ScoreItemModel { itemName = "ode", highestStar = 2 });
            ProfileHelper.Instance.ListHighScore.Add(new ScoreItemModel { itemName = "twinkle", highestStar = 3, highestCrown = 1 });
            SongItemView row = Row();
            row.Set(1, Song("ode"));
            Transform stars = GetField<GameObject>(row, "starImages").transform;
            Assert.False(GetField<GameObject>(row, "crownImages").activeSelf);
            // Children alternate icon and grey slot for each of three stars. With two stars the
            // first two icons show and the third shows only its grey slot, giving true, false,
            // true, false, false, true.
            Assert.Equal(new[] { true, false, true, false, false, true }, Enumerable.Range(0, 6).Select(i => stars.GetChild(i).gameObject.activeSelf));
            row.Set(2, Song("twinkle"));
            // Twinkle has a crown, so the row hides the stars and shows the crowns.
            Assert.False(stars.gameObject.activeSelf);
            Assert.True(GetField<GameObject>(row, "crownImages").activeSelf);

            var favourites = new List<bool>();
            var selected = new List<SongItemView>();
            row.OnFavoriteSong += (r, value) => favourites.Add(value);
            row.OnSongSelected += selected.Add;
            // The favourite click raises OnFavoriteSong with true and shows the active favourite
            // sprite. The row click raises OnSongSelected with the row itself.
            row.OnSongFavoriteItemClicked();
            row.OnSongItemClicked();
            Assert.Equal(new[] { true }, favourites);
            Assert.True(GetField<UISprite>(row, "favoritebtnActive").gameObject.activeSelf);
            Assert.Equal(new[] { row }, selected);
        }
    }

    public class LevelUpTests : EngineTest
    {
        /// <summary>The unlock popup's grid and rows are widgets in the scene.</summary>
        public LevelUpTests()
        {
            // xUnit builds a new instance for each test, so these preparations are in place before
            // every test in this class.
            Host.Prepare<UnlockSongPopup>(popup => GetField<UIGrid>(popup, "grid").gameObject.AddComponent<UIWidget>());
            Host.Prepare<UnlockSongItemView>(row => row.gameObject.AddComponent<UIWidget>());
        }

        [Fact]
        public void CollectShowsTheUnlockedSongsAndTheNextLevel()
        {
            StartGame();
            // Reaching level 2 takes 100 exp and level 3 takes 150 more, as the level bar test
            // shows. So 120 exp reaches 2, and 200 more brings the total to 320, past the 250
            // needed for 3.
            List<int> levels = ProfileHelper.Instance.AddExpForUser(120, GameManager.Instance.configUserLevel);
            levels.AddRange(ProfileHelper.Instance.AddExpForUser(200, GameManager.Instance.configUserLevel));
            SceneManager.Instance.OpenPopup(Scenes.LevelUpPopUp, levels);
            Assert.Equal("+5", GetField<UILabel>(Scene<PopUpLevelUpScene>("LevelUpPopUp"), "lblRuby").text);

            // Collect moves on to the next level's reward and removes the collected level from the
            // same list passed in, leaving only 3.
            Scene<PopUpLevelUpScene>("LevelUpPopUp").OnClickCollect();
            Assert.Equal("+8", GetField<UILabel>(Scene<PopUpLevelUpScene>("LevelUpPopUp"), "lblRuby").text);
            Assert.Equal(new[] { 3 }, levels);
            // The unlock popup lists the songs opened by the collected level, in grid order.
            var grid = GetField<UIGrid>(Scene<UnlockSongPopup>("UnlockSongPopup"), "grid");
            var rows = grid.transform.Cast<Transform>().Select(t => t.GetComponent<UnlockSongItemView>()).ToList();
            Assert.Equal(new[] { "G大调小步舞曲", "致爱丽丝" }, rows.Select(r => GetField<UILabel>(r, "songTitle").text));

            Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "Songs"));
            // A one-byte file is written to Songs/minuet.mid before PlaySelf, which then starts
            // minuet in MainGame.
            File.WriteAllBytes(Path.Combine(Application.persistentDataPath, "Songs", "minuet.mid"), new byte[] { 0 });
            rows[0].PlaySelf();
            Assert.Equal(Scenes.MainGame, SceneManager.Instance.CurrentScene);
            Assert.Equal("minuet", GameManager.Instance.SessionData.song.storeID);
        }

        [Fact]
        public void DoubleWithoutAVideoClosesWithoutTheReward()
        {
            StartGame();
            SceneManager.Instance.OpenPopup(Scenes.LevelUpPopUp, new List<int> { 2 });
            var popup = Scene<PopUpLevelUpScene>("LevelUpPopUp");
            Assert.False(GetField<GameObject>(popup, "btnDouble").activeSelf);
            ProfileHelper.Instance.WatchedVideoCountDiamond = 1;
            // With the double button hidden and one watched video counted, DoubleRewardVideo
            // closes the popup and the balance stays at 20.
            popup.DoubleRewardVideo();
            Assert.Null(GameObject.Find("LevelUpPopUp"));
            Assert.Equal(20, ProfileHelper.Instance.CurrentDiamond);
        }

        [Fact]
        public void AnEmptyListClosesOnlyThePopupItself()
        {
            StartGame();
            SceneManager.Instance.OpenPopup(Scenes.ExitPopup, null);
            // An empty list closes the level-up popup at once, while the exit popup opened before
            // it stays.
            SceneManager.Instance.OpenPopup(Scenes.LevelUpPopUp, new List<int>());
            Assert.Null(GameObject.Find("LevelUpPopUp"));
            Assert.NotNull(GameObject.Find("ExitPopup"));
        }
    }
}

namespace Game.Tests
{
    public class LevelBarAndUserInfoTests : EngineTest
    {
        [Fact]
        public void TheLevelBarRedrawsOnItsMessagesOnlyWhileShown()
        {
            StartGame();
            var bar = new GameObject("bar").AddComponent<LevelBarInMenu>();
            // A new profile shows level 1 with an empty bar.
            Assert.Equal("1", GetField<UILabel>(bar, "lblLevel").text);
            Assert.Equal(0f, GetField<UISlider>(bar, "lvProgress").value);

            ProfileHelper.Instance.AddExpForUser(150, GameManager.Instance.configUserLevel);
            MessageBus.Announce(new Message(MessageBusType.ExpIncreased, 150));
            // The label only redraws 0.6 s after the ExpIncreased message, not at once.
            Assert.Equal("1", GetField<UILabel>(bar, "lblLevel").text);
            Host.Run(0.6f);
            Assert.Equal("2", GetField<UILabel>(bar, "lblLevel").text);
            // Of the 150 exp, 100 reach level 2 and 50 count toward the next 150, so the slider
            // reads 50/150.
            Assert.Equal(50f / 150f, GetField<UISlider>(bar, "lvProgress").value, 3);

            bar.gameObject.SetActive(false);
            ProfileHelper.Instance.AddExpForUser(200, GameManager.Instance.configUserLevel);
            MessageBus.Announce(new Message(MessageBusType.UserDataChanged));
            // While inactive, the bar ignores the message; once shown again it catches up, and 350
            // exp in all is level 3.
            Assert.Equal("2", GetField<UILabel>(bar, "lblLevel").text);
            bar.gameObject.SetActive(true);
            Assert.Equal("3", GetField<UILabel>(bar, "lblLevel").text);
        }

        [Fact]
        public void UserInfoShowsTotalsProgressAndPasses()
        {
            StartGame();
            ProfileHelper.Instance.ListHighScore.Add(new ScoreItemModel { itemName = "ode", highestStar = 3, highestCrown = 2 });
            ProfileHelper.Instance.AddExpForUser(175, GameManager.Instance.configUserLevel);
            AdHelper.Instance.SetVIPPassMonth(true);
            SceneManager.Instance.OpenPopup(Scenes.UserInfoPopup, null);
            var popup = Scene<UserInfoPopup>("UserInfoPopup");
            // 175 exp is level 2 with 75 of 150, so the bar sits at 0.5. The crown and star totals
            // come from the single high score.
            Assert.Equal(new[] { "2", "3", "2", "75/150" }, new[] { "lblCrown", "lblStar", "lblLevel", "lblExp" }.Select(f => GetField<UILabel>(popup, f).text));
            Assert.Equal(0.5f, GetField<UISlider>(popup, "progressBar").value);
            Assert.True(GetField<GameObject>(popup, "VIPPass").activeSelf);
            // A monthly pass shows both the VIP pass and the no-ads marks.
            Assert.True(GetField<GameObject>(popup, "NoAds").activeSelf);

            popup.OnClose();
            // A message announced after OnClose must not throw, since any exception would fail the
            // test.
            MessageBus.Announce(new Message(MessageBusType.UserDataChanged));
        }
    }

    public class ProfileConflictTests : EngineTest
    {
        [Fact]
        public void BothSavesShowAndEachChoiceGoesToTheCallback()
        {
            StartGame();
            var choices = new List<CloudDataModel>();
            var local = new UserDataModel { level = 2, diamond = 30, listHighscore = new List<ScoreItemModel> { new ScoreItemModel { highestStar = 2, highestCrown = 1 } }, listBoughtSongs = new List<string> { "canon" } };
            var cloud = new CloudDataModel { level = 3, diamonds = 12, crowns = 4, stars = 9, boughtSongs = new List<string>() };
            var conflict = new ConflictInfo { localSave = local, cloudSave = cloud, onConfirm = choices.Add };
            SceneManager.Instance.OpenPopup(Scenes.ProfileConflict, conflict);
            var popup = Scene<ProfileConflictPopup>("ProfileConflict");
            // Local crowns and stars are summed from the local high scores. Both sides show songs
            // as bought songs plus 3, so one bought song reads 4 and none reads 3.
            Assert.Equal(new[] { "2", "30", "1", "2", "4" }, new[] { "localLevelText", "localDiamondsText", "localCrownsText", "localStarsText", "localSongsText" }.Select(f => GetField<UILabel>(popup, f).text));
            Assert.Equal(new[] { "3", "12", "4", "9", "3" }, new[] { "cloudLevelText", "cloudDiamondsText", "cloudCrownsText", "cloudStarsText", "cloudSongsText" }.Select(f => GetField<UILabel>(popup, f).text));

            // Escape is refused with a toast, and the popup stays open.
            Host.PressKey(KeyCode.Escape);
            Host.Step();
            Assert.Equal("Cannot go back at this stage", AndroidDevice.toasts.Last());
            Assert.NotNull(GameObject.Find("ProfileConflict"));

            popup.ChooseCloud();
            SceneManager.Instance.OpenPopup(Scenes.ProfileConflict, conflict);
            Scene<ProfileConflictPopup>("ProfileConflict").ChooseLocal();
            // ChooseCloud passes the cloud save and ChooseLocal passes null; each closes the
            // popup.
            Assert.Equal(new[] { cloud, null }, choices);
            Assert.Null(GameObject.Find("ProfileConflict"));
        }
    }
}

namespace Game.Tests
{
    public class AdsTests : EngineTest
    {
        static T Provider<T>() where T : AdsProvider
        {
            // Single throws unless exactly one provider of the type is registered.
            return GetField<List<AdsProvider>>(AdHelper.Instance, "providers").OfType<T>().Single();
        }

        [Fact]
        public void TheSdkHasNoVideoSoARewardRequestFails()
        {
            StartGame();
            Assert.Equal(0, AdHelper.Instance.chineseVideoStatus);
            Assert.False(Provider<AdsChinese>().IsRewardVideoAvailable());
            // The Chinese provider reports ready but not available, and with no video the request
            // calls the failure action at once.
            Assert.True(Provider<AdsChinese>().IsRewardVideoReady());

            string answer = null;
            AdHelper.Instance.ShowRewardVideo(RewardType.Booster, () => answer = "watched", () => answer = "failed");
            Assert.Equal("failed", answer);
            // A provider that rewards after all still pays the request.
            Provider<AdsChinese>().OnRewardVideoWatched();
            Assert.Equal("watched", answer);
        }

        [Fact]
        public void IronSourceAsksForItsInterstitialFiveSecondsAfterInitAndNeverHasAVideo()
        {
            StartGame();
            var ironSource = Provider<AdsIronSource>();
            // The interstitial request starts between 4.9 s and 5.1 s after StartGame.
            Host.Run(4.9f, 0.1f);
            Assert.False(GetField<bool>(ironSource, "requestingInterstitial"));
            Host.Run(0.2f, 0.1f);
            Assert.True(GetField<bool>(ironSource, "requestingInterstitial"));
            Assert.False(ironSource.IsRewardVideoAvailable());
        }
    }

    public class VIPPassTests : EngineTest
    {
        /// <summary>A store that is paid: for checks only.</summary>
        class PaidStore : IAPManager
        {
            /// <summary>
            /// Pay reports every package as paid, so any purchase through this store goes through.
            /// </summary>
            protected override bool Pay(int package)
            {
                return true;
            }
        }

        /// <summary>
        /// Records whether the loading object still existed when the purchase result message
        /// arrived.
        /// </summary>
        static bool loadingShown;

        static void OpenPopup()
        {
            // Both outcomes record whether loading is on screen when their message is announced,
            // which shows that loading stays up until the purchase resolves.
            MessageBus.Instance.Subscribe(MessageBusType.PurchaseFailed, m => loadingShown = GameObject.Find("loading") != null);
            MessageBus.Instance.Subscribe(MessageBusType.ProductPurchased, m => loadingShown = GameObject.Find("loading") != null);
            SceneManager.Instance.OpenPopup(Scenes.VIPPassPopUp, null);
        }

        [Fact]
        public void AnUnpaidBuyHidesTheLoadingAndLeavesThePassOff()
        {
            StartGame();
            OpenPopup();
            var popup = Scene<VIPPassPopUp>("VIPPassPopUp");
            Assert.Equal("$2.99", GetField<UILabel>(popup, "lbPriceVIPPassWeekly").text);
            Assert.Equal("$7.99", GetField<UILabel>(popup, "lbPriceVIPPassMonthy").text);

            // The default store does not pay, so loading shows and then goes, the weekly pass
            // stays off and the popup stays open.
            popup.BuyVIPPassWeeklyItem();
            Assert.True(loadingShown);
            Assert.Null(GameObject.Find("loading"));
            Assert.False(AdHelper.Instance.isVIPPassWeekEnabled);
            Assert.NotNull(GameObject.Find("VIPPassPopUp"));
        }

        [Fact]
        public void APaidBuyTurnsThePassOnAndCloses()
        {
            // The paying store is added before StartGame. The monthly buy then turns that pass on,
            // leaves the weekly one off and closes the popup.
            new GameObject("store").AddComponent<PaidStore>();
            StartGame();
            OpenPopup();
            Scene<VIPPassPopUp>("VIPPassPopUp").BuyVIPPassMonthlyItem();
            Assert.True(loadingShown);
            Assert.Null(GameObject.Find("loading"));
            Assert.True(AdHelper.Instance.isVIPPassMonthEnabled);
            Assert.False(AdHelper.Instance.isVIPPassWeekEnabled);
            Assert.Null(GameObject.Find("VIPPassPopUp"));
        }
    }
}
