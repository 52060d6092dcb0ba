/*
 * Holds two score messages, one with five float category values and one with life, shields and
 * energy floats, and converts them to and from the protobuf wire format. Each class reads bytes
 * through MergeFrom(CodedInputStream), which sends each known fixed32 tag to its property and
 * keeps any other field in _unknownFields. WriteTo emits the known tags in field-number order,
 * then the kept unknown fields. CalculateSize has to match WriteTo byte for byte, because both
 * skip exactly the same zero-valued fields. Clone, Equals and GetHashCode all cover the float
 * fields together with the unknown-field set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SC2APIProtocol {

  /// <summary>
  /// Data for a category of a score (eg, army, economy, etc)
  /// </summary>
  public sealed class CategoryScoreDetails : pb::IMessage<CategoryScoreDetails> {
    /// <summary>
    /// Shared parser whose factory builds an empty CategoryScoreDetails for each parse, so parsing
    /// always starts from all-zero fields.
    /// </summary>
    private static readonly pb::MessageParser<CategoryScoreDetails> _parser = new pb::MessageParser<CategoryScoreDetails>(() => new CategoryScoreDetails());
    /// <summary>
    /// Holds fields read from input whose tags this class does not know, so they are written out
    /// again instead of being dropped; stays null until such a field arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CategoryScoreDetails> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position in the score descriptor's message list, so index 1 must stay in step
      // with the order of messages in that schema.
      get { return global::SC2APIProtocol.ScoreReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CategoryScoreDetails() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CategoryScoreDetails(CategoryScoreDetails other) : this() {
      // Floats are value types, so assigning them is a full copy and the new message shares
      // nothing with the source here.
      none_ = other.none_;
      army_ = other.army_;
      economy_ = other.economy_;
      technology_ = other.technology_;
      upgrade_ = other.upgrade_;
      // The unknown-field set is cloned rather than assigned, so merging into the copy later
      // cannot alter the source's set.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CategoryScoreDetails Clone() {
      return new CategoryScoreDetails(this);
    }

    /// <summary>Field number for the "none" field.</summary>
    public const int NoneFieldNumber = 1;
    private float none_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float None {
      get { return none_; }
      set {
        none_ = value;
      }
    }

    /// <summary>Field number for the "army" field.</summary>
    public const int ArmyFieldNumber = 2;
    private float army_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Army {
      get { return army_; }
      set {
        army_ = value;
      }
    }

    /// <summary>Field number for the "economy" field.</summary>
    public const int EconomyFieldNumber = 3;
    private float economy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Economy {
      get { return economy_; }
      set {
        economy_ = value;
      }
    }

    /// <summary>Field number for the "technology" field.</summary>
    public const int TechnologyFieldNumber = 4;
    private float technology_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Technology {
      get { return technology_; }
      set {
        technology_ = value;
      }
    }

    /// <summary>Field number for the "upgrade" field.</summary>
    public const int UpgradeFieldNumber = 5;
    private float upgrade_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Upgrade {
      get { return upgrade_; }
      set {
        upgrade_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CategoryScoreDetails);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CategoryScoreDetails other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The bitwise comparer compares the float bit patterns, so NaN equals NaN while 0 and -0
      // count as different, unlike the == operator.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(None, other.None)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Army, other.Army)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Economy, other.Economy)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Technology, other.Technology)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Upgrade, other.Upgrade)) return false;
      // Two messages that agree on every float can still differ here when one carries unknown
      // fields the other lacks.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in only non-zero fields, which matches proto3 treating zero as
      // unset; equal messages have equal bit patterns and so get equal hashes.
      int hash = 1;
      if (None != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(None);
      if (Army != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Army);
      if (Economy != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Economy);
      if (Technology != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Technology);
      if (Upgrade != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Upgrade);
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero fields are not written, so an all-zero message with no unknown fields serializes to
      // zero bytes. Because -0 == 0F, a negative zero is also left out.
      if (None != 0F) {
        // Tag is field number shifted left three bits plus wire type 5 (fixed32): field 1 gives
        // 1*8+5 = 13, and fields 2 to 5 give 21, 29, 37 and 45.
        output.WriteRawTag(13);
        output.WriteFloat(None);
      }
      if (Army != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Army);
      }
      if (Economy != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(Economy);
      }
      if (Technology != 0F) {
        output.WriteRawTag(37);
        output.WriteFloat(Technology);
      }
      if (Upgrade != 0F) {
        output.WriteRawTag(45);
        output.WriteFloat(Upgrade);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly what WriteTo writes; a mismatch would leave a buffer sized from this
      // value too small or too large.
      int size = 0;
      if (None != 0F) {
        // One byte for the tag, since every tag here is below 128 and fits in one varint byte,
        // plus four bytes for the fixed32 float.
        size += 1 + 4;
      }
      if (Army != 0F) {
        size += 1 + 4;
      }
      if (Economy != 0F) {
        size += 1 + 4;
      }
      if (Technology != 0F) {
        size += 1 + 4;
      }
      if (Upgrade != 0F) {
        size += 1 + 4;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CategoryScoreDetails other) {
      if (other == null) {
        return;
      }
      // Only non-zero values from other overwrite this message; for example, if this.Army is 5 and
      // other.Army is 0, Army stays 5.
      if (other.None != 0F) {
        None = other.None;
      }
      if (other.Army != 0F) {
        Army = other.Army;
      }
      if (other.Economy != 0F) {
        Economy = other.Economy;
      }
      if (other.Technology != 0F) {
        Technology = other.Technology;
      }
      if (other.Upgrade != 0F) {
        Upgrade = other.Upgrade;
      }
      // Unknown fields are combined rather than replaced, so fields already kept in this message
      // survive the merge.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A tag seen twice just
      // overwrites the property, so the last value wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Any tag not listed below, including a known field number sent with another wire type,
          // is kept in _unknownFields instead of causing an error.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Each case reads four little-endian bytes as a float, matching the fixed32 wire type
          // encoded in the tag.
          case 13: {
            None = input.ReadFloat();
            break;
          }
          case 21: {
            Army = input.ReadFloat();
            break;
          }
          case 29: {
            Economy = input.ReadFloat();
            break;
          }
          case 37: {
            Technology = input.ReadFloat();
            break;
          }
          case 45: {
            Upgrade = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Data for newer vitals in score (always float)
  /// </summary>
  public sealed class VitalScoreDetails : pb::IMessage<VitalScoreDetails> {
    /// <summary>
    /// Same parser pattern as in CategoryScoreDetails: each parse starts from a fresh message whose
    /// three vitals are zero.
    /// </summary>
    private static readonly pb::MessageParser<VitalScoreDetails> _parser = new pb::MessageParser<VitalScoreDetails>(() => new VitalScoreDetails());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<VitalScoreDetails> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 in the same descriptor list, right after CategoryScoreDetails at index 1, so both
      // depend on the schema's message order.
      get { return global::SC2APIProtocol.ScoreReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VitalScoreDetails() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VitalScoreDetails(VitalScoreDetails other) : this() {
      life_ = other.life_;
      shields_ = other.shields_;
      energy_ = other.energy_;
      // Cloned so that later merges into the copy leave the source's unknown fields as they were.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VitalScoreDetails Clone() {
      return new VitalScoreDetails(this);
    }

    /// <summary>Field number for the "life" field.</summary>
    public const int LifeFieldNumber = 1;
    private float life_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Life {
      get { return life_; }
      set {
        life_ = value;
      }
    }

    /// <summary>Field number for the "shields" field.</summary>
    public const int ShieldsFieldNumber = 2;
    private float shields_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Shields {
      get { return shields_; }
      set {
        shields_ = value;
      }
    }

    /// <summary>Field number for the "energy" field.</summary>
    public const int EnergyFieldNumber = 3;
    private float energy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Energy {
      get { return energy_; }
      set {
        energy_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as VitalScoreDetails);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(VitalScoreDetails other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Bitwise float comparison again, so a NaN life equals a NaN life, but 0 and -0 shields
      // differ.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Life, other.Life)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Shields, other.Shields)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Energy, other.Energy)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Same scheme as CategoryScoreDetails: base 1, with each non-zero vital's hash XORed in, and
      // unknown fields last if any.
      int hash = 1;
      if (Life != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Life);
      if (Shields != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Shields);
      if (Energy != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Energy);
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags 13, 21 and 29 are fields 1, 2 and 3 with wire type 5, so Life, Shields and Energy
      // share their tag bytes with the first three category fields.
      if (Life != 0F) {
        output.WriteRawTag(13);
        output.WriteFloat(Life);
      }
      if (Shields != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Shields);
      }
      if (Energy != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(Energy);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Five bytes per non-zero vital; a message with only Life and Energy set, for instance,
      // measures 10 bytes plus any unknown fields.
      if (Life != 0F) {
        size += 1 + 4;
      }
      if (Shields != 0F) {
        size += 1 + 4;
      }
      if (Energy != 0F) {
        size += 1 + 4;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(VitalScoreDetails other) {
      if (other == null) {
        return;
      }
      // A zero vital in other is treated as unset and leaves this message's value as it was.
      if (other.Life != 0F) {
        Life = other.Life;
      }
      if (other.Shields != 0F) {
        Shields = other.Shields;
      }
      if (other.Energy != 0F) {
        Energy = other.Energy;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at end of input, keeping any unrecognized tag in
      // _unknownFields.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Field 1 read as fixed32, the same layout WriteTo uses for Life.
          case 13: {
            Life = input.ReadFloat();
            break;
          }
          case 21: {
            Shields = input.ReadFloat();
            break;
          }
          case 29: {
            Energy = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

}

#endregion
