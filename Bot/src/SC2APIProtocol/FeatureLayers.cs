/*
 * Holds up to seventeen optional image layers, each an ImageData sub-message, and converts them to
 * and from the protobuf binary wire format. Data enters through Parser or
 * MergeFrom(CodedInputStream), which reads tags until the input ends and sends each known tag to
 * one layer field, creating that sub-message the first time it appears. Tags it does not know are
 * kept in _unknownFields rather than dropped. WriteTo and CalculateSize walk the same fields and
 * skip null ones, and they must agree exactly, because the length prefix written before a nested
 * copy of this message comes from CalculateSize. Clone, Equals and GetHashCode each treat a null
 * layer as absent and include the unknown fields, so copies and comparisons keep data this class
 * has no property for.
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
/// Every layer is a nullable reference, and null means the field is absent: nothing is written,
/// counted, hashed or merged for it.
/// </summary>
public sealed class FeatureLayers : pb::IMessage<FeatureLayers> {
  /// <summary>
  /// The shared parser builds each result with the parameterless constructor and then fills it
  /// through MergeFrom, so parsing and merging run the same code.
  /// </summary>
  private static readonly pb::MessageParser<FeatureLayers> _parser = new pb::MessageParser<FeatureLayers>(() => new FeatureLayers());
  /// <summary>
  /// Stays null until a tag outside this class's field numbers is read or merged in. Keeping those
  /// fields lets a message parsed here be written out again without losing data.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Field numbers 1 to 15 fit in a one-byte tag. HeightMap's tag is 1 &lt;&lt; 3 | 2 = 10, where
  /// wire type 2 marks a length-delimited sub-message.
  /// </summary>
  public const int HeightMapFieldNumber = 1;
  private global::SC2APIProtocol.ImageData heightMap_;

  public const int VisibilityMapFieldNumber = 2;
  private global::SC2APIProtocol.ImageData visibilityMap_;

  public const int CreepFieldNumber = 3;
  private global::SC2APIProtocol.ImageData creep_;

  public const int PowerFieldNumber = 4;
  private global::SC2APIProtocol.ImageData power_;

  public const int PlayerIdFieldNumber = 5;
  private global::SC2APIProtocol.ImageData playerId_;

  public const int UnitTypeFieldNumber = 6;
  private global::SC2APIProtocol.ImageData unitType_;

  public const int SelectedFieldNumber = 7;
  private global::SC2APIProtocol.ImageData selected_;

  public const int UnitHitPointsFieldNumber = 8;
  private global::SC2APIProtocol.ImageData unitHitPoints_;

  /// <summary>
  /// Numbers 17 to 20 need a two-byte tag. For 17 the tag is 17 &lt;&lt; 3 | 2 = 138, which
  /// varint-encodes as bytes 138, 1, and that is why CalculateSize adds 2 rather than 1 for the
  /// four ratio and effects fields.
  /// </summary>
  public const int UnitHitPointsRatioFieldNumber = 17;
  private global::SC2APIProtocol.ImageData unitHitPointsRatio_;

  public const int UnitEnergyFieldNumber = 9;
  private global::SC2APIProtocol.ImageData unitEnergy_;

  public const int UnitEnergyRatioFieldNumber = 18;
  private global::SC2APIProtocol.ImageData unitEnergyRatio_;

  public const int UnitShieldsFieldNumber = 10;
  private global::SC2APIProtocol.ImageData unitShields_;

  public const int UnitShieldsRatioFieldNumber = 19;
  private global::SC2APIProtocol.ImageData unitShieldsRatio_;

  public const int PlayerRelativeFieldNumber = 11;
  private global::SC2APIProtocol.ImageData playerRelative_;

  /// <summary>
  /// Numbers 12, 13 and 16 have no field in this class, so any of them in the input goes to
  /// _unknownFields.
  /// </summary>
  public const int UnitDensityAaFieldNumber = 14;
  private global::SC2APIProtocol.ImageData unitDensityAa_;

  public const int UnitDensityFieldNumber = 15;
  private global::SC2APIProtocol.ImageData unitDensity_;

  public const int EffectsFieldNumber = 20;
  private global::SC2APIProtocol.ImageData effects_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<FeatureLayers> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Picks entry 1 from the message list of the spatial descriptor file. The index must stay in
    // step with where this message sits in that file, or reflection would report the wrong type.
    get { return global::SC2APIProtocol.SpatialReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public FeatureLayers() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public FeatureLayers(FeatureLayers other) : this() {
    // Each present layer is copied through its own Clone, so the new message shares no ImageData
    // instance with other and later edits to either side do not leak across. Null layers stay
    // null.
    HeightMap = other.heightMap_ != null ? other.HeightMap.Clone() : null;
    VisibilityMap = other.visibilityMap_ != null ? other.VisibilityMap.Clone() : null;
    Creep = other.creep_ != null ? other.Creep.Clone() : null;
    Power = other.power_ != null ? other.Power.Clone() : null;
    PlayerId = other.playerId_ != null ? other.PlayerId.Clone() : null;
    UnitType = other.unitType_ != null ? other.UnitType.Clone() : null;
    Selected = other.selected_ != null ? other.Selected.Clone() : null;
    UnitHitPoints = other.unitHitPoints_ != null ? other.UnitHitPoints.Clone() : null;
    UnitHitPointsRatio = other.unitHitPointsRatio_ != null ? other.UnitHitPointsRatio.Clone() : null;
    UnitEnergy = other.unitEnergy_ != null ? other.UnitEnergy.Clone() : null;
    UnitEnergyRatio = other.unitEnergyRatio_ != null ? other.UnitEnergyRatio.Clone() : null;
    UnitShields = other.unitShields_ != null ? other.UnitShields.Clone() : null;
    UnitShieldsRatio = other.unitShieldsRatio_ != null ? other.UnitShieldsRatio.Clone() : null;
    PlayerRelative = other.playerRelative_ != null ? other.PlayerRelative.Clone() : null;
    UnitDensityAa = other.unitDensityAa_ != null ? other.UnitDensityAa.Clone() : null;
    UnitDensity = other.unitDensity_ != null ? other.UnitDensity.Clone() : null;
    Effects = other.effects_ != null ? other.Effects.Clone() : null;
    // The unknown fields are cloned as well, so a copy serializes to the same bytes as its source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public FeatureLayers Clone() {
    // Deep copy, built by the copy constructor above.
    return new FeatureLayers(this);
  }

  /// <summary>
  /// The setter does no null check. Assigning null removes the layer, and it is then skipped by
  /// WriteTo, CalculateSize, MergeFrom and GetHashCode.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData HeightMap {
    get { return heightMap_; }
    set {
      heightMap_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData VisibilityMap {
    get { return visibilityMap_; }
    set {
      visibilityMap_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData Creep {
    get { return creep_; }
    set {
      creep_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData Power {
    get { return power_; }
    set {
      power_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData PlayerId {
    get { return playerId_; }
    set {
      playerId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData UnitType {
    get { return unitType_; }
    set {
      unitType_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData Selected {
    get { return selected_; }
    set {
      selected_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData UnitHitPoints {
    get { return unitHitPoints_; }
    set {
      unitHitPoints_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData UnitHitPointsRatio {
    get { return unitHitPointsRatio_; }
    set {
      unitHitPointsRatio_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData UnitEnergy {
    get { return unitEnergy_; }
    set {
      unitEnergy_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData UnitEnergyRatio {
    get { return unitEnergyRatio_; }
    set {
      unitEnergyRatio_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData UnitShields {
    get { return unitShields_; }
    set {
      unitShields_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData UnitShieldsRatio {
    get { return unitShieldsRatio_; }
    set {
      unitShieldsRatio_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData PlayerRelative {
    get { return playerRelative_; }
    set {
      playerRelative_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData UnitDensityAa {
    get { return unitDensityAa_; }
    set {
      unitDensityAa_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData UnitDensity {
    get { return unitDensity_; }
    set {
      unitDensity_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::SC2APIProtocol.ImageData Effects {
    get { return effects_; }
    set {
      effects_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // The as-cast gives null for any non-FeatureLayers argument, and the typed overload returns
    // false for null.
    return Equals(other as FeatureLayers);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(FeatureLayers other) {
    // A null argument is never equal. An identical reference short-circuits to true without
    // comparing the seventeen layers.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals counts two null layers as equal and one null against one set as unequal, and
    // otherwise defers to ImageData's own value comparison.
    if (!object.Equals(HeightMap, other.HeightMap)) return false;
    if (!object.Equals(VisibilityMap, other.VisibilityMap)) return false;
    if (!object.Equals(Creep, other.Creep)) return false;
    if (!object.Equals(Power, other.Power)) return false;
    if (!object.Equals(PlayerId, other.PlayerId)) return false;
    if (!object.Equals(UnitType, other.UnitType)) return false;
    if (!object.Equals(Selected, other.Selected)) return false;
    if (!object.Equals(UnitHitPoints, other.UnitHitPoints)) return false;
    if (!object.Equals(UnitHitPointsRatio, other.UnitHitPointsRatio)) return false;
    if (!object.Equals(UnitEnergy, other.UnitEnergy)) return false;
    if (!object.Equals(UnitEnergyRatio, other.UnitEnergyRatio)) return false;
    if (!object.Equals(UnitShields, other.UnitShields)) return false;
    if (!object.Equals(UnitShieldsRatio, other.UnitShieldsRatio)) return false;
    if (!object.Equals(PlayerRelative, other.PlayerRelative)) return false;
    if (!object.Equals(UnitDensityAa, other.UnitDensityAa)) return false;
    if (!object.Equals(UnitDensity, other.UnitDensity)) return false;
    if (!object.Equals(Effects, other.Effects)) return false;
    // Two messages with identical layers still differ if one carries unknown fields the other
    // lacks.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each present layer. Because XOR ignores order, the
    // sequence of these lines does not affect the result, and a message with no layers and no
    // unknown fields hashes to 1.
    int hash = 1;
    if (heightMap_ != null) hash ^= HeightMap.GetHashCode();
    if (visibilityMap_ != null) hash ^= VisibilityMap.GetHashCode();
    if (creep_ != null) hash ^= Creep.GetHashCode();
    if (power_ != null) hash ^= Power.GetHashCode();
    if (playerId_ != null) hash ^= PlayerId.GetHashCode();
    if (unitType_ != null) hash ^= UnitType.GetHashCode();
    if (selected_ != null) hash ^= Selected.GetHashCode();
    if (unitHitPoints_ != null) hash ^= UnitHitPoints.GetHashCode();
    if (unitHitPointsRatio_ != null) hash ^= UnitHitPointsRatio.GetHashCode();
    if (unitEnergy_ != null) hash ^= UnitEnergy.GetHashCode();
    if (unitEnergyRatio_ != null) hash ^= UnitEnergyRatio.GetHashCode();
    if (unitShields_ != null) hash ^= UnitShields.GetHashCode();
    if (unitShieldsRatio_ != null) hash ^= UnitShieldsRatio.GetHashCode();
    if (playerRelative_ != null) hash ^= PlayerRelative.GetHashCode();
    if (unitDensityAa_ != null) hash ^= UnitDensityAa.GetHashCode();
    if (unitDensity_ != null) hash ^= UnitDensity.GetHashCode();
    if (effects_ != null) hash ^= Effects.GetHashCode();
    // Unknown fields take part so that the hash agrees with Equals, which also compares them.
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Produces a JSON rendering for logs and debugging. It is not the binary wire form that
    // WriteTo produces.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Layers are written in ascending field number (1 to 11, then 14, 15, 17 to 20), which differs
    // from the declaration order above. Readers accept any order, since MergeFrom switches on each
    // tag.
    if (heightMap_ != null) {
      // Writes the precomputed tag 10 for field 1. WriteMessage then writes the sub-message's
      // length followed by its bytes.
      output.WriteRawTag(10);
      output.WriteMessage(HeightMap);
    }
    if (visibilityMap_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(VisibilityMap);
    }
    if (creep_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(Creep);
    }
    if (power_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(Power);
    }
    if (playerId_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(PlayerId);
    }
    if (unitType_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(UnitType);
    }
    if (selected_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(Selected);
    }
    if (unitHitPoints_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(UnitHitPoints);
    }
    if (unitEnergy_ != null) {
      output.WriteRawTag(74);
      output.WriteMessage(UnitEnergy);
    }
    if (unitShields_ != null) {
      output.WriteRawTag(82);
      output.WriteMessage(UnitShields);
    }
    if (playerRelative_ != null) {
      output.WriteRawTag(90);
      output.WriteMessage(PlayerRelative);
    }
    if (unitDensityAa_ != null) {
      // 14 << 3 | 2 = 114, still below 128, so this tag is still one byte.
      output.WriteRawTag(114);
      output.WriteMessage(UnitDensityAa);
    }
    if (unitDensity_ != null) {
      output.WriteRawTag(122);
      output.WriteMessage(UnitDensity);
    }
    if (unitHitPointsRatio_ != null) {
      // The two arguments are the varint bytes of tag 138 (field 17). The later fields follow the
      // same pattern: 146, 154 and 162 each paired with 1.
      output.WriteRawTag(138, 1);
      output.WriteMessage(UnitHitPointsRatio);
    }
    if (unitEnergyRatio_ != null) {
      output.WriteRawTag(146, 1);
      output.WriteMessage(UnitEnergyRatio);
    }
    if (unitShieldsRatio_ != null) {
      output.WriteRawTag(154, 1);
      output.WriteMessage(UnitShieldsRatio);
    }
    if (effects_ != null) {
      output.WriteRawTag(162, 1);
      output.WriteMessage(Effects);
    }
    // Unknown fields are written last and unchanged, in the form in which they were read.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Must total exactly the bytes WriteTo emits for the same state. Summing in declaration order
    // is fine because only the total matters.
    int size = 0;
    if (heightMap_ != null) {
      // One tag byte plus ComputeMessageSize, which covers the sub-message's length prefix and
      // body. For an empty ImageData that is 1 + 1 = 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(HeightMap);
    }
    if (visibilityMap_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(VisibilityMap);
    }
    if (creep_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Creep);
    }
    if (power_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Power);
    }
    if (playerId_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerId);
    }
    if (unitType_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UnitType);
    }
    if (selected_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Selected);
    }
    if (unitHitPoints_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UnitHitPoints);
    }
    if (unitHitPointsRatio_ != null) {
      // Two tag bytes for field 17, matching the pair 138, 1 written by WriteTo.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(UnitHitPointsRatio);
    }
    if (unitEnergy_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UnitEnergy);
    }
    if (unitEnergyRatio_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(UnitEnergyRatio);
    }
    if (unitShields_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UnitShields);
    }
    if (unitShieldsRatio_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(UnitShieldsRatio);
    }
    if (playerRelative_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerRelative);
    }
    if (unitDensityAa_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UnitDensityAa);
    }
    if (unitDensity_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UnitDensity);
    }
    if (effects_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Effects);
    }
    if (_unknownFields != null) {
      // Adds the exact encoded size of every preserved unknown field.
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(FeatureLayers other) {
    // Merging from null is a no-op rather than an error.
    if (other == null) {
      return;
    }
    if (other.heightMap_ != null) {
      // A present source layer is merged into the existing one instead of replacing it. An empty
      // ImageData is created first when this side has none, so the result holds the fields of
      // both, and the source's values win for scalars that ImageData overwrites.
      if (heightMap_ == null) {
        heightMap_ = new global::SC2APIProtocol.ImageData();
      }
      // Reads through the property after the field was ensured non-null, so HeightMap is never
      // null at this point.
      HeightMap.MergeFrom(other.HeightMap);
    }
    if (other.visibilityMap_ != null) {
      if (visibilityMap_ == null) {
        visibilityMap_ = new global::SC2APIProtocol.ImageData();
      }
      VisibilityMap.MergeFrom(other.VisibilityMap);
    }
    if (other.creep_ != null) {
      if (creep_ == null) {
        creep_ = new global::SC2APIProtocol.ImageData();
      }
      Creep.MergeFrom(other.Creep);
    }
    if (other.power_ != null) {
      if (power_ == null) {
        power_ = new global::SC2APIProtocol.ImageData();
      }
      Power.MergeFrom(other.Power);
    }
    if (other.playerId_ != null) {
      if (playerId_ == null) {
        playerId_ = new global::SC2APIProtocol.ImageData();
      }
      PlayerId.MergeFrom(other.PlayerId);
    }
    if (other.unitType_ != null) {
      if (unitType_ == null) {
        unitType_ = new global::SC2APIProtocol.ImageData();
      }
      UnitType.MergeFrom(other.UnitType);
    }
    if (other.selected_ != null) {
      if (selected_ == null) {
        selected_ = new global::SC2APIProtocol.ImageData();
      }
      Selected.MergeFrom(other.Selected);
    }
    if (other.unitHitPoints_ != null) {
      if (unitHitPoints_ == null) {
        unitHitPoints_ = new global::SC2APIProtocol.ImageData();
      }
      UnitHitPoints.MergeFrom(other.UnitHitPoints);
    }
    if (other.unitHitPointsRatio_ != null) {
      if (unitHitPointsRatio_ == null) {
        unitHitPointsRatio_ = new global::SC2APIProtocol.ImageData();
      }
      UnitHitPointsRatio.MergeFrom(other.UnitHitPointsRatio);
    }
    if (other.unitEnergy_ != null) {
      if (unitEnergy_ == null) {
        unitEnergy_ = new global::SC2APIProtocol.ImageData();
      }
      UnitEnergy.MergeFrom(other.UnitEnergy);
    }
    if (other.unitEnergyRatio_ != null) {
      if (unitEnergyRatio_ == null) {
        unitEnergyRatio_ = new global::SC2APIProtocol.ImageData();
      }
      UnitEnergyRatio.MergeFrom(other.UnitEnergyRatio);
    }
    if (other.unitShields_ != null) {
      if (unitShields_ == null) {
        unitShields_ = new global::SC2APIProtocol.ImageData();
      }
      UnitShields.MergeFrom(other.UnitShields);
    }
    if (other.unitShieldsRatio_ != null) {
      if (unitShieldsRatio_ == null) {
        unitShieldsRatio_ = new global::SC2APIProtocol.ImageData();
      }
      UnitShieldsRatio.MergeFrom(other.UnitShieldsRatio);
    }
    if (other.playerRelative_ != null) {
      if (playerRelative_ == null) {
        playerRelative_ = new global::SC2APIProtocol.ImageData();
      }
      PlayerRelative.MergeFrom(other.PlayerRelative);
    }
    if (other.unitDensityAa_ != null) {
      if (unitDensityAa_ == null) {
        unitDensityAa_ = new global::SC2APIProtocol.ImageData();
      }
      UnitDensityAa.MergeFrom(other.UnitDensityAa);
    }
    if (other.unitDensity_ != null) {
      if (unitDensity_ == null) {
        unitDensity_ = new global::SC2APIProtocol.ImageData();
      }
      UnitDensity.MergeFrom(other.UnitDensity);
    }
    if (other.effects_ != null) {
      if (effects_ == null) {
        effects_ = new global::SC2APIProtocol.ImageData();
      }
      Effects.MergeFrom(other.Effects);
    }
    // Combines both unknown-field sets. When other has none, the existing set is kept as it is.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 once the input is exhausted, which ends the loop. Each other value is a
    // full tag, field number and wire type together.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any unrecognised tag, including one of this class's numbers arriving with a different
          // wire type, is stored as an unknown field instead of failing the parse.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // A layer field that appears more than once in the input is merged into the same
          // instance instead of replacing it, which follows protobuf's rule for repeated embedded
          // messages.
          if (heightMap_ == null) {
            heightMap_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(heightMap_);
          break;
        }
        case 18: {
          if (visibilityMap_ == null) {
            visibilityMap_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(visibilityMap_);
          break;
        }
        case 26: {
          if (creep_ == null) {
            creep_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(creep_);
          break;
        }
        case 34: {
          if (power_ == null) {
            power_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(power_);
          break;
        }
        case 42: {
          if (playerId_ == null) {
            playerId_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(playerId_);
          break;
        }
        case 50: {
          if (unitType_ == null) {
            unitType_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(unitType_);
          break;
        }
        case 58: {
          if (selected_ == null) {
            selected_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(selected_);
          break;
        }
        case 66: {
          if (unitHitPoints_ == null) {
            unitHitPoints_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(unitHitPoints_);
          break;
        }
        case 74: {
          if (unitEnergy_ == null) {
            unitEnergy_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(unitEnergy_);
          break;
        }
        case 82: {
          if (unitShields_ == null) {
            unitShields_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(unitShields_);
          break;
        }
        case 90: {
          if (playerRelative_ == null) {
            playerRelative_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(playerRelative_);
          break;
        }
        case 114: {
          if (unitDensityAa_ == null) {
            unitDensityAa_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(unitDensityAa_);
          break;
        }
        case 122: {
          if (unitDensity_ == null) {
            unitDensity_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(unitDensity_);
          break;
        }
        // ReadTag hands back the decoded value 138 for field 17, so a single case label covers the
        // two-byte tag written by WriteTo.
        case 138: {
          if (unitHitPointsRatio_ == null) {
            unitHitPointsRatio_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(unitHitPointsRatio_);
          break;
        }
        case 146: {
          if (unitEnergyRatio_ == null) {
            unitEnergyRatio_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(unitEnergyRatio_);
          break;
        }
        case 154: {
          if (unitShieldsRatio_ == null) {
            unitShieldsRatio_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(unitShieldsRatio_);
          break;
        }
        // 20 << 3 | 2 = 162, the highest field number this class reads.
        case 162: {
          if (effects_ == null) {
            effects_ = new global::SC2APIProtocol.ImageData();
          }
          input.ReadMessage(effects_);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion
