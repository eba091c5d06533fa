/*
 * Starts the game, restarts it on the same saved data, and checks which scene opens, which
 * discount song the daily reward offers, and that a song board fetched from a fake cloud server is
 * still there after a restart with no server. Restart resets the engine and the singletons but
 * keeps the data folder from the constructor, so what a check sees after it comes from what
 * earlier runs saved.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Evvezo.PianoChallenge;
using Parse;
using ProjectConstants;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class LaunchTests : EngineTest
    {
        [Fact]
        public void TheFirstStartWelcomesAndPlaysTheFirstSongAndTheNextOpensHome()
        {
            StartGame();
            Assert.Equal(Scenes.OnBoarding, SceneManager.Instance.CurrentScene);
            Assert.NotNull(GameObject.Find("DailyRewardPopUp"));
            Scene<OnBoarding>("OnBoarding").PlaySong();
            // The switch to MainGame needs more than one frame of engine time, so several frames
            // run before the check.
            Host.Run(1.1f, 0.1f);
            Assert.Equal(Scenes.MainGame, SceneManager.Instance.CurrentScene);
            Assert.Equal(GameManager.Instance.GameConfigs.idsongfirst, GameManager.Instance.SessionData.song.storeID);

            Restart();
            StartGame();
            // The second start on the same data goes to HomeUI instead of the welcome scene.
            Assert.Equal(Scenes.HomeUI, SceneManager.Instance.CurrentScene);
        }

        [Fact]
        public void WithOneOfTheTwoOfferedSongsBoughtEveryLaterDayOffersTheOther()
        {
            StartGame();
            ProfileHelper.Instance.ListBoughtSongs.Add("canon");
            Host.Pause(true);
            for (int day = 1; day <= 10; day++)
            {
                Restart();
                // These preferences are written after Restart and before StartGame, so the new
                // start reads them; the first launch moves one more day back each round.
                PlayerPrefs.SetString("First Launch Time", Convert.ToString(DateTime.Now.AddDays(-day - 1), CultureInfo.InvariantCulture));
                PlayerPrefs.SetString("daily discount song", Convert.ToString(DateTime.Now.AddDays(-1), CultureInfo.InvariantCulture) + "_canon_1");
                PlayerPrefs.SetString("DailyReward", Convert.ToString(DateTime.Now, CultureInfo.InvariantCulture) + "_0");
                PlayerPrefs.Save();
                StartGame();
                // Canon is already bought, so every day's offer must be elise.
                Assert.Equal("elise", DailyRewardManager.Instance.DiscountSongToday.storeID);
            }
        }

        [Fact]
        public void ASongBoardLoadedBeforeARestartIsThereAfterItWithNoServer()
        {
            var server = new LeaderboardServer();
            server.Songs["song_a"] = new List<object> { LeaderboardServer.Row("ann", "Ann", 1, 3, 50) };
            ParseClient.Server = server;
            StartGame();
            new SongLeaderboardListGlobal().RequestData("song_a");
            Host.Step();
            // With the server gone before the restart, the second start can read the board only
            // from what the first run stored.
            ParseClient.Server = null;

            Restart();
            StartGame();
            var board = new SongLeaderboardListGlobal().GetLeaderboard("song_a");
            // Ann comes from the stored server row and the player's own entry follows as "me".
            Assert.Equal(new[] { "Ann", "me" }, board.records.ConvertAll(r => r.IsMe ? "me" : r.userName));
        }
    }
}
