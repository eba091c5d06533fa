/*
 * Defines two Google.Protobuf message types: DataSongInfor carries one song-name string, and
 * DataPlayerInfor carries a player record of twenty-nine numbered fields, one of them a repeated
 * int list. Each type decodes bytes in MergeFrom(CodedInputStream), encodes them in WriteTo, and
 * predicts the encoded length in CalculateSize, so those three must agree on every field's tag and
 * on when a field is skipped. A field holding an empty string, zero or false is never written,
 * never mixed into the hash and never copied by MergeFrom(other). As a result, merging cannot
 * reset a field to its default. The static Descriptor properties fetch each message's schema by
 * position from a shared reflection descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Evvezo.server.protobuf.PC.Dataclass {

  /// <summary>
  /// Message with a single string field, number 1; instances are mutable and built empty, then
  /// filled by setters or by MergeFrom.
  /// </summary>
  public sealed class DataSongInfor : pb::IMessage<DataSongInfor> {
    /// <summary>
    /// The shared parser builds a fresh empty instance through this factory and then fills it from
    /// input via MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<DataSongInfor> _parser = new pb::MessageParser<DataSongInfor>(() => new DataSongInfor());
    public static pb::MessageParser<DataSongInfor> Parser { get { return _parser; } }

    public const int songNameFieldNumber = 1;
    /// <summary>
    /// Starts as "" rather than null, and the setter refuses null, so the Length checks below never
    /// see null.
    /// </summary>
    private string songName_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DataSongInfor() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DataSongInfor(DataSongInfor other) : this() {
      // Strings are immutable, so copying the reference gives the clone an independent value.
      songName_ = other.songName_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 0 in the reflection descriptor's message list; this index must stay in step with
      // the order of messages in that descriptor.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DataSongInfor Clone() {
      return new DataSongInfor(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string songName {
      get { return songName_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the never-null rule the
        // other methods depend on.
        songName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DataSongInfor);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DataSongInfor other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String != compares content ordinally, so two separate instances with the same text are
      // equal.
      if (songName != other.songName) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // An empty name is left out of the hash, so an empty message hashes to 1, matching Equals,
      // which treats all empty instances as equal.
      if (songName.Length != 0) hash ^= songName.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces a JSON rendering meant for logs and debugging, not for exchange.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty name is omitted entirely; a reader then sees the default "" again.
      if (songName.Length != 0) {
        // Tag 10 is field 1 shifted left three bits (8) plus wire type 2 for length-delimited
        // data.
        output.WriteRawTag(10);
        output.WriteString(songName);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (songName.Length != 0) {
        // One byte for tag 10 plus the string's length prefix and UTF-8 bytes; for "abc" that is 1
        // + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(songName);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DataSongInfor other) {
      if (other == null) {
        return;
      }
      // Only a non-empty name overwrites this one, so merging from an empty message changes
      // nothing.
      if (other.songName.Length != 0) {
        songName = other.songName;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 when the input is exhausted, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags this type does not know are read past and dropped, so they are not kept for
            // re-encoding.
            input.SkipLastField();
            break;
          case 10: {
            // If tag 10 appears more than once, each read overwrites the last, so the final
            // occurrence wins.
            songName = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Player record message; every scalar field follows the same skip-when-default rule, while
  /// list_song is a repeated int32 written in packed form.
  /// </summary>
  public sealed class DataPlayerInfor : pb::IMessage<DataPlayerInfor> {
    private static readonly pb::MessageParser<DataPlayerInfor> _parser = new pb::MessageParser<DataPlayerInfor>(() => new DataPlayerInfor());
    /// <summary>
    /// Tag 74 is field 9 with wire type 2, so the list is written packed: one tag, one length, then
    /// all varints back to back.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_list_song_codec
        = pb::FieldCodec.ForInt32(74);
    public static pb::MessageParser<DataPlayerInfor> Parser { get { return _parser; } }

    public const int sidFieldNumber = 1;
    /// <summary>
    /// Strings start as "" and the setters reject null, so the Length tests in the methods below
    /// never dereference null.
    /// </summary>
    private string sid_ = "";
    /// <summary>
    /// rơi vào fn 2
    /// </summary>
    public const int user_idFieldNumber = 2;
    private string user_id_ = "";

    public const int user_nameFieldNumber = 3;
    private string user_name_ = "";

    public const int levelFieldNumber = 4;
    private int level_;

    public const int crownFieldNumber = 5;
    private int crown_;

    public const int coff_expFieldNumber = 6;
    /// <summary>
    /// A float, so it travels as a fixed four-byte value rather than as a varint.
    /// </summary>
    private float coff_exp_;

    public const int tokenFieldNumber = 7;
    private string token_ = "";

    public const int is_vipFieldNumber = 8;
    private bool is_vip_;

    public const int list_songFieldNumber = 9;
    /// <summary>
    /// Readonly and with no property setter; callers change the list in place, and only the copy
    /// constructor gives it a fresh instance.
    /// </summary>
    private readonly pbc::RepeatedField<int> list_song_ = new pbc::RepeatedField<int>();

    public const int version_clientFieldNumber = 10;
    private int version_client_;

    public const int perfectFieldNumber = 11;
    private int perfect_;

    public const int goodFieldNumber = 12;
    private int good_;

    public const int badFieldNumber = 13;
    private int bad_;

    public const int scoreFieldNumber = 14;
    private int score_;

    public const int versionFieldNumber = 15;
    private int version_;

    public const int game_statusFieldNumber = 16;
    private int game_status_;

    public const int need_syncFieldNumber = 17;
    private bool need_sync_;

    public const int last_updateFieldNumber = 18;
    /// <summary>
    /// The only 64-bit integer field; it is written and sized as an int64 varint.
    /// </summary>
    private long last_update_;

    public const int room_idFieldNumber = 19;
    private string room_id_ = "";

    public const int starFieldNumber = 20;
    private int star_;

    public const int expFieldNumber = 21;
    private int exp_;

    public const int idFieldNumber = 22;
    private string id_ = "";

    public const int nameFieldNumber = 23;
    private string name_ = "";

    public const int is_readyFieldNumber = 24;
    private bool is_ready_;

    public const int auto_botFieldNumber = 25;
    private bool auto_bot_;

    public const int winsFieldNumber = 26;
    private int wins_;

    public const int losesFieldNumber = 27;
    private int loses_;

    public const int battleRatingFieldNumber = 28;
    private int battleRating_;

    public const int numberDiamondFieldNumber = 29;
    private int numberDiamond_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DataPlayerInfor() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DataPlayerInfor(DataPlayerInfor other) : this() {
      // Copies all twenty-nine fields one by one; a field added later must also be added here and
      // in Equals, GetHashCode, WriteTo, CalculateSize and both MergeFrom methods.
      sid_ = other.sid_;
      user_id_ = other.user_id_;
      user_name_ = other.user_name_;
      level_ = other.level_;
      crown_ = other.crown_;
      coff_exp_ = other.coff_exp_;
      token_ = other.token_;
      is_vip_ = other.is_vip_;
      // The list is cloned rather than shared, so changing one instance's list leaves the other
      // untouched.
      list_song_ = other.list_song_.Clone();
      version_client_ = other.version_client_;
      perfect_ = other.perfect_;
      good_ = other.good_;
      bad_ = other.bad_;
      score_ = other.score_;
      version_ = other.version_;
      game_status_ = other.game_status_;
      need_sync_ = other.need_sync_;
      last_update_ = other.last_update_;
      room_id_ = other.room_id_;
      star_ = other.star_;
      exp_ = other.exp_;
      id_ = other.id_;
      name_ = other.name_;
      is_ready_ = other.is_ready_;
      auto_bot_ = other.auto_bot_;
      wins_ = other.wins_;
      loses_ = other.loses_;
      battleRating_ = other.battleRating_;
      numberDiamond_ = other.numberDiamond_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 1 in the same reflection descriptor, right after DataSongInfor at position 0.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DataPlayerInfor Clone() {
      return new DataPlayerInfor(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string sid {
      get { return sid_; }
      set {
        // As with every string setter here, null throws ArgumentNullException instead of being
        // stored.
        sid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string user_id {
      get { return user_id_; }
      set {
        user_id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string user_name {
      get { return user_name_; }
      set {
        user_name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int crown {
      get { return crown_; }
      set {
        crown_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float coff_exp {
      get { return coff_exp_; }
      set {
        coff_exp_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string token {
      get { return token_; }
      set {
        token_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool is_vip {
      get { return is_vip_; }
      set {
        is_vip_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> list_song {
      // No setter: replacing the list means calling Clear and then Add on this same instance.
      get { return list_song_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int version_client {
      get { return version_client_; }
      set {
        version_client_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int perfect {
      get { return perfect_; }
      set {
        perfect_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int good {
      get { return good_; }
      set {
        good_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int bad {
      get { return bad_; }
      set {
        bad_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int score {
      get { return score_; }
      set {
        score_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int game_status {
      get { return game_status_; }
      set {
        game_status_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool need_sync {
      get { return need_sync_; }
      set {
        need_sync_ = value;
      }
    }

    /// <summary>
    /// Plain storage; no range check is made, and zero counts as unset when encoding.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long last_update {
      get { return last_update_; }
      set {
        last_update_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string room_id {
      get { return room_id_; }
      set {
        room_id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int star {
      get { return star_; }
      set {
        star_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int exp {
      get { return exp_; }
      set {
        exp_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool is_ready {
      get { return is_ready_; }
      set {
        is_ready_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool auto_bot {
      get { return auto_bot_; }
      set {
        auto_bot_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int wins {
      get { return wins_; }
      set {
        wins_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int loses {
      get { return loses_; }
      set {
        loses_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int battleRating {
      get { return battleRating_; }
      set {
        battleRating_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int numberDiamond {
      get { return numberDiamond_; }
      set {
        numberDiamond_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DataPlayerInfor);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DataPlayerInfor other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in field-number order, and the first mismatch returns false at once.
      if (sid != other.sid) return false;
      if (user_id != other.user_id) return false;
      if (user_name != other.user_name) return false;
      if (level != other.level) return false;
      if (crown != other.crown) return false;
      if (coff_exp != other.coff_exp) return false;
      if (token != other.token) return false;
      if (is_vip != other.is_vip) return false;
      // RepeatedField equality compares count and elements in order, so [1,2] and [2,1] are not
      // equal.
      if(!list_song_.Equals(other.list_song_)) return false;
      if (version_client != other.version_client) return false;
      if (perfect != other.perfect) return false;
      if (good != other.good) return false;
      if (bad != other.bad) return false;
      if (score != other.score) return false;
      if (version != other.version) return false;
      if (game_status != other.game_status) return false;
      if (need_sync != other.need_sync) return false;
      if (last_update != other.last_update) return false;
      if (room_id != other.room_id) return false;
      if (star != other.star) return false;
      if (exp != other.exp) return false;
      if (id != other.id) return false;
      if (name != other.name) return false;
      if (is_ready != other.is_ready) return false;
      if (auto_bot != other.auto_bot) return false;
      if (wins != other.wins) return false;
      if (loses != other.loses) return false;
      if (battleRating != other.battleRating) return false;
      if (numberDiamond != other.numberDiamond) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Default-valued fields are skipped so that an instance equal to another also hashes the
      // same, given Equals checks these same fields.
      if (sid.Length != 0) hash ^= sid.GetHashCode();
      if (user_id.Length != 0) hash ^= user_id.GetHashCode();
      if (user_name.Length != 0) hash ^= user_name.GetHashCode();
      if (level != 0) hash ^= level.GetHashCode();
      if (crown != 0) hash ^= crown.GetHashCode();
      if (coff_exp != 0F) hash ^= coff_exp.GetHashCode();
      if (token.Length != 0) hash ^= token.GetHashCode();
      if (is_vip != false) hash ^= is_vip.GetHashCode();
      // The list's hash is always mixed in, even when empty, because it has no default to test
      // against.
      hash ^= list_song_.GetHashCode();
      if (version_client != 0) hash ^= version_client.GetHashCode();
      if (perfect != 0) hash ^= perfect.GetHashCode();
      if (good != 0) hash ^= good.GetHashCode();
      if (bad != 0) hash ^= bad.GetHashCode();
      if (score != 0) hash ^= score.GetHashCode();
      if (version != 0) hash ^= version.GetHashCode();
      if (game_status != 0) hash ^= game_status.GetHashCode();
      if (need_sync != false) hash ^= need_sync.GetHashCode();
      if (last_update != 0L) hash ^= last_update.GetHashCode();
      if (room_id.Length != 0) hash ^= room_id.GetHashCode();
      if (star != 0) hash ^= star.GetHashCode();
      if (exp != 0) hash ^= exp.GetHashCode();
      if (id.Length != 0) hash ^= id.GetHashCode();
      if (name.Length != 0) hash ^= name.GetHashCode();
      if (is_ready != false) hash ^= is_ready.GetHashCode();
      if (auto_bot != false) hash ^= auto_bot.GetHashCode();
      if (wins != 0) hash ^= wins.GetHashCode();
      if (loses != 0) hash ^= loses.GetHashCode();
      if (battleRating != 0) hash ^= battleRating.GetHashCode();
      if (numberDiamond != 0) hash ^= numberDiamond.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are emitted in ascending field-number order; a field at its default is left out, so
      // a default instance encodes to zero bytes.
      if (sid.Length != 0) {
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
      if (level != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(level);
      }
      if (crown != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(crown);
      }
      if (coff_exp != 0F) {
        // Tag 53 is field 6 shifted left three bits (48) plus wire type 5, the fixed 32-bit format
        // used for floats.
        output.WriteRawTag(53);
        output.WriteFloat(coff_exp);
      }
      if (token.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(token);
      }
      if (is_vip != false) {
        output.WriteRawTag(64);
        output.WriteBool(is_vip);
      }
      // The codec carries tag 74, so a non-empty list goes out packed; an empty list writes
      // nothing.
      list_song_.WriteTo(output, _repeated_list_song_codec);
      if (version_client != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(version_client);
      }
      if (perfect != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(perfect);
      }
      if (good != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(good);
      }
      if (bad != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(bad);
      }
      if (score != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(score);
      }
      if (version != 0) {
        output.WriteRawTag(120);
        output.WriteInt32(version);
      }
      if (game_status != 0) {
        // Field 16 gives tag 16 shifted left three bits = 128, which does not fit in one varint
        // byte and so is written as the two bytes 128 and 1.
        output.WriteRawTag(128, 1);
        output.WriteInt32(game_status);
      }
      if (need_sync != false) {
        output.WriteRawTag(136, 1);
        output.WriteBool(need_sync);
      }
      if (last_update != 0L) {
        output.WriteRawTag(144, 1);
        // last_update is written as a varint; a negative value takes the full ten bytes.
        output.WriteInt64(last_update);
      }
      if (room_id.Length != 0) {
        // Tag for field 19, length-delimited: 19 shifted left three bits is 152, plus 2 is 154,
        // again split across two varint bytes.
        output.WriteRawTag(154, 1);
        output.WriteString(room_id);
      }
      if (star != 0) {
        output.WriteRawTag(160, 1);
        output.WriteInt32(star);
      }
      if (exp != 0) {
        output.WriteRawTag(168, 1);
        output.WriteInt32(exp);
      }
      if (id.Length != 0) {
        output.WriteRawTag(178, 1);
        output.WriteString(id);
      }
      if (name.Length != 0) {
        output.WriteRawTag(186, 1);
        output.WriteString(name);
      }
      if (is_ready != false) {
        output.WriteRawTag(192, 1);
        output.WriteBool(is_ready);
      }
      if (auto_bot != false) {
        output.WriteRawTag(200, 1);
        output.WriteBool(auto_bot);
      }
      if (wins != 0) {
        output.WriteRawTag(208, 1);
        output.WriteInt32(wins);
      }
      if (loses != 0) {
        output.WriteRawTag(216, 1);
        output.WriteInt32(loses);
      }
      if (battleRating != 0) {
        output.WriteRawTag(224, 1);
        output.WriteInt32(battleRating);
      }
      if (numberDiamond != 0) {
        output.WriteRawTag(232, 1);
        output.WriteInt32(numberDiamond);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must produce exactly the byte count WriteTo emits, since the library sizes its output
      // buffer from this result.
      int size = 0;
      if (sid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(sid);
      }
      if (user_id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(user_id);
      }
      if (user_name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(user_name);
      }
      if (level != 0) {
        // One tag byte plus the varint length; level 300 needs two varint bytes, giving 3, and any
        // negative int32 takes 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(level);
      }
      if (crown != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(crown);
      }
      if (coff_exp != 0F) {
        // One tag byte plus four fixed bytes for a float, whatever its value.
        size += 1 + 4;
      }
      if (token.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(token);
      }
      if (is_vip != false) {
        // One tag byte plus a one-byte varint for true.
        size += 1 + 1;
      }
      // Covers the packed tag, length prefix and every element; an empty list adds nothing.
      size += list_song_.CalculateSize(_repeated_list_song_codec);
      if (version_client != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(version_client);
      }
      if (perfect != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(perfect);
      }
      if (good != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(good);
      }
      if (bad != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(bad);
      }
      if (score != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(score);
      }
      if (version != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(version);
      }
      if (game_status != 0) {
        // From field 16 on, every tag needs two bytes, hence the leading 2 instead of 1.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(game_status);
      }
      if (need_sync != false) {
        size += 2 + 1;
      }
      if (last_update != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(last_update);
      }
      if (room_id.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(room_id);
      }
      if (star != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(star);
      }
      if (exp != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(exp);
      }
      if (id.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(id);
      }
      if (name.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(name);
      }
      if (is_ready != false) {
        size += 2 + 1;
      }
      if (auto_bot != false) {
        size += 2 + 1;
      }
      if (wins != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(wins);
      }
      if (loses != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(loses);
      }
      if (battleRating != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(battleRating);
      }
      if (numberDiamond != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(numberDiamond);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DataPlayerInfor other) {
      // A null source is ignored rather than raising an error.
      if (other == null) {
        return;
      }
      // Non-default source values overwrite this instance's values; defaults in the source leave
      // existing values unchanged.
      if (other.sid.Length != 0) {
        sid = other.sid;
      }
      if (other.user_id.Length != 0) {
        user_id = other.user_id;
      }
      if (other.user_name.Length != 0) {
        user_name = other.user_name;
      }
      if (other.level != 0) {
        level = other.level;
      }
      if (other.crown != 0) {
        crown = other.crown;
      }
      if (other.coff_exp != 0F) {
        coff_exp = other.coff_exp;
      }
      if (other.token.Length != 0) {
        token = other.token;
      }
      if (other.is_vip != false) {
        is_vip = other.is_vip;
      }
      // The list is appended, not replaced: merging a source list [1,2] into [3] gives [3,1,2].
      list_song_.Add(other.list_song_);
      if (other.version_client != 0) {
        version_client = other.version_client;
      }
      if (other.perfect != 0) {
        perfect = other.perfect;
      }
      if (other.good != 0) {
        good = other.good;
      }
      if (other.bad != 0) {
        bad = other.bad;
      }
      if (other.score != 0) {
        score = other.score;
      }
      if (other.version != 0) {
        version = other.version;
      }
      if (other.game_status != 0) {
        game_status = other.game_status;
      }
      if (other.need_sync != false) {
        need_sync = other.need_sync;
      }
      if (other.last_update != 0L) {
        last_update = other.last_update;
      }
      if (other.room_id.Length != 0) {
        room_id = other.room_id;
      }
      if (other.star != 0) {
        star = other.star;
      }
      if (other.exp != 0) {
        exp = other.exp;
      }
      if (other.id.Length != 0) {
        id = other.id;
      }
      if (other.name.Length != 0) {
        name = other.name;
      }
      if (other.is_ready != false) {
        is_ready = other.is_ready;
      }
      if (other.auto_bot != false) {
        auto_bot = other.auto_bot;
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
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tag after tag until ReadTag returns 0 at end of input; a repeated scalar tag
      // overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // An unknown tag is skipped by its wire type and dropped; it is not kept for
            // re-encoding.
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
          case 32: {
            level = input.ReadInt32();
            break;
          }
          case 40: {
            crown = input.ReadInt32();
            break;
          }
          case 53: {
            coff_exp = input.ReadFloat();
            break;
          }
          case 58: {
            token = input.ReadString();
            break;
          }
          case 64: {
            is_vip = input.ReadBool();
            break;
          }
          // Accepts the list in packed form (tag 74) as well as one element per tag (tag 72, wire
          // type 0); AddEntriesFrom appends in either case.
          case 74:
          case 72: {
            list_song_.AddEntriesFrom(input, _repeated_list_song_codec);
            break;
          }
          case 80: {
            version_client = input.ReadInt32();
            break;
          }
          case 88: {
            perfect = input.ReadInt32();
            break;
          }
          case 96: {
            good = input.ReadInt32();
            break;
          }
          case 104: {
            bad = input.ReadInt32();
            break;
          }
          case 112: {
            score = input.ReadInt32();
            break;
          }
          case 120: {
            version = input.ReadInt32();
            break;
          }
          // ReadTag returns the decoded varint, so the two bytes 128 and 1 written for game_status
          // arrive here as 128.
          case 128: {
            game_status = input.ReadInt32();
            break;
          }
          case 136: {
            need_sync = input.ReadBool();
            break;
          }
          case 144: {
            last_update = input.ReadInt64();
            break;
          }
          case 154: {
            room_id = input.ReadString();
            break;
          }
          case 160: {
            star = input.ReadInt32();
            break;
          }
          case 168: {
            exp = input.ReadInt32();
            break;
          }
          case 178: {
            id = input.ReadString();
            break;
          }
          case 186: {
            name = input.ReadString();
            break;
          }
          case 192: {
            is_ready = input.ReadBool();
            break;
          }
          case 200: {
            auto_bot = input.ReadBool();
            break;
          }
          case 208: {
            wins = input.ReadInt32();
            break;
          }
          case 216: {
            loses = input.ReadInt32();
            break;
          }
          case 224: {
            battleRating = input.ReadInt32();
            break;
          }
          case 232: {
            // numberDiamond, field 29, is the highest field number; tag 232 is 29 shifted left
            // three bits with wire type 0.
            numberDiamond = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
