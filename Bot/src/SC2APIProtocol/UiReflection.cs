/*
 * Builds, once, the file descriptor that gives reflection access to the UI messages and their
 * nested enums. A static constructor turns a base64 text into serialized descriptor bytes. It
 * passes them, with an empty dependency list and a table of CLR type entries, to
 * FileDescriptor.FromGeneratedCode. Descriptor returns the result, and message classes such as
 * ObservationUI find their own descriptor by indexing its MessageTypes. The table ties each
 * message to its class, parser and property names. Its order and names must therefore stay in step
 * with the serialized bytes and with the classes they describe.
 */
#pragma warning disable 1591, 0612, 0414, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace SC2APIProtocol {
  /// <summary>Holder for reflection information generated from s2clientprotocol/ui.proto</summary>
  public static class UiReflection {
    #region Descriptor
    /// <summary>
    /// Set only by the static constructor, which the runtime runs before any static member is first
    /// accessed, so code outside this class does not observe it before assignment.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Every message's static Descriptor property selects its entry from this descriptor's
    /// MessageTypes by position, with ObservationUI taking index 0.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
        get { return descriptor; }
    }

    /// <summary>
    /// Runs once per application domain; if decoding or building throws, the runtime raises a
    /// TypeInitializationException on that access and on every later use of the class.
    /// </summary>
    static UiReflection() {
      // string.Concat joins the pieces into one base64 text before decoding, so they must stay
      // whole and in order; Convert.FromBase64String throws a FormatException if the joined text
      // is not valid base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlzMmNsaWVudHByb3RvY29sL3VpLnByb3RvEg5TQzJBUElQcm90b2NvbCKG",
            "AgoNT2JzZXJ2YXRpb25VSRIsCgZncm91cHMYASADKAsyHC5TQzJBUElQcm90",
            "b2NvbC5Db250cm9sR3JvdXASLQoGc2luZ2xlGAIgASgLMhsuU0MyQVBJUHJv",
            "dG9jb2wuU2luZ2xlUGFuZWxIABIrCgVtdWx0aRgDIAEoCzIaLlNDMkFQSVBy",
            "b3RvY29sLk11bHRpUGFuZWxIABIrCgVjYXJnbxgEIAEoCzIaLlNDMkFQSVBy",
            "b3RvY29sLkNhcmdvUGFuZWxIABI1Cgpwcm9kdWN0aW9uGAUgASgLMh8uU0My",
            "QVBJUHJvdG9jb2wuUHJvZHVjdGlvblBhbmVsSABCBwoFcGFuZWwiVAoMQ29u",
            "dHJvbEdyb3VwEhsKE2NvbnRyb2xfZ3JvdXBfaW5kZXgYASABKA0SGAoQbGVh",
            "ZGVyX3VuaXRfdHlwZRgCIAEoDRINCgVjb3VudBgDIAEoDSLIAQoIVW5pdElu",
            "Zm8SEQoJdW5pdF90eXBlGAEgASgNEhcKD3BsYXllcl9yZWxhdGl2ZRgCIAEo",
            "DRIOCgZoZWFsdGgYAyABKAUSDwoHc2hpZWxkcxgEIAEoBRIOCgZlbmVyZ3kY",
            "BSABKAUSHQoVdHJhbnNwb3J0X3Nsb3RzX3Rha2VuGAYgASgFEhYKDmJ1aWxk",
            "X3Byb2dyZXNzGAcgASgCEigKBmFkZF9vbhgIIAEoCzIYLlNDMkFQSVByb3Rv",
            "Y29sLlVuaXRJbmZvIjUKC1NpbmdsZVBhbmVsEiYKBHVuaXQYASABKAsyGC5T",
            "QzJBUElQcm90b2NvbC5Vbml0SW5mbyI1CgpNdWx0aVBhbmVsEicKBXVuaXRz",
            "GAEgAygLMhguU0MyQVBJUHJvdG9jb2wuVW5pdEluZm8iewoKQ2FyZ29QYW5l",
            "bBImCgR1bml0GAEgASgLMhguU0MyQVBJUHJvdG9jb2wuVW5pdEluZm8SLAoK",
            "cGFzc2VuZ2VycxgCIAMoCzIYLlNDMkFQSVByb3RvY29sLlVuaXRJbmZvEhcK",
            "D3Nsb3RzX2F2YWlsYWJsZRgDIAEoBSJoCg9Qcm9kdWN0aW9uUGFuZWwSJgoE",
            "dW5pdBgBIAEoCzIYLlNDMkFQSVByb3RvY29sLlVuaXRJbmZvEi0KC2J1aWxk",
            "X3F1ZXVlGAIgAygLMhguU0MyQVBJUHJvdG9jb2wuVW5pdEluZm8i2gQKCEFj",
            "dGlvblVJEjsKDWNvbnRyb2xfZ3JvdXAYASABKAsyIi5TQzJBUElQcm90b2Nv",
            "bC5BY3Rpb25Db250cm9sR3JvdXBIABI3CgtzZWxlY3RfYXJteRgCIAEoCzIg",
            "LlNDMkFQSVByb3RvY29sLkFjdGlvblNlbGVjdEFybXlIABJCChFzZWxlY3Rf",
            "d2FycF9nYXRlcxgDIAEoCzIlLlNDMkFQSVByb3RvY29sLkFjdGlvblNlbGVj",
            "dFdhcnBHYXRlc0gAEjkKDHNlbGVjdF9sYXJ2YRgEIAEoCzIhLlNDMkFQSVBy",
            "b3RvY29sLkFjdGlvblNlbGVjdExhcnZhSAASRAoSc2VsZWN0X2lkbGVfd29y",
            "a2VyGAUgASgLMiYuU0MyQVBJUHJvdG9jb2wuQWN0aW9uU2VsZWN0SWRsZVdv",
            "cmtlckgAEjcKC211bHRpX3BhbmVsGAYgASgLMiAuU0MyQVBJUHJvdG9jb2wu",
            "QWN0aW9uTXVsdGlQYW5lbEgAEj0KC2NhcmdvX3BhbmVsGAcgASgLMiYuU0My",
            "QVBJUHJvdG9jb2wuQWN0aW9uQ2FyZ29QYW5lbFVubG9hZEgAElAKEHByb2R1",
            "Y3Rpb25fcGFuZWwYCCABKAsyNC5TQzJBUElQcm90b2NvbC5BY3Rpb25Qcm9k",
            "dWN0aW9uUGFuZWxSZW1vdmVGcm9tUXVldWVIABI/Cg90b2dnbGVfYXV0b2Nh",
            "c3QYCSABKAsyJC5TQzJBUElQcm90b2NvbC5BY3Rpb25Ub2dnbGVBdXRvY2Fz",
            "dEgAQggKBmFjdGlvbiLyAQoSQWN0aW9uQ29udHJvbEdyb3VwEkUKBmFjdGlv",
            "bhgBIAEoDjI1LlNDMkFQSVByb3RvY29sLkFjdGlvbkNvbnRyb2xHcm91cC5D",
            "b250cm9sR3JvdXBBY3Rpb24SGwoTY29udHJvbF9ncm91cF9pbmRleBgCIAEo",
            "DSJ4ChJDb250cm9sR3JvdXBBY3Rpb24SHAoYQ29udHJvbEdyb3VwQWN0aW9u",
            "X1VOU0VUEAASCgoGUmVjYWxsEAESBwoDU2V0EAISCgoGQXBwZW5kEAMSDwoL",
            "U2V0QW5kU3RlYWwQBBISCg5BcHBlbmRBbmRTdGVhbBAFIikKEEFjdGlvblNl",
            "bGVjdEFybXkSFQoNc2VsZWN0aW9uX2FkZBgBIAEoCCIuChVBY3Rpb25TZWxl",
            "Y3RXYXJwR2F0ZXMSFQoNc2VsZWN0aW9uX2FkZBgBIAEoCCITChFBY3Rpb25T",
            "ZWxlY3RMYXJ2YSKSAQoWQWN0aW9uU2VsZWN0SWRsZVdvcmtlchI5CgR0eXBl",
            "GAEgASgOMisuU0MyQVBJUHJvdG9jb2wuQWN0aW9uU2VsZWN0SWRsZVdvcmtl",
            "ci5UeXBlIj0KBFR5cGUSDgoKVHlwZV9VTlNFVBAAEgcKA1NldBABEgcKA0Fk",
            "ZBACEgcKA0FsbBADEgoKBkFkZEFsbBAEIsMBChBBY3Rpb25NdWx0aVBhbmVs",
            "EjMKBHR5cGUYASABKA4yJS5TQzJBUElQcm90b2NvbC5BY3Rpb25NdWx0aVBh",
            "bmVsLlR5cGUSEgoKdW5pdF9pbmRleBgCIAEoBSJmCgRUeXBlEg4KClR5cGVf",
            "VU5TRVQQABIQCgxTaW5nbGVTZWxlY3QQARIQCgxEZXNlbGVjdFVuaXQQAhIT",
            "Cg9TZWxlY3RBbGxPZlR5cGUQAxIVChFEZXNlbGVjdEFsbE9mVHlwZRAEIiwK",
            "FkFjdGlvbkNhcmdvUGFuZWxVbmxvYWQSEgoKdW5pdF9pbmRleBgBIAEoBSI6",
            "CiRBY3Rpb25Qcm9kdWN0aW9uUGFuZWxSZW1vdmVGcm9tUXVldWUSEgoKdW5p",
            "dF9pbmRleBgBIAEoBSIqChRBY3Rpb25Ub2dnbGVBdXRvY2FzdBISCgphYmls",
            "aXR5X2lkGAEgASgFYgZwcm90bzM="));
      // The empty array declares that no other descriptor files are required. The outer
      // GeneratedClrTypeInfo gets null because no top-level enums are registered, then one entry
      // per message, matched to the descriptor's messages by position. Each entry gives the class,
      // its parser, property names in field order, oneof names (Panel for ObservationUI, Action
      // for ActionUI), nested enum types and nested messages. Only ActionControlGroup,
      // ActionSelectIdleWorker and ActionMultiPanel list nested enums, no entry lists nested
      // messages, and ActionSelectLarva passes null for its property names.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ObservationUI), global::SC2APIProtocol.ObservationUI.Parser, new[]{ "Groups", "Single", "Multi", "Cargo", "Production" }, new[]{ "Panel" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ControlGroup), global::SC2APIProtocol.ControlGroup.Parser, new[]{ "ControlGroupIndex", "LeaderUnitType", "Count" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.UnitInfo), global::SC2APIProtocol.UnitInfo.Parser, new[]{ "UnitType", "PlayerRelative", "Health", "Shields", "Energy", "TransportSlotsTaken", "BuildProgress", "AddOn" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.SinglePanel), global::SC2APIProtocol.SinglePanel.Parser, new[]{ "Unit" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.MultiPanel), global::SC2APIProtocol.MultiPanel.Parser, new[]{ "Units" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.CargoPanel), global::SC2APIProtocol.CargoPanel.Parser, new[]{ "Unit", "Passengers", "SlotsAvailable" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ProductionPanel), global::SC2APIProtocol.ProductionPanel.Parser, new[]{ "Unit", "BuildQueue" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionUI), global::SC2APIProtocol.ActionUI.Parser, new[]{ "ControlGroup", "SelectArmy", "SelectWarpGates", "SelectLarva", "SelectIdleWorker", "MultiPanel", "CargoPanel", "ProductionPanel", "ToggleAutocast" }, new[]{ "Action" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionControlGroup), global::SC2APIProtocol.ActionControlGroup.Parser, new[]{ "Action", "ControlGroupIndex" }, null, new[]{ typeof(global::SC2APIProtocol.ActionControlGroup.Types.ControlGroupAction) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionSelectArmy), global::SC2APIProtocol.ActionSelectArmy.Parser, new[]{ "SelectionAdd" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionSelectWarpGates), global::SC2APIProtocol.ActionSelectWarpGates.Parser, new[]{ "SelectionAdd" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionSelectLarva), global::SC2APIProtocol.ActionSelectLarva.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionSelectIdleWorker), global::SC2APIProtocol.ActionSelectIdleWorker.Parser, new[]{ "Type" }, null, new[]{ typeof(global::SC2APIProtocol.ActionSelectIdleWorker.Types.Type) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionMultiPanel), global::SC2APIProtocol.ActionMultiPanel.Parser, new[]{ "Type", "UnitIndex" }, null, new[]{ typeof(global::SC2APIProtocol.ActionMultiPanel.Types.Type) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionCargoPanelUnload), global::SC2APIProtocol.ActionCargoPanelUnload.Parser, new[]{ "UnitIndex" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionProductionPanelRemoveFromQueue), global::SC2APIProtocol.ActionProductionPanelRemoveFromQueue.Parser, new[]{ "UnitIndex" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ActionToggleAutocast), global::SC2APIProtocol.ActionToggleAutocast.Parser, new[]{ "AbilityId" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
