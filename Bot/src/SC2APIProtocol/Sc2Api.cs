/*
 * Two message types for the SC2APIProtocol wire format: one carries a list of 64-bit unit tags for
 * the observer camera to follow, and the other pairs a player id with a Result value. Both types
 * follow the same cycle. MergeFrom(CodedInputStream) reads tagged fields into private state,
 * CalculateSize and WriteTo walk that state in the same order to produce bytes, and Clone, Equals
 * and MergeFrom(other) copy, compare and combine instances. Fields left at their default value are
 * not written, sized or hashed. Tags MergeFrom does not recognise are kept in _unknownFields and
 * written back after the known fields, so re-serializing keeps them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SC2APIProtocol {

  /// <summary>
  /// Follow certain units with the camera.
  /// </summary>
  public sealed class ActionObserverCameraFollowUnits : pb::IMessage<ActionObserverCameraFollowUnits> {
    /// <summary>
    /// Stays null until MergeFrom meets a tag it does not handle, or until unknown fields are
    /// cloned or merged in from another instance; null means there is nothing extra to hash, size
    /// or write.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ActionObserverCameraFollowUnits> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // The index selects this message's entry in the Sc2ApiReflection file descriptor's list of
      // message types. It has to match this message's position there, or reflection-based tools
      // such as the JsonFormatter used by ToString get the descriptor of another message.
      get { return global::SC2APIProtocol.Sc2ApiReflection.Descriptor.MessageTypes[59]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// The parser builds an empty instance through this factory and then merges the input into it,
    /// so a parsed message starts from all defaults.
    /// </summary>
    private static readonly pb::MessageParser<ActionObserverCameraFollowUnits> _parser = new pb::MessageParser<ActionObserverCameraFollowUnits>(() => new ActionObserverCameraFollowUnits());
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2), so this codec writes the list packed:
    /// one tag, one byte length, then one varint per tag value.
    /// </summary>
    private static readonly pb::FieldCodec<ulong> _repeated_unitTags_codec = pb::FieldCodec.ForUInt64(10);
    private readonly pbc::RepeatedField<ulong> unitTags_ = new pbc::RepeatedField<ulong>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ActionObserverCameraFollowUnits() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ActionObserverCameraFollowUnits(ActionObserverCameraFollowUnits other) : this() {
      // The list is cloned rather than shared, so adding to the copy's UnitTags does not change
      // the source instance.
      unitTags_ = other.unitTags_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ActionObserverCameraFollowUnits Clone() {
      return new ActionObserverCameraFollowUnits(this);
    }

    /// <summary>Field number for the "unit_tags" field.</summary>
    public const int UnitTagsFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<ulong> UnitTags {
      // There is no setter: callers change the contents of this one list, which the readonly field
      // keeps for the life of the object.
      get { return unitTags_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ActionObserverCameraFollowUnits);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ActionObserverCameraFollowUnits other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares elements pairwise in order, so [1, 2] and [2, 1] are
      // unequal.
      if(!unitTags_.Equals(other.unitTags_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in each part, so two equal messages give the same hash.
      int hash = 1;
      hash ^= unitTags_.GetHashCode();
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
      // An empty list writes no bytes at all, so a message with no tags and no unknown fields
      // serializes to zero bytes.
      unitTags_.WriteTo(output, _repeated_unitTags_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      size += unitTags_.CalculateSize(_repeated_unitTags_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ActionObserverCameraFollowUnits other) {
      if (other == null) {
        return;
      }
      // Merging appends rather than replaces, and duplicates are kept. For example, merging [1, 2]
      // into [2, 3] leaves [2, 3, 1, 2].
      unitTags_.Add(other.unitTags_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Tag 8 is field 1 as a lone varint (1 << 3 | 0), and tag 10 is the packed form.
          // Accepting both lets either encoding of the list be read, and AddEntriesFrom handles
          // each one.
          case 8:
          case 10: {
            unitTags_.AddEntriesFrom(input, _repeated_unitTags_codec);
            break;
          }
        }
      }
    }

  }

  public sealed class PlayerResult : pb::IMessage<PlayerResult> {
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<PlayerResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SC2APIProtocol.Sc2ApiReflection.Descriptor.MessageTypes[60]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    private static readonly pb::MessageParser<PlayerResult> _parser = new pb::MessageParser<PlayerResult>(() => new PlayerResult());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PlayerResult() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PlayerResult(PlayerResult other) : this() {
      // Both fields are plain values, so assigning them copies them outright.
      playerId_ = other.playerId_;
      result_ = other.result_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PlayerResult Clone() {
      return new PlayerResult(this);
    }

    /// <summary>Field number for the "player_id" field.</summary>
    public const int PlayerIdFieldNumber = 1;
    private uint playerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint PlayerId {
      get { return playerId_; }
      set {
        playerId_ = value;
      }
    }

    /// <summary>Field number for the "result" field.</summary>
    public const int ResultFieldNumber = 2;
    /// <summary>
    /// Unset is the enum's default. A Result still at Unset is treated as absent: it is skipped by
    /// WriteTo, CalculateSize and GetHashCode.
    /// </summary>
    private global::SC2APIProtocol.Result result_ = global::SC2APIProtocol.Result.Unset;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.Result Result {
      get { return result_; }
      set {
        result_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as PlayerResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(PlayerResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PlayerId != other.PlayerId) return false;
      if (Result != other.Result) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // A zero PlayerId is left out of the hash, matching WriteTo, which also leaves a zero
      // PlayerId out.
      if (PlayerId != 0) hash ^= PlayerId.GetHashCode();
      if (Result != global::SC2APIProtocol.Result.Unset) hash ^= Result.GetHashCode();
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
        // Raw tag 8 is field 1 with varint wire type (1 << 3 | 0).
        output.WriteRawTag(8);
        output.WriteUInt32(PlayerId);
      }
      if (Result != global::SC2APIProtocol.Result.Unset) {
        // Raw tag 16 is field 2 with varint wire type (2 << 3 | 0).
        output.WriteRawTag(16);
        output.WriteEnum((int) Result);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (PlayerId != 0) {
        // One byte for the tag plus the varint length of the value. For example, PlayerId 300
        // takes 2 varint bytes, so 3 in all.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PlayerId);
      }
      if (Result != global::SC2APIProtocol.Result.Unset) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Result);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(PlayerResult other) {
      if (other == null) {
        return;
      }
      // A zero or Unset value in the other message never overwrites this one, so MergeFrom cannot
      // reset a field back to its default.
      if (other.PlayerId != 0) {
        PlayerId = other.PlayerId;
      }
      if (other.Result != global::SC2APIProtocol.Result.Unset) {
        Result = other.Result;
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
            PlayerId = input.ReadUInt32();
            break;
          }
          case 16: {
            // The raw number is cast without a range check, so a value with no named member is
            // kept as that number.
            result_ = (global::SC2APIProtocol.Result) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
