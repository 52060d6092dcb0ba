/*
 * Defines two protobuf message types, AbilityData with fifteen scalar fields and DamageBonus with
 * an attribute enum and a float bonus. Both follow proto3 rules: a field that holds its default
 * (zero, false, empty string or Unset) is never written to the wire. Bytes come in through the
 * static Parser or MergeFrom(CodedInputStream), which dispatches on each wire tag, and go out
 * through WriteTo, whose exact length CalculateSize must predict. Equals, GetHashCode,
 * CalculateSize, WriteTo and both MergeFrom overloads walk the same fields and treat defaults the
 * same way, so a change to one field has to be carried into all of them.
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
/// Message describing one ability. Each field has a public field-number constant, a backing field
/// and a property, and only non-default values take part in serialization, hashing and merging.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class AbilityData : pb::IMessage<AbilityData> {
  /// <summary>
  /// A single parser is shared by all callers. Its factory lambda supplies an empty instance that
  /// the parser then fills through MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<AbilityData> _parser = new pb::MessageParser<AbilityData>(() => new AbilityData());
  /// <summary>
  /// Stays null until an unrecognised tag is read or merged in, so every method that touches it
  /// checks for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Field numbers combine with a wire type to form each tag as (number &lt;&lt; 3) | wireType. For
  /// example, AbilityId is number 1 with varint type 0, which gives tag 8 in WriteTo and MergeFrom.
  /// </summary>
  public const int AbilityIdFieldNumber = 1;
  private uint abilityId_;
  public const int LinkNameFieldNumber = 2;
  private string linkName_ = "";
  public const int LinkIndexFieldNumber = 3;
  private uint linkIndex_;
  public const int ButtonNameFieldNumber = 4;
  private string buttonName_ = "";
  public const int FriendlyNameFieldNumber = 5;
  private string friendlyName_ = "";
  public const int HotkeyFieldNumber = 6;
  private string hotkey_ = "";
  public const int RemapsToAbilityIdFieldNumber = 7;
  private uint remapsToAbilityId_;
  public const int AvailableFieldNumber = 8;
  private bool available_;
  public const int TargetFieldNumber = 9;
  /// <summary>
  /// Starts at Unset (0), the proto default, so a Target that was never set is neither written nor
  /// hashed.
  /// </summary>
  private global::SC2APIProtocol.AbilityData.Types.Target target_ = global::SC2APIProtocol.AbilityData.Types.Target.Unset;
  public const int AllowMinimapFieldNumber = 10;
  private bool allowMinimap_;
  public const int AllowAutocastFieldNumber = 11;
  private bool allowAutocast_;
  public const int IsBuildingFieldNumber = 12;
  private bool isBuilding_;
  public const int FootprintRadiusFieldNumber = 13;
  private float footprintRadius_;
  public const int IsInstantPlacementFieldNumber = 14;
  private bool isInstantPlacement_;
  public const int CastRangeFieldNumber = 15;
  private float castRange_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<AbilityData> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up the descriptor by position in the shared file descriptor, so this type depends on
    // being the first message declared there.
    get { return global::SC2APIProtocol.DataReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AbilityData() {
  }

  /// <summary>
  /// Copy constructor used by Clone. Every field is a value type or an immutable string, so plain
  /// assignment gives an independent copy; unknown fields are copied through UnknownFieldSet.Clone.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AbilityData(AbilityData other) : this() {
    abilityId_ = other.abilityId_;
    linkName_ = other.linkName_;
    linkIndex_ = other.linkIndex_;
    buttonName_ = other.buttonName_;
    friendlyName_ = other.friendlyName_;
    hotkey_ = other.hotkey_;
    remapsToAbilityId_ = other.remapsToAbilityId_;
    available_ = other.available_;
    target_ = other.target_;
    allowMinimap_ = other.allowMinimap_;
    allowAutocast_ = other.allowAutocast_;
    isBuilding_ = other.isBuilding_;
    footprintRadius_ = other.footprintRadius_;
    isInstantPlacement_ = other.isInstantPlacement_;
    castRange_ = other.castRange_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public AbilityData Clone() {
    return new AbilityData(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint AbilityId {
    get { return abilityId_; }
    set {
      abilityId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string LinkName {
    get { return linkName_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, so string fields are never null. This
      // is what lets the Length checks in the other methods skip a null test.
      linkName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint LinkIndex {
    get { return linkIndex_; }
    set {
      linkIndex_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string ButtonName {
    get { return buttonName_; }
    set {
      buttonName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string FriendlyName {
    get { return friendlyName_; }
    set {
      friendlyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Hotkey {
    get { return hotkey_; }
    set {
      hotkey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint RemapsToAbilityId {
    get { return remapsToAbilityId_; }
    set {
      remapsToAbilityId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Available {
    get { return available_; }
    set {
      available_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.AbilityData.Types.Target Target {
    get { return target_; }
    set {
      target_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool AllowMinimap {
    get { return allowMinimap_; }
    set {
      allowMinimap_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool AllowAutocast {
    get { return allowAutocast_; }
    set {
      allowAutocast_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsBuilding {
    get { return isBuilding_; }
    set {
      isBuilding_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float FootprintRadius {
    get { return footprintRadius_; }
    set {
      footprintRadius_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsInstantPlacement {
    get { return isInstantPlacement_; }
    set {
      isInstantPlacement_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float CastRange {
    get { return castRange_; }
    set {
      castRange_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // The as cast turns any non-AbilityData argument into null, which the typed overload then
    // answers with false.
    return Equals(other as AbilityData);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(AbilityData other) {
    // Null is never equal. A reference to itself returns true early, without comparing any fields.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (AbilityId != other.AbilityId) return false;
    if (LinkName != other.LinkName) return false;
    if (LinkIndex != other.LinkIndex) return false;
    if (ButtonName != other.ButtonName) return false;
    if (FriendlyName != other.FriendlyName) return false;
    if (Hotkey != other.Hotkey) return false;
    if (RemapsToAbilityId != other.RemapsToAbilityId) return false;
    if (Available != other.Available) return false;
    if (Target != other.Target) return false;
    if (AllowMinimap != other.AllowMinimap) return false;
    if (AllowAutocast != other.AllowAutocast) return false;
    if (IsBuilding != other.IsBuilding) return false;
    // Floats are compared by their bit patterns rather than with ==. As a result, two NaNs with
    // identical bits count as equal, while 0 and -0 count as different.
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(FootprintRadius, other.FootprintRadius)) return false;
    if (IsInstantPlacement != other.IsInstantPlacement) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(CastRange, other.CastRange)) return false;
    // The static object.Equals treats two null sets as equal, so messages without unknown fields
    // are decided by their known fields alone.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each field that differs from its default. A message with
    // every field at its default and no unknown fields therefore hashes to 1.
    int hash = 1;
    if (AbilityId != 0) hash ^= AbilityId.GetHashCode();
    if (LinkName.Length != 0) hash ^= LinkName.GetHashCode();
    if (LinkIndex != 0) hash ^= LinkIndex.GetHashCode();
    if (ButtonName.Length != 0) hash ^= ButtonName.GetHashCode();
    if (FriendlyName.Length != 0) hash ^= FriendlyName.GetHashCode();
    if (Hotkey.Length != 0) hash ^= Hotkey.GetHashCode();
    if (RemapsToAbilityId != 0) hash ^= RemapsToAbilityId.GetHashCode();
    if (Available != false) hash ^= Available.GetHashCode();
    if (Target != global::SC2APIProtocol.AbilityData.Types.Target.Unset) hash ^= Target.GetHashCode();
    if (AllowMinimap != false) hash ^= AllowMinimap.GetHashCode();
    if (AllowAutocast != false) hash ^= AllowAutocast.GetHashCode();
    if (IsBuilding != false) hash ^= IsBuilding.GetHashCode();
    // Hashes the float through the same bitwise comparer used in Equals, so values that compare
    // equal always produce equal hashes.
    if (FootprintRadius != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(FootprintRadius);
    if (IsInstantPlacement != false) hash ^= IsInstantPlacement.GetHashCode();
    if (CastRange != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(CastRange);
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Produces JSON text for debugging through the library's diagnostic formatter.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each block writes a one-byte tag followed by the value. A field at its default is skipped
    // entirely, which is why CalculateSize must skip exactly the same fields.
    if (AbilityId != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(AbilityId);
    }
    if (LinkName.Length != 0) {
      // Tag 18 is (2 << 3) | 2, the length-delimited type; WriteString writes the UTF-8 byte
      // length and then the bytes.
      output.WriteRawTag(18);
      output.WriteString(LinkName);
    }
    if (LinkIndex != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(LinkIndex);
    }
    if (ButtonName.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(ButtonName);
    }
    if (FriendlyName.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(FriendlyName);
    }
    if (Hotkey.Length != 0) {
      output.WriteRawTag(50);
      output.WriteString(Hotkey);
    }
    if (RemapsToAbilityId != 0) {
      output.WriteRawTag(56);
      output.WriteUInt32(RemapsToAbilityId);
    }
    if (Available != false) {
      // Tag 64 is (8 << 3) | 0. A bool is only written when it is true, as a single varint byte.
      output.WriteRawTag(64);
      output.WriteBool(Available);
    }
    if (Target != global::SC2APIProtocol.AbilityData.Types.Target.Unset) {
      output.WriteRawTag(72);
      output.WriteEnum((int) Target);
    }
    if (AllowMinimap != false) {
      output.WriteRawTag(80);
      output.WriteBool(AllowMinimap);
    }
    if (AllowAutocast != false) {
      output.WriteRawTag(88);
      output.WriteBool(AllowAutocast);
    }
    if (IsBuilding != false) {
      output.WriteRawTag(96);
      output.WriteBool(IsBuilding);
    }
    if (FootprintRadius != 0F) {
      // Tag 109 is (13 << 3) | 5, the fixed 32-bit type, so the float always takes exactly four
      // bytes after the tag.
      output.WriteRawTag(109);
      output.WriteFloat(FootprintRadius);
    }
    if (IsInstantPlacement != false) {
      output.WriteRawTag(112);
      output.WriteBool(IsInstantPlacement);
    }
    if (CastRange != 0F) {
      output.WriteRawTag(125);
      output.WriteFloat(CastRange);
    }
    // Unknown fields are written last, after all known fields, so data the reader did not
    // recognise survives a read-and-write round trip.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // The total must match the bytes WriteTo produces. Every tag here costs one byte because all
    // field numbers are at most 15.
    int size = 0;
    if (AbilityId != 0) {
      // Example: an AbilityId of 300 needs nine bits, so it takes two varint bytes; with its
      // one-byte tag this field adds 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AbilityId);
    }
    if (LinkName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(LinkName);
    }
    if (LinkIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LinkIndex);
    }
    if (ButtonName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ButtonName);
    }
    if (FriendlyName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(FriendlyName);
    }
    if (Hotkey.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Hotkey);
    }
    if (RemapsToAbilityId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RemapsToAbilityId);
    }
    if (Available != false) {
      size += 1 + 1;
    }
    if (Target != global::SC2APIProtocol.AbilityData.Types.Target.Unset) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Target);
    }
    if (AllowMinimap != false) {
      size += 1 + 1;
    }
    if (AllowAutocast != false) {
      size += 1 + 1;
    }
    if (IsBuilding != false) {
      size += 1 + 1;
    }
    if (FootprintRadius != 0F) {
      // A float field adds one tag byte plus a fixed four bytes, whatever its value.
      size += 1 + 4;
    }
    if (IsInstantPlacement != false) {
      size += 1 + 1;
    }
    if (CastRange != 0F) {
      size += 1 + 4;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(AbilityData other) {
    // Merging null leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so merging can never reset a field. For example, if this
    // has Available true and other has it false, Available stays true.
    if (other.AbilityId != 0) {
      AbilityId = other.AbilityId;
    }
    if (other.LinkName.Length != 0) {
      LinkName = other.LinkName;
    }
    if (other.LinkIndex != 0) {
      LinkIndex = other.LinkIndex;
    }
    if (other.ButtonName.Length != 0) {
      ButtonName = other.ButtonName;
    }
    if (other.FriendlyName.Length != 0) {
      FriendlyName = other.FriendlyName;
    }
    if (other.Hotkey.Length != 0) {
      Hotkey = other.Hotkey;
    }
    if (other.RemapsToAbilityId != 0) {
      RemapsToAbilityId = other.RemapsToAbilityId;
    }
    if (other.Available != false) {
      Available = other.Available;
    }
    if (other.Target != global::SC2APIProtocol.AbilityData.Types.Target.Unset) {
      Target = other.Target;
    }
    if (other.AllowMinimap != false) {
      AllowMinimap = other.AllowMinimap;
    }
    if (other.AllowAutocast != false) {
      AllowAutocast = other.AllowAutocast;
    }
    if (other.IsBuilding != false) {
      IsBuilding = other.IsBuilding;
    }
    if (other.FootprintRadius != 0F) {
      FootprintRadius = other.FootprintRadius;
    }
    if (other.IsInstantPlacement != false) {
      IsInstantPlacement = other.IsInstantPlacement;
    }
    if (other.CastRange != 0F) {
      CastRange = other.CastRange;
    }
    // Unknown fields from both messages are combined, not replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop. If the same tag appears more
    // than once, the last value read wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // An unrecognised tag is kept together with its value in _unknownFields rather than
          // dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          AbilityId = input.ReadUInt32();
          break;
        }
        case 18: {
          LinkName = input.ReadString();
          break;
        }
        case 24: {
          LinkIndex = input.ReadUInt32();
          break;
        }
        case 34: {
          ButtonName = input.ReadString();
          break;
        }
        case 42: {
          FriendlyName = input.ReadString();
          break;
        }
        case 50: {
          Hotkey = input.ReadString();
          break;
        }
        case 56: {
          RemapsToAbilityId = input.ReadUInt32();
          break;
        }
        case 64: {
          Available = input.ReadBool();
          break;
        }
        case 72: {
          // The raw number is cast into the enum and stored straight into the backing field. A
          // number outside the declared members is kept as that number and not rejected.
          target_ = (global::SC2APIProtocol.AbilityData.Types.Target) input.ReadEnum();
          break;
        }
        case 80: {
          AllowMinimap = input.ReadBool();
          break;
        }
        case 88: {
          AllowAutocast = input.ReadBool();
          break;
        }
        case 96: {
          IsBuilding = input.ReadBool();
          break;
        }
        case 109: {
          // Tag 109 carries the fixed 32-bit float for field 13.
          FootprintRadius = input.ReadFloat();
          break;
        }
        case 112: {
          IsInstantPlacement = input.ReadBool();
          break;
        }
        case 125: {
          CastRange = input.ReadFloat();
          break;
        }
      }
    }
  }

  #region Nested types
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Types {
    /// <summary>
    /// Target kinds for an ability. Unset (0) is the proto default and is never written.
    /// </summary>
    public enum Target {
      [pbr::OriginalName("Target_UNSET")] Unset = 0,
      [pbr::OriginalName("None")] None = 1,
      [pbr::OriginalName("Point")] Point = 2,
      [pbr::OriginalName("Unit")] Unit = 3,
      [pbr::OriginalName("PointOrUnit")] PointOrUnit = 4,
      [pbr::OriginalName("PointOrNone")] PointOrNone = 5,
    }

  }
  #endregion

}

/// <summary>
/// Message pairing an Attribute with a float bonus. It follows the same default-skipping rules as
/// AbilityData.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class DamageBonus : pb::IMessage<DamageBonus> {
  private static readonly pb::MessageParser<DamageBonus> _parser = new pb::MessageParser<DamageBonus>(() => new DamageBonus());
  private pb::UnknownFieldSet _unknownFields;
  public const int AttributeFieldNumber = 1;
  private global::SC2APIProtocol.Attribute attribute_ = global::SC2APIProtocol.Attribute.Unset;
  public const int BonusFieldNumber = 2;
  private float bonus_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<DamageBonus> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Positional lookup again; this type depends on being the second message in the shared file
    // descriptor.
    get { return global::SC2APIProtocol.DataReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DamageBonus() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DamageBonus(DamageBonus other) : this() {
    attribute_ = other.attribute_;
    bonus_ = other.bonus_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DamageBonus Clone() {
    return new DamageBonus(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.Attribute Attribute {
    get { return attribute_; }
    set {
      attribute_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float Bonus {
    get { return bonus_; }
    set {
      bonus_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as DamageBonus);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(DamageBonus other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Attribute != other.Attribute) return false;
    // Bitwise float comparison, so NaN and -0 behave as they do in AbilityData.
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Bonus, other.Bonus)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // With both fields at their defaults and no unknown fields, the hash is 1.
    if (Attribute != global::SC2APIProtocol.Attribute.Unset) hash ^= Attribute.GetHashCode();
    if (Bonus != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Bonus);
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
    if (Attribute != global::SC2APIProtocol.Attribute.Unset) {
      output.WriteRawTag(8);
      output.WriteEnum((int) Attribute);
    }
    if (Bonus != 0F) {
      // Tag 21 is (2 << 3) | 5, a fixed 32-bit float.
      output.WriteRawTag(21);
      output.WriteFloat(Bonus);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Attribute != global::SC2APIProtocol.Attribute.Unset) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Attribute);
    }
    if (Bonus != 0F) {
      // One tag byte plus four fixed bytes for the float.
      size += 1 + 4;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(DamageBonus other) {
    if (other == null) {
      return;
    }
    // An Unset attribute or a zero bonus in other never overwrites the value here.
    if (other.Attribute != global::SC2APIProtocol.Attribute.Unset) {
      Attribute = other.Attribute;
    }
    if (other.Bonus != 0F) {
      Bonus = other.Bonus;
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
          // The enum number is stored unchecked through the cast, so values outside Attribute's
          // members are kept as they are.
          attribute_ = (global::SC2APIProtocol.Attribute) input.ReadEnum();
          break;
        }
        case 21: {
          Bonus = input.ReadFloat();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
