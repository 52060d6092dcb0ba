/*
 * Builds the descriptor for the score messages and defines the Score message. ScoreReflection's
 * static constructor turns embedded Base64 text into a file descriptor and ties four CLR types to
 * their parsers and property names; Score.Descriptor then picks its own entry from that
 * descriptor. Score holds a ScoreType enum, an int score and a nested ScoreDetails message. It
 * serializes, sizes, parses and merges these in field-number order, leaving out fields at default
 * values. A nested ScoreDetails that is present is merged field by field into any existing
 * instance instead of replacing it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SC2APIProtocol {

  /// <summary>Holder for reflection information generated from s2clientprotocol/score.proto</summary>
  public static class ScoreReflection {
    #region Descriptor
    /// <summary>File descriptor for s2clientprotocol/score.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The field is set by the static constructor, which the language runs before the first
      // access to any static member, so callers never see it null.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The descriptor is built once per application domain, before any member of ScoreReflection is
    /// used.
    /// </summary>
    static ScoreReflection() {
      // The string pieces are joined before Base64 decoding. Changing any piece corrupts the
      // descriptor bytes, the type initializer then throws, and ScoreReflection along with
      // everything that reads its Descriptor becomes unusable.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxzMmNsaWVudHByb3RvY29sL3Njb3JlLnByb3RvEg5TQzJBUElQcm90b2Nv",
            "bCK9AQoFU2NvcmUSMwoKc2NvcmVfdHlwZRgGIAEoDjIfLlNDMkFQSVByb3Rv",
            "Y29sLlNjb3JlLlNjb3JlVHlwZRINCgVzY29yZRgHIAEoBRIzCg1zY29yZV9k",
            "ZXRhaWxzGAggASgLMhwuU0MyQVBJUHJvdG9jb2wuU2NvcmVEZXRhaWxzIjsK",
            "CVNjb3JlVHlwZRITCg9TY29yZVR5cGVfVU5TRVQQABIOCgpDdXJyaWN1bHVt",
            "EAESCQoFTWVsZWUQAiJoChRDYXRlZ29yeVNjb3JlRGV0YWlscxIMCgRub25l",
            "GAEgASgCEgwKBGFybXkYAiABKAISDwoHZWNvbm9teRgDIAEoAhISCgp0ZWNo",
            "bm9sb2d5GAQgASgCEg8KB3VwZ3JhZGUYBSABKAIiQgoRVml0YWxTY29yZURl",
            "dGFpbHMSDAoEbGlmZRgBIAEoAhIPCgdzaGllbGRzGAIgASgCEg4KBmVuZXJn",
            "eRgDIAEoAiLWCQoMU2NvcmVEZXRhaWxzEhwKFGlkbGVfcHJvZHVjdGlvbl90",
            "aW1lGAEgASgCEhgKEGlkbGVfd29ya2VyX3RpbWUYAiABKAISGQoRdG90YWxf",
            "dmFsdWVfdW5pdHMYAyABKAISHgoWdG90YWxfdmFsdWVfc3RydWN0dXJlcxgE",
            "IAEoAhIaChJraWxsZWRfdmFsdWVfdW5pdHMYBSABKAISHwoXa2lsbGVkX3Zh",
            "bHVlX3N0cnVjdHVyZXMYBiABKAISGgoSY29sbGVjdGVkX21pbmVyYWxzGAcg",
            "ASgCEhkKEWNvbGxlY3RlZF92ZXNwZW5lGAggASgCEiAKGGNvbGxlY3Rpb25f",
            "cmF0ZV9taW5lcmFscxgJIAEoAhIfChdjb2xsZWN0aW9uX3JhdGVfdmVzcGVu",
            "ZRgKIAEoAhIWCg5zcGVudF9taW5lcmFscxgLIAEoAhIVCg1zcGVudF92ZXNw",
            "ZW5lGAwgASgCEjcKCWZvb2RfdXNlZBgNIAEoCzIkLlNDMkFQSVByb3RvY29s",
            "LkNhdGVnb3J5U2NvcmVEZXRhaWxzEj0KD2tpbGxlZF9taW5lcmFscxgOIAEo",
            "CzIkLlNDMkFQSVByb3RvY29sLkNhdGVnb3J5U2NvcmVEZXRhaWxzEjwKDmtp",
            "bGxlZF92ZXNwZW5lGA8gASgLMiQuU0MyQVBJUHJvdG9jb2wuQ2F0ZWdvcnlT",
            "Y29yZURldGFpbHMSOwoNbG9zdF9taW5lcmFscxgQIAEoCzIkLlNDMkFQSVBy",
            "b3RvY29sLkNhdGVnb3J5U2NvcmVEZXRhaWxzEjoKDGxvc3RfdmVzcGVuZRgR",
            "IAEoCzIkLlNDMkFQSVByb3RvY29sLkNhdGVnb3J5U2NvcmVEZXRhaWxzEkQK",
            "FmZyaWVuZGx5X2ZpcmVfbWluZXJhbHMYEiABKAsyJC5TQzJBUElQcm90b2Nv",
            "bC5DYXRlZ29yeVNjb3JlRGV0YWlscxJDChVmcmllbmRseV9maXJlX3Zlc3Bl",
            "bmUYEyABKAsyJC5TQzJBUElQcm90b2NvbC5DYXRlZ29yeVNjb3JlRGV0YWls",
            "cxI7Cg11c2VkX21pbmVyYWxzGBQgASgLMiQuU0MyQVBJUHJvdG9jb2wuQ2F0",
            "ZWdvcnlTY29yZURldGFpbHMSOgoMdXNlZF92ZXNwZW5lGBUgASgLMiQuU0My",
            "QVBJUHJvdG9jb2wuQ2F0ZWdvcnlTY29yZURldGFpbHMSQQoTdG90YWxfdXNl",
            "ZF9taW5lcmFscxgWIAEoCzIkLlNDMkFQSVByb3RvY29sLkNhdGVnb3J5U2Nv",
            "cmVEZXRhaWxzEkAKEnRvdGFsX3VzZWRfdmVzcGVuZRgXIAEoCzIkLlNDMkFQ",
            "SVByb3RvY29sLkNhdGVnb3J5U2NvcmVEZXRhaWxzEj0KEnRvdGFsX2RhbWFn",
            "ZV9kZWFsdBgYIAEoCzIhLlNDMkFQSVByb3RvY29sLlZpdGFsU2NvcmVEZXRh",
            "aWxzEj0KEnRvdGFsX2RhbWFnZV90YWtlbhgZIAEoCzIhLlNDMkFQSVByb3Rv",
            "Y29sLlZpdGFsU2NvcmVEZXRhaWxzEjcKDHRvdGFsX2hlYWxlZBgaIAEoCzIh",
            "LlNDMkFQSVByb3RvY29sLlZpdGFsU2NvcmVEZXRhaWxzYgZwcm90bzM="));
      // The empty FileDescriptor array means this descriptor imports no other file. Each
      // GeneratedClrTypeInfo entry pairs a CLR type with its parser and the property names used by
      // reflection, in the same order as the messages in the descriptor bytes. Only Score also
      // lists a nested enum type.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.Score), global::SC2APIProtocol.Score.Parser, new[]{ "ScoreType", "Score_", "ScoreDetails" }, null, new[]{ typeof(global::SC2APIProtocol.Score.Types.ScoreType) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.CategoryScoreDetails), global::SC2APIProtocol.CategoryScoreDetails.Parser, new[]{ "None", "Army", "Economy", "Technology", "Upgrade" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.VitalScoreDetails), global::SC2APIProtocol.VitalScoreDetails.Parser, new[]{ "Life", "Shields", "Energy" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SC2APIProtocol.ScoreDetails), global::SC2APIProtocol.ScoreDetails.Parser, new[]{ "IdleProductionTime", "IdleWorkerTime", "TotalValueUnits", "TotalValueStructures", "KilledValueUnits", "KilledValueStructures", "CollectedMinerals", "CollectedVespene", "CollectionRateMinerals", "CollectionRateVespene", "SpentMinerals", "SpentVespene", "FoodUsed", "KilledMinerals", "KilledVespene", "LostMinerals", "LostVespene", "FriendlyFireMinerals", "FriendlyFireVespene", "UsedMinerals", "UsedVespene", "TotalUsedMinerals", "TotalUsedVespene", "TotalDamageDealt", "TotalDamageTaken", "TotalHealed" }, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages
  public sealed class Score : pb::IMessage<Score> {
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<Score> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is the first message type in the score descriptor, matching Score's place as the
      // first entry in the GeneratedClrTypeInfo list.
      get { return global::SC2APIProtocol.ScoreReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Parsing starts from a fresh Score whose fields are all at their defaults.
    /// </summary>
    private static readonly pb::MessageParser<Score> _parser = new pb::MessageParser<Score>(() => new Score());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Score() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Score(Score other) : this() {
      scoreType_ = other.scoreType_;
      score_ = other.score_;
      // The nested message is deep-copied with Clone so the copy and the source do not share one
      // ScoreDetails; a null reference stays null.
      ScoreDetails = other.scoreDetails_ != null ? other.ScoreDetails.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Score Clone() {
      return new Score(this);
    }

    /// <summary>Field number for the "score_type" field.</summary>
    public const int ScoreTypeFieldNumber = 6;
    /// <summary>
    /// Unset (0) is the default and counts as absent: it is neither written nor hashed.
    /// </summary>
    private global::SC2APIProtocol.Score.Types.ScoreType scoreType_ = global::SC2APIProtocol.Score.Types.ScoreType.Unset;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.Score.Types.ScoreType ScoreType {
      get { return scoreType_; }
      set {
        scoreType_ = value;
      }
    }

    /// <summary>Field number for the "score" field.</summary>
    public const int Score_FieldNumber = 7;
    private int score_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Score_ {
      get { return score_; }
      set {
        score_ = value;
      }
    }

    /// <summary>Field number for the "score_details" field.</summary>
    public const int ScoreDetailsFieldNumber = 8;
    /// <summary>
    /// Null means the field is absent. A non-null but empty ScoreDetails is still written as its
    /// tag plus a zero length, which is 2 bytes, so null and empty serialize differently.
    /// </summary>
    private global::SC2APIProtocol.ScoreDetails scoreDetails_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.ScoreDetails ScoreDetails {
      get { return scoreDetails_; }
      set {
        scoreDetails_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as Score);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(Score other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ScoreType != other.ScoreType) return false;
      if (Score_ != other.Score_) return false;
      // object.Equals treats two nulls as equal and one null as unequal; otherwise it calls
      // ScoreDetails' own Equals.
      if (!object.Equals(ScoreDetails, other.ScoreDetails)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (ScoreType != global::SC2APIProtocol.Score.Types.ScoreType.Unset) hash ^= ScoreType.GetHashCode();
      if (Score_ != 0) hash ^= Score_.GetHashCode();
      // The nested hash is mixed in only when the message is present, in line with Equals and
      // WriteTo.
      if (scoreDetails_ != null) hash ^= ScoreDetails.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ScoreType != global::SC2APIProtocol.Score.Types.ScoreType.Unset) {
        // Raw tag 48 is field 6 with varint wire type (6 << 3 | 0).
        output.WriteRawTag(48);
        output.WriteEnum((int) ScoreType);
      }
      if (Score_ != 0) {
        // Raw tag 56 is field 7 with varint wire type (7 << 3 | 0).
        output.WriteRawTag(56);
        output.WriteInt32(Score_);
      }
      if (scoreDetails_ != null) {
        // Raw tag 66 is field 8 with length-delimited wire type (8 << 3 | 2); WriteMessage writes
        // the nested size and then its bytes.
        output.WriteRawTag(66);
        output.WriteMessage(ScoreDetails);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (ScoreType != global::SC2APIProtocol.Score.Types.ScoreType.Unset) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ScoreType);
      }
      if (Score_ != 0) {
        // Int32 values are written as varints, so a positive score such as 100 takes 1 byte, while
        // any negative score takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Score_);
      }
      if (scoreDetails_ != null) {
        // One tag byte plus ComputeMessageSize, which already counts the length prefix in front of
        // the nested bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ScoreDetails);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(Score other) {
      if (other == null) {
        return;
      }
      if (other.ScoreType != global::SC2APIProtocol.Score.Types.ScoreType.Unset) {
        ScoreType = other.ScoreType;
      }
      if (other.Score_ != 0) {
        Score_ = other.Score_;
      }
      // The nested message is created when missing and then merged into, so fields set only on
      // this side survive. The other message's instance is not adopted, so later changes to it do
      // not reach this one.
      if (other.scoreDetails_ != null) {
        if (scoreDetails_ == null) {
          scoreDetails_ = new global::SC2APIProtocol.ScoreDetails();
        }
        ScoreDetails.MergeFrom(other.ScoreDetails);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Fields may arrive in any order and more than once; for scalar fields the last value read
      // wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 48: {
            scoreType_ = (global::SC2APIProtocol.Score.Types.ScoreType) input.ReadEnum();
            break;
          }
          case 56: {
            Score_ = input.ReadInt32();
            break;
          }
          case 66: {
            // Every occurrence of field 8 merges into the same ScoreDetails instance, so repeated
            // occurrences combine rather than overwrite one another.
            if (scoreDetails_ == null) {
              scoreDetails_ = new global::SC2APIProtocol.ScoreDetails();
            }
            input.ReadMessage(scoreDetails_);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Score message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// The zero member, Unset, is the default a Score starts with and the value treated as absent
      /// when writing.
      /// </summary>
      public enum ScoreType {
        [pbr::OriginalName("ScoreType_UNSET")] Unset = 0,
        /// <summary>
        /// Curriculum.
        /// </summary>
        [pbr::OriginalName("Curriculum")] Curriculum = 1,
        /// <summary>
        /// Standard melee.
        /// </summary>
        [pbr::OriginalName("Melee")] Melee = 2,
      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
