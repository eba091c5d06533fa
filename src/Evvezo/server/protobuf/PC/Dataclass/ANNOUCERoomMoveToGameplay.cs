/*
 * Holds a message with a text extra, a nested DataRoomInfor in room and a text room_id, and
 * serializes it to and from protobuf bytes. Defaults are never written: an empty string or a null
 * room is left out by WriteTo and CalculateSize alike, so the two stay in agreement. Parsing goes
 * through Parser, which makes a blank instance and fills it with MergeFrom(CodedInputStream). Both
 * MergeFrom overloads fold room into the existing instance rather than replacing it, and they take
 * strings only when non-empty.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Evvezo.server.protobuf.PC.Dataclass {

  #region Messages
  public sealed class ANNOUCERoomMoveToGameplay : pb::IMessage<ANNOUCERoomMoveToGameplay> {
    private static readonly pb::MessageParser<ANNOUCERoomMoveToGameplay> _parser = new pb::MessageParser<ANNOUCERoomMoveToGameplay>(() => new ANNOUCERoomMoveToGameplay());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ANNOUCERoomMoveToGameplay> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // This index picks this message out of the reflection class's message list and has to match
      // its place there.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[30]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ANNOUCERoomMoveToGameplay() {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ANNOUCERoomMoveToGameplay(ANNOUCERoomMoveToGameplay other) : this() {
      extra_ = other.extra_;
      // Strings are shared, which is harmless since they are immutable, while room is deep-copied
      // with Clone so the two messages do not share it.
      room = other.room_ != null ? other.room.Clone() : null;
      room_id_ = other.room_id_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ANNOUCERoomMoveToGameplay Clone() {
      return new ANNOUCERoomMoveToGameplay(this);
    }

    /// <summary>Field number for the "extra" field.</summary>
    public const int extraFieldNumber = 1;
    private string extra_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string extra {
      get { return extra_; }
      set {
        // CheckNotNull refuses null, so extra is always a string, possibly empty.
        extra_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "room" field.</summary>
    public const int roomFieldNumber = 2;
    private global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor room_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor room {
      get { return room_; }
      set {
        // Setting null is allowed and means room is absent; every later use checks room_ for null
        // first.
        room_ = value;
      }
    }

    /// <summary>Field number for the "room_id" field.</summary>
    public const int room_idFieldNumber = 10;
    private string room_id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string room_id {
      get { return room_id_; }
      set {
        room_id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ANNOUCERoomMoveToGameplay);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ANNOUCERoomMoveToGameplay other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (extra != other.extra) return false;
      // Two null rooms count as equal; otherwise DataRoomInfor's Equals decides.
      if (!object.Equals(room, other.room)) return false;
      if (room_id != other.room_id) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (extra.Length != 0) hash ^= extra.GetHashCode();
      // Only present fields enter the hash, so an empty message hashes to 1, the starting value.
      if (room_ != null) hash ^= room.GetHashCode();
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
        // Tag 18 is field 2 with length-delimited wire type 2; the room is written as a length
        // prefix followed by its own fields.
        output.WriteRawTag(18);
        output.WriteMessage(room);
      }
      if (room_id.Length != 0) {
        // Tag 82 is field 10 shifted left three bits (80) plus wire type 2.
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
        // A non-null but empty room still adds 1 + 1 = 2 bytes, because presence, not content,
        // decides whether it is written.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(room);
      }
      if (room_id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(room_id);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ANNOUCERoomMoveToGameplay other) {
      if (other == null) {
        return;
      }
      if (other.extra.Length != 0) {
        extra = other.extra;
      }
      if (other.room_ != null) {
        // Without this step room.MergeFrom would be called on null; creating an empty room and
        // merging into it also keeps other's instance unshared.
        if (room_ == null) {
          room_ = new global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor();
        }
        room.MergeFrom(other.room);
      }
      if (other.room_id.Length != 0) {
        room_id = other.room_id;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop runs until ReadTag returns 0 at the end of the input; unknown tags fall to
      // SkipLastField and are lost.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            extra = input.ReadString();
            break;
          }
          case 18: {
            // A second occurrence of field 2 is merged into the room already read, so its fields
            // combine rather than replace.
            if (room_ == null) {
              room_ = new global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor();
            }
            input.ReadMessage(room_);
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

  #endregion

}

#endregion Designer generated code
