using Evvezo.Utils;
using Evvezo.Utils.MessageBus;
using ProjectConstants;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// The first object of the game: loads the config, the store and the level table, starts the
    /// managers and opens the home screen.
    /// </summary>
    public class GameManager : SingletonMono<GameManager>
    {
        private const string LAUNCHED = "Launched";

        public GameConfigModel GameConfigs { get; private set; }

        public StoreDataModel StoreData { get; private set; }

        public ConfigUserLevel configUserLevel { get; private set; }

        public SessionDataModel SessionData { get; private set; }

        public string DeviceID
        {
            get { return SystemHelper.deviceUniqueID; }
        }

        void Awake()
        {
            GameConfigs = JsonUtility.FromJson<GameConfigModel>(((TextAsset)Resources.Load("GameConfigs")).text);
            StoreData = JsonUtility.FromJson<StoreDataModel>(((TextAsset)Resources.Load("StoreData")).text);
            configUserLevel = new ConfigUserLevel();
            SessionData = new SessionDataModel();
            gameObject.AddComponent<FirebaseHelper>();
        }

        void Start()
        {
            ProfileHelper.Instance.Initialize();
            ProfileHelper.Instance.InitializeUserData(null);
            ABTestManager.Instance.Initialize();
            CrossPromotionManager.Instance.Init(GameConfigs.crossPromotions);
            AudioManager.Instance.Initialize();
            AdHelper.Instance.Initialize();
            IAPManager.Instance.onPurchased += package => MessageBus.Announce(new Message(MessageBusType.ProductPurchased, (StorePackage)package));
            IAPManager.Instance.onPurchaseFailed += package => MessageBus.Announce(new Message(MessageBusType.PurchaseFailed, (StorePackage)package));
            DailyRewardManager.Instance.Init();

            // The first launch opens the welcome scene and offers the first reward; later ones open
            // the home screen and check today's reward and offers.
            if (PlayerPrefs.GetInt(LAUNCHED) == 0)
            {
                PlayerPrefs.SetInt(LAUNCHED, 1);
                PlayerPrefs.Save();
                SceneManager.Instance.OpenScene(Scenes.OnBoarding);
                DailyRewardManager.Instance.IsFirstTime = true;
                DailyRewardManager.Instance.CheckFirstReward();
            }
            else
            {
                SceneManager.Instance.OpenScene(Scenes.HomeUI, GroupHomeSceneType.SongList);
                DailyRewardManager.Instance.CheckToday();
            }
            if (!string.IsNullOrEmpty(GameConfigs.updatePrompt))
                SceneManager.Instance.OpenPopup(Scenes.UpdatePopup, null);
        }

        /// <summary>
        /// Hands the pause and the resume to the managers that act on them.
        /// </summary>
        void OnApplicationPause(bool pause)
        {
            if (pause)
            {
                DailyRewardManager.Instance.OnAppPause();
                Singleton<NotificationManager>.Instance.OnAppPause();
            }
            else
            {
                // The resume right after Awake comes before Start has loaded the profile and Init.
                if (DailyRewardManager.Instance.Initialized)
                    DailyRewardManager.Instance.OnAppResume();
                Singleton<NotificationManager>.Instance.OnAppResume();
                BattleManager.Instance.OnAppResume();
            }
        }
    }
}
