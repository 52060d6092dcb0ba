/*
 * Holds one score snapshot as a Google.Protobuf message: twelve float totals and rates, eleven
 * CategoryScoreDetails sub-messages and three VitalScoreDetails sub-messages. Bytes come in
 * through Parser or MergeFrom(CodedInputStream), which matches each wire tag to a field and keeps
 * unrecognized tags in _unknownFields. Bytes go out through CalculateSize and WriteTo, which must
 * agree exactly, because a nested message's length prefix comes from CalculateSize. A zero float
 * or a null sub-message counts as absent, so it is not written, not hashed and does not overwrite
 * anything during a merge. Clone and the copy constructor deep-copy sub-messages, while
 * MergeFrom(ScoreDetails) merges them recursively.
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
/// Implements IMessage&lt;ScoreDetails&gt;, so the library's parser, JSON formatter and coded
/// streams work with it only through the members below, with no reflection over its fields.
/// </summary>
public sealed class ScoreDetails : pb::IMessage<ScoreDetails> {
  /// <summary>
  /// Stays null until MergeFrom(CodedInputStream) reads a tag with no matching case. It then holds
  /// those raw fields so that WriteTo emits them again after the known ones, and Equals and
  /// GetHashCode take them into account.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ScoreDetails> Parser { get { return _parser; } }
  /// <summary>
  /// One static parser shared by all callers. Each parse starts from a fresh empty instance made by
  /// this factory and fills it through MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<ScoreDetails> _parser = new pb::MessageParser<ScoreDetails>(() => new ScoreDetails());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 3 selects the fourth message type in the score file's descriptor. It must match the
    // declaration order there, or reflection and ToString would describe the wrong message.
    get { return global::SC2APIProtocol.ScoreReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ScoreDetails() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ScoreDetails(ScoreDetails other) : this() {
    idleProductionTime_ = other.idleProductionTime_;
    idleWorkerTime_ = other.idleWorkerTime_;
    totalValueUnits_ = other.totalValueUnits_;
    totalValueStructures_ = other.totalValueStructures_;
    killedValueUnits_ = other.killedValueUnits_;
    killedValueStructures_ = other.killedValueStructures_;
    collectedMinerals_ = other.collectedMinerals_;
    collectedVespene_ = other.collectedVespene_;
    collectionRateMinerals_ = other.collectionRateMinerals_;
    collectionRateVespene_ = other.collectionRateVespene_;
    spentMinerals_ = other.spentMinerals_;
    spentVespene_ = other.spentVespene_;
    // Tests the backing field but clones through the property, and both refer to the same object.
    FoodUsed = other.foodUsed_ != null ? other.FoodUsed.Clone() : null;
    KilledMinerals = other.killedMinerals_ != null ? other.KilledMinerals.Clone() : null;
    KilledVespene = other.killedVespene_ != null ? other.KilledVespene.Clone() : null;
    LostMinerals = other.lostMinerals_ != null ? other.LostMinerals.Clone() : null;
    LostVespene = other.lostVespene_ != null ? other.LostVespene.Clone() : null;
    FriendlyFireMinerals = other.friendlyFireMinerals_ != null ? other.FriendlyFireMinerals.Clone() : null;
    FriendlyFireVespene = other.friendlyFireVespene_ != null ? other.FriendlyFireVespene.Clone() : null;
    UsedMinerals = other.usedMinerals_ != null ? other.UsedMinerals.Clone() : null;
    UsedVespene = other.usedVespene_ != null ? other.UsedVespene.Clone() : null;
    TotalUsedMinerals = other.totalUsedMinerals_ != null ? other.TotalUsedMinerals.Clone() : null;
    TotalUsedVespene = other.totalUsedVespene_ != null ? other.TotalUsedVespene.Clone() : null;
    TotalDamageDealt = other.totalDamageDealt_ != null ? other.TotalDamageDealt.Clone() : null;
    TotalDamageTaken = other.totalDamageTaken_ != null ? other.TotalDamageTaken.Clone() : null;
    TotalHealed = other.totalHealed_ != null ? other.TotalHealed.Clone() : null;
    // Unknown fields are copied as well, so serializing the copy emits the same extra bytes as the
    // source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ScoreDetails Clone() {
    return new ScoreDetails(this);
  }

  /// <summary>Field number for the "idle_production_time" field.</summary>
  public const int IdleProductionTimeFieldNumber = 1;
  /// <summary>
  /// A float defaults to 0, and 0 also means "not present": WriteTo, CalculateSize, GetHashCode and
  /// MergeFrom all skip a field holding 0. Setting a field to 0 therefore cannot be told apart from
  /// never setting it, and 0 cannot be sent to overwrite a value during a merge.
  /// </summary>
  private float idleProductionTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float IdleProductionTime {
    get { return idleProductionTime_; }
    set {
      // No checks are made: negative values, NaN and infinities are stored as given and written as
      // their four raw bytes, since each of them differs from 0F.
      idleProductionTime_ = value;
    }
  }

  /// <summary>Field number for the "idle_worker_time" field.</summary>
  public const int IdleWorkerTimeFieldNumber = 2;
  private float idleWorkerTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float IdleWorkerTime {
    get { return idleWorkerTime_; }
    set {
      idleWorkerTime_ = value;
    }
  }

  /// <summary>Field number for the "total_value_units" field.</summary>
  public const int TotalValueUnitsFieldNumber = 3;
  private float totalValueUnits_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float TotalValueUnits {
    get { return totalValueUnits_; }
    set {
      totalValueUnits_ = value;
    }
  }

  /// <summary>Field number for the "total_value_structures" field.</summary>
  public const int TotalValueStructuresFieldNumber = 4;
  private float totalValueStructures_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float TotalValueStructures {
    get { return totalValueStructures_; }
    set {
      totalValueStructures_ = value;
    }
  }

  /// <summary>Field number for the "killed_value_units" field.</summary>
  public const int KilledValueUnitsFieldNumber = 5;
  private float killedValueUnits_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float KilledValueUnits {
    get { return killedValueUnits_; }
    set {
      killedValueUnits_ = value;
    }
  }

  /// <summary>Field number for the "killed_value_structures" field.</summary>
  public const int KilledValueStructuresFieldNumber = 6;
  private float killedValueStructures_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float KilledValueStructures {
    get { return killedValueStructures_; }
    set {
      killedValueStructures_ = value;
    }
  }

  /// <summary>Field number for the "collected_minerals" field.</summary>
  public const int CollectedMineralsFieldNumber = 7;
  private float collectedMinerals_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float CollectedMinerals {
    get { return collectedMinerals_; }
    set {
      collectedMinerals_ = value;
    }
  }

  /// <summary>Field number for the "collected_vespene" field.</summary>
  public const int CollectedVespeneFieldNumber = 8;
  private float collectedVespene_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float CollectedVespene {
    get { return collectedVespene_; }
    set {
      collectedVespene_ = value;
    }
  }

  /// <summary>Field number for the "collection_rate_minerals" field.</summary>
  public const int CollectionRateMineralsFieldNumber = 9;
  private float collectionRateMinerals_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float CollectionRateMinerals {
    get { return collectionRateMinerals_; }
    set {
      collectionRateMinerals_ = value;
    }
  }

  /// <summary>Field number for the "collection_rate_vespene" field.</summary>
  public const int CollectionRateVespeneFieldNumber = 10;
  private float collectionRateVespene_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float CollectionRateVespene {
    get { return collectionRateVespene_; }
    set {
      collectionRateVespene_ = value;
    }
  }

  /// <summary>Field number for the "spent_minerals" field.</summary>
  public const int SpentMineralsFieldNumber = 11;
  private float spentMinerals_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float SpentMinerals {
    get { return spentMinerals_; }
    set {
      spentMinerals_ = value;
    }
  }

  /// <summary>Field number for the "spent_vespene" field.</summary>
  public const int SpentVespeneFieldNumber = 12;
  private float spentVespene_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float SpentVespene {
    get { return spentVespene_; }
    set {
      spentVespene_ = value;
    }
  }

  /// <summary>Field number for the "food_used" field.</summary>
  public const int FoodUsedFieldNumber = 13;
  /// <summary>
  /// A sub-message field starts null, which means absent. Assigning null removes the field from
  /// output and hashing, and makes it differ under Equals from a present but empty instance.
  /// </summary>
  private global::SC2APIProtocol.CategoryScoreDetails foodUsed_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.CategoryScoreDetails FoodUsed {
    get { return foodUsed_; }
    set {
      // Stores the caller's reference, not a copy, so later changes made through that reference
      // show up in this message and in anything it serializes.
      foodUsed_ = value;
    }
  }

  /// <summary>Field number for the "killed_minerals" field.</summary>
  public const int KilledMineralsFieldNumber = 14;
  private global::SC2APIProtocol.CategoryScoreDetails killedMinerals_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.CategoryScoreDetails KilledMinerals {
    get { return killedMinerals_; }
    set {
      killedMinerals_ = value;
    }
  }

  /// <summary>Field number for the "killed_vespene" field.</summary>
  public const int KilledVespeneFieldNumber = 15;
  private global::SC2APIProtocol.CategoryScoreDetails killedVespene_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.CategoryScoreDetails KilledVespene {
    get { return killedVespene_; }
    set {
      killedVespene_ = value;
    }
  }

  /// <summary>Field number for the "lost_minerals" field.</summary>
  public const int LostMineralsFieldNumber = 16;
  private global::SC2APIProtocol.CategoryScoreDetails lostMinerals_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.CategoryScoreDetails LostMinerals {
    get { return lostMinerals_; }
    set {
      lostMinerals_ = value;
    }
  }

  /// <summary>Field number for the "lost_vespene" field.</summary>
  public const int LostVespeneFieldNumber = 17;
  private global::SC2APIProtocol.CategoryScoreDetails lostVespene_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.CategoryScoreDetails LostVespene {
    get { return lostVespene_; }
    set {
      lostVespene_ = value;
    }
  }

  /// <summary>Field number for the "friendly_fire_minerals" field.</summary>
  public const int FriendlyFireMineralsFieldNumber = 18;
  private global::SC2APIProtocol.CategoryScoreDetails friendlyFireMinerals_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.CategoryScoreDetails FriendlyFireMinerals {
    get { return friendlyFireMinerals_; }
    set {
      friendlyFireMinerals_ = value;
    }
  }

  /// <summary>Field number for the "friendly_fire_vespene" field.</summary>
  public const int FriendlyFireVespeneFieldNumber = 19;
  private global::SC2APIProtocol.CategoryScoreDetails friendlyFireVespene_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.CategoryScoreDetails FriendlyFireVespene {
    get { return friendlyFireVespene_; }
    set {
      friendlyFireVespene_ = value;
    }
  }

  /// <summary>Field number for the "used_minerals" field.</summary>
  public const int UsedMineralsFieldNumber = 20;
  private global::SC2APIProtocol.CategoryScoreDetails usedMinerals_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.CategoryScoreDetails UsedMinerals {
    get { return usedMinerals_; }
    set {
      usedMinerals_ = value;
    }
  }

  /// <summary>Field number for the "used_vespene" field.</summary>
  public const int UsedVespeneFieldNumber = 21;
  private global::SC2APIProtocol.CategoryScoreDetails usedVespene_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.CategoryScoreDetails UsedVespene {
    get { return usedVespene_; }
    set {
      usedVespene_ = value;
    }
  }

  /// <summary>Field number for the "total_used_minerals" field.</summary>
  public const int TotalUsedMineralsFieldNumber = 22;
  private global::SC2APIProtocol.CategoryScoreDetails totalUsedMinerals_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.CategoryScoreDetails TotalUsedMinerals {
    get { return totalUsedMinerals_; }
    set {
      totalUsedMinerals_ = value;
    }
  }

  /// <summary>Field number for the "total_used_vespene" field.</summary>
  public const int TotalUsedVespeneFieldNumber = 23;
  private global::SC2APIProtocol.CategoryScoreDetails totalUsedVespene_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.CategoryScoreDetails TotalUsedVespene {
    get { return totalUsedVespene_; }
    set {
      totalUsedVespene_ = value;
    }
  }

  /// <summary>Field number for the "total_damage_dealt" field.</summary>
  public const int TotalDamageDealtFieldNumber = 24;
  /// <summary>
  /// The last three sub-messages are VitalScoreDetails rather than CategoryScoreDetails. Clone,
  /// both MergeFrom overloads and parsing create that type for them.
  /// </summary>
  private global::SC2APIProtocol.VitalScoreDetails totalDamageDealt_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.VitalScoreDetails TotalDamageDealt {
    get { return totalDamageDealt_; }
    set {
      totalDamageDealt_ = value;
    }
  }

  /// <summary>Field number for the "total_damage_taken" field.</summary>
  public const int TotalDamageTakenFieldNumber = 25;
  private global::SC2APIProtocol.VitalScoreDetails totalDamageTaken_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.VitalScoreDetails TotalDamageTaken {
    get { return totalDamageTaken_; }
    set {
      totalDamageTaken_ = value;
    }
  }

  /// <summary>Field number for the "total_healed" field.</summary>
  public const int TotalHealedFieldNumber = 26;
  private global::SC2APIProtocol.VitalScoreDetails totalHealed_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.VitalScoreDetails TotalHealed {
    get { return totalHealed_; }
    set {
      totalHealed_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The as cast turns null or an object of another type into null, so the typed overload returns
    // false for both.
    return Equals(other as ScoreDetails);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ScoreDetails other) {
    // A null argument never equals an instance.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // Same reference: equal without comparing fields, which also skips the bitwise float checks.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Floats are compared by bit pattern rather than with ==. Two NaN values with the same bits
    // count as equal, which keeps Equals reflexive, while 0.0 and -0.0 count as different.
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(IdleProductionTime, other.IdleProductionTime)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(IdleWorkerTime, other.IdleWorkerTime)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(TotalValueUnits, other.TotalValueUnits)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(TotalValueStructures, other.TotalValueStructures)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(KilledValueUnits, other.KilledValueUnits)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(KilledValueStructures, other.KilledValueStructures)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(CollectedMinerals, other.CollectedMinerals)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(CollectedVespene, other.CollectedVespene)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(CollectionRateMinerals, other.CollectionRateMinerals)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(CollectionRateVespene, other.CollectionRateVespene)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(SpentMinerals, other.SpentMinerals)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(SpentVespene, other.SpentVespene)) return false;
    // object.Equals is true when both are null and false when only one is, and otherwise calls the
    // sub-message's own Equals. An absent sub-message therefore differs from a present empty one.
    if (!object.Equals(FoodUsed, other.FoodUsed)) return false;
    if (!object.Equals(KilledMinerals, other.KilledMinerals)) return false;
    if (!object.Equals(KilledVespene, other.KilledVespene)) return false;
    if (!object.Equals(LostMinerals, other.LostMinerals)) return false;
    if (!object.Equals(LostVespene, other.LostVespene)) return false;
    if (!object.Equals(FriendlyFireMinerals, other.FriendlyFireMinerals)) return false;
    if (!object.Equals(FriendlyFireVespene, other.FriendlyFireVespene)) return false;
    if (!object.Equals(UsedMinerals, other.UsedMinerals)) return false;
    if (!object.Equals(UsedVespene, other.UsedVespene)) return false;
    if (!object.Equals(TotalUsedMinerals, other.TotalUsedMinerals)) return false;
    if (!object.Equals(TotalUsedVespene, other.TotalUsedVespene)) return false;
    if (!object.Equals(TotalDamageDealt, other.TotalDamageDealt)) return false;
    if (!object.Equals(TotalDamageTaken, other.TotalDamageTaken)) return false;
    if (!object.Equals(TotalHealed, other.TotalHealed)) return false;
    // Unknown fields count too, so two messages parsed from inputs that differ only in
    // unrecognized fields are not equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each present field, so zero floats and null sub-messages
    // add nothing, in line with their treatment as absent. Example: with only SpentMinerals set,
    // the result is 1 XOR that float's bitwise hash. Because XOR is order-free, equal messages
    // hash alike whatever order their fields were set in.
    int hash = 1;
    if (IdleProductionTime != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(IdleProductionTime);
    if (IdleWorkerTime != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(IdleWorkerTime);
    if (TotalValueUnits != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(TotalValueUnits);
    if (TotalValueStructures != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(TotalValueStructures);
    if (KilledValueUnits != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(KilledValueUnits);
    if (KilledValueStructures != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(KilledValueStructures);
    if (CollectedMinerals != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(CollectedMinerals);
    if (CollectedVespene != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(CollectedVespene);
    if (CollectionRateMinerals != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(CollectionRateMinerals);
    if (CollectionRateVespene != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(CollectionRateVespene);
    if (SpentMinerals != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(SpentMinerals);
    if (SpentVespene != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(SpentVespene);
    // Tests the backing field, then hashes through the property; both give the same reference.
    if (foodUsed_ != null) hash ^= FoodUsed.GetHashCode();
    if (killedMinerals_ != null) hash ^= KilledMinerals.GetHashCode();
    if (killedVespene_ != null) hash ^= KilledVespene.GetHashCode();
    if (lostMinerals_ != null) hash ^= LostMinerals.GetHashCode();
    if (lostVespene_ != null) hash ^= LostVespene.GetHashCode();
    if (friendlyFireMinerals_ != null) hash ^= FriendlyFireMinerals.GetHashCode();
    if (friendlyFireVespene_ != null) hash ^= FriendlyFireVespene.GetHashCode();
    if (usedMinerals_ != null) hash ^= UsedMinerals.GetHashCode();
    if (usedVespene_ != null) hash ^= UsedVespene.GetHashCode();
    if (totalUsedMinerals_ != null) hash ^= TotalUsedMinerals.GetHashCode();
    if (totalUsedVespene_ != null) hash ^= TotalUsedVespene.GetHashCode();
    if (totalDamageDealt_ != null) hash ^= TotalDamageDealt.GetHashCode();
    if (totalDamageTaken_ != null) hash ^= TotalDamageTaken.GetHashCode();
    if (totalHealed_ != null) hash ^= TotalHealed.GetHashCode();
    // Null until an unrecognized tag has been read, so most messages skip this step.
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as JSON text through the library's formatter, which uses the descriptor
    // above to name the fields.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each present float is written as a one-byte tag followed by four raw bytes. The tag is the
    // field number shifted left three bits, OR'd with wire type 5 (fixed 32-bit): field 1 gives
    // 1*8+5 = 13, field 2 gives 21, and so on in steps of 8 up to 12*8+5 = 101. Fields go out in
    // field-number order.
    if (IdleProductionTime != 0F) {
      output.WriteRawTag(13);
      output.WriteFloat(IdleProductionTime);
    }
    if (IdleWorkerTime != 0F) {
      output.WriteRawTag(21);
      output.WriteFloat(IdleWorkerTime);
    }
    if (TotalValueUnits != 0F) {
      output.WriteRawTag(29);
      output.WriteFloat(TotalValueUnits);
    }
    if (TotalValueStructures != 0F) {
      output.WriteRawTag(37);
      output.WriteFloat(TotalValueStructures);
    }
    if (KilledValueUnits != 0F) {
      output.WriteRawTag(45);
      output.WriteFloat(KilledValueUnits);
    }
    if (KilledValueStructures != 0F) {
      output.WriteRawTag(53);
      output.WriteFloat(KilledValueStructures);
    }
    if (CollectedMinerals != 0F) {
      output.WriteRawTag(61);
      output.WriteFloat(CollectedMinerals);
    }
    if (CollectedVespene != 0F) {
      output.WriteRawTag(69);
      output.WriteFloat(CollectedVespene);
    }
    if (CollectionRateMinerals != 0F) {
      output.WriteRawTag(77);
      output.WriteFloat(CollectionRateMinerals);
    }
    if (CollectionRateVespene != 0F) {
      output.WriteRawTag(85);
      output.WriteFloat(CollectionRateVespene);
    }
    if (SpentMinerals != 0F) {
      output.WriteRawTag(93);
      output.WriteFloat(SpentMinerals);
    }
    if (SpentVespene != 0F) {
      output.WriteRawTag(101);
      output.WriteFloat(SpentVespene);
    }
    // Sub-messages use wire type 2 (length-delimited): field 13 gives 13*8+2 = 106. WriteMessage
    // writes the sub-message's CalculateSize as a length prefix and then its bytes.
    if (foodUsed_ != null) {
      output.WriteRawTag(106);
      output.WriteMessage(FoodUsed);
    }
    if (killedMinerals_ != null) {
      output.WriteRawTag(114);
      output.WriteMessage(KilledMinerals);
    }
    if (killedVespene_ != null) {
      output.WriteRawTag(122);
      output.WriteMessage(KilledVespene);
    }
    if (lostMinerals_ != null) {
      // From field 16 on, the tag exceeds 127 and needs two varint bytes. 16*8+2 = 130 has low
      // seven bits 2, and the continuation bit makes the first byte 130; the remaining bits give
      // the second byte 1. WriteRawTag takes these already-encoded bytes.
      output.WriteRawTag(130, 1);
      output.WriteMessage(LostMinerals);
    }
    if (lostVespene_ != null) {
      output.WriteRawTag(138, 1);
      output.WriteMessage(LostVespene);
    }
    if (friendlyFireMinerals_ != null) {
      output.WriteRawTag(146, 1);
      output.WriteMessage(FriendlyFireMinerals);
    }
    if (friendlyFireVespene_ != null) {
      output.WriteRawTag(154, 1);
      output.WriteMessage(FriendlyFireVespene);
    }
    if (usedMinerals_ != null) {
      output.WriteRawTag(162, 1);
      output.WriteMessage(UsedMinerals);
    }
    if (usedVespene_ != null) {
      output.WriteRawTag(170, 1);
      output.WriteMessage(UsedVespene);
    }
    if (totalUsedMinerals_ != null) {
      output.WriteRawTag(178, 1);
      output.WriteMessage(TotalUsedMinerals);
    }
    if (totalUsedVespene_ != null) {
      output.WriteRawTag(186, 1);
      output.WriteMessage(TotalUsedVespene);
    }
    if (totalDamageDealt_ != null) {
      // Field 24 gives 24*8+2 = 194, encoded as 194, 1 in the same way.
      output.WriteRawTag(194, 1);
      output.WriteMessage(TotalDamageDealt);
    }
    if (totalDamageTaken_ != null) {
      output.WriteRawTag(202, 1);
      output.WriteMessage(TotalDamageTaken);
    }
    if (totalHealed_ != null) {
      output.WriteRawTag(210, 1);
      output.WriteMessage(TotalHealed);
    }
    // Unknown fields are always written last, after all known fields, whatever their position in
    // the input.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must count exactly the bytes WriteTo emits, under the same presence tests. If they disagree,
    // the length prefix an enclosing message writes for this one would not match the body that
    // follows it.
    int size = 0;
    if (IdleProductionTime != 0F) {
      // One tag byte plus four fixed bytes per present float. With all twelve floats set, they
      // contribute 12*5 = 60 bytes.
      size += 1 + 4;
    }
    if (IdleWorkerTime != 0F) {
      size += 1 + 4;
    }
    if (TotalValueUnits != 0F) {
      size += 1 + 4;
    }
    if (TotalValueStructures != 0F) {
      size += 1 + 4;
    }
    if (KilledValueUnits != 0F) {
      size += 1 + 4;
    }
    if (KilledValueStructures != 0F) {
      size += 1 + 4;
    }
    if (CollectedMinerals != 0F) {
      size += 1 + 4;
    }
    if (CollectedVespene != 0F) {
      size += 1 + 4;
    }
    if (CollectionRateMinerals != 0F) {
      size += 1 + 4;
    }
    if (CollectionRateVespene != 0F) {
      size += 1 + 4;
    }
    if (SpentMinerals != 0F) {
      size += 1 + 4;
    }
    if (SpentVespene != 0F) {
      size += 1 + 4;
    }
    if (foodUsed_ != null) {
      // ComputeMessageSize covers the sub-message's length prefix plus its body; the 1 is the
      // one-byte tag 106.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(FoodUsed);
    }
    if (killedMinerals_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(KilledMinerals);
    }
    if (killedVespene_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(KilledVespene);
    }
    if (lostMinerals_ != null) {
      // 2 rather than 1, because tags of 130 and above take two varint bytes, as in WriteTo.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(LostMinerals);
    }
    if (lostVespene_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(LostVespene);
    }
    if (friendlyFireMinerals_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(FriendlyFireMinerals);
    }
    if (friendlyFireVespene_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(FriendlyFireVespene);
    }
    if (usedMinerals_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(UsedMinerals);
    }
    if (usedVespene_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(UsedVespene);
    }
    if (totalUsedMinerals_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TotalUsedMinerals);
    }
    if (totalUsedVespene_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TotalUsedVespene);
    }
    if (totalDamageDealt_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TotalDamageDealt);
    }
    if (totalDamageTaken_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TotalDamageTaken);
    }
    if (totalHealed_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TotalHealed);
    }
    if (_unknownFields != null) {
      // Adds the exact byte count of the unknown fields that WriteTo appends at the end.
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ScoreDetails other) {
    // Merging from null leaves this instance unchanged.
    if (other == null) {
      return;
    }
    // A non-zero scalar in other overwrites ours; a zero is treated as unset and keeps our value.
    // Example: ours SpentMinerals = 50 and other's = 0 gives 50, while other's = 75 gives 75.
    if (other.IdleProductionTime != 0F) {
      IdleProductionTime = other.IdleProductionTime;
    }
    if (other.IdleWorkerTime != 0F) {
      IdleWorkerTime = other.IdleWorkerTime;
    }
    if (other.TotalValueUnits != 0F) {
      TotalValueUnits = other.TotalValueUnits;
    }
    if (other.TotalValueStructures != 0F) {
      TotalValueStructures = other.TotalValueStructures;
    }
    if (other.KilledValueUnits != 0F) {
      KilledValueUnits = other.KilledValueUnits;
    }
    if (other.KilledValueStructures != 0F) {
      KilledValueStructures = other.KilledValueStructures;
    }
    if (other.CollectedMinerals != 0F) {
      CollectedMinerals = other.CollectedMinerals;
    }
    if (other.CollectedVespene != 0F) {
      CollectedVespene = other.CollectedVespene;
    }
    if (other.CollectionRateMinerals != 0F) {
      CollectionRateMinerals = other.CollectionRateMinerals;
    }
    if (other.CollectionRateVespene != 0F) {
      CollectionRateVespene = other.CollectionRateVespene;
    }
    if (other.SpentMinerals != 0F) {
      SpentMinerals = other.SpentMinerals;
    }
    if (other.SpentVespene != 0F) {
      SpentVespene = other.SpentVespene;
    }
    // A present sub-message is merged field by field into ours, and ours is first created empty if
    // missing. This instance therefore never keeps a reference to other's object, and later edits
    // to other do not leak in.
    if (other.foodUsed_ != null) {
      if (foodUsed_ == null) {
        foodUsed_ = new global::SC2APIProtocol.CategoryScoreDetails();
      }
      FoodUsed.MergeFrom(other.FoodUsed);
    }
    if (other.killedMinerals_ != null) {
      if (killedMinerals_ == null) {
        killedMinerals_ = new global::SC2APIProtocol.CategoryScoreDetails();
      }
      KilledMinerals.MergeFrom(other.KilledMinerals);
    }
    if (other.killedVespene_ != null) {
      if (killedVespene_ == null) {
        killedVespene_ = new global::SC2APIProtocol.CategoryScoreDetails();
      }
      KilledVespene.MergeFrom(other.KilledVespene);
    }
    if (other.lostMinerals_ != null) {
      if (lostMinerals_ == null) {
        lostMinerals_ = new global::SC2APIProtocol.CategoryScoreDetails();
      }
      LostMinerals.MergeFrom(other.LostMinerals);
    }
    if (other.lostVespene_ != null) {
      if (lostVespene_ == null) {
        lostVespene_ = new global::SC2APIProtocol.CategoryScoreDetails();
      }
      LostVespene.MergeFrom(other.LostVespene);
    }
    if (other.friendlyFireMinerals_ != null) {
      if (friendlyFireMinerals_ == null) {
        friendlyFireMinerals_ = new global::SC2APIProtocol.CategoryScoreDetails();
      }
      FriendlyFireMinerals.MergeFrom(other.FriendlyFireMinerals);
    }
    if (other.friendlyFireVespene_ != null) {
      if (friendlyFireVespene_ == null) {
        friendlyFireVespene_ = new global::SC2APIProtocol.CategoryScoreDetails();
      }
      FriendlyFireVespene.MergeFrom(other.FriendlyFireVespene);
    }
    if (other.usedMinerals_ != null) {
      if (usedMinerals_ == null) {
        usedMinerals_ = new global::SC2APIProtocol.CategoryScoreDetails();
      }
      UsedMinerals.MergeFrom(other.UsedMinerals);
    }
    if (other.usedVespene_ != null) {
      if (usedVespene_ == null) {
        usedVespene_ = new global::SC2APIProtocol.CategoryScoreDetails();
      }
      UsedVespene.MergeFrom(other.UsedVespene);
    }
    if (other.totalUsedMinerals_ != null) {
      if (totalUsedMinerals_ == null) {
        totalUsedMinerals_ = new global::SC2APIProtocol.CategoryScoreDetails();
      }
      TotalUsedMinerals.MergeFrom(other.TotalUsedMinerals);
    }
    if (other.totalUsedVespene_ != null) {
      if (totalUsedVespene_ == null) {
        totalUsedVespene_ = new global::SC2APIProtocol.CategoryScoreDetails();
      }
      TotalUsedVespene.MergeFrom(other.TotalUsedVespene);
    }
    if (other.totalDamageDealt_ != null) {
      if (totalDamageDealt_ == null) {
        // Creates a VitalScoreDetails here, matching the field's type, before merging other's
        // values into it.
        totalDamageDealt_ = new global::SC2APIProtocol.VitalScoreDetails();
      }
      TotalDamageDealt.MergeFrom(other.TotalDamageDealt);
    }
    if (other.totalDamageTaken_ != null) {
      if (totalDamageTaken_ == null) {
        totalDamageTaken_ = new global::SC2APIProtocol.VitalScoreDetails();
      }
      TotalDamageTaken.MergeFrom(other.TotalDamageTaken);
    }
    if (other.totalHealed_ != null) {
      if (totalHealed_ == null) {
        totalHealed_ = new global::SC2APIProtocol.VitalScoreDetails();
      }
      TotalHealed.MergeFrom(other.TotalHealed);
    }
    // Unknown fields from both sides are combined rather than replaced, so both sets survive into
    // a later WriteTo.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, or at the end of the current length-limited
    // sub-message, and that ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Any tag without a case is kept in _unknownFields rather than dropped. This includes a
        // known field number sent with an unexpected wire type, since that produces a different
        // tag value.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // The case labels are the full encoded tags from WriteTo (13 is field 1 as fixed32). When
        // a float appears more than once, the last value read wins.
        case 13:
          IdleProductionTime = input.ReadFloat();
          break;
        case 21: {
          IdleWorkerTime = input.ReadFloat();
          break;
        }
        case 29: {
          TotalValueUnits = input.ReadFloat();
          break;
        }
        case 37: {
          TotalValueStructures = input.ReadFloat();
          break;
        }
        case 45: {
          KilledValueUnits = input.ReadFloat();
          break;
        }
        case 53: {
          KilledValueStructures = input.ReadFloat();
          break;
        }
        case 61: {
          CollectedMinerals = input.ReadFloat();
          break;
        }
        case 69: {
          CollectedVespene = input.ReadFloat();
          break;
        }
        case 77: {
          CollectionRateMinerals = input.ReadFloat();
          break;
        }
        case 85: {
          CollectionRateVespene = input.ReadFloat();
          break;
        }
        case 93: {
          SpentMinerals = input.ReadFloat();
          break;
        }
        case 101: {
          SpentVespene = input.ReadFloat();
          break;
        }
        // If the same sub-message field appears more than once, the later bytes merge into the
        // existing instance instead of replacing it.
        case 106: {
          if (foodUsed_ == null) {
            foodUsed_ = new global::SC2APIProtocol.CategoryScoreDetails();
          }
          input.ReadMessage(foodUsed_);
          break;
        }
        case 114: {
          if (killedMinerals_ == null) {
            killedMinerals_ = new global::SC2APIProtocol.CategoryScoreDetails();
          }
          input.ReadMessage(killedMinerals_);
          break;
        }
        case 122: {
          if (killedVespene_ == null) {
            killedVespene_ = new global::SC2APIProtocol.CategoryScoreDetails();
          }
          input.ReadMessage(killedVespene_);
          break;
        }
        // 130 is the whole varint value of the two-byte tag 130, 1 written for field 16, because
        // ReadTag decodes it into a single number.
        case 130: {
          if (lostMinerals_ == null) {
            lostMinerals_ = new global::SC2APIProtocol.CategoryScoreDetails();
          }
          input.ReadMessage(lostMinerals_);
          break;
        }
        case 138: {
          if (lostVespene_ == null) {
            lostVespene_ = new global::SC2APIProtocol.CategoryScoreDetails();
          }
          input.ReadMessage(lostVespene_);
          break;
        }
        case 146: {
          if (friendlyFireMinerals_ == null) {
            friendlyFireMinerals_ = new global::SC2APIProtocol.CategoryScoreDetails();
          }
          input.ReadMessage(friendlyFireMinerals_);
          break;
        }
        case 154: {
          if (friendlyFireVespene_ == null) {
            friendlyFireVespene_ = new global::SC2APIProtocol.CategoryScoreDetails();
          }
          input.ReadMessage(friendlyFireVespene_);
          break;
        }
        case 162: {
          if (usedMinerals_ == null) {
            usedMinerals_ = new global::SC2APIProtocol.CategoryScoreDetails();
          }
          input.ReadMessage(usedMinerals_);
          break;
        }
        case 170: {
          if (usedVespene_ == null) {
            usedVespene_ = new global::SC2APIProtocol.CategoryScoreDetails();
          }
          input.ReadMessage(usedVespene_);
          break;
        }
        case 178: {
          if (totalUsedMinerals_ == null) {
            totalUsedMinerals_ = new global::SC2APIProtocol.CategoryScoreDetails();
          }
          input.ReadMessage(totalUsedMinerals_);
          break;
        }
        case 186: {
          if (totalUsedVespene_ == null) {
            totalUsedVespene_ = new global::SC2APIProtocol.CategoryScoreDetails();
          }
          input.ReadMessage(totalUsedVespene_);
          break;
        }
        // Fields 24 to 26 (tags 194, 202, 210) create VitalScoreDetails instances. This must match
        // the types used in WriteTo and MergeFrom(ScoreDetails).
        case 194: {
          if (totalDamageDealt_ == null) {
            totalDamageDealt_ = new global::SC2APIProtocol.VitalScoreDetails();
          }
          input.ReadMessage(totalDamageDealt_);
          break;
        }
        case 202: {
          if (totalDamageTaken_ == null) {
            totalDamageTaken_ = new global::SC2APIProtocol.VitalScoreDetails();
          }
          input.ReadMessage(totalDamageTaken_);
          break;
        }
        case 210: {
          if (totalHealed_ == null) {
            totalHealed_ = new global::SC2APIProtocol.VitalScoreDetails();
          }
          input.ReadMessage(totalHealed_);
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
