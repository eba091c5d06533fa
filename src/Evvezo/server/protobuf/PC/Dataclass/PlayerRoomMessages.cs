/*
 * Declares sixteen protobuf message classes, each tied to one entry, indices 9 through 24, of
 * ama_pc_transferReflection.Descriptor.MessageTypes. Nine of them carry no fields. Seven carry a
 * single field numbered 1, which is an int32, a string or a nested message. Incoming bytes reach
 * an instance through the static Parser, which calls MergeFrom(CodedInputStream) to read tags
 * until the input ends. Outgoing bytes come from CalculateSize followed by WriteTo. A field at its
 * default value (0, empty string or null) is neither written, hashed nor merged, so a default and
 * an absent field cannot be told apart.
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
  /// Has no fields, so its encoded form is zero bytes and any instance is interchangeable with any
  /// other.
  /// </summary>
  public sealed class REQUESTPlayerLeaveRoom : pb::IMessage<REQUESTPlayerLeaveRoom> {
    /// <summary>
    /// One parser is shared by all callers. Its factory lambda gives each parse a fresh instance,
    /// so parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<REQUESTPlayerLeaveRoom> _parser = new pb::MessageParser<REQUESTPlayerLeaveRoom>(() => new REQUESTPlayerLeaveRoom());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<REQUESTPlayerLeaveRoom> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 must match this type's position in the descriptor's MessageTypes list. If it
      // pointed at another entry, reflection-based code such as JsonFormatter would read the wrong
      // message's fields.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTPlayerLeaveRoom() {
    }

    /// <summary>
    /// With nothing to copy, the copy constructor only chains to the default constructor. Clone
    /// therefore yields a separate object that is equal to the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTPlayerLeaveRoom(REQUESTPlayerLeaveRoom other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTPlayerLeaveRoom Clone() {
      return new REQUESTPlayerLeaveRoom(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast turns null, or an object of any other type, into null, and the typed overload
      // then returns false for it.
      return Equals(other as REQUESTPlayerLeaveRoom);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(REQUESTPlayerLeaveRoom other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Two non-null instances of a fieldless type always compare equal, because no field exists
      // that could differ.
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The constant 1 keeps the hash consistent with Equals: all instances are equal, so all must
      // share one hash.
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // ToDiagnosticString renders the message as JSON through its descriptor; for this type the
      // result is an empty JSON object.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes nothing, which agrees with CalculateSize returning 0. Callers size the buffer from
    /// CalculateSize before calling WriteTo.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(REQUESTPlayerLeaveRoom other) {
      // A null source returns early and leaves this instance unchanged instead of throwing.
      if (other == null) {
        return;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Each non-zero tag packs a
      // field number and a wire type.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every tag is unknown to this type. SkipLastField advances past its value according
            // to the wire type, so input that carries fields this type lacks still parses without
            // error.
            input.SkipLastField();
            break;
        }
      }
    }

  }

  /// <summary>
  /// Same fieldless layout as the leave request above, bound to descriptor index 10. An empty byte
  /// array parses into a valid instance.
  /// </summary>
  public sealed class RESPONSEPlayerLeaveRoom : pb::IMessage<RESPONSEPlayerLeaveRoom> {
    private static readonly pb::MessageParser<RESPONSEPlayerLeaveRoom> _parser = new pb::MessageParser<RESPONSEPlayerLeaveRoom>(() => new RESPONSEPlayerLeaveRoom());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RESPONSEPlayerLeaveRoom> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 10 follows the request's 9. Each class in this file reads the next consecutive
      // entry.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEPlayerLeaveRoom() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEPlayerLeaveRoom(RESPONSEPlayerLeaveRoom other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEPlayerLeaveRoom Clone() {
      return new RESPONSEPlayerLeaveRoom(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RESPONSEPlayerLeaveRoom);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RESPONSEPlayerLeaveRoom other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Any two non-null instances are equal, so this reply cannot be told apart from another by
      // content.
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RESPONSEPlayerLeaveRoom other) {
      if (other == null) {
        return;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and not kept, so re-serialising a parsed instance always
            // yields zero bytes.
            input.SkipLastField();
            break;
        }
      }
    }

  }

  /// <summary>
  /// Carries one int32, total_node, as field 1. A value of 0 is the default and produces the same
  /// empty encoding as a message without the field.
  /// </summary>
  public sealed class REQUESTPlayerReadySyncToPlay : pb::IMessage<REQUESTPlayerReadySyncToPlay> {
    private static readonly pb::MessageParser<REQUESTPlayerReadySyncToPlay> _parser = new pb::MessageParser<REQUESTPlayerReadySyncToPlay>(() => new REQUESTPlayerReadySyncToPlay());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<REQUESTPlayerReadySyncToPlay> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTPlayerReadySyncToPlay() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTPlayerReadySyncToPlay(REQUESTPlayerReadySyncToPlay other) : this() {
      // Copies the backing int directly. Since it is a value type, the clone is fully independent
      // of the source.
      total_node_ = other.total_node_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTPlayerReadySyncToPlay Clone() {
      return new REQUESTPlayerReadySyncToPlay(this);
    }

    /// <summary>Field number for the "total_node" field.</summary>
    public const int total_nodeFieldNumber = 1;
    /// <summary>
    /// Starts at 0, the proto3 default, which WriteTo, CalculateSize, GetHashCode and MergeFrom all
    /// treat as unset.
    /// </summary>
    private int total_node_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int total_node {
      get { return total_node_; }
      // Accepts any int, including negatives, with no range check.
      set {
        total_node_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as REQUESTPlayerReadySyncToPlay);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(REQUESTPlayerReadySyncToPlay other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares by value, so two separately parsed instances with the same total_node are equal.
      if (total_node != other.total_node) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // int.GetHashCode returns the value itself, so total_node 5 gives 1 ^ 5 = 4. A zero value
      // leaves the hash at 1, matching a fresh instance.
      if (total_node != 0) hash ^= total_node.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (total_node != 0) {
        // Tag 8 is field 1 shifted left three bits combined with wire type 0 (varint): (1 << 3) |
        // 0 = 8.
        output.WriteRawTag(8);
        output.WriteInt32(total_node);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (total_node != 0) {
        // One byte for the tag plus the varint length. total_node 300 needs two varint bytes, so
        // the size is 3. A negative value is sign-extended to ten bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(total_node);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(REQUESTPlayerReadySyncToPlay other) {
      if (other == null) {
        return;
      }
      // A zero in the source counts as unset and never overwrites a non-zero local value; any
      // non-zero source value replaces it.
      if (other.total_node != 0) {
        total_node = other.total_node;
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
          // Reads the varint into total_node. If field 1 occurs more than once in the input, the
          // last occurrence wins.
          case 8: {
            total_node = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Fieldless reply at descriptor index 12. Its zero-byte encoding carries no data beyond the
  /// message's own arrival.
  /// </summary>
  public sealed class RESPONSEPlayerReadySyncToPlay : pb::IMessage<RESPONSEPlayerReadySyncToPlay> {
    private static readonly pb::MessageParser<RESPONSEPlayerReadySyncToPlay> _parser = new pb::MessageParser<RESPONSEPlayerReadySyncToPlay>(() => new RESPONSEPlayerReadySyncToPlay());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RESPONSEPlayerReadySyncToPlay> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEPlayerReadySyncToPlay() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEPlayerReadySyncToPlay(RESPONSEPlayerReadySyncToPlay other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEPlayerReadySyncToPlay Clone() {
      return new RESPONSEPlayerReadySyncToPlay(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RESPONSEPlayerReadySyncToPlay);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RESPONSEPlayerReadySyncToPlay other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // No field exists to compare, so any non-null instance of this reply equals any other.
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RESPONSEPlayerReadySyncToPlay other) {
      if (other == null) {
        return;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any bytes inside this reply are skipped field by field and then dropped.
            input.SkipLastField();
            break;
        }
      }
    }

  }

  /// <summary>
  /// Fieldless request at descriptor index 13. The request has no arguments, and encoding it
  /// produces no bytes.
  /// </summary>
  public sealed class REQUESTChangeRoomToGameplay : pb::IMessage<REQUESTChangeRoomToGameplay> {
    private static readonly pb::MessageParser<REQUESTChangeRoomToGameplay> _parser = new pb::MessageParser<REQUESTChangeRoomToGameplay>(() => new REQUESTChangeRoomToGameplay());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<REQUESTChangeRoomToGameplay> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTChangeRoomToGameplay() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTChangeRoomToGameplay(REQUESTChangeRoomToGameplay other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTChangeRoomToGameplay Clone() {
      return new REQUESTChangeRoomToGameplay(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as REQUESTChangeRoomToGameplay);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(REQUESTChangeRoomToGameplay other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality reduces to the null check above, because there are no fields.
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(REQUESTChangeRoomToGameplay other) {
      if (other == null) {
        return;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are passed over by wire type rather than rejected.
            input.SkipLastField();
            break;
        }
      }
    }

  }

  /// <summary>
  /// Fieldless reply at descriptor index 14, paired with the request above.
  /// </summary>
  public sealed class RESPONSEChangeRoomToGameplay : pb::IMessage<RESPONSEChangeRoomToGameplay> {
    private static readonly pb::MessageParser<RESPONSEChangeRoomToGameplay> _parser = new pb::MessageParser<RESPONSEChangeRoomToGameplay>(() => new RESPONSEChangeRoomToGameplay());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RESPONSEChangeRoomToGameplay> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEChangeRoomToGameplay() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEChangeRoomToGameplay(RESPONSEChangeRoomToGameplay other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEChangeRoomToGameplay Clone() {
      return new RESPONSEChangeRoomToGameplay(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RESPONSEChangeRoomToGameplay);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RESPONSEChangeRoomToGameplay other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Two non-null replies are always equal.
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RESPONSEChangeRoomToGameplay other) {
      if (other == null) {
        return;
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
        }
      }
    }

  }

  /// <summary>
  /// Wraps one nested DataSyncContent as field 1. A null reference means the field is absent.
  /// </summary>
  public sealed class REQUESTBroadcastBehavior : pb::IMessage<REQUESTBroadcastBehavior> {
    private static readonly pb::MessageParser<REQUESTBroadcastBehavior> _parser = new pb::MessageParser<REQUESTBroadcastBehavior>(() => new REQUESTBroadcastBehavior());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<REQUESTBroadcastBehavior> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTBroadcastBehavior() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTBroadcastBehavior(REQUESTBroadcastBehavior other) : this() {
      // Deep-copies the nested message through its own Clone, so edits to the copy's sync_data
      // never reach the source. A null stays null.
      sync_data = other.sync_data_ != null ? other.sync_data.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTBroadcastBehavior Clone() {
      return new REQUESTBroadcastBehavior(this);
    }

    /// <summary>Field number for the "sync_data" field.</summary>
    public const int sync_dataFieldNumber = 1;
    /// <summary>
    /// No default instance is created: the field stays null until it is set, merged or read from
    /// input.
    /// </summary>
    private global::Evvezo.server.protobuf.PC.Dataclass.DataSyncContent sync_data_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.DataSyncContent sync_data {
      get { return sync_data_; }
      // Unlike the string fields in this file, the setter takes null without a check, and
      // assigning null clears the field.
      set {
        sync_data_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as REQUESTBroadcastBehavior);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(REQUESTBroadcastBehavior other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals is true for two nulls and false when only one side is null. Otherwise it
      // defers to DataSyncContent.Equals, so the comparison is by content, not by reference.
      if (!object.Equals(sync_data, other.sync_data)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // An absent nested message leaves the hash at 1. A present one, even an empty one, mixes in
      // its own hash.
      if (sync_data_ != null) hash ^= sync_data.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (sync_data_ != null) {
        // Tag 10 is (1 << 3) | 2: field 1 with wire type 2, the length-delimited form that
        // embedded messages use.
        output.WriteRawTag(10);
        // WriteMessage writes the nested size as a varint prefix and then the nested message's
        // bytes.
        output.WriteMessage(sync_data);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (sync_data_ != null) {
        // ComputeMessageSize counts the length prefix plus the nested bytes. A 5-byte
        // DataSyncContent gives 1 + 1 + 5 = 7. An empty but present one still costs 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(sync_data);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(REQUESTBroadcastBehavior other) {
      if (other == null) {
        return;
      }
      // The source's nested message is merged into a local one, created empty if missing, rather
      // than assigned. This instance then never shares the source's object, and local nested
      // fields survive wherever the source holds defaults.
      if (other.sync_data_ != null) {
        if (sync_data_ == null) {
          sync_data_ = new global::Evvezo.server.protobuf.PC.Dataclass.DataSyncContent();
        }
        sync_data.MergeFrom(other.sync_data);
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
          // Tag 10 is field 1 in length-delimited form.
          case 10: {
            if (sync_data_ == null) {
              sync_data_ = new global::Evvezo.server.protobuf.PC.Dataclass.DataSyncContent();
            }
            // ReadMessage reads the length prefix and fills sync_data_ in place. A second field 1
            // in the same input merges into the first instead of replacing it.
            input.ReadMessage(sync_data_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Fieldless reply at descriptor index 16. It reads and writes no data.
  /// </summary>
  public sealed class RESPONSEBroadcastBehavior : pb::IMessage<RESPONSEBroadcastBehavior> {
    private static readonly pb::MessageParser<RESPONSEBroadcastBehavior> _parser = new pb::MessageParser<RESPONSEBroadcastBehavior>(() => new RESPONSEBroadcastBehavior());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RESPONSEBroadcastBehavior> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEBroadcastBehavior() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEBroadcastBehavior(RESPONSEBroadcastBehavior other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEBroadcastBehavior Clone() {
      return new RESPONSEBroadcastBehavior(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RESPONSEBroadcastBehavior);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RESPONSEBroadcastBehavior other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // With no fields, every non-null reply compares equal.
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RESPONSEBroadcastBehavior other) {
      if (other == null) {
        return;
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
        }
      }
    }

  }

  /// <summary>
  /// Carries one string, content, as field 1.
  /// </summary>
  public sealed class REQUESTChatInRoom : pb::IMessage<REQUESTChatInRoom> {
    private static readonly pb::MessageParser<REQUESTChatInRoom> _parser = new pb::MessageParser<REQUESTChatInRoom>(() => new REQUESTChatInRoom());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<REQUESTChatInRoom> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTChatInRoom() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTChatInRoom(REQUESTChatInRoom other) : this() {
      // Strings are immutable, so sharing the reference still gives a clone that cannot be changed
      // through the source.
      content_ = other.content_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTChatInRoom Clone() {
      return new REQUESTChatInRoom(this);
    }

    /// <summary>Field number for the "content" field.</summary>
    public const int contentFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string, so the Length checks below never meet null.
    /// </summary>
    private string content_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string content {
      get { return content_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so content is never null. Assign an
        // empty string to clear it.
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as REQUESTChatInRoom);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(REQUESTChatInRoom other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String == compares character by character, ordinally, so case differences make two
      // messages unequal.
      if (content != other.content) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Empty content leaves the hash at 1, the same as a new instance.
      if (content.Length != 0) hash ^= content.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (content.Length != 0) {
        // The string uses tag 10, the same length-delimited wire type as embedded messages.
        output.WriteRawTag(10);
        // WriteString writes the UTF-8 byte count as a varint and then the bytes.
        output.WriteString(content);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (content.Length != 0) {
        // ComputeStringSize counts UTF-8 bytes, not chars. Content "abc" gives 1 + (1 + 3) = 5,
        // and a character such as é adds two bytes instead of one.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(content);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(REQUESTChatInRoom other) {
      if (other == null) {
        return;
      }
      // An empty source string counts as unset and does not clear a non-empty local value.
      if (other.content.Length != 0) {
        content = other.content;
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
          case 10: {
            // ReadString decodes the length-prefixed UTF-8 bytes. If field 1 repeats, the last
            // value stays.
            content = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Fieldless reply at descriptor index 18. No message text comes back in it.
  /// </summary>
  public sealed class RESPONSEChatInRoom : pb::IMessage<RESPONSEChatInRoom> {
    private static readonly pb::MessageParser<RESPONSEChatInRoom> _parser = new pb::MessageParser<RESPONSEChatInRoom>(() => new RESPONSEChatInRoom());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RESPONSEChatInRoom> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEChatInRoom() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEChatInRoom(RESPONSEChatInRoom other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEChatInRoom Clone() {
      return new RESPONSEChatInRoom(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RESPONSEChatInRoom);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RESPONSEChatInRoom other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Any two non-null replies are equal.
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RESPONSEChatInRoom other) {
      if (other == null) {
        return;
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
        }
      }
    }

  }

  /// <summary>
  /// Fieldless request at descriptor index 19. Its encoding is zero bytes, so the request is
  /// nothing more than its arrival.
  /// </summary>
  public sealed class REQUESTPing : pb::IMessage<REQUESTPing> {
    private static readonly pb::MessageParser<REQUESTPing> _parser = new pb::MessageParser<REQUESTPing>(() => new REQUESTPing());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<REQUESTPing> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTPing() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTPing(REQUESTPing other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTPing Clone() {
      return new REQUESTPing(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as REQUESTPing);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(REQUESTPing other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Instances carry nothing, so equality holds for any non-null pair.
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(REQUESTPing other) {
      if (other == null) {
        return;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Skipped tags advance the stream but store nothing.
            input.SkipLastField();
            break;
        }
      }
    }

  }

  /// <summary>
  /// Fieldless reply at descriptor index 20, the counterpart of the request above.
  /// </summary>
  public sealed class RESPONSEPing : pb::IMessage<RESPONSEPing> {
    private static readonly pb::MessageParser<RESPONSEPing> _parser = new pb::MessageParser<RESPONSEPing>(() => new RESPONSEPing());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RESPONSEPing> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEPing() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEPing(RESPONSEPing other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEPing Clone() {
      return new RESPONSEPing(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RESPONSEPing);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RESPONSEPing other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash stays at its starting value 1 for every instance.
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RESPONSEPing other) {
      if (other == null) {
        return;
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
        }
      }
    }

  }

  /// <summary>
  /// Carries one string, room_replay_id, as field 1, at descriptor index 21.
  /// </summary>
  public sealed class REQUESTPlayerJoinReplay : pb::IMessage<REQUESTPlayerJoinReplay> {
    private static readonly pb::MessageParser<REQUESTPlayerJoinReplay> _parser = new pb::MessageParser<REQUESTPlayerJoinReplay>(() => new REQUESTPlayerJoinReplay());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<REQUESTPlayerJoinReplay> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[21]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTPlayerJoinReplay() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTPlayerJoinReplay(REQUESTPlayerJoinReplay other) : this() {
      // Copies the string reference, which is safe to share because strings cannot change.
      room_replay_id_ = other.room_replay_id_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTPlayerJoinReplay Clone() {
      return new REQUESTPlayerJoinReplay(this);
    }

    /// <summary>Field number for the "room_replay_id" field.</summary>
    public const int room_replay_idFieldNumber = 1;
    private string room_replay_id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string room_replay_id {
      get { return room_replay_id_; }
      set {
        // Null is rejected with ArgumentNullException, so the Length checks in this class can rely
        // on a non-null value.
        room_replay_id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as REQUESTPlayerJoinReplay);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(REQUESTPlayerJoinReplay other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Ids must match exactly, character for character, for two requests to be equal.
      if (room_replay_id != other.room_replay_id) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (room_replay_id.Length != 0) hash ^= room_replay_id.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty id is not written at all, and the receiver reads the absent field back as empty.
      if (room_replay_id.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(room_replay_id);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (room_replay_id.Length != 0) {
        // The length prefix grows with the id. A 24-byte id gives 1 + 1 + 24 = 26, while a
        // 200-byte id needs a two-byte prefix and gives 1 + 2 + 200 = 203.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(room_replay_id);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(REQUESTPlayerJoinReplay other) {
      if (other == null) {
        return;
      }
      // Only a non-empty source id replaces the local one.
      if (other.room_replay_id.Length != 0) {
        room_replay_id = other.room_replay_id;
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
          case 10: {
            // The last field 1 in the input sets the id.
            room_replay_id = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Wraps one nested DataRoomInfor as field 1 at descriptor index 22. A null room means none was
  /// sent.
  /// </summary>
  public sealed class RESPONSEPlayerJoinReplay : pb::IMessage<RESPONSEPlayerJoinReplay> {
    private static readonly pb::MessageParser<RESPONSEPlayerJoinReplay> _parser = new pb::MessageParser<RESPONSEPlayerJoinReplay>(() => new RESPONSEPlayerJoinReplay());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RESPONSEPlayerJoinReplay> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[22]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEPlayerJoinReplay() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEPlayerJoinReplay(RESPONSEPlayerJoinReplay other) : this() {
      // Clones the nested room so the copy and the source hold separate objects.
      room = other.room_ != null ? other.room.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEPlayerJoinReplay Clone() {
      return new RESPONSEPlayerJoinReplay(this);
    }

    /// <summary>Field number for the "room" field.</summary>
    public const int roomFieldNumber = 1;
    /// <summary>
    /// Stays null until it is assigned, merged or parsed. Callers must check for null before
    /// reading the room's fields.
    /// </summary>
    private global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor room_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor room {
      get { return room_; }
      set {
        room_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RESPONSEPlayerJoinReplay);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RESPONSEPlayerJoinReplay other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares rooms by content through DataRoomInfor.Equals. Two absent rooms count as equal.
      if (!object.Equals(room, other.room)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (room_ != null) hash ^= room.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (room_ != null) {
        output.WriteRawTag(10);
        // The nested room is written behind its length prefix under tag 10.
        output.WriteMessage(room);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (room_ != null) {
        // Costs 1 tag byte plus the prefixed room size. A present but empty room still adds 2
        // bytes, so it differs on the wire from an absent one.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(room);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RESPONSEPlayerJoinReplay other) {
      if (other == null) {
        return;
      }
      if (other.room_ != null) {
        // Creates an empty room when none exists, then merges field by field, so local room fields
        // the source leaves at default are kept.
        if (room_ == null) {
          room_ = new global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor();
        }
        room.MergeFrom(other.room);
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
          case 10: {
            if (room_ == null) {
              room_ = new global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor();
            }
            // A repeated field 1 in the input merges each occurrence into the same room object.
            input.ReadMessage(room_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Carries one string, room_id, as field 1, at descriptor index 23.
  /// </summary>
  public sealed class REQUESTGetRoomInfo : pb::IMessage<REQUESTGetRoomInfo> {
    private static readonly pb::MessageParser<REQUESTGetRoomInfo> _parser = new pb::MessageParser<REQUESTGetRoomInfo>(() => new REQUESTGetRoomInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<REQUESTGetRoomInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[23]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTGetRoomInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTGetRoomInfo(REQUESTGetRoomInfo other) : this() {
      // The clone shares the immutable id string.
      room_id_ = other.room_id_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTGetRoomInfo Clone() {
      return new REQUESTGetRoomInfo(this);
    }

    /// <summary>Field number for the "room_id" field.</summary>
    public const int room_idFieldNumber = 1;
    private string room_id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string room_id {
      get { return room_id_; }
      set {
        // Null is rejected, so room_id is never null; the empty string stands for no id.
        room_id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as REQUESTGetRoomInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(REQUESTGetRoomInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (room_id != other.room_id) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // An empty room_id adds nothing to the hash.
      if (room_id.Length != 0) hash ^= room_id.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (room_id.Length != 0) {
        output.WriteRawTag(10);
        // An empty room_id is omitted, which makes the whole message zero bytes.
        output.WriteString(room_id);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (room_id.Length != 0) {
        // A 10-byte id gives 1 + 1 + 10 = 12 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(room_id);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(REQUESTGetRoomInfo other) {
      if (other == null) {
        return;
      }
      if (other.room_id.Length != 0) {
        // An empty source id never clears a local id.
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
          case 10: {
            // Each field 1 read replaces room_id, so the last one wins.
            room_id = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Wraps one nested DataRoomInfor as field 1 at descriptor index 24, the last entry this file
  /// uses.
  /// </summary>
  public sealed class RESPONSEGetRoomInfo : pb::IMessage<RESPONSEGetRoomInfo> {
    private static readonly pb::MessageParser<RESPONSEGetRoomInfo> _parser = new pb::MessageParser<RESPONSEGetRoomInfo>(() => new RESPONSEGetRoomInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RESPONSEGetRoomInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[24]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEGetRoomInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEGetRoomInfo(RESPONSEGetRoomInfo other) : this() {
      // Deep-copies the room, or keeps null when the source has none.
      room = other.room_ != null ? other.room.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEGetRoomInfo Clone() {
      return new RESPONSEGetRoomInfo(this);
    }

    /// <summary>Field number for the "room" field.</summary>
    public const int roomFieldNumber = 1;
    private global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor room_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor room {
      get { return room_; }
      // Null is accepted and marks the room as absent.
      set {
        room_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RESPONSEGetRoomInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RESPONSEGetRoomInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality follows the nested room's content, with null equal only to null.
      if (!object.Equals(room, other.room)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Present rooms contribute their own hash. Two rooms equal by content therefore hash alike.
      if (room_ != null) hash ^= room.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (room_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(room);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (room_ != null) {
        // The size includes the tag byte, the length prefix and the room's own CalculateSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(room);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RESPONSEGetRoomInfo other) {
      if (other == null) {
        return;
      }
      if (other.room_ != null) {
        if (room_ == null) {
          // The local room is created only when the source has one to merge.
          room_ = new global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor();
        }
        room.MergeFrom(other.room);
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
          case 10: {
            if (room_ == null) {
              room_ = new global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor();
            }
            // ReadMessage fills the existing room in place, merging if field 1 appears again.
            input.ReadMessage(room_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
