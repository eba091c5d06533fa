/*
 * Defines two protocol buffer message classes. GeneralRequest holds an integer type, twelve
 * optional nested request messages and two flags; ANNOUCEKickout holds an integer result code and
 * two strings. Each class reads itself from a CodedInputStream through MergeFrom, reports its
 * encoded length through CalculateSize and writes itself through WriteTo. Copying, merging,
 * comparing and hashing all follow the same field list. Fields at their default (zero, false, null
 * or empty string) are skipped on write, hash and merge, so a default value and an absent one look
 * the same on the wire. Descriptor links each class to a position in the reflection descriptor
 * held by ama_pc_transferReflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Evvezo.server.protobuf.PC.Dataclass {

  #region Messages
  /// <summary>
  /// Envelope whose type is a plain integer and whose rq_ fields each hold one nested request. The
  /// class itself does not tie type to which rq_ field is set, so any combination of nested
  /// requests, including none, is copied, compared and serialized.
  /// </summary>
  public sealed class GeneralRequest : pb::IMessage<GeneralRequest>
  {
    /// <summary>
    /// Shared parser whose factory makes an empty GeneralRequest. The parser then fills that
    /// instance through MergeFrom(CodedInputStream), so every parse starts from all-default fields.
    /// </summary>
    private static readonly pb::MessageParser<GeneralRequest> _parser = new pb::MessageParser<GeneralRequest>(() => new GeneralRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GeneralRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 38 is this message's position in the reflection file descriptor's message list. It
      // has to match that descriptor's ordering, or reflection and JSON formatting would work from
      // another message's field layout.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[38]; }
    }

    /// <summary>
    /// Explicit IMessage implementation, so code that reaches the message through the interface
    /// sees the same static descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GeneralRequest() {
    }

    /// <summary>
    /// Scalars and flags are copied by value. Each non-null nested request is replaced by its own
    /// Clone, so the copy does not share nested instances with the source, and null nested requests
    /// stay null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GeneralRequest(GeneralRequest other) : this() {
      type_ = other.type_;
      rqLogin_ = other.rqLogin_ != null ? other.rqLogin_.Clone() : null;
      rqPlayerJoinRoom_ = other.rqPlayerJoinRoom_ != null ? other.rqPlayerJoinRoom_.Clone() : null;
      rqPlayerLeaveRoom_ = other.rqPlayerLeaveRoom_ != null ? other.rqPlayerLeaveRoom_.Clone() : null;
      rqPlaRdSyncToPlay_ = other.rqPlaRdSyncToPlay_ != null ? other.rqPlaRdSyncToPlay_.Clone() : null;
      rqChangeRoomToPlay_ = other.rqChangeRoomToPlay_ != null ? other.rqChangeRoomToPlay_.Clone() : null;
      rqBroadcastBehavior_ = other.rqBroadcastBehavior_ != null ? other.rqBroadcastBehavior_.Clone() : null;
      rqChatInRoom_ = other.rqChatInRoom_ != null ? other.rqChatInRoom_.Clone() : null;
      rqPing_ = other.rqPing_ != null ? other.rqPing_.Clone() : null;
      rqJoinReplay_ = other.rqJoinReplay_ != null ? other.rqJoinReplay_.Clone() : null;
      rqGetRoomInfo_ = other.rqGetRoomInfo_ != null ? other.rqGetRoomInfo_.Clone() : null;
      rqCreateRoomInvite_ = other.rqCreateRoomInvite_ != null ? other.rqCreateRoomInvite_.Clone() : null;
      rqJoinRoomInvite_ = other.rqJoinRoomInvite_ != null ? other.rqJoinRoomInvite_.Clone() : null;
      isMaster_ = other.isMaster_;
      isMaintain_ = other.isMaintain_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GeneralRequest Clone() {
      // Delegates to the copy constructor, so a clone follows the same per-field copying rules.
      return new GeneralRequest(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int typeFieldNumber = 1;
    /// <summary>
    /// Defaults to 0, which WriteTo, CalculateSize, GetHashCode and MergeFrom all treat as not set.
    /// </summary>
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "rq_login" field.</summary>
    public const int rq_loginFieldNumber = 2;
    /// <summary>
    /// Null means the nested request is absent. The setter stores null as given, with no check,
    /// which clears the field.
    /// </summary>
    private global::Evvezo.server.protobuf.PC.Dataclass.REQUESTLogin rqLogin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.REQUESTLogin rq_login {
      get { return rqLogin_; }
      set {
        rqLogin_ = value;
      }
    }

    /// <summary>Field number for the "rq_player_join_room" field.</summary>
    public const int rq_player_join_roomFieldNumber = 3;
    private global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPlayerJoinRoom rqPlayerJoinRoom_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPlayerJoinRoom rq_player_join_room {
      get { return rqPlayerJoinRoom_; }
      set {
        rqPlayerJoinRoom_ = value;
      }
    }

    /// <summary>Field number for the "rq_player_leave_room" field.</summary>
    public const int rq_player_leave_roomFieldNumber = 4;
    private global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPlayerLeaveRoom rqPlayerLeaveRoom_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPlayerLeaveRoom rq_player_leave_room {
      get { return rqPlayerLeaveRoom_; }
      set {
        rqPlayerLeaveRoom_ = value;
      }
    }

    /// <summary>Field number for the "rq_pla_rd_sync_to_play" field.</summary>
    public const int rq_pla_rd_sync_to_playFieldNumber = 5;
    private global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPlayerReadySyncToPlay rqPlaRdSyncToPlay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPlayerReadySyncToPlay rq_pla_rd_sync_to_play {
      get { return rqPlaRdSyncToPlay_; }
      set {
        rqPlaRdSyncToPlay_ = value;
      }
    }

    /// <summary>Field number for the "rq_change_room_to_play" field.</summary>
    public const int rq_change_room_to_playFieldNumber = 6;
    private global::Evvezo.server.protobuf.PC.Dataclass.REQUESTChangeRoomToGameplay rqChangeRoomToPlay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.REQUESTChangeRoomToGameplay rq_change_room_to_play {
      get { return rqChangeRoomToPlay_; }
      set {
        rqChangeRoomToPlay_ = value;
      }
    }

    /// <summary>Field number for the "rq_broadcast_behavior" field.</summary>
    public const int rq_broadcast_behaviorFieldNumber = 7;
    private global::Evvezo.server.protobuf.PC.Dataclass.REQUESTBroadcastBehavior rqBroadcastBehavior_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.REQUESTBroadcastBehavior rq_broadcast_behavior {
      get { return rqBroadcastBehavior_; }
      set {
        rqBroadcastBehavior_ = value;
      }
    }

    /// <summary>Field number for the "rq_chat_in_room" field.</summary>
    public const int rq_chat_in_roomFieldNumber = 8;
    private global::Evvezo.server.protobuf.PC.Dataclass.REQUESTChatInRoom rqChatInRoom_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.REQUESTChatInRoom rq_chat_in_room {
      get { return rqChatInRoom_; }
      set {
        rqChatInRoom_ = value;
      }
    }

    /// <summary>Field number for the "rq_ping" field.</summary>
    public const int rq_pingFieldNumber = 9;
    private global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPing rqPing_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPing rq_ping {
      get { return rqPing_; }
      set {
        rqPing_ = value;
      }
    }

    /// <summary>Field number for the "rq_join_replay" field.</summary>
    public const int rq_join_replayFieldNumber = 10;
    private global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPlayerJoinReplay rqJoinReplay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPlayerJoinReplay rq_join_replay {
      get { return rqJoinReplay_; }
      set {
        rqJoinReplay_ = value;
      }
    }

    /// <summary>Field number for the "rq_get_room_info" field.</summary>
    public const int rq_get_room_infoFieldNumber = 11;
    private global::Evvezo.server.protobuf.PC.Dataclass.REQUESTGetRoomInfo rqGetRoomInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.REQUESTGetRoomInfo rq_get_room_info {
      get { return rqGetRoomInfo_; }
      set {
        rqGetRoomInfo_ = value;
      }
    }

    /// <summary>Field number for the "rq_create_room_invite" field.</summary>
    public const int rq_create_room_inviteFieldNumber = 14;
    private global::Evvezo.server.protobuf.PC.Dataclass.REQUESTCreateRoomInvite rqCreateRoomInvite_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.REQUESTCreateRoomInvite rq_create_room_invite {
      get { return rqCreateRoomInvite_; }
      set {
        rqCreateRoomInvite_ = value;
      }
    }

    /// <summary>Field number for the "rq_join_room_invite" field.</summary>
    public const int rq_join_room_inviteFieldNumber = 15;
    private global::Evvezo.server.protobuf.PC.Dataclass.REQUESTJoinRoomInvite rqJoinRoomInvite_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.REQUESTJoinRoomInvite rq_join_room_invite {
      get { return rqJoinRoomInvite_; }
      set {
        rqJoinRoomInvite_ = value;
      }
    }

    /// <summary>Field number for the "is_master" field.</summary>
    public const int is_masterFieldNumber = 12;
    /// <summary>
    /// Field number 12 lies between rq_get_room_info (11) and rq_create_room_invite (14). WriteTo
    /// emits fields in numeric order, so both flags go out before fields 14 and 15 even though they
    /// are declared after them.
    /// </summary>
    private bool isMaster_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool is_master {
      get { return isMaster_; }
      set {
        isMaster_ = value;
      }
    }

    /// <summary>Field number for the "is_maintain" field.</summary>
    public const int is_maintainFieldNumber = 13;
    /// <summary>
    /// False is the default, and WriteTo, CalculateSize, GetHashCode and MergeFrom all treat it as
    /// not set.
    /// </summary>
    private bool isMaintain_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool is_maintain {
      get { return isMaintain_; }
      set {
        isMaintain_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any object that is not a GeneralRequest, so such comparisons
      // return false through the null check in the typed overload.
      return Equals(other as GeneralRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GeneralRequest other) {
      // A null argument is never equal, even to an all-default message.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance is equal to itself without walking the fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (type != other.type) return false;
      // The static object.Equals returns true when both sides are null and false when only one is.
      // Otherwise it calls the nested message's own Equals, so equality recurses field by field
      // into every nested request.
      if (!object.Equals(rq_login, other.rq_login)) return false;
      if (!object.Equals(rq_player_join_room, other.rq_player_join_room)) return false;
      if (!object.Equals(rq_player_leave_room, other.rq_player_leave_room)) return false;
      if (!object.Equals(rq_pla_rd_sync_to_play, other.rq_pla_rd_sync_to_play)) return false;
      if (!object.Equals(rq_change_room_to_play, other.rq_change_room_to_play)) return false;
      if (!object.Equals(rq_broadcast_behavior, other.rq_broadcast_behavior)) return false;
      if (!object.Equals(rq_chat_in_room, other.rq_chat_in_room)) return false;
      if (!object.Equals(rq_ping, other.rq_ping)) return false;
      if (!object.Equals(rq_join_replay, other.rq_join_replay)) return false;
      if (!object.Equals(rq_get_room_info, other.rq_get_room_info)) return false;
      if (!object.Equals(rq_create_room_invite, other.rq_create_room_invite)) return false;
      if (!object.Equals(rq_join_room_invite, other.rq_join_room_invite)) return false;
      // Flags are compared last; the first differing field in this sequence decides the result.
      if (is_master != other.is_master) return false;
      if (is_maintain != other.is_maintain) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in each non-default field, so an all-default message hashes
      // to 1. For example, with only type = 3 set, the hash is 1 ^ 3 = 2, because int.GetHashCode
      // returns the value itself.
      int hash = 1;
      if (type != 0) hash ^= type.GetHashCode();
      // Nested requests contribute their own GetHashCode only when present, which keeps the hash
      // consistent with Equals treating two null fields as equal.
      if (rqLogin_ != null) hash ^= rq_login.GetHashCode();
      if (rqPlayerJoinRoom_ != null) hash ^= rq_player_join_room.GetHashCode();
      if (rqPlayerLeaveRoom_ != null) hash ^= rq_player_leave_room.GetHashCode();
      if (rqPlaRdSyncToPlay_ != null) hash ^= rq_pla_rd_sync_to_play.GetHashCode();
      if (rqChangeRoomToPlay_ != null) hash ^= rq_change_room_to_play.GetHashCode();
      if (rqBroadcastBehavior_ != null) hash ^= rq_broadcast_behavior.GetHashCode();
      if (rqChatInRoom_ != null) hash ^= rq_chat_in_room.GetHashCode();
      if (rqPing_ != null) hash ^= rq_ping.GetHashCode();
      if (rqJoinReplay_ != null) hash ^= rq_join_replay.GetHashCode();
      if (rqGetRoomInfo_ != null) hash ^= rq_get_room_info.GetHashCode();
      if (rqCreateRoomInvite_ != null) hash ^= rq_create_room_invite.GetHashCode();
      if (rqJoinRoomInvite_ != null) hash ^= rq_join_room_invite.GetHashCode();
      if (is_master != false) hash ^= is_master.GetHashCode();
      if (is_maintain != false) hash ^= is_maintain.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as diagnostic JSON through the descriptor, which is why the Descriptor
      // index must be correct.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 shifted left three bits with wire type 0 (varint). Zero is skipped, so a
      // receiver reading no field 1 gets type 0 either way.
      if (type != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(type);
      }
      if (rqLogin_ != null) {
        // Tag 18 is field 2 with wire type 2 (length-delimited). WriteMessage writes the nested
        // message's length and then its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(rq_login);
      }
      if (rqPlayerJoinRoom_ != null) {
        // Tags 26 through 90 in the blocks that follow encode fields 3 through 11 the same way,
        // each as (field << 3) | 2.
        output.WriteRawTag(26);
        output.WriteMessage(rq_player_join_room);
      }
      if (rqPlayerLeaveRoom_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(rq_player_leave_room);
      }
      if (rqPlaRdSyncToPlay_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(rq_pla_rd_sync_to_play);
      }
      if (rqChangeRoomToPlay_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(rq_change_room_to_play);
      }
      if (rqBroadcastBehavior_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(rq_broadcast_behavior);
      }
      if (rqChatInRoom_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(rq_chat_in_room);
      }
      if (rqPing_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(rq_ping);
      }
      if (rqJoinReplay_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(rq_join_replay);
      }
      if (rqGetRoomInfo_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(rq_get_room_info);
      }
      if (is_master != false) {
        // Tag 96 is field 12 with wire type 0. WriteBool writes a single byte, and only true
        // reaches this point.
        output.WriteRawTag(96);
        output.WriteBool(is_master);
      }
      if (is_maintain != false) {
        // Tag 104 is field 13 with wire type 0.
        output.WriteRawTag(104);
        output.WriteBool(is_maintain);
      }
      if (rqCreateRoomInvite_ != null) {
        // Tag 114 is field 14 with wire type 2. It is written after the two flags so that output
        // stays in field-number order.
        output.WriteRawTag(114);
        output.WriteMessage(rq_create_room_invite);
      }
      if (rqJoinRoomInvite_ != null) {
        // Tag 122 is field 15 with wire type 2, the highest field number here and still a
        // single-byte tag.
        output.WriteRawTag(122);
        output.WriteMessage(rq_join_room_invite);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Every field number is at most 15, so each tag fits in one byte, which is the leading 1 in
      // every term. The order of the terms differs from WriteTo, but the sum is the same.
      int size = 0;
      if (type != 0) {
        // ComputeInt32Size counts varint bytes, and a negative int32 is sign-extended to ten
        // bytes. For example, type = 5 adds 1 + 1 = 2 bytes, while type = -1 adds 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(type);
      }
      if (rqLogin_ != null) {
        // ComputeMessageSize counts the length prefix plus the nested message's own CalculateSize.
        // A present but empty nested request still costs 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rq_login);
      }
      if (rqPlayerJoinRoom_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rq_player_join_room);
      }
      if (rqPlayerLeaveRoom_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rq_player_leave_room);
      }
      if (rqPlaRdSyncToPlay_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rq_pla_rd_sync_to_play);
      }
      if (rqChangeRoomToPlay_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rq_change_room_to_play);
      }
      if (rqBroadcastBehavior_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rq_broadcast_behavior);
      }
      if (rqChatInRoom_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rq_chat_in_room);
      }
      if (rqPing_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rq_ping);
      }
      if (rqJoinReplay_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rq_join_replay);
      }
      if (rqGetRoomInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rq_get_room_info);
      }
      if (rqCreateRoomInvite_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rq_create_room_invite);
      }
      if (rqJoinRoomInvite_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rq_join_room_invite);
      }
      if (is_master != false) {
        // One tag byte plus one value byte, since only true is written.
        size += 1 + 1;
      }
      if (is_maintain != false) {
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GeneralRequest other) {
      // Merging from null leaves this message unchanged rather than throwing.
      if (other == null) {
        return;
      }
      // A zero type in the source never overwrites, so merging cannot reset type back to 0.
      if (other.type != 0) {
        type = other.type;
      }
      // A missing nested request is first created empty and then merged into. An existing nested
      // request keeps the fields the source does not set, rather than being replaced.
      if (other.rqLogin_ != null) {
        if (rqLogin_ == null) {
          rq_login = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTLogin();
        }
        // The merge recurses into the nested message's own MergeFrom, so its
        // defaults-do-not-overwrite rule applies at each level.
        rq_login.MergeFrom(other.rq_login);
      }
      if (other.rqPlayerJoinRoom_ != null) {
        if (rqPlayerJoinRoom_ == null) {
          rq_player_join_room = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPlayerJoinRoom();
        }
        rq_player_join_room.MergeFrom(other.rq_player_join_room);
      }
      if (other.rqPlayerLeaveRoom_ != null) {
        if (rqPlayerLeaveRoom_ == null) {
          rq_player_leave_room = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPlayerLeaveRoom();
        }
        rq_player_leave_room.MergeFrom(other.rq_player_leave_room);
      }
      if (other.rqPlaRdSyncToPlay_ != null) {
        if (rqPlaRdSyncToPlay_ == null) {
          rq_pla_rd_sync_to_play = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPlayerReadySyncToPlay();
        }
        rq_pla_rd_sync_to_play.MergeFrom(other.rq_pla_rd_sync_to_play);
      }
      if (other.rqChangeRoomToPlay_ != null) {
        if (rqChangeRoomToPlay_ == null) {
          rq_change_room_to_play = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTChangeRoomToGameplay();
        }
        rq_change_room_to_play.MergeFrom(other.rq_change_room_to_play);
      }
      if (other.rqBroadcastBehavior_ != null) {
        if (rqBroadcastBehavior_ == null) {
          rq_broadcast_behavior = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTBroadcastBehavior();
        }
        rq_broadcast_behavior.MergeFrom(other.rq_broadcast_behavior);
      }
      if (other.rqChatInRoom_ != null) {
        if (rqChatInRoom_ == null) {
          rq_chat_in_room = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTChatInRoom();
        }
        rq_chat_in_room.MergeFrom(other.rq_chat_in_room);
      }
      if (other.rqPing_ != null) {
        if (rqPing_ == null) {
          rq_ping = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPing();
        }
        rq_ping.MergeFrom(other.rq_ping);
      }
      if (other.rqJoinReplay_ != null) {
        if (rqJoinReplay_ == null) {
          rq_join_replay = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPlayerJoinReplay();
        }
        rq_join_replay.MergeFrom(other.rq_join_replay);
      }
      if (other.rqGetRoomInfo_ != null) {
        if (rqGetRoomInfo_ == null) {
          rq_get_room_info = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTGetRoomInfo();
        }
        rq_get_room_info.MergeFrom(other.rq_get_room_info);
      }
      if (other.rqCreateRoomInvite_ != null) {
        if (rqCreateRoomInvite_ == null) {
          rq_create_room_invite = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTCreateRoomInvite();
        }
        rq_create_room_invite.MergeFrom(other.rq_create_room_invite);
      }
      if (other.rqJoinRoomInvite_ != null) {
        if (rqJoinRoomInvite_ == null) {
          rq_join_room_invite = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTJoinRoomInvite();
        }
        rq_join_room_invite.MergeFrom(other.rq_join_room_invite);
      }
      // A false flag in the source never clears a true flag here; only true is copied across.
      if (other.is_master != false) {
        is_master = other.is_master;
      }
      if (other.is_maintain != false) {
        is_maintain = other.is_maintain;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Fields are applied in the
      // order they arrive, and later values override earlier ones.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags not listed below, including a known field sent with an unexpected wire type,
            // are skipped. They are not kept, so re-serializing this message drops them.
            input.SkipLastField();
            break;
          case 8: {
            // If field 1 appears more than once, the last value read wins.
            type = input.ReadInt32();
            break;
          }
          case 18: {
            // A nested request that appears several times in the input is merged into one
            // instance, following the protobuf rule for repeated singular message fields, instead
            // of replacing it.
            if (rqLogin_ == null) {
              rq_login = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTLogin();
            }
            // ReadMessage reads the length prefix and limits the nested parse to that many bytes
            // before handing them to the nested message's MergeFrom.
            input.ReadMessage(rq_login);
            break;
          }
          case 26: {
            if (rqPlayerJoinRoom_ == null) {
              rq_player_join_room = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPlayerJoinRoom();
            }
            input.ReadMessage(rq_player_join_room);
            break;
          }
          case 34: {
            if (rqPlayerLeaveRoom_ == null) {
              rq_player_leave_room = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPlayerLeaveRoom();
            }
            input.ReadMessage(rq_player_leave_room);
            break;
          }
          case 42: {
            if (rqPlaRdSyncToPlay_ == null) {
              rq_pla_rd_sync_to_play = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPlayerReadySyncToPlay();
            }
            input.ReadMessage(rq_pla_rd_sync_to_play);
            break;
          }
          case 50: {
            if (rqChangeRoomToPlay_ == null) {
              rq_change_room_to_play = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTChangeRoomToGameplay();
            }
            input.ReadMessage(rq_change_room_to_play);
            break;
          }
          case 58: {
            if (rqBroadcastBehavior_ == null) {
              rq_broadcast_behavior = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTBroadcastBehavior();
            }
            input.ReadMessage(rq_broadcast_behavior);
            break;
          }
          case 66: {
            if (rqChatInRoom_ == null) {
              rq_chat_in_room = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTChatInRoom();
            }
            input.ReadMessage(rq_chat_in_room);
            break;
          }
          case 74: {
            if (rqPing_ == null) {
              rq_ping = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPing();
            }
            input.ReadMessage(rq_ping);
            break;
          }
          case 82: {
            if (rqJoinReplay_ == null) {
              rq_join_replay = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTPlayerJoinReplay();
            }
            input.ReadMessage(rq_join_replay);
            break;
          }
          case 90: {
            if (rqGetRoomInfo_ == null) {
              rq_get_room_info = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTGetRoomInfo();
            }
            input.ReadMessage(rq_get_room_info);
            break;
          }
          case 96: {
            // Any nonzero varint reads as true. A false value read here does overwrite an earlier
            // true, unlike MergeFrom(GeneralRequest).
            is_master = input.ReadBool();
            break;
          }
          case 104: {
            is_maintain = input.ReadBool();
            break;
          }
          // Tags 114 and 122 are handled after 104 in the same way as the earlier nested requests.
          case 114: {
            if (rqCreateRoomInvite_ == null) {
              rq_create_room_invite = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTCreateRoomInvite();
            }
            input.ReadMessage(rq_create_room_invite);
            break;
          }
          case 122: {
            if (rqJoinRoomInvite_ == null) {
              rq_join_room_invite = new global::Evvezo.server.protobuf.PC.Dataclass.REQUESTJoinRoomInvite();
            }
            input.ReadMessage(rq_join_room_invite);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with an integer result_code and two strings. Both strings are kept non-null, so the
  /// Length checks below never need a null guard.
  /// </summary>
  public sealed class ANNOUCEKickout : pb::IMessage<ANNOUCEKickout>
  {
    /// <summary>
    /// Shared parser whose factory starts each parse from an empty ANNOUCEKickout with empty
    /// strings.
    /// </summary>
    private static readonly pb::MessageParser<ANNOUCEKickout> _parser = new pb::MessageParser<ANNOUCEKickout>(() => new ANNOUCEKickout());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ANNOUCEKickout> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 37 is this message's position in the same reflection file descriptor's message list,
      // one before GeneralRequest's.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[37]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ANNOUCEKickout() {
    }

    /// <summary>
    /// All three fields are copied by value or by reference. Strings are immutable in .NET, so
    /// sharing them between the copy and the source is indistinguishable from copying them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ANNOUCEKickout(ANNOUCEKickout other) : this() {
      resultCode_ = other.resultCode_;
      extra_ = other.extra_;
      roomId_ = other.roomId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ANNOUCEKickout Clone() {
      return new ANNOUCEKickout(this);
    }

    /// <summary>Field number for the "result_code" field.</summary>
    public const int result_codeFieldNumber = 1;
    /// <summary>
    /// Defaults to 0, which is treated as not set for writing, hashing and merging.
    /// </summary>
    private int resultCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int result_code {
      get { return resultCode_; }
      set {
        resultCode_ = value;
      }
    }

    /// <summary>Field number for the "extra" field.</summary>
    public const int extraFieldNumber = 2;
    /// <summary>
    /// Starts as the empty string and never becomes null, because the setter rejects null.
    /// </summary>
    private string extra_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string extra {
      get { return extra_; }
      set {
        // CheckNotNull throws ArgumentNullException for null. Callers must assign "" rather than
        // null to clear the field.
        extra_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "room_id" field.</summary>
    public const int room_idFieldNumber = 10;
    /// <summary>
    /// Field number 10 and the same not-null, empty-by-default rules as extra.
    /// </summary>
    private string roomId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string room_id {
      get { return roomId_; }
      set {
        roomId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns any non-ANNOUCEKickout argument into null, which the typed overload
      // reports as not equal.
      return Equals(other as ANNOUCEKickout);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ANNOUCEKickout other) {
      // Null is never equal; the same reference is equal without comparing fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (result_code != other.result_code) return false;
      // The string != operator compares content ordinally, so two distinct string instances with
      // the same characters count as equal.
      if (extra != other.extra) return false;
      if (room_id != other.room_id) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only the non-default fields, so an instance with code 0
      // and two empty strings hashes to 1.
      int hash = 1;
      if (result_code != 0) hash ^= result_code.GetHashCode();
      if (extra.Length != 0) hash ^= extra.GetHashCode();
      if (room_id.Length != 0) hash ^= room_id.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with wire type 0. A zero code is not written, so the receiver reads it as
      // 0 anyway.
      if (result_code != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(result_code);
      }
      if (extra.Length != 0) {
        // Tag 18 is field 2 with wire type 2. WriteString writes the UTF-8 byte length and then
        // the bytes, and empty strings are skipped.
        output.WriteRawTag(18);
        output.WriteString(extra);
      }
      if (room_id.Length != 0) {
        // Tag 82 is field 10 with wire type 2. Because 82 is below 128, this tag still takes one
        // byte.
        output.WriteRawTag(82);
        output.WriteString(room_id);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (result_code != 0) {
        // One tag byte plus the varint length of the code; for example, result_code = 300 adds 1 +
        // 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(result_code);
      }
      if (extra.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For example, extra =
        // "abc" adds 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(extra);
      }
      if (room_id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(room_id);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ANNOUCEKickout other) {
      // Merging from null is a no-op.
      if (other == null) {
        return;
      }
      // Only non-default source values overwrite, so a zero code or an empty string in the source
      // leaves the current value in place.
      if (other.result_code != 0) {
        result_code = other.result_code;
      }
      if (other.extra.Length != 0) {
        extra = other.extra;
      }
      if (other.room_id.Length != 0) {
        room_id = other.room_id;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag yields 0 at the end of the input. Repeated occurrences of a field overwrite
      // earlier ones, so the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unlisted tags are skipped and discarded, so they do not survive a read followed by a
            // write.
            input.SkipLastField();
            break;
          case 8: {
            result_code = input.ReadInt32();
            break;
          }
          case 18: {
            // ReadString decodes the length-prefixed UTF-8 bytes. It goes through the setter,
            // whose null check a decoded string always passes.
            extra = input.ReadString();
            break;
          }
          case 82: {
            // Field 10 is read the same way as extra and replaces any earlier room_id.
            room_id = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
