/*
 * Defines five protocol buffer message types: chat text, a login request and its reply, and a
 * room-join request and its reply. Each type can write itself to a CodedOutputStream, parse itself
 * from a CodedInputStream, copy itself, compare itself and merge from another instance. Every
 * field holds its proto3 default (0, empty string or null) until set, and that default is treated
 * as absent: WriteTo skips it, CalculateSize counts nothing for it and MergeFrom never copies it
 * over. CalculateSize must agree with WriteTo, because callers size buffers and length prefixes
 * from it before writing. Parsing starts from each type's static Parser, which builds an empty
 * instance and fills it through MergeFrom(CodedInputStream).
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Evvezo.server.protobuf.PC.Dataclass {

  /// <summary>
  ///  mess chat
  /// </summary>
  public sealed class DataChat : pb::IMessage<DataChat>
      , pb::IDeepCloneable<DataChat> {
    /// <summary>Field number for the "type_chat" field.</summary>
    public const int type_chatFieldNumber = 1;
    /// <summary>
    /// Holds the wire number cast straight to the enum, so numbers outside the two named members
    /// survive parsing and are written back unchanged.
    /// </summary>
    private global::Evvezo.server.protobuf.PC.Dataclass.DataChat.Types.ChatType type_chat_ = 0;

    /// <summary>Field number for the "content" field.</summary>
    public const int contentFieldNumber = 2;
    /// <summary>
    /// Starts empty rather than null, so the Length checks in hashing, sizing and writing need no
    /// null test; the setter below keeps that rule.
    /// </summary>
    private string content_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DataChat() {
    }

    /// <summary>
    /// Copies both fields by value; strings are immutable and the enum is a value type, so this is
    /// already a full deep copy, which Clone relies on.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DataChat(DataChat other) : this() {
      type_chat_ = other.type_chat_;
      content_ = other.content_;
    }

    /// <summary>
    /// One parser is shared by all callers; its factory gives each parse a fresh empty DataChat,
    /// which the stream then fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<DataChat> _parser = new pb::MessageParser<DataChat>(() => new DataChat());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DataChat> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index into the message list of the shared file descriptor; the five types here read
      // consecutive positions 4 through 8, so reordering messages there would attach the wrong
      // reflection data to each type.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DataChat Clone() {
      return new DataChat(this);
    }

    /// <summary>Field number for the "type_chat" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.DataChat.Types.ChatType type_chat {
      get { return type_chat_; }
      set {
        type_chat_ = value;
      }
    }

    /// <summary>Field number for the "content" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string content {
      get { return content_; }
      set {
        // CheckNotNull throws on null, which keeps the empty-string invariant that Equals,
        // GetHashCode, WriteTo and CalculateSize depend on.
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, and the typed Equals below returns false for
      // null.
      return Equals(other as DataChat);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DataChat other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (type_chat != other.type_chat) return false;
      // String != compares contents ordinally, not references, so two separately parsed messages
      // with the same text are equal.
      if (content != other.content) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so an all-default message hashes to 1 and
      // equal messages always hash alike, as Equals requires.
      int hash = 1;
      if (type_chat != 0) hash ^= type_chat.GetHashCode();
      if (content.Length != 0) hash ^= content.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Gives a JSON rendering meant for logs and debugging, not a wire format; use WriteTo for
      // transmission.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with varint wire type ((1 << 3) | 0); ChatString is 0 and is never
      // written, so an all-default message encodes to zero bytes.
      if (type_chat != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) type_chat);
      }
      if (content.Length != 0) {
        // Tag 18 is field 2 with length-delimited wire type ((2 << 3) | 2); WriteString then emits
        // the UTF-8 byte length followed by the bytes.
        output.WriteRawTag(18);
        output.WriteString(content);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (type_chat != 0) {
        // The leading 1 is the one-byte tag, which covers any field number below 16. Example:
        // ChatEmotion costs 1 + 1 = 2 and content "hi" costs 1 + (1 length byte + 2) = 4, for a
        // total of 6.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) type_chat);
      }
      if (content.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(content);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DataChat other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can never reset type_chat back to ChatString
      // or content back to an empty string.
      if (other.type_chat != 0) {
        type_chat = other.type_chat;
      }
      if (other.content.Length != 0) {
        content = other.content;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; a field that appears twice
      // keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, such as fields added by a newer sender, are skipped instead of failing
            // the parse; they are not kept, so writing the message again omits them.
            input.SkipLastField();
            break;
          case 8: {
            // Sets the backing field directly, which is equivalent here because the enum setter
            // does no checking.
            type_chat_ = (global::Evvezo.server.protobuf.PC.Dataclass.DataChat.Types.ChatType) input.ReadEnum();
            break;
          }
          case 18: {
            content = input.ReadString();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the DataChat message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// The numbers are what goes on the wire; ChatString, being 0, is the default and is never
      /// serialized.
      /// </summary>
      public enum ChatType {
        [pbr::OriginalName("CHAT_STRING")] ChatString = 0,
        [pbr::OriginalName("CHAT_EMOTION")] ChatEmotion = 1,
      }

    }
    #endregion

  }

  ///<summary>
  ///  Login into Server
  ///</summary>
  public sealed class REQUESTLogin : pb::IMessage<REQUESTLogin>
      , pb::IDeepCloneable<REQUESTLogin> {
    /// <summary>Field number for the "user_id" field.</summary>
    public const int user_idFieldNumber = 1;
    private string user_id_ = "";

    /// <summary>Field number for the "user_name" field.</summary>
    public const int user_nameFieldNumber = 2;
    private string user_name_ = "";

    /// <summary>Field number for the "version_client" field.</summary>
    public const int version_clientFieldNumber = 3;
    /// <summary>
    /// Signed 64-bit value sent as a plain varint, so a negative number takes ten bytes on the
    /// wire.
    /// </summary>
    private long version_client_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTLogin() {
    }

    /// <summary>
    /// A member-wise copy is deep here because the three fields are strings and a long.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTLogin(REQUESTLogin other) : this() {
      user_id_ = other.user_id_;
      user_name_ = other.user_name_;
      version_client_ = other.version_client_;
    }

    /// <summary>
    /// Same pattern as the other types: a fresh empty REQUESTLogin per parse, filled by
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<REQUESTLogin> _parser = new pb::MessageParser<REQUESTLogin>(() => new REQUESTLogin());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<REQUESTLogin> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTLogin Clone() {
      return new REQUESTLogin(this);
    }

    /// <summary>Field number for the "user_id" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string user_id {
      get { return user_id_; }
      set {
        // Rejects null so user_id stays at least an empty string; the same holds for user_name
        // below.
        user_id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "user_name" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string user_name {
      get { return user_name_; }
      set {
        user_name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "version_client" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long version_client {
      get { return version_client_; }
      set {
        version_client_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as REQUESTLogin);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(REQUESTLogin other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Checks fields in declaration order and returns false at the first mismatch.
      if (user_id != other.user_id) return false;
      if (user_name != other.user_name) return false;
      if (version_client != other.version_client) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (user_id.Length != 0) hash ^= user_id.GetHashCode();
      if (user_name.Length != 0) hash ^= user_name.GetHashCode();
      // The 0L test matches WriteTo and MergeFrom, where a version of zero counts as not sent.
      if (version_client != 0L) hash ^= version_client.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (user_id.Length != 0) {
        // Tags 10, 18 and 24 are field 1 and field 2 as length-delimited and field 3 as varint;
        // fields are written in field-number order.
        output.WriteRawTag(10);
        output.WriteString(user_id);
      }
      if (user_name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(user_name);
      }
      if (version_client != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(version_client);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (user_id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(user_id);
      }
      if (user_name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(user_name);
      }
      if (version_client != 0L) {
        // ComputeInt64Size returns the varint length, so version 5 costs 1 + 1 = 2 bytes while any
        // negative version costs 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(version_client);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(REQUESTLogin other) {
      if (other == null) {
        return;
      }
      // As in DataChat, empty strings and 0 in other leave this message's values untouched.
      if (other.user_id.Length != 0) {
        user_id = other.user_id;
      }
      if (other.user_name.Length != 0) {
        user_name = other.user_name;
      }
      if (other.version_client != 0L) {
        version_client = other.version_client;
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
            // Assigns through the property, so the setter's null check also runs on parsed data.
            user_id = input.ReadString();
            break;
          }
          case 18: {
            user_name = input.ReadString();
            break;
          }
          case 24: {
            version_client = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  ///<summary>
  ///  Login into Server
  ///</summary>
  public sealed class RESPONSELogin : pb::IMessage<RESPONSELogin>
      , pb::IDeepCloneable<RESPONSELogin> {
    /// <summary>Field number for the "sid" field.</summary>
    public const int sidFieldNumber = 1;
    /// <summary>
    /// All three fields start empty, and their setters keep them non-null.
    /// </summary>
    private string sid_ = "";

    /// <summary>Field number for the "user_id" field.</summary>
    public const int user_idFieldNumber = 2;
    private string user_id_ = "";

    /// <summary>Field number for the "user_name" field.</summary>
    public const int user_nameFieldNumber = 3;
    private string user_name_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSELogin() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSELogin(RESPONSELogin other) : this() {
      // Strings are immutable, so copying the references is enough for Clone to give an
      // independent message.
      sid_ = other.sid_;
      user_id_ = other.user_id_;
      user_name_ = other.user_name_;
    }

    private static readonly pb::MessageParser<RESPONSELogin> _parser = new pb::MessageParser<RESPONSELogin>(() => new RESPONSELogin());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RESPONSELogin> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSELogin Clone() {
      return new RESPONSELogin(this);
    }

    /// <summary>Field number for the "sid" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string sid {
      get { return sid_; }
      set {
        sid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "user_id" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string user_id {
      get { return user_id_; }
      set {
        user_id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "user_name" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string user_name {
      get { return user_name_; }
      set {
        user_name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RESPONSELogin);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RESPONSELogin other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares sid, then user_id, then user_name, and returns false at the first difference.
      if (sid != other.sid) return false;
      if (user_id != other.user_id) return false;
      if (user_name != other.user_name) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Empty strings are skipped, matching WriteTo, so an all-empty reply hashes to 1.
      if (sid.Length != 0) hash ^= sid.GetHashCode();
      if (user_id.Length != 0) hash ^= user_id.GetHashCode();
      if (user_name.Length != 0) hash ^= user_name.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (sid.Length != 0) {
        // Tags 10, 18 and 26 are fields 1, 2 and 3, all length-delimited ((n << 3) | 2).
        output.WriteRawTag(10);
        output.WriteString(sid);
      }
      if (user_id.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(user_id);
      }
      if (user_name.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(user_name);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (sid.Length != 0) {
        // Example: sid "abc" costs 1 + (1 + 3) = 5 bytes, and empty user_id and user_name add
        // nothing.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(sid);
      }
      if (user_id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(user_id);
      }
      if (user_name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(user_name);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RESPONSELogin other) {
      if (other == null) {
        return;
      }
      // An empty sid in other cannot clear one already held here; to clear a field, assign ""
      // directly.
      if (other.sid.Length != 0) {
        sid = other.sid;
      }
      if (other.user_id.Length != 0) {
        user_id = other.user_id;
      }
      if (other.user_name.Length != 0) {
        user_name = other.user_name;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // If a field appears twice in the stream, the later string replaces the earlier one.
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            sid = input.ReadString();
            break;
          }
          case 18: {
            user_id = input.ReadString();
            break;
          }
          case 26: {
            user_name = input.ReadString();
            break;
          }
        }
      }
    }

  }

  ///<summary>
  ///  Player enter room with information
  ///</summary>
  public sealed class REQUESTPlayerJoinRoom : pb::IMessage<REQUESTPlayerJoinRoom>
      , pb::IDeepCloneable<REQUESTPlayerJoinRoom> {
    /// <summary>Field number for the "wins" field.</summary>
    public const int winsFieldNumber = 1;
    /// <summary>
    /// Five int32 fields numbered 1 to 5, where 0 is both the default and "not sent".
    /// </summary>
    private int wins_;

    /// <summary>Field number for the "loses" field.</summary>
    public const int losesFieldNumber = 2;
    private int loses_;

    /// <summary>Field number for the "battleRating" field.</summary>
    public const int battleRatingFieldNumber = 3;
    private int battleRating_;

    /// <summary>Field number for the "numberDiamond" field.</summary>
    public const int numberDiamondFieldNumber = 4;
    private int numberDiamond_;

    /// <summary>Field number for the "level" field.</summary>
    public const int levelFieldNumber = 5;
    private int level_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTPlayerJoinRoom() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTPlayerJoinRoom(REQUESTPlayerJoinRoom other) : this() {
      // All five fields are ints, so this copy is already complete and independent.
      wins_ = other.wins_;
      loses_ = other.loses_;
      battleRating_ = other.battleRating_;
      numberDiamond_ = other.numberDiamond_;
      level_ = other.level_;
    }

    private static readonly pb::MessageParser<REQUESTPlayerJoinRoom> _parser = new pb::MessageParser<REQUESTPlayerJoinRoom>(() => new REQUESTPlayerJoinRoom());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<REQUESTPlayerJoinRoom> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public REQUESTPlayerJoinRoom Clone() {
      return new REQUESTPlayerJoinRoom(this);
    }

    /// <summary>Field number for the "wins" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int wins {
      get { return wins_; }
      set {
        wins_ = value;
      }
    }

    /// <summary>Field number for the "loses" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int loses {
      get { return loses_; }
      set {
        loses_ = value;
      }
    }

    /// <summary>Field number for the "battleRating" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int battleRating {
      get { return battleRating_; }
      set {
        battleRating_ = value;
      }
    }

    /// <summary>Field number for the "numberDiamond" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int numberDiamond {
      get { return numberDiamond_; }
      set {
        numberDiamond_ = value;
      }
    }

    /// <summary>Field number for the "level" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as REQUESTPlayerJoinRoom);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(REQUESTPlayerJoinRoom other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Every stat must match; a zero on one side and a missing field on the other compare equal,
      // since both are 0.
      if (wins != other.wins) return false;
      if (loses != other.loses) return false;
      if (battleRating != other.battleRating) return false;
      if (numberDiamond != other.numberDiamond) return false;
      if (level != other.level) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Int32.GetHashCode returns the value itself, so equal values can cancel. Example: wins 3
      // and loses 3 give 1 ^ 3 ^ 3 = 1, the same hash as an all-zero message; Equals still tells
      // them apart.
      if (wins != 0) hash ^= wins.GetHashCode();
      if (loses != 0) hash ^= loses.GetHashCode();
      if (battleRating != 0) hash ^= battleRating.GetHashCode();
      if (numberDiamond != 0) hash ^= numberDiamond.GetHashCode();
      if (level != 0) hash ^= level.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (wins != 0) {
        // Tags 8, 16, 24, 32 and 40 are fields 1 to 5 with varint wire type ((n << 3) | 0).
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
      int size = 0;
      if (wins != 0) {
        // ComputeInt32Size gives 1 byte for 0 to 127 and 2 bytes for 128 to 16383. A negative
        // value is sign-extended to 64 bits and takes 10 bytes. Example: battleRating 1500 costs 1
        // + 2 = 3 bytes.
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
    public void MergeFrom(REQUESTPlayerJoinRoom other) {
      if (other == null) {
        return;
      }
      // A stat of 0 in other never overwrites a non-zero value here, so merging cannot zero a
      // counter.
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
      // Same read loop as the other types: each known tag overwrites its field, unknown tags are
      // skipped, and end of input returns 0.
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
        }
      }
    }

  }

  ///<summary>
  ///  Player Join
  ///</summary>
  public sealed class RESPONSEPlayerJoinRoom : pb::IMessage<RESPONSEPlayerJoinRoom>
      , pb::IDeepCloneable<RESPONSEPlayerJoinRoom> {
    /// <summary>Field number for the "room" field.</summary>
    public const int roomFieldNumber = 1;
    /// <summary>
    /// Null means the room is absent; unlike the scalar fields, no empty default object exists, so
    /// readers of room must check for null.
    /// </summary>
    private global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor room_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEPlayerJoinRoom() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEPlayerJoinRoom(RESPONSEPlayerJoinRoom other) : this() {
      // Clones the nested room so the copy shares no mutable state with the source; a null room
      // stays null.
      room = other.room_ != null ? other.room.Clone() : null;
    }

    private static readonly pb::MessageParser<RESPONSEPlayerJoinRoom> _parser = new pb::MessageParser<RESPONSEPlayerJoinRoom>(() => new RESPONSEPlayerJoinRoom());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RESPONSEPlayerJoinRoom> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RESPONSEPlayerJoinRoom Clone() {
      return new RESPONSEPlayerJoinRoom(this);
    }

    /// <summary>Field number for the "room" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.DataRoomInfor room {
      get { return room_; }
      set {
        // Stores the given reference with no null check and no copy, so later changes to that
        // object also show through this message.
        room_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RESPONSEPlayerJoinRoom);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RESPONSEPlayerJoinRoom other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles either side being null and otherwise defers to the room's own
      // Equals.
      if (!object.Equals(room, other.room)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Adds the room's own hash only when a room is present, so a message without a room hashes
      // to 1.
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
        // WriteMessage writes the room's length prefix and then its bytes, so the nested type's
        // CalculateSize must be correct for the prefix to match.
        output.WriteMessage(room);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (room_ != null) {
        // The 1 is tag 10 (field 1, length-delimited); ComputeMessageSize counts the length prefix
        // plus the room's own encoded size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(room);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RESPONSEPlayerJoinRoom other) {
      if (other == null) {
        return;
      }
      // Merges into the existing room instead of replacing it, creating an empty one first if none
      // exists, so fields set only on this side survive.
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
          case 10: {
            // Reading into the existing room means a stream carrying field 1 twice merges both
            // occurrences into one room, matching MergeFrom(RESPONSEPlayerJoinRoom).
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
