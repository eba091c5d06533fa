/*
 * Defines a Protocol Buffers message with nine optional embedded messages and converts it to and
 * from the protobuf binary wire format. Each field is a plain reference that is null when unset.
 * The copy constructor, Equals, GetHashCode, WriteTo, CalculateSize and both MergeFrom overloads
 * all branch on the same nine null checks, in field-number order. Parsing goes through the static
 * Parser, which builds an empty instance and fills it via MergeFrom(CodedInputStream).
 * Serialization pairs CalculateSize with WriteTo, so those two must stay in step. Nothing limits
 * how many fields are set at once; each is written and read on its own.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

#region Messages
namespace Evvezo.server.protobuf.PC.Dataclass {
  public sealed class GeneralEmitFromServer : pb::IMessage<GeneralEmitFromServer> {
    /// <summary>
    /// The parser's factory returns a fresh empty instance, which the library then fills by calling
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<GeneralEmitFromServer> _parser = new pb::MessageParser<GeneralEmitFromServer>(() => new GeneralEmitFromServer());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GeneralEmitFromServer() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GeneralEmitFromServer(GeneralEmitFromServer other) : this() {
      an_room_join_status = other.anRoomJoinStatus_ != null ? other.an_room_join_status.Clone() : null;
      an_room_move_to_gplay = other.anRoomMoveToGplay_ != null ? other.an_room_move_to_gplay.Clone() : null;
      an_room_sync_status = other.anRoomSyncStatus_ != null ? other.an_room_sync_status.Clone() : null;
      an_room_error_to_play = other.anRoomErrorToPlay_ != null ? other.an_room_error_to_play.Clone() : null;
      an_room_ready_to_play = other.anRoomReadyToPlay_ != null ? other.an_room_ready_to_play.Clone() : null;
      an_room_finish = other.anRoomFinishWs_ != null ? other.an_room_finish.Clone() : null;
      an_sync_behavior_room = other.anSyncBehaviorRoomWs_ != null ? other.an_sync_behavior_room.Clone() : null;
      an_sync_room_chat = other.anSyncRoomChatWs_ != null ? other.an_sync_room_chat.Clone() : null;
      an_kickout = other.anKickoutError_ != null ? other.an_kickout.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GeneralEmitFromServer> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Finds this message's descriptor by its position in the reflection class's message list.
      // Index 40 must match where this message sits in that list; otherwise reflection and JSON
      // formatting would describe a different message.
      get { return global::Evvezo.server.protobuf.PC.Dataclass.ama_pc_transferReflection.Descriptor.MessageTypes[40]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GeneralEmitFromServer Clone() {
      return new GeneralEmitFromServer(this);
    }
    
    /// <summary>Field number for the "an_room_join_status" field.</summary>
    public const int an_room_join_statusFieldNumber = 1;
    /// <summary>
    /// A null backing field means field 1 is absent. The other eight fields follow the same
    /// convention.
    /// </summary>
    private global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomJoinStatus anRoomJoinStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomJoinStatus an_room_join_status {
      get { return anRoomJoinStatus_; }
      // Stores the given reference directly, with no null check and no copy. An object assigned
      // here stays shared with the caller, and assigning null clears the field.
      set {
        anRoomJoinStatus_ = value;
      }
    }

    /// <summary>Field number for the "an_room_move_to_gplay" field.</summary>
    public const int an_room_move_to_gplayFieldNumber = 2;
    private global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomMoveToGameplay anRoomMoveToGplay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomMoveToGameplay an_room_move_to_gplay {
      get { return anRoomMoveToGplay_; }
      set {
        anRoomMoveToGplay_ = value;
      }
    }

    /// <summary>Field number for the "an_room_sync_status" field.</summary>
    public const int an_room_sync_statusFieldNumber = 3;
    private global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomSyncStatus anRoomSyncStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomSyncStatus an_room_sync_status {
      get { return anRoomSyncStatus_; }
      set {
        anRoomSyncStatus_ = value;
      }
    }

    /// <summary>Field number for the "an_room_error_to_play" field.</summary>
    public const int an_room_error_to_playFieldNumber = 4;
    private global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomErrorToPlay anRoomErrorToPlay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomErrorToPlay an_room_error_to_play {
      get { return anRoomErrorToPlay_; }
      set {
        anRoomErrorToPlay_ = value;
      }
    }

    /// <summary>Field number for the "an_room_ready_to_play" field.</summary>
    public const int an_room_ready_to_playFieldNumber = 5;
    private global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomReadyToPlay anRoomReadyToPlay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomReadyToPlay an_room_ready_to_play {
      get { return anRoomReadyToPlay_; }
      set {
        anRoomReadyToPlay_ = value;
      }
    }

    /// <summary>Field number for the "an_room_finish" field.</summary>
    public const int an_room_finishFieldNumber = 6;
    private global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomFinish anRoomFinishWs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomFinish an_room_finish {
      get { return anRoomFinishWs_; }
      set {
        anRoomFinishWs_ = value;
      }
    }

    /// <summary>Field number for the "an_sync_behavior_room" field.</summary>
    public const int an_sync_behavior_roomFieldNumber = 7;
    private global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCESyncBehaviorToRoom anSyncBehaviorRoomWs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCESyncBehaviorToRoom an_sync_behavior_room {
      get { return anSyncBehaviorRoomWs_; }
      set {
        anSyncBehaviorRoomWs_ = value;
      }
    }

    /// <summary>Field number for the "an_sync_room_chat" field.</summary>
    public const int an_sync_room_chatFieldNumber = 8;
    private global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomChat anSyncRoomChatWs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomChat an_sync_room_chat {
      get { return anSyncRoomChatWs_; }
      set {
        anSyncRoomChatWs_ = value;
      }
    }

    /// <summary>Field number for the "an_kickout" field.</summary>
    public const int an_kickoutFieldNumber = 9;
    private global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCEKickout anKickoutError_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCEKickout an_kickout {
      get { return anKickoutError_; }
      set {
        anKickoutError_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, so the typed overload returns false for it.
      return Equals(other as GeneralEmitFromServer);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GeneralEmitFromServer other) {
      // A null argument is unequal, and the same reference is equal; both cases return before any
      // field is compared.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals returns true when both sides are null and false when only one side is null.
      // Otherwise it defers to the sub-message's own Equals, so the comparison is by content down
      // the tree.
      if (!object.Equals(an_room_join_status, other.an_room_join_status)) return false;
      if (!object.Equals(an_room_move_to_gplay, other.an_room_move_to_gplay)) return false;
      if (!object.Equals(an_room_sync_status, other.an_room_sync_status)) return false;
      if (!object.Equals(an_room_error_to_play, other.an_room_error_to_play)) return false;
      if (!object.Equals(an_room_ready_to_play, other.an_room_ready_to_play)) return false;
      if (!object.Equals(an_room_finish, other.an_room_finish)) return false;
      if (!object.Equals(an_sync_behavior_room, other.an_sync_behavior_room)) return false;
      if (!object.Equals(an_sync_room_chat, other.an_sync_room_chat)) return false;
      if (!object.Equals(an_kickout, other.an_kickout)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each set field's hash, while unset fields add nothing. Because XOR
      // is order-independent, the order of these lines does not change the result. Equal messages
      // get equal hashes as long as each sub-message's hash agrees with its Equals.
      int hash = 1;
      if (anRoomJoinStatus_ != null) hash ^= an_room_join_status.GetHashCode();
      if (anRoomMoveToGplay_ != null) hash ^= an_room_move_to_gplay.GetHashCode();
      if (anRoomSyncStatus_ != null) hash ^= an_room_sync_status.GetHashCode();
      if (anRoomErrorToPlay_ != null) hash ^= an_room_error_to_play.GetHashCode();
      if (anRoomReadyToPlay_ != null) hash ^= an_room_ready_to_play.GetHashCode();
      if (anRoomFinishWs_ != null) hash ^= an_room_finish.GetHashCode();
      if (anSyncBehaviorRoomWs_ != null) hash ^= an_sync_behavior_room.GetHashCode();
      if (anSyncRoomChatWs_ != null) hash ^= an_sync_room_chat.GetHashCode();
      if (anKickoutError_ != null) hash ^= an_kickout.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON diagnostic form of the message. It is meant for logs and debugging, not
      // as a wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes set fields in ascending field-number order and skips null ones entirely. Each tag
      // is (field number << 3) | 2, where wire type 2 means length-delimited. For example, field 1
      // gives 8 + 2 = 10 and field 9 gives 72 + 2 = 74. WriteMessage then emits the sub-message's
      // length followed by its bytes.
      if (anRoomJoinStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(an_room_join_status);
      }
      if (anRoomMoveToGplay_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(an_room_move_to_gplay);
      }
      if (anRoomSyncStatus_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(an_room_sync_status);
      }
      if (anRoomErrorToPlay_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(an_room_error_to_play);
      }
      if (anRoomReadyToPlay_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(an_room_ready_to_play);
      }
      if (anRoomFinishWs_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(an_room_finish);
      }
      if (anSyncBehaviorRoomWs_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(an_sync_behavior_room);
      }
      if (anSyncRoomChatWs_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(an_sync_room_chat);
      }
      if (anKickoutError_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(an_kickout);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The total must match what WriteTo emits byte for byte. The 1 is the tag byte: every field
      // number here is at most 15, so (n << 3) | 2 stays below 128 and fits in one varint byte.
      // ComputeMessageSize adds the length prefix and the body. For example, a set field with a
      // 5-byte body costs 1 + 1 + 5 = 7.
      int size = 0;
      if (anRoomJoinStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(an_room_join_status);
      }
      if (anRoomMoveToGplay_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(an_room_move_to_gplay);
      }
      if (anRoomSyncStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(an_room_sync_status);
      }
      if (anRoomErrorToPlay_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(an_room_error_to_play);
      }
      if (anRoomReadyToPlay_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(an_room_ready_to_play);
      }
      if (anRoomFinishWs_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(an_room_finish);
      }
      if (anSyncBehaviorRoomWs_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(an_sync_behavior_room);
      }
      if (anSyncRoomChatWs_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(an_sync_room_chat);
      }
      if (anKickoutError_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(an_kickout);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GeneralEmitFromServer other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Merges field by field instead of copying the source's reference. A missing target is first
      // created empty, then the source's content is merged into it. Sub-fields already set here
      // and unset in the source keep their values.
      if (other.anRoomJoinStatus_ != null) {
        if (anRoomJoinStatus_ == null) {
          anRoomJoinStatus_ = new global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomJoinStatus();
        }
        an_room_join_status.MergeFrom(other.an_room_join_status);
      }
      if (other.anRoomMoveToGplay_ != null) {
        if (anRoomMoveToGplay_ == null) {
          anRoomMoveToGplay_ = new global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomMoveToGameplay();
        }
        an_room_move_to_gplay.MergeFrom(other.an_room_move_to_gplay);
      }
      if (other.anRoomSyncStatus_ != null) {
        if (anRoomSyncStatus_ == null) {
          anRoomSyncStatus_ = new global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomSyncStatus();
        }
        an_room_sync_status.MergeFrom(other.an_room_sync_status);
      }
      if (other.anRoomErrorToPlay_ != null) {
        if (anRoomErrorToPlay_ == null) {
          anRoomErrorToPlay_ = new global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomErrorToPlay();
        }
        an_room_error_to_play.MergeFrom(other.an_room_error_to_play);
      }
      if (other.anRoomReadyToPlay_ != null) {
        if (anRoomReadyToPlay_ == null) {
          anRoomReadyToPlay_ = new global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomReadyToPlay();
        }
        an_room_ready_to_play.MergeFrom(other.an_room_ready_to_play);
      }
      if (other.anRoomFinishWs_ != null) {
        if (anRoomFinishWs_ == null) {
          anRoomFinishWs_ = new global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomFinish();
        }
        an_room_finish.MergeFrom(other.an_room_finish);
      }
      if (other.anSyncBehaviorRoomWs_ != null) {
        if (anSyncBehaviorRoomWs_ == null) {
          anSyncBehaviorRoomWs_ = new global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCESyncBehaviorToRoom();
        }
        an_sync_behavior_room.MergeFrom(other.an_sync_behavior_room);
      }
      if (other.anSyncRoomChatWs_ != null) {
        if (anSyncRoomChatWs_ == null) {
          anSyncRoomChatWs_ = new global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomChat();
        }
        an_sync_room_chat.MergeFrom(other.an_sync_room_chat);
      }
      if (other.anKickoutError_ != null) {
        if (anKickoutError_ == null) {
          anKickoutError_ = new global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCEKickout();
        }
        an_kickout.MergeFrom(other.an_kickout);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Each case matches one
      // field's tag, computed the same way as in WriteTo.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any other tag is skipped and its data discarded, because this class keeps no store of
          // unknown fields. That includes a known field number with an unexpected wire type, for
          // example 8, which is field 1 sent as a varint.
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Reuses an existing instance rather than replacing it. A field that appears twice in
            // the stream, or that was already set before parsing, is therefore merged into instead
            // of overwritten.
            if (anRoomJoinStatus_ == null) {
              anRoomJoinStatus_ = new global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomJoinStatus();
            }
            input.ReadMessage(anRoomJoinStatus_);
            break;
          }
          case 18: {
            if (anRoomMoveToGplay_ == null) {
              anRoomMoveToGplay_ = new global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomMoveToGameplay();
            }
            input.ReadMessage(anRoomMoveToGplay_);
            break;
          }
          case 26: {
            if (anRoomSyncStatus_ == null) {
              anRoomSyncStatus_ = new global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomSyncStatus();
            }
            input.ReadMessage(anRoomSyncStatus_);
            break;
          }
          case 34: {
            if (anRoomErrorToPlay_ == null) {
              anRoomErrorToPlay_ = new global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomErrorToPlay();
            }
            input.ReadMessage(anRoomErrorToPlay_);
            break;
          }
          case 42: {
            if (anRoomReadyToPlay_ == null) {
              anRoomReadyToPlay_ = new global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomReadyToPlay();
            }
            input.ReadMessage(anRoomReadyToPlay_);
            break;
          }
          case 50: {
            if (anRoomFinishWs_ == null) {
              anRoomFinishWs_ = new global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomFinish();
            }
            input.ReadMessage(anRoomFinishWs_);
            break;
          }
          case 58: {
            if (anSyncBehaviorRoomWs_ == null) {
              anSyncBehaviorRoomWs_ = new global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCESyncBehaviorToRoom();
            }
            input.ReadMessage(anSyncBehaviorRoomWs_);
            break;
          }
          case 66: {
            if (anSyncRoomChatWs_ == null) {
              anSyncRoomChatWs_ = new global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCERoomChat();
            }
            input.ReadMessage(anSyncRoomChatWs_);
            break;
          }
          // Field 9, tag 74, follows the same create-if-missing-then-merge step as the other
          // cases.
          case 74: {
            if (anKickoutError_ == null) {
              anKickoutError_ = new global::Evvezo.server.protobuf.PC.Dataclass.ANNOUCEKickout();
            }
            input.ReadMessage(anKickoutError_);
            break;
          }
        }
      }
    }

  }

}

#endregion
