using Evvezo.Utils;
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
        }

        void Start()
        {
            ProfileHelper.Instance.Initialize();
            ProfileHelper.Instance.InitializeUserData(null);
            ABTestManager.Instance.Initialize();
            CrossPromotionManager.Instance.Init(GameConfigs.crossPromotions);
            AudioManager.Instance.Initialize();
            SceneManager.Instance.OpenScene(Scenes.HomeUI, GroupHomeSceneType.SongList);
        }
    }
}
