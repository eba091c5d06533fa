/*
 * Follows progress across plays: crowns from repeated passes, a bonus tile in each pass,
 * experience that builds to a level-up, and usage counters that persist over a restart. Plays run
 * through the PlayTests helpers, and results are read from HighScoreManager, ProfileHelper and the
 * current scene. The counters are read by reflection from a static private field of
 * FirebaseHelper.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Evvezo.PianoChallenge;
using ProjectConstants;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class PassTests : EngineTest
    {
        [Fact]
        public void FourPassesGiveThreeCrownsAndTheResultAndAMissInTheSecondPassNone()
        {
            MainGameSceneController game = PlayTests.Play("twinkle");
            game.gameplay.noteStart.Press(new TouchCover(0));
            // Twinkle has 14 tiles per pass. After 55 presses the song still runs, and the 56th,
            // which ends the fourth pass, opens the result.
            PlayTests.PressTiles(game.gameplay, 14 * 4 - 1);
            Assert.Equal(Scenes.MainGame, SceneManager.Instance.CurrentScene);
            PlayTests.PressTiles(game.gameplay, 1);
            Assert.Equal(Scenes.ResultUI, SceneManager.Instance.CurrentScene);
            Assert.Equal(3, HighScoreManager.Instance.GetHighScore("twinkle", ScoreType.Star));
            Assert.Equal(3, HighScoreManager.Instance.GetHighScore("twinkle", ScoreType.Crown));
            SongItemView row = SongRowTests.Row();
            row.Set(1, GameManager.Instance.StoreData.GetSongDataModelByStoreId("twinkle"));
            Assert.True(GetField<GameObject>(row, "crownImages").activeSelf);
            // The three crowns show both on the song row and in the total.
            Assert.Equal(3, HighScoreManager.Instance.TotalCrowns);

            SongManager.Instance.TryToPlay(GameManager.Instance.StoreData.GetSongDataModelByStoreId("ode"), "test");
            game = Scene<MainGameSceneController>("MainGame");
            game.gameplay.noteStart.Press(new TouchCover(0));
            // One pass of ode plus two tiles, then 3 s without pressing, misses a tile in the
            // second pass. Three stars are kept, but no crowns are earned.
            PlayTests.PressTiles(game.gameplay, game.gameplay.GetTotalTiles() + 2);
            Host.Run(3f, 0.05f);
            Assert.NotNull(GameObject.Find("ContinuePopup"));
            Assert.Equal(3, HighScoreManager.Instance.GetHighScore("ode", ScoreType.Star));
            Assert.Equal(0, HighScoreManager.Instance.GetHighScore("ode", ScoreType.Crown));
        }

        [Fact]
        public void EachPassHasABonusTileThatPaysWhenPressedAndCostsNothingMissed()
        {
            Gameplay gameplay = PlayTests.Play("ode").gameplay;
            NoteBonus bonus = GetField<NoteBonus>(gameplay, "bonus");
            gameplay.noteStart.Press(new TouchCover(0));
            // Presses plain tiles as they turn clickable and otherwise steps time, until the bonus
            // tile can be pressed.
            while (!bonus.isClickable)
            {
                NoteSimple next = PlayTests.NextTile(gameplay);
                if (next.isClickable)
                    next.Press(new TouchCover(0));
                else
                    Host.Step(0.05f);
            }
            // The bonus pays its bonusType value plus one in diamonds.
            int diamonds = ProfileHelper.Instance.CurrentDiamond + (int)bonus.bonusType + 1;
            bonus.Press(new TouchCover(0));
            Assert.Equal(diamonds, ProfileHelper.Instance.CurrentDiamond);

            // Two more passes that press only plain tiles leave the bonus unfinished, the game
            // still playing and the balance unchanged, so a missed bonus costs nothing.
            PlayTests.PressTiles(gameplay, gameplay.GetTotalTiles() * 2);
            Assert.False(bonus.isFinish);
            Assert.Equal(GameplayState.PLAYING, InGameUIController.instance.gameplayState);
            Assert.Equal(diamonds, ProfileHelper.Instance.CurrentDiamond);
        }
    }

    public class PlayExpTests : EngineTest
    {
        [Fact]
        public void PlaysReachingLevelTwoOpenTheLevelUpOverTheResult()
        {
            // These are the same preparations as in the LevelUpTests constructor, because the
            // level-up here also opens the unlock popup.
            Host.Prepare<UnlockSongPopup>(popup => GetField<UIGrid>(popup, "grid").gameObject.AddComponent<UIWidget>());
            Host.Prepare<UnlockSongItemView>(row => row.gameObject.AddComponent<UIWidget>());
            StartGame();
            var bar = new GameObject("bar").AddComponent<LevelBarInMenu>();
            for (int play = 0; play < 2; play++)
            {
                // One full four-pass play of twinkle does not open the level-up; the second play
                // does, over the result.
                Assert.Null(GameObject.Find("LevelUpPopUp"));
                SongManager.Instance.TryToPlay(GameManager.Instance.StoreData.GetSongDataModelByStoreId("twinkle"), "test");
                Gameplay gameplay = Scene<MainGameSceneController>("MainGame").gameplay;
                gameplay.noteStart.Press(new TouchCover(0));
                PlayTests.PressTiles(gameplay, 14 * 4);
            }
            Assert.Equal(Scenes.ResultUI, SceneManager.Instance.CurrentScene);
            var popup = Scene<PopUpLevelUpScene>("LevelUpPopUp");
            Assert.Equal(new[] { 2 }, GetField<List<int>>(popup, "ListLevelUp"));

            popup.OnClickCollect();
            var rows = GetField<UIGrid>(Scene<UnlockSongPopup>("UnlockSongPopup"), "grid").transform.Cast<Transform>();
            Assert.Equal(new[] { "G大调小步舞曲", "致爱丽丝" }, rows.Select(r => GetField<UILabel>(r.GetComponent<UnlockSongItemView>(), "songTitle").text));
            // The menu bar created before the plays shows level 2 once its 0.6 s delay passes.
            Host.Run(0.6f);
            Assert.Equal("2", GetField<UILabel>(bar, "lblLevel").text);
        }
    }

    public class UsageCounterTests : EngineTest
    {
        /// <summary>The counters FirebaseHelper holds, loaded from its file at the start.</summary>
        static object Counters()
        {
            // GetValue(null) reads the static field, which holds the counters.
            return typeof(FirebaseHelper).GetField("profile", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        [Fact]
        public void APlayAndAPauseSaveTheCountersAndTheNextStartGoesOnFromThem()
        {
            MainGameSceneController game = PlayTests.Play("ode");
            GameManager.Instance.SessionData.singleGameplayMode = SingleGameplayMode.PRACTICE;
            game.gameplay.noteStart.Press(new TouchCover(0));
            Host.Run(3f, 0.05f);
            Assert.Equal(Scenes.ResultUI, SceneManager.Instance.CurrentScene);
            // Pausing the host is the step that saves the counters before the restart.
            Host.Pause(true);

            Restart();
            game = PlayTests.Play("ode");
            // After the restart, the counters go on from the saved one start, one end and the play
            // time.
            Assert.Equal(new[] { 1, 1 }, new[] { "songStarts", "songEnds" }.Select(f => GetField<int>(Counters(), f)));
            Assert.True(GetField<float>(Counters(), "playSeconds") > 0f);
            game.gameplay.noteStart.Press(new TouchCover(0));
            // songStarts rises on the start tile press, not on Play, since it still read 1 right
            // after Play.
            Assert.Equal(2, GetField<int>(Counters(), "songStarts"));
        }
    }
}
