/*
 * Shows the online result list and records the match outcome in the profile. Setup opens the panel
 * in a waiting state and hides unused rows. RefreshUI re-sorts the shared room and redraws rows as
 * sync events arrive. OnFinish shows the final ranking and either adds a win with a ruby reward or
 * records a loss. OnMeLost records a loss only once until Setup clears its flag.
 */
using System;
using System.Collections.Generic;
using Evvezo.PianoChallenge;
using Evvezo.Utils;
using UnityEngine;

public class ResultOnlineController : MonoBehaviour
{
    public List<ResultOnlineItemView> listItem;

    public UILabel lbStatusGame;

    private bool roomfinished;

    private M_S_Finish objReceive;

    private bool imLost;
    private int myIndex;
    private int nPlayers;

    public OnlMainGameController olnControll;

    private void Start()
    {
        // Found at Start; CloseSocket needs it to leave the room.
        olnControll = FindObjectOfType<OnlMainGameController>();
    }

    public void Setup()
    {
        BattleManager.Instance.sceneName = "Result";

        try
        {
            // With a null room this line throws before the check below. The empty catch absorbs
            // it, and RefreshUI then returns on its own null check.
            nPlayers = AvNetworkManager.Instance.Room.list_player_view.Count;

            imLost   = false;

            if (AvNetworkManager.Instance.Room == null)
            {
                return;
            }

            AnalyticsHelper.Instance.LogOnline("MP Player Finish");
            gameObject.SetActive(true);
            lbStatusGame.text = Localization.Get("191");

            // Rows past the player count are hidden.
            if (AvNetworkManager.Instance.Room.list_player_view.Count < listItem.Count)
            {
                for (int i = AvNetworkManager.Instance.Room.list_player_view.Count; i < listItem.Count; i++)
                {
                    listItem[i].gameObject.SetActive(false);
                }
            }
        }
        catch (Exception e)
        {
        }

        RefreshUI();
    }

    private void OnMeLost()
    {
        if (imLost)
        {
            return;
        }

        imLost = true;

        // Sets the rating to 0 and adds one loss.
        SingletonMono<ProfileHelper>.Instance.BattleRating = 0;
        SingletonMono<ProfileHelper>.Instance.Loses++;
    }


    private void OnDisable()
    {
        // Closing the panel before OnFinish has run counts as a loss.
        if (roomfinished == false)
        {
            OnMeLost();
        }
    }

    public void OnFinish(M_S_Finish _objReceive)
    {
        if (AvNetworkManager.Instance.SyncMeData != null)
        {
            AnalyticsHelper.Instance.LogBattlePointRange(AvNetworkManager.Instance.SyncMeData.score);
        }

        roomfinished = true;
        objReceive   = _objReceive;

        gameObject.SetActive(true);
        lbStatusGame.text = Localization.Get("192");

        // Rows past the player count are hidden.
        if (AvNetworkManager.Instance.Room.list_player_view != null && AvNetworkManager.Instance.Room.list_player_view.Count < listItem.Count)
        {
            for (int i = AvNetworkManager.Instance.Room.list_player_view.Count; i < listItem.Count; i++)
            {
                listItem[i].gameObject.SetActive(false);
            }
        }


        AvNetworkManager.Instance.Room.list_player_view.Sort(new ComparePlayerWithScore());


        for (int i = 0; i < AvNetworkManager.Instance.Room.list_player_view.Count; i++)
        {
            // Every row but the leader gets true as the second argument. ShowRubyResult receives
            // the row's rank.
            listItem[i].RefreshItem(AvNetworkManager.Instance.Room.list_player_view[i], i != 0);
            listItem[i].ShowRubyResult(i);
        }

        AvNetworkManager.Instance.Room.list_player_view.Sort(new ComparePlayerWithScore());

        //Define winner
        AnalyticsHelper.Instance.LogOnline("MP Battle Finish");

        // A win needs the local player first with a score above zero. Otherwise the loss is
        // recorded.
        if (AvNetworkManager.Instance.Room.list_player_view[0].sid == AvNetworkManager.Instance.SID &&
            AvNetworkManager.Instance.Room.list_player_view[0].score > 0)
        {
            SingletonMono<ProfileHelper>.Instance.BattleRating = 1;

            SingletonMono<ProfileHelper>.Instance.Wins += 1;

            if (AvNetworkManager.Instance.Room != null)
            {
                // The reward amount comes from BattleManager.CalculateVictoryReward.
                SingletonMono<ProfileHelper>.Instance.CurrentDiamond += BattleManager.Instance.CalculateVictoryReward();
            }
        }
        else
        {
            OnMeLost();
        }
    }

    public void RefreshUI()
    {
        if (AvNetworkManager.Instance.Room == null)
        {
            return;
        }

        AvNetworkManager.Instance.Room.list_player_view.Sort(new ComparePlayerWithScore());

        int count = AvNetworkManager.Instance.Room.list_player_view.Count;
        List<ServerPlayerView> list_player_view = AvNetworkManager.Instance.Room.list_player_view;

        ServerPlayerView lsPlayer = AvNetworkManager.Instance.Room.list_player_view[0];

        int notPlay   = count;
        myIndex = 0;

        // Starts at 1, so the leader is never marked dead or counted. A local player anywhere
        // below the top is set to GAME_DIE and recorded as lost.
        for (int i = 1; i < count; i++)
        {
            ServerPlayerView player = list_player_view[i];

            if (AvNetworkManager.Instance.SID == player.sid)
            {
                myIndex = i;
                
                player.game_status = (int)GameStatus.GAME_DIE;
                OnMeLost();
            }

            if (player.game_status == (int)GameStatus.GAME_DIE)
            {
                // notPlay ends as the player count minus the dead players below the top.
                notPlay--;
            }
        }

        for (int i = 0; i < count; i++)
        {
            ServerPlayerView player = list_player_view[i];
            // Example: four players with two dead below the top gives notPlay 2, so rows 2 and 3
            // get true only if their status is GAME_DIE.
            listItem[i].RefreshItem(player, ((i >= notPlay) && (player.game_status == (int)GameStatus.GAME_DIE)));
        }
    }

    public void CloseResult()
    {
        AnalyticsHelper.Instance.LogOnline("MP Result Exit");

        CloseSocket();
        SceneManager.Instance.OpenScene(ProjectConstants.Scenes.HomeUI, GroupHomeSceneType.BattleHome);
    }

    public void ContinueOnline()
    {
        BattleManager.Instance.Replay();
    }

    public void CloseSocket()
    {
        // Leaves the room and disconnects only when protobuf transport is enabled; otherwise
        // nothing happens.
        if (AvNetworkManager.Instance.IsEnableProtobuf())
        {
            olnControll.LeaveRoom();
            ProtobufServerManager.Instance.DisconnectToServer();
        }
    }
}
