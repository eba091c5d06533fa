/*
 * Defines four protobuf message types that each carry a room_id at field number 10, plus their own
 * payload of result codes, timestamps, strings, a nested DataRoomInfor or a list of
 * DataPlayerInfor entries. Every class follows one pattern: private backing fields that default to
 * zero or the empty string, a static MessageParser that builds an empty instance and fills it
 * through MergeFrom(CodedInputStream), and a Descriptor looked up by position in the shared
 * ama_pc_transferReflection file descriptor. WriteTo and CalculateSize must agree field by field,
 * because a nested message's length prefix comes from CalculateSize while its bytes come from
 * WriteTo. Fields that hold their default value are not written, hashed or merged, following
 * proto3 rules.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Evvezo.server.protobuf.PC.Dataclass {

  /// <summary>
  ///【推送】房间开局准备阶段
  /// </summary>
  public sealed class ANNOUCERoomReadyToPlay : pb::IMessage<ANNOUCERoomReadyToPlay> {
    /// <summary>
    /// A shared parser whose factory yields a fresh empty instance for each parse, so parsed
    /// messages never share state through the parser.
    /// </summary>
    private static readonly pb::MessageParser<ANNOUCERoomReadyToPlay> _parser = new pb::MessageParser<ANNOUCERoomReadyToPlay>(() => new ANNOUCERoomReadyToPlay());

    /// <summary>
    /// Field number for the "extra" field.
    /// </summary>
    public const int extraFieldNumber = 1;
    private string extra_ = "";
    public string extra {
      get { return extra_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so extra is never null and the Length
        // checks below cannot throw.
        extra_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Field number for the "room" field.
    /// </summary>
    public const int roomFieldNumber = 2;
    /// <summary>
    /// A nested message has no default instance: null means absent. Unlike the string setters, the
    /// room setter accepts null, which clears the field.
    /// </summary>
    private global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor room_;
    public global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor room {
      get { return room_; }
      set {
        room_ = value;
      }
    }

    /// <summary>
    /// Field number for the "result_code" field.
    /// </summary>
    public const int result_codeFieldNumber = 3;
    /// <summary>
    /// Zero is the default and is left off the wire, so a receiver cannot tell an explicit 0 from
    /// an absent result_code.
    /// </summary>
    private int result_code_;
    public int result_code {
      get { return result_code_; }
      set {
        result_code_ = value;
      }
    }

    /// <summary>
    /// Field number for the "time_server" field.
    /// </summary>
    public const int time_serverFieldNumber = 4;
    /// <summary>
    /// Written as a plain varint int64, so a negative value costs ten bytes on the wire, and zero
    /// is skipped like result_code.
    /// </summary>
    private long time_server_;
    /// <summary>
    /// 服务器，数据更新的时间节点
    /// </summary>
    public long time_server {
      get { return time_server_; }
      set {
        time_server_ = value;
      }
    }

    /// <summary>
    /// Field number for the "room_id" field.
    /// </summary>
    public const int room_idFieldNumber = 10;
    /// <summary>
    /// Tag 82 is (10 &lt;&lt; 3) | 2. It is still a single byte because it is below 128, which is
    /// why CalculateSize counts one tag byte here.
    /// </summary>
    private string room_id_ = "";
    public string room_id {
      get { return room_id_; }
      set {
        room_id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ANNOUCERoomReadyToPlay() {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ANNOUCERoomReadyToPlay(ANNOUCERoomReadyToPlay other) : this() {
      extra_ = other.extra_;
      // Deep-copies room through its own Clone, so editing the copy's nested room leaves the
      // original untouched. The strings are immutable, so sharing them needs no copy.
      room = other.room_ != null ? other.room.Clone() : null;
      result_code_ = other.result_code_;
      time_server_ = other.time_server_;
      room_id_ = other.room_id_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ANNOUCERoomReadyToPlay> Parser {
      get { return _parser; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Finds this type by its position, 33, in the shared file descriptor's message list. The
      // index must match the declaration order there, or reflection and JSON formatting would read
      // another type's fields.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[33]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ANNOUCERoomReadyToPlay Clone() {
      return new ANNOUCERoomReadyToPlay(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns any other type into null, which the typed overload reports as unequal.
      return Equals(other as ANNOUCERoomReadyToPlay);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ANNOUCERoomReadyToPlay other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (extra != other.extra) return false;
      // object.Equals treats two nulls as equal and one null as unequal before it delegates to
      // DataRoomInfor's Equals.
      if (!object.Equals(room, other.room)) return false;
      if (result_code != other.result_code) return false;
      if (time_server != other.time_server) return false;
      if (room_id != other.room_id) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so messages that Equals treats as equal
      // hash alike. For example, a message holding only result_code = 5 hashes to 1 ^ 5 = 4.
      int hash = 1;
      if (extra.Length != 0) hash ^= extra.GetHashCode();
      if (room_ != null) hash ^= room.GetHashCode();
      if (result_code != 0) hash ^= result_code.GetHashCode();
      if (time_server != 0L) hash ^= time_server.GetHashCode();
      if (room_id.Length != 0) hash ^= room_id.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON through its descriptor for logging or debugging output.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (extra.Length != 0) {
        // Each raw tag is (field number << 3) | wire type: 10 is field 1 length-delimited, 18 is
        // field 2 length-delimited, 24 is field 3 varint and 32 is field 4 varint. The fields go
        // out in ascending field-number order.
        output.WriteRawTag(10);
        output.WriteString(extra);
      }
      if (room_ != null) {
        output.WriteRawTag(18);
        // WriteMessage writes the nested room's CalculateSize as a length prefix before its bytes,
        // so DataRoomInfor's size and write logic must match.
        output.WriteMessage(room);
      }
      if (result_code != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(result_code);
      }
      if (time_server != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(time_server);
      }
      if (room_id.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(room_id);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (extra.Length != 0) {
        // Each present field costs one tag byte plus its payload, and the payload of a string
        // includes its varint length. For example, extra = "abc" adds 1 + (1 + 3) = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(extra);
      }
      if (room_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(room);
      }
      if (result_code != 0) {
        // ComputeInt32Size sign-extends negatives to ten bytes, so a result_code of -1 adds 11
        // while 1 adds 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(result_code);
      }
      if (time_server != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(time_server);
      }
      if (room_id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(room_id);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ANNOUCERoomReadyToPlay other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging cannot reset a field to zero or empty.
      // Assign the property directly for that.
      if (other.extra.Length != 0) {
        extra = other.extra;
      }
      if (other.room_ != null) {
        if (room_ == null) {
          room_ = new global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor();
        }
        // The nested room is merged field by field into the existing instance, which is created
        // first when absent, so fields the source leaves at default keep this message's values.
        room.MergeFrom(other.room);
      }
      if (other.result_code != 0) {
        result_code = other.result_code;
      }
      if (other.time_server != 0L) {
        time_server = other.time_server;
      }
      if (other.room_id.Length != 0) {
        room_id = other.room_id;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of an enclosing length limit, and
      // that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped, so bytes that carry fields this class does not
            // declare still parse.
            input.SkipLastField();
            break;
          case 10: {
            // If tag 10 appears more than once, the last value read wins.
            extra = input.ReadString();
            break;
          }
          case 18: {
            // A repeated tag 18 merges into the room already read rather than replacing it,
            // following protobuf's rule for embedded messages.
            if (room_ == null) {
              room_ = new global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor();
            }
            input.ReadMessage(room_);
            break;
          }
          case 24: {
            result_code = input.ReadInt32();
            break;
          }
          case 32: {
            time_server = input.ReadInt64();
            break;
          }
          case 82: {
            room_id = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///【推送】房间房结束
  /// </summary>
  public sealed class ANNOUCERoomFinish : pb::IMessage<ANNOUCERoomFinish> {
    /// <summary>
    /// Same layout as the ready-to-play message but without time_server. Bytes of either type parse
    /// as the other: tag 32 lands in the default branch here, and time_server stays 0 there.
    /// </summary>
    private static readonly pb::MessageParser<ANNOUCERoomFinish> _parser = new pb::MessageParser<ANNOUCERoomFinish>(() => new ANNOUCERoomFinish());

    /// <summary>
    /// Field number for the "extra" field.
    /// </summary>
    public const int extraFieldNumber = 1;
    private string extra_ = "";
    public string extra {
      get { return extra_; }
      set {
        extra_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Field number for the "room" field.
    /// </summary>
    public const int roomFieldNumber = 2;
    private global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor room_;
    public global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor room {
      get { return room_; }
      set {
        room_ = value;
      }
    }

    /// <summary>
    /// Field number for the "result_code" field.
    /// </summary>
    public const int result_codeFieldNumber = 3;
    private int result_code_;
    public int result_code {
      get { return result_code_; }
      set {
        result_code_ = value;
      }
    }

    /// <summary>
    /// Field number for the "room_id" field.
    /// </summary>
    public const int room_idFieldNumber = 10;
    private string room_id_ = "";
    public string room_id {
      get { return room_id_; }
      set {
        room_id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ANNOUCERoomFinish() {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ANNOUCERoomFinish(ANNOUCERoomFinish other) : this() {
      extra_ = other.extra_;
      // Clones room for the same reason as the ready-to-play copy constructor, so the copy's
      // nested room stays independent.
      room = other.room_ != null ? other.room.Clone() : null;
      result_code_ = other.result_code_;
      room_id_ = other.room_id_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ANNOUCERoomFinish> Parser {
      get { return _parser; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 34 in the shared descriptor's message list, right after the ready-to-play
      // message's 33.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[34]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ANNOUCERoomFinish Clone() {
      return new ANNOUCERoomFinish(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ANNOUCERoomFinish);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ANNOUCERoomFinish other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (extra != other.extra) return false;
      if (!object.Equals(room, other.room)) return false;
      if (result_code != other.result_code) return false;
      if (room_id != other.room_id) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (extra.Length != 0) hash ^= extra.GetHashCode();
      // The room's hash mixes in only when room is present, matching the null-means-absent rule
      // that Equals also follows.
      if (room_ != null) hash ^= room.GetHashCode();
      if (result_code != 0) hash ^= result_code.GetHashCode();
      if (room_id.Length != 0) hash ^= room_id.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (extra.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(extra);
      }
      if (room_ != null) {
        // Tag 18 means field 2, length-delimited. The nested room is preceded by its computed
        // size.
        output.WriteRawTag(18);
        output.WriteMessage(room);
      }
      if (result_code != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(result_code);
      }
      if (room_id.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(room_id);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (extra.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(extra);
      }
      if (room_ != null) {
        // The nested message's size includes its own varint length prefix, so an empty but present
        // room still adds 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(room);
      }
      if (result_code != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(result_code);
      }
      if (room_id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(room_id);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ANNOUCERoomFinish other) {
      if (other == null) {
        return;
      }
      if (other.extra.Length != 0) {
        extra = other.extra;
      }
      if (other.room_ != null) {
        if (room_ == null) {
          room_ = new global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor();
        }
        // Merges into the existing room instead of replacing it, so a partial room in the source
        // only overwrites the fields it sets.
        room.MergeFrom(other.room);
      }
      if (other.result_code != 0) {
        result_code = other.result_code;
      }
      if (other.room_id.Length != 0) {
        room_id = other.room_id;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tag 32, which the ready-to-play message uses for time_server, falls into this branch
            // and is skipped.
            input.SkipLastField();
            break;
          case 10: {
            extra = input.ReadString();
            break;
          }
          case 18: {
            if (room_ == null) {
              room_ = new global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor();
            }
            input.ReadMessage(room_);
            break;
          }
          case 24: {
            result_code = input.ReadInt32();
            break;
          }
          case 82: {
            room_id = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///【推送】玩家行为交互同步
  /// </summary>
  public sealed class ANNOUCESyncBehaviorToRoom : pb::IMessage<ANNOUCESyncBehaviorToRoom> {
    /// <summary>
    /// Unlike the two room messages, this one numbers result_code and time_server as fields 1 and
    /// 2, so its tags differ even for the same field names.
    /// </summary>
    private static readonly pb::MessageParser<ANNOUCESyncBehaviorToRoom> _parser = new pb::MessageParser<ANNOUCESyncBehaviorToRoom>(() => new ANNOUCESyncBehaviorToRoom());

    /// <summary>
    /// Field number for the "result_code" field.
    /// </summary>
    public const int result_codeFieldNumber = 1;
    private int result_code_;
    /// <summary>
    /// 状态码
    /// </summary>
    public int result_code {
      get { return result_code_; }
      set {
        result_code_ = value;
      }
    }

    /// <summary>
    /// Field number for the "time_server" field.
    /// </summary>
    public const int time_serverFieldNumber = 2;
    private long time_server_;
    /// <summary>
    /// 服务器，数据更新的时间节点
    /// </summary>
    public long time_server {
      get { return time_server_; }
      set {
        time_server_ = value;
      }
    }

    /// <summary>
    /// Field number for the "new_sync_data" field.
    /// </summary>
    public const int new_sync_dataFieldNumber = 3;
    /// <summary>
    /// Each element is written with tag 26, which is (3 &lt;&lt; 3) | 2, plus its own length
    /// prefix, and is read back with DataPlayerInfor.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Evvezo.server.protobuf.PC.Dataclass.DataPlayerInfor> _repeated_new_sync_data_codec
        = pb::FieldCodec.ForMessage(26, global::Evvezo.server.protobuf.PC.Dataclass.DataPlayerInfor.Parser);
    /// <summary>
    /// Readonly and without a setter: callers add to or clear this list in place, and it is never
    /// null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Evvezo.server.protobuf.PC.Dataclass.DataPlayerInfor> new_sync_data_ = new pbc::RepeatedField<global::Evvezo.server.protobuf.PC.Dataclass.DataPlayerInfor>();
    public pbc::RepeatedField<global::Evvezo.server.protobuf.PC.Dataclass.DataPlayerInfor> new_sync_data {
      get { return new_sync_data_; }
    }

    /// <summary>
    /// Field number for the "room_id" field.
    /// </summary>
    public const int room_idFieldNumber = 10;
    private string room_id_ = "";
    public string room_id {
      get { return room_id_; }
      set {
        room_id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ANNOUCESyncBehaviorToRoom() {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ANNOUCESyncBehaviorToRoom(ANNOUCESyncBehaviorToRoom other) : this() {
      result_code_ = other.result_code_;
      time_server_ = other.time_server_;
      // RepeatedField.Clone copies the list and clones each message element, so the copy's players
      // are independent of the original's.
      new_sync_data_ = other.new_sync_data_.Clone();
      room_id_ = other.room_id_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ANNOUCESyncBehaviorToRoom> Parser {
      get { return _parser; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 35 in the shared descriptor's message list.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[35]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ANNOUCESyncBehaviorToRoom Clone() {
      return new ANNOUCESyncBehaviorToRoom(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ANNOUCESyncBehaviorToRoom);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ANNOUCESyncBehaviorToRoom other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (result_code != other.result_code) return false;
      if (time_server != other.time_server) return false;
      // RepeatedField.Equals compares count and each element in order, so the same players in a
      // different order are unequal.
      if(!new_sync_data_.Equals(other.new_sync_data_)) return false;
      if (room_id != other.room_id) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (result_code != 0) hash ^= result_code.GetHashCode();
      if (time_server != 0L) hash ^= time_server.GetHashCode();
      // The list's hash is mixed in even when the list is empty, unlike the scalar fields, which
      // are skipped at default.
      hash ^= new_sync_data_.GetHashCode();
      if (room_id.Length != 0) hash ^= room_id.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (result_code != 0) {
        // Tags 8 and 16 are fields 1 and 2 with varint wire type.
        output.WriteRawTag(8);
        output.WriteInt32(result_code);
      }
      if (time_server != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(time_server);
      }
      // Writes every element with tag 26 in list order. An empty list writes nothing.
      new_sync_data_.WriteTo(output, _repeated_new_sync_data_codec);
      if (room_id.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(room_id);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (result_code != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(result_code);
      }
      if (time_server != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(time_server);
      }
      // Sums one tag byte, a length prefix and the body for each element. The result is 0 for an
      // empty list.
      size += new_sync_data_.CalculateSize(_repeated_new_sync_data_codec);
      if (room_id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(room_id);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ANNOUCESyncBehaviorToRoom other) {
      if (other == null) {
        return;
      }
      if (other.result_code != 0) {
        result_code = other.result_code;
      }
      if (other.time_server != 0L) {
        time_server = other.time_server;
      }
      // Entries are appended, not replaced, so merging the same source twice duplicates its
      // players.
      new_sync_data_.Add(other.new_sync_data_);
      if (other.room_id.Length != 0) {
        room_id = other.room_id;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            result_code = input.ReadInt32();
            break;
          }
          case 16: {
            time_server = input.ReadInt64();
            break;
          }
          case 26: {
            // Appends the element just read, so several tag-26 entries build up in wire order
            // rather than overwriting one another.
            new_sync_data_.AddEntriesFrom(input, _repeated_new_sync_data_codec);
            break;
          }
          case 82: {
            room_id = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///【推送】房间聊天
  /// </summary>
  public sealed class ANNOUCERoomChat : pb::IMessage<ANNOUCERoomChat> {
    /// <summary>
    /// Holds only scalars and strings, so the copy constructor copies every field by value with no
    /// nested cloning.
    /// </summary>
    private static readonly pb::MessageParser<ANNOUCERoomChat> _parser = new pb::MessageParser<ANNOUCERoomChat>(() => new ANNOUCERoomChat());

    /// <summary>
    /// Field number for the "result_code" field.
    /// </summary>
    public const int result_codeFieldNumber = 1;
    private int result_code_;
    /// <summary>
    /// 结果码
    /// </summary>
    public int result_code {
      get { return result_code_; }
      set {
        result_code_ = value;
      }
    }

    /// <summary>
    /// Field number for the "user_chat_sid" field.
    /// </summary>
    public const int user_chat_sidFieldNumber = 2;
    private string user_chat_sid_ = "";
    public string user_chat_sid {
      get { return user_chat_sid_; }
      set {
        // Rejects null like every string setter here, so the Length checks in hashing, writing and
        // merging hold.
        user_chat_sid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Field number for the "content" field.
    /// </summary>
    public const int contentFieldNumber = 3;
    private string content_ = "";
    public string content {
      get { return content_; }
      set {
        // The content string is stored as given. Its UTF-8 byte count, not its character count,
        // decides its wire size.
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Field number for the "room_id" field.
    /// </summary>
    public const int room_idFieldNumber = 10;
    private string room_id_ = "";
    public string room_id {
      get { return room_id_; }
      set {
        room_id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ANNOUCERoomChat() {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ANNOUCERoomChat(ANNOUCERoomChat other) : this() {
      result_code_ = other.result_code_;
      user_chat_sid_ = other.user_chat_sid_;
      content_ = other.content_;
      room_id_ = other.room_id_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ANNOUCERoomChat> Parser {
      get { return _parser; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 36 in the shared descriptor's message list.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[36]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ANNOUCERoomChat Clone() {
      return new ANNOUCERoomChat(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ANNOUCERoomChat);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ANNOUCERoomChat other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (result_code != other.result_code) return false;
      // String != compares ordinally by value, so two distinct but identical strings count as
      // equal.
      if (user_chat_sid != other.user_chat_sid) return false;
      if (content != other.content) return false;
      if (room_id != other.room_id) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (result_code != 0) hash ^= result_code.GetHashCode();
      if (user_chat_sid.Length != 0) hash ^= user_chat_sid.GetHashCode();
      if (content.Length != 0) hash ^= content.GetHashCode();
      if (room_id.Length != 0) hash ^= room_id.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (result_code != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(result_code);
      }
      if (user_chat_sid.Length != 0) {
        // Tags 18 and 26 carry strings here, while the other messages use them for room and the
        // player list, so a reader must know which message type it holds.
        output.WriteRawTag(18);
        output.WriteString(user_chat_sid);
      }
      if (content.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(content);
      }
      if (room_id.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(room_id);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (result_code != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(result_code);
      }
      if (user_chat_sid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(user_chat_sid);
      }
      if (content.Length != 0) {
        // A non-ASCII character takes more than one UTF-8 byte, so content's size can exceed its
        // Length plus two.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(content);
      }
      if (room_id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(room_id);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ANNOUCERoomChat other) {
      if (other == null) {
        return;
      }
      if (other.result_code != 0) {
        result_code = other.result_code;
      }
      if (other.user_chat_sid.Length != 0) {
        user_chat_sid = other.user_chat_sid;
      }
      // An empty content in the source leaves this message's content untouched rather than
      // clearing it.
      if (other.content.Length != 0) {
        content = other.content;
      }
      if (other.room_id.Length != 0) {
        room_id = other.room_id;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            result_code = input.ReadInt32();
            break;
          }
          case 18: {
            // Reading a string that is not valid UTF-8 makes ReadString throw, which stops the
            // parse.
            user_chat_sid = input.ReadString();
            break;
          }
          case 26: {
            content = input.ReadString();
            break;
          }
          case 82: {
            room_id = input.ReadString();
            break;
          }
        }
      }
    }

  }

}
