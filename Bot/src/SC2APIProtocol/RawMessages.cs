/*
 * Four message classes, MapState, Event, Effect and ActionRaw, implement the Google.Protobuf
 * IMessage contract in the same way: a copy constructor behind Clone, value-based Equals and
 * GetHashCode, WriteTo and CalculateSize for the wire form, and two MergeFrom overloads, one from
 * another instance and one from a CodedInputStream. Parsing goes through each static Parser, which
 * builds an empty instance and then drives MergeFrom(CodedInputStream). Tags that the read loop
 * has no case for are kept in _unknownFields so that WriteTo can emit them again. WriteTo and
 * CalculateSize must agree field for field, because a parent message writes the computed length
 * before the bytes.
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
/// Holds two optional ImageData sub-messages, Visibility and Creep, and either one may be null on
/// its own.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class MapState : pb::IMessage<MapState> {
  /// <summary>
  /// Starts as null and collects fields read under tags this class has no case for; every method
  /// that writes, sizes or hashes it checks for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MapState> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Reads position 7 of the message list in RawReflection's file descriptor, so this index must
    // match where MapState sits in that list.
    get { return global::SC2APIProtocol.RawReflection.Descriptor.MessageTypes[7]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MapState() {
    }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MapState(MapState other) : this() {
    // Each ImageData is cloned rather than shared, so later changes to the copy's sub-messages
    // leave the source alone; a null field stays null.
    visibility_ = other.visibility_ != null ? other.Visibility.Clone() : null;
    creep_ = other.creep_ != null ? other.Creep.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public MapState Clone() {
    return new MapState(this);
    }

  /// <summary>Field number for the "visibility" field.</summary>
  public const int VisibilityFieldNumber = 1;
  /// <summary>
  /// Null means the field is absent: WriteTo and CalculateSize skip it, and MergeFrom only creates
  /// one when the other side has a value.
  /// </summary>
  private global::SC2APIProtocol.ImageData visibility_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData Visibility {
    get { return visibility_; }
    set {
      visibility_ = value;
    }
  }

  /// <summary>Field number for the "creep" field.</summary>
  public const int CreepFieldNumber = 2;
  private global::SC2APIProtocol.ImageData creep_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData Creep {
    get { return creep_; }
    set {
      creep_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as MapState);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(MapState other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and a null against a non-null as different, then
    // defers to ImageData's own value equality.
    if (!object.Equals(Visibility, other.Visibility)) return false;
    if (!object.Equals(Creep, other.Creep)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts at 1 and XORs in each present part, so a MapState with both fields null and no
    // unknown fields hashes to 1.
    int hash = 1;
    if (visibility_ != null) hash ^= Visibility.GetHashCode();
    if (creep_ != null) hash ^= Creep.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Renders the message as JSON through the library's diagnostic formatter.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (visibility_ != null) {
      // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2 = 10; WriteMessage
      // then writes the body length followed by the ImageData bytes.
      output.WriteRawTag(10);
      output.WriteMessage(Visibility);
    }
    if (creep_ != null) {
      // Tag 18 is field 2, length-delimited: (2 << 3) | 2 = 18.
      output.WriteRawTag(18);
      output.WriteMessage(Creep);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (visibility_ != null) {
      // The leading 1 counts the tag byte, since 10 and 18 are below 128 and fit in one varint
      // byte; ComputeMessageSize covers the length prefix plus the body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Visibility);
    }
    if (creep_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Creep);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(MapState other) {
    if (other == null) {
      return;
    }
    if (other.visibility_ != null) {
      // Merging goes into the existing ImageData rather than replacing it, so values this side has
      // and the other lacks survive.
      if (visibility_ == null) {
        visibility_ = new global::SC2APIProtocol.ImageData();
      }
      Visibility.MergeFrom(other.Visibility);
    }
    if (other.creep_ != null) {
      if (creep_ == null) {
        creep_ = new global::SC2APIProtocol.ImageData();
      }
      Creep.MergeFrom(other.Creep);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the enclosing message's length limit, which
    // ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognized fields are kept rather than dropped, so a parse followed by WriteTo
          // reproduces them.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // Reusing an existing ImageData means a field that appears twice in the stream merges
          // into one message instead of the later one replacing the first.
          if (visibility_ == null) {
            visibility_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(visibility_);
          break;
        }
        case 18: {
          if (creep_ == null) {
            creep_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(creep_);
          break;
        }
      }
    }
  }

  /// <summary>
  /// The factory makes an empty MapState, and the parser fills it through
  /// MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<MapState> _parser = new pb::MessageParser<MapState>(() => new MapState());
}

/// <summary>
/// Carries one repeated ulong field, DeadUnits, plus any unknown fields.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class Event : pb::IMessage<Event> {
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<Event> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::SC2APIProtocol.RawReflection.Descriptor.MessageTypes[8]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Event() {
    }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Event(Event other) : this() {
    // The list is copied into a new RepeatedField; its ulong elements are values, so the two lists
    // are independent afterward.
    deadUnits_ = other.deadUnits_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Event Clone() {
    return new Event(this);
    }

  /// <summary>Field number for the "dead_units" field.</summary>
  public const int DeadUnitsFieldNumber = 1;
  /// <summary>
  /// The codec's tag 10 is field 1 with wire type 2, so the list is written packed: one tag, one
  /// length, then each value as a varint.
  /// </summary>
  private static readonly pb::FieldCodec<ulong> _repeated_deadUnits_codec
      = pb::FieldCodec.ForUInt64(10);
  /// <summary>
  /// Readonly and never null, so callers change the contents through DeadUnits instead of assigning
  /// a new list.
  /// </summary>
  private readonly pbc::RepeatedField<ulong> deadUnits_ = new pbc::RepeatedField<ulong>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<ulong> DeadUnits {
    get { return deadUnits_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as Event);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(Event other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares element by element in order, so the same values in a
    // different order are not equal.
    if(!deadUnits_.Equals(other.deadUnits_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // The list always contributes to the hash, even when empty.
    hash ^= deadUnits_.GetHashCode();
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
    // An empty list writes nothing, not even a tag.
    deadUnits_.WriteTo(output, _repeated_deadUnits_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    // Covers the one tag byte, the length varint and every element's varint when the list is
    // non-empty; an empty list adds 0.
    size += deadUnits_.CalculateSize(_repeated_deadUnits_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(Event other) {
    if (other == null) {
      return;
    }
    // The other message's values are appended after the current ones, and duplicates are kept:
    // merging [5] into [5] gives [5, 5].
    deadUnits_.Add(other.deadUnits_);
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
        // Both encodings are accepted: 10 is a packed run and 8 is field 1 with wire type 0, a
        // single unpacked varint; AddEntriesFrom reads either form according to the tag.
        case 10:
        case 8: {
          deadUnits_.AddEntriesFrom(input, _repeated_deadUnits_codec);
          break;
        }
      }
    }
  }

  private static readonly pb::MessageParser<Event> _parser = new pb::MessageParser<Event>(() => new Event());
}

/// <summary>
/// Pairs a uint EffectId with an ordered list of Point2D positions.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class Effect : pb::IMessage<Effect> {
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<Effect> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::SC2APIProtocol.RawReflection.Descriptor.MessageTypes[9]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Effect() {
    }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Effect(Effect other) : this() {
    // The id is copied by value and the point list is cloned into a new RepeatedField.
    effectId_ = other.effectId_;
    pos_ = other.pos_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Effect Clone() {
    return new Effect(this);
    }

  /// <summary>Field number for the "effect_id" field.</summary>
  public const int EffectIdFieldNumber = 1;
  /// <summary>
  /// A proto3 scalar where 0 doubles as unset: a 0 is never written, never hashed and never merged
  /// over another value.
  /// </summary>
  private uint effectId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint EffectId {
    get { return effectId_; }
    set {
      effectId_ = value;
    }
  }

  /// <summary>Field number for the "pos" field.</summary>
  public const int PosFieldNumber = 2;
  /// <summary>
  /// Tag 18 is field 2, length-delimited; message elements cannot be packed, so each Point2D is
  /// written with its own tag and length.
  /// </summary>
  private static readonly pb::FieldCodec<global::SC2APIProtocol.Point2D> _repeated_pos_codec
      = pb::FieldCodec.ForMessage(18, global::SC2APIProtocol.Point2D.Parser);
  private readonly pbc::RepeatedField<global::SC2APIProtocol.Point2D> pos_ = new pbc::RepeatedField<global::SC2APIProtocol.Point2D>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::SC2APIProtocol.Point2D> Pos {
    get { return pos_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as Effect);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(Effect other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (EffectId != other.EffectId) return false;
    if(!pos_.Equals(other.pos_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Skipping 0 gives a default EffectId no effect on the hash, matching its absence on the wire.
    if (EffectId != 0) hash ^= EffectId.GetHashCode();
    hash ^= pos_.GetHashCode();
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
    if (EffectId != 0) {
      // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0 = 8.
      output.WriteRawTag(8);
      output.WriteUInt32(EffectId);
    }
    pos_.WriteTo(output, _repeated_pos_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (EffectId != 0) {
      // For example, EffectId 5 takes 1 tag byte plus 1 varint byte, 2 in all, and 300 takes 1 + 2
      // = 3 because values of 128 and above need a second varint byte.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EffectId);
    }
    size += pos_.CalculateSize(_repeated_pos_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(Effect other) {
    if (other == null) {
      return;
    }
    // A 0 cannot be told apart from an unset value, so merging never resets the id: if this holds
    // 3 and other holds 0, it stays 3.
    if (other.EffectId != 0) {
      EffectId = other.EffectId;
    }
    // Points from the other message are appended after the existing ones, not merged by position.
    pos_.Add(other.pos_);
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
          // If field 1 occurs more than once in the stream, the last value read wins.
          EffectId = input.ReadUInt32();
          break;
        }
        case 18: {
          pos_.AddEntriesFrom(input, _repeated_pos_codec);
          break;
        }
      }
    }
  }

  private static readonly pb::MessageParser<Effect> _parser = new pb::MessageParser<Effect>(() => new Effect());
}

/// <summary>
/// A oneof holding at most one of three action sub-messages, with ActionCase telling which one is
/// set, if any.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class ActionRaw : pb::IMessage<ActionRaw> {
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ActionRaw> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::SC2APIProtocol.RawReflection.Descriptor.MessageTypes[10]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ActionRaw() {
    }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ActionRaw(ActionRaw other) : this() {
    // Only the active member is cloned; with ActionCase None, nothing but the unknown fields is
    // copied.
    switch (other.ActionCase) {
      case ActionOneofCase.UnitCommand:
        UnitCommand = other.UnitCommand.Clone();
        break;
      case ActionOneofCase.CameraMove:
        CameraMove = other.CameraMove.Clone();
        break;
      case ActionOneofCase.ToggleAutocast:
        ToggleAutocast = other.ToggleAutocast.Clone();
        break;
    }
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ActionRaw Clone() {
    return new ActionRaw(this);
    }

  /// <summary>Field number for the "unit_command" field.</summary>
  public const int UnitCommandFieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ActionRawUnitCommand UnitCommand {
    // Returns null unless UnitCommand is the active case, so reading an inactive member never
    // yields another member's object.
    get { return actionCase_ == ActionOneofCase.UnitCommand ? (global::SC2APIProtocol.ActionRawUnitCommand) action_ : null; }
    set {
      action_ = value;
      // Assigning any member replaces whatever member was active before, and assigning null clears
      // the oneof to None: setting CameraMove after UnitCommand makes UnitCommand read as null.
      actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.UnitCommand;
    }
  }

  /// <summary>Field number for the "camera_move" field.</summary>
  public const int CameraMoveFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ActionRawCameraMove CameraMove {
    get { return actionCase_ == ActionOneofCase.CameraMove ? (global::SC2APIProtocol.ActionRawCameraMove) action_ : null; }
    set {
      action_ = value;
      actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.CameraMove;
    }
  }

  /// <summary>Field number for the "toggle_autocast" field.</summary>
  public const int ToggleAutocastFieldNumber = 3;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ActionRawToggleAutocast ToggleAutocast {
    get { return actionCase_ == ActionOneofCase.ToggleAutocast ? (global::SC2APIProtocol.ActionRawToggleAutocast) action_ : null; }
    set {
      action_ = value;
      actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.ToggleAutocast;
    }
  }

  /// <summary>
  /// Shared storage for all three members; actionCase_ records which type it holds, and the two
  /// must always change together.
  /// </summary>
  private object action_;
  /// <summary>Enum of possible cases for the "action" oneof.</summary>
  public enum ActionOneofCase {
    None = 0,
    UnitCommand = 1,
    CameraMove = 2,
    ToggleAutocast = 3,
  }
  private ActionOneofCase actionCase_ = ActionOneofCase.None;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ActionOneofCase ActionCase {
    get { return actionCase_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void ClearAction() {
    // Both fields are reset so that no getter can see a stale object afterward.
    actionCase_ = ActionOneofCase.None;
    action_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as ActionRaw);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(ActionRaw other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Inactive members read as null, so these three checks only compare the contents of the active
    // member.
    if (!object.Equals(UnitCommand, other.UnitCommand)) return false;
    if (!object.Equals(CameraMove, other.CameraMove)) return false;
    if (!object.Equals(ToggleAutocast, other.ToggleAutocast)) return false;
    if (ActionCase != other.ActionCase) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (actionCase_ == ActionOneofCase.UnitCommand) hash ^= UnitCommand.GetHashCode();
    if (actionCase_ == ActionOneofCase.CameraMove) hash ^= CameraMove.GetHashCode();
    if (actionCase_ == ActionOneofCase.ToggleAutocast) hash ^= ToggleAutocast.GetHashCode();
    // The case number is folded in, so the active case contributes to the hash alongside that
    // member's contents.
    hash ^= (int) actionCase_;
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
    // At most one of these branches runs, since actionCase_ holds a single value.
    if (actionCase_ == ActionOneofCase.UnitCommand) {
      output.WriteRawTag(10);
      output.WriteMessage(UnitCommand);
    }
    if (actionCase_ == ActionOneofCase.CameraMove) {
      output.WriteRawTag(18);
      output.WriteMessage(CameraMove);
    }
    if (actionCase_ == ActionOneofCase.ToggleAutocast) {
      // Tag 26 is field 3, length-delimited: (3 << 3) | 2 = 26.
      output.WriteRawTag(26);
      output.WriteMessage(ToggleAutocast);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (actionCase_ == ActionOneofCase.UnitCommand) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UnitCommand);
    }
    if (actionCase_ == ActionOneofCase.CameraMove) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CameraMove);
    }
    if (actionCase_ == ActionOneofCase.ToggleAutocast) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ToggleAutocast);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(ActionRaw other) {
    if (other == null) {
      return;
    }
    // If other holds the same case, its contents merge into the existing member. If it holds a
    // different case, the getter here returns null, a new member is assigned and the old one is
    // dropped: a CameraMove here is replaced by other's UnitCommand. If other is None, nothing
    // changes.
    switch (other.ActionCase) {
      case ActionOneofCase.UnitCommand:
        if (UnitCommand == null) {
          UnitCommand = new global::SC2APIProtocol.ActionRawUnitCommand();
        }
        UnitCommand.MergeFrom(other.UnitCommand);
        break;
      case ActionOneofCase.CameraMove:
        if (CameraMove == null) {
          CameraMove = new global::SC2APIProtocol.ActionRawCameraMove();
        }
        CameraMove.MergeFrom(other.CameraMove);
        break;
      case ActionOneofCase.ToggleAutocast:
        if (ToggleAutocast == null) {
          ToggleAutocast = new global::SC2APIProtocol.ActionRawToggleAutocast();
        }
        ToggleAutocast.MergeFrom(other.ToggleAutocast);
        break;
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
          // Each occurrence builds a fresh sub-message, first seeded from the current one only
          // when the same case is already active; this lets repeated occurrences combine, while a
          // member of another case is discarded by the assignment below.
          global::SC2APIProtocol.ActionRawUnitCommand subBuilder = new global::SC2APIProtocol.ActionRawUnitCommand();
          if (actionCase_ == ActionOneofCase.UnitCommand) {
            subBuilder.MergeFrom(UnitCommand);
          }
          input.ReadMessage(subBuilder);
          // Assigning through the property also sets actionCase_, so the last oneof field read
          // from the stream decides the active case.
          UnitCommand = subBuilder;
          break;
        }
        case 18: {
          global::SC2APIProtocol.ActionRawCameraMove subBuilder = new global::SC2APIProtocol.ActionRawCameraMove();
          if (actionCase_ == ActionOneofCase.CameraMove) {
            subBuilder.MergeFrom(CameraMove);
          }
          input.ReadMessage(subBuilder);
          CameraMove = subBuilder;
          break;
        }
        case 26: {
          global::SC2APIProtocol.ActionRawToggleAutocast subBuilder = new global::SC2APIProtocol.ActionRawToggleAutocast();
          if (actionCase_ == ActionOneofCase.ToggleAutocast) {
            subBuilder.MergeFrom(ToggleAutocast);
          }
          input.ReadMessage(subBuilder);
          ToggleAutocast = subBuilder;
          break;
        }
      }
    }
  }

  /// <summary>
  /// The factory makes an empty ActionRaw with ActionCase None, which MergeFrom(CodedInputStream)
  /// then fills.
  /// </summary>
  private static readonly pb::MessageParser<ActionRaw> _parser = new pb::MessageParser<ActionRaw>(() => new ActionRaw());
}

#endregion Messages
}
#endregion Designer generated code
