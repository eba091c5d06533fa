using System;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    public class BattleManager
    {
        private const string DAILY_BATTLE_EVENT_KEY = "Daily Battle Event";
        private const string DAILY_BATTLE_REWARD = "DailyBattleReward";

        public string friendRoomCode;
        public bool goingToBattle;
        public string sceneName = string.Empty;
        public string stepName = string.Empty;

        private DateTime lastBattleDate = new DateTime(1970, 1, 1);
        private int lastDailyBattles;
        private bool dailyBattleRewardClaimed;
        private int dailyEventSent = 1;

        #region Singleton

        private static BattleManager instance;

        private BattleManager()
        {
            Reload();
        }

        public static BattleManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new BattleManager();
                }
                return instance;
            }
        }

        public void OnAppResume()
        {
            Reload();
        }

        public void Reload()
        {
            LoadDailyReward();
            dailyEventSent = PlayerPrefs.GetInt(DAILY_BATTLE_EVENT_KEY);
        }

        private void SaveDailyReward()
        {
            var rewardData = lastBattleDate.ToString("yyyy-MM-dd") + "_" + lastDailyBattles + "_" + dailyBattleRewardClaimed;
            PlayerPrefs.SetString(DAILY_BATTLE_REWARD, rewardData);
        }

        private void LoadDailyReward()
        {
            var rewardData = PlayerPrefs.GetString(DAILY_BATTLE_REWARD);
            if (string.IsNullOrEmpty(rewardData))
            {
                lastBattleDate = DateTime.Today;
                lastDailyBattles = 0;
                dailyBattleRewardClaimed = false;
            }
            else
            {
                var parts = rewardData.Split('_');

                lastBattleDate = DateTime.Parse(parts[0]);
                lastDailyBattles = int.Parse(parts[1]);
                dailyBattleRewardClaimed = bool.Parse(parts[2]);

                // Reset lastDailyBattles if it is not today
                if (DateTime.Today.Year != lastBattleDate.Year ||
                    DateTime.Today.DayOfYear != lastBattleDate.DayOfYear)
                {
                    lastDailyBattles = 0;
                    dailyBattleRewardClaimed = false;
                }
            }
        }

        private bool PlayedBattleToday
        {
            get
            {
                return DateTime.Today.Year == lastBattleDate.Year &&
                       DateTime.Today.DayOfYear == lastBattleDate.DayOfYear;
            }
        }

        public int TodayBattles
        {
            get { return lastDailyBattles; }
        }

        public bool DailyRewardClaimed
        {
            get { return dailyBattleRewardClaimed; }
        }

        public bool DailyRewardClaimable
        {
            get
            {
                return PlayedBattleToday &&
                       TodayBattles >= SingletonMono<GameManager>.Instance.GameConfigs.dailyBattlesForReward;
            }
        }

        public void ClaimDailyReward()
        {
            if (DailyRewardClaimable &&
                !DailyRewardClaimed)
            {
                SingletonMono<ProfileHelper>.Instance.CurrentDiamond += SingletonMono<GameManager>.Instance.GameConfigs.dailyBattleRewardAmount;
                dailyBattleRewardClaimed = true;
                SaveDailyReward();
            }
        }

        public void OnBattlePlayed()
        {
            if (PlayedBattleToday)
            {
                lastDailyBattles++;

                if (TodayBattles == 5 &&
                    dailyEventSent == 0)
                {
                    dailyEventSent = 1;
                    PlayerPrefs.SetInt(DAILY_BATTLE_EVENT_KEY, 1);
                }
            }
            else
            {
                dailyEventSent = 0;
                lastBattleDate = DateTime.Today;
                lastDailyBattles = 1;
                dailyBattleRewardClaimed = false;
            }

            SaveDailyReward();
        }

        #endregion

        public string GenerateUserName()
        {
            string user_name = PlayerPrefs.GetString("name_online", string.Empty);
            if (user_name == string.Empty)
            {
                user_name = UnityEngine.Random.Range(100000, 999999).ToString();
                PlayerPrefs.SetString("name_online", user_name);
                PlayerPrefs.Save();
            }
            return user_name;
        }

        public void GetUserInfo(out string user_id, out string user_name)
        {
            user_id = "UserId_" + SystemHelper.deviceUniqueID;
            user_name = "Player_" + GenerateUserName();
        }

        public void JoinBattle(object data = null)
        {
            friendRoomCode = null;
            goingToBattle = false;
            if (!CheckSufficientDiamonds()) return;

            SingletonMono<SceneManager>.Instance.OpenScene(ProjectConstants.Scenes.JoinRoom, data, true);
        }

        public void Replay()
        {
            goingToBattle = false;
            if (!CheckSufficientDiamonds()) return;

            Evvezo.Utils.AnalyticsHelper.Instance.LogBattleLobbyOpen("Replay");
            SingletonMono<SceneManager>.Instance.OpenScene(ProjectConstants.Scenes.JoinRoom, null, true);
        }

        private static bool CheckSufficientDiamonds()
        {
            if (SingletonMono
            <ProfileHelper>.Instance.CurrentDiamond < SingletonMono<GameManager>.Instance.GameConfigs.rubyForOnline)
            {
                Evvezo.Utils.AnalyticsHelper.Instance.LogRewardVideoButtonShown("Lack Diamonds For Battle", "183");
                
                string content = Localization.Get("183").Replace("{0}", SingletonMono<GameManager>.Instance.GameConfigs.rubyForOnline.ToString());
                string buttonLeftTitle = Localization.Get("exit_online");
                
                SingletonMono<SceneManager>.Instance.OpenPopup(ProjectConstants.Scenes.MessageBoxWithButtons, new MessageBoxDataModel(content, buttonLeftTitle, ()=>
                {
                    SingletonMono<SceneManager>.Instance.CloseScene();
                }, Localization.Get("227"), () =>
                {
                    SingletonMono<SceneManager>.Instance.CloseScene();
                    Evvezo.Utils.AnalyticsHelper.Instance.LogRewardVideoButtonClicked("Lack Diamonds For Battle");
                    Evvezo.Utils.AdHelper.Instance.ShowRewardVideo(Evvezo.Utils.RewardType.Ruby, null);
                }));
                return false;
            }
            return true;
        }

        public void HandleError(int result_code = -102)
        {
            Evvezo.Utils.AnalyticsHelper.Instance.LogOnline("MP OnConnectionError");

            string message = String.Empty;
            Debug.Log("result_code " + result_code);

            if (result_code == -130)
            {
                Debug.Log("need update");
                message = Localization.Get("233");
            }
            else if(result_code == -110)
            {
                Debug.Log("room full");
                message = Localization.Get("232");
            }
             else if(result_code == -102)
            {
                Debug.Log("not_found");
                message = Localization.Get("232");
            }                        
            else                
            {
                message = Localization.Get("187");
            }
            SingletonMono<SceneManager>.Instance.OpenPopup(ProjectConstants.Scenes.MessageInviteFriends, new MessageBoxDataModel(message, () => {
                SingletonMono<SceneManager>.Instance.OpenScene(ProjectConstants.Scenes.HomeUI, GroupHomeSceneType.BattleHome);

                // open appstore again
                if (result_code == -130)
                {
#if UNITY_IOS
                    string url = "https://itunes.apple.com/app/id0000000000";
#else
                    string url = "https://play.google.com/store/apps/details?id=com.example.pianogame";
#endif

                    Application.OpenURL(url);
                }
            }));
        }

        public void OnDisconnected()
        {
            Evvezo.Utils.AnalyticsHelper.Instance.LogBattleDisconnected();
            SingletonMono<SceneManager>.Instance.OpenPopup(ProjectConstants.Scenes.MessageBoxWithButtons, new MessageBoxDataModel(Localization.Get("188"), ()=>
            {
                SingletonMono<SceneManager>.Instance.OpenScene(ProjectConstants.Scenes.HomeUI, GroupHomeSceneType.BattleHome);
            }));
        }

        public void Leave()
        {
            if (AvNetworkManager.Instance.IsConnecting)
            {
                if(AvNetworkManager.Instance.IsEnableProtobuf())
                {
                    SingletonMono<ProtobufServerManager>.Instance.DisconnectToServer();
                }
                else
                {
                    AvNetworkManager.Instance.Client().MakeDisconnect();
                }                               
            }
        }

        public int CalculateVictoryReward()
        {
            int amount = 0;

            for (int i = 0; i < AvNetworkManager.Instance.Room.list_player_view.Count; i++)
            {
                if (AvNetworkManager.Instance.Room.list_player_view[i].game_status != (int)GameStatus.GAME_DIE)
                {
                    amount++;
                }
            }

        return Mathf.RoundToInt(SingletonMono<GameManager>.Instance.GameConfigs.pecentRewardOnline * SingletonMono<GameManager>.Instance.GameConfigs.rubyForOnline * amount);
        }

    
    }
}
