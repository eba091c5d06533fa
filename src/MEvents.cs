using System;
using System.Collections.Generic;
using Evvezo.PianoChallenge;
using Evvezo.server.protobuf.PC.Dataclass;
using UnityEngine;
using Evvezo.Utils.MessageBus;

public class M_S_Move_To_Game_Play : M_S_Base {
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

    public M_S_Move_To_Game_Play(GeneralEmitFromServer _data) {
        ANNOUCERoomMoveToGameplay _Test = _data.an_room_move_to_gplay;
        RoomServerData room = new RoomServerData(_Test.room);
        this.extra = _Test.extra;
        this.room_id = _Test.room_id;
        this.room = room;
    }

    public override void Process() {
        action.data = this;
        MessageBus.Annouce(action);
    }
}

public class M_S_Sync_Room_Status : M_S_Base {
    private static Message action = new Message(MessageBusType.Evt_Room_Sync_Status);
    public string room_id;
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


    public M_S_Sync_Room_Status(GeneralEmitFromServer _data) {
        ANNOUCERoomSyncStatus _Test = _data.an_room_sync_status;
        this.extra = _Test.extra;
        this.result_code = _Test.result_code;
        this.extra = _Test.extra;
        this.room_id = _Test.room_id;
        RoomServerData roomData = new RoomServerData(_Test.room);
        this.room = roomData;
        this.time_server = _Test.time_server;
    }
    

    public override void Process() {
        action.data = this;
        MessageBus.Annouce(action);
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

    public M_S_Ready_Play_Room(GeneralEmitFromServer _data) {
        ANNOUCERoomReadyToPlay _Test = _data.an_room_ready_to_play;
        this.extra = _Test.extra;
        this.result_code = _Test.result_code;
        this.extra = _Test.extra;
        RoomServerData roomData = new RoomServerData(_Test.room);
        this.room = roomData;
        this.time_server = _Test.time_server;
    }

    public override void Process() {
        action.data = this;
        MessageBus.Annouce(action);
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

    public M_S_Room_Error_To_Play(GeneralEmitFromServer _data) {
        ANNOUCERoomErrorToPlay _Test = _data.an_room_error_to_play;
        this.extra = _Test.extra;
        this.result_code = _Test.result_code;
        this.room_id = _Test.room_id;
    }

    public override void Process() {
        action.data = this;
        MessageBus.Annouce(action);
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

    public M_S_KickOff_Room(GeneralEmitFromServer _data) {
        ANNOUCEKickout _Test = _data.an_kickout;
        this.extra = _Test.extra;
        this.result_code = _Test.result_code;
        this.room_id = _Test.room_id;
    }

    public override void Process() {
        action.data = this;
        MessageBus.Annouce(action);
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
        ANNOUCERoomChat _Test = _data.an_sync_room_chat;
        this.user_chat_sid = _Test.user_chat_sid;
        this.content = _Test.content;
        this.result_code = _Test.result_code;
        this.room_id = _Test.room_id;
    }

    public override void Process() {
        action.data = this;
        if (AvNetworkManager.Instance.RoomId.Equals(room_id))
        {
            MessageBus.Annouce(action);
        }
        else
        {
			UnityEngine.Debug.LogError("M_S_Chat_Room Ignore because not in newest user room:" + room_id + "," + AvNetworkManager.Instance.RoomId);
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
        this.new_sync_data = data.new_sync_data;
    }


    public M_S_SyncUserBehavior(GeneralEmitFromServer data_) {
        ANNOUCESyncBehaviorToRoom _Test = data_.an_sync_behavior_room;
        this.room_id = _Test.room_id;
        this.server_time = _Test.time_server;
        this.result_code = _Test.result_code;
        List<ServerPlayerView> serverData = new List<ServerPlayerView>();
        DataPlayerInfor[] ListOfPlayInfo = new DataPlayerInfor[_Test.new_sync_data.Count];
        _Test.new_sync_data.CopyTo(ListOfPlayInfo, 0);
        for (int i = 0; i < ListOfPlayInfo.Length; i++) {
            ServerPlayerView serverUserData = new ServerPlayerView(ListOfPlayInfo[i]);
            serverData.Add(serverUserData);
        }
        this.new_sync_data = serverData;
    }

    public M_S_SyncUserBehavior() {

    }

    public override void Process() {
        action.data = this;
        if (AvNetworkManager.Instance.RoomId.Equals(room_id))
        {
            MessageBus.Annouce(action);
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

    public M_S_Finish(GeneralEmitFromServer _data) {
        ANNOUCERoomFinish _Test = _data.an_room_finish;
        this.extra = _Test.extra;
        this.room_id = _Test.room_id;
        RoomServerData _roomData = new RoomServerData(_Test.room);
        this.room = _roomData;
    }

    public override void Process() {
        action.data = this;

        if (AvNetworkManager.Instance.RoomId.Equals(room_id))
        {
            MessageBus.Annouce(action);
        }
        else {
			UnityEngine.Debug.LogError("M_S_Finish Ignore because not in newest user room:" + room_id + "," + AvNetworkManager.Instance.RoomId);
        }
    }
}
