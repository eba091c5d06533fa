/*
 * Plain data classes for client–server messaging. Request classes derive from BaseRequest and set
 * a numeric type in their constructor, response classes derive from BaseResponse and carry
 * result_code plus payload fields, and a few MC_S_ classes hold server events. The join, create
 * and join-by-code requests read the player's stats from the ProfileHelper singleton when they are
 * built, so the values sent are a snapshot from that moment. SyncDataView bundles per-player play
 * counters and travels inside RequestSyncBehavior. None of these classes does any I/O; they only
 * hold values for other code to fill or send.
 */
using Evvezo.PianoChallenge;
using Evvezo.server.protobuf.PC.Dataclass;
using System;

public class M_C_JoinRoom : M_C_Base {
    public int room_id;
    public int room_type;

    /// <summary>
    /// Sets type 1 and the given room id; room_type is never assigned by this constructor, so it
    /// stays 0.
    /// </summary>
    public M_C_JoinRoom(int rid) {
        this.type = 1;
        room_id = rid;
    }
}

//EVENT FROM SERVER
public class MC_S_Login {
    public int error_code;
    public bool is_init;
}

/// <summary>
/// ProtobufServerManager creates this on the socket Connect event and passes it to the Connect
/// callback without setting id, so id is null there.
/// </summary>
public class MC_S_Connected {
    public String id;
}

//EVENT FROM SERVER
public class MC_S_EventUserMessage {
    public int eventType;
    public String uid;
    public String nickName;
    public Int64 time;
}

//EVENT FROM SERVER
public class MC_S_ResultTestFunc {
    public int result_code;
    public String value;
}



/******************************
 * REQUEST INFOMATION
 * ***************************/
public class RequestJoinRoom : BaseRequest {
    public int level;
    public int wins;
    public int loses;
    public int battleRating;
    public int numberDiamond;
    /// <summary>
    /// Reads all five stats from the ProfileHelper singleton at construction; if the profile
    /// changes afterwards, an already built request still carries the old values. The type values
    /// set by the BaseRequest subclasses in this file are all different from one another, so type
    /// alone tells them apart.
    /// </summary>
    public RequestJoinRoom() {
        this.type = 11;
        this.wins = SingletonMono<ProfileHelper>.Instance.Wins;
        this.loses = SingletonMono<ProfileHelper>.Instance.Loses;
        this.battleRating = SingletonMono<ProfileHelper>.Instance.BattleRating;
        this.numberDiamond = SingletonMono<ProfileHelper>.Instance.CurrentDiamond;
        this.level = SingletonMono<ProfileHelper>.Instance.Level;
    }
}

/******************************
 * RESPONSE INFORMATION
 * ****************************/
public class ResponseJoinRoom : BaseResponse {
    public string extra;
    public long time_server;
    public RoomServerData room;
}
/********************************
 *    REQUEST PROTOTYPE INFORMATION
 *********************************/
public class RequestJoinRoomReplay : BaseRequest {
    public string room_replay_id;

    /// <summary>
    /// Type 17; the argument is stored under the field name room_replay_id.
    /// </summary>
    public RequestJoinRoomReplay(string room_id) {
        this.type = 17;
        this.room_replay_id = room_id ;
    }
}
/********************************
 *    RESPONSE PROTOTYPE INFORMATION
 *********************************/
public class ResponseJoinRoomReplay : BaseResponse {
    public string extra;
    public long time_server;
    public RoomServerData room;
}
/********************************
 *    REQUEST PROTOTYPE INFORMATION
 *********************************/
public class RequestInfoRoom : BaseRequest {
    public string room_id ;

    /// <summary>
    /// Type 18; the room id string is sent as given, with no check for null or empty.
    /// </summary>
    public RequestInfoRoom(string _room_id) {
        this.type = 18;
        this.room_id = _room_id;
    }
}
/********************************
 *    RESPONSE PROTOTYPE INFORMATION
 *********************************/
public class ResponseInfoRoom : BaseResponse {
    public string extra;
    public long time_server;
    public RoomServerData room;
}

/********************************
 *    REQUEST PROTOTYPE INFORMATION
 *********************************/
public class RequestLeaveRoom : BaseRequest {

    /// <summary>
    /// Carries nothing but type 12.
    /// </summary>
    public RequestLeaveRoom() {
        this.type = 12;
    }
}
/********************************
 *    RESPONSE PROTOTYPE INFORMATION
 *********************************/
public class ResponseLeaveRoom : BaseResponse {
    public string extra;
}

/********************************
 *    REQUEST PROTOTYPE INFORMATION
 *********************************/
public class RequestMoveToGamePlay : BaseRequest {

    public RequestMoveToGamePlay() {
        this.type = 14;
    }
}
/********************************
 *    RESPONSE PROTOTYPE INFORMATION
 *********************************/
public class ResponseMoveToGamePlay : BaseResponse {
    public string extra;
}

/********************************
 *    REQUEST PROTOTYPE INFORMATION
 *********************************/
public class RequestSyncReady : BaseRequest {
    public int total_node;
    /// <summary>
    /// total is stored unchanged, e.g. RequestSyncReady(120) sends total_node 120 with type 13.
    /// </summary>
    public RequestSyncReady( int total) {
        this.total_node = total;
        this.type = 13;
    }
}
/********************************
 *    RESPONSE PROTOTYPE INFORMATION
 *********************************/
public class ResponseSyncReady : BaseResponse {
    public string extra;
}

/********************************
 *    REQUEST PROTOTYPE INFORMATION
 *********************************/
public class RequestChatRoom : BaseRequest {
    public string content;

    public RequestChatRoom(string _content) {
        this.type = 1001;
        content = _content;
    }
}
/********************************
 *    RESPONSE PROTOTYPE INFORMATION
 *********************************/
public class ResponseChatRoom : BaseResponse {
    public string extra;
}


/********************************
 *    REQUEST PROTOTYPE INFORMATION
 *********************************/
public class SyncDataView
{
    public int game_status;
    public int perfect;
    public int good;
    public int bad;
    public int score;
    public System.Collections.Generic.Dictionary<String,int> notes;
    /// <summary>
    /// Leaves all counters at 0 and notes null, for code that fills the fields afterwards.
    /// </summary>
    public SyncDataView() { }

    public SyncDataView(int _game_status, int _perfect, int _good, int _bad, int _score, System.Collections.Generic.Dictionary<String, int> _notes) {

        this.game_status = _game_status;
        this.perfect = _perfect;
        this.good = _good;
        this.bad = _bad;
        this.score = _score;
        // The dictionary is stored by reference, not copied, so later changes the caller makes to
        // it show through this object.
        this.notes = _notes;
    }
}
public class RequestSyncBehavior : BaseRequest {
    public SyncDataView sync_data;

    /// <summary>
    /// The SyncDataView is kept by reference, so it should not be changed between building and
    /// sending this request.
    /// </summary>
    public RequestSyncBehavior(SyncDataView _data) {
        this.sync_data = _data;
        this.type = 15;
    }
}
/********************************
 *    RESPONSE PROTOTYPE INFORMATION
 *********************************/
public class ResponseSyncBehavior : BaseResponse {
    public string extra;
}

/********************************
 *    REQUEST PROTOTYPE INFORMATION
 *********************************/
public class RequestCreateRoom : BaseRequest {
    public int level;
    public int wins;
    public int loses;
    public int battleRating;
    public int numberDiamond;
    /// <summary>
    /// Same profile snapshot as RequestJoinRoom, under type 2001.
    /// </summary>
    public RequestCreateRoom() {
        this.type = 2001;
        this.wins = SingletonMono<ProfileHelper>.Instance.Wins;
        this.loses = SingletonMono<ProfileHelper>.Instance.Loses;
        this.battleRating = SingletonMono<ProfileHelper>.Instance.BattleRating;
        this.numberDiamond = SingletonMono<ProfileHelper>.Instance.CurrentDiamond;
        this.level = SingletonMono<ProfileHelper>.Instance.Level;
    }
}
/********************************
 *    RESPONSE PROTOTYPE INFORMATION
 *********************************/
public class ResponseCreateRoom : BaseResponse {
    public RoomServerData room;
    public string invited_code;
}

/********************************
 *    REQUEST PROTOTYPE INFORMATION
 *********************************/
public class RequestJoinSpecificRoom : BaseRequest {
    public int level;
    public int wins;
    public int loses;
    public int battleRating;
    public int numberDiamond;
    public string invited_code;
    public bool is_owner_replay;

    /// <summary>
    /// imOwner defaults to false, so callers that omit it send is_owner_replay false; roomCode goes
    /// out as invited_code under type 2002.
    /// </summary>
    public RequestJoinSpecificRoom(string roomCode , bool imOwner = false) {
        this.type = 2002;
        this.wins = SingletonMono<ProfileHelper>.Instance.Wins;
        this.loses = SingletonMono<ProfileHelper>.Instance.Loses;
        this.battleRating = SingletonMono<ProfileHelper>.Instance.BattleRating;
        this.numberDiamond = SingletonMono<ProfileHelper>.Instance.CurrentDiamond;
        this.level = SingletonMono<ProfileHelper>.Instance.Level;
        this.invited_code = roomCode;
        this.is_owner_replay = imOwner;
    }
}

/********************************
 *    RESPONSE PROTOTYPE INFORMATION
 *********************************/
public class ResponseJoinSpecificRoom : BaseResponse {
    public RoomServerData room;
}



public class BaseRequest {
    /// <summary>
    /// -1 holds until a subclass constructor overwrites it; every BaseRequest subclass in this file
    /// assigns its own value.
    /// </summary>
    public int type = -1;
}
public class BaseResponse {
    /// <summary>
    /// Stays 0 when the field is not filled in.
    /// </summary>
    public int result_code;
}

public class RequestLogin : BaseRequest {
    public String user_id;
    public String user_name;
    public String session_id;
    public int version_client;
    /// <summary>
    /// session_id is not assigned here and stays null unless set afterwards; version_client is the
    /// same fixed number in every request this constructor builds.
    /// </summary>
    public RequestLogin(String _user_id,String _name) {
        this.type = 10;
        user_name = _name;
        this.user_id = _user_id;
        this.version_client = 20161115;
    }
}

public class ResponseLogin : BaseResponse {
    public bool is_init;
    public string extra;
    public string sid;
    public string user_id;
    public string user_name;
}


public class RequestPing : BaseRequest {

    /// <summary>
    /// Type 2, with no payload.
    /// </summary>
    public RequestPing() {
        this.type = 2;
    }
}

public class ResponsePing : BaseResponse {

    public long server_time;
}
