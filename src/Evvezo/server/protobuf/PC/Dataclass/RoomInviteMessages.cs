/*
 * Defines four protobuf message classes that carry room-invite create and join requests and their
 * responses, reading and writing the protobuf binary wire format through Google.Protobuf's
 * CodedInputStream and CodedOutputStream. Each class keeps its values in private backing fields.
 * WriteTo and CalculateSize emit only fields that differ from their default (zero, empty string,
 * false, or a null room), and the stream MergeFrom loop reads tags until ReadTag returns 0,
 * skipping any tag it does not recognise. The two response classes nest a DataRoomInfor message,
 * which is deep-copied on clone and merged field by field rather than replaced. Descriptors are
 * looked up by position 25 to 28 in the shared ama_pc_transferReflection descriptor, which ties
 * these classes to the order of message types there.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Evvezo.server.protobuf.PC.Dataclass {

  /// <summary>
  ///  request create room
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class REQUESTCreateRoomInvite : pb::IMessage<REQUESTCreateRoomInvite> {
    /// <summary>
    /// Shared parser whose factory returns a fresh empty instance; ParseFrom calls fill that
    /// instance through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<REQUESTCreateRoomInvite> _parser = new pb::MessageParser<REQUESTCreateRoomInvite>(() => new REQUESTCreateRoomInvite());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<REQUESTCreateRoomInvite> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Resolved by index 25 in the MessageTypes list, so the index must keep pointing at this
      // message if message types are added or reordered in that descriptor.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[25]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit IMessage implementation, so code holding only the interface reaches the same
      // static descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTCreateRoomInvite() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTCreateRoomInvite(REQUESTCreateRoomInvite other) : this() {
      // Copy constructor used by Clone; every field here is a value type, so a field-by-field copy
      // gives an independent instance.
      wins_ = other.wins_;
      loses_ = other.loses_;
      battleRating_ = other.battleRating_;
      numberDiamond_ = other.numberDiamond_;
      level_ = other.level_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTCreateRoomInvite Clone() {
      return new REQUESTCreateRoomInvite(this);
    }

    /// <summary>Field number for the "wins" field.</summary>
    public const int winsFieldNumber = 1;
    /// <summary>
    /// Backing field; 0 is the default and counts as unset, so a zero is never written to the wire.
    /// </summary>
    private int wins_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int wins {
      get { return wins_; }
      set {
        wins_ = value;
      }
    }

    /// <summary>Field number for the "loses" field.</summary>
    public const int losesFieldNumber = 2;
    private int loses_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int loses {
      get { return loses_; }
      set {
        loses_ = value;
      }
    }

    /// <summary>Field number for the "battleRating" field.</summary>
    public const int battleRatingFieldNumber = 3;
    private int battleRating_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int battleRating {
      get { return battleRating_; }
      set {
        battleRating_ = value;
      }
    }

    /// <summary>Field number for the "numberDiamond" field.</summary>
    public const int numberDiamondFieldNumber = 4;
    private int numberDiamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int numberDiamond {
      get { return numberDiamond_; }
      set {
        numberDiamond_ = value;
      }
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int levelFieldNumber = 5;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The 'as' cast yields null for any other type, which the typed overload then reports as
      // unequal.
      return Equals(other as REQUESTCreateRoomInvite);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(REQUESTCreateRoomInvite other) {
      // Null is never equal, and the same reference returns true before any field is compared.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // All five ints take part, so two messages are equal exactly when every stat matches.
      if (wins != other.wins) return false;
      if (loses != other.loses) return false;
      if (battleRating != other.battleRating) return false;
      if (numberDiamond != other.numberDiamond) return false;
      if (level != other.level) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in the hash of each non-zero field. Zero fields are skipped, which
      // still keeps equal messages hashing alike. Because XOR ignores order, wins=3, loses=5 and
      // wins=5, loses=3 produce the same hash.
      int hash = 1;
      if (wins != 0) hash ^= wins.GetHashCode();
      if (loses != 0) hash ^= loses.GetHashCode();
      if (battleRating != 0) hash ^= battleRating.GetHashCode();
      if (numberDiamond != 0) hash ^= numberDiamond.GetHashCode();
      if (level != 0) hash ^= level.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON diagnostic form, which is also what the DebuggerDisplay attribute shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order and any zero is omitted, so an all-zero message
      // serializes to zero bytes.
      if (wins != 0) {
        // A raw tag is the field number shifted left three bits, ORed with the wire type. Field 1
        // with varint type 0 gives 8, and fields 2 to 5 give 16, 24, 32 and 40.
        output.WriteRawTag(8);
        output.WriteInt32(wins);
      }
      if (loses != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(loses);
      }
      if (battleRating != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(battleRating);
      }
      if (numberDiamond != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(numberDiamond);
      }
      if (level != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(level);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must test the same conditions as WriteTo; otherwise a length prefix computed from this
      // size would disagree with the bytes actually written.
      int size = 0;
      if (wins != 0) {
        // One byte for the tag plus the varint length. For example, wins = 300 takes 2 varint
        // bytes, giving 3, while a negative value takes 10 varint bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(wins);
      }
      if (loses != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(loses);
      }
      if (battleRating != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(battleRating);
      }
      if (numberDiamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(numberDiamond);
      }
      if (level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(level);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(REQUESTCreateRoomInvite other) {
      // A null source is ignored rather than throwing.
      if (other == null) {
        return;
      }
      // Only non-zero source values overwrite, so merging can never reset a field to 0. A source
      // with loses = 0 leaves the current loses untouched.
      if (other.wins != 0) {
        wins = other.wins;
      }
      if (other.loses != 0) {
        loses = other.loses;
      }
      if (other.battleRating != 0) {
        battleRating = other.battleRating;
      }
      if (other.numberDiamond != 0) {
        numberDiamond = other.numberDiamond;
      }
      if (other.level != 0) {
        level = other.level;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop. A field that appears twice keeps
      // its last value, because each case simply assigns.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags, including a known field number sent with a different wire type, are
          // skipped and dropped, not kept for re-serialization.
          default:
            input.SkipLastField();
            break;
          // Tag 8 is field 1 as a varint, the same tag WriteTo emits for wins.
          case 8: {
            wins = input.ReadInt32();
            break;
          }
          case 16: {
            loses = input.ReadInt32();
            break;
          }
          case 24: {
            battleRating = input.ReadInt32();
            break;
          }
          case 32: {
            numberDiamond = input.ReadInt32();
            break;
          }
          case 40: {
            level = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///  request join room
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class REQUESTJoinRoomInvite : pb::IMessage<REQUESTJoinRoomInvite> {
    /// <summary>
    /// Same parser pattern as the create request; this message adds an invite code and a flag to
    /// the same five stats fields.
    /// </summary>
    private static readonly pb::MessageParser<REQUESTJoinRoomInvite> _parser = new pb::MessageParser<REQUESTJoinRoomInvite>(() => new REQUESTJoinRoomInvite());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<REQUESTJoinRoomInvite> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 26 in the same MessageTypes list; JsonFormatter and reflection read this message's
      // field names from that entry.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[26]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTJoinRoomInvite() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTJoinRoomInvite(REQUESTJoinRoomInvite other) : this() {
      wins_ = other.wins_;
      loses_ = other.loses_;
      battleRating_ = other.battleRating_;
      numberDiamond_ = other.numberDiamond_;
      level_ = other.level_;
      // .NET strings are immutable, so sharing the reference keeps the copy as independent as the
      // int and bool copies.
      invited_code_ = other.invited_code_;
      is_owner_replay_ = other.is_owner_replay_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTJoinRoomInvite Clone() {
      return new REQUESTJoinRoomInvite(this);
    }

    /// <summary>Field number for the "wins" field.</summary>
    public const int winsFieldNumber = 1;
    private int wins_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int wins {
      get { return wins_; }
      set {
        wins_ = value;
      }
    }

    /// <summary>Field number for the "loses" field.</summary>
    public const int losesFieldNumber = 2;
    private int loses_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int loses {
      get { return loses_; }
      set {
        loses_ = value;
      }
    }

    /// <summary>Field number for the "battleRating" field.</summary>
    public const int battleRatingFieldNumber = 3;
    private int battleRating_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int battleRating {
      get { return battleRating_; }
      set {
        battleRating_ = value;
      }
    }

    /// <summary>Field number for the "numberDiamond" field.</summary>
    public const int numberDiamondFieldNumber = 4;
    private int numberDiamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int numberDiamond {
      get { return numberDiamond_; }
      set {
        numberDiamond_ = value;
      }
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int levelFieldNumber = 5;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "invited_code" field.</summary>
    public const int invited_codeFieldNumber = 6;
    /// <summary>
    /// Starts as "" rather than null, so the Length checks in WriteTo, CalculateSize, GetHashCode
    /// and MergeFrom never meet a null.
    /// </summary>
    private string invited_code_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string invited_code {
      get { return invited_code_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the field non-null; to
        // clear the code, assign "" instead.
        invited_code_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "is_owner_replay" field.</summary>
    public const int is_owner_replayFieldNumber = 7;
    /// <summary>
    /// False is the default and counts as unset, so only true reaches the wire.
    /// </summary>
    private bool is_owner_replay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool is_owner_replay {
      get { return is_owner_replay_; }
      set {
        is_owner_replay_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as REQUESTJoinRoomInvite);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(REQUESTJoinRoomInvite other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (wins != other.wins) return false;
      if (loses != other.loses) return false;
      if (battleRating != other.battleRating) return false;
      if (numberDiamond != other.numberDiamond) return false;
      if (level != other.level) return false;
      // String != compares by ordinal value, so codes that differ only in case are unequal.
      if (invited_code != other.invited_code) return false;
      if (is_owner_replay != other.is_owner_replay) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (wins != 0) hash ^= wins.GetHashCode();
      if (loses != 0) hash ^= loses.GetHashCode();
      if (battleRating != 0) hash ^= battleRating.GetHashCode();
      if (numberDiamond != 0) hash ^= numberDiamond.GetHashCode();
      if (level != 0) hash ^= level.GetHashCode();
      // An empty string and false count as unset and are skipped, matching how WriteTo omits them.
      if (invited_code.Length != 0) hash ^= invited_code.GetHashCode();
      if (is_owner_replay != false) hash ^= is_owner_replay.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (wins != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(wins);
      }
      if (loses != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(loses);
      }
      if (battleRating != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(battleRating);
      }
      if (numberDiamond != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(numberDiamond);
      }
      if (level != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(level);
      }
      // An empty code is omitted, so a receiver cannot tell an empty code from a missing one.
      if (invited_code.Length != 0) {
        // Tag 50 is field 6 with wire type 2 (6 << 3 | 2), a length-prefixed UTF-8 string.
        output.WriteRawTag(50);
        output.WriteString(invited_code);
      }
      if (is_owner_replay != false) {
        // Tag 56 is field 7 as a varint (7 << 3); the true value goes out as the single byte 1.
        output.WriteRawTag(56);
        output.WriteBool(is_owner_replay);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (wins != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(wins);
      }
      if (loses != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(loses);
      }
      if (battleRating != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(battleRating);
      }
      if (numberDiamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(numberDiamond);
      }
      if (level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(level);
      }
      if (invited_code.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix. A
        // 6-character ASCII code gives 1 + (1 + 6) = 8.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(invited_code);
      }
      if (is_owner_replay != false) {
        // One tag byte plus one byte for the encoded true.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(REQUESTJoinRoomInvite other) {
      if (other == null) {
        return;
      }
      if (other.wins != 0) {
        wins = other.wins;
      }
      if (other.loses != 0) {
        loses = other.loses;
      }
      if (other.battleRating != 0) {
        battleRating = other.battleRating;
      }
      if (other.numberDiamond != 0) {
        numberDiamond = other.numberDiamond;
      }
      if (other.level != 0) {
        level = other.level;
      }
      // As with the ints, an empty source code or a false flag never clears the current value, so
      // merging cannot turn is_owner_replay back to false.
      if (other.invited_code.Length != 0) {
        invited_code = other.invited_code;
      }
      if (other.is_owner_replay != false) {
        is_owner_replay = other.is_owner_replay;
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
            wins = input.ReadInt32();
            break;
          }
          case 16: {
            loses = input.ReadInt32();
            break;
          }
          case 24: {
            battleRating = input.ReadInt32();
            break;
          }
          case 32: {
            numberDiamond = input.ReadInt32();
            break;
          }
          case 40: {
            level = input.ReadInt32();
            break;
          }
          // ReadString decodes the length-prefixed UTF-8 bytes and returns a string, so the
          // setter's null check does not fire here.
          case 50: {
            invited_code = input.ReadString();
            break;
          }
          case 56: {
            is_owner_replay = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///  response create room
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class RESPONSECreateRoomInvite : pb::IMessage<RESPONSECreateRoomInvite> {
    /// <summary>
    /// Parser for the create response, which pairs a nested room description with an invite code.
    /// </summary>
    private static readonly pb::MessageParser<RESPONSECreateRoomInvite> _parser = new pb::MessageParser<RESPONSECreateRoomInvite>(() => new RESPONSECreateRoomInvite());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RESPONSECreateRoomInvite> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 27 in the same MessageTypes list, directly after the join request's entry.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[27]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSECreateRoomInvite() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSECreateRoomInvite(RESPONSECreateRoomInvite other) : this() {
      // Deep copy: the nested room is cloned through DataRoomInfor.Clone, so editing the copy's
      // room leaves the original unchanged. A null room stays null.
      room = other.room_ != null ? other.room.Clone() : null;
      invited_code_ = other.invited_code_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSECreateRoomInvite Clone() {
      return new RESPONSECreateRoomInvite(this);
    }

    /// <summary>Field number for the "room" field.</summary>
    public const int roomFieldNumber = 1;
    /// <summary>
    /// Null means no room. Reading code gets no empty default instance, so callers that read room
    /// must handle null.
    /// </summary>
    private global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor room_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor room {
      get { return room_; }
      set {
        // Unlike invited_code, this setter has no null check; assigning null removes the room from
        // the serialized output.
        room_ = value;
      }
    }

    /// <summary>Field number for the "invited_code" field.</summary>
    public const int invited_codeFieldNumber = 2;
    private string invited_code_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string invited_code {
      get { return invited_code_; }
      set {
        invited_code_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RESPONSECreateRoomInvite);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RESPONSECreateRoomInvite other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and otherwise defers to DataRoomInfor's own
      // Equals.
      if (!object.Equals(room, other.room)) return false;
      if (invited_code != other.invited_code) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Presence is tested on the backing field; a null room adds nothing to the hash.
      if (room_ != null) hash ^= room.GetHashCode();
      if (invited_code.Length != 0) hash ^= invited_code.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (room_ != null) {
        // Tag 10 is field 1 with wire type 2; WriteMessage writes the room's size as a varint
        // prefix, then its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(room);
      }
      if (invited_code.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(invited_code);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (room_ != null) {
        // ComputeMessageSize includes the nested length prefix. For example, a 20-byte room costs
        // 1 + (1 + 20) = 22 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(room);
      }
      if (invited_code.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(invited_code);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RESPONSECreateRoomInvite other) {
      if (other == null) {
        return;
      }
      // When the source has a room, it is merged into the existing room (created empty if missing)
      // instead of replacing it. Room fields the source leaves at their default keep their current
      // values.
      if (other.room_ != null) {
        if (room_ == null) {
          room_ = new global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor();
        }
        // The getter returns room_, which the step above guarantees is non-null.
        room.MergeFrom(other.room);
      }
      if (other.invited_code.Length != 0) {
        invited_code = other.invited_code;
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
            // ReadMessage reads the length prefix and merges those bytes into room_. If tag 10
            // appears twice, the two room payloads are combined rather than the later one
            // replacing the earlier.
            input.ReadMessage(room_);
            break;
          }
          case 18: {
            // Tag 18 is field 2, the length-prefixed invite code.
            invited_code = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Response to a join request; it carries only the room, with the same null handling, deep clone
  /// and merge rules as the create response.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class RESPONSEJoinRoomInvite : pb::IMessage<RESPONSEJoinRoomInvite> {
    private static readonly pb::MessageParser<RESPONSEJoinRoomInvite> _parser = new pb::MessageParser<RESPONSEJoinRoomInvite>(() => new RESPONSEJoinRoomInvite());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RESPONSEJoinRoomInvite> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 28 in the same MessageTypes list.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[28]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEJoinRoomInvite() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEJoinRoomInvite(RESPONSEJoinRoomInvite other) : this() {
      // The only field is the nested room, cloned deeply, so the copy shares no room object with
      // the original.
      room = other.room_ != null ? other.room.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEJoinRoomInvite Clone() {
      return new RESPONSEJoinRoomInvite(this);
    }

    /// <summary>Field number for the "room" field.</summary>
    public const int roomFieldNumber = 1;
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
      return Equals(other as RESPONSEJoinRoomInvite);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RESPONSEJoinRoomInvite other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality rests wholly on the room, so two responses without a room are equal.
      if (!object.Equals(room, other.room)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Without a room the hash stays 1, the same as every other empty response.
      if (room_ != null) hash ^= room.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A response with no room serializes to zero bytes, which parses back to a response whose
      // room is null.
      if (room_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(room);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (room_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(room);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RESPONSEJoinRoomInvite other) {
      if (other == null) {
        return;
      }
      // Merging a source without a room leaves the current room as it is, so a merge cannot remove
      // a room; to remove it, set room to null.
      if (other.room_ != null) {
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
          // Tag 10 is handled as in the create response. Any other tag, including the create
          // response's field 2, is skipped.
          case 10: {
            if (room_ == null) {
              room_ = new global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor();
            }
            input.ReadMessage(room_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
