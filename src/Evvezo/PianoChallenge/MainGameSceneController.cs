/*
 * Runs one play session. On enable it forces normal play mode, binds the game-over and
 * level-loaded handlers, shows the level loader and loads the session's song. When the song
 * finishes loading, the loader is told it is ready and is hidden. On game over it offers the
 * continue popup where allowed, and otherwise ends the game and opens the results scene. OnSet
 * reads a command string that logs replay or continue achievements and resumes play on continue.
 */
using Evvezo.PianoChallenge;
using UnityEngine;
namespace Evvezo.PianoChallenge
{
    public class MainGameSceneController : SSController
    {
        public Gameplay gameplay;

        [SerializeField]
        private LevelLoader levelLoader;

        private string command;

        public override void OnSet(object data)
        {
            if (data != null)
            {
                // The cast throws if the data is not a string.
                command = (string)data;

                // Matching is by substring and "replay" is tested first, so a command holding both
                // words counts only as a replay.
                if (command.Contains("replay"))
                {
                    AchievementHelper.Instance.LogAchievement("numTimeReplay");
                }
                else if (command.Contains("continue"))
                {
                    AchievementHelper.Instance.LogAchievement("numTimeContinue");
                    ContinueGame();
                }
                command = string.Empty;
            }
        }

        public override void OnEnable()
        {
            SingletonMono<GameManager>.Instance.SessionData.playMode = GAME_PLAY_MODE.NORMAL;
            // Removing before adding keeps a single subscription when OnEnable runs more than
            // once.
            gameplay.OnGameOver -= OnGameOver;
            gameplay.OnGameOver += OnGameOver;
            levelLoader.OnLevelLoaded -= OnLevelLoaded;
            levelLoader.OnLevelLoaded += OnLevelLoaded;
            levelLoader.gameObject.SetActive(true);
            levelLoader.LoadLevel(SingletonMono<GameManager>.Instance.SessionData.song);
        }

        public override void OnDisable()
        {
            levelLoader.OnLevelLoaded -= OnLevelLoaded;
            gameplay.OnGameOver -= OnGameOver;
            base.OnDisable();
        }

        public void OnRetryButtonClicked()
        {
            levelLoader.LoadLevel(SingletonMono<GameManager>.Instance.SessionData.song);
        }

        public void OnHomeButtonClicked()
        {
            SingletonMono<SceneManager>.Instance.OpenScene(ProjectConstants.Scenes.HomeUI, GroupHomeSceneType.SongList);
        }

        internal void EndGame()
        {
            InGameUIController.instance.gameplayState = GameplayState.FINISHED;
            SingletonMono<SceneManager>.Instance.OpenScene(ProjectConstants.Scenes.ResultUI);
            gameplay.EndPlay();
            SingletonMono<SceneManager>.Instance.MainMenu.ResetBackgroundColor();
        }

        private void OnGameOver()
        {
            switch (SingletonMono<GameManager>.Instance.SessionData.singleGameplayMode)
            {
                // Listen and practice modes never offer a continue and go straight to EndGame.
                case SingleGameplayMode.LISTEN:
                case SingleGameplayMode.PRACTICE: break;
                default:
                    if (gameplay.CanContinue())
                    {
                        // The popup receives this controller as its data, and the method returns
                        // so EndGame does not run while the popup is open.
                        SingletonMono<SceneManager>.Instance.OpenPopup(ProjectConstants.Scenes.ContinuePopup, this);
                        return;
                    }
                    break;
            }
            EndGame();
        }

        /// <summary>
        /// The flag is passed through unchanged to gameplay and defaults to true.
        /// </summary>
        internal void ContinueGame(bool afterPause = true) => gameplay.ContinueGame(afterPause);

        private void OnLevelLoaded()
        {
            levelLoader.OnReady();
            levelLoader.gameObject.SetActive(false);
        }
    }
}
