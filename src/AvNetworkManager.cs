using System;
using System.Reflection;
using Evvezo.PianoChallenge;
using Evvezo.server.protobuf.PC.Dataclass;
using UnityEngine;

/// <summary>
/// The battle connection: turns the client's requests into protobuf messages for the game server,
/// its answers back into the Response classes, and keeps the room and the player's session.
/// </summary>
public class AvNetworkManager : SingletonMono<AvNetworkManager>
{
    /// <summary>
    /// Whether requests go through the protobuf server manager rather than the older client.
    /// </summary>
    [SerializeField]
    private bool useProtobuf = true;

    private readonly AvNetworkClient client = new AvNetworkClient();

    public RoomServerData Room { get; set; }

    public string RoomId { get; set; }

    public string SID { get; set; }

    public string PlayerId { get; set; }

    public string PlayerName { get; set; }

    public bool IsFinishRoom { get; set; }

    /// <summary>
    /// The last score this player sent to the room; null until the match starts.
    /// </summary>
    public SyncDataView SyncMeData { get; private set; }

    public bool IsConnecting
    {
        get { return SingletonMono<ProtobufServerManager>.Instance.IsConnecting; }
    }

    /// <summary>
    /// A match has started and not finished, so the bet can be given back.
    /// </summary>
    public bool IsCanBackupRuby
    {
        get { return SyncMeData != null && !IsFinishRoom; }
    }

    public bool IsEnableProtobuf()
    {
        return useProtobuf;
    }

    public AvNetworkClient Client()
    {
        return client;
    }

    public void ResetSyncData()
    {
        SyncMeData = null;
        IsFinishRoom = false;
    }

    /// <summary>
    /// Connects to the server at GameConfigs.onlineServer.
    /// </summary>
    public void Connect(Action<object> onConnected)
    {
        SingletonMono<ProtobufServerManager>.Instance.Connect(SingletonMono<GameManager>.Instance.GameConfigs.onlineServer, onConnected);
    }

    public static void SendRequestToServer(BaseRequest request, Type responseType, Action<BaseResponse> callback)
    {
        if (request is RequestSyncBehavior sync)
            Instance.SyncMeData = sync.sync_data;
        SingletonMono<ProtobufServerManager>.Instance.sendRequestToServer(ToGeneralRequest(request), response => callback(ToResponse(response, responseType)));
    }

    private static GeneralRequest ToGeneralRequest(BaseRequest request)
    {
        GeneralRequest general = new GeneralRequest { type = request.type };
        switch (request)
        {
            case RequestLogin login:
                general.rq_login = new REQUESTLogin { user_id = login.user_id, user_name = login.user_name, version_client = login.version_client };
                break;
            case RequestJoinRoom join:
                general.rq_player_join_room = new REQUESTPlayerJoinRoom { wins = join.wins, loses = join.loses, battleRating = join.battleRating, numberDiamond = join.numberDiamond, level = join.level };
                break;
            case RequestLeaveRoom _:
                general.rq_player_leave_room = new REQUESTPlayerLeaveRoom();
                break;
            case RequestSyncReady ready:
                general.rq_pla_rd_sync_to_play = new REQUESTPlayerReadySyncToPlay { total_node = ready.total_node };
                break;
            case RequestMoveToGamePlay _:
                general.rq_change_room_to_play = new REQUESTChangeRoomToGameplay();
                break;
            case RequestSyncBehavior behavior:
                SyncDataView data = behavior.sync_data;
                var content = new DataSyncContent { game_status = data.game_status, perfect = data.perfect, good = data.good, bad = data.bad, score = data.score };
                if (data.notes != null)
                    content.notes.Add(data.notes);
                general.rq_broadcast_behavior = new REQUESTBroadcastBehavior { sync_data = content };
                break;
            case RequestChatRoom chat:
                general.rq_chat_in_room = new REQUESTChatInRoom { content = chat.content };
                break;
            case RequestPing _:
                general.rq_ping = new REQUESTPing();
                break;
            case RequestJoinRoomReplay replay:
                general.rq_join_replay = new REQUESTPlayerJoinReplay { room_replay_id = replay.room_replay_id };
                break;
            case RequestInfoRoom info:
                general.rq_get_room_info = new REQUESTGetRoomInfo { room_id = info.room_id };
                break;
            case RequestCreateRoom create:
                general.rq_create_room_invite = new REQUESTCreateRoomInvite { wins = create.wins, loses = create.loses, battleRating = create.battleRating, numberDiamond = create.numberDiamond, level = create.level };
                break;
            case RequestJoinSpecificRoom specific:
                general.rq_join_room_invite = new REQUESTJoinRoomInvite { wins = specific.wins, loses = specific.loses, battleRating = specific.battleRating, numberDiamond = specific.numberDiamond, level = specific.level, invited_code = specific.invited_code, is_owner_replay = specific.is_owner_replay };
                break;
        }
        return general;
    }

    /// <summary>
    /// Fills the Response class's fields that the answer carries: the result code, the extra text,
    /// the room, the session and the names.
    /// </summary>
    private static BaseResponse ToResponse(GeneralResponse general, Type responseType)
    {
        BaseResponse response = (BaseResponse)Activator.CreateInstance(responseType);
        response.result_code = general.result_code;
        DataRoomInfor room = general.rs_player_join_room?.room ?? general.rs_join_replay?.room ?? general.rs_get_room_info?.room
            ?? general.rs_create_room_invite?.room ?? general.rs_join_room_invite?.room;
        Set(response, "extra", general.extra);
        Set(response, "time_server", general.time_server);
        Set(response, "room", room == null ? null : new RoomServerData(room));
        Set(response, "invited_code", general.rs_create_room_invite?.invited_code);
        if (general.rs_login != null)
        {
            Set(response, "sid", general.rs_login.sid);
            Set(response, "user_id", general.rs_login.user_id);
            Set(response, "user_name", general.rs_login.user_name);
        }
        return response;
    }

    private static void Set(BaseResponse response, string field, object value)
    {
        FieldInfo info = response.GetType().GetField(field);
        if (info != null && value != null)
            info.SetValue(response, value);
    }
}

/// <summary>
/// The older, non-protobuf battle client; it holds no connection of its own here, so disconnecting
/// closes the server connection.
/// </summary>
public class AvNetworkClient
{
    public void MakeDisconnect()
    {
        SingletonMono<ProtobufServerManager>.Instance.DisconnectToServer();
    }
}
