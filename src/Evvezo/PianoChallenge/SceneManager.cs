using System;
using System.Collections.Generic;
using Evvezo.Utils;
using ProjectConstants;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// Opens each scene as an object named after it that holds the scene's controller, stacks the
    /// popups opened over it and sends the back key to the top one.
    /// </summary>
    public class SceneManager : SingletonMono<SceneManager>
    {
        /// <summary>
        /// The controller each scene opens with; a scene not listed opens with a plain SSController.
        /// </summary>
        private static readonly Dictionary<Scenes, Type> controllers = new Dictionary<Scenes, Type>
        {
            { Scenes.SplashScreen, typeof(LoadingSceneController) },
            { Scenes.HomeUI, typeof(SwichMenuController) },
            { Scenes.DailyRewardPopUp, typeof(DailyRewardPopUp) },
            { Scenes.DailyDiscountPopup, typeof(DailyDiscountPopup) },
            { Scenes.DailyFreeSongPopup, typeof(DailyFreeSongPopup) },
            { Scenes.InternetWarningPopup, typeof(InternetWarningPopup) },
            { Scenes.ExitPopup, typeof(ExitPopup) },
            { Scenes.UpdatePopup, typeof(UpdatePopup) },
            { Scenes.UnlockSongPopup, typeof(UnlockSongPopup) },
            { Scenes.LevelUpPopUp, typeof(PopUpLevelUpScene) },
            { Scenes.ProfileConflict, typeof(ProfileConflictPopup) },
            { Scenes.UserInfoPopup, typeof(UserInfoPopup) },
            { Scenes.VIPPassPopUp, typeof(VIPPassPopUp) },
            { Scenes.MainGame, typeof(MainGameSceneController) },
            { Scenes.VideoBoosterPopup, typeof(VideoBoosterPopup) },
            { Scenes.OnBoarding, typeof(OnBoarding) },
            { Scenes.JoinRoom, typeof(MultiPlayerJoinRoomHandler) },
            { Scenes.OnlineMainGame, typeof(OnlMainGameController) },
            { Scenes.LeaderBoardPopup, typeof(LeaderBoardPopup) },
            { Scenes.CrossPromotionPopup, typeof(CrossPromotionPopup) },
        };

        [SerializeField]
        private LoadingSceneController loading;

        [SerializeField]
        private MainMenuController mainMenu;

        private SSController current;
        private object currentData;
        private readonly List<SSController> popups = new List<SSController>();
        private readonly Stack<KeyValuePair<Scenes, object>> history = new Stack<KeyValuePair<Scenes, object>>();

        public Scenes CurrentScene { get; private set; }

        public GroupHomeSceneType currentGroupHomeUI { get; set; }

        public MainMenuController MainMenu
        {
            get { return mainMenu; }
        }

        void Awake()
        {
            loading.gameObject.SetActive(false);
        }

        void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                SSController top = popups.Count > 0 ? popups[popups.Count - 1] : current;
                if (top != null)
                    top.OnKeyBack();
            }
        }

        /// <summary>
        /// Closes the popups and the scene that is open and opens this one. With keepHistory the
        /// scene that was open comes back when this one closes; without, the history is dropped.
        /// </summary>
        public void OpenScene(Scenes scene, object data = null, bool keepHistory = false)
        {
            if (!keepHistory)
                history.Clear();
            else if (current != null)
                history.Push(new KeyValuePair<Scenes, object>(CurrentScene, currentData));
            Show(scene, data);
        }

        public void OpenPopup(Scenes scene, object data)
        {
            Open(scene, data, true);
        }

        /// <summary>
        /// Closes the top popup; with none open, goes back to the scene kept in the history.
        /// </summary>
        public void CloseScene()
        {
            if (popups.Count > 0)
            {
                SSController top = popups[popups.Count - 1];
                popups.RemoveAt(popups.Count - 1);
                Destroy(top.gameObject);
            }
            else if (history.Count > 0)
            {
                KeyValuePair<Scenes, object> previous = history.Pop();
                Show(previous.Key, previous.Value);
            }
        }

        public void OpenExitConfirmation()
        {
            OpenPopup(Scenes.ExitPopup, null);
        }

        public void SetLoadingVisible(bool visible)
        {
            loading.gameObject.SetActive(visible);
        }

        private void Show(Scenes scene, object data)
        {
            foreach (SSController popup in popups)
                Destroy(popup.gameObject);
            popups.Clear();
            if (current != null)
                Destroy(current.gameObject);
            CurrentScene = scene;
            currentData = data;
            current = Open(scene, data, false);
        }

        private SSController Open(Scenes scene, object data, bool isPopup)
        {
            Type type;
            if (!controllers.TryGetValue(scene, out type))
                type = typeof(SSController);
            string name = SceneNames.GetSceneName(scene);
            AnalyticsHelper.Instance.LogOpenScene(name, isPopup);
            SSController controller = (SSController)new GameObject(name).AddComponent(type);
            // A popup is on the stack before OnSet, so one that closes itself there closes itself.
            if (isPopup)
                popups.Add(controller);
            controller.OnSet(data);
            controller.OnEnableFS();
            return controller;
        }
    }
}
