#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SC2APIProtocol {

  #region Messages
  /// <summary>
  /// Message with eight independent optional ImageData layers, numbered 1 to 8. Any mix of them may
  /// be present, and every method below treats a null backing field as "not set".
  /// </summary>
  public sealed class FeatureLayersMinimap : pb::IMessage<FeatureLayersMinimap> {
    /// <summary>
    /// Shared parser. Its factory lambda creates a fresh empty FeatureLayersMinimap for each parse,
    /// so parsed results never share state with each other or with the parser.
    /// </summary>
    private static readonly pb::MessageParser<FeatureLayersMinimap> _parser = new pb::MessageParser<FeatureLayersMinimap>(() => new FeatureLayersMinimap());
    /// <summary>
    /// Collects wire fields whose tags this class doesn't recognize. It stays null until the first
    /// such field is read, and WriteTo emits it after the known layers.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FeatureLayersMinimap> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 selects the third message type in the spatial file descriptor. It must match the
      // schema's declaration order, or reflection and JSON formatting will describe the wrong
      // message.
      get { return global::SC2APIProtocol.SpatialReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FeatureLayersMinimap() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FeatureLayersMinimap(FeatureLayersMinimap other) : this() {
      // Each present layer is set to its own Clone() result rather than the same reference, so
      // later edits to the copy's layers leave the source alone. Absent layers stay null.
      HeightMap = other.heightMap_ != null ? other.HeightMap.Clone() : null;
      VisibilityMap = other.visibilityMap_ != null ? other.VisibilityMap.Clone() : null;
      Creep = other.creep_ != null ? other.Creep.Clone() : null;
      Camera = other.camera_ != null ? other.Camera.Clone() : null;
      PlayerId = other.playerId_ != null ? other.PlayerId.Clone() : null;
      PlayerRelative = other.playerRelative_ != null ? other.PlayerRelative.Clone() : null;
      Selected = other.selected_ != null ? other.Selected.Clone() : null;
      UnitType = other.unitType_ != null ? other.UnitType.Clone() : null;
      // Unknown fields are copied as well, so a clone re-serializes to the same bytes as its
      // source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FeatureLayersMinimap Clone() {
      // Delegates to the copy constructor, so any new field has to be added there for Clone to
      // pick it up.
      return new FeatureLayersMinimap(this);
    }

    /// <summary>Field number for the "height_map" field.</summary>
    public const int HeightMapFieldNumber = 1;
    /// <summary>
    /// A null value means height_map is absent. The setter accepts null to clear it, after which
    /// WriteTo, CalculateSize and GetHashCode skip the field.
    /// </summary>
    private global::SC2APIProtocol.ImageData heightMap_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ImageData HeightMap {
      get { return heightMap_; }
      set {
        heightMap_ = value;
      }
    }

    /// <summary>Field number for the "visibility_map" field.</summary>
    public const int VisibilityMapFieldNumber = 2;
    private global::SC2APIProtocol.ImageData visibilityMap_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ImageData VisibilityMap {
      get { return visibilityMap_; }
      set {
        visibilityMap_ = value;
      }
    }

    /// <summary>Field number for the "creep" field.</summary>
    public const int CreepFieldNumber = 3;
    private global::SC2APIProtocol.ImageData creep_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ImageData Creep {
      get { return creep_; }
      set {
        creep_ = value;
      }
    }

    /// <summary>Field number for the "camera" field.</summary>
    public const int CameraFieldNumber = 4;
    private global::SC2APIProtocol.ImageData camera_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ImageData Camera {
      get { return camera_; }
      set {
        camera_ = value;
      }
    }

    /// <summary>Field number for the "player_id" field.</summary>
    public const int PlayerIdFieldNumber = 5;
    private global::SC2APIProtocol.ImageData playerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ImageData PlayerId {
      get { return playerId_; }
      set {
        playerId_ = value;
      }
    }

    /// <summary>Field number for the "player_relative" field.</summary>
    public const int PlayerRelativeFieldNumber = 6;
    private global::SC2APIProtocol.ImageData playerRelative_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ImageData PlayerRelative {
      get { return playerRelative_; }
      set {
        playerRelative_ = value;
      }
    }

    /// <summary>Field number for the "selected" field.</summary>
    public const int SelectedFieldNumber = 7;
    private global::SC2APIProtocol.ImageData selected_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ImageData Selected {
      get { return selected_; }
      set {
        selected_ = value;
      }
    }

    /// <summary>Field number for the "unit_type" field.</summary>
    public const int UnitTypeFieldNumber = 8;
    private global::SC2APIProtocol.ImageData unitType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ImageData UnitType {
      get { return unitType_; }
      set {
        unitType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The 'as' cast turns any argument that isn't a FeatureLayersMinimap into null, which the
      // typed overload then rejects with false.
      return Equals(other as FeatureLayersMinimap);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(FeatureLayersMinimap other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Layers are compared with object.Equals, so two null layers match but a null layer never
      // matches a present one. Unknown fields are compared last, so messages that differ only in
      // unrecognized data are unequal.
      if (!object.Equals(HeightMap, other.HeightMap)) return false;
      if (!object.Equals(VisibilityMap, other.VisibilityMap)) return false;
      if (!object.Equals(Creep, other.Creep)) return false;
      if (!object.Equals(Camera, other.Camera)) return false;
      if (!object.Equals(PlayerId, other.PlayerId)) return false;
      if (!object.Equals(PlayerRelative, other.PlayerRelative)) return false;
      if (!object.Equals(Selected, other.Selected)) return false;
      if (!object.Equals(UnitType, other.UnitType)) return false;
      return object.Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present layer and of the unknown fields, so equal
      // messages hash equally. A message with nothing set hashes to 1.
      int hash = 1;
      if (heightMap_ != null) hash ^= HeightMap.GetHashCode();
      if (visibilityMap_ != null) hash ^= VisibilityMap.GetHashCode();
      if (creep_ != null) hash ^= Creep.GetHashCode();
      if (camera_ != null) hash ^= Camera.GetHashCode();
      if (playerId_ != null) hash ^= PlayerId.GetHashCode();
      if (playerRelative_ != null) hash ^= PlayerRelative.GetHashCode();
      if (selected_ != null) hash ^= Selected.GetHashCode();
      if (unitType_ != null) hash ^= UnitType.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces diagnostic JSON through Google.Protobuf's JsonFormatter. The text is for display;
      // to rebuild a message, parse its bytes through Parser.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Present layers are written in ascending field number, each as a one-byte tag followed by
      // the length-prefixed sub-message. A tag is (field number << 3) | 2 for length-delimited
      // data, so field 1 gives 10, field 2 gives 18, and so on up to field 8, which gives 66.
      if (heightMap_ != null) {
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
      if (camera_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Camera);
      }
      if (playerId_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(PlayerId);
      }
      if (playerRelative_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(PlayerRelative);
      }
      if (selected_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(Selected);
      }
      if (unitType_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(UnitType);
      }
      // Unrecognized fields kept from parsing are appended after all known layers.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo exactly, using the same presence checks for the same fields. Each
      // present layer costs one tag byte, since every tag here is below 128, plus
      // ComputeMessageSize, which counts both the length prefix and the body. For example, a
      // 300-byte layer body costs 1 + 2 + 300 = 303, because 300 needs a two-byte varint length.
      int size = 0;
      if (heightMap_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HeightMap);
      }
      if (visibilityMap_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VisibilityMap);
      }
      if (creep_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Creep);
      }
      if (camera_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Camera);
      }
      if (playerId_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerId);
      }
      if (playerRelative_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerRelative);
      }
      if (selected_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Selected);
      }
      if (unitType_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UnitType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(FeatureLayersMinimap other) {
      // A null source is a no-op and leaves this message unchanged.
      if (other == null) {
        return;
      }
      // A layer present in other is merged into this message's layer through ImageData.MergeFrom,
      // after first creating an empty ImageData if this side has none. This message therefore
      // never ends up holding other's instance. Layers absent in other are left as they are.
      if (other.heightMap_ != null) {
        if (heightMap_ == null) {
          heightMap_ = new global::SC2APIProtocol.ImageData();
        }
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
      if (other.camera_ != null) {
        if (camera_ == null) {
          camera_ = new global::SC2APIProtocol.ImageData();
        }
        Camera.MergeFrom(other.Camera);
      }
      if (other.playerId_ != null) {
        if (playerId_ == null) {
          playerId_ = new global::SC2APIProtocol.ImageData();
        }
        PlayerId.MergeFrom(other.PlayerId);
      }
      if (other.playerRelative_ != null) {
        if (playerRelative_ == null) {
          playerRelative_ = new global::SC2APIProtocol.ImageData();
        }
        PlayerRelative.MergeFrom(other.PlayerRelative);
      }
      if (other.selected_ != null) {
        if (selected_ == null) {
          selected_ = new global::SC2APIProtocol.ImageData();
        }
        Selected.MergeFrom(other.Selected);
      }
      if (other.unitType_ != null) {
        if (unitType_ == null) {
          unitType_ = new global::SC2APIProtocol.ImageData();
        }
        UnitType.MergeFrom(other.UnitType);
      }
      // Unknown fields from other are combined with this message's own, so neither set is lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads one tag at a time until ReadTag returns 0, which marks the end of the input or of
      // the current length-limited region.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below is stored in _unknownFields instead of causing a failure,
            // and is written back out by WriteTo. This includes a known field number arriving with
            // a different wire type, because that produces a different tag value.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // If a layer appears more than once in the stream, later occurrences are read into the
            // existing ImageData instead of a new one, following protobuf's merge rule for
            // embedded messages.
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
            if (camera_ == null) {
              camera_ = new global::SC2APIProtocol.ImageData();
            }
            input.ReadMessage(camera_);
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
            if (playerRelative_ == null) {
              playerRelative_ = new global::SC2APIProtocol.ImageData();
            }
            input.ReadMessage(playerRelative_);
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
            if (unitType_ == null) {
              unitType_ = new global::SC2APIProtocol.ImageData();
            }
            input.ReadMessage(unitType_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with two optional ImageData fields, map (1) and minimap (2). It uses the same
  /// null-means-absent pattern as FeatureLayersMinimap.
  /// </summary>
  public sealed class ObservationRender : pb::IMessage<ObservationRender> {
    private static readonly pb::MessageParser<ObservationRender> _parser = new pb::MessageParser<ObservationRender>(() => new ObservationRender());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ObservationRender> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 selects the fourth message type in the spatial file descriptor, so it depends on
      // the schema's declaration order.
      get { return global::SC2APIProtocol.SpatialReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ObservationRender() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ObservationRender(ObservationRender other) : this() {
      // Present images are replaced by their Clone() results and absent ones stay null, so the
      // copy shares no sub-message references with the source.
      Map = other.map_ != null ? other.Map.Clone() : null;
      Minimap = other.minimap_ != null ? other.Minimap.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ObservationRender Clone() {
      return new ObservationRender(this);
    }

    /// <summary>Field number for the "map" field.</summary>
    public const int MapFieldNumber = 1;
    private global::SC2APIProtocol.ImageData map_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ImageData Map {
      get { return map_; }
      set {
        map_ = value;
      }
    }

    /// <summary>Field number for the "minimap" field.</summary>
    public const int MinimapFieldNumber = 2;
    private global::SC2APIProtocol.ImageData minimap_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ImageData Minimap {
      get { return minimap_; }
      set {
        minimap_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ObservationRender);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ObservationRender other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Both images are compared with object.Equals, where null matches only null. Unknown fields
      // must also match.
      if (!object.Equals(Map, other.Map)) return false;
      if (!object.Equals(Minimap, other.Minimap)) return false;
      return object.Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XORs the hashes of the present images into a starting value of 1. An empty message hashes
      // to 1.
      int hash = 1;
      if (map_ != null) hash ^= Map.GetHashCode();
      if (minimap_ != null) hash ^= Minimap.GetHashCode();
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
      // Tag 10 is field 1 and tag 18 is field 2, both length-delimited. Map is always written
      // before minimap when both are present.
      if (map_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Map);
      }
      if (minimap_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Minimap);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must apply the same presence checks as WriteTo: one tag byte plus the length-prefixed size
      // of each present image.
      int size = 0;
      if (map_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Map);
      }
      if (minimap_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Minimap);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ObservationRender other) {
      if (other == null) {
        return;
      }
      // Each image present in other is merged into a local image, created empty if missing. Images
      // absent in other stay untouched.
      if (other.map_ != null) {
        if (map_ == null) {
          map_ = new global::SC2APIProtocol.ImageData();
        }
        Map.MergeFrom(other.Map);
      }
      if (other.minimap_ != null) {
        if (minimap_ == null) {
          minimap_ = new global::SC2APIProtocol.ImageData();
        }
        Minimap.MergeFrom(other.Minimap);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Same loop as FeatureLayersMinimap: it stops when ReadTag returns 0, and any tag other than
      // 10 or 18 goes to _unknownFields.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            if (map_ == null) {
              map_ = new global::SC2APIProtocol.ImageData();
            }
            input.ReadMessage(map_);
            break;
          }
          case 18: {
            if (minimap_ == null) {
              minimap_ = new global::SC2APIProtocol.ImageData();
            }
            input.ReadMessage(minimap_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message whose four action fields (numbers 1 to 4) form a oneof. At most one is set at any
  /// time; it is stored in action_, and actionCase_ records which type action_ holds.
  /// </summary>
  public sealed class ActionSpatial : pb::IMessage<ActionSpatial> {
    private static readonly pb::MessageParser<ActionSpatial> _parser = new pb::MessageParser<ActionSpatial>(() => new ActionSpatial());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ActionSpatial> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SC2APIProtocol.SpatialReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActionSpatial() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActionSpatial(ActionSpatial other) : this() {
      // Only the active case is cloned. When ActionCase is None, nothing but the unknown fields is
      // copied.
      switch (other.ActionCase) {
        case ActionOneofCase.UnitCommand:
          UnitCommand = other.UnitCommand.Clone();
          break;
        case ActionOneofCase.CameraMove:
          CameraMove = other.CameraMove.Clone();
          break;
        case ActionOneofCase.UnitSelectionPoint:
          UnitSelectionPoint = other.UnitSelectionPoint.Clone();
          break;
        case ActionOneofCase.UnitSelectionRect:
          UnitSelectionRect = other.UnitSelectionRect.Clone();
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActionSpatial Clone() {
      return new ActionSpatial(this);
    }

    /// <summary>Field number for the "unit_command" field.</summary>
    public const int UnitCommandFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ActionSpatialUnitCommand UnitCommand {
      // Returns action_ only while UnitCommand is the active case and null otherwise, so the cast
      // never runs against another case's type.
      get { return actionCase_ == ActionOneofCase.UnitCommand ? (global::SC2APIProtocol.ActionSpatialUnitCommand) action_ : null; }
      set {
        // A non-null value becomes the active case and replaces whichever case was held before.
        // Assigning null clears the oneof even when a different case was active; for example, with
        // CameraMove set, UnitCommand = null leaves ActionCase at None and CameraMove at null.
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.UnitCommand;
      }
    }

    /// <summary>Field number for the "camera_move" field.</summary>
    public const int CameraMoveFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ActionSpatialCameraMove CameraMove {
      // Same pattern for field 2: the getter returns null unless CameraMove is active, and setting
      // it replaces any other case.
      get { return actionCase_ == ActionOneofCase.CameraMove ? (global::SC2APIProtocol.ActionSpatialCameraMove) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.CameraMove;
      }
    }

    /// <summary>Field number for the "unit_selection_point" field.</summary>
    public const int UnitSelectionPointFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ActionSpatialUnitSelectionPoint UnitSelectionPoint {
      // Same pattern for field 3, unit_selection_point.
      get { return actionCase_ == ActionOneofCase.UnitSelectionPoint ? (global::SC2APIProtocol.ActionSpatialUnitSelectionPoint) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.UnitSelectionPoint;
      }
    }

    /// <summary>Field number for the "unit_selection_rect" field.</summary>
    public const int UnitSelectionRectFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ActionSpatialUnitSelectionRect UnitSelectionRect {
      // Same pattern for field 4, unit_selection_rect.
      get { return actionCase_ == ActionOneofCase.UnitSelectionRect ? (global::SC2APIProtocol.ActionSpatialUnitSelectionRect) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.UnitSelectionRect;
      }
    }

    /// <summary>
    /// Single storage slot shared by all four cases. It must always change together with
    /// actionCase_, as the setters and ClearAction do; otherwise a getter would cast action_ to the
    /// wrong type.
    /// </summary>
    private object action_;
    private ActionOneofCase actionCase_ = ActionOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActionOneofCase ActionCase {
      get { return actionCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearAction() {
      actionCase_ = ActionOneofCase.None;
      action_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ActionSpatial);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ActionSpatial other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Inactive getters return null, so comparing all four getters checks the content of
      // whichever case is active. The ActionCase comparison then confirms that both sides chose
      // the same case.
      if (!object.Equals(UnitCommand, other.UnitCommand)) return false;
      if (!object.Equals(CameraMove, other.CameraMove)) return false;
      if (!object.Equals(UnitSelectionPoint, other.UnitSelectionPoint)) return false;
      if (!object.Equals(UnitSelectionRect, other.UnitSelectionRect)) return false;
      if (ActionCase != other.ActionCase) return false;
      return object.Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only the active case adds its hash, and the case number itself is XOR-ed in afterwards. An
      // empty message hashes to 1 ^ 0 = 1, while a CameraMove message gets 1 ^ hash(CameraMove) ^
      // 2.
      if (actionCase_ == ActionOneofCase.UnitCommand) hash ^= UnitCommand.GetHashCode();
      if (actionCase_ == ActionOneofCase.CameraMove) hash ^= CameraMove.GetHashCode();
      if (actionCase_ == ActionOneofCase.UnitSelectionPoint) hash ^= UnitSelectionPoint.GetHashCode();
      if (actionCase_ == ActionOneofCase.UnitSelectionRect) hash ^= UnitSelectionRect.GetHashCode();
      hash ^= (int) actionCase_;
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
      // At most one branch can run because actionCase_ holds a single value, so the output never
      // contains two action fields. Tags 10, 18, 26 and 34 are field numbers 1 to 4 with the
      // length-delimited wire type.
      if (actionCase_ == ActionOneofCase.UnitCommand) {
        output.WriteRawTag(10);
        output.WriteMessage(UnitCommand);
      }
      if (actionCase_ == ActionOneofCase.CameraMove) {
        output.WriteRawTag(18);
        output.WriteMessage(CameraMove);
      }
      if (actionCase_ == ActionOneofCase.UnitSelectionPoint) {
        output.WriteRawTag(26);
        output.WriteMessage(UnitSelectionPoint);
      }
      if (actionCase_ == ActionOneofCase.UnitSelectionRect) {
        output.WriteRawTag(34);
        output.WriteMessage(UnitSelectionRect);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Mirrors WriteTo: only the active case adds one tag byte plus its length-prefixed size.
      if (actionCase_ == ActionOneofCase.UnitCommand) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UnitCommand);
      }
      if (actionCase_ == ActionOneofCase.CameraMove) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CameraMove);
      }
      if (actionCase_ == ActionOneofCase.UnitSelectionPoint) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UnitSelectionPoint);
      }
      if (actionCase_ == ActionOneofCase.UnitSelectionRect) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UnitSelectionRect);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ActionSpatial other) {
      if (other == null) {
        return;
      }
      // The case held by other is merged into this message's instance of the same case. If this
      // message held a different case, that getter returns null, so assigning a new empty instance
      // first replaces the old case. A source with no case set changes only the unknown fields.
      switch (other.ActionCase) {
        case ActionOneofCase.UnitCommand:
          if (UnitCommand == null) {
            UnitCommand = new global::SC2APIProtocol.ActionSpatialUnitCommand();
          }
          UnitCommand.MergeFrom(other.UnitCommand);
          break;
        case ActionOneofCase.CameraMove:
          if (CameraMove == null) {
            CameraMove = new global::SC2APIProtocol.ActionSpatialCameraMove();
          }
          CameraMove.MergeFrom(other.CameraMove);
          break;
        case ActionOneofCase.UnitSelectionPoint:
          if (UnitSelectionPoint == null) {
            UnitSelectionPoint = new global::SC2APIProtocol.ActionSpatialUnitSelectionPoint();
          }
          UnitSelectionPoint.MergeFrom(other.UnitSelectionPoint);
          break;
        case ActionOneofCase.UnitSelectionRect:
          if (UnitSelectionRect == null) {
            UnitSelectionRect = new global::SC2APIProtocol.ActionSpatialUnitSelectionRect();
          }
          UnitSelectionRect.MergeFrom(other.UnitSelectionRect);
          break;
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
            // Reads into a fresh sub-message. If UnitCommand is already active, its contents are
            // merged in first so repeated field-1 occurrences accumulate. The setter then makes
            // UnitCommand the active case and drops any case read earlier; for example, a tag 18
            // followed by a tag 10 leaves only the unit command.
            global::SC2APIProtocol.ActionSpatialUnitCommand subBuilder = new global::SC2APIProtocol.ActionSpatialUnitCommand();
            if (actionCase_ == ActionOneofCase.UnitCommand) {
              subBuilder.MergeFrom(UnitCommand);
            }
            input.ReadMessage(subBuilder);
            UnitCommand = subBuilder;
            break;
          }
          case 18: {
            // Same build-then-assign step for field 2. Any previously active case other than
            // CameraMove is discarded when the setter runs.
            global::SC2APIProtocol.ActionSpatialCameraMove subBuilder = new global::SC2APIProtocol.ActionSpatialCameraMove();
            if (actionCase_ == ActionOneofCase.CameraMove) {
              subBuilder.MergeFrom(CameraMove);
            }
            input.ReadMessage(subBuilder);
            CameraMove = subBuilder;
            break;
          }
          case 26: {
            // Same build-then-assign step for field 3. An earlier UnitSelectionPoint is merged in,
            // and any other case is dropped.
            global::SC2APIProtocol.ActionSpatialUnitSelectionPoint subBuilder = new global::SC2APIProtocol.ActionSpatialUnitSelectionPoint();
            if (actionCase_ == ActionOneofCase.UnitSelectionPoint) {
              subBuilder.MergeFrom(UnitSelectionPoint);
            }
            input.ReadMessage(subBuilder);
            UnitSelectionPoint = subBuilder;
            break;
          }
          case 34: {
            // Same build-then-assign step for field 4. The last action field in the stream
            // determines the final case.
            global::SC2APIProtocol.ActionSpatialUnitSelectionRect subBuilder = new global::SC2APIProtocol.ActionSpatialUnitSelectionRect();
            if (actionCase_ == ActionOneofCase.UnitSelectionRect) {
              subBuilder.MergeFrom(UnitSelectionRect);
            }
            input.ReadMessage(subBuilder);
            UnitSelectionRect = subBuilder;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Each value equals the schema field number of its case, with 0 for no case. ActionCase
    /// reports these values, and GetHashCode XORs them into the hash.
    /// </summary>
    public enum ActionOneofCase {
      None = 0,
      UnitCommand = 1,
      CameraMove = 2,
      UnitSelectionPoint = 3,
      UnitSelectionRect = 4,
    }
  }

  #endregion

}

#endregion Designer generated code
