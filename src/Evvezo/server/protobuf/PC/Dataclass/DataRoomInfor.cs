/*
 * Stores seventeen fields, numbered 1 to 17, as one protobuf message and converts them to and from
 * the protobuf binary wire format. Two of the fields are repeated: a list of DataPlayerInfor
 * messages and a list of ints. WriteTo emits the set fields in field-number order, and
 * CalculateSize must count exactly the bytes WriteTo emits. MergeFrom(CodedInputStream) reads
 * those bytes back by switching on each wire tag, and MergeFrom(DataRoomInfor) overlays another
 * instance. The copy constructor, Equals and GetHashCode walk the same field list, so a new field
 * needs a matching line in every one of them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Evvezo.server.protobuf.PC.Dataclass {

  #region Messages
  public sealed class DataRoomInfor : pb::IMessage<DataRoomInfor> {
    /// <summary>
    /// A single shared parser whose factory makes an empty DataRoomInfor, which the library then
    /// fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<DataRoomInfor> _parser = new pb::MessageParser<DataRoomInfor>(() => new DataRoomInfor());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DataRoomInfor() {
    }

    /// <summary>
    /// Numbers and immutable strings are copied as values. Each repeated field is cloned, so adding
    /// to or removing from this copy's lists leaves other's lists as they were.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DataRoomInfor(DataRoomInfor other) : this() {
      room_id_ = other.room_id_;
      status_ = other.status_;
      owner_room_id_ = other.owner_room_id_;
      list_player_view_ = other.list_player_view_.Clone();
      time_auto_start_ = other.time_auto_start_;
      song_id_ = other.song_id_;
      song_theme_ = other.song_theme_;
      song_type_ = other.song_type_;
      song_speed_ = other.song_speed_;
      list_avaible_song_ = other.list_avaible_song_.Clone();
      room_name_ = other.room_name_;
      last_update_ = other.last_update_;
      owner_id_ = other.owner_id_;
      max_ = other.max_;
      count_ = other.count_;
      room_type_ = other.room_type_;
      num_mem_ready_ = other.num_mem_ready_;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DataRoomInfor> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 picks this message from the message list of the ama_pc_transferReflection
      // descriptor, so it must match this message's position in that list.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Goes through the copy constructor, so a field missing from that constructor would be lost on
    /// every clone.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DataRoomInfor Clone() {
      return new DataRoomInfor(this);
    }

    /// <summary>Field number for the "room_id" field.</summary>
    public const int room_idFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string, and the setter throws ArgumentNullException for null, so this
    /// field is never null. That lets GetHashCode, WriteTo, CalculateSize and MergeFrom read Length
    /// with no null test. An empty string means the field is absent on the wire; owner_room_id,
    /// room_name and owner_id follow the same rule.
    /// </summary>
    private string room_id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string room_id {
      get { return room_id_; }
      set {
        room_id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int statusFieldNumber = 2;
    private int status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "owner_room_id" field.</summary>
    public const int owner_room_idFieldNumber = 3;
    private string owner_room_id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string owner_room_id {
      get { return owner_room_id_; }
      set {
        owner_room_id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "list_player_view" field.</summary>
    public const int list_player_viewFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field number 4 shifted left 3 bits (32) plus wire type 2, length-delimited. Each
    /// player is written as its own tagged entry and read back through DataPlayerInfor.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Evvezo.server.protobuf.PC.Dataclass.DataPlayerInfor> _repeated_list_player_view_codec
        = pb::FieldCodec.ForMessage(34, global::Evvezo.server.protobuf.PC.Dataclass.DataPlayerInfor.Parser);
    /// <summary>
    /// Readonly and created with the object, so the list is never null. There is no setter; callers
    /// change the list in place through the getter.
    /// </summary>
    private readonly pbc::RepeatedField<global::Evvezo.server.protobuf.PC.Dataclass.DataPlayerInfor> list_player_view_ = new pbc::RepeatedField<global::Evvezo.server.protobuf.PC.Dataclass.DataPlayerInfor>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Evvezo.server.protobuf.PC.Dataclass.DataPlayerInfor> list_player_view {
      get { return list_player_view_; }
    }

    /// <summary>Field number for the "time_auto_start" field.</summary>
    public const int time_auto_startFieldNumber = 5;
    private int time_auto_start_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int time_auto_start {
      get { return time_auto_start_; }
      set {
        time_auto_start_ = value;
      }
    }

    /// <summary>Field number for the "song_id" field.</summary>
    public const int song_idFieldNumber = 6;
    private int song_id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int song_id {
      get { return song_id_; }
      set {
        song_id_ = value;
      }
    }

    /// <summary>Field number for the "song_theme" field.</summary>
    public const int song_themeFieldNumber = 7;
    private int song_theme_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int song_theme {
      get { return song_theme_; }
      set {
        song_theme_ = value;
      }
    }

    /// <summary>Field number for the "song_type" field.</summary>
    public const int song_typeFieldNumber = 8;
    private int song_type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int song_type {
      get { return song_type_; }
      set {
        song_type_ = value;
      }
    }

    /// <summary>Field number for the "song_speed" field.</summary>
    public const int song_speedFieldNumber = 9;
    private int song_speed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int song_speed {
      get { return song_speed_; }
      set {
        song_speed_ = value;
      }
    }

    /// <summary>Field number for the "list_avaible_song" field.</summary>
    public const int list_avaible_songFieldNumber = 10;
    /// <summary>
    /// Tag 82 is field 10 shifted left 3 bits (80) plus wire type 2. This makes WriteTo emit all
    /// the ints as one packed, length-prefixed block rather than one tag per value.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_list_avaible_song_codec
        = pb::FieldCodec.ForInt32(82);
    private readonly pbc::RepeatedField<int> list_avaible_song_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> list_avaible_song {
      get { return list_avaible_song_; }
    }

    /// <summary>Field number for the "room_name" field.</summary>
    public const int room_nameFieldNumber = 11;
    private string room_name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string room_name {
      get { return room_name_; }
      set {
        room_name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "last_update" field.</summary>
    public const int last_updateFieldNumber = 12;
    private long last_update_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long last_update {
      get { return last_update_; }
      set {
        last_update_ = value;
      }
    }

    /// <summary>Field number for the "owner_id" field.</summary>
    public const int owner_idFieldNumber = 13;
    private string owner_id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string owner_id {
      get { return owner_id_; }
      set {
        owner_id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "max" field.</summary>
    public const int maxFieldNumber = 14;
    private int max_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int max {
      get { return max_; }
      set {
        max_ = value;
      }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int countFieldNumber = 15;
    private int count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    /// <summary>Field number for the "room_type" field.</summary>
    public const int room_typeFieldNumber = 16;
    private int room_type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int room_type {
      get { return room_type_; }
      set {
        room_type_ = value;
      }
    }

    /// <summary>Field number for the "num_mem_ready" field.</summary>
    public const int num_mem_readyFieldNumber = 17;
    private int num_mem_ready_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int num_mem_ready {
      get { return num_mem_ready_; }
      set {
        num_mem_ready_ = value;
      }
    }

    /// <summary>
    /// The as cast yields null for an object of another type, so the typed overload returns false
    /// for it just as it does for null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DataRoomInfor);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DataRoomInfor other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Strings compare by ordinal ==. The repeated fields compare element by element in order, so
      // the same players listed in a different order make two messages unequal.
      if (room_id != other.room_id) return false;
      if (status != other.status) return false;
      if (owner_room_id != other.owner_room_id) return false;
      if(!list_player_view_.Equals(other.list_player_view_)) return false;
      if (time_auto_start != other.time_auto_start) return false;
      if (song_id != other.song_id) return false;
      if (song_theme != other.song_theme) return false;
      if (song_type != other.song_type) return false;
      if (song_speed != other.song_speed) return false;
      if(!list_avaible_song_.Equals(other.list_avaible_song_)) return false;
      if (room_name != other.room_name) return false;
      if (last_update != other.last_update) return false;
      if (owner_id != other.owner_id) return false;
      if (max != other.max) return false;
      if (count != other.count) return false;
      if (room_type != other.room_type) return false;
      if (num_mem_ready != other.num_mem_ready) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that differs from its default. Zero and
      // empty fields are skipped, which keeps the hash equal for messages that Equals treats as
      // equal. XOR also cancels matching values: song_id 5 and song_type 5 give 5 ^ 5, leaving the
      // hash as if both fields were 0.
      int hash = 1;
      if (room_id.Length != 0) hash ^= room_id.GetHashCode();
      if (status != 0) hash ^= status.GetHashCode();
      if (owner_room_id.Length != 0) hash ^= owner_room_id.GetHashCode();
      // Both repeated fields are mixed in unconditionally, even when they are empty.
      hash ^= list_player_view_.GetHashCode();
      if (time_auto_start != 0) hash ^= time_auto_start.GetHashCode();
      if (song_id != 0) hash ^= song_id.GetHashCode();
      if (song_theme != 0) hash ^= song_theme.GetHashCode();
      if (song_type != 0) hash ^= song_type.GetHashCode();
      if (song_speed != 0) hash ^= song_speed.GetHashCode();
      hash ^= list_avaible_song_.GetHashCode();
      if (room_name.Length != 0) hash ^= room_name.GetHashCode();
      if (last_update != 0L) hash ^= last_update.GetHashCode();
      if (owner_id.Length != 0) hash ^= owner_id.GetHashCode();
      if (max != 0) hash ^= max.GetHashCode();
      if (count != 0) hash ^= count.GetHashCode();
      if (room_type != 0) hash ^= room_type.GetHashCode();
      if (num_mem_ready != 0) hash ^= num_mem_ready.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text for logs and debugging, not as the wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each field is written only when it is not at its default, so a zero or an empty string
      // costs no bytes and reads back as that default. Tag 10 is field 1 shifted left 3 bits (8)
      // plus wire type 2 for a length-delimited string.
      if (room_id.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(room_id);
      }
      // Tag 16 is field 2 with wire type 0, a varint. The other int32 fields up to 15 follow the
      // same pattern: 5 to 9 use 40, 48, 56, 64 and 72, and 14 and 15 use 112 and 120.
      if (status != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(status);
      }
      if (owner_room_id.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(owner_room_id);
      }
      // Writes every player as a separate entry tagged 34; an empty list writes nothing.
      list_player_view_.WriteTo(output, _repeated_list_player_view_codec);
      if (time_auto_start != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(time_auto_start);
      }
      if (song_id != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(song_id);
      }
      if (song_theme != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(song_theme);
      }
      if (song_type != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(song_type);
      }
      if (song_speed != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(song_speed);
      }
      // Writes the ints as one packed block under tag 82 with a byte-length prefix; an empty list
      // writes nothing.
      list_avaible_song_.WriteTo(output, _repeated_list_avaible_song_codec);
      if (room_name.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(room_name);
      }
      // A 64-bit varint under tag 96, which is field 12 shifted left 3 bits with wire type 0.
      if (last_update != 0L) {
        output.WriteRawTag(96);
        output.WriteInt64(last_update);
      }
      if (owner_id.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(owner_id);
      }
      if (max != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(max);
      }
      if (count != 0) {
        output.WriteRawTag(120);
        output.WriteInt32(count);
      }
      // Field 16 shifted left 3 bits gives 128, and as a varint 128 needs two bytes, 0x80 then
      // 0x01, written here as 128, 1. Field 17 likewise gives 136, written as 136, 1.
      if (room_type != 0) {
        output.WriteRawTag(128, 1);
        output.WriteInt32(room_type);
      }
      if (num_mem_ready != 0) {
        output.WriteRawTag(136, 1);
        output.WriteInt32(num_mem_ready);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Uses the same default-skipping tests as WriteTo. Fields 1 to 15 each cost one tag byte
      // plus the value, and ComputeStringSize includes a string's length prefix. A negative int32
      // is sign-extended to ten varint bytes, so status = -1 counts 1 + 10 = 11 bytes, while
      // status = 5 counts 1 + 1 = 2.
      int size = 0;
      if (room_id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(room_id);
      }
      if (status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(status);
      }
      if (owner_room_id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(owner_room_id);
      }
      size += list_player_view_.CalculateSize(_repeated_list_player_view_codec);
      if (time_auto_start != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(time_auto_start);
      }
      if (song_id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(song_id);
      }
      if (song_theme != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(song_theme);
      }
      if (song_type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(song_type);
      }
      if (song_speed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(song_speed);
      }
      size += list_avaible_song_.CalculateSize(_repeated_list_avaible_song_codec);
      if (room_name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(room_name);
      }
      if (last_update != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(last_update);
      }
      if (owner_id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(owner_id);
      }
      if (max != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(max);
      }
      if (count != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(count);
      }
      // Fields 16 and 17 add 2 for their two-byte tags, matching the 128, 1 and 136, 1 writes.
      if (room_type != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(room_type);
      }
      if (num_mem_ready != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(num_mem_ready);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DataRoomInfor other) {
      // A null source is ignored rather than throwing.
      if (other == null) {
        return;
      }
      // A scalar or string is taken from other only when it is set there. A merge can therefore
      // overwrite a value but never reset it to zero or the empty string; to clear a field, assign
      // it directly.
      if (other.room_id.Length != 0) {
        room_id = other.room_id;
      }
      if (other.status != 0) {
        status = other.status;
      }
      if (other.owner_room_id.Length != 0) {
        owner_room_id = other.owner_room_id;
      }
      // Repeated fields append other's entries after this instance's own, so merging the same
      // source twice doubles both lists.
      list_player_view_.Add(other.list_player_view_);
      if (other.time_auto_start != 0) {
        time_auto_start = other.time_auto_start;
      }
      if (other.song_id != 0) {
        song_id = other.song_id;
      }
      if (other.song_theme != 0) {
        song_theme = other.song_theme;
      }
      if (other.song_type != 0) {
        song_type = other.song_type;
      }
      if (other.song_speed != 0) {
        song_speed = other.song_speed;
      }
      list_avaible_song_.Add(other.list_avaible_song_);
      if (other.room_name.Length != 0) {
        room_name = other.room_name;
      }
      if (other.last_update != 0L) {
        last_update = other.last_update;
      }
      if (other.owner_id.Length != 0) {
        owner_id = other.owner_id;
      }
      if (other.max != 0) {
        max = other.max;
      }
      if (other.count != 0) {
        count = other.count;
      }
      if (other.room_type != 0) {
        room_type = other.room_type;
      }
      if (other.num_mem_ready != 0) {
        num_mem_ready = other.num_mem_ready;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. A scalar field seen more than
      // once keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown field numbers, and known fields sent with another wire type, are skipped and
          // not stored. They are gone if this message is written out again.
          default:
            input.SkipLastField();
            break;
          case 10: {
            room_id = input.ReadString();
            break;
          }
          case 16: {
            status = input.ReadInt32();
            break;
          }
          case 26: {
            owner_room_id = input.ReadString();
            break;
          }
          case 34: {
            list_player_view_.AddEntriesFrom(input, _repeated_list_player_view_codec);
            break;
          }
          case 40: {
            time_auto_start = input.ReadInt32();
            break;
          }
          case 48: {
            song_id = input.ReadInt32();
            break;
          }
          case 56: {
            song_theme = input.ReadInt32();
            break;
          }
          case 64: {
            song_type = input.ReadInt32();
            break;
          }
          case 72: {
            song_speed = input.ReadInt32();
            break;
          }
          // Accepts both encodings of field 10: 82 for a packed block and 80 for a single unpacked
          // varint. Either way the values are appended.
          case 82:
          case 80: {
            list_avaible_song_.AddEntriesFrom(input, _repeated_list_avaible_song_codec);
            break;
          }
          case 90: {
            room_name = input.ReadString();
            break;
          }
          case 96: {
            last_update = input.ReadInt64();
            break;
          }
          case 106: {
            owner_id = input.ReadString();
            break;
          }
          case 112: {
            max = input.ReadInt32();
            break;
          }
          case 120: {
            count = input.ReadInt32();
            break;
          }
          // 128 and 136 are the decoded tag values for fields 16 and 17; ReadTag has already
          // combined the two varint bytes.
          case 128: {
            room_type = input.ReadInt32();
            break;
          }
          case 136: {
            num_mem_ready = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
