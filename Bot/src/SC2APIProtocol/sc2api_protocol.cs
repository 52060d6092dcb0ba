/*
 * Defines protobuf message classes for observer actions. ObserverAction holds one "action" choice
 * out of four sub-messages, and the sub-message classes for player perspective, camera move and
 * camera follow player are defined alongside it. Every class follows the same cycle. Parsing reads
 * tags until zero and sends each one to a field or to the unknown-field set; writing uses
 * CalculateSize and WriteTo, which emit only non-default fields and then any kept unknown fields.
 * Clone and the copy constructor make deep copies, and MergeFrom(other) overlays the set fields.
 * ObserverAction keeps its choice in one shared object slot plus a case enum, so setting any
 * member replaces whichever one was set before.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SC2APIProtocol {

  #region Messages
  /// <summary>
  /// Wrapper message whose only content is the "action" oneof; at most one of its four members is
  /// active at a time, tracked by actionCase_.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ObserverAction : pb::IMessage<ObserverAction> {
    /// <summary>
    /// One shared parser per type; its factory lambda builds a fresh empty ObserverAction for every
    /// parse, so parsed instances never share state.
    /// </summary>
    private static readonly pb::MessageParser<ObserverAction> _parser = new pb::MessageParser<ObserverAction>(() => new ObserverAction());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in, which is why every use below
    /// checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ObserverAction> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by fixed position in the file descriptor's message list, so this
      // index must match where the message sits in the schema.
      get { return global::SC2APIProtocol.Sc2ApiReflection.Descriptor.MessageTypes[55]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ObserverAction() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ObserverAction(ObserverAction other) : this() {
      // Deep-copies only the active member. Assigning through the property also sets actionCase_,
      // and a source in case None copies nothing and leaves the new instance at None.
      switch (other.ActionCase) {
        case ActionOneofCase.PlayerPerspective:
          PlayerPerspective = other.PlayerPerspective.Clone();
          break;
        case ActionOneofCase.CameraMove:
          CameraMove = other.CameraMove.Clone();
          break;
        case ActionOneofCase.CameraFollowPlayer:
          CameraFollowPlayer = other.CameraFollowPlayer.Clone();
          break;
        case ActionOneofCase.CameraFollowUnits:
          CameraFollowUnits = other.CameraFollowUnits.Clone();
          break;
      }

      // Copies the unknown fields too, so the clone and the source do not share one mutable set.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ObserverAction Clone() {
      return new ObserverAction(this);
    }

    /// <summary>Field number for the "player_perspective" field.</summary>
    public const int PlayerPerspectiveFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.ActionObserverPlayerPerspective PlayerPerspective {
      // Returns null unless this member is the active one. After CameraMove is set, for example,
      // PlayerPerspective reads null even though action_ is not null.
      get { return actionCase_ == ActionOneofCase.PlayerPerspective ? (global::SC2APIProtocol.ActionObserverPlayerPerspective) action_ : null; }
      set {
        action_ = value;
        // Assigning null clears the whole oneof to None, even when a different member was active.
        // Assigning a value switches the case and drops the previous member.
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.PlayerPerspective;
      }
    }

    /// <summary>Field number for the "camera_move" field.</summary>
    public const int CameraMoveFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.ActionObserverCameraMove CameraMove {
      get { return actionCase_ == ActionOneofCase.CameraMove ? (global::SC2APIProtocol.ActionObserverCameraMove) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.CameraMove;
      }
    }

    /// <summary>Field number for the "camera_follow_player" field.</summary>
    public const int CameraFollowPlayerFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.ActionObserverCameraFollowPlayer CameraFollowPlayer {
      get { return actionCase_ == ActionOneofCase.CameraFollowPlayer ? (global::SC2APIProtocol.ActionObserverCameraFollowPlayer) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.CameraFollowPlayer;
      }
    }

    /// <summary>Field number for the "camera_follow_units" field.</summary>
    public const int CameraFollowUnitsFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.ActionObserverCameraFollowUnits CameraFollowUnits {
      get { return actionCase_ == ActionOneofCase.CameraFollowUnits ? (global::SC2APIProtocol.ActionObserverCameraFollowUnits) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.CameraFollowUnits;
      }
    }

    /// <summary>
    /// Single storage slot shared by all four oneof members; actionCase_ says which type it
    /// currently holds.
    /// </summary>
    private object action_;
    /// <summary>Enum of possible cases for the "action" oneof.</summary>
    public enum ActionOneofCase {
      /// <summary>
      /// None is the default case; the other values equal the members' field numbers 1 to 4.
      /// </summary>
      None = 0,
      PlayerPerspective = 1,
      CameraMove = 2,
      CameraFollowPlayer = 3,
      CameraFollowUnits = 4,
    }
    private ActionOneofCase actionCase_ = ActionOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ActionOneofCase ActionCase {
      get { return actionCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearAction() {
      actionCase_ = ActionOneofCase.None;
      action_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // A non-ObserverAction argument becomes null through "as", and the typed overload then
      // returns false.
      return Equals(other as ObserverAction);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ObserverAction other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The getters return null for inactive members, so only the active member's content is
      // actually compared; static object.Equals treats two nulls as equal.
      if (!object.Equals(PlayerPerspective, other.PlayerPerspective)) return false;
      if (!object.Equals(CameraMove, other.CameraMove)) return false;
      if (!object.Equals(CameraFollowPlayer, other.CameraFollowPlayer)) return false;
      if (!object.Equals(CameraFollowUnits, other.CameraFollowUnits)) return false;
      if (ActionCase != other.ActionCase) return false;
      // Unknown fields are part of equality, so messages that differ only in unrecognised data are
      // not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the active member's hash and the case number, so the case itself
      // also contributes to the result.
      int hash = 1;
      if (actionCase_ == ActionOneofCase.PlayerPerspective) hash ^= PlayerPerspective.GetHashCode();
      if (actionCase_ == ActionOneofCase.CameraMove) hash ^= CameraMove.GetHashCode();
      if (actionCase_ == ActionOneofCase.CameraFollowPlayer) hash ^= CameraFollowPlayer.GetHashCode();
      if (actionCase_ == ActionOneofCase.CameraFollowUnits) hash ^= CameraFollowUnits.GetHashCode();
      hash ^= (int) actionCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Returns the JSON diagnostic form of the message, meant for logging and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1 shifted left 3 bits with wire type 2, which marks a length-delimited
      // field; 18, 26 and 34 encode fields 2, 3 and 4 the same way. At most one branch runs.
      if (actionCase_ == ActionOneofCase.PlayerPerspective) {
        output.WriteRawTag(10);
        output.WriteMessage(PlayerPerspective);
      }
      if (actionCase_ == ActionOneofCase.CameraMove) {
        output.WriteRawTag(18);
        output.WriteMessage(CameraMove);
      }
      if (actionCase_ == ActionOneofCase.CameraFollowPlayer) {
        output.WriteRawTag(26);
        output.WriteMessage(CameraFollowPlayer);
      }
      if (actionCase_ == ActionOneofCase.CameraFollowUnits) {
        output.WriteRawTag(34);
        output.WriteMessage(CameraFollowUnits);
      }
      // Unknown fields are written after the known fields, so data this class cannot read still
      // survives a round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Must stay in step with WriteTo. Each tag takes 1 byte because every tag value is below
      // 128, and ComputeMessageSize includes the length prefix in front of the sub-message.
      int size = 0;
      if (actionCase_ == ActionOneofCase.PlayerPerspective) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerPerspective);
      }
      if (actionCase_ == ActionOneofCase.CameraMove) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CameraMove);
      }
      if (actionCase_ == ActionOneofCase.CameraFollowPlayer) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CameraFollowPlayer);
      }
      if (actionCase_ == ActionOneofCase.CameraFollowUnits) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CameraFollowUnits);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ObserverAction other) {
      // Merging from null does nothing.
      if (other == null) {
        return;
      }
      // When other's active member matches ours, it is merged into the existing instance.
      // Otherwise the getter returns null, a new instance is assigned, the case switches and our
      // previous member is dropped. When other is None, this message keeps its action.
      switch (other.ActionCase) {
        case ActionOneofCase.PlayerPerspective:
          if (PlayerPerspective == null) {
            PlayerPerspective = new global::SC2APIProtocol.ActionObserverPlayerPerspective();
          }
          PlayerPerspective.MergeFrom(other.PlayerPerspective);
          break;
        case ActionOneofCase.CameraMove:
          if (CameraMove == null) {
            CameraMove = new global::SC2APIProtocol.ActionObserverCameraMove();
          }
          CameraMove.MergeFrom(other.CameraMove);
          break;
        case ActionOneofCase.CameraFollowPlayer:
          if (CameraFollowPlayer == null) {
            CameraFollowPlayer = new global::SC2APIProtocol.ActionObserverCameraFollowPlayer();
          }
          CameraFollowPlayer.MergeFrom(other.CameraFollowPlayer);
          break;
        case ActionOneofCase.CameraFollowUnits:
          if (CameraFollowUnits == null) {
            CameraFollowUnits = new global::SC2APIProtocol.ActionObserverCameraFollowUnits();
          }
          CameraFollowUnits.MergeFrom(other.CameraFollowUnits);
          break;
      }

      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the end of an enclosing length limit,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are kept rather than skipped. This includes a known field number
            // that arrives with an unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // When this member is already active, its current content is merged into the fresh
            // builder first, so repeated occurrences in the input combine.
            global::SC2APIProtocol.ActionObserverPlayerPerspective subBuilder = new global::SC2APIProtocol.ActionObserverPlayerPerspective();
            if (actionCase_ == ActionOneofCase.PlayerPerspective) {
              subBuilder.MergeFrom(PlayerPerspective);
            }
            // Reads the length prefix and parses the sub-message within that limit.
            input.ReadMessage(subBuilder);
            // Assigning through the property switches the oneof. For input holding field 2 and
            // then field 1, the result is a PlayerPerspective and the camera move is discarded.
            PlayerPerspective = subBuilder;
            break;
          }
          case 18: {
            global::SC2APIProtocol.ActionObserverCameraMove subBuilder = new global::SC2APIProtocol.ActionObserverCameraMove();
            if (actionCase_ == ActionOneofCase.CameraMove) {
              subBuilder.MergeFrom(CameraMove);
            }
            input.ReadMessage(subBuilder);
            CameraMove = subBuilder;
            break;
          }
          case 26: {
            global::SC2APIProtocol.ActionObserverCameraFollowPlayer subBuilder = new global::SC2APIProtocol.ActionObserverCameraFollowPlayer();
            if (actionCase_ == ActionOneofCase.CameraFollowPlayer) {
              subBuilder.MergeFrom(CameraFollowPlayer);
            }
            input.ReadMessage(subBuilder);
            CameraFollowPlayer = subBuilder;
            break;
          }
          case 34: {
            global::SC2APIProtocol.ActionObserverCameraFollowUnits subBuilder = new global::SC2APIProtocol.ActionObserverCameraFollowUnits();
            if (actionCase_ == ActionOneofCase.CameraFollowUnits) {
              subBuilder.MergeFrom(CameraFollowUnits);
            }
            input.ReadMessage(subBuilder);
            CameraFollowUnits = subBuilder;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Sub-message carrying a single unsigned player id.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ActionObserverPlayerPerspective : pb::IMessage<ActionObserverPlayerPerspective> {
    private static readonly pb::MessageParser<ActionObserverPlayerPerspective> _parser = new pb::MessageParser<ActionObserverPlayerPerspective>(() => new ActionObserverPlayerPerspective());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ActionObserverPlayerPerspective> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Descriptor position in the file's message list; it must match the schema order.
      get { return global::SC2APIProtocol.Sc2ApiReflection.Descriptor.MessageTypes[56]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ActionObserverPlayerPerspective() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ActionObserverPlayerPerspective(ActionObserverPlayerPerspective other) : this() {
      // Copying the uint and cloning the unknown fields is a full deep copy.
      playerId_ = other.playerId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ActionObserverPlayerPerspective Clone() {
      return new ActionObserverPlayerPerspective(this);
    }

    /// <summary>Field number for the "player_id" field.</summary>
    public const int PlayerIdFieldNumber = 1;
    /// <summary>
    /// Zero means unset. A zero id is not written, not sized, not hashed and not copied by
    /// MergeFrom.
    /// </summary>
    private uint playerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint PlayerId {
      get { return playerId_; }
      set {
        playerId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ActionObserverPlayerPerspective);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ActionObserverPlayerPerspective other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PlayerId != other.PlayerId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // Hashing skips a zero id, so an empty message hashes to 1 when it has no unknown fields.
      if (PlayerId != 0) hash ^= PlayerId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerId != 0) {
        // Tag 8 is field 1 with wire type 0, a varint.
        output.WriteRawTag(8);
        output.WriteUInt32(PlayerId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (PlayerId != 0) {
        // The varint size depends on the value; an id of 300, for example, takes 2 bytes, making
        // the field 3 bytes in all.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PlayerId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ActionObserverPlayerPerspective other) {
      if (other == null) {
        return;
      }
      // A zero id in other never overwrites ours, so a merge cannot reset the id back to zero.
      if (other.PlayerId != 0) {
        PlayerId = other.PlayerId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // If the field appears more than once in the input, the last value read wins.
            PlayerId = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Sub-message holding an optional world position and a float distance.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ActionObserverCameraMove : pb::IMessage<ActionObserverCameraMove> {
    private static readonly pb::MessageParser<ActionObserverCameraMove> _parser = new pb::MessageParser<ActionObserverCameraMove>(() => new ActionObserverCameraMove());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ActionObserverCameraMove> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Descriptor position in the file's message list; it must match the schema order.
      get { return global::SC2APIProtocol.Sc2ApiReflection.Descriptor.MessageTypes[57]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ActionObserverCameraMove() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ActionObserverCameraMove(ActionObserverCameraMove other) : this() {
      // Deep-copies the position through Clone; a null position stays null.
      WorldPos = other.worldPos_ != null ? other.WorldPos.Clone() : null;
      distance_ = other.distance_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ActionObserverCameraMove Clone() {
      return new ActionObserverCameraMove(this);
    }

    /// <summary>Field number for the "world_pos" field.</summary>
    public const int WorldPosFieldNumber = 1;
    /// <summary>
    /// Null means no position was set, which differs from a present position with zero coordinates.
    /// </summary>
    private global::SC2APIProtocol.Point2D worldPos_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.Point2D WorldPos {
      get { return worldPos_; }
      set {
        worldPos_ = value;
      }
    }

    /// <summary>Field number for the "distance" field.</summary>
    public const int DistanceFieldNumber = 2;
    /// <summary>
    /// Zero means unset; a zero distance is not written, not sized, not hashed and not merged.
    /// </summary>
    private float distance_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float Distance {
      get { return distance_; }
      set {
        distance_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ActionObserverCameraMove);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ActionObserverCameraMove other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(WorldPos, other.WorldPos)) return false;
      // Bitwise float comparison treats NaN values with identical bits as equal and treats 0.0 and
      // -0.0 as different.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Distance, other.Distance)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (worldPos_ != null) hash ^= WorldPos.GetHashCode();
      // The bitwise comparer's hash keeps hashing consistent with the bitwise equality above.
      if (Distance != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Distance);
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (worldPos_ != null) {
        // Tag 10 is field 1 with wire type 2, length-delimited.
        output.WriteRawTag(10);
        output.WriteMessage(WorldPos);
      }
      // Tag 21 is field 2 with wire type 5, a fixed 32-bit value. Because -0.0 equals 0F in C#, a
      // negative zero distance is not written either.
      if (Distance != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Distance);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (worldPos_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(WorldPos);
      }
      if (Distance != 0F) {
        // One byte for the tag plus the fixed 4 bytes of a float, whatever the value.
        size += 1 + 4;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ActionObserverCameraMove other) {
      if (other == null) {
        return;
      }
      // Merges the incoming position field by field into the existing one instead of replacing it,
      // creating an empty position first if none exists.
      if (other.worldPos_ != null) {
        if (worldPos_ == null) {
          worldPos_ = new global::SC2APIProtocol.Point2D();
        }
        WorldPos.MergeFrom(other.WorldPos);
      }
      if (other.Distance != 0F) {
        Distance = other.Distance;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Parsing also merges into any existing position, so a position that appears twice in
            // the input combines both occurrences.
            if (worldPos_ == null) {
              worldPos_ = new global::SC2APIProtocol.Point2D();
            }
            input.ReadMessage(worldPos_);
            break;
          }
          case 21: {
            // Repeated distance fields end with the last value read.
            Distance = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Sub-message carrying a single unsigned player id. It has the same layout as the player
  /// perspective message, but is a distinct type with its own descriptor, so the oneof can tell the
  /// two apart.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ActionObserverCameraFollowPlayer : pb::IMessage<ActionObserverCameraFollowPlayer> {
    private static readonly pb::MessageParser<ActionObserverCameraFollowPlayer> _parser = new pb::MessageParser<ActionObserverCameraFollowPlayer>(() => new ActionObserverCameraFollowPlayer());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ActionObserverCameraFollowPlayer> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Descriptor position in the file's message list; it must match the schema order.
      get { return global::SC2APIProtocol.Sc2ApiReflection.Descriptor.MessageTypes[58]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ActionObserverCameraFollowPlayer() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ActionObserverCameraFollowPlayer(ActionObserverCameraFollowPlayer other) : this() {
      // Copying the uint and cloning the unknown fields is a full deep copy.
      playerId_ = other.playerId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ActionObserverCameraFollowPlayer Clone() {
      return new ActionObserverCameraFollowPlayer(this);
    }

    /// <summary>Field number for the "player_id" field.</summary>
    public const int PlayerIdFieldNumber = 1;
    /// <summary>
    /// Zero means unset, so a zero id is omitted from output, size, hash and merges.
    /// </summary>
    private uint playerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint PlayerId {
      get { return playerId_; }
      set {
        playerId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ActionObserverCameraFollowPlayer);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ActionObserverCameraFollowPlayer other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PlayerId != other.PlayerId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (PlayerId != 0) hash ^= PlayerId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerId != 0) {
        // Tag 8 is field 1 with wire type 0, a varint.
        output.WriteRawTag(8);
        output.WriteUInt32(PlayerId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (PlayerId != 0) {
        // One tag byte plus the varint length of the id; an id of 5 gives 2 bytes in total.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PlayerId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ActionObserverCameraFollowPlayer other) {
      if (other == null) {
        return;
      }
      // A zero id in other leaves our id unchanged.
      if (other.PlayerId != 0) {
        PlayerId = other.PlayerId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // If the id appears more than once in the input, the last value read wins.
            PlayerId = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
