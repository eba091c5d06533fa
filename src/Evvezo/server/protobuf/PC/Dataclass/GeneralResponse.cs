/*
 * Holds one protobuf message made of an int32 code, an int64 time value, a string and twelve
 * optional nested response messages, and converts it to and from the protobuf binary wire format
 * through the Google.Protobuf runtime. Parsing goes through Parser, which creates an empty
 * instance and fills it with MergeFrom(CodedInputStream). Sending calls CalculateSize and then
 * WriteTo, and those two must agree field by field on which values are present and how many bytes
 * each takes. Fields at their default (zero, empty string or null) are never written, hashed or
 * merged, so a default value and an absent value look the same to a reader. Nothing here limits a
 * message to one nested response, so any number of them may be set at once.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Evvezo.server.protobuf.PC.Dataclass {

  #region Messages

  public sealed partial class GeneralResponse : pb::IMessage<GeneralResponse> {
    /// <summary>
    /// A single parser shared by all callers. Its factory lambda creates a new all-default instance
    /// for every parse, so each parse starts from empty state rather than reusing an earlier
    /// result.
    /// </summary>
    private static readonly pb::MessageParser<GeneralResponse> _parser = new pb::MessageParser<GeneralResponse>(() => new GeneralResponse());
    /// <summary>
    /// The parameterless constructor leaves every field at its default: zero for both numbers, an
    /// empty extra string and null for every nested message. It then runs the OnConstruction hook.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GeneralResponse() {
      OnConstruction();
    }

    /// <summary>
    /// A partial hook that another part of this partial class may implement to run extra setup. If
    /// no part implements it, the call in the constructor does nothing.
    /// </summary>
    partial void OnConstruction();

    /// <summary>
    /// Copy constructor behind Clone. Ints, longs and .NET strings cannot be changed in place, so
    /// assigning them directly is enough. Each nested message is cloned, so the copy and the source
    /// do not share a nested instance that one of them could later mutate.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GeneralResponse(GeneralResponse other) : this() {
      result_code_ = other.result_code_;
      time_server_ = other.time_server_;
      extra_ = other.extra_;
      // The null test on the backing field keeps an absent nested message absent in the copy.
      // Without it, Clone would be called on null. The same pattern repeats for each nested field
      // below.
      rs_login = other.rs_login_ != null ? other.rs_login.Clone() : null;
      rs_player_join_room = other.rs_player_join_room_ != null ? other.rs_player_join_room.Clone() : null;
      rs_player_leave_room = other.rs_player_leave_room_ != null ? other.rs_player_leave_room.Clone() : null;
      rs_pla_rd_sync_to_play = other.rs_pla_rd_sync_to_play_ != null ? other.rs_pla_rd_sync_to_play.Clone() : null;
      rs_change_room_to_play = other.rs_change_room_to_play_ != null ? other.rs_change_room_to_play.Clone() : null;
      rs_broadcast_behavior = other.rs_broadcast_behavior_ != null ? other.rs_broadcast_behavior.Clone() : null;
      rs_chat_in_room = other.rs_chat_in_room_ != null ? other.rs_chat_in_room.Clone() : null;
      rs_ping = other.rs_ping_ != null ? other.rs_ping.Clone() : null;
      rs_join_replay = other.rs_join_replay_ != null ? other.rs_join_replay.Clone() : null;
      rs_get_room_info = other.rs_get_room_info_ != null ? other.rs_get_room_info.Clone() : null;
      rs_create_room_invite = other.rs_create_room_invite_ != null ? other.rs_create_room_invite.Clone() : null;
      rs_join_room_invite = other.rs_join_room_invite_ != null ? other.rs_join_room_invite.Clone() : null;
    }

    /// <summary>
    /// Entry point for decoding. For example, Parser.ParseFrom(bytes) returns a new instance filled
    /// by MergeFrom(CodedInputStream).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GeneralResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by its position in the message list of the proto file
      // descriptor held by ama_pc_transferReflection. That index has to match the order of
      // messages in that descriptor, or reflection and JSON formatting would describe a different
      // message type.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[39]; }
    }

    /// <summary>
    /// Explicit interface implementation, so library code that works through IMessage gets the same
    /// static descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GeneralResponse Clone() {
      // Deep copy, made through the copy constructor above.
      return new GeneralResponse(this);
    }

    /// <summary>Field number for the "result_code" field.</summary>
    public const int result_codeFieldNumber = 1;
    /// <summary>
    /// Field 1, written as a varint under tag 8, which is the field number 1 shifted left by three
    /// with wire type 0.
    /// </summary>
    private int result_code_;
    /// <summary>
    ///   enum mã lỗi
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int result_code {
      get { return result_code_; }
      set {
        result_code_ = value;
      }
    }

    /// <summary>Field number for the "time_server" field.</summary>
    public const int time_serverFieldNumber = 2;
    /// <summary>
    /// Field 2, tag 16 (2 &lt;&lt; 3 | 0), written as an int64 varint. A negative value takes the
    /// full ten bytes on the wire.
    /// </summary>
    private long time_server_;
    /// <summary>
    ///   thời gian từ server
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long time_server {
      get { return time_server_; }
      set {
        time_server_ = value;
      }
    }

    /// <summary>Field number for the "extra" field.</summary>
    public const int extraFieldNumber = 3;
    /// <summary>
    /// Field 3, tag 26 (3 &lt;&lt; 3 | 2, length-delimited). It starts as an empty string rather
    /// than null, and the setter keeps it non-null, so the extra.Length checks in hashing, writing
    /// and merging never dereference null.
    /// </summary>
    private string extra_ = "";
    /// <summary>
    ///   mô tả thêm do server bắn về
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string extra {
      get { return extra_; }
      set {
        // CheckNotNull throws ArgumentNullException for null. Assigning null therefore fails here,
        // at the point of the mistake, rather than later during hashing or writing.
        extra_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "rs_login" field.</summary>
    public const int rs_loginFieldNumber = 4;
    /// <summary>
    /// Fields 4 through 15 are nested messages under tags 34 up to 122, each computed as number
    /// &lt;&lt; 3 | 2. A null backing field means the field is absent.
    /// </summary>
    private global::Evvezo.server.protobuf.PC.Dataclass.RESPONSELogin rs_login_;
    /// <summary>
    ///   Các mã Enum dành cho các gói tin trả về
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.RESPONSELogin rs_login {
      get { return rs_login_; }
      set {
        // The setter accepts null, which clears the field so that it is no longer written, hashed
        // or compared as present.
        rs_login_ = value;
      }
    }

    /// <summary>Field number for the "rs_player_join_room" field.</summary>
    public const int rs_player_join_roomFieldNumber = 5;
    /// <summary>
    /// Field 5, tag 42. Like the other nested fields, it is stored by reference as given and is not
    /// copied on assignment.
    /// </summary>
    private global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPlayerJoinRoom rs_player_join_room_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPlayerJoinRoom rs_player_join_room {
      get { return rs_player_join_room_; }
      set {
        rs_player_join_room_ = value;
      }
    }

    /// <summary>Field number for the "rs_player_leave_room" field.</summary>
    public const int rs_player_leave_roomFieldNumber = 6;
    private global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPlayerLeaveRoom rs_player_leave_room_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPlayerLeaveRoom rs_player_leave_room {
      get { return rs_player_leave_room_; }
      set {
        rs_player_leave_room_ = value;
      }
    }

    /// <summary>Field number for the "rs_pla_rd_sync_to_play" field.</summary>
    public const int rs_pla_rd_sync_to_playFieldNumber = 7;
    private global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPlayerReadySyncToPlay rs_pla_rd_sync_to_play_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPlayerReadySyncToPlay rs_pla_rd_sync_to_play {
      get { return rs_pla_rd_sync_to_play_; }
      set {
        rs_pla_rd_sync_to_play_ = value;
      }
    }

    /// <summary>Field number for the "rs_change_room_to_play" field.</summary>
    public const int rs_change_room_to_playFieldNumber = 8;
    private global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEChangeRoomToGameplay rs_change_room_to_play_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEChangeRoomToGameplay rs_change_room_to_play {
      get { return rs_change_room_to_play_; }
      set {
        rs_change_room_to_play_ = value;
      }
    }

    /// <summary>Field number for the "rs_broadcast_behavior" field.</summary>
    public const int rs_broadcast_behaviorFieldNumber = 9;
    private global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEBroadcastBehavior rs_broadcast_behavior_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEBroadcastBehavior rs_broadcast_behavior {
      get { return rs_broadcast_behavior_; }
      set {
        rs_broadcast_behavior_ = value;
      }
    }

    /// <summary>Field number for the "rs_chat_in_room" field.</summary>
    public const int rs_chat_in_roomFieldNumber = 10;
    private global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEChatInRoom rs_chat_in_room_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEChatInRoom rs_chat_in_room {
      get { return rs_chat_in_room_; }
      set {
        rs_chat_in_room_ = value;
      }
    }

    /// <summary>Field number for the "rs_ping" field.</summary>
    public const int rs_pingFieldNumber = 11;
    /// <summary>
    /// Field 11, tag 90.
    /// </summary>
    private global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPing rs_ping_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPing rs_ping {
      get { return rs_ping_; }
      set {
        rs_ping_ = value;
      }
    }

    /// <summary>Field number for the "rs_join_replay" field.</summary>
    public const int rs_join_replayFieldNumber = 12;
    private global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPlayerJoinReplay rs_join_replay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPlayerJoinReplay rs_join_replay {
      get { return rs_join_replay_; }
      set {
        rs_join_replay_ = value;
      }
    }

    /// <summary>Field number for the "rs_get_room_info" field.</summary>
    public const int rs_get_room_infoFieldNumber = 13;
    private global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEGetRoomInfo rs_get_room_info_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEGetRoomInfo rs_get_room_info {
      get { return rs_get_room_info_; }
      set {
        rs_get_room_info_ = value;
      }
    }

    /// <summary>Field number for the "rs_create_room_invite" field.</summary>
    public const int rs_create_room_inviteFieldNumber = 14;
    private global::Evvezo.server.protobuf.PC.Dataclass.RESPONSECreateRoomInvite rs_create_room_invite_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.RESPONSECreateRoomInvite rs_create_room_invite {
      get { return rs_create_room_invite_; }
      set {
        rs_create_room_invite_ = value;
      }
    }

    /// <summary>Field number for the "rs_join_room_invite" field.</summary>
    public const int rs_join_room_inviteFieldNumber = 15;
    /// <summary>
    /// Field 15, tag 122. This is the highest field number here, so it is the last field written by
    /// WriteTo.
    /// </summary>
    private global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEJoinRoomInvite rs_join_room_invite_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEJoinRoomInvite rs_join_room_invite {
      get { return rs_join_room_invite_; }
      set {
        rs_join_room_invite_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any argument that is not a GeneralResponse, including null, becomes null through "as", and
      // the typed overload then returns false.
      return Equals(other as GeneralResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GeneralResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Identity short-cut. An instance always equals itself without the field-by-field walk.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares values field by field and stops at the first difference. The string comparison
      // with != is an ordinal comparison of content, not a reference test.
      if (result_code != other.result_code) return false;
      if (time_server != other.time_server) return false;
      if (extra != other.extra) return false;
      // object.Equals handles null on either side. Two absent nested messages are equal, and one
      // absent with one present are unequal. Otherwise the nested type's own Equals decides.
      if (!object.Equals(rs_login, other.rs_login)) return false;
      if (!object.Equals(rs_player_join_room, other.rs_player_join_room)) return false;
      if (!object.Equals(rs_player_leave_room, other.rs_player_leave_room)) return false;
      if (!object.Equals(rs_pla_rd_sync_to_play, other.rs_pla_rd_sync_to_play)) return false;
      if (!object.Equals(rs_change_room_to_play, other.rs_change_room_to_play)) return false;
      if (!object.Equals(rs_broadcast_behavior, other.rs_broadcast_behavior)) return false;
      if (!object.Equals(rs_chat_in_room, other.rs_chat_in_room)) return false;
      if (!object.Equals(rs_ping, other.rs_ping)) return false;
      if (!object.Equals(rs_join_replay, other.rs_join_replay)) return false;
      if (!object.Equals(rs_get_room_info, other.rs_get_room_info)) return false;
      if (!object.Equals(rs_create_room_invite, other.rs_create_room_invite)) return false;
      if (!object.Equals(rs_join_room_invite, other.rs_join_room_invite)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field, so an all-default instance
      // hashes to 1. This stays consistent with Equals, because equal messages have the same
      // non-default fields with equal values.
      int hash = 1;
      if (result_code != 0) hash ^= result_code.GetHashCode();
      if (time_server != 0L) hash ^= time_server.GetHashCode();
      if (extra.Length != 0) hash ^= extra.GetHashCode();
      // Only present nested messages contribute. An absent one leaves the hash unchanged, just as
      // it is treated as missing by Equals and WriteTo.
      if (rs_login_ != null) hash ^= rs_login.GetHashCode();
      if (rs_player_join_room_ != null) hash ^= rs_player_join_room.GetHashCode();
      if (rs_player_leave_room_ != null) hash ^= rs_player_leave_room.GetHashCode();
      if (rs_pla_rd_sync_to_play_ != null) hash ^= rs_pla_rd_sync_to_play.GetHashCode();
      if (rs_change_room_to_play_ != null) hash ^= rs_change_room_to_play.GetHashCode();
      if (rs_broadcast_behavior_ != null) hash ^= rs_broadcast_behavior.GetHashCode();
      if (rs_chat_in_room_ != null) hash ^= rs_chat_in_room.GetHashCode();
      if (rs_ping_ != null) hash ^= rs_ping.GetHashCode();
      if (rs_join_replay_ != null) hash ^= rs_join_replay.GetHashCode();
      if (rs_get_room_info_ != null) hash ^= rs_get_room_info.GetHashCode();
      if (rs_create_room_invite_ != null) hash ^= rs_create_room_invite.GetHashCode();
      if (rs_join_room_invite_ != null) hash ^= rs_join_room_invite.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text through the library's diagnostic formatter, for logs and debugging
      // rather than for transfer.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the present fields in ascending field-number order, each as a one-byte tag followed
    /// by its value. The tag constants here must stay in step with the case labels in
    /// MergeFrom(CodedInputStream) and with the "1 +" terms in CalculateSize.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is the proto3 default and is skipped. A reader that receives no field 1 gets 0
      // anyway, so nothing is lost.
      if (result_code != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(result_code);
      }
      if (time_server != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(time_server);
      }
      // An empty string is skipped for the same reason. A reader that sees no field 3 leaves extra
      // as "".
      if (extra.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(extra);
      }
      if (rs_login_ != null) {
        output.WriteRawTag(34);
        // WriteMessage puts the nested message's byte length before its body, so a reader can
        // bound or skip it.
        output.WriteMessage(rs_login);
      }
      if (rs_player_join_room_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(rs_player_join_room);
      }
      if (rs_player_leave_room_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(rs_player_leave_room);
      }
      if (rs_pla_rd_sync_to_play_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(rs_pla_rd_sync_to_play);
      }
      if (rs_change_room_to_play_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(rs_change_room_to_play);
      }
      if (rs_broadcast_behavior_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(rs_broadcast_behavior);
      }
      if (rs_chat_in_room_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(rs_chat_in_room);
      }
      if (rs_ping_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(rs_ping);
      }
      if (rs_join_replay_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(rs_join_replay);
      }
      if (rs_get_room_info_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(rs_get_room_info);
      }
      if (rs_create_room_invite_ != null) {
        output.WriteRawTag(114);
        output.WriteMessage(rs_create_room_invite);
      }
      if (rs_join_room_invite_ != null) {
        output.WriteRawTag(122);
        output.WriteMessage(rs_join_room_invite);
      }
    }

    /// <summary>
    /// Must predict exactly the number of bytes WriteTo will produce, because the library uses it
    /// to size buffers and the length prefix of a message nested inside another. Every field number
    /// here is at most 15, so each tag fits in one varint byte. Each present field therefore costs
    /// 1 plus its encoded value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (result_code != 0) {
        // For example, a result_code of 300 needs a 2-byte varint, so this adds 1 + 2 = 3 bytes. A
        // negative code is sign-extended to ten bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(result_code);
      }
      if (time_server != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(time_server);
      }
      if (extra.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For extra "ok" that is
        // 1 + 2 = 3, so the field adds 4 bytes in total.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(extra);
      }
      if (rs_login_ != null) {
        // ComputeMessageSize includes the nested message's length prefix plus its body. A nested
        // message that is present but empty still costs 2 bytes: the tag and a zero length.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rs_login);
      }
      if (rs_player_join_room_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rs_player_join_room);
      }
      if (rs_player_leave_room_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rs_player_leave_room);
      }
      if (rs_pla_rd_sync_to_play_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rs_pla_rd_sync_to_play);
      }
      if (rs_change_room_to_play_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rs_change_room_to_play);
      }
      if (rs_broadcast_behavior_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rs_broadcast_behavior);
      }
      if (rs_chat_in_room_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rs_chat_in_room);
      }
      if (rs_ping_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rs_ping);
      }
      if (rs_join_replay_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rs_join_replay);
      }
      if (rs_get_room_info_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rs_get_room_info);
      }
      if (rs_create_room_invite_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rs_create_room_invite);
      }
      if (rs_join_room_invite_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(rs_join_room_invite);
      }
      // The total for an all-default instance is 0, and WriteTo then writes nothing.
      return size;
    }

    /// <summary>
    /// Overlays other onto this instance. Scalars are copied only when non-default, and nested
    /// messages are merged into the existing ones rather than replaced. A merge can therefore set
    /// values but never reset one to zero or an empty string.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GeneralResponse other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // With this rule, merging a message whose result_code is 0 keeps the local code. For
      // example, local 5 merged with incoming 0 stays 5.
      if (other.result_code != 0) {
        result_code = other.result_code;
      }
      if (other.time_server != 0L) {
        time_server = other.time_server;
      }
      if (other.extra.Length != 0) {
        extra = other.extra;
      }
      if (other.rs_login_ != null) {
        // An absent local nested message is first created empty, so the merge below has a target.
        // When one already exists, the incoming values are combined into it.
        if (rs_login_ == null) {
          rs_login_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSELogin();
        }
        rs_login.MergeFrom(other.rs_login);
      }
      if (other.rs_player_join_room_ != null) {
        if (rs_player_join_room_ == null) {
          rs_player_join_room_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPlayerJoinRoom();
        }
        rs_player_join_room.MergeFrom(other.rs_player_join_room);
      }
      if (other.rs_player_leave_room_ != null) {
        if (rs_player_leave_room_ == null) {
          rs_player_leave_room_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPlayerLeaveRoom();
        }
        rs_player_leave_room.MergeFrom(other.rs_player_leave_room);
      }
      if (other.rs_pla_rd_sync_to_play_ != null) {
        if (rs_pla_rd_sync_to_play_ == null) {
          rs_pla_rd_sync_to_play_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPlayerReadySyncToPlay();
        }
        rs_pla_rd_sync_to_play.MergeFrom(other.rs_pla_rd_sync_to_play);
      }
      if (other.rs_change_room_to_play_ != null) {
        if (rs_change_room_to_play_ == null) {
          rs_change_room_to_play_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEChangeRoomToGameplay();
        }
        rs_change_room_to_play.MergeFrom(other.rs_change_room_to_play);
      }
      if (other.rs_broadcast_behavior_ != null) {
        if (rs_broadcast_behavior_ == null) {
          rs_broadcast_behavior_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEBroadcastBehavior();
        }
        rs_broadcast_behavior.MergeFrom(other.rs_broadcast_behavior);
      }
      if (other.rs_chat_in_room_ != null) {
        if (rs_chat_in_room_ == null) {
          rs_chat_in_room_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEChatInRoom();
        }
        rs_chat_in_room.MergeFrom(other.rs_chat_in_room);
      }
      if (other.rs_ping_ != null) {
        if (rs_ping_ == null) {
          rs_ping_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPing();
        }
        rs_ping.MergeFrom(other.rs_ping);
      }
      if (other.rs_join_replay_ != null) {
        if (rs_join_replay_ == null) {
          rs_join_replay_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPlayerJoinReplay();
        }
        rs_join_replay.MergeFrom(other.rs_join_replay);
      }
      if (other.rs_get_room_info_ != null) {
        if (rs_get_room_info_ == null) {
          rs_get_room_info_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEGetRoomInfo();
        }
        rs_get_room_info.MergeFrom(other.rs_get_room_info);
      }
      if (other.rs_create_room_invite_ != null) {
        if (rs_create_room_invite_ == null) {
          rs_create_room_invite_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSECreateRoomInvite();
        }
        rs_create_room_invite.MergeFrom(other.rs_create_room_invite);
      }
      if (other.rs_join_room_invite_ != null) {
        if (rs_join_room_invite_ == null) {
          rs_join_room_invite_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEJoinRoomInvite();
        }
        rs_join_room_invite.MergeFrom(other.rs_join_room_invite);
      }
    }

    /// <summary>
    /// Reads tag after tag until ReadTag returns 0, which marks the end of the input or of the
    /// current nested length limit. Fields may arrive in any order and may repeat. A repeated
    /// scalar overwrites the earlier value, so the last one wins, while a repeated nested message
    /// is merged into the existing instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unknown tags are skipped and dropped, and so is a known field number sent with another
          // wire type (for example field 1 as length-delimited, tag 10). Such data does not
          // reappear if the message is written out again.
          default:
            input.SkipLastField();
            break;
          // Tag 8 is field 1 as a varint.
          case 8: {
            result_code = input.ReadInt32();
            break;
          }
          case 16: {
            time_server = input.ReadInt64();
            break;
          }
          case 26: {
            // ReadString decodes the length-delimited bytes as UTF-8. The result is assigned
            // through the property, so it passes the not-null check.
            extra = input.ReadString();
            break;
          }
          case 34: {
            // An existing instance is reused, so two occurrences of field 4 in one input are
            // combined instead of the later one replacing the earlier.
            if (rs_login_ == null) {
              rs_login_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSELogin();
            }
            // ReadMessage reads the length prefix, limits reading to that many bytes and fills
            // this instance in place.
            input.ReadMessage(rs_login_);
            break;
          }
          case 42: {
            if (rs_player_join_room_ == null) {
              rs_player_join_room_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPlayerJoinRoom();
            }
            input.ReadMessage(rs_player_join_room_);
            break;
          }
          case 50: {
            if (rs_player_leave_room_ == null) {
              rs_player_leave_room_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPlayerLeaveRoom();
            }
            input.ReadMessage(rs_player_leave_room_);
            break;
          }
          case 58: {
            if (rs_pla_rd_sync_to_play_ == null) {
              rs_pla_rd_sync_to_play_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPlayerReadySyncToPlay();
            }
            input.ReadMessage(rs_pla_rd_sync_to_play_);
            break;
          }
          case 66: {
            if (rs_change_room_to_play_ == null) {
              rs_change_room_to_play_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEChangeRoomToGameplay();
            }
            input.ReadMessage(rs_change_room_to_play_);
            break;
          }
          case 74: {
            if (rs_broadcast_behavior_ == null) {
              rs_broadcast_behavior_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEBroadcastBehavior();
            }
            input.ReadMessage(rs_broadcast_behavior_);
            break;
          }
          case 82: {
            if (rs_chat_in_room_ == null) {
              rs_chat_in_room_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEChatInRoom();
            }
            input.ReadMessage(rs_chat_in_room_);
            break;
          }
          case 90: {
            if (rs_ping_ == null) {
              rs_ping_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPing();
            }
            input.ReadMessage(rs_ping_);
            break;
          }
          case 98: {
            if (rs_join_replay_ == null) {
              rs_join_replay_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEPlayerJoinReplay();
            }
            input.ReadMessage(rs_join_replay_);
            break;
          }
          case 106: {
            if (rs_get_room_info_ == null) {
              rs_get_room_info_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEGetRoomInfo();
            }
            input.ReadMessage(rs_get_room_info_);
            break;
          }
          case 114: {
            if (rs_create_room_invite_ == null) {
              rs_create_room_invite_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSECreateRoomInvite();
            }
            input.ReadMessage(rs_create_room_invite_);
            break;
          }
          // Tag 122 is field 15 with wire type 2, the highest tag handled here. Any higher field
          // number falls to the default branch.
          case 122: {
            if (rs_join_room_invite_ == null) {
              rs_join_room_invite_ = new global::Evvezo.server.protobuf.PC.Dataclass.RESPONSEJoinRoomInvite();
            }
            input.ReadMessage(rs_join_room_invite_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
