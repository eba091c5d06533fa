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
            StartGame();
            Assert.Equal(Scenes.HomeUI, SceneManager.Instance.CurrentScene);
            Assert.True(panels[0].gameObject.activeSelf);
            Assert.Equal(20, ProfileHelper.Instance.CurrentDiamond);
            ProfileHelper.Instance.CurrentDiamond = 55;

            Host.Reset();
            StartGame();
            Assert.Equal(55, ProfileHelper.Instance.CurrentDiamond);
        }
    }

    public class NavigationTests : EngineTest
    {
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
            scenes.OpenPopup(Scenes.MessageForceLevelPopup, 3);
            scenes.OpenPopup(Scenes.MessageInviteFriends, "second");
            Assert.Equal(3, Scene("MessageForceLevelPopup").Data);
            Assert.Equal("second", Scene("MessageInviteFriends").Data);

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
            foreach (GroupHomeSceneType type in new[] { GroupHomeSceneType.SongList, GroupHomeSceneType.BattleHome, GroupHomeSceneType.SettingUI })
            {
                GroupPanel panel = new GameObject(type.ToString()).AddComponent<GroupPanel>();
                panel.type = type;
                panels.Add(panel);
            }
            GroupHomeSceneManager.Instance.groupPanel = panels.ToArray();
            return GroupHomeSceneManager.Instance.groupPanel;
        }

        [Fact]
        public void OnSetShowsThatPanelAndTheAnimatedSwitchWaitsAndIgnoresASecondOne()
        {
            GroupPanel[] panels = HomePanels();
            new GameObject("HomeUI").AddComponent<SwichMenuController>().OnSet(GroupHomeSceneType.BattleHome);
            Assert.Equal(new[] { false, true, false }, Array.ConvertAll(panels, p => p.gameObject.activeSelf));

            var announced = new List<GroupHomeSceneType>();
            GroupHomeSceneManager.Instance.onPanelChange += announced.Add;
            GroupHomeSceneManager.Instance.OpenPanelAnim(GroupHomeSceneType.SettingUI);
            GroupHomeSceneManager.Instance.OpenPanelAnim(GroupHomeSceneType.SongList);
            Assert.Equal(new[] { GroupHomeSceneType.SettingUI }, announced);
            Host.Run(0.1f);
            Assert.True(panels[1].gameObject.activeSelf);
            Host.Run(0.05f);
            Assert.Equal(new[] { false, false, true }, Array.ConvertAll(panels, p => p.gameObject.activeSelf));
            Assert.Equal(GroupHomeSceneType.SettingUI, GroupHomeSceneManager.Instance.currentPanel);
        }
    }
}
