/*
 * Defines protocol buffer message types for spatial observations and actions and registers the
 * file descriptor that describes them. The static constructor of SpatialReflection builds that
 * descriptor once from embedded bytes, with the common descriptor as a dependency, and maps each
 * message class to its parser and property names; each message class then reads its own entry from
 * that descriptor. ObservationFeatureLayer holds two optional sub-messages, a full feature-layer
 * set and a minimap set. It supports deep cloning, value equality, size calculation, writing to a
 * coded stream, and merging from another instance or from a stream. Fields it does not recognise
 * while parsing are kept and written back out unchanged.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SC2APIProtocol {

/// <summary>
/// Holds the single file descriptor shared by every message type declared here.
/// </summary>
public static class SpatialReflection {
  #region Descriptor
  /// <summary>
  /// Returns the descriptor built by the static constructor, which the runtime runs before the
  /// first access, so callers never see it unset.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Converts the concatenated base64 text into bytes and passes them to FromGeneratedCode with
  /// CommonReflection.Descriptor as a dependency. The GeneratedClrTypeInfo entries are positional
  /// and must follow the order of message types in the descriptor, which is why
  /// ObservationFeatureLayer reads MessageTypes[0]. Each entry lists property names in field order.
  /// The ActionSpatial and ActionSpatialUnitCommand entries also name a oneof ("Action" and
  /// "Target"), and the selection point entry registers its nested Type enum.
  /// </summary>
  static SpatialReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Ch5zMmNsaWVudHByb3RvY29sL3NwYXRpYWwucHJvdG8SDlNDMkFQSVByb3Rv",
          "Y29sGh1zMmNsaWVudHByb3RvY29sL2NvbW1vbi5wcm90byKIAQoXT2JzZXJ2",
          "YXRpb25GZWF0dXJlTGF5ZXISLgoHcmVuZGVycxgBIAEoCzIdLlNDMkFQSVBy",
          "b3RvY29sLkZlYXR1cmVMYXllcnMSPQoPbWluaW1hcF9yZW5kZXJzGAIgASgL",
          "MiQuU0MyQVBJUHJvdG9jb2wuRmVhdHVyZUxheWVyc01pbmltYXAizwYKDUZl",
          "YXR1cmVMYXllcnMSLQoKaGVpZ2h0X21hcBgBIAEoCzIZLlNDMkFQSVByb3Rv",
          "Y29sLkltYWdlRGF0YRIxCg52aXNpYmlsaXR5X21hcBgCIAEoCzIZLlNDMkFQ",
          "SVByb3RvY29sLkltYWdlRGF0YRIoCgVjcmVlcBgDIAEoCzIZLlNDMkFQSVBy",
          "b3RvY29sLkltYWdlRGF0YRIoCgVwb3dlchgEIAEoCzIZLlNDMkFQSVByb3Rv",
          "Y29sLkltYWdlRGF0YRIsCglwbGF5ZXJfaWQYBSABKAsyGS5TQzJBUElQcm90",
          "b2NvbC5JbWFnZURhdGESLAoJdW5pdF90eXBlGAYgASgLMhkuU0MyQVBJUHJv",
          "dG9jb2wuSW1hZ2VEYXRhEisKCHNlbGVjdGVkGAcgASgLMhkuU0MyQVBJUHJv",
          "dG9jb2wuSW1hZ2VEYXRhEjIKD3VuaXRfaGl0X3BvaW50cxgIIAEoCzIZLlND",
          "MkFQSVByb3RvY29sLkltYWdlRGF0YRI4ChV1bml0X2hpdF9wb2ludHNfcmF0",
          "aW8YESABKAsyGS5TQzJBUElQcm90b2NvbC5JbWFnZURhdGESLgoLdW5pdF9l",
          "bmVyZ3kYCSABKAsyGS5TQzJBUElQcm90b2NvbC5JbWFnZURhdGESNAoRdW5p",
          "dF9lbmVyZ3lfcmF0aW8YEiABKAsyGS5TQzJBUElQcm90b2NvbC5JbWFnZURh",
          "dGESLwoMdW5pdF9zaGllbGRzGAogASgLMhkuU0MyQVBJUHJvdG9jb2wuSW1h",
          "Z2VEYXRhEjUKEnVuaXRfc2hpZWxkc19yYXRpbxgTIAEoCzIZLlNDMkFQSVBy",
          "b3RvY29sLkltYWdlRGF0YRIyCg9wbGF5ZXJfcmVsYXRpdmUYCyABKAsyGS5T",
          "QzJBUElQcm90b2NvbC5JbWFnZURhdGESMgoPdW5pdF9kZW5zaXR5X2FhGA4g",
          "ASgLMhkuU0MyQVBJUHJvdG9jb2wuSW1hZ2VEYXRhEi8KDHVuaXRfZGVuc2l0",
          "eRgPIAEoCzIZLlNDMkFQSVByb3RvY29sLkltYWdlRGF0YRIqCgdlZmZlY3Rz",
          "GBQgASgLMhkuU0MyQVBJUHJvdG9jb2wuSW1hZ2VEYXRhIooDChRGZWF0dXJl",
          "TGF5ZXJzTWluaW1hcBItCgpoZWlnaHRfbWFwGAEgASgLMhkuU0MyQVBJUHJv",
          "dG9jb2wuSW1hZ2VEYXRhEjEKDnZpc2liaWxpdHlfbWFwGAIgASgLMhkuU0My",
          "QVBJUHJvdG9jb2wuSW1hZ2VEYXRhEigKBWNyZWVwGAMgASgLMhkuU0MyQVBJ",
          "UHJvdG9jb2wuSW1hZ2VEYXRhEikKBmNhbWVyYRgEIAEoCzIZLlNDMkFQSVBy",
          "b3RvY29sLkltYWdlRGF0YRIsCglwbGF5ZXJfaWQYBSABKAsyGS5TQzJBUElQ",
          "cm90b2NvbC5JbWFnZURhdGESMgoPcGxheWVyX3JlbGF0aXZlGAYgASgLMhku",
          "U0MyQVBJUHJvdG9jb2wuSW1hZ2VEYXRhEisKCHNlbGVjdGVkGAcgASgLMhku",
          "U0MyQVBJUHJvdG9jb2wuSW1hZ2VEYXRhEiwKCXVuaXRfdHlwZRgIIAEoCzIZ",
          "LlNDMkFQSVByb3RvY29sLkltYWdlRGF0YSJnChFPYnNlcnZhdGlvblJlbmRl",
          "chImCgNtYXAYASABKAsyGS5TQzJBUElQcm90b2NvbC5JbWFnZURhdGESKgoH",
          "bWluaW1hcBgCIAEoCzIZLlNDMkFQSVByb3RvY29sLkltYWdlRGF0YSK7AgoN",
          "QWN0aW9uU3BhdGlhbBJACgx1bml0X2NvbW1hbmQYASABKAsyKC5TQzJBUElQ",
          "cm90b2NvbC5BY3Rpb25TcGF0aWFsVW5pdENvbW1hbmRIABI+CgtjYW1lcmFf",
          "bW92ZRgCIAEoCzInLlNDMkFQSVByb3RvY29sLkFjdGlvblNwYXRpYWxDYW1l",
          "cmFNb3ZlSAASTwoUdW5pdF9zZWxlY3Rpb25fcG9pbnQYAyABKAsyLy5TQzJB",
          "UElQcm90b2NvbC5BY3Rpb25TcGF0aWFsVW5pdFNlbGVjdGlvblBvaW50SAAS",
          "TQoTdW5pdF9zZWxlY3Rpb25fcmVjdBgEIAEoCzIuLlNDMkFQSVByb3RvY29s",
          "LkFjdGlvblNwYXRpYWxVbml0U2VsZWN0aW9uUmVjdEgAQggKBmFjdGlvbiK+",
          "AQoYQWN0aW9uU3BhdGlhbFVuaXRDb21tYW5kEhIKCmFiaWxpdHlfaWQYASAB",
          "KAUSNQoTdGFyZ2V0X3NjcmVlbl9jb29yZBgCIAEoCzIWLlNDMkFQSVByb3Rv",
          "Y29sLlBvaW50SUgAEjYKFHRhcmdldF9taW5pbWFwX2Nvb3JkGAMgASgLMhYu",
          "U0MyQVBJUHJvdG9jb2wuUG9pbnRJSAASFQoNcXVldWVfY29tbWFuZBgEIAEo",
          "CEIICgZ0YXJnZXQiSQoXQWN0aW9uU3BhdGlhbENhbWVyYU1vdmUSLgoOY2Vu",
          "dGVyX21pbmltYXAYASABKAsyFi5TQzJBUElQcm90b2NvbC5Qb2ludEki6gEK",
          "H0FjdGlvblNwYXRpYWxVbml0U2VsZWN0aW9uUG9pbnQSNgoWc2VsZWN0aW9u",
          "X3NjcmVlbl9jb29yZBgBIAEoCzIWLlNDMkFQSVByb3RvY29sLlBvaW50SRJC",
          "CgR0eXBlGAIgASgOMjQuU0MyQVBJUHJvdG9jb2wuQWN0aW9uU3BhdGlhbFVu",
          "aXRTZWxlY3Rpb25Qb2ludC5UeXBlIksKBFR5cGUSDgoKVHlwZV9VTlNFVBAA",
          "EgoKBlNlbGVjdBABEgoKBlRvZ2dsZRACEgsKB0FsbFR5cGUQAxIOCgpBZGRB",
          "bGxUeXBlEAQicwoeQWN0aW9uU3BhdGlhbFVuaXRTZWxlY3Rpb25SZWN0EjoK",
          "FnNlbGVjdGlvbl9zY3JlZW5fY29vcmQYASADKAsyGi5TQzJBUElQcm90b2Nv",
          "bC5SZWN0YW5nbGVJEhUKDXNlbGVjdGlvbl9hZGQYAiABKAhiBnByb3RvMw=="));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::SC2APIProtocol.CommonReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ObservationFeatureLayer), global::SC2APIProtocol.ObservationFeatureLayer.Parser, new[]{ "Renders", "MinimapRenders" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.FeatureLayers), global::SC2APIProtocol.FeatureLayers.Parser, new[]{ "HeightMap", "VisibilityMap", "Creep", "Power", "PlayerId", "UnitType", "Selected", "UnitHitPoints", "UnitHitPointsRatio", "UnitEnergy", "UnitEnergyRatio", "UnitShields", "UnitShieldsRatio", "PlayerRelative", "UnitDensityAa", "UnitDensity", "Effects" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.FeatureLayersMinimap), global::SC2APIProtocol.FeatureLayersMinimap.Parser, new[]{ "HeightMap", "VisibilityMap", "Creep", "Camera", "PlayerId", "PlayerRelative", "Selected", "UnitType" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ObservationRender), global::SC2APIProtocol.ObservationRender.Parser, new[]{ "Map", "Minimap" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionSpatial), global::SC2APIProtocol.ActionSpatial.Parser, new[]{ "UnitCommand", "CameraMove", "UnitSelectionPoint", "UnitSelectionRect" }, new[]{ "Action" }, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionSpatialUnitCommand), global::SC2APIProtocol.ActionSpatialUnitCommand.Parser, new[]{ "AbilityId", "TargetScreenCoord", "TargetMinimapCoord", "QueueCommand" }, new[]{ "Target" }, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionSpatialCameraMove), global::SC2APIProtocol.ActionSpatialCameraMove.Parser, new[]{ "CenterMinimap" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionSpatialUnitSelectionPoint), global::SC2APIProtocol.ActionSpatialUnitSelectionPoint.Parser, new[]{ "SelectionScreenCoord", "Type" }, null, new[]{ typeof(global::SC2APIProtocol.ActionSpatialUnitSelectionPoint.Types.Type) }, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionSpatialUnitSelectionRect), global::SC2APIProtocol.ActionSpatialUnitSelectionRect.Parser, new[]{ "SelectionScreenCoord", "SelectionAdd" }, null, null, null)
        }));
  }
  #endregion
}


#region Messages

/// <summary>
/// Pairs an optional FeatureLayers (field 1) with an optional FeatureLayersMinimap (field 2);
/// either may be null, meaning absent.
/// </summary>
public sealed class ObservationFeatureLayer : pb::IMessage<ObservationFeatureLayer> {
  /// <summary>
  /// The parser's factory starts every parse from a new, empty instance and fills it through
  /// MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<ObservationFeatureLayer> _parser = new pb::MessageParser<ObservationFeatureLayer>(() => new ObservationFeatureLayer());
  /// <summary>
  /// Stays null until an unrecognised tag is read or merged in, so WriteTo, CalculateSize and
  /// GetHashCode all check for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// Field numbers combine with the length-delimited wire type (2) to give the tags used in WriteTo
  /// and MergeFrom: (1 &lt;&lt; 3) | 2 = 10 and (2 &lt;&lt; 3) | 2 = 18.
  /// </summary>
  public const int RendersFieldNumber = 1;
  private global::SC2APIProtocol.FeatureLayers renders_;

  public const int MinimapRendersFieldNumber = 2;
  private global::SC2APIProtocol.FeatureLayersMinimap minimapRenders_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ObservationFeatureLayer> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 matches this type's position in the list registered by SpatialReflection.
    get { return global::SC2APIProtocol.SpatialReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ObservationFeatureLayer() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ObservationFeatureLayer(ObservationFeatureLayer other) : this() {
    // Deep copy: each present sub-message is cloned, and an absent one stays null rather than
    // becoming an empty instance.
    Renders = other.renders_ != null ? other.Renders.Clone() : null;
    MinimapRenders = other.minimapRenders_ != null ? other.MinimapRenders.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ObservationFeatureLayer Clone() {
    return new ObservationFeatureLayer(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.FeatureLayers Renders {
    // The setter performs no check, so assigning null clears the field, and WriteTo and
    // CalculateSize then skip it.
    get { return renders_; }
    set {
      renders_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SC2APIProtocol.FeatureLayersMinimap MinimapRenders {
    get { return minimapRenders_; }
    set {
      minimapRenders_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // A null argument or one of another type becomes null through the cast, so the typed overload
    // returns false.
    return Equals(other as ObservationFeatureLayer);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ObservationFeatureLayer other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and otherwise defers to the sub-message's own
    // Equals, so comparison is by value.
    if (!object.Equals(Renders, other.Renders)) return false;
    if (!object.Equals(MinimapRenders, other.MinimapRenders)) return false;
    // Unknown fields take part in equality, so two messages with identical known fields but
    // different unparsed data are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in each present part, so a message with nothing set hashes to 1.
    int hash = 1;
    if (renders_ != null) hash ^= Renders.GetHashCode();
    if (minimapRenders_ != null) hash ^= MinimapRenders.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces JSON-style text for diagnostics.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (renders_ != null) {
      // Tag 10 marks field 1 as length-delimited; WriteMessage then writes the sub-message's
      // length prefix followed by its body.
      output.WriteRawTag(10);
      output.WriteMessage(Renders);
    }
    if (minimapRenders_ != null) {
      // Tag 18 marks field 2 as length-delimited.
      output.WriteRawTag(18);
      output.WriteMessage(MinimapRenders);
    }
    if (_unknownFields != null) {
      // Unknown fields are written after the known ones, so a parsed-then-written message keeps
      // data this type does not model.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (renders_ != null) {
      // Each tag costs one byte because 10 and 18 are below 128; ComputeMessageSize adds the
      // varint length prefix to the body size. For example, a 300-byte Renders body needs a
      // two-byte prefix, giving 1 + 2 + 300 = 303.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Renders);
    }
    if (minimapRenders_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(MinimapRenders);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ObservationFeatureLayer other) {
    // Merging from null leaves this instance unchanged.
    if (other == null) {
      return;
    }
    // A present sub-message is merged field by field, not assigned. When this side is absent, a
    // fresh instance is created first so the other message's object is never stored by reference.
    if (other.renders_ != null) {
      if (renders_ == null) {
        renders_ = new global::SC2APIProtocol.FeatureLayers();
      }
      Renders.MergeFrom(other.Renders);
    }
    if (other.minimapRenders_ != null) {
      if (minimapRenders_ == null) {
        minimapRenders_ = new global::SC2APIProtocol.FeatureLayersMinimap();
      }
      MinimapRenders.MergeFrom(other.MinimapRenders);
    }
    // Appends the other message's unknown fields to this one's set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, or at the end of the current length limit when
    // reading a nested message, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not matched below goes here. This includes field 1 or 2 arriving with a wire
          // type other than length-delimited, since the tag value then differs from 10 or 18.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // If field 1 appears more than once, each later occurrence merges into the existing
          // instance instead of replacing it, following protobuf rules for embedded messages.
          if (renders_ == null) {
            renders_ = new global::SC2APIProtocol.FeatureLayers();
          }
          input.ReadMessage(renders_);
          break;
        }
        case 18: {
          // The same create-then-merge rule applies to field 2.
          if (minimapRenders_ == null) {
            minimapRenders_ = new global::SC2APIProtocol.FeatureLayersMinimap();
          }
          input.ReadMessage(minimapRenders_);
          break;
        }
      }
    }
  }

}
#endregion

}

#endregion
