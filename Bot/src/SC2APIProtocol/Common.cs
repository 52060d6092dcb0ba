/*
 * Defines two protocol buffer messages: PlayerCommon, a flat record of eleven unsigned per-player
 * counters, and Observation, which holds one optional PlayerCommon together with alert and ability
 * lists and further optional parts for score, raw, feature-layer, render and UI data. Both follow
 * the same cycle: bytes are read through the static Parser or MergeFrom(CodedInputStream), copies
 * come from the copy constructor behind Clone, Equals and GetHashCode compare content, and
 * CalculateSize and WriteTo produce the binary form. A zero number and a null part both mean
 * "absent", so neither is written nor allowed to overwrite existing data on merge. Tags the reader
 * does not recognise are kept in each message's _unknownFields and written back out, so passing a
 * message through this code keeps them.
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
/// One player's counters as unsigned 32-bit values. Zero is both the default and the marker for
/// "not set", so a counter that really is zero cannot be told apart from a missing one.
/// </summary>
public sealed class PlayerCommon : pb::IMessage<PlayerCommon> {
  /// <summary>
  /// Shared by every caller. The parser builds an empty PlayerCommon with the lambda and then
  /// merges the input into it, so parsing always starts from all-zero fields.
  /// </summary>
  private static readonly pb::MessageParser<PlayerCommon> _parser = new pb::MessageParser<PlayerCommon>(() => new PlayerCommon());
  /// <summary>
  /// Holds fields whose tags MergeFrom(CodedInputStream) does not handle. It stays null until such
  /// a field is read or merged in. Equals, GetHashCode, CalculateSize and WriteTo all include it,
  /// so these fields survive a read and write round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PlayerCommon> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Looked up by position in the message list of the shared reflection descriptor. The index has
    // to match where this message sits in that list.
    get { return global::SC2APIProtocol.Sc2ApiReflection.Descriptor.MessageTypes[50]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // The interface form returns the same static descriptor, so code that only sees an IMessage,
    // such as JsonFormatter in ToString, gets the same field layout.
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PlayerCommon() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PlayerCommon(PlayerCommon other) : this() {
    playerId_ = other.playerId_;
    minerals_ = other.minerals_;
    vespene_ = other.vespene_;
    foodCap_ = other.foodCap_;
    foodUsed_ = other.foodUsed_;
    foodArmy_ = other.foodArmy_;
    foodWorkers_ = other.foodWorkers_;
    idleWorkerCount_ = other.idleWorkerCount_;
    armyCount_ = other.armyCount_;
    warpGateCount_ = other.warpGateCount_;
    larvaCount_ = other.larvaCount_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PlayerCommon Clone() {
    // A full copy made through the copy constructor. Changing the result leaves this instance
    // unchanged.
    return new PlayerCommon(this);
  }

  /// <summary>Field number for the "player_id" field.</summary>
  public const int PlayerIdFieldNumber = 1;
  /// <summary>
  /// The wire tag that WriteTo and MergeFrom use for each field is the field number shifted left
  /// three bits, plus wire type 0 for a varint. player_id, field 1, gets tag 8, minerals (2) gets
  /// 16, and so on up to larva_count (11), which gets 88.
  /// </summary>
  private uint playerId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint PlayerId {
    get { return playerId_; }
    set {
      // Any value is accepted. Storing 0 makes the field behave as unset: WriteTo skips it and
      // MergeFrom(PlayerCommon) will not copy it over a non-zero value.
      playerId_ = value;
    }
  }

  /// <summary>Field number for the "minerals" field.</summary>
  public const int MineralsFieldNumber = 2;
  private uint minerals_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Minerals {
    get { return minerals_; }
    set {
      minerals_ = value;
    }
  }

  /// <summary>Field number for the "vespene" field.</summary>
  public const int VespeneFieldNumber = 3;
  private uint vespene_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Vespene {
    get { return vespene_; }
    set {
      vespene_ = value;
    }
  }

  /// <summary>Field number for the "food_cap" field.</summary>
  public const int FoodCapFieldNumber = 4;
  private uint foodCap_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint FoodCap {
    get { return foodCap_; }
    set {
      foodCap_ = value;
    }
  }

  /// <summary>Field number for the "food_used" field.</summary>
  public const int FoodUsedFieldNumber = 5;
  private uint foodUsed_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint FoodUsed {
    get { return foodUsed_; }
    set {
      foodUsed_ = value;
    }
  }

  /// <summary>Field number for the "food_army" field.</summary>
  public const int FoodArmyFieldNumber = 6;
  private uint foodArmy_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint FoodArmy {
    get { return foodArmy_; }
    set {
      foodArmy_ = value;
    }
  }

  /// <summary>Field number for the "food_workers" field.</summary>
  public const int FoodWorkersFieldNumber = 7;
  private uint foodWorkers_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint FoodWorkers {
    get { return foodWorkers_; }
    set {
      foodWorkers_ = value;
    }
  }

  /// <summary>Field number for the "idle_worker_count" field.</summary>
  public const int IdleWorkerCountFieldNumber = 8;
  private uint idleWorkerCount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint IdleWorkerCount {
    get { return idleWorkerCount_; }
    set {
      idleWorkerCount_ = value;
    }
  }

  /// <summary>Field number for the "army_count" field.</summary>
  public const int ArmyCountFieldNumber = 9;
  private uint armyCount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint ArmyCount {
    get { return armyCount_; }
    set {
      armyCount_ = value;
    }
  }

  /// <summary>Field number for the "warp_gate_count" field.</summary>
  public const int WarpGateCountFieldNumber = 10;
  private uint warpGateCount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint WarpGateCount {
    get { return warpGateCount_; }
    set {
      warpGateCount_ = value;
    }
  }

  /// <summary>Field number for the "larva_count" field.</summary>
  public const int LarvaCountFieldNumber = 11;
  private uint larvaCount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint LarvaCount {
    get { return larvaCount_; }
    set {
      larvaCount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // A null argument, or one of another type, becomes null through the "as" cast and so compares
    // unequal.
    return Equals(other as PlayerCommon);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PlayerCommon other) {
    // A null argument is never equal. The reference check that follows saves comparing an instance
    // with itself field by field.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (PlayerId != other.PlayerId) return false;
    if (Minerals != other.Minerals) return false;
    if (Vespene != other.Vespene) return false;
    if (FoodCap != other.FoodCap) return false;
    if (FoodUsed != other.FoodUsed) return false;
    if (FoodArmy != other.FoodArmy) return false;
    if (FoodWorkers != other.FoodWorkers) return false;
    if (IdleWorkerCount != other.IdleWorkerCount) return false;
    if (ArmyCount != other.ArmyCount) return false;
    if (WarpGateCount != other.WarpGateCount) return false;
    if (LarvaCount != other.LarvaCount) return false;
    // The static object.Equals treats two null unknown-field sets as equal, and a null set and a
    // non-null one as unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-zero field, so equal messages always hash
    // alike. Because XOR cancels, Minerals = 50 and Vespene = 50 contribute 50 ^ 50 = 0, and the
    // hash stays 1, the same as for an empty message.
    int hash = 1;
    if (PlayerId != 0) hash ^= PlayerId.GetHashCode();
    if (Minerals != 0) hash ^= Minerals.GetHashCode();
    if (Vespene != 0) hash ^= Vespene.GetHashCode();
    if (FoodCap != 0) hash ^= FoodCap.GetHashCode();
    if (FoodUsed != 0) hash ^= FoodUsed.GetHashCode();
    if (FoodArmy != 0) hash ^= FoodArmy.GetHashCode();
    if (FoodWorkers != 0) hash ^= FoodWorkers.GetHashCode();
    if (IdleWorkerCount != 0) hash ^= IdleWorkerCount.GetHashCode();
    if (ArmyCount != 0) hash ^= ArmyCount.GetHashCode();
    if (WarpGateCount != 0) hash ^= WarpGateCount.GetHashCode();
    if (LarvaCount != 0) hash ^= LarvaCount.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Gives JSON text for logs and debugging. It is not the binary protocol form.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (PlayerId != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(PlayerId);
    }
    if (Minerals != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(Minerals);
    }
    if (Vespene != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(Vespene);
    }
    if (FoodCap != 0) {
      output.WriteRawTag(32);
      output.WriteUInt32(FoodCap);
    }
    if (FoodUsed != 0) {
      output.WriteRawTag(40);
      output.WriteUInt32(FoodUsed);
    }
    if (FoodArmy != 0) {
      output.WriteRawTag(48);
      output.WriteUInt32(FoodArmy);
    }
    if (FoodWorkers != 0) {
      output.WriteRawTag(56);
      output.WriteUInt32(FoodWorkers);
    }
    if (IdleWorkerCount != 0) {
      output.WriteRawTag(64);
      output.WriteUInt32(IdleWorkerCount);
    }
    if (ArmyCount != 0) {
      output.WriteRawTag(72);
      output.WriteUInt32(ArmyCount);
    }
    if (WarpGateCount != 0) {
      output.WriteRawTag(80);
      output.WriteUInt32(WarpGateCount);
    }
    if (LarvaCount != 0) {
      output.WriteRawTag(88);
      output.WriteUInt32(LarvaCount);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Mirrors WriteTo. Every tag here is below 128, so each costs 1 byte, plus the varint length
    // of the value. For example, Minerals = 300 needs 9 bits, so it takes a 2-byte varint and adds
    // 3 bytes in all. An all-zero message with no unknown fields has size 0.
    int size = 0;
    if (PlayerId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PlayerId);
    }
    if (Minerals != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Minerals);
    }
    if (Vespene != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Vespene);
    }
    if (FoodCap != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FoodCap);
    }
    if (FoodUsed != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FoodUsed);
    }
    if (FoodArmy != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FoodArmy);
    }
    if (FoodWorkers != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FoodWorkers);
    }
    if (IdleWorkerCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(IdleWorkerCount);
    }
    if (ArmyCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ArmyCount);
    }
    if (WarpGateCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WarpGateCount);
    }
    if (LarvaCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LarvaCount);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PlayerCommon other) {
    if (other == null) {
      return;
    }
    if (other.PlayerId != 0) {
      PlayerId = other.PlayerId;
    }
    if (other.Minerals != 0) {
      Minerals = other.Minerals;
    }
    if (other.Vespene != 0) {
      Vespene = other.Vespene;
    }
    if (other.FoodCap != 0) {
      FoodCap = other.FoodCap;
    }
    if (other.FoodUsed != 0) {
      FoodUsed = other.FoodUsed;
    }
    if (other.FoodArmy != 0) {
      FoodArmy = other.FoodArmy;
    }
    if (other.FoodWorkers != 0) {
      FoodWorkers = other.FoodWorkers;
    }
    if (other.IdleWorkerCount != 0) {
      IdleWorkerCount = other.IdleWorkerCount;
    }
    if (other.ArmyCount != 0) {
      ArmyCount = other.ArmyCount;
    }
    if (other.WarpGateCount != 0) {
      WarpGateCount = other.WarpGateCount;
    }
    if (other.LarvaCount != 0) {
      LarvaCount = other.LarvaCount;
    }
    // Adds other's unknown fields to this instance's set and creates the set if it was null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // The position of the default label does not change which case matches. Only tags
          // missing from the list below reach this branch.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          PlayerId = input.ReadUInt32();
          break;
        }
        case 16: {
          Minerals = input.ReadUInt32();
          break;
        }
        case 24: {
          Vespene = input.ReadUInt32();
          break;
        }
        case 32: {
          FoodCap = input.ReadUInt32();
          break;
        }
        case 40: {
          FoodUsed = input.ReadUInt32();
          break;
        }
        case 48: {
          FoodArmy = input.ReadUInt32();
          break;
        }
        case 56: {
          FoodWorkers = input.ReadUInt32();
          break;
        }
        case 64: {
          IdleWorkerCount = input.ReadUInt32();
          break;
        }
        case 72: {
          ArmyCount = input.ReadUInt32();
          break;
        }
        case 80: {
          WarpGateCount = input.ReadUInt32();
          break;
        }
        case 88: {
          LarvaCount = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// A per-step snapshot. Its parts are held by reference, and null means "absent". The two lists are
/// readonly, always present and possibly empty.
/// </summary>
public sealed class Observation : pb::IMessage<Observation> {
  /// <summary>
  /// Like PlayerCommon's parser, this one starts from a new empty Observation and merges the input
  /// into it.
  /// </summary>
  private static readonly pb::MessageParser<Observation> _parser = new pb::MessageParser<Observation>(() => new Observation());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<Observation> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::SC2APIProtocol.Sc2ApiReflection.Descriptor.MessageTypes[51]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Alerts are sent as enum varints under field 10. Tag 82 is field 10 with wire type 2, so
  /// WriteTo packs every alert under a single length-prefixed tag. The lambdas convert between the
  /// Alert enum and its int value.
  /// </summary>
  private static readonly pb::FieldCodec<global::SC2APIProtocol.Alert> _repeated_alerts_codec
      = pb::FieldCodec.ForEnum(82, x => (int) x, x => (global::SC2APIProtocol.Alert) x);
  /// <summary>
  /// Readonly and exposed only through a getter, so callers change its contents in place and never
  /// swap the list.
  /// </summary>
  private readonly pbc::RepeatedField<global::SC2APIProtocol.Alert> alerts_ = new pbc::RepeatedField<global::SC2APIProtocol.Alert>();

  /// <summary>
  /// Each ability is a separate length-delimited record with tag 26 (field 3, wire type 2) and is
  /// parsed with AvailableAbility's own parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::SC2APIProtocol.AvailableAbility> _repeated_abilities_codec
      = pb::FieldCodec.ForMessage(26, global::SC2APIProtocol.AvailableAbility.Parser);
  private readonly pbc::RepeatedField<global::SC2APIProtocol.AvailableAbility> abilities_ = new pbc::RepeatedField<global::SC2APIProtocol.AvailableAbility>();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public Observation() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public Observation(Observation other) : this() {
    // A deep copy. Every non-null part is cloned and both lists are cloned, while null parts stay
    // null. Afterwards, changing a nested PlayerCommon or Score in the copy does not affect the
    // source.
    gameLoop_ = other.gameLoop_;
    PlayerCommon = other.playerCommon_ != null ? other.PlayerCommon.Clone() : null;
    alerts_ = other.alerts_.Clone();
    abilities_ = other.abilities_.Clone();
    Score = other.score_ != null ? other.Score.Clone() : null;
    RawData = other.rawData_ != null ? other.RawData.Clone() : null;
    FeatureLayerData = other.featureLayerData_ != null ? other.FeatureLayerData.Clone() : null;
    RenderData = other.renderData_ != null ? other.RenderData.Clone() : null;
    UiData = other.uiData_ != null ? other.UiData.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public Observation Clone() {
    return new Observation(this);
  }

  /// <summary>Field number for the "game_loop" field.</summary>
  public const int GameLoopFieldNumber = 9;
  /// <summary>
  /// Field number 9, even though it is declared first. WriteTo emits it after ui_data (field 8),
  /// and its tag is 72 (9 shifted left 3, wire type 0).
  /// </summary>
  private uint gameLoop_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint GameLoop {
    get { return gameLoop_; }
    set {
      gameLoop_ = value;
    }
  }

  /// <summary>Field number for the "player_common" field.</summary>
  public const int PlayerCommonFieldNumber = 1;
  private global::SC2APIProtocol.PlayerCommon playerCommon_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.PlayerCommon PlayerCommon {
    get { return playerCommon_; }
    set {
      // Stores the given reference without copying it, so later changes to that object are seen
      // here. Assigning null removes the part, which WriteTo then leaves out.
      playerCommon_ = value;
    }
  }

  /// <summary>Field number for the "alerts" field.</summary>
  public const int AlertsFieldNumber = 10;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::SC2APIProtocol.Alert> Alerts {
    // Has no setter. The contents change only through the list's own methods, such as Add and
    // Clear.
    get { return alerts_; }
  }

  /// <summary>Field number for the "abilities" field.</summary>
  public const int AbilitiesFieldNumber = 3;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::SC2APIProtocol.AvailableAbility> Abilities {
    get { return abilities_; }
  }

  /// <summary>Field number for the "score" field.</summary>
  public const int ScoreFieldNumber = 4;
  private global::SC2APIProtocol.Score score_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.Score Score {
    get { return score_; }
    set {
      score_ = value;
    }
  }

  /// <summary>Field number for the "raw_data" field.</summary>
  public const int RawDataFieldNumber = 5;
  /// <summary>
  /// Declared with type ObservationRaw. As with the other part fields, null means the part is
  /// absent.
  /// </summary>
  private global::SC2APIProtocol.ObservationRaw rawData_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.ObservationRaw RawData {
    get { return rawData_; }
    set {
      rawData_ = value;
    }
  }

  /// <summary>Field number for the "feature_layer_data" field.</summary>
  public const int FeatureLayerDataFieldNumber = 6;
  private global::SC2APIProtocol.ObservationFeatureLayer featureLayerData_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.ObservationFeatureLayer FeatureLayerData {
    get { return featureLayerData_; }
    set {
      featureLayerData_ = value;
    }
  }

  /// <summary>Field number for the "render_data" field.</summary>
  public const int RenderDataFieldNumber = 7;
  private global::SC2APIProtocol.ObservationRender renderData_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.ObservationRender RenderData {
    get { return renderData_; }
    set {
      renderData_ = value;
    }
  }

  /// <summary>Field number for the "ui_data" field.</summary>
  public const int UiDataFieldNumber = 8;
  private global::SC2APIProtocol.ObservationUI uiData_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.ObservationUI UiData {
    get { return uiData_; }
    set {
      uiData_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as Observation);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(Observation other) {
    // Null is never equal, and the same reference always is.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (GameLoop != other.GameLoop) return false;
    // object.Equals treats two nulls as equal and one null as unequal. Otherwise it calls the
    // part's own Equals, which compares content.
    if (!object.Equals(PlayerCommon, other.PlayerCommon)) return false;
    // The lists compare element by element in order, so the same alerts in a different order make
    // the messages unequal.
    if(!alerts_.Equals(other.alerts_)) return false;
    if(!abilities_.Equals(other.abilities_)) return false;
    if (!object.Equals(Score, other.Score)) return false;
    if (!object.Equals(RawData, other.RawData)) return false;
    if (!object.Equals(FeatureLayerData, other.FeatureLayerData)) return false;
    if (!object.Equals(RenderData, other.RenderData)) return false;
    if (!object.Equals(UiData, other.UiData)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Same scheme as PlayerCommon: start at 1 and XOR in each present part. Both lists are always
    // hashed, even when empty.
    int hash = 1;
    if (GameLoop != 0) hash ^= GameLoop.GetHashCode();
    if (playerCommon_ != null) hash ^= PlayerCommon.GetHashCode();
    hash ^= alerts_.GetHashCode();
    hash ^= abilities_.GetHashCode();
    if (score_ != null) hash ^= Score.GetHashCode();
    if (rawData_ != null) hash ^= RawData.GetHashCode();
    if (featureLayerData_ != null) hash ^= FeatureLayerData.GetHashCode();
    if (renderData_ != null) hash ^= RenderData.GetHashCode();
    if (uiData_ != null) hash ^= UiData.GetHashCode();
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
    // Emits fields in field-number order 1, 3, 4, 5, 6, 7, 8, 9, 10. Each part is written as a tag
    // with wire type 2 (10 is field 1, 34 is field 4, and so on), then a length prefix, then its
    // bytes.
    if (playerCommon_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(PlayerCommon);
    }
    // Writes one tag-26 record for each ability. An empty list writes nothing.
    abilities_.WriteTo(output, _repeated_abilities_codec);
    if (score_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(Score);
    }
    if (rawData_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(RawData);
    }
    if (featureLayerData_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(FeatureLayerData);
    }
    if (renderData_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(RenderData);
    }
    if (uiData_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(UiData);
    }
    if (GameLoop != 0) {
      output.WriteRawTag(72);
      output.WriteUInt32(GameLoop);
    }
    // Because the codec tag has wire type 2, all alerts are written as a single packed entry. An
    // empty list writes nothing.
    alerts_.WriteTo(output, _repeated_alerts_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // Field order does not affect the total. For parts, ComputeMessageSize covers the length
    // prefix and the body. A PlayerCommon holding only Minerals = 300 has a 3-byte body, so it
    // adds 1 + 1 + 3 = 5.
    if (GameLoop != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(GameLoop);
    }
    if (playerCommon_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerCommon);
    }
    // Uses the same codecs as WriteTo, so the packed alert layout is counted the same way it is
    // written.
    size += alerts_.CalculateSize(_repeated_alerts_codec);
    size += abilities_.CalculateSize(_repeated_abilities_codec);
    if (score_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Score);
    }
    if (rawData_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RawData);
    }
    if (featureLayerData_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(FeatureLayerData);
    }
    if (renderData_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RenderData);
    }
    if (uiData_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UiData);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(Observation other) {
    if (other == null) {
      return;
    }
    if (other.GameLoop != 0) {
      GameLoop = other.GameLoop;
    }
    if (other.playerCommon_ != null) {
      if (playerCommon_ == null) {
        // A new empty part is created first, so other's values are copied into it. This instance
        // never ends up holding other's object.
        playerCommon_ = new global::SC2APIProtocol.PlayerCommon();
      }
      PlayerCommon.MergeFrom(other.PlayerCommon);
    }
    // Appends every alert, including duplicates. Nothing is removed or deduplicated.
    alerts_.Add(other.alerts_);
    abilities_.Add(other.abilities_);
    if (other.score_ != null) {
      if (score_ == null) {
        score_ = new global::SC2APIProtocol.Score();
      }
      Score.MergeFrom(other.Score);
    }
    if (other.rawData_ != null) {
      if (rawData_ == null) {
        rawData_ = new global::SC2APIProtocol.ObservationRaw();
      }
      RawData.MergeFrom(other.RawData);
    }
    if (other.featureLayerData_ != null) {
      if (featureLayerData_ == null) {
        featureLayerData_ = new global::SC2APIProtocol.ObservationFeatureLayer();
      }
      FeatureLayerData.MergeFrom(other.FeatureLayerData);
    }
    if (other.renderData_ != null) {
      if (renderData_ == null) {
        renderData_ = new global::SC2APIProtocol.ObservationRender();
      }
      RenderData.MergeFrom(other.RenderData);
    }
    if (other.uiData_ != null) {
      if (uiData_ == null) {
        uiData_ = new global::SC2APIProtocol.ObservationUI();
      }
      UiData.MergeFrom(other.UiData);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // If a part's tag appears more than once, each later occurrence is merged into the same
          // object. Fields set by an earlier occurrence stay unless a later one overwrites them.
          if (playerCommon_ == null) {
            playerCommon_ = new global::SC2APIProtocol.PlayerCommon();
          }
          input.ReadMessage(playerCommon_);
          break;
        }
        case 26: {
          // Each tag-26 record adds one ability to the list.
          abilities_.AddEntriesFrom(input, _repeated_abilities_codec);
          break;
        }
        case 34: {
          if (score_ == null) {
            score_ = new global::SC2APIProtocol.Score();
          }
          input.ReadMessage(score_);
          break;
        }
        case 42: {
          if (rawData_ == null) {
            rawData_ = new global::SC2APIProtocol.ObservationRaw();
          }
          input.ReadMessage(rawData_);
          break;
        }
        case 50: {
          if (featureLayerData_ == null) {
            featureLayerData_ = new global::SC2APIProtocol.ObservationFeatureLayer();
          }
          input.ReadMessage(featureLayerData_);
          break;
        }
        case 58: {
          if (renderData_ == null) {
            renderData_ = new global::SC2APIProtocol.ObservationRender();
          }
          input.ReadMessage(renderData_);
          break;
        }
        case 66: {
          if (uiData_ == null) {
            uiData_ = new global::SC2APIProtocol.ObservationUI();
          }
          input.ReadMessage(uiData_);
          break;
        }
        case 72: {
          // Like the scalars in PlayerCommon, the last GameLoop value read wins.
          GameLoop = input.ReadUInt32();
          break;
        }
        // Tag 82 is the packed form and tag 80 (field 10, wire type 0) is a single unpacked value.
        // AddEntriesFrom reads either one, so a packed entry of length 2 holding two one-byte
        // values adds two alerts. Any int is cast to Alert, including values outside the enum's
        // named members.
        case 82:
        case 80: {
          alerts_.AddEntriesFrom(input, _repeated_alerts_codec);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
