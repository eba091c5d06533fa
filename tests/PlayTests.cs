/*
 * Drives whole play sessions through the test host. Play starts the game, hands a song looked up
 * by store id to SongManager and returns the MainGame controller. PressTiles presses each tile
 * from NextTile once it turns clickable, stepping simulated time by 0.05 s while it waits. Every
 * test presses noteStart before PressTiles, then reads results from shared singletons such as
 * Counter, HighScoreManager, ProfileHelper and SceneManager.
 */
using System.Linq;
using Evvezo.PianoChallenge;
using Evvezo.Utils;
using ProjectConstants;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class PlayTests : EngineTest
    {
        /// <summary>Opens the song's game, as the song list's play button does.</summary>
        internal static MainGameSceneController Play(string storeId)
        {
            StartGame();
            // TryToPlay has to leave MainGame open, because the next line fetches that scene;
            // "test" is the tag these tests pass with every play.
            SongManager.Instance.TryToPlay(GameManager.Instance.StoreData.GetSongDataModelByStoreId(storeId), "test");
            return Scene<MainGameSceneController>("MainGame");
        }

        /// <summary>Presses tiles as a finger would: each one once it can be pressed.</summary>
        internal static void PressTiles(Gameplay gameplay, int count)
        {
            for (int pressed = 0; pressed < count; pressed++)
            {
                NoteSimple next = NextTile(gameplay);
                // Tiles turn clickable as simulated time moves on, so stepping 0.05 s at a time
                // presses each one within one step of that moment.
                while (!next.isClickable)
                    Host.Step(0.05f);
                next.Press(new TouchCover(0));
            }
        }

        internal static NoteSimple NextTile(Gameplay gameplay)
        {
            // Children are scanned in sibling order. The exact-type check leaves out any subclass
            // of NoteSimple, and isFinish skips tiles already done, so the first match is the next
            // tile to press. First throws if no such tile is left.
            return gameplay.transform.Cast<Transform>().Select(t => t.GetComponent<NoteSimple>()).First(t => t != null && t.GetType() == typeof(NoteSimple) && !t.isFinish);
        }

        [Fact]
        public void EveryTilePressedInTimeFinishesTheSong()
        {
            MainGameSceneController game = Play("twinkle");
            Assert.Equal(Scenes.MainGame, SceneManager.Instance.CurrentScene);
            Gameplay gameplay = game.gameplay;
            Assert.False(GetField<LevelLoader>(game, "levelLoader").gameObject.activeSelf);
            Assert.Equal(14, gameplay.GetTotalTiles());
            // In this level the dicNotePlay entry for noteData[13] holds two values.
            Assert.Equal(2, gameplay.CachedLevelData.dicNotePlay[gameplay.CachedLevelData.noteData[13]].Count);

            gameplay.noteStart.Press(new TouchCover(0));
            PressTiles(gameplay, 14);
            // After all 14 tiles the scene is still MainGame, so one pass does not end the song;
            // PassTests needs 14 * 4 presses to reach the result.
            Assert.Equal(Scenes.MainGame, SceneManager.Instance.CurrentScene);
            Assert.Equal(14, Counter.GetQuantity(Counter.KeyScore));
            // Each pressed tile scores one, and one clean pass is worth three stars.
            Assert.Equal(3, HighScoreManager.Instance.GetHighScore("twinkle", ScoreType.Star));
        }
    }

    public class GameOverTests : EngineTest
    {
        [Fact]
        public void AMissOffersOneContinueThatGoesOnFromTheMissedTile()
        {
            MainGameSceneController game = PlayTests.Play("ode");
            bool over = false;
            game.gameplay.OnGameOver += () => over = true;
            game.gameplay.noteStart.Press(new TouchCover(0));
            // Three presses and then 3 s with none leave a tile unpressed, so OnGameOver fires.
            PlayTests.PressTiles(game.gameplay, 3);
            Host.Run(3f, 0.05f);
            Assert.True(over);
            // The continue popup receives the game controller itself as its Data.
            Assert.Same(game, Scene<SSController>("ContinuePopup").Data);

            game.OnSet("continue");
            game.gameplay.noteStart.Press(new TouchCover(0));
            PlayTests.PressTiles(game.gameplay, 2);
            // 3 + 2 = 5, so the continue keeps the score of the missed run instead of starting
            // again from zero.
            Assert.Equal(5, Counter.GetQuantity(Counter.KeyScore));
            Host.Run(3f, 0.05f);
            // A second miss after the continue goes straight to ResultUI with one star, so only
            // one continue is offered.
            Assert.Equal(Scenes.ResultUI, SceneManager.Instance.CurrentScene);
            Assert.Equal(1, HighScoreManager.Instance.GetHighScore("ode", ScoreType.Star));
        }

        [Fact]
        public void PracticeEndsAtTheFirstMissAndReplayRetryAndHomeDoTheirPart()
        {
            MainGameSceneController game = PlayTests.Play("ode");
            // Practice is switched on after Play but before the start tile. A miss then skips the
            // continue popup and goes to the result.
            GameManager.Instance.SessionData.singleGameplayMode = SingleGameplayMode.PRACTICE;
            game.gameplay.noteStart.Press(new TouchCover(0));
            Host.Run(3f, 0.05f);
            Assert.Null(GameObject.Find("ContinuePopup"));
            Assert.Equal(Scenes.ResultUI, SceneManager.Instance.CurrentScene);

            game = PlayTests.Play("ode");
            game.OnSet("replay");
            Assert.Contains("numTimeReplay:1", AchievementHelper.Instance.DumpCurrentProperties());
            game.gameplay.noteStart.Press(new TouchCover(0));
            PlayTests.PressTiles(game.gameplay, 2);
            game.OnRetryButtonClicked();
            game.gameplay.noteStart.Press(new TouchCover(0));
            PlayTests.PressTiles(game.gameplay, 1);
            // Retry resets the score: two presses before it and one after give a score of 1.
            Assert.Equal(1, Counter.GetQuantity(Counter.KeyScore));
            game.OnHomeButtonClicked();
            Assert.Equal(Scenes.HomeUI, SceneManager.Instance.CurrentScene);
        }
    }

    public class BonusTileTests : EngineTest
    {
        [Fact]
        public void ABonusTilePaysOnce()
        {
            MainGameSceneController game = PlayTests.Play("ode");
            NoteBonus bonus = new GameObject("bonus").AddComponent<NoteBonus>();
            bonus.bonusType = BonusType.TwoDiamonds;
            bonus.transform.position = new Vector3(1f, 2f, 0f);
            bonus.isClickable = true;
            bonus.Press(new TouchCover(0));
            // The second press pays nothing, so the balance rises by a single two-diamond payment.
            bonus.Press(new TouchCover(0));
            Assert.Equal(22, ProfileHelper.Instance.CurrentDiamond);
            GameObject effect = GetField<GameObject>(DiamondEffectController.Instance, "effect");
            Assert.True(effect.activeSelf);
            Assert.Equal(new Vector3(1f, 2f, 0f), effect.transform.position);
            Assert.Contains("pickDiamondInGame:1", AchievementHelper.Instance.DumpCurrentProperties());
        }
    }

    public class BoosterVideoTests : EngineTest
    {
        [Fact]
        public void ThePopupHoldsTheStartTileAndAWatchedVideoActivatesTheBooster()
        {
            MainGameSceneController game = PlayTests.Play("ode");
            ProfileHelper.Instance.OnUseBooster(BoosterType.SLOWMOTION);
            game.OnRetryButtonClicked();
            Assert.False(game.gameplay.CachedLevelData.activeBoosterSlowMotion);
            SceneManager.Instance.OpenPopup(Scenes.VideoBoosterPopup, BoosterType.SLOWMOTION);
            // While the booster popup is open, the start tile cannot be pressed.
            Assert.False(game.gameplay.noteStart.isClickable);

            Scene<VideoBoosterPopup>("VideoBoosterPopup").OnVideoBuyBoosterClick();
            // Clicking the video button alone keeps the popup open; the reward only arrives when
            // the callback is invoked directly on the AdsChinese provider.
            Assert.NotNull(GameObject.Find("VideoBoosterPopup"));
            var chinese = GetField<System.Collections.Generic.List<AdsProvider>>(AdHelper.Instance, "providers").OfType<AdsChinese>().Single();
            chinese.OnRewardVideoWatched();
            // The reward leaves three slow-motion boosters and turns the booster on. It also
            // closes the popup and makes the start tile pressable again.
            Assert.Equal(3, ProfileHelper.Instance.BoosterSlowMotion);
            Assert.True(game.gameplay.CachedLevelData.activeBoosterSlowMotion);
            Assert.Null(GameObject.Find("VideoBoosterPopup"));
            Assert.True(game.gameplay.noteStart.isClickable);
        }
    }

    public class OnboardingTests : EngineTest
    {
        [Fact]
        public void TheIntroPlaysAndTheFirstTapStartsTheFirstSong()
        {
            StartGame();
            var lines = new System.Collections.Generic.List<string>();
            Application.logMessageReceived += (line, stack, type) => lines.Add(line);
            SceneManager.Instance.OpenScene(Scenes.OnBoarding);
            var onboarding = Scene<OnBoarding>("OnBoarding");
            Assert.Equal("小星星", GetField<UILabel>(onboarding, "lbNameSong").text);
            // The "onboarding Song Scene" event is logged between 9.4 s and 10.1 s after the scene
            // opens.
            Host.Run(9.4f, 0.1f);
            Assert.DoesNotContain("[Analytics] onboarding Song Scene", lines);
            Host.Run(0.7f, 0.1f);
            Assert.Contains("[Analytics] onboarding Song Scene", lines);

            onboarding.au.volume = 1f;
            // PlaySong is called twice, and the Assert.Single at the end shows that the second
            // call logs no second "Play Song" event.
            onboarding.PlaySong();
            onboarding.PlaySong();
            Host.Run(0.5f, 0.1f);
            // Half a second later the volume has faded from 1 to about 0.5. After 1.1 s in all,
            // MainGame is open with twinkle.
            Assert.Equal(0.5f, onboarding.au.volume, 1);
            Host.Run(0.6f, 0.1f);
            Assert.Equal(Scenes.MainGame, SceneManager.Instance.CurrentScene);
            Assert.Equal("twinkle", GameManager.Instance.SessionData.song.storeID);
            Assert.Single(lines, "[Analytics] onboarding Play Song");
        }
    }
}
