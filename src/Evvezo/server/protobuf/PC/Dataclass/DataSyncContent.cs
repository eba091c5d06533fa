/*
 * Holds eleven int32 values and a string-to-int map named notes as one protobuf message, and
 * converts them to and from the protobuf binary wire format. WriteTo emits the set fields in
 * field-number order, and CalculateSize must count exactly those bytes.
 * MergeFrom(CodedInputStream) reads them back by matching each wire tag, and
 * MergeFrom(DataSyncContent) overlays another instance. The copy constructor, Equals and
 * GetHashCode walk the same field list, so a new field has to be added to each of them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Evvezo.server.protobuf.PC.Dataclass {

  #region Messages
  public sealed class DataSyncContent : pb::IMessage<DataSyncContent> {
    private static readonly pb::MessageParser<DataSyncContent> _parser = new pb::MessageParser<DataSyncContent>(() => new DataSyncContent());
    /// <summary>
    /// Map for field 11. It is readonly and created with the object, so it is never null and is
    /// changed in place through the notes getter.
    /// </summary>
    private readonly pbc::MapField<string, int> notes_ = new pbc::MapField<string, int>();
    /// <summary>
    /// Each map entry travels as a small nested record under tag 90, which is field 11 shifted left
    /// 3 bits (88) plus wire type 2. Inside that record the key uses tag 10 (field 1, string) and
    /// the value uses tag 16 (field 2, varint).
    /// </summary>
    private static readonly pbc::MapField<string, int>.Codec _map_notes_codec
        = new pbc::MapField<string, int>.Codec(pb::FieldCodec.ForString(10), pb::FieldCodec.ForInt32(16), 90);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DataSyncContent() {
    }

    /// <summary>
    /// Copies every int and clones the map, so later changes to this copy's notes leave other's map
    /// as it was.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DataSyncContent(DataSyncContent other) : this() {
      time_ = other.time_;
      data_ = other.data_;
      game_status_ = other.game_status_;
      perfect_ = other.perfect_;
      good_ = other.good_;
      bad_ = other.bad_;
      score_ = other.score_;
      combo_ = other.combo_;
      streak_ = other.streak_;
      star_ = other.star_;
      notes_ = other.notes_.Clone();
      status_ = other.status_;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DataSyncContent> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 in the ama_pc_transferReflection message list; it must match this message's
      // position there.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DataSyncContent Clone() {
      return new DataSyncContent(this);
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int timeFieldNumber = 1;
    private int time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int time {
      get { return time_; }
      set {
        time_ = value;
      }
    }

    /// <summary>Field number for the "data" field.</summary>
    public const int dataFieldNumber = 2;
    private int data_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int data {
      get { return data_; }
      set {
        data_ = value;
      }
    }

    /// <summary>Field number for the "game_status" field.</summary>
    public const int game_statusFieldNumber = 3;
    private int game_status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int game_status {
      get { return game_status_; }
      set {
        game_status_ = value;
      }
    }

    /// <summary>Field number for the "perfect" field.</summary>
    public const int perfectFieldNumber = 4;
    private int perfect_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int perfect {
      get { return perfect_; }
      set {
        perfect_ = value;
      }
    }

    /// <summary>Field number for the "good" field.</summary>
    public const int goodFieldNumber = 5;
    private int good_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int good {
      get { return good_; }
      set {
        good_ = value;
      }
    }

    /// <summary>Field number for the "bad" field.</summary>
    public const int badFieldNumber = 6;
    private int bad_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int bad {
      get { return bad_; }
      set {
        bad_ = value;
      }
    }

    /// <summary>Field number for the "score" field.</summary>
    public const int scoreFieldNumber = 7;
    private int score_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int score {
      get { return score_; }
      set {
        score_ = value;
      }
    }

    /// <summary>Field number for the "combo" field.</summary>
    public const int comboFieldNumber = 8;
    private int combo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int combo {
      get { return combo_; }
      set {
        combo_ = value;
      }
    }

    /// <summary>Field number for the "streak" field.</summary>
    public const int streakFieldNumber = 9;
    private int streak_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int streak {
      get { return streak_; }
      set {
        streak_ = value;
      }
    }

    /// <summary>Field number for the "star" field.</summary>
    public const int starFieldNumber = 10;
    private int star_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int star {
      get { return star_; }
      set {
        star_ = value;
      }
    }

    /// <summary>Field number for the "notes" field.</summary>
    public const int notesFieldNumber = 11;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<string, int> notes {
      get { return notes_; }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int statusFieldNumber = 12;
    private int status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DataSyncContent);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DataSyncContent other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the ints one by one and then the map by its entries. Every key and value must
      // match in both maps.
      if (time != other.time) return false;
      if (data != other.data) return false;
      if (game_status != other.game_status) return false;
      if (perfect != other.perfect) return false;
      if (good != other.good) return false;
      if (bad != other.bad) return false;
      if (score != other.score) return false;
      if (combo != other.combo) return false;
      if (streak != other.streak) return false;
      if (star != other.star) return false;
      if (!notes.Equals(other.notes)) return false;
      if (status != other.status) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-zero int's hash, so equal messages hash alike. The map's
      // hash is mixed in even when the map is empty.
      int hash = 1;
      if (time != 0) hash ^= time.GetHashCode();
      if (data != 0) hash ^= data.GetHashCode();
      if (game_status != 0) hash ^= game_status.GetHashCode();
      if (perfect != 0) hash ^= perfect.GetHashCode();
      if (good != 0) hash ^= good.GetHashCode();
      if (bad != 0) hash ^= bad.GetHashCode();
      if (score != 0) hash ^= score.GetHashCode();
      if (combo != 0) hash ^= combo.GetHashCode();
      if (streak != 0) hash ^= streak.GetHashCode();
      if (star != 0) hash ^= star.GetHashCode();
      hash ^= notes.GetHashCode();
      if (status != 0) hash ^= status.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // JSON text for logs and debugging, not the wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields 1 to 10 are varints whose tag is the field number times 8: time uses 8 and star
      // uses 80. A field left at 0 costs no bytes and reads back as 0.
      if (time != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(time);
      }
      if (data != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(data);
      }
      if (game_status != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(game_status);
      }
      if (perfect != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(perfect);
      }
      if (good != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(good);
      }
      if (bad != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(bad);
      }
      if (score != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(score);
      }
      if (combo != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(combo);
      }
      if (streak != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(streak);
      }
      if (star != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(star);
      }
      // Writes each map entry as its own tag-90 record holding the key and the value; an empty map
      // writes nothing. It comes between star and status to keep field-number order.
      notes_.WriteTo(output, _map_notes_codec);
      if (status != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(status);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Counts one tag byte per non-zero int plus its varint length, so score = 300 counts 1 + 2 =
      // 3 bytes and any negative value counts 1 + 10 = 11. The map adds the size of every entry
      // record, which must agree with what WriteTo emits.
      int size = 0;
      if (time != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(time);
      }
      if (data != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(data);
      }
      if (game_status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(game_status);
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
      if (combo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(combo);
      }
      if (streak != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(streak);
      }
      if (star != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(star);
      }
      size += notes_.CalculateSize(_map_notes_codec);
      if (status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(status);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DataSyncContent other) {
      // A null source is ignored rather than throwing.
      if (other == null) {
        return;
      }
      // An int is copied from other only when it is non-zero, so a merge can change a value but
      // cannot set it back to 0.
      if (other.time != 0) {
        time = other.time;
      }
      if (other.data != 0) {
        data = other.data;
      }
      if (other.game_status != 0) {
        game_status = other.game_status;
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
      if (other.combo != 0) {
        combo = other.combo;
      }
      if (other.streak != 0) {
        streak = other.streak;
      }
      if (other.star != 0) {
        star = other.star;
      }
      notes_.Add(other.notes_);
      if (other.status != 0) {
        status = other.status;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of input; an int field seen more than once keeps
      // the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped and not stored, so they are lost if the message is written
          // again.
          default:
            input.SkipLastField();
            break;
          case 8: {
            time = input.ReadInt32();
            break;
          }
          case 16: {
            data = input.ReadInt32();
            break;
          }
          case 24: {
            game_status = input.ReadInt32();
            break;
          }
          case 32: {
            perfect = input.ReadInt32();
            break;
          }
          case 40: {
            good = input.ReadInt32();
            break;
          }
          case 48: {
            bad = input.ReadInt32();
            break;
          }
          case 56: {
            score = input.ReadInt32();
            break;
          }
          case 64: {
            combo = input.ReadInt32();
            break;
          }
          case 72: {
            streak = input.ReadInt32();
            break;
          }
          case 80: {
            star = input.ReadInt32();
            break;
          }
          // Each tag-90 occurrence is one entry record whose key and value are read into notes_.
          case 90: {
            notes_.AddEntriesFrom(input, _map_notes_codec);
            break;
          }
          // Tag 96 is field 12, status, as a varint; field 11, between star and status, is the
          // map.
          case 96: {
            status = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
