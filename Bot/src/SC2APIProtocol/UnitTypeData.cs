/*
 * Holds one unit type's static data as a protobuf message, and converts it to and from the
 * protobuf wire format. Each field lives in a private backing field beside a constant with its
 * field number. The public properties read and write those fields; the list properties are
 * read-only and changed in place. WriteTo emits only non-default values in ascending field-number
 * order, and CalculateSize must count the same bytes. MergeFrom(CodedInputStream) switches on raw
 * tags, and any tag it does not recognise is kept in _unknownFields so it can be written back out.
 * MergeFrom(UnitTypeData) copies only the set scalars and appends the lists.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using sd = global::System.Diagnostics;
namespace SC2APIProtocol {
#region Messages
/// <summary>
/// Sealed, so the equality, hashing and serialization below cover every field; a subclass could not
/// add state these methods would miss.
/// </summary>
public sealed class UnitTypeData : pb::IMessage<UnitTypeData> {
  /// <summary>
  /// One shared parser for Parser; its factory gives each parse a fresh empty instance for
  /// MergeFrom(CodedInputStream) to fill.
  /// </summary>
  private static readonly pb::MessageParser<UnitTypeData> _parser = new pb::MessageParser<UnitTypeData>(() => new UnitTypeData());
  /// <summary>
  /// Stays null until a tag the switch does not know is read, or until a merged message brings
  /// some; every use checks for null or passes it to UnknownFieldSet helpers.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  public const int UnitIdFieldNumber = 1;

  private uint unitId_;

  public const int NameFieldNumber = 2;

  /// <summary>
  /// Starts empty rather than null, and the Name setter rejects null, so Name.Length can be read
  /// everywhere without a null check.
  /// </summary>
  private string name_ = "";

  public const int AvailableFieldNumber = 3;

  private bool available_;

  public const int CargoSizeFieldNumber = 4;

  private uint cargoSize_;

  public const int MineralCostFieldNumber = 12;

  private uint mineralCost_;

  public const int VespeneCostFieldNumber = 13;

  private uint vespeneCost_;

  public const int FoodRequiredFieldNumber = 14;

  private float foodRequired_;

  public const int FoodProvidedFieldNumber = 18;

  private float foodProvided_;

  public const int AbilityIdFieldNumber = 15;

  private uint abilityId_;

  public const int RaceFieldNumber = 16;

  /// <summary>
  /// NoRace is the default: WriteTo skips it, and MergeFrom(UnitTypeData) treats it as unset.
  /// </summary>
  private Race race_ = Race.NoRace;

  public const int BuildTimeFieldNumber = 17;

  private float buildTime_;

  public const int HasVespeneFieldNumber = 19;

  private bool hasVespene_;

  public const int HasMineralsFieldNumber = 20;

  private bool hasMinerals_;

  public const int SightRangeFieldNumber = 25;

  private float sightRange_;

  public const int TechAliasFieldNumber = 21;

  /// <summary>
  /// Tag 170 is field 21 shifted left three bits with wire type 2, so the list is written packed
  /// into one length-delimited record.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_techAlias_codec
      = pb::FieldCodec.ForUInt32(170);
  /// <summary>
  /// Readonly: the TechAlias property only exposes this list, so callers add to or clear it and
  /// never replace it.
  /// </summary>
  private readonly pbc::RepeatedField<uint> techAlias_ = new pbc::RepeatedField<uint>();

  public const int UnitAliasFieldNumber = 22;

  private uint unitAlias_;

  public const int TechRequirementFieldNumber = 23;

  private uint techRequirement_;

  public const int RequireAttachedFieldNumber = 24;

  private bool requireAttached_;

  public const int AttributesFieldNumber = 8;

  /// <summary>
  /// Tag 66 is field 8 with wire type 2 (packed); the two lambdas convert between the enum and the
  /// int that goes on the wire.
  /// </summary>
  private static readonly pb::FieldCodec<global::SC2APIProtocol.Attribute> _repeated_attributes_codec
      = pb::FieldCodec.ForEnum(66, x => (int) x, x => (global::SC2APIProtocol.Attribute) x);
  private readonly pbc::RepeatedField<global::SC2APIProtocol.Attribute> attributes_ = new pbc::RepeatedField<global::SC2APIProtocol.Attribute>();

  public const int MovementSpeedFieldNumber = 9;

  private float movementSpeed_;

  public const int ArmorFieldNumber = 10;

  private float armor_;

  public const int WeaponsFieldNumber = 11;

  /// <summary>
  /// Tag 90 is field 11 with wire type 2; each Weapon is written as its own length-delimited record
  /// and read back with Weapon.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::SC2APIProtocol.Weapon> _repeated_weapons_codec
      = pb::FieldCodec.ForMessage(90, global::SC2APIProtocol.Weapon.Parser);
  private readonly pbc::RepeatedField<global::SC2APIProtocol.Weapon> weapons_ = new pbc::RepeatedField<global::SC2APIProtocol.Weapon>();


  /// <summary>
  /// Entry point for decoding, as in UnitTypeData.Parser.ParseFrom(bytes), which ends in
  /// MergeFrom(CodedInputStream) on a new instance.
  /// </summary>
  [sd::DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<UnitTypeData> Parser { get { return _parser; } }

  [sd::DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Takes the fourth message type from DataReflection's file descriptor, so the position of this
    // message in that descriptor must stay in step with this index.
    get { return global::SC2APIProtocol.DataReflection.Descriptor.MessageTypes[3]; }
  }

  [sd::DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public UnitTypeData() {
  }
  /// <summary>
  /// Copy constructor used by Clone: scalars and the string are assigned directly, and each list
  /// and the unknown fields are cloned so that the copy does not share them with the source.
  /// </summary>
  [sd::DebuggerNonUserCodeAttribute]
  public UnitTypeData(UnitTypeData other) : this() {
    unitId_ = other.unitId_;
    name_ = other.name_;
    available_ = other.available_;
    cargoSize_ = other.cargoSize_;
    mineralCost_ = other.mineralCost_;
    vespeneCost_ = other.vespeneCost_;
    foodRequired_ = other.foodRequired_;
    foodProvided_ = other.foodProvided_;
    abilityId_ = other.abilityId_;
    race_ = other.race_;
    buildTime_ = other.buildTime_;
    hasVespene_ = other.hasVespene_;
    hasMinerals_ = other.hasMinerals_;
    sightRange_ = other.sightRange_;
    // RepeatedField.Clone gives the copy its own list, so adding to one object's TechAlias does
    // not change the other's.
    techAlias_ = other.techAlias_.Clone();
    unitAlias_ = other.unitAlias_;
    techRequirement_ = other.techRequirement_;
    requireAttached_ = other.requireAttached_;
    attributes_ = other.attributes_.Clone();
    movementSpeed_ = other.movementSpeed_;
    armor_ = other.armor_;
    weapons_ = other.weapons_.Clone();
    // UnknownFieldSet.Clone accepts null and returns null, which keeps an unset source unset in
    // the copy.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [sd::DebuggerNonUserCodeAttribute]
  public UnitTypeData Clone() {
    return new UnitTypeData(this);
  }

  [sd::DebuggerNonUserCodeAttribute]
  public uint UnitId {
    get { return unitId_; }
    set {
      unitId_ = value;
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public string Name {
    get { return name_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, which keeps the "never null" rule that
      // Name.Length relies on.
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public bool Available {
    get { return available_; }
    set {
      available_ = value;
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public uint CargoSize {
    get { return cargoSize_; }
    set {
      cargoSize_ = value;
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public uint MineralCost {
    get { return mineralCost_; }
    set {
      mineralCost_ = value;
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public uint VespeneCost {
    get { return vespeneCost_; }
    set {
      vespeneCost_ = value;
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public float FoodRequired {
    get { return foodRequired_; }
    set {
      foodRequired_ = value;
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public float FoodProvided {
    get { return foodProvided_; }
    set {
      foodProvided_ = value;
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public uint AbilityId {
    get { return abilityId_; }
    set {
      abilityId_ = value;
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public Race Race {
    get { return race_; }
    set {
      race_ = value;
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public float BuildTime {
    get { return buildTime_; }
    set {
      buildTime_ = value;
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public bool HasVespene {
    get { return hasVespene_; }
    set {
      hasVespene_ = value;
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public bool HasMinerals {
    get { return hasMinerals_; }
    set {
      hasMinerals_ = value;
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public float SightRange {
    get { return sightRange_; }
    set {
      sightRange_ = value;
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> TechAlias {
    // No setter: callers change the list in place, for example TechAlias.Add(id).
    get { return techAlias_; }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public uint UnitAlias {
    get { return unitAlias_; }
    set {
      unitAlias_ = value;
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public uint TechRequirement {
    get { return techRequirement_; }
    set {
      techRequirement_ = value;
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public bool RequireAttached {
    get { return requireAttached_; }
    set {
      requireAttached_ = value;
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::SC2APIProtocol.Attribute> Attributes {
    get { return attributes_; }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public float MovementSpeed {
    get { return movementSpeed_; }
    set {
      movementSpeed_ = value;
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public float Armor {
    get { return armor_; }
    set {
      armor_ = value;
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::SC2APIProtocol.Weapon> Weapons {
    get { return weapons_; }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // Any object that is not a UnitTypeData becomes null through "as", and the typed overload
    // returns false for null.
    return Equals(other as UnitTypeData);
  }

  [sd::DebuggerNonUserCodeAttribute]
  public bool Equals(UnitTypeData other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (UnitId != other.UnitId) return false;
    if (Name != other.Name) return false;
    if (Available != other.Available) return false;
    if (CargoSize != other.CargoSize) return false;
    if (MineralCost != other.MineralCost) return false;
    if (VespeneCost != other.VespeneCost) return false;
    // Floats are compared by bit pattern, so NaN equals NaN, while 0.0 and -0.0 count as
    // different.
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(FoodRequired, other.FoodRequired)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(FoodProvided, other.FoodProvided)) return false;
    if (AbilityId != other.AbilityId) return false;
    if (Race != other.Race) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(BuildTime, other.BuildTime)) return false;
    if (HasVespene != other.HasVespene) return false;
    if (HasMinerals != other.HasMinerals) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(SightRange, other.SightRange)) return false;
    // RepeatedField equality checks length and then each element in order, so the same aliases in
    // a different order are not equal.
    if(!techAlias_.Equals(other.techAlias_)) return false;
    if (UnitAlias != other.UnitAlias) return false;
    if (TechRequirement != other.TechRequirement) return false;
    if (RequireAttached != other.RequireAttached) return false;
    if(!attributes_.Equals(other.attributes_)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(MovementSpeed, other.MovementSpeed)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Armor, other.Armor)) return false;
    if(!weapons_.Equals(other.weapons_)) return false;
    // Static object.Equals handles both unknown-field sets being null, so two messages without
    // unknown data can still compare equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [sd::DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Each field with a non-default value is XORed in, so a field holding its default adds nothing
    // and an unset field hashes like a zero one, in line with WriteTo.
    int hash = 1;
    if (UnitId != 0) hash ^= UnitId.GetHashCode();
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    if (Available != false) hash ^= Available.GetHashCode();
    if (CargoSize != 0) hash ^= CargoSize.GetHashCode();
    if (MineralCost != 0) hash ^= MineralCost.GetHashCode();
    if (VespeneCost != 0) hash ^= VespeneCost.GetHashCode();
    if (FoodRequired != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(FoodRequired);
    if (FoodProvided != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(FoodProvided);
    if (AbilityId != 0) hash ^= AbilityId.GetHashCode();
    if (Race != SC2APIProtocol.Race.NoRace) hash ^= Race.GetHashCode();
    if (BuildTime != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(BuildTime);
    if (HasVespene != false) hash ^= HasVespene.GetHashCode();
    if (HasMinerals != false) hash ^= HasMinerals.GetHashCode();
    if (SightRange != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(SightRange);
    // Lists are always hashed; the hash of an empty RepeatedField is a fixed value, so equal
    // messages still get equal hashes.
    hash ^= techAlias_.GetHashCode();
    if (UnitAlias != 0) hash ^= UnitAlias.GetHashCode();
    if (TechRequirement != 0) hash ^= TechRequirement.GetHashCode();
    if (RequireAttached != false) hash ^= RequireAttached.GetHashCode();
    hash ^= attributes_.GetHashCode();
    if (MovementSpeed != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(MovementSpeed);
    if (Armor != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Armor);
    hash ^= weapons_.GetHashCode();
    // Unknown fields count toward the hash only when present, which matches their use in Equals.
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [sd::DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces a JSON-like text of the set fields for logs and the debugger; it is not meant to be
    // parsed back.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [sd::DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each scalar is written only when it differs from its default, so a default message
    // serializes to zero bytes plus any unknown fields.
    if (UnitId != 0) {
      // A tag is field number << 3 | wire type: UnitId is field 1 as a varint, so 1<<3|0 = 8.
      output.WriteRawTag(8);
      output.WriteUInt32(UnitId);
    }
    if (Name.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    if (Available != false) {
      output.WriteRawTag(24);
      output.WriteBool(Available);
    }
    if (CargoSize != 0) {
      output.WriteRawTag(32);
      output.WriteUInt32(CargoSize);
    }
    // Attributes (field 8) is written here, between field 4 and field 9, because the writes follow
    // field-number order and not the order the fields are declared.
    attributes_.WriteTo(output, _repeated_attributes_codec);
    if (MovementSpeed != 0F) {
      output.WriteRawTag(77);
      output.WriteFloat(MovementSpeed);
    }
    if (Armor != 0F) {
      output.WriteRawTag(85);
      output.WriteFloat(Armor);
    }
    weapons_.WriteTo(output, _repeated_weapons_codec);
    if (MineralCost != 0) {
      output.WriteRawTag(96);
      output.WriteUInt32(MineralCost);
    }
    if (VespeneCost != 0) {
      output.WriteRawTag(104);
      output.WriteUInt32(VespeneCost);
    }
    if (FoodRequired != 0F) {
      output.WriteRawTag(117);
      output.WriteFloat(FoodRequired);
    }
    if (AbilityId != 0) {
      output.WriteRawTag(120);
      output.WriteUInt32(AbilityId);
    }
    if (Race != SC2APIProtocol.Race.NoRace) {
      // Field 16 gives tag 16<<3|0 = 128, which needs two varint bytes, 128 then 1; this is why
      // fields 16 and above take 2 tag bytes in CalculateSize.
      output.WriteRawTag(128, 1);
      output.WriteEnum((int) Race);
    }
    if (BuildTime != 0F) {
      output.WriteRawTag(141, 1);
      output.WriteFloat(BuildTime);
    }
    if (FoodProvided != 0F) {
      output.WriteRawTag(149, 1);
      output.WriteFloat(FoodProvided);
    }
    if (HasVespene != false) {
      output.WriteRawTag(152, 1);
      output.WriteBool(HasVespene);
    }
    if (HasMinerals != false) {
      output.WriteRawTag(160, 1);
      output.WriteBool(HasMinerals);
    }
    // Written between fields 20 and 22 to keep ascending order; an empty list writes nothing.
    techAlias_.WriteTo(output, _repeated_techAlias_codec);
    if (UnitAlias != 0) {
      output.WriteRawTag(176, 1);
      output.WriteUInt32(UnitAlias);
    }
    if (TechRequirement != 0) {
      output.WriteRawTag(184, 1);
      output.WriteUInt32(TechRequirement);
    }
    if (RequireAttached != false) {
      output.WriteRawTag(192, 1);
      output.WriteBool(RequireAttached);
    }
    if (SightRange != 0F) {
      output.WriteRawTag(205, 1);
      output.WriteFloat(SightRange);
    }
    // Unknown fields go last, so the bytes that were read without being understood reach the
    // output unchanged.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [sd::DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must add up exactly what WriteTo writes; for example, UnitId = 300 adds 1 tag byte plus 2
    // varint bytes, which gives 3.
    int size = 0;
    if (UnitId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UnitId);
    }
    if (Name.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (Available != false) {
      // One byte for tag 24 and one byte for the bool value.
      size += 1 + 1;
    }
    if (CargoSize != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CargoSize);
    }
    if (MineralCost != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MineralCost);
    }
    if (VespeneCost != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(VespeneCost);
    }
    if (FoodRequired != 0F) {
      size += 1 + 4;
    }
    if (FoodProvided != 0F) {
      // Field 18 needs a 2-byte tag, plus 4 bytes for the fixed32 float, so 6 in all.
      size += 2 + 4;
    }
    if (AbilityId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AbilityId);
    }
    if (Race != SC2APIProtocol.Race.NoRace) {
      // Enum values are written as varints, so the size depends on the numeric value, with 2 bytes
      // for the tag of field 16.
      size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Race);
    }
    if (BuildTime != 0F) {
      size += 2 + 4;
    }
    if (HasVespene != false) {
      size += 2 + 1;
    }
    if (HasMinerals != false) {
      size += 2 + 1;
    }
    if (SightRange != 0F) {
      size += 2 + 4;
    }
    // The codec works out the packed length prefix and the tag, and gives 0 for an empty list.
    size += techAlias_.CalculateSize(_repeated_techAlias_codec);
    if (UnitAlias != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(UnitAlias);
    }
    if (TechRequirement != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TechRequirement);
    }
    if (RequireAttached != false) {
      size += 2 + 1;
    }
    size += attributes_.CalculateSize(_repeated_attributes_codec);
    if (MovementSpeed != 0F) {
      size += 1 + 4;
    }
    if (Armor != 0F) {
      size += 1 + 4;
    }
    size += weapons_.CalculateSize(_repeated_weapons_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [sd::DebuggerNonUserCodeAttribute]
  public void MergeFrom(UnitTypeData other) {
    // A null source is simply ignored rather than throwing.
    if (other == null) {
      return;
    }
    // Only non-default source values are copied, so a merge can set a field but never clear one
    // back to 0, false, "" or NoRace.
    if (other.UnitId != 0) {
      UnitId = other.UnitId;
    }
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
    if (other.Available != false) {
      Available = other.Available;
    }
    if (other.CargoSize != 0) {
      CargoSize = other.CargoSize;
    }
    if (other.MineralCost != 0) {
      MineralCost = other.MineralCost;
    }
    if (other.VespeneCost != 0) {
      VespeneCost = other.VespeneCost;
    }
    if (other.FoodRequired != 0F) {
      FoodRequired = other.FoodRequired;
    }
    if (other.FoodProvided != 0F) {
      FoodProvided = other.FoodProvided;
    }
    if (other.AbilityId != 0) {
      AbilityId = other.AbilityId;
    }
    if (other.Race != SC2APIProtocol.Race.NoRace) {
      Race = other.Race;
    }
    if (other.BuildTime != 0F) {
      BuildTime = other.BuildTime;
    }
    if (other.HasVespene != false) {
      HasVespene = other.HasVespene;
    }
    if (other.HasMinerals != false) {
      HasMinerals = other.HasMinerals;
    }
    if (other.SightRange != 0F) {
      SightRange = other.SightRange;
    }
    // The lists are appended and not replaced: merging the same source twice leaves its entries in
    // the list twice.
    techAlias_.Add(other.techAlias_);
    if (other.UnitAlias != 0) {
      UnitAlias = other.UnitAlias;
    }
    if (other.TechRequirement != 0) {
      TechRequirement = other.TechRequirement;
    }
    if (other.RequireAttached != false) {
      RequireAttached = other.RequireAttached;
    }
    attributes_.Add(other.attributes_);
    if (other.MovementSpeed != 0F) {
      MovementSpeed = other.MovementSpeed;
    }
    if (other.Armor != 0F) {
      Armor = other.Armor;
    }
    weapons_.Add(other.weapons_);
    // UnknownFieldSet.MergeFrom joins the two sets and allocates one if this message had none.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [sd::DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or the current length limit, which ends the loop;
    // a scalar that appears again overwrites the earlier value.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Tags not listed below are stored, not dropped, so newer fields survive a read and a
          // rewrite.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          UnitId = input.ReadUInt32();
          break;
        }
        case 18: {
          Name = input.ReadString();
          break;
        }
        case 24: {
          Available = input.ReadBool();
          break;
        }
        case 32: {
          CargoSize = input.ReadUInt32();
          break;
        }
        // Both forms of field 8 are accepted: 66 is packed (wire type 2) and 64 is one varint per
        // element; AddEntriesFrom uses the tag to decide which.
        case 66:
        case 64: {
          attributes_.AddEntriesFrom(input, _repeated_attributes_codec);
          break;
        }
        case 77: {
          MovementSpeed = input.ReadFloat();
          break;
        }
        case 85: {
          Armor = input.ReadFloat();
          break;
        }
        case 90: {
          weapons_.AddEntriesFrom(input, _repeated_weapons_codec);
          break;
        }
        case 96: {
          MineralCost = input.ReadUInt32();
          break;
        }
        case 104: {
          VespeneCost = input.ReadUInt32();
          break;
        }
        case 117: {
          FoodRequired = input.ReadFloat();
          break;
        }
        case 120: {
          AbilityId = input.ReadUInt32();
          break;
        }
        // Stores the raw int cast to Race, so a number that is not a named enum value is still
        // kept and written back.
        case 128: {
          race_ = (global::SC2APIProtocol.Race) input.ReadEnum();
          break;
        }
        case 141: {
          BuildTime = input.ReadFloat();
          break;
        }
        case 149: {
          FoodProvided = input.ReadFloat();
          break;
        }
        case 152: {
          HasVespene = input.ReadBool();
          break;
        }
        case 160: {
          HasMinerals = input.ReadBool();
          break;
        }
        // Field 21 is accepted packed (170) or unpacked (168), the same as attributes.
        case 170:
        case 168: {
          techAlias_.AddEntriesFrom(input, _repeated_techAlias_codec);
          break;
        }
        case 176: {
          UnitAlias = input.ReadUInt32();
          break;
        }
        case 184: {
          TechRequirement = input.ReadUInt32();
          break;
        }
        case 192: {
          RequireAttached = input.ReadBool();
          break;
        }
        case 205: {
          SightRange = input.ReadFloat();
          break;
        }
      }
    }
  }
}
#endregion Messages

}

#endregion Designer generated code
