#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SC2APIProtocol {

  /// <summary>Holder for reflection information generated from s2clientprotocol/query.proto</summary>
  public static class QueryReflection {
    #region Descriptor
    /// <summary>File descriptor for s2clientprotocol/query.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the cached field. The runtime runs the static constructor before the first access
      // to any static member, so this never returns an unset value.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor, then shared by every reader and never reassigned.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs at most once per application domain. If it throws, every later use of the class fails
    /// with a TypeInitializationException rather than retrying.
    /// </summary>
    static QueryReflection() {
      // The segments are joined into one base64 string before decoding. A malformed result makes
      // FromBase64String throw a FormatException, so the segments must stay intact as a unit.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxzMmNsaWVudHByb3RvY29sL3F1ZXJ5LnByb3RvEg5TQzJBUElQcm90b2Nv",
            "bBodczJjbGllbnRwcm90b2NvbC9jb21tb24ucHJvdG8aHHMyY2xpZW50cHJv",
            "dG9jb2wvZXJyb3IucHJvdG8i8AEKDFJlcXVlc3RRdWVyeRI0CgdwYXRoaW5n",
            "GAEgAygLMiMuU0MyQVBJUHJvdG9jb2wuUmVxdWVzdFF1ZXJ5UGF0aGluZxJB",
            "CglhYmlsaXRpZXMYAiADKAsyLi5TQzJBUElQcm90b2NvbC5SZXF1ZXN0UXVl",
            "cnlBdmFpbGFibGVBYmlsaXRpZXMSQQoKcGxhY2VtZW50cxgDIAMoCzItLlND",
            "MkFQSVByb3RvY29sLlJlcXVlc3RRdWVyeUJ1aWxkaW5nUGxhY2VtZW50EiQK",
            "HGlnbm9yZV9yZXNvdXJjZV9yZXF1aXJlbWVudHMYBCABKAgizgEKDVJlc3Bv",
            "bnNlUXVlcnkSNQoHcGF0aGluZxgBIAMoCzIkLlNDMkFQSVByb3RvY29sLlJl",
            "c3BvbnNlUXVlcnlQYXRoaW5nEkIKCWFiaWxpdGllcxgCIAMoCzIvLlNDMkFQ",
            "SVByb3RvY29sLlJlc3BvbnNlUXVlcnlBdmFpbGFibGVBYmlsaXRpZXMSQgoK",
            "cGxhY2VtZW50cxgDIAMoCzIuLlNDMkFQSVByb3RvY29sLlJlc3BvbnNlUXVl",
            "cnlCdWlsZGluZ1BsYWNlbWVudCKKAQoTUmVxdWVzdFF1ZXJ5UGF0aGluZxIs",
            "CglzdGFydF9wb3MYASABKAsyFy5TQzJBUElQcm90b2NvbC5Qb2ludDJESAAS",
            "EgoIdW5pdF90YWcYAiABKARIABIoCgdlbmRfcG9zGAMgASgLMhcuU0MyQVBJ",
            "UHJvdG9jb2wuUG9pbnQyREIHCgVzdGFydCIoChRSZXNwb25zZVF1ZXJ5UGF0",
            "aGluZxIQCghkaXN0YW5jZRgBIAEoAiIyCh5SZXF1ZXN0UXVlcnlBdmFpbGFi",
            "bGVBYmlsaXRpZXMSEAoIdW5pdF90YWcYASABKAQifgofUmVzcG9uc2VRdWVy",
            "eUF2YWlsYWJsZUFiaWxpdGllcxIzCglhYmlsaXRpZXMYASADKAsyIC5TQzJB",
            "UElQcm90b2NvbC5BdmFpbGFibGVBYmlsaXR5EhAKCHVuaXRfdGFnGAIgASgE",
            "EhQKDHVuaXRfdHlwZV9pZBgDIAEoDSJ6Ch1SZXF1ZXN0UXVlcnlCdWlsZGlu",
            "Z1BsYWNlbWVudBISCgphYmlsaXR5X2lkGAEgASgFEisKCnRhcmdldF9wb3MY",
            "AiABKAsyFy5TQzJBUElQcm90b2NvbC5Qb2ludDJEEhgKEHBsYWNpbmdfdW5p",
            "dF90YWcYAyABKAQiTgoeUmVzcG9uc2VRdWVyeUJ1aWxkaW5nUGxhY2VtZW50",
            "EiwKBnJlc3VsdBgBIAEoDjIcLlNDMkFQSVByb3RvY29sLkFjdGlvblJlc3Vs",
            "dGIGcHJvdG8z"));
      // Reading CommonReflection.Descriptor and ErrorReflection.Descriptor here forces those
      // classes to initialize before this one finishes. Each GeneratedClrTypeInfo pairs a message
      // class with its static Parser and its property names. RequestQueryPathing alone also lists
      // a oneof name, Start. The entries and names are matched to the descriptor's messages and
      // fields by position, so their order matters.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::SC2APIProtocol.CommonReflection.Descriptor, global::SC2APIProtocol.ErrorReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.RequestQuery), global::SC2APIProtocol.RequestQuery.Parser, new[]{ "Pathing", "Abilities", "Placements", "IgnoreResourceRequirements" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ResponseQuery), global::SC2APIProtocol.ResponseQuery.Parser, new[]{ "Pathing", "Abilities", "Placements" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.RequestQueryPathing), global::SC2APIProtocol.RequestQueryPathing.Parser, new[]{ "StartPos", "UnitTag", "EndPos" }, new[]{ "Start" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ResponseQueryPathing), global::SC2APIProtocol.ResponseQueryPathing.Parser, new[]{ "Distance" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.RequestQueryAvailableAbilities), global::SC2APIProtocol.RequestQueryAvailableAbilities.Parser, new[]{ "UnitTag" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ResponseQueryAvailableAbilities), global::SC2APIProtocol.ResponseQueryAvailableAbilities.Parser, new[]{ "Abilities", "UnitTag", "UnitTypeId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.RequestQueryBuildingPlacement), global::SC2APIProtocol.RequestQueryBuildingPlacement.Parser, new[]{ "AbilityId", "TargetPos", "PlacingUnitTag" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ResponseQueryBuildingPlacement), global::SC2APIProtocol.ResponseQueryBuildingPlacement.Parser, new[]{ "Result" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
