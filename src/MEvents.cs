/*
 * Wraps server room announcements as M_S_ message objects and forwards them to the in-process
 * MessageBus. Each class offers an empty constructor, a copy constructor, and one that reads its
 * own announcement field from a parsed GeneralEmitFromServer, turning nested room data into
 * RoomServerData. Process() places the instance in a static Message tied to one MessageBusType and
 * announces it. Chat, user-behavior sync and finish messages are first compared with
 * AvNetworkManager.Instance.RoomId and are not announced when the room id differs.
 */
using System;
using System.Collections.Generic;
using Evvezo.PianoChallenge;
using Evvezo.server.protobuf.PC.Dataclass;
using UnityEngine;
using Evvezo.Utils.MessageBus;

public class M_S_Move_To_Game_Play : M_S_Base {
    /// <summary>
    /// Static, so one Message object serves every instance of this class; each Process call
    /// overwrites its data with the current instance before announcing.
    /// </summary>
    private static Message action = new Message(MessageBusType.Evt_Room_MoveTo_Gameplay);
    public string room_id;
    public string extra ;
    public RoomServerData room;

    public M_S_Move_To_Game_Play() {

    }

    public M_S_Move_To_Game_Play(M_S_Move_To_Game_Play data) {
        this.extra = data.extra;
        this.room = data.room;
        this.room_id = data.room_id;
    }

    /// <summary>
    /// Reads only an_room_move_to_gplay from the envelope and wraps announce.room in a new
    /// RoomServerData.
    /// </summary>
    public M_S_Move_To_Game_Play(GeneralEmitFromServer _data) {
        ANNOUCERoomMoveToGameplay announce = _data.an_room_move_to_gplay;
        this.extra = announce.extra;
        this.room_id = announce.room_id;
        this.room = new RoomServerData(announce.room);
    }

    public override void Process() {
        action.data = this;
        MessageBus.Announce(action);
    }
}

public class M_S_Sync_Room_Status : M_S_Base {
    private static Message action = new Message(MessageBusType.Evt_Room_Sync_Status);
    public string room_id;
    /// <summary>
    /// time_server and result_code stay 0 when the empty constructor is used.
    /// </summary>
    public long time_server = 0;
    public int result_code = 0;
    public string extra;
    public RoomServerData room;
     
    public M_S_Sync_Room_Status() {

    }

    public M_S_Sync_Room_Status(M_S_Sync_Room_Status data) {
        this.extra = data.extra;
        this.room = data.room;
        this.result_code = data.result_code;
        this.extra = data.extra;
        this.room_id = data.room_id;        
    }


    /// <summary>
    /// Takes room_id, result_code, extra and time_server from an_room_sync_status, and builds room
    /// from announce.room.
    /// </summary>
    public M_S_Sync_Room_Status(GeneralEmitFromServer _data) {
        ANNOUCERoomSyncStatus announce = _data.an_room_sync_status;
        this.extra = announce.extra;
        this.result_code = announce.result_code;
        this.extra = announce.extra;
        this.room_id = announce.room_id;
        this.room = new RoomServerData(announce.room);
        this.time_server = announce.time_server;
    }
    

    public override void Process() {
        action.data = this;
        MessageBus.Announce(action);
    }
}

public class M_S_Ready_Play_Room : M_S_Base {
    private static Message action = new Message(MessageBusType.Evt_Room_Ready_To_Play);
    public string room_id;
    public long time_server = 0;
    public int result_code = 0;
    public string extra;
    public RoomServerData room;

    public M_S_Ready_Play_Room() {

    }

    public M_S_Ready_Play_Room(M_S_Ready_Play_Room data) {
        this.extra = data.extra;
        this.room = data.room;
        this.result_code = data.result_code;
        this.extra = data.extra;    
    }

    /// <summary>
    /// Reads an_room_ready_to_play, including time_server and a RoomServerData built from
    /// announce.room.
    /// </summary>
    public M_S_Ready_Play_Room(GeneralEmitFromServer _data) {
        ANNOUCERoomReadyToPlay announce = _data.an_room_ready_to_play;
        this.extra = announce.extra;
        this.result_code = announce.result_code;
        this.extra = announce.extra;
        this.room = new RoomServerData(announce.room);
        this.time_server = announce.time_server;
    }

    public override void Process() {
        action.data = this;
        MessageBus.Announce(action);
    }
}

public class M_S_Room_Error_To_Play : M_S_Base {
    private static Message action = new Message(MessageBusType.Evt_Room_Error_To_Play);
    public string room_id;
    public int result_code = 0;
    public string extra;
        
    public M_S_Room_Error_To_Play() {

    }

    public M_S_Room_Error_To_Play(M_S_Room_Error_To_Play data) {
        this.extra = data.extra;
        this.result_code = data.result_code;
    }

    /// <summary>
    /// Reads an_room_error_to_play; this announcement carries no room data, only the code, extra
    /// text and room id.
    /// </summary>
    public M_S_Room_Error_To_Play(GeneralEmitFromServer _data) {
        ANNOUCERoomErrorToPlay announce = _data.an_room_error_to_play;
        this.extra = announce.extra;
        this.result_code = announce.result_code;
        this.room_id = announce.room_id;
    }

    public override void Process() {
        action.data = this;
        MessageBus.Announce(action);
    }
}

public class M_S_KickOff_Room : M_S_Base {
    private static Message action = new Message(MessageBusType.Evt_Kick_out);
    public string room_id;
    public int result_code = 0;
    public string extra;

    public M_S_KickOff_Room() {

    }

    public M_S_KickOff_Room(M_S_KickOff_Room data) {
        this.extra = data.extra;
        this.result_code = data.result_code;
    }

    /// <summary>
    /// Reads an_kickout: result code, extra text and room id.
    /// </summary>
    public M_S_KickOff_Room(GeneralEmitFromServer _data) {
        ANNOUCEKickout announce = _data.an_kickout;
        this.extra = announce.extra;
        this.result_code = announce.result_code;
        this.room_id = announce.room_id;
    }

    public override void Process() {
        action.data = this;
        MessageBus.Announce(action);
    }
}


public class M_S_Chat_Room : M_S_Base {
    private static Message action = new Message(MessageBusType.Evt_Room_Chat);
    public string room_id;
    public int result_code = 0;
    public string user_chat_sid;
    public string content;

    public M_S_Chat_Room() {

    }

    public M_S_Chat_Room(M_S_Chat_Room data) {
        this.room_id = data.room_id;
        this.user_chat_sid = data.user_chat_sid;
        this.content = data.content;
        this.result_code = data.result_code;
    }

    public M_S_Chat_Room(GeneralEmitFromServer _data) {
        ANNOUCERoomChat announce = _data.an_sync_room_chat;
        this.user_chat_sid = announce.user_chat_sid;
        this.content = announce.content;
        this.result_code = announce.result_code;
        this.room_id = announce.room_id;
    }

    /// <summary>
    /// Announces only when room_id equals the network manager's current RoomId. For example, with
    /// RoomId "A" and room_id "B" the message is logged as an error and never reaches listeners.
    /// </summary>
    public override void Process() {
        action.data = this;
        if (AvNetworkManager.Instance.RoomId.Equals(room_id))
        {
            MessageBus.Announce(action);
        }
        else
        {
			Debug.LogError("M_S_Chat_Room Ignore because not in newest user room:" + room_id + "," + AvNetworkManager.Instance.RoomId);
        }
    }
}

public class M_S_SyncUserBehavior : M_S_Base {
    private static Message action = new Message(MessageBusType.Evt_SyncBehaviorToRoom);
    public string room_id;
    public long server_time = 0;
    public int result_code = 0;
    public List<ServerPlayerView> new_sync_data;

    public M_S_SyncUserBehavior(M_S_SyncUserBehavior data) {
        this.room_id = data.room_id;
        this.server_time = data.server_time;
        this.result_code = data.result_code;
        // Both objects end up holding the same List instance, so adding to or removing from one
        // list shows in the other.
        this.new_sync_data = data.new_sync_data;
    }


    /// <summary>
    /// Copies the repeated new_sync_data into an array, then wraps each DataPlayerInfor in a
    /// ServerPlayerView in the same order; an empty repeated field gives an empty list rather than
    /// null. The server's time_server value is stored in server_time.
    /// </summary>
    public M_S_SyncUserBehavior(GeneralEmitFromServer data_) {
        ANNOUCESyncBehaviorToRoom announce = data_.an_sync_behavior_room;
        this.room_id = announce.room_id;
        this.server_time = announce.time_server;
        this.result_code = announce.result_code;
        List<ServerPlayerView> serverData = new List<ServerPlayerView>();
        DataPlayerInfor[] ListOfPlayInfo = new DataPlayerInfor[announce.new_sync_data.Count];
        announce.new_sync_data.CopyTo(ListOfPlayInfo, 0);
        for (int i = 0; i < ListOfPlayInfo.Length; i++) {
            ServerPlayerView serverUserData = new ServerPlayerView(ListOfPlayInfo[i]);
            serverData.Add(serverUserData);
        }
        this.new_sync_data = serverData;
    }

    public M_S_SyncUserBehavior() {

    }

    /// <summary>
    /// Same room check as chat, but a mismatch is dropped without any log.
    /// </summary>
    public override void Process() {
        action.data = this;
        if (AvNetworkManager.Instance.RoomId.Equals(room_id))
        {
            MessageBus.Announce(action);
        }
    }
}


public class M_S_Finish : M_S_Base {
    private static Message action = new Message(MessageBusType.Evt_Room_Finish);
    public string room_id;
    public string extra;
    public RoomServerData room;
    public RoomServerData room_now;
    
    public M_S_Finish() {

    }

    public M_S_Finish(M_S_Finish data) {
        this.extra = data.extra;
        this.room = data.room;
        this.room_id = data.room_id;
    }

    /// <summary>
    /// Reads an_room_finish and builds room from announce.room.
    /// </summary>
    public M_S_Finish(GeneralEmitFromServer _data) {
        ANNOUCERoomFinish announce = _data.an_room_finish;
        this.extra = announce.extra;
        this.room_id = announce.room_id;
        this.room = new RoomServerData(announce.room);
    }

    public override void Process() {
        action.data = this;

        // Listeners only see a finish for the current room; any other room id is logged and
        // ignored.
        if (AvNetworkManager.Instance.RoomId.Equals(room_id))
        {
            MessageBus.Announce(action);
        }
        else {
			Debug.LogError("M_S_Finish Ignore because not in newest user room:" + room_id + "," + AvNetworkManager.Instance.RoomId);
        }
    }
}
