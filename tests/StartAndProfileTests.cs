/*
 * Covers the game start, scene and popup navigation, the home panels, the player profile and the
 * values that outlive a restart. StartGame and Restart bracket each persistence check: a value is
 * set, the simulated app restarts, and the next start must read the value back. Navigation tests
 * open scenes and popups through SceneManager.Instance and find them by their GameObject names.
 * HomePanels builds the three panels that GroupHomeSceneManager switches between, and other test
 * classes use it too. Profile tests check defaults, change messages on the MessageBus, booster use
 * and how experience raises the level.
 */
using System;
using System.Collections.Generic;
using Evvezo;
using Evvezo.PianoChallenge;
using Evvezo.Utils.MessageBus;
using ProjectConstants;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class StartTests : EngineTest
    {
        [Fact]
        public void TheStartOpensTheSongListAndASecondStartLoadsTheSavedProfile()
        {
            GroupPanel[] panels = HomePanelTests.HomePanels();
            // A returning start opens HomeUI on the song list, with the new profile's 20 diamonds.
            PlayerPrefs.SetInt("Launched", 1);
            StartGame();
            Assert.Equal(Scenes.HomeUI, SceneManager.Instance.CurrentScene);
            Assert.True(panels[0].gameObject.activeSelf);
            Assert.Equal(20, ProfileHelper.Instance.CurrentDiamond);
            ProfileHelper.Instance.CurrentDiamond = 55;

            // After Restart the saved 55 is loaded in place of a new profile's 20.
            Restart();
            StartGame();
            Assert.Equal(55, ProfileHelper.Instance.CurrentDiamond);
        }
    }

    public class NavigationTests : EngineTest
    {
        /// <summary>
        /// Finds a scene or popup by its GameObject name; returns null once it is closed.
        /// </summary>
        static SSController Scene(string name)
        {
            GameObject go = GameObject.Find(name);
            return go == null ? null : go.GetComponent<SSController>();
        }

        [Fact]
        public void PopupsStackOverTheSceneAndTheBackKeyClosesTheTopOne()
        {
            SceneManager scenes = SceneManager.Instance;
            scenes.OpenScene(Scenes.HomeUI, GroupHomeSceneType.SongList);
            // The last argument reaches each popup as its Data, here 3 and "second".
            scenes.OpenPopup(Scenes.MessageForceLevelPopup, 3);
            scenes.OpenPopup(Scenes.MessageInviteFriends, "second");
            Assert.Equal(3, Scene("MessageForceLevelPopup").Data);
            Assert.Equal("second", Scene("MessageInviteFriends").Data);

            // Escape, after a frame, closes only the top popup; CloseScene then closes the next
            // one, leaving HomeUI current.
            Host.PressKey(KeyCode.Escape);
            Host.Step();
            Assert.Null(Scene("MessageInviteFriends"));
            scenes.CloseScene();
            Assert.Null(Scene("MessageForceLevelPopup"));
            Assert.Equal(Scenes.HomeUI, scenes.CurrentScene);

            // With no popup open the home screen's back key asks before leaving, as the SDK has no exit.
            Host.PressKey(KeyCode.Escape);
            Host.Step();
            Assert.NotNull(Scene("ExitPopup"));

            // Opening a scene removes the popup and the scene that were open.
            scenes.OpenScene(Scenes.ResultUI);
            Assert.Null(Scene("ExitPopup"));
            Assert.Null(Scene("HomeUI"));
        }

        [Fact]
        public void ASceneKeptInTheHistoryComesBackWhenTheNextOneCloses()
        {
            HomePanelTests.HomePanels();
            SceneManager scenes = SceneManager.Instance;
            scenes.OpenScene(Scenes.HomeUI, GroupHomeSceneType.BattleHome);
            // The third argument keeps HomeUI in the history, so closing JoinRoom returns to it
            // with its BattleHome panel.
            scenes.OpenScene(Scenes.JoinRoom, null, true);
            Assert.Equal(Scenes.JoinRoom, scenes.CurrentScene);

            scenes.CloseScene();
            Assert.Equal(Scenes.HomeUI, scenes.CurrentScene);
            Assert.Equal(GroupHomeSceneType.BattleHome, GroupHomeSceneManager.Instance.currentPanel);
            Assert.Null(Scene("JoinRoom"));
        }
    }

    public class HomePanelTests : EngineTest
    {
        /// <summary>The home scene's panels, with the types the scene sets.</summary>
        public static GroupPanel[] HomePanels()
        {
            var panels = new List<GroupPanel>();
            // The order matters, because tests index the result: 0 is SongList, 1 BattleHome, 2
            // SettingUI.
            foreach (GroupHomeSceneType type in new[] { GroupHomeSceneType.SongList, GroupHomeSceneType.BattleHome, GroupHomeSceneType.SettingUI })
            {
                GroupPanel panel = new GameObject(type.ToString()).AddComponent<GroupPanel>();
                panel.type = type;
                panels.Add(panel);
            }
            // The manager's array is replaced, and that same array is returned.
            GroupHomeSceneManager.Instance.groupPanel = panels.ToArray();
            return GroupHomeSceneManager.Instance.groupPanel;
        }

        [Fact]
        public void OnSetShowsThatPanelAndTheAnimatedSwitchWaitsAndIgnoresASecondOne()
        {
            GroupPanel[] panels = HomePanels();
            // OnSet shows only the named panel, at once.
            new GameObject("HomeUI").AddComponent<SwichMenuController>().OnSet(GroupHomeSceneType.BattleHome);
            Assert.Equal(new[] { false, true, false }, Array.ConvertAll(panels, p => p.gameObject.activeSelf));

            var announced = new List<GroupHomeSceneType>();
            GroupHomeSceneManager.Instance.onPanelChange += announced.Add;
            GroupHomeSceneManager.Instance.OpenPanelAnim(GroupHomeSceneType.SettingUI);
            // The second animated switch, made while the first is running, is dropped, so only
            // SettingUI is announced.
            GroupHomeSceneManager.Instance.OpenPanelAnim(GroupHomeSceneType.SongList);
            Assert.Equal(new[] { GroupHomeSceneType.SettingUI }, announced);
            // At 0.1 s the old panel is still shown; by 0.15 s only SettingUI is shown, and it is
            // current.
            Host.Run(0.1f);
            Assert.True(panels[1].gameObject.activeSelf);
            Host.Run(0.05f);
            Assert.Equal(new[] { false, false, true }, Array.ConvertAll(panels, p => p.gameObject.activeSelf));
            Assert.Equal(GroupHomeSceneType.SettingUI, GroupHomeSceneManager.Instance.currentPanel);
        }
    }
}

namespace Game.Tests
{
    public class ProfileTests : EngineTest
    {
        [Fact]
        public void ANewProfileStartsFullAndItsChangesAreAnnounced()
        {
            StartGame();
            ProfileHelper profile = ProfileHelper.Instance;
            // A new profile starts with full lives, 20 diamonds and one of each booster.
            Assert.Equal(profile.MaxLife, profile.CurrentLife);
            Assert.Equal(20, profile.CurrentDiamond);
            Assert.Equal(new[] { 1, 1, 1 }, new[] { profile.BoosterProtector, profile.BoosterSlowMotion, profile.BoosterNistro });

            var heard = new List<MessageBusType>();
            MessageBus.Instance.Subscribe(MessageBusType.DiamondChanged, m => heard.Add(m.messageType));
            MessageBus.Instance.Subscribe(MessageBusType.LifeChanged, m => heard.Add(m.messageType));
            profile.CurrentDiamond = 25;
            profile.CurrentLife = 2;
            // Setting the same life twice announces once, and the announcements come in the order
            // the values were set.
            profile.CurrentLife = 2;
            Assert.Equal(new[] { MessageBusType.DiamondChanged, MessageBusType.LifeChanged }, heard);

            // Using the only protector succeeds; a second use fails and the count stays at 0.
            Assert.True(profile.OnUseBooster(BoosterType.PROTECTOR));
            Assert.False(profile.OnUseBooster(BoosterType.PROTECTOR));
            Assert.Equal(0, profile.BoosterProtector);
        }

        [Fact]
        public void ExpLevelsUpOneLevelACallByTheLevelTableAndUnlocksTutorials()
        {
            StartGame();
            ProfileHelper profile = ProfileHelper.Instance;
            ConfigUserLevel table = GameManager.Instance.configUserLevel;
            // No tutorial is due on a new profile.
            Assert.Equal(BoosterType.NONE, profile.NeedShowTutorial());

            // 120 exp gives one level, 2, and is kept as the total.
            Assert.Equal(new List<int> { 2 }, profile.AddExpForUser(120, table));
            Assert.Equal(120, profile.TotalExp);
            // Enough for several levels still gives one, and the exp stops below the next.
            Assert.Equal(new List<int> { 3 }, profile.AddExpForUser(1000, table));
            Assert.Equal(3, profile.Level);
            // Adding 1000 reaches only level 3, and the total is capped one below level 4's
            // EXPInTotal.
            Assert.Equal(table.GetConfigUserByLevel(4).EXPInTotal - 1, profile.TotalExp);

            // At level 3 the protector tutorial is due until its flag is set.
            Assert.Equal(BoosterType.PROTECTOR, profile.NeedShowTutorial());
            profile.IsTutorialBoosterProtector = true;
            Assert.Equal(BoosterType.NONE, profile.NeedShowTutorial());
            Assert.Equal(10, table.GetLevelMax());
        }

        [Fact]
        public void ChangedDataIsSavedOnTheSlowUpdateAndReadsBack()
        {
            StartGame();
            ProfileHelper.Instance.CurrentLife = 2;
            // Changes reach storage on a periodic sync, so the test runs one second past
            // GameConfigs.timeSyncData, in 0.5 s steps, before restarting.
            Host.Run(GameManager.Instance.GameConfigs.timeSyncData + 1f, 0.5f);

            Restart();
            StartGame();
            Assert.Equal(2, ProfileHelper.Instance.CurrentLife);
        }
    }

    public class SettingsAndSavesTests : EngineTest
    {
        [Serializable]
        public class Saved
        {
            /// <summary>
            /// These defaults show when a missing file yields a fresh object.
            /// </summary>
            public int diamonds = 7;
            public List<string> songs = new List<string>();
        }

        [Fact]
        public void EventFlagsAndTheGraphicsOptionSurviveARestart()
        {
            // SocialNotifiable is turned off, IapNotifiable is left alone, and HD graphics is
            // switched on through a throwaway Option. After Restart the first reads false, the
            // second keeps its default of true, and a new Option reads HD on.
            EventManager.Instance.SocialNotifiable = false;
            new Option().HDGraphicOn = true;

            Restart();
            Assert.False(EventManager.Instance.SocialNotifiable);
            Assert.True(EventManager.Instance.IapNotifiable);
            Assert.True(new Option().HDGraphicOn);
        }

        [Fact]
        public void GenericSaveLoadReadsBackWhatItWroteAndMakesANewObjectForAMissingFile()
        {
            GenericSaveLoad.SaveObjectToFile(new Saved { diamonds = 12, songs = { "ode" } }, "saved.dat");
            Saved loaded = GenericSaveLoad.LoadObjectFromFile<Saved>("saved.dat");
            Assert.Equal(12, loaded.diamonds);
            Assert.Equal(new[] { "ode" }, loaded.songs);
            Assert.Equal(7, GenericSaveLoad.LoadObjectFromFile<Saved>("missing.dat").diamonds);

            // The written text carries quotes that the loaded text does not.
            GenericSaveLoad.SaveTextToFile("\"C major\"", "text.dat");
            Assert.Equal("C major", GenericSaveLoad.LoadTextFromFile("text.dat"));
            // A missing text file yields an empty string, as a missing object file yields a new
            // Saved with diamonds 7.
            Assert.Equal(string.Empty, GenericSaveLoad.LoadTextFromFile("missing.dat"));
        }

        [Fact]
        public void FirebaseCountersAreSavedOnPauseAndReadBackOnTheNextStart()
        {
            // Reading Instance creates the helper, and the following frame lets it start before
            // anything is counted.
            FirebaseHelper.Instance.GetType();
            Host.Step();
            FirebaseHelper.IncreaseSongStarts();
            FirebaseHelper.IncreaseSongStarts();
            // Pausing saves the counters, so the file holds songStarts 2.
            Host.Pause(true);
            Assert.Contains("\"songStarts\":2", SavedProfile());

            Restart();
            // After Restart the saved 2 is read back at start, so one more start gives 3.
            FirebaseHelper.Instance.GetType();
            Host.Step();
            FirebaseHelper.IncreaseSongStarts();
            Host.Pause(true);
            Assert.Contains("\"songStarts\":3", SavedProfile());
        }

        static string SavedProfile()
        {
            // The file is read as bytes, turned into UTF-8 text and decoded by FileUtilities into
            // the text checked above.
            return FileUtilities.DecodeData(System.Text.Encoding.UTF8.GetString(FileUtilities.LoadFile("firebaseprofile.dat", false)));
        }
    }
}
