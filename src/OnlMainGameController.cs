/*
 * Runs one online match screen from level load to result. On enable it subscribes to room events
 * on the message bus and loads the session song. OnLevelLoaded reports the tile count to the
 * server and shows the waiting room. The ready-to-play event starts gameplay behind a three-second
 * countdown, and the finish event sorts players by score and plays a win or lose sequence before
 * the result panel opens. Sync events copy other players' rows into the room held by
 * AvNetworkManager. Disconnect, kick-out and start-error events set hasError and open a popup that
 * returns to the battle home scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Evvezo.PianoChallenge;
using Evvezo.Utils;
using Evvezo.Utils.MessageBus;
using FullSerializer;
using JsonFx.Json;
using UnityEngine;

public class OnlMainGameController : SSController
{
    [SerializeField]
    private WaittingPanelControll waitingRoom;

    [SerializeField]
    private CountDownController countdown;

    [SerializeField]
    private GameObject countdownObj;

    [SerializeField]
    private ResultOnlineController result;

    [SerializeField]
    private PlayerInGameController inGamePlayerControll;

    [SerializeField]
    private GameObject winnerPanel;

    /// <summary>
    /// Set when the finish event arrives, so OnMeDie stops calling result.Setup and the finish
    /// coroutines take over the result panel.
    /// </summary>
    private bool onFinishRoom;

    /// <summary>
    /// Reset on enable. While true, a disconnect skips the ruby refund branch.
    /// </summary>
    private bool isAppHasPause;

    /// <summary>
    /// Makes the disconnect refund happen at most once between enables.
    /// </summary>
    private bool isAddRuby;

    [SerializeField]
    private LevelLoader levelLoader;

    private LevelDataModel levelData;

    [SerializeField]
    private Gameplay gameplay;

    [Header("SFX")]
    [SerializeField]
    private AudioClip winSound;

    [SerializeField]
    private AudioClip loseSound;

    /// <summary>
    /// Set by the disconnect, kick-out and start-error handlers. A second disconnect event returns
    /// at once instead of logging again and opening another popup.
    /// </summary>
    private bool hasError;

    /// <summary>
    /// Assigned in OnLevelLoaded. OnMeDie, hideGameplay and StartNewGame use it, so they depend on
    /// the level having loaded first.
    /// </summary>
    private GameObject gameplayUi;

    public override void OnSet(object data)
    {
    }

    public override void OnEnable()
    {
        GameManager.Instance.SessionData.playMode = GAME_PLAY_MODE.ONLINE;
        BattleManager.Instance.sceneName = "Loading";

        // Removing the handler before adding it keeps a single OnLevelLoaded handler if the loader
        // already holds one from an earlier enable.
        levelLoader.OnLevelLoaded -= OnLevelLoaded;
        levelLoader.OnLevelLoaded += OnLevelLoaded;
        levelLoader.gameObject.SetActive(true);
        waitingRoom.gameObject.SetActive(false);
        result.gameObject.SetActive(false);

        // These handlers are added without a prior remove, so every enable must be matched by
        // OnDisable before the next one.
        countdown.countDownCompleted += CountDownCompleted;
        MessageBus.Instance.Subscribe(MessageBusType.Evt_Room_Sync_Status, OnRoomSyncStatus);
        MessageBus.Instance.Subscribe(MessageBusType.Evt_Room_Ready_To_Play, OnRoomReadyToPlay);
        MessageBus.Instance.Subscribe(MessageBusType.Evt_Room_Finish, OnRoomFinish);
        MessageBus.Instance.Subscribe(MessageBusType.Evt_Kick_out, OnRoomKickout);
        MessageBus.Instance.Subscribe(MessageBusType.Evt_SyncBehaviorToRoom, OnRoomSyncBehavior);
        MessageBus.Instance.Subscribe(MessageBusType.Evt_Room_Error_To_Play, OnRoomErrorToPlay);
        MessageBus.Instance.Subscribe(MessageBusType.OnMeDieOnline, OnMeDie);
        MessageBus.Instance.Subscribe(MessageBusType.Evt_Online_Disconnect, OnServerDisconnect);

        isAppHasPause = false;
        isAddRuby     = false;
        // Loading starts only after the handlers are attached, so the level-loaded callback finds
        // them in place.
        levelLoader.LoadLevel(GameManager.Instance.SessionData.song);
    }

    public override void OnDisable()
    {
        levelLoader.OnLevelLoaded -= OnLevelLoaded;
        countdown.countDownCompleted -= CountDownCompleted;
        MessageBus.Instance.Unsubscribe(MessageBusType.Evt_Room_Sync_Status, OnRoomSyncStatus);
        MessageBus.Instance.Unsubscribe(MessageBusType.Evt_Room_Ready_To_Play, OnRoomReadyToPlay);
        MessageBus.Instance.Unsubscribe(MessageBusType.Evt_Room_Finish, OnRoomFinish);
        MessageBus.Instance.Unsubscribe(MessageBusType.Evt_Kick_out, OnRoomKickout);
        MessageBus.Instance.Unsubscribe(MessageBusType.Evt_SyncBehaviorToRoom, OnRoomSyncBehavior);
        MessageBus.Instance.Unsubscribe(MessageBusType.Evt_Room_Error_To_Play, OnRoomErrorToPlay);
        MessageBus.Instance.Unsubscribe(MessageBusType.OnMeDieOnline, OnMeDie);
        MessageBus.Instance.Unsubscribe(MessageBusType.Evt_Online_Disconnect, OnServerDisconnect);

        base.OnDisable();
    }

    public void LeaveRoom()
    {
        // Calls OnDisable directly, which detaches all handlers while the GameObject stays active.
        OnDisable();
    }

    private void OnServerDisconnect(Message obj)
    {
        if (hasError)
        {
            return;
        }

        hasError = true;
        AnalyticsHelper.Instance.LogBattleDisconnected();
        // issue stays 1 when neither branch below applies. It becomes -1 when the room has already
        // finished. It becomes 2 only when a ruby backup is allowed, the app was not paused and
        // the disconnect window has passed.
        int  issue = 1;
        long t1    = DateTime.Now.Ticks;

        if (AvNetworkManager.Instance.IsFinishRoom == true)
        {
            Debug.LogError("Room Da finish roi ne");
            issue = -1;
        }
        else if (AvNetworkManager.Instance.IsCanBackupRuby == true && isAppHasPause == false)
        {
            long lastTimeDisconnect = ProfileHelper.Instance.LastTimeDisconnect;
            long dt                 = t1 - lastTimeDisconnect;

            // Compares in ticks. Example: with TIME_DISCONNECT_ALLOW = 60, the limit is 60 ×
            // 10,000,000 = 600,000,000 ticks. A disconnect 30 s after the last recorded one gives
            // 300,000,000, so issue stays 1 and only a warning is logged.
            if (dt > GameManager.Instance.GameConfigs.TIME_DISCONNECT_ALLOW * TimeSpan.TicksPerSecond)
            {
                // The time is recorded only when the refund is granted, so each later disconnect
                // inside the window is refused.
                ProfileHelper.Instance.LastTimeDisconnect = t1;
                issue = 2;
            }
            else
            {
                Debug.LogWarning("Khong thoa dieu kien:" + issue + "," + (t1 - ProfileHelper.Instance.LastTimeDisconnect) / TimeSpan.TicksPerSecond);
            }
        }

        Debug.LogError("OnServerDisconnect:" + issue);
        string strLog = "188";

        if (issue == 2)
        {
            if (isAddRuby == false)
            {
                isAddRuby = true;
                // Gives back the entry cost that CountDownCompleted deducted.
                ProfileHelper.Instance.CurrentDiamond += GameManager.Instance.GameConfigs.rubyForOnline;
            }

            strLog = "195";
        }

        // issue can only be 1, 2 or -1 here, so the popup always opens. Only the localization key
        // differs: "195" after a refund, "188" otherwise.
        if (issue > 0 || issue == -1)
        {
            SceneManager.Instance.OpenPopup(ProjectConstants.Scenes.MessageInviteFriends, new MessageBoxDataModel(Localization.Get(strLog), () => { SceneManager.Instance.OpenScene(ProjectConstants.Scenes.HomeUI, GroupHomeSceneType.BattleHome); }));
        }

        // Gameplay is paused in every branch.
        gameplay.PauseGame(true);
    }


    private void CountDownCompleted()
    {
        // The entry cost is charged only once the countdown ends, not when the room becomes ready.
        ProfileHelper.Instance.CurrentDiamond -= GameManager.Instance.GameConfigs.rubyForOnline;
        BattleManager.Instance.OnBattlePlayed();
        countdown.gameObject.SetActive(false);
        // Starts play by pressing the start note in code with a TouchCover built from 0.
        gameplay.noteStart.Press(new TouchCover(0));
    }

    /// <summary>
    /// Hides gameplay. Before the finish event it also opens the result panel in its waiting state.
    /// </summary>
    public void OnMeDie(Message mess)
    {
        gameplay.gameObject.SetActive(false);
        gameplayUi.SetActive(false);

        if (onFinishRoom == false)
            result.Setup();

        AnalyticsHelper.Instance.LogOnline("MP die");
    }

    private void OnRoomSyncStatus(Message obj)
    {
        M_S_Sync_Room_Status data = (M_S_Sync_Room_Status) obj.data;

        if (data != null && data.room != null)
        {
            // A missing room in the payload keeps the stored room, but the waiting list is
            // refreshed either way.
            AvNetworkManager.Instance.Room = data.room;
        }

        waitingRoom.RefreshSyncUI();
    }

    private void OnRoomReadyToPlay(Message obj)
    {
        M_S_Ready_Play_Room data = (M_S_Ready_Play_Room) obj.data;

        if (data != null && data.room != null)
        {
            AvNetworkManager.Instance.Room = data.room;
        }

        // Order matters: StartNewGame activates gameplay before the countdown starts, and the
        // player bar reads the room stored just above.
        levelLoader.gameObject.SetActive(false);
        waitingRoom.gameObject.SetActive(false);
        StartNewGame();
        countdownObj.gameObject.SetActive(true);
        countdown.StartCountDown(3);
        inGamePlayerControll.Setup();
        inGamePlayerControll.Refresh();
        // Logs whether this client owns the room by comparing its SID with owner_room_id.
        AnalyticsHelper.Instance.LogBattleStart(AvNetworkManager.Instance.Room != null && AvNetworkManager.Instance.SID == AvNetworkManager.Instance.Room.owner_room_id);

        if (AvNetworkManager.Instance.Room != null)
        {
            int level  = ProfileHelper.Instance.Level;
            int songId = AvNetworkManager.Instance.Room.song_id;
            AnalyticsHelper.Instance.LogBattlePlayerInfo(level, songId);
        }
    }

    private void OnRoomErrorToPlay(Message obj)
    {
        // Stops any later disconnect event from showing its own popup on top of this one.
        hasError = true;
        AnalyticsHelper.Instance.LogOnline("MP Battle Fail");
        SceneManager.Instance.OpenPopup(ProjectConstants.Scenes.MessageInviteFriends, new MessageBoxDataModel(Localization.Get("189"), () => { SceneManager.Instance.OpenScene(ProjectConstants.Scenes.HomeUI, GroupHomeSceneType.BattleHome); }));
    }

    private void OnRoomFinish(Message obj)
    {
        BattleManager.Instance.stepName         = "Finished";
        AvNetworkManager.Instance.IsFinishRoom  = true;
        M_S_Finish data = (M_S_Finish) obj.data;
        // Marked before sorting so OnMeDie no longer opens the waiting result.
        onFinishRoom = true;

        if (data != null && data.room != null)
        {
            fsData json = null;
            FileUtilities.JSONSerializer.TrySerialize(data, out json);
            Debug.Log(json.ToString());
            AvNetworkManager.Instance.Room = data.room;
        }

        inGamePlayerControll.Refresh();
        // ComparePlayerWithScore puts the leader at index 0. When data or data.room is null, the
        // previously stored room is sorted instead.
        AvNetworkManager.Instance.Room.list_player_view.Sort(new ComparePlayerWithScore());

        // This client counts as the winner when it leads with a score of zero or more. Either path
        // waits two seconds before the result is shown.
        if (AvNetworkManager.Instance.Room.list_player_view[0].score >= 0 && AvNetworkManager.Instance.Room.list_player_view[0].sid == AvNetworkManager.Instance.SID)
        {
            StartCoroutine(IEFinishGame(data));
        }
        else
        {
            StartCoroutine(waitShowResult(data));
        }
    }

    private void hideGameplay()
    {
        gameplay.gameObject.SetActive(false);
        gameplayUi.SetActive(false);
    }

    /// <summary>
    /// Lose path. Unlike IEFinishGame it skips result.Setup, because OnFinish activates the panel
    /// itself.
    /// </summary>
    private IEnumerator waitShowResult(M_S_Finish objReceive)
    {
        SingletonMono<AudioEffect>.Instance.PlaySound(loseSound);
        yield return new WaitForSeconds(2f);
        hideGameplay();
        result.OnFinish(objReceive);
        LeaveRoom();
    }

    private void OnRoomKickout(Message obj)
    {
        // Marks the error so a following disconnect event does not stack a second popup.
        hasError = true;
        SceneManager.Instance.OpenPopup(ProjectConstants.Scenes.MessageInviteFriends, new MessageBoxDataModel(Localization.Get("190"), () => { SceneManager.Instance.OpenScene(ProjectConstants.Scenes.HomeUI, GroupHomeSceneType.BattleHome); }));
    }

    private void OnRoomSyncBehavior(Message obj)
    {
        M_S_SyncUserBehavior data = (M_S_SyncUserBehavior) obj.data;

        if (data != null)
        {
            if (data.new_sync_data != null)
            {
                // The local row takes the score from the local counter, not the value sent by the
                // server.
                for (int i = 0; i < AvNetworkManager.Instance.Room.list_player_view.Count; i++)
                {
                    if (AvNetworkManager.Instance.Room.list_player_view[i].sid == AvNetworkManager.Instance.SID)
                    {
                        AvNetworkManager.Instance.Room.list_player_view[i].score = Counter.GetQuantity(Counter.KeyScore);
                        break;
                    }
                }

                for (int j = 0; j < data.new_sync_data.Count; j++)
                {
                    // Rows of other players are replaced whole by the entry with the same sid. The
                    // local player's own entry is skipped, and entries matching no row are
                    // dropped.
                    if (AvNetworkManager.Instance.SID != data.new_sync_data[j].sid)
                    {
                        for (int k = 0; k < AvNetworkManager.Instance.Room.list_player_view.Count; k++)
                        {
                            if (AvNetworkManager.Instance.Room.list_player_view[k].sid == data.new_sync_data[j].sid)
                            {
                                AvNetworkManager.Instance.Room.list_player_view[k] = data.new_sync_data[j];
                            }
                        }
                    }
                }

                // The result list is redrawn once it is visible; before that, the in-game score
                // bar is redrawn.
                if (result.gameObject.activeSelf)
                {
                    result.RefreshUI();
                }
                else
                {
                    inGamePlayerControll.Refresh();
                }
            }
        }
    }

    private IEnumerator IEFinishGame(M_S_Finish objReceive)
    {
        SingletonMono<AudioEffect>.Instance.PlaySound(winSound);
        winnerPanel.SetActive(true);
        // Holds the winner panel for two seconds before switching to the result panel.
        yield return new WaitForSeconds(2f);
        hideGameplay();
        result.Setup();
        result.OnFinish(objReceive);

        LeaveRoom();
    }

    internal void EndGame()
    {
        // Passes this controller as the scene data for the result scene.
        SceneManager.Instance.OpenScene(ProjectConstants.Scenes.ResultUI, this);
        SceneManager.Instance.MainMenu.ResetBackgroundColor();
    }

    private void StartNewGame()
    {
        gameplayUi.SetActive(true);
        gameplay.gameObject.SetActive(true);
        // Runs in ready-to-play after the waiting room, once gameplay objects are active again.
        levelLoader.OnReady();
    }

    public void OnLevelLoaded()
    {
        // The level's total tile count is sent as this client's readiness; the server reply is
        // only logged.
        int totalNumberOfNote = gameplay.GetTotalTiles();
        AnalyticsHelper.Instance.LogOnline("MP Player Ready Play");
        AvNetworkManager.SendRequestToServer(new RequestSyncReady(totalNumberOfNote), typeof(ResponseSyncReady), delegate(BaseResponse obj2)
        {
            ResponseSyncReady responseSyncReady = obj2 as ResponseSyncReady;
            Debug.LogWarning("ResponseSyncReady:" + JsonWriter.Serialize(responseSyncReady));
        });
        AnalyticsHelper.Instance.LogTimeMoveToGPToReadySong();
        // Caches the in-game UI root here for the later show and hide calls.
        gameplayUi = InGameUIController.instance.gameObject;
        gameplayUi.SetActive(false);
        levelLoader.gameObject.SetActive(false);
        // Gameplay stays hidden behind the waiting room until the ready-to-play event.
        gameplay.gameObject.SetActive(false);
        waitingRoom.gameObject.SetActive(true);
        waitingRoom.RefreshSyncUI();
    }

    public void OnTimeOut()
    {
        // A timeout while the loader is moving to gameplay is handled as a disconnect. The handler
        // is called with a null message, which it does not read.
        if (levelLoader.MovingToGameplay)
        {
            OnServerDisconnect(null);
        }

        // Leaves the battle whether or not the disconnect path ran.
        BattleManager.Instance.Leave();
    }

    public void OnHomeButtonClicked()
    {
        SceneManager.Instance.OpenScene(ProjectConstants.Scenes.HomeUI, GroupHomeSceneType.BattleHome);
    }

    public void OnRetryButtonClicked()
    {
        // Reloads the same session song, which fires OnLevelLoaded and the readiness request
        // again.
        levelLoader.LoadLevel(GameManager.Instance.SessionData.song);
    }
}
