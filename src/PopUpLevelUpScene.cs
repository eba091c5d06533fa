/*
 * Shows level-up popups one level at a time from a list of levels passed in, with the first
 * level's ruby reward and an optional double-reward video button. Closing drops the first level,
 * opens the song-unlock popup for it and announces SongUnlocked. Collecting then reopens this
 * popup with the rest of the list until it is empty. The initialized flag ignores collect requests
 * before OnSet and after a close.
 */
using System.Collections.Generic;
using UnityEngine;

public class PopUpLevelUpScene : SSController
{
    [SerializeField]
    UILabel     lblCongfu;
    [SerializeField]
    UILabel     lblRuby;
    [SerializeField]
    GameObject btnCollect;
    [SerializeField]
    GameObject btnDouble;

    bool        initialized;

    private List<int> ListLevelUp;
    private Evvezo.PianoChallenge.SongDataModel newSong;

    public override void OnSet(object data)
    {
        SingletonMono<AudioEffect>.Instance.PlaySound(SingletonMono<AudioEffect>.Instance.levelUpSound);
        // A null or empty list closes the popup at once.
        if(data != null && (data as List<int>).Count > 0)
        {

            ListLevelUp = (data as List<int>);

            // The localized text has its dash replaced by the new level number.
            this.lblCongfu.text = Localization.Get("271").Replace("-", ListLevelUp[0].ToString());
            int RewardRuby = Evvezo.PianoChallenge.GameManager.Instance.configUserLevel.GetConfigUserByLevel(ListLevelUp[0]).RewardRuby;

            this.lblRuby.text = "+" + RewardRuby;

            Evvezo.Utils.AnalyticsHelper.Instance.LogLevelUp(ListLevelUp[0]);

            // Status -1 or 0 hides both reward buttons; the other branch shows only the double
            // button.
            if (Evvezo.Utils.AdHelper.Instance.chineseVideoStatus == -1 || Evvezo.Utils.AdHelper.Instance.chineseVideoStatus == 0)
            {
                btnCollect.SetActive(false);
                btnDouble.SetActive(false);
            }
            else if (Evvezo.Utils.AdHelper.Instance.chineseVideoStatus == 1 || Application.internetReachability != NetworkReachability.NotReachable)
            {
                // Reached when status is 1, or for any other status when the device has network
                // access; otherwise the buttons keep their current state.
                Evvezo.Utils.AnalyticsHelper.Instance.LogDoubleRewardButtonShown(ProjectConstants.SceneNames.GetSceneName(ProjectConstants.Scenes.LevelUpPopUp));
                btnCollect.SetActive(false);
                btnDouble.SetActive(true);
            }


        }
        else
        {
            ClosePopUp();
        }

        initialized = true;
    }

    void SetSongListUnlock(int level)
    {
        // The full list goes to the unlock popup, while its first song is kept for the
        // SongUnlocked message; with no songs, newSong keeps its earlier value.
        var listSong = Evvezo.PianoChallenge.GameManager.Instance.StoreData.GetSongDataModelByLevel(level);
        if (listSong != null && listSong.Count > 0)
        {
            newSong = listSong[0];
            Evvezo.PianoChallenge.SceneManager.Instance.OpenPopup(ProjectConstants.Scenes.UnlockSongPopup, listSong);
        }
    }

    public void OnClickCollect()
    {
        if (!initialized)
            return;
        
        // Closing first removes the shown level, so the reopen below sees only the remaining ones:
        // [5, 6] reopens with [6], and [6] ends the chain.
        ClosePopUp();

        if (ListLevelUp != null && ListLevelUp.Count > 0)
        {
            SingletonMono<Evvezo.PianoChallenge.SceneManager>.Instance.OpenPopup(ProjectConstants.Scenes.LevelUpPopUp, ListLevelUp);
        }

    }

    /// <summary>
    /// Order matters: the unlock popup needs the first level before RemoveAt drops it. A null or
    /// empty list only closes the popup.
    /// </summary>
    public void ClosePopUp() {
        initialized = false;
        Evvezo.PianoChallenge.SceneManager.Instance.CloseScene();
        if (ListLevelUp != null && ListLevelUp.Count > 0)
        {
            SetSongListUnlock(ListLevelUp[0]);
            ListLevelUp.RemoveAt(0);
        }
        Evvezo.Utils.MessageBus.MessageBus.Announce(new Evvezo.Utils.MessageBus.Message(MessageBusType.SongUnlocked, newSong));

    }
    /// <summary>
    /// Does nothing unless the watched-video count is above 0. Status 1 adds the first level's
    /// RewardRuby to diamonds after the video, reading it before ClosePopUp removes that level;
    /// other statuses just close.
    /// </summary>
    public void DoubleRewardVideo()
    {
        if (Evvezo.PianoChallenge.ProfileHelper.Instance.WatchedVideoCountDiamond > 0)
        {
            Evvezo.Utils.AnalyticsHelper.Instance.LogDoubleRewardButtonClicked(ProjectConstants.Scenes.LevelUpPopUp.ToString());
            if (Evvezo.Utils.AdHelper.Instance.chineseVideoStatus == 1)
            {
                Evvezo.Utils.AdHelper.Instance.ShowRewardVideo(Evvezo.Utils.RewardType.DoubleReward,
                        delegate () {
                            Evvezo.Utils.AnalyticsHelper.Instance.LogRewardVideoWatched();
                            int RewardRuby = Evvezo.PianoChallenge.GameManager.Instance.configUserLevel.GetConfigUserByLevel(ListLevelUp[0]).RewardRuby;
                            Evvezo.PianoChallenge.ProfileHelper.Instance.CurrentDiamond += RewardRuby;

                            ClosePopUp();
                    
                        },
                    null);
            }
            else
            {
                ClosePopUp();
            }
        }


    }

    /// <summary>
    /// The back key acts like collect.
    /// </summary>
    public override void OnKeyBack()
    {
        OnClickCollect();
    }
}
