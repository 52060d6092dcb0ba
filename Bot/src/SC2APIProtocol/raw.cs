/*
 * Holds the Protocol Buffers schema for the raw-interface messages and the StartRaw message, which
 * carries map information: map size, pathing, terrain-height and placement grids, playable area
 * and start locations. RawReflection builds one file descriptor in its static constructor from an
 * embedded Base64 blob plus the common descriptor, and binds each listed message and enum to its
 * CLR type and parser. StartRaw decodes tagged fields in MergeFrom(CodedInputStream), writes them
 * in field-number order in WriteTo, and reports the matching byte count from CalculateSize, so
 * those two must stay in step. Tags it does not recognize are kept and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SC2APIProtocol {

  /// <summary>Holder for reflection information generated from s2clientprotocol/raw.proto</summary>
  public static class RawReflection {
    #region Descriptor
    /// <summary>File descriptor for s2clientprotocol/raw.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor runs before any static member of this class is used, so this getter
      // returns the descriptor it built.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per application domain. Message Descriptor properties such as StartRaw.Descriptor
    /// index into the result, so its type order must not change.
    /// </summary>
    static RawReflection() {
      // The Base64 text is a serialized file descriptor; decoding only turns it back into bytes
      // for FromGeneratedCode.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpzMmNsaWVudHByb3RvY29sL3Jhdy5wcm90bxIOU0MyQVBJUHJvdG9jb2wa",
            "HXMyY2xpZW50cHJvdG9jb2wvY29tbW9uLnByb3RvIrECCghTdGFydFJhdxIp",
            "CghtYXBfc2l6ZRgBIAEoCzIXLlNDMkFQSVByb3RvY29sLlNpemUyREkSLwoM",
            "cGF0aGluZ19ncmlkGAIgASgLMhkuU0MyQVBJUHJvdG9jb2wuSW1hZ2VEYXRh",
            "EjEKDnRlcnJhaW5faGVpZ2h0GAMgASgLMhkuU0MyQVBJUHJvdG9jb2wuSW1h",
            "Z2VEYXRhEjEKDnBsYWNlbWVudF9ncmlkGAQgASgLMhkuU0MyQVBJUHJvdG9j",
            "b2wuSW1hZ2VEYXRhEjEKDXBsYXlhYmxlX2FyZWEYBSABKAsyGi5TQzJBUElQ",
            "cm90b2NvbC5SZWN0YW5nbGVJEjAKD3N0YXJ0X2xvY2F0aW9ucxgGIAMoCzIX",
            "LlNDMkFQSVByb3RvY29sLlBvaW50MkQi3AEKDk9ic2VydmF0aW9uUmF3EikK",
            "BnBsYXllchgBIAEoCzIZLlNDMkFQSVByb3RvY29sLlBsYXllclJhdxIjCgV1",
            "bml0cxgCIAMoCzIULlNDMkFQSVByb3RvY29sLlVuaXQSKwoJbWFwX3N0YXRl",
            "GAMgASgLMhguU0MyQVBJUHJvdG9jb2wuTWFwU3RhdGUSJAoFZXZlbnQYBCAB",
            "KAsyFS5TQzJBUElQcm90b2NvbC5FdmVudBInCgdlZmZlY3RzGAUgAygLMhYu",
            "U0MyQVBJUHJvdG9jb2wuRWZmZWN0Ik4KC1Bvd2VyU291cmNlEiIKA3BvcxgB",
            "IAEoCzIVLlNDMkFQSVByb3RvY29sLlBvaW50Eg4KBnJhZGl1cxgCIAEoAhIL",
            "CgN0YWcYAyABKAQiewoJUGxheWVyUmF3EjIKDXBvd2VyX3NvdXJjZXMYASAD",
            "KAsyGy5TQzJBUElQcm90b2NvbC5Qb3dlclNvdXJjZRIlCgZjYW1lcmEYAiAB",
            "KAsyFS5TQzJBUElQcm90b2NvbC5Qb2ludBITCgt1cGdyYWRlX2lkcxgDIAMo",
            "DSKPAQoJVW5pdE9yZGVyEhIKCmFiaWxpdHlfaWQYASABKA0SNwoWdGFyZ2V0",
            "X3dvcmxkX3NwYWNlX3BvcxgCIAEoCzIVLlNDMkFQSVByb3RvY29sLlBvaW50",
            "SAASGQoPdGFyZ2V0X3VuaXRfdGFnGAMgASgESAASEAoIcHJvZ3Jlc3MYBCAB",
            "KAJCCAoGdGFyZ2V0IpsBCg1QYXNzZW5nZXJVbml0EgsKA3RhZxgBIAEoBBIO",
            "CgZoZWFsdGgYAiABKAISEgoKaGVhbHRoX21heBgDIAEoAhIOCgZzaGllbGQY",
            "BCABKAISEgoKc2hpZWxkX21heBgHIAEoAhIOCgZlbmVyZ3kYBSABKAISEgoK",
            "ZW5lcmd5X21heBgIIAEoAhIRCgl1bml0X3R5cGUYBiABKA0iggcKBFVuaXQS",
            "MQoMZGlzcGxheV90eXBlGAEgASgOMhsuU0MyQVBJUHJvdG9jb2wuRGlzcGxh",
            "eVR5cGUSKgoIYWxsaWFuY2UYAiABKA4yGC5TQzJBUElQcm90b2NvbC5BbGxp",
            "YW5jZRILCgN0YWcYAyABKAQSEQoJdW5pdF90eXBlGAQgASgNEg0KBW93bmVy",
            "GAUgASgFEiIKA3BvcxgGIAEoCzIVLlNDMkFQSVByb3RvY29sLlBvaW50Eg4K",
            "BmZhY2luZxgHIAEoAhIOCgZyYWRpdXMYCCABKAISFgoOYnVpbGRfcHJvZ3Jl",
            "c3MYCSABKAISKQoFY2xvYWsYCiABKA4yGi5TQzJBUElQcm90b2NvbC5DbG9h",
            "a1N0YXRlEhQKDGRldGVjdF9yYW5nZRgfIAEoAhITCgtyYWRhcl9yYW5nZRgg",
            "IAEoAhITCgtpc19zZWxlY3RlZBgLIAEoCBIUCgxpc19vbl9zY3JlZW4YDCAB",
            "KAgSDwoHaXNfYmxpcBgNIAEoCBISCgppc19wb3dlcmVkGCMgASgIEg4KBmhl",
            "YWx0aBgOIAEoAhISCgpoZWFsdGhfbWF4GA8gASgCEg4KBnNoaWVsZBgQIAEo",
            "AhISCgpzaGllbGRfbWF4GCQgASgCEg4KBmVuZXJneRgRIAEoAhISCgplbmVy",
            "Z3lfbWF4GCUgASgCEhgKEG1pbmVyYWxfY29udGVudHMYEiABKAUSGAoQdmVz",
            "cGVuZV9jb250ZW50cxgTIAEoBRIRCglpc19mbHlpbmcYFCABKAgSEwoLaXNf",
            "YnVycm93ZWQYFSABKAgSKQoGb3JkZXJzGBYgAygLMhkuU0MyQVBJUHJvdG9j",
            "b2wuVW5pdE9yZGVyEhIKCmFkZF9vbl90YWcYFyABKAQSMQoKcGFzc2VuZ2Vy",
            "cxgYIAMoCzIdLlNDMkFQSVByb3RvY29sLlBhc3NlbmdlclVuaXQSGQoRY2Fy",
            "Z29fc3BhY2VfdGFrZW4YGSABKAUSFwoPY2FyZ29fc3BhY2VfbWF4GBogASgF",
            "EhAKCGJ1ZmZfaWRzGBsgAygNEhsKE2Fzc2lnbmVkX2hhcnZlc3RlcnMYHCAB",
            "KAUSGAoQaWRlYWxfaGFydmVzdGVycxgdIAEoBRIXCg93ZWFwb25fY29vbGRv",
            "d24YHiABKAISGgoSZW5nYWdlZF90YXJnZXRfdGFnGCIgASgEImMKCE1hcFN0",
            "YXRlEi0KCnZpc2liaWxpdHkYASABKAsyGS5TQzJBUElQcm90b2NvbC5JbWFn",
            "ZURhdGESKAoFY3JlZXAYAiABKAsyGS5TQzJBUElQcm90b2NvbC5JbWFnZURh",
            "dGEiGwoFRXZlbnQSEgoKZGVhZF91bml0cxgBIAMoBCJBCgZFZmZlY3QSEQoJ",
            "ZWZmZWN0X2lkGAEgASgNEiQKA3BvcxgCIAMoCzIXLlNDMkFQSVByb3RvY29s",
            "LlBvaW50MkQi0wEKCUFjdGlvblJhdxI8Cgx1bml0X2NvbW1hbmQYASABKAsy",
            "JC5TQzJBUElQcm90b2NvbC5BY3Rpb25SYXdVbml0Q29tbWFuZEgAEjoKC2Nh",
            "bWVyYV9tb3ZlGAIgASgLMiMuU0MyQVBJUHJvdG9jb2wuQWN0aW9uUmF3Q2Ft",
            "ZXJhTW92ZUgAEkIKD3RvZ2dsZV9hdXRvY2FzdBgDIAEoCzInLlNDMkFQSVBy",
            "b3RvY29sLkFjdGlvblJhd1RvZ2dsZUF1dG9jYXN0SABCCAoGYWN0aW9uIrQB",
            "ChRBY3Rpb25SYXdVbml0Q29tbWFuZBISCgphYmlsaXR5X2lkGAEgASgFEjkK",
            "FnRhcmdldF93b3JsZF9zcGFjZV9wb3MYAiABKAsyFy5TQzJBUElQcm90b2Nv",
            "bC5Qb2ludDJESAASGQoPdGFyZ2V0X3VuaXRfdGFnGAMgASgESAASEQoJdW5p",
            "dF90YWdzGAQgAygEEhUKDXF1ZXVlX2NvbW1hbmQYBSABKAhCCAoGdGFyZ2V0",
            "IkgKE0FjdGlvblJhd0NhbWVyYU1vdmUSMQoSY2VudGVyX3dvcmxkX3NwYWNl",
            "GAEgASgLMhUuU0MyQVBJUHJvdG9jb2wuUG9pbnQiQAoXQWN0aW9uUmF3VG9n",
            "Z2xlQXV0b2Nhc3QSEgoKYWJpbGl0eV9pZBgBIAEoBRIRCgl1bml0X3RhZ3MY",
            "AiADKAQqSwoLRGlzcGxheVR5cGUSFQoRRGlzcGxheVR5cGVfVU5TRVQQABIL",
            "CgdWaXNpYmxlEAESDAoIU25hcHNob3QQAhIKCgZIaWRkZW4QAypKCghBbGxp",
            "YW5jZRISCg5BbGxpYW5jZV9VTlNFVBAAEggKBFNlbGYQARIICgRBbGx5EAIS",
            "CwoHTmV1dHJhbBADEgkKBUVuZW15EAQqVAoKQ2xvYWtTdGF0ZRIUChBDbG9h",
            "a1N0YXRlX1VOU0VUEAASCwoHQ2xvYWtlZBABEhMKD0Nsb2FrZWREZXRlY3Rl",
            "ZBACEg4KCk5vdENsb2FrZWQQA2IGcHJvdG8z"));
      // Passes the common-file descriptor as a dependency so referenced types such as Size2DI,
      // ImageData, Point2D and RectangleI resolve. The first array lists the enums, and each
      // GeneratedClrTypeInfo names a message's CLR type, parser and property names in field order.
      // "Target" and "Action" are oneof names for UnitOrder, ActionRawUnitCommand and ActionRaw.
      // Entry positions must match the message order inside the descriptor data.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::SC2APIProtocol.CommonReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::SC2APIProtocol.DisplayType), typeof(global::SC2APIProtocol.Alliance), typeof(global::SC2APIProtocol.CloakState), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.StartRaw), global::SC2APIProtocol.StartRaw.Parser, new[]{ "MapSize", "PathingGrid", "TerrainHeight", "PlacementGrid", "PlayableArea", "StartLocations" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ObservationRaw), global::SC2APIProtocol.ObservationRaw.Parser, new[]{ "Player", "Units", "MapState", "Event", "Effects" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.PowerSource), global::SC2APIProtocol.PowerSource.Parser, new[]{ "Pos", "Radius", "Tag" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.PlayerRaw), global::SC2APIProtocol.PlayerRaw.Parser, new[]{ "PowerSources", "Camera", "UpgradeIds" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.UnitOrder), global::SC2APIProtocol.UnitOrder.Parser, new[]{ "AbilityId", "TargetWorldSpacePos", "TargetUnitTag", "Progress" }, new[]{ "Target" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.PassengerUnit), global::SC2APIProtocol.PassengerUnit.Parser, new[]{ "Tag", "Health", "HealthMax", "Shield", "ShieldMax", "Energy", "EnergyMax", "UnitType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.Unit), global::SC2APIProtocol.Unit.Parser, new[]{ "DisplayType", "Alliance", "Tag", "UnitType", "Owner", "Pos", "Facing", "Radius", "BuildProgress", "Cloak", "DetectRange", "RadarRange", "IsSelected", "IsOnScreen", "IsBlip", "IsPowered", "Health", "HealthMax", "Shield", "ShieldMax", "Energy", "EnergyMax", "MineralContents", "VespeneContents", "IsFlying", "IsBurrowed", "Orders", "AddOnTag", "Passengers", "CargoSpaceTaken", "CargoSpaceMax", "BuffIds", "AssignedHarvesters", "IdealHarvesters", "WeaponCooldown", "EngagedTargetTag" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.MapState), global::SC2APIProtocol.MapState.Parser, new[]{ "Visibility", "Creep" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.Event), global::SC2APIProtocol.Event.Parser, new[]{ "DeadUnits" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.Effect), global::SC2APIProtocol.Effect.Parser, new[]{ "EffectId", "Pos" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionRaw), global::SC2APIProtocol.ActionRaw.Parser, new[]{ "UnitCommand", "CameraMove", "ToggleAutocast" }, new[]{ "Action" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionRawUnitCommand), global::SC2APIProtocol.ActionRawUnitCommand.Parser, new[]{ "AbilityId", "TargetWorldSpacePos", "TargetUnitTag", "UnitTags", "QueueCommand" }, new[]{ "Target" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionRawCameraMove), global::SC2APIProtocol.ActionRawCameraMove.Parser, new[]{ "CenterWorldSpace" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionRawToggleAutocast), global::SC2APIProtocol.ActionRawToggleAutocast.Parser, new[]{ "AbilityId", "UnitTags" }, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages
  /// <summary>
  /// Info about the map.
  /// </summary>
  public sealed class StartRaw : pb::IMessage<StartRaw> {
    /// <summary>
    /// Shared parser whose factory makes an empty StartRaw; the reflection table above and any
    /// message codecs for this type use it.
    /// </summary>
    private static readonly pb::MessageParser<StartRaw> _parser = new pb::MessageParser<StartRaw>(() => new StartRaw());
    /// <summary>
    /// Stays null until a merge or parse meets an unrecognized tag or merges from a message that
    /// carries one.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StartRaw> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 works because StartRaw is the first message in the registration list built in
      // RawReflection's static constructor.
      get { return global::SC2APIProtocol.RawReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartRaw() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartRaw(StartRaw other) : this() {
      // Tests the backing field and then clones, so the copy shares no submessage instance with
      // the source; a missing field stays null rather than becoming an empty message.
      MapSize = other.mapSize_ != null ? other.MapSize.Clone() : null;
      PathingGrid = other.pathingGrid_ != null ? other.PathingGrid.Clone() : null;
      TerrainHeight = other.terrainHeight_ != null ? other.TerrainHeight.Clone() : null;
      PlacementGrid = other.placementGrid_ != null ? other.PlacementGrid.Clone() : null;
      PlayableArea = other.playableArea_ != null ? other.PlayableArea.Clone() : null;
      // The start-location list is a fresh RepeatedField, so adding to or removing from the copy's
      // list leaves the source's list untouched.
      startLocations_ = other.startLocations_.Clone();
      // Unknown fields are copied too, so a cloned message round-trips the same bytes as its
      // source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartRaw Clone() {
      // Delegates to the copy constructor.
      return new StartRaw(this);
    }

    /// <summary>
    /// Each field-number constant matches the number in the schema; the wire tag is (number
    /// &lt;&lt; 3) | 2 for these length-delimited fields, so field 1 gives 10.
    /// </summary>
    public const int MapSizeFieldNumber = 1;
    private global::SC2APIProtocol.Size2DI mapSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Size2DI MapSize {
      get { return mapSize_; }
      // The setter does not check for null; assigning null clears the field, and WriteTo and
      // CalculateSize then skip it.
      set {
        mapSize_ = value;
      }
    }

    public const int PathingGridFieldNumber = 2;
    private global::SC2APIProtocol.ImageData pathingGrid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ImageData PathingGrid {
      get { return pathingGrid_; }
      set {
        pathingGrid_ = value;
      }
    }

    public const int TerrainHeightFieldNumber = 3;
    private global::SC2APIProtocol.ImageData terrainHeight_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ImageData TerrainHeight {
      get { return terrainHeight_; }
      set {
        terrainHeight_ = value;
      }
    }

    public const int PlacementGridFieldNumber = 4;
    private global::SC2APIProtocol.ImageData placementGrid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ImageData PlacementGrid {
      get { return placementGrid_; }
      set {
        placementGrid_ = value;
      }
    }

    public const int PlayableAreaFieldNumber = 5;
    private global::SC2APIProtocol.RectangleI playableArea_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RectangleI PlayableArea {
      get { return playableArea_; }
      set {
        playableArea_ = value;
      }
    }

    public const int StartLocationsFieldNumber = 6;
    /// <summary>
    /// The codec's tag 50 equals (6 &lt;&lt; 3) | 2, field 6 with length-delimited wire type; it
    /// writes and reads every element with that tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::SC2APIProtocol.Point2D> _repeated_startLocations_codec
        = pb::FieldCodec.ForMessage(50, global::SC2APIProtocol.Point2D.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers change start locations by mutating
    /// the list, never by replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::SC2APIProtocol.Point2D> startLocations_ = new pbc::RepeatedField<global::SC2APIProtocol.Point2D>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SC2APIProtocol.Point2D> StartLocations {
      get { return startLocations_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A non-StartRaw argument becomes null through the as cast and so compares unequal.
      return Equals(other as StartRaw);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StartRaw other) {
      // Null is never equal; the same reference short-circuits to true before any field is
      // compared.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null submessages as equal and one null against one set as
      // unequal, so an unset field differs from an empty one.
      if (!object.Equals(MapSize, other.MapSize)) return false;
      if (!object.Equals(PathingGrid, other.PathingGrid)) return false;
      if (!object.Equals(TerrainHeight, other.TerrainHeight)) return false;
      if (!object.Equals(PlacementGrid, other.PlacementGrid)) return false;
      if (!object.Equals(PlayableArea, other.PlayableArea)) return false;
      // The list comparison is element by element and order-sensitive, so the same points in a
      // different order make the messages unequal.
      if(!startLocations_.Equals(other.startLocations_)) return false;
      // Unknown fields count as well: two messages with identical known fields but different
      // unrecognized data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each present field's hash; absent submessages add nothing,
      // consistent with Equals treating them as null.
      int hash = 1;
      if (mapSize_ != null) hash ^= MapSize.GetHashCode();
      if (pathingGrid_ != null) hash ^= PathingGrid.GetHashCode();
      if (terrainHeight_ != null) hash ^= TerrainHeight.GetHashCode();
      if (placementGrid_ != null) hash ^= PlacementGrid.GetHashCode();
      if (playableArea_ != null) hash ^= PlayableArea.GetHashCode();
      // The list hash is always mixed in, even when empty.
      hash ^= startLocations_.GetHashCode();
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
      // A submessage is written only when set; writing the tag byte first and then WriteMessage
      // emits its length prefix followed by its bytes.
      if (mapSize_ != null) {
        // 10 is the precomputed wire tag for field 1 (1 << 3 | 2); the later tags 18, 26, 34 and
        // 42 follow the same rule for fields 2 to 5.
        output.WriteRawTag(10);
        output.WriteMessage(MapSize);
      }
      if (pathingGrid_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(PathingGrid);
      }
      if (terrainHeight_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(TerrainHeight);
      }
      if (placementGrid_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(PlacementGrid);
      }
      if (playableArea_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(PlayableArea);
      }
      // Writes one tag-50 record per start location; an empty list writes nothing.
      startLocations_.WriteTo(output, _repeated_startLocations_codec);
      // Unknown fields go last, after all known fields, so bytes this class did not understand are
      // passed through rather than dropped.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (mapSize_ != null) {
        // The leading 1 is the single tag byte, since every tag here is below 128 and fits in one
        // varint byte; ComputeMessageSize adds the length prefix and body. Any change to WriteTo
        // must be mirrored here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MapSize);
      }
      if (pathingGrid_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PathingGrid);
      }
      if (terrainHeight_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TerrainHeight);
      }
      if (placementGrid_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlacementGrid);
      }
      if (playableArea_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayableArea);
      }
      // Counts the tag, length prefix and body of each element, for example three points cost
      // three tag bytes plus their prefixed sizes.
      size += startLocations_.CalculateSize(_repeated_startLocations_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StartRaw other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      if (other.mapSize_ != null) {
        // An empty submessage is created on demand so the other's values can be merged into it;
        // fields set here but not in other are left as they are.
        if (mapSize_ == null) {
          mapSize_ = new global::SC2APIProtocol.Size2DI();
        }
        // Merges field by field instead of replacing, so a partly filled submessage in other
        // overwrites only what it sets.
        MapSize.MergeFrom(other.MapSize);
      }
      if (other.pathingGrid_ != null) {
        if (pathingGrid_ == null) {
          pathingGrid_ = new global::SC2APIProtocol.ImageData();
        }
        PathingGrid.MergeFrom(other.PathingGrid);
      }
      if (other.terrainHeight_ != null) {
        if (terrainHeight_ == null) {
          terrainHeight_ = new global::SC2APIProtocol.ImageData();
        }
        TerrainHeight.MergeFrom(other.TerrainHeight);
      }
      if (other.placementGrid_ != null) {
        if (placementGrid_ == null) {
          placementGrid_ = new global::SC2APIProtocol.ImageData();
        }
        PlacementGrid.MergeFrom(other.PlacementGrid);
      }
      if (other.playableArea_ != null) {
        if (playableArea_ == null) {
          playableArea_ = new global::SC2APIProtocol.RectangleI();
        }
        PlayableArea.MergeFrom(other.PlayableArea);
      }
      // Repeated fields append: merging a message with two start locations into one that already
      // has two leaves four, with duplicates kept.
      startLocations_.Add(other.startLocations_);
      // Combines both unknown-field sets; the helper can return a new set, so the result is
      // assigned back.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; there is no other exit, so
      // the stream must be bounded to this message.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag without a case, including a known field number with an unexpected wire type,
            // is stored instead of discarded so WriteTo can reproduce it.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // The tag values here must match those used in WriteTo, for example 10 for field 1.
          case 10: {
            if (mapSize_ == null) {
              mapSize_ = new global::SC2APIProtocol.Size2DI();
            }
            // Reads into the existing instance, so if field 1 appears twice in the input the
            // second occurrence merges into the first rather than replacing it.
            input.ReadMessage(mapSize_);
            break;
          }
          case 18: {
            if (pathingGrid_ == null) {
              pathingGrid_ = new global::SC2APIProtocol.ImageData();
            }
            input.ReadMessage(pathingGrid_);
            break;
          }
          case 26: {
            if (terrainHeight_ == null) {
              terrainHeight_ = new global::SC2APIProtocol.ImageData();
            }
            input.ReadMessage(terrainHeight_);
            break;
          }
          case 34: {
            if (placementGrid_ == null) {
              placementGrid_ = new global::SC2APIProtocol.ImageData();
            }
            input.ReadMessage(placementGrid_);
            break;
          }
          case 42: {
            if (playableArea_ == null) {
              playableArea_ = new global::SC2APIProtocol.RectangleI();
            }
            input.ReadMessage(playableArea_);
            break;
          }
          case 50: {
            // Each tag-50 record adds one Point2D read through the codec's parser; records keep
            // their input order.
            startLocations_.AddEntriesFrom(input, _repeated_startLocations_codec);
            break;
          }
        }
      }
    }

  }
  #endregion
}

#endregion Designer generated code
