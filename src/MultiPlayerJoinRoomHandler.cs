/*
 * Runs the multiplayer lobby: it logs in to the game server, joins a room, and keeps four player
 * slots, the owner controls and an auto-start countdown in step with the room the server reports.
 * OnSet waits briefly, then runs a chain of callbacks (connect, login, join room), and each step
 * runs only if the one before succeeded. After that, server events arrive through the message bus,
 * to which OnEnable subscribes and OnDisable and LeaveRoom unsubscribe. Every room update goes
 * through ProcessUpdateRoomStatus, which stores the room, restarts the countdown and rebuilds the
 * slots. A move-to-gameplay event picks the song and opens the online game scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Evvezo.PianoChallenge;
using Evvezo.Utils;
using Evvezo.Utils.MessageBus;
using DG.Tweening;
using JsonFx.Json;
using UnityEngine;

public class MultiPlayerJoinRoomHandler : SSController
{
    private RoomServerData room;
    [SerializeField] List<MutilItemView> listItemView;
    [SerializeField] GameObject playBtn, exit, exitMiddle, chat;
    [SerializeField] UILabel lbShowRubyForOnline;
    [SerializeField] UILabel lbRubyNumberForOnline;

    /// <summary>
    /// Whole seconds counted by Update since the last room update; SetTimeOnline sets it back to
    /// zero.
    /// </summary>
    private int countSecond = 0;

    /// <summary>
    /// Server time of the last room update, converted from the room's last_update value.
    /// </summary>
    private DateTime cacheTime = DateTime.MinValue;

    private void SetTimeOnline(long javaTime)
    {
        cacheTime = GameUtils.UnixTimeToDateTime(javaTime);
        countSecond = 0;
    }

    /// <summary>
    /// Estimated current server time: the last update time plus the seconds counted since then.
    /// </summary>
    private DateTime GetTimeOnline()
    {
        return cacheTime.AddSeconds(countSecond);
    }

    /// <summary>
    /// Countdown shown in the first empty slot: time_auto_start minus the seconds since the last
    /// room update, never below zero. For example, 30 with countSecond 12 gives 18, and with
    /// countSecond 35 gives 0. It is 0 while no room is known.
    /// </summary>
    public int getRemainingTime()
    {
        if (room == null) return 0;
        int t = room.time_auto_start - countSecond;
        return t <= 0 ? 0 : t;
    }

    private float lastUpdate = 0;

    /// <summary>
    /// Uses real time, so the count keeps going when the time scale changes. Because lastUpdate
    /// moves to the frame that ticked, each tick takes a little over one second.
    /// </summary>
    void Update()
    {
        float now = Time.realtimeSinceStartup;
        if (now - lastUpdate > 1f)
        {
            lastUpdate = now;
            countSecond++;
        }
    }

    /// <summary>
    /// Before the server answers, slot 0 shows the local profile and the other three show
    /// placeholders. They get no lobby reference, so they show no countdown. The empty sid makes
    /// MutilItemView treat slot 0 as the local player.
    /// </summary>
    public override void OnEnable()
    {
        ServerPlayerView p = new ServerPlayerView();
        p.numberDiamond = SingletonMono<ProfileHelper>.Instance.CurrentDiamond;
        p.wins = SingletonMono<ProfileHelper>.Instance.Wins;
        p.loses = SingletonMono<ProfileHelper>.Instance.Loses;
        BattleManager.Instance.GetUserInfo(out p.user_id, out p.user_name);
        p.sid = string.Empty;

        listItemView[0].OnPlayerJoined(p);
        listItemView[1].OnNoPlayerJoined(null, true);
        listItemView[2].OnNoPlayerJoined(null, true);
        listItemView[3].OnNoPlayerJoined(null, true);
        chat.SetActive(false);

        // These five subscriptions must match the five removals in OnDisable, or handlers would
        // run again after the lobby closes.
        SingletonMono<MessageBus>.Instance.Subscribe(MessageBusType.Evt_Room_Join_Status, OnServerRoomJoinStatus);
        SingletonMono<MessageBus>.Instance.Subscribe(MessageBusType.Evt_Room_MoveTo_Gameplay, OnServerRoomMoveToGamePlay);

        SingletonMono<MessageBus>.Instance.Subscribe(MessageBusType.Evt_HasError, OnServerHasError);
        SingletonMono<MessageBus>.Instance.Subscribe(MessageBusType.Evt_Room_Chat, OnServerRoomChat);
        SingletonMono<MessageBus>.Instance.Subscribe(MessageBusType.Evt_Online_Disconnect, OnServerDisconnect);

        base.OnEnable();
        lbShowRubyForOnline.text = Localization.Get("297").Replace("{0}", SingletonMono<GameManager>.Instance.GameConfigs.rubyForOnline.ToString()); 
    }

    public override void OnDisable()
    {
        SingletonMono<MessageBus>.Instance.Unsubscribe(MessageBusType.Evt_Room_Join_Status, OnServerRoomJoinStatus);
        SingletonMono<MessageBus>.Instance.Unsubscribe(MessageBusType.Evt_Room_MoveTo_Gameplay, OnServerRoomMoveToGamePlay);

        SingletonMono<MessageBus>.Instance.Unsubscribe(MessageBusType.Evt_HasError, OnServerHasError);
        SingletonMono<MessageBus>.Instance.Unsubscribe(MessageBusType.Evt_Room_Chat, OnServerRoomChat);
        SingletonMono<MessageBus>.Instance.Unsubscribe(MessageBusType.Evt_Online_Disconnect, OnServerDisconnect);

        base.OnDisable();
    }

    public override void OnSet(object data)
    {
        StartNewRoom();
    }

    /// <summary>
    /// Clears the previous room so getRemainingTime returns 0 until the server sends a new one.
    /// </summary>
    private void StartNewRoom()
    {
        AnalyticsHelper.Instance.LogTimeBeginBattle();
        this.room = null;
        lbRubyNumberForOnline.text = "x" + SingletonMono<GameManager>.Instance.GameConfigs.rubyForOnline;
        StartCoroutine(IEJoinRoom());
    }

    private IEnumerator IEJoinRoom()
    {
        yield return new WaitForSeconds(0.2f);
        OnJoinRoom();
    }

    /// <summary>
    /// Connect, then login, then join. A maintenance result is checked before the general failure
    /// check, so it opens its own popup instead of the error handler.
    /// </summary>
    public void OnJoinRoom()
    {
        SingletonMono<AvNetworkManager>.Instance.ResetSyncData();
        SingletonMono<AvNetworkManager>.Instance.Connect(delegate (object obj1)
        {
            string userId;
            string userName;

            BattleManager.Instance.GetUserInfo(out userId, out userName);

            AnalyticsHelper.Instance.LogOnline("MP Login");

            AvNetworkManager.SendRequestToServer(new RequestLogin(userId, userName), typeof(ResponseLogin), delegate (BaseResponse obj2)
            {
                ResponseLogin response = obj2 as ResponseLogin;
                if (response.result_code == (int)ServerStatusCode.SERVER_IS_MAINTAIN)
                {
                    Debug.Log("Server MainTain:" + response.result_code);
                    this.OnServerMaintain();
                    return;
                }

                if (response.result_code != (int)ServerStatusCode.SUCCESS)
                {
                    Debug.Log("Login Have Error, with error code:" + response.result_code);
                    this.OnConnectionError(response.result_code);
                    return;
                }

                // The session id must be stored before the room is processed, because
                // ProcessUpdateRoomStatus compares sids with it to find the owner and the local
                // slot.
                SingletonMono<AvNetworkManager>.Instance.SID = response.sid;
                SingletonMono<AvNetworkManager>.Instance.PlayerId = response.user_id;
                SingletonMono<AvNetworkManager>.Instance.PlayerName = response.user_name;

                AnalyticsHelper.Instance.LogOnline("MP Player Join Room");
                try
                {
                    AvNetworkManager.SendRequestToServer(new RequestJoinRoom(), typeof(ResponseJoinRoom), delegate (BaseResponse obj3)
                    {
                        ResponseJoinRoom joinResponse = obj3 as ResponseJoinRoom;

                        Debug.LogWarning(JsonWriter.Serialize(joinResponse));
                        // A success code with no room is treated as a failure, and the raw result
                        // code is passed on.
                        if (joinResponse.result_code != (int)ServerStatusCode.SUCCESS || joinResponse.room == null)
                        {
                            OnConnectionError(joinResponse.result_code);
                            return;
                        }
                        else if (joinResponse.room != null)
                        {
                            SingletonMono<AvNetworkManager>.Instance.Room = joinResponse.room;
                            SingletonMono<AvNetworkManager>.Instance.RoomId = joinResponse.room.room_id;

                            // A room list holding only this player means the room was just
                            // created.
                            if (joinResponse.room.list_player_view != null && joinResponse.room.list_player_view.Count == 1)
                            {
                                AnalyticsHelper.Instance.LogOnline("MP Room");
                            }

                            ProcessUpdateRoomStatus(joinResponse.room);
                            // Chat stays hidden until a room has been joined.
                            chat.SetActive(true);
                        }
                    });
                }
                catch (Exception)
                {
                    OnConnectionError();
                }
            });
        });
    }



    /// <summary>
    /// Only asks the server to start the game. The scene changes when the move-to-gameplay event
    /// arrives in OnServerRoomMoveToGamePlay.
    /// </summary>
    public void GoPlayBtnTap()
    {
        AnalyticsHelper.Instance.LogOnline("MP Play Click");
        AvNetworkManager.SendRequestToServer(new RequestMoveToGamePlay(), typeof(ResponseMoveToGamePlay), delegate (BaseResponse obj2)
        {
            if (room != null && room.list_player_view != null)
            {
                AnalyticsHelper.Instance.LogOnline("MP start " + room.list_player_view.Count);
            }
        });
    }

    public void GoExitBtnTap()
    {
        AnalyticsHelper.Instance.LogOnline("MP Player Leave Room");
        try
        {
            LeaveRoom();
        }
        catch (Exception)
        {
            SceneManager.Instance.OpenScene(ProjectConstants.Scenes.HomeUI, GroupHomeSceneType.BattleHome, false);
            throw;
        }

        SceneManager.Instance.OpenScene(ProjectConstants.Scenes.HomeUI, GroupHomeSceneType.BattleHome, false);
    }

    public void LeaveRoom()
    {
        // Unsubscribing first means no room, chat or disconnect event reaches this lobby while the
        // connection is closed.
        this.OnDisable();

        if (SingletonMono<AvNetworkManager>.Instance.IsConnecting)
        {
            // The transport that is enabled decides which manager closes the connection. Nothing
            // is done when no connection is being made.
            if (SingletonMono<AvNetworkManager>.Instance.IsEnableProtobuf())
            {
                SingletonMono<ProtobufServerManager>.Instance.DisconnectToServer();
            }
            else
            {
                SingletonMono<AvNetworkManager>.Instance.Client().MakeDisconnect();
            }
        }
    }

    private void OnConnectionError(int result_code = (int)ServerStatusCode.CONNECT_FAIL)
    {
        BattleManager.Instance.HandleError(result_code);
        LeaveRoom();
    }

    private void OnServerMaintain()
    {
        // The popup's callback returns to the home scene, but the room is left right away, before
        // the popup is closed.
        SceneManager.Instance.OpenPopup(ProjectConstants.Scenes.MessageInviteFriends,
            new MessageBoxDataModel(Localization.Get("193"),
                () =>
                {
                    SceneManager.Instance.OpenScene(ProjectConstants.Scenes.HomeUI, GroupHomeSceneType.BattleHome,
                        false);
                }));
        LeaveRoom();
    }

    private void OnServerRoomJoinStatus(Message msg)
    {
        M_S_Join_Room_Status response = (M_S_Join_Room_Status)msg.data;

        Debug.LogWarning("OnRoomJoinStatus:" + JsonWriter.Serialize(response));

        if (response != null && response.room != null)
        {
            ProcessUpdateRoomStatus(response.room);
        }
    }


    /// <summary>
    /// Restarts the countdown from the room's last_update, then lays out the slots. The local
    /// player always takes slot 0, and the others fill slots 1, 2 and so on in list order. For
    /// example, with players [A, me, B], A goes to 1, me to 0 and B to 2. Slot 3 stays empty and,
    /// since 3 equals the player count, it shows the waiting animation and the timer.
    /// </summary>
    private void ProcessUpdateRoomStatus(RoomServerData _room)
    {
        this.room = _room;

        if (this.room != null)
        {
            SetTimeOnline(this.room.last_update);
        }

        // Owner controls appear only when this client owns the room and at least one other player
        // has joined.
        MasterUI(this.room.owner_room_id == SingletonMono<AvNetworkManager>.Instance.SID && room.list_player_view.Count > 1);

        for (int i = 0, j = 1; i < listItemView.Count; i++)
        {
            if (room.list_player_view.Count > i)
            {
                bool master = (this.room.owner_room_id == this.room.list_player_view[i].sid);
                int pos = this.room.list_player_view[i].sid == SingletonMono<AvNetworkManager>.Instance.SID ? 0 : j++;
                listItemView[pos].OnPlayerJoined(this.room.list_player_view[i], master);
            }
            else
            {
                // Only the first empty slot gets the waiting animation and the countdown, and it
                // gets the lobby reference to read the time from.
                listItemView[i].OnNoPlayerJoined(this, i == this.room.list_player_view.Count);
            }
        }
    }

    private void OnServerRoomMoveToGamePlay(Message msg)
    {
        AnalyticsHelper.Instance.LogOnline("MP MoveTo Gameplay");

        M_S_Move_To_Game_Play response = (M_S_Move_To_Game_Play)msg.data;

        SongDataModel songData = null;

        if (response != null && response.room != null)
        {
            // The song comes from the room's song_id. If there is no room, or the id is unknown,
            // the first song in the store is used.
            songData = SingletonMono<GameManager>.Instance.StoreData.GetSongDataModelById(response.room.song_id);
        }

        if (songData == null)
        {
            songData = SingletonMono<GameManager>.Instance.StoreData.listAllSongs[0];
        }

        if (response != null && response.room != null)
        {
            SingletonMono<AvNetworkManager>.Instance.Room = response.room;
        }

        SingletonMono<GameManager>.Instance.SessionData.song = songData;

        AnalyticsHelper.Instance.LogOnlineSongStart("player");

        // Reads this.room, the room from the last status update, not the room in this event.
        LogForBot();

        SingletonMono<SceneManager>.Instance.OpenScene(ProjectConstants.Scenes.OnlineMainGame);
        AnalyticsHelper.Instance.LogTimeBeginToMovetoGP();
    }

    private void OnServerHasError(Message msg)
    {
        Debug.LogWarning("OnServerHasError");
    }

    private void OnServerRoomChat(Message msg)
    {
        M_S_Chat_Room response = (M_S_Chat_Room)msg.data;
        for (int i = 0; i < listItemView.Count; i++)
        {
            // Matches the sender with the sid each slot stores. Empty slots hold null, so they
            // never match.
            if (response.user_chat_sid == listItemView[i].PlayerSid())
            {
                listItemView[i].ShowChat(response.content);
            }
        }
    }

    private void OnServerDisconnect(Message msg)
    {
        // Stops listening before handing the disconnect to BattleManager, so later events do not
        // reach this lobby.
        OnDisable();
        BattleManager.Instance.OnDisconnected();
    }

    /// <summary>
    /// The owner gets the play button and the corner exit. Everyone else gets only the middle exit.
    /// </summary>
    public void MasterUI(bool isMaster)
    {
        playBtn.SetActive(isMaster);
        exitMiddle.SetActive(!isMaster);
        exit.SetActive(isMaster);
    }


    /// <summary>
    /// Only the client of the first non-bot player in the list logs bot song starts, so each bot is
    /// counted once across clients. For example, with [bot, me, bot] x becomes 1, that is this
    /// client, and two "Bot" events are logged. With no humans, x stays 0.
    /// </summary>
    public void LogForBot()
    {
        int x = 0;
        for (int i = 0; i < this.room.list_player_view.Count; i++)
        {
            if (this.room.list_player_view[i].auto_bot == false)
            {
                x = i;
                break;
            }
        }

        if (SingletonMono<AvNetworkManager>.Instance.SID.Equals(this.room.list_player_view[x].sid))// human log
        {
            for (int i = 0; i < this.room.list_player_view.Count; i++)
            {
                if (this.room.list_player_view[i].auto_bot == true)
                {
                    AnalyticsHelper.Instance.LogOnlineSongStart("Bot");
                }
            }
        }
    }

}
