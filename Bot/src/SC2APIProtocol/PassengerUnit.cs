/*
 * Defines a Protocol Buffers message holding a tag, health, shield and energy values with their
 * maxima, and a unit type, for a unit carried as a passenger. The object can be built empty,
 * copied, or filled by the parser, then read and written through plain properties.
 * MergeFrom(CodedInputStream) reads wire data field by field into the private fields. WriteTo and
 * CalculateSize go the other way, and both skip every field left at zero. Equals and GetHashCode
 * look at the same fields, including any unknown fields kept from parsing.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SC2APIProtocol {

  public sealed class PassengerUnit : pb::IMessage<PassengerUnit> {
    /// <summary>
    /// Shared parser whose factory makes an empty instance for the library to fill through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<PassengerUnit> _parser = new pb::MessageParser<PassengerUnit>(() => new PassengerUnit());
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not handle. It stays null until
    /// such a field appears, and WriteTo emits it again so no data is lost in a round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PassengerUnit> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position among the message types of
      // RawReflection's file descriptor, so that position must match the order in that descriptor.
      get { return global::SC2APIProtocol.RawReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PassengerUnit() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PassengerUnit(PassengerUnit other) : this() {
      tag_ = other.tag_;
      health_ = other.health_;
      healthMax_ = other.healthMax_;
      shield_ = other.shield_;
      shieldMax_ = other.shieldMax_;
      energy_ = other.energy_;
      energyMax_ = other.energyMax_;
      unitType_ = other.unitType_;
      // Every other field is a value type and is copied directly; the unknown field set is cloned
      // so the copy and the source never share it.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PassengerUnit Clone() {
      return new PassengerUnit(this);
    }

    /// <summary>Field number for the "tag" field.</summary>
    public const int TagFieldNumber = 1;
    private ulong tag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong Tag {
      get { return tag_; }
      set {
        tag_ = value;
      }
    }

    /// <summary>Field number for the "health" field.</summary>
    public const int HealthFieldNumber = 2;
    private float health_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Health {
      get { return health_; }
      set {
        health_ = value;
      }
    }

    /// <summary>Field number for the "health_max" field.</summary>
    public const int HealthMaxFieldNumber = 3;
    private float healthMax_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float HealthMax {
      get { return healthMax_; }
      set {
        healthMax_ = value;
      }
    }

    /// <summary>Field number for the "shield" field.</summary>
    public const int ShieldFieldNumber = 4;
    private float shield_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Shield {
      get { return shield_; }
      set {
        shield_ = value;
      }
    }

    /// <summary>Field number for the "shield_max" field.</summary>
    public const int ShieldMaxFieldNumber = 7;
    private float shieldMax_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ShieldMax {
      get { return shieldMax_; }
      set {
        shieldMax_ = value;
      }
    }

    /// <summary>Field number for the "energy" field.</summary>
    public const int EnergyFieldNumber = 5;
    private float energy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Energy {
      get { return energy_; }
      set {
        energy_ = value;
      }
    }

    /// <summary>Field number for the "energy_max" field.</summary>
    public const int EnergyMaxFieldNumber = 8;
    private float energyMax_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float EnergyMax {
      get { return energyMax_; }
      set {
        energyMax_ = value;
      }
    }

    /// <summary>Field number for the "unit_type" field.</summary>
    public const int UnitTypeFieldNumber = 6;
    private uint unitType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UnitType {
      get { return unitType_; }
      set {
        unitType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PassengerUnit);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PassengerUnit other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Tag != other.Tag) return false;
      // The library's bitwise comparer compares the float bit patterns rather than using ==, so
      // two NaN values with identical bits count as equal.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Health, other.Health)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(HealthMax, other.HealthMax)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Shield, other.Shield)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(ShieldMax, other.ShieldMax)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Energy, other.Energy)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(EnergyMax, other.EnergyMax)) return false;
      if (UnitType != other.UnitType) return false;
      // Two null unknown field sets compare equal here, so messages parsed without any unknown
      // data still match.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Zero-valued fields are left out of the hash, which keeps it in line with WriteTo. A
      // message with every field at zero hashes to 1.
      int hash = 1;
      if (Tag != 0UL) hash ^= Tag.GetHashCode();
      if (Health != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Health);
      if (HealthMax != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(HealthMax);
      if (Shield != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Shield);
      if (ShieldMax != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(ShieldMax);
      if (Energy != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Energy);
      if (EnergyMax != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(EnergyMax);
      if (UnitType != 0) hash ^= UnitType.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON diagnostic text from the library's formatter, meant for logs and
      // debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields equal to zero are treated as unset and not written. Each raw tag is the field
      // number shifted left by three, OR'd with the wire type. For example, Tag uses 1<<3|0 = 8
      // for a varint, and Health uses 2<<3|5 = 21 for a fixed 32-bit value.
      if (Tag != 0UL) {
        output.WriteRawTag(8);
        output.WriteUInt64(Tag);
      }
      if (Health != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Health);
      }
      if (HealthMax != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(HealthMax);
      }
      if (Shield != 0F) {
        output.WriteRawTag(37);
        output.WriteFloat(Shield);
      }
      if (Energy != 0F) {
        output.WriteRawTag(45);
        output.WriteFloat(Energy);
      }
      // Fields are emitted in ascending field number, so UnitType (6) comes before ShieldMax (7)
      // and EnergyMax (8), even though the properties are declared in a different order.
      if (UnitType != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(UnitType);
      }
      if (ShieldMax != 0F) {
        output.WriteRawTag(61);
        output.WriteFloat(ShieldMax);
      }
      if (EnergyMax != 0F) {
        output.WriteRawTag(69);
        output.WriteFloat(EnergyMax);
      }
      // Unknown fields kept from parsing are written after the known ones.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // This must add up the same fields WriteTo emits, or a buffer sized from it will not fit the
      // output. Each tag takes one byte because every field number is below 16. A float always
      // takes 4 bytes, while the integers are varints: Tag = 300 costs 1 + 2 = 3 bytes, and Health
      // = 1.5 costs 1 + 4 = 5.
      int size = 0;
      if (Tag != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Tag);
      }
      if (Health != 0F) {
        size += 1 + 4;
      }
      if (HealthMax != 0F) {
        size += 1 + 4;
      }
      if (Shield != 0F) {
        size += 1 + 4;
      }
      if (ShieldMax != 0F) {
        size += 1 + 4;
      }
      if (Energy != 0F) {
        size += 1 + 4;
      }
      if (EnergyMax != 0F) {
        size += 1 + 4;
      }
      if (UnitType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UnitType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PassengerUnit other) {
      // Merging null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-zero values in the other message overwrite this one, so merging can never reset a
      // field to zero. If other.Health is 0 and this.Health is 40, the result keeps 40.
      if (other.Tag != 0UL) {
        Tag = other.Tag;
      }
      if (other.Health != 0F) {
        Health = other.Health;
      }
      if (other.HealthMax != 0F) {
        HealthMax = other.HealthMax;
      }
      if (other.Shield != 0F) {
        Shield = other.Shield;
      }
      if (other.ShieldMax != 0F) {
        ShieldMax = other.ShieldMax;
      }
      if (other.Energy != 0F) {
        Energy = other.Energy;
      }
      if (other.EnergyMax != 0F) {
        EnergyMax = other.EnergyMax;
      }
      if (other.UnitType != 0) {
        UnitType = other.UnitType;
      }
      // Unknown fields from both messages are combined, not replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. If a tag appears more than
      // once, the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags with no matching case are stored in _unknownFields instead of being dropped, so
            // they can be written out again later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Tag = input.ReadUInt64();
            break;
          }
          case 21: {
            Health = input.ReadFloat();
            break;
          }
          case 29: {
            HealthMax = input.ReadFloat();
            break;
          }
          case 37: {
            Shield = input.ReadFloat();
            break;
          }
          case 45: {
            Energy = input.ReadFloat();
            break;
          }
          // Tag 48 is field 6 with wire type 0, so unit_type arrives as a varint. Tag 61 below is
          // field 7 with wire type 5, a fixed 32-bit float.
          case 48: {
            UnitType = input.ReadUInt32();
            break;
          }
          case 61: {
            ShieldMax = input.ReadFloat();
            break;
          }
          // Tag 69 is field 8, energy_max, read as a fixed 32-bit float.
          case 69: {
            EnergyMax = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

}
