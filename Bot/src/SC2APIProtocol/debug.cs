/*
 * Defines four protocol buffer message classes for debug requests: a process test with a delay, a
 * float score, a game-end result, and a change to a unit's energy, life or shields value for one
 * unit tag. Each class keeps its data in private backing fields behind plain properties. A field
 * equal to zero counts as absent: WriteTo and CalculateSize skip it, MergeFrom of another message
 * ignores it, and the hash leaves it out. Reading goes through MergeFrom of a CodedInputStream,
 * which sends known tags into fields and keeps every other tag in an unknown-field set that
 * WriteTo emits again after the known fields. The static Parser and Descriptor link each class to
 * the Google.Protobuf runtime and its reflection data.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SC2APIProtocol {

  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DebugTestProcess : pb::IMessage<DebugTestProcess> {
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not match; it stays null until
    /// one is seen, and it takes part in equality, hashing, size and output.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Shared parser whose factory builds an empty message, which parsing then fills through
    /// MergeFrom of a CodedInputStream.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<DebugTestProcess> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's schema by its position in the message list of the debug reflection
      // descriptor, so the index has to match the order of messages there.
      get { return global::SC2APIProtocol.DebugReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DebugTestProcess() {
    }

    /// <summary>
    /// Copies both scalar fields by value and clones the unknown-field set, so later edits to the
    /// copy's unknown fields do not reach the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DebugTestProcess(DebugTestProcess other) : this() {
      test_ = other.test_;
      delayMs_ = other.delayMs_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DebugTestProcess Clone() {
      return new DebugTestProcess(this);
    }

    /// <summary>Field number for the "test" field.</summary>
    public const int TestFieldNumber = 1;
    /// <summary>
    /// Zero is Unset, the proto3 default, and is never serialized, so after a round trip an
    /// explicit Unset and a missing field look the same.
    /// </summary>
    private global::SC2APIProtocol.DebugTestProcess.Types.Test test_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.DebugTestProcess.Types.Test Test {
      get { return test_; }
      set {
        test_ = value;
      }
    }

    /// <summary>Field number for the "delay_ms" field.</summary>
    public const int DelayMsFieldNumber = 2;
    private int delayMs_;
    /// <summary>
    /// Only used by hang and crash.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int DelayMs {
      get { return delayMs_; }
      set {
        delayMs_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // The as cast turns an object of any other type into null, which the typed overload answers
      // with false.
      return Equals(other as DebugTestProcess);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(DebugTestProcess other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Known fields are compared first, then the unknown-field sets must also match, so two
      // messages with the same values but different unread tags are unequal.
      if (Test != other.Test) return false;
      if (DelayMs != other.DelayMs) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-zero fields, so a message with every field at zero and no
      // unknown fields hashes to 1.
      int hash = 1;
      if (Test != 0) hash ^= Test.GetHashCode();
      if (DelayMs != 0) hash ^= DelayMs.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Gives JSON text for logs and debugging, not the binary wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero field produces no bytes at all, so Test = Unset with DelayMs = 0 and no unknown
      // fields serializes to an empty message.
      if (Test != 0) {
        // Tag 8 is field 1 with varint wire type, (1 << 3) | 0.
        output.WriteRawTag(8);
        output.WriteEnum((int) Test);
      }
      if (DelayMs != 0) {
        // Tag 16 is field 2 with varint wire type, (2 << 3) | 0.
        output.WriteRawTag(16);
        output.WriteInt32(DelayMs);
      }
      // Unknown fields are written last, so tags read but not matched are sent on again with their
      // content intact.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (Test != 0) {
        // One tag byte plus the varint length of the enum number; Crash (2) fits in one byte, so
        // this adds 2.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Test);
      }
      if (DelayMs != 0) {
        // For DelayMs = 300 this adds 1 + 2 = 3 bytes, since 300 needs two varint bytes; a
        // negative delay is sign-extended and takes ten.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DelayMs);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(DebugTestProcess other) {
      // A null source merges nothing and leaves this message as it was.
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so merging cannot reset a field to zero; a source with
      // DelayMs = 0 keeps this message's delay.
      if (other.Test != 0) {
        Test = other.Test;
      }
      if (other.DelayMs != 0) {
        DelayMs = other.DelayMs;
      }
      // Unknown fields from both messages are combined, not replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of its current limit, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not matched below, including a known field number sent with another wire
            // type, is kept as an unknown field.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The raw number is cast without a range check, so an enum number not listed in Test
            // is kept as that number.
            test_ = (global::SC2APIProtocol.DebugTestProcess.Types.Test) input.ReadEnum();
            break;
          }
          case 16: {
            DelayMs = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Factory behind Parser; each parse starts from a fresh empty instance.
    /// </summary>
    private static readonly pb::MessageParser<DebugTestProcess> _parser = new pb::MessageParser<DebugTestProcess>(() => new DebugTestProcess());

    #region Nested types
    /// <summary>Container for nested types declared in the DebugTestProcess message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// OriginalName maps each member to its schema name; Unset at 0 is the default and is never
      /// written.
      /// </summary>
      public enum Test {
        [pbr::OriginalName("Test_UNSET")] Unset = 0,
        [pbr::OriginalName("hang")] Hang = 1,
        [pbr::OriginalName("crash")] Crash = 2,
        [pbr::OriginalName("exit")] Exit = 3,
      }

    }
    #endregion

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DebugSetScore : pb::IMessage<DebugSetScore> {
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<DebugSetScore> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Position 11 in the same descriptor list; it must follow the order of messages in the
      // reflection data.
      get { return global::SC2APIProtocol.DebugReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DebugSetScore() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DebugSetScore(DebugSetScore other) : this() {
      score_ = other.score_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DebugSetScore Clone() {
      return new DebugSetScore(this);
    }

    /// <summary>Field number for the "score" field.</summary>
    public const int ScoreFieldNumber = 1;
    /// <summary>
    /// Held as a 32-bit float and written as a fixed four-byte value, not as a varint.
    /// </summary>
    private float score_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float Score {
      get { return score_; }
      set {
        score_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as DebugSetScore);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(DebugSetScore other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Floats are compared by bit pattern, so a NaN equals a NaN with the same bits, while 0.0
      // and -0.0 are unequal.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Score, other.Score)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // Uses the same bitwise view of the float as Equals, so equal messages get equal hashes.
      if (Score != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Score);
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
      // Negative zero compares equal to 0F here, so it is skipped just like zero.
      if (Score != 0F) {
        // Tag 13 is field 1 with wire type 5, a fixed 32-bit value: (1 << 3) | 5.
        output.WriteRawTag(13);
        output.WriteFloat(Score);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (Score != 0F) {
        // One tag byte plus the four fixed bytes of a float, so the size is 5 whatever the score
        // is.
        size += 1 + 4;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(DebugSetScore other) {
      if (other == null) {
        return;
      }
      // As in the other merges, a zero score in the source never clears this one.
      if (other.Score != 0F) {
        Score = other.Score;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Only the fixed32 form of field 1 goes into Score; any other encoding of it falls to
          // the default branch.
          case 13: {
            Score = input.ReadFloat();
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<DebugSetScore> _parser = new pb::MessageParser<DebugSetScore>(() => new DebugSetScore());
  }

  /// <summary>
  ///Ends the current game (for when you realize you're losing and will take too long)
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DebugEndGame : pb::IMessage<DebugEndGame> {
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<DebugEndGame> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Position 12 in the descriptor's message list.
      get { return global::SC2APIProtocol.DebugReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DebugEndGame() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DebugEndGame(DebugEndGame other) : this() {
      endResult_ = other.endResult_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DebugEndGame Clone() {
      return new DebugEndGame(this);
    }

    /// <summary>Field number for the "end_result" field.</summary>
    public const int EndResultFieldNumber = 1;
    /// <summary>
    /// Unset (0) means no result was chosen and keeps field 1 off the wire.
    /// </summary>
    private global::SC2APIProtocol.DebugEndGame.Types.EndResult endResult_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.DebugEndGame.Types.EndResult EndResult {
      get { return endResult_; }
      set {
        endResult_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as DebugEndGame);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(DebugEndGame other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Only the result and the unknown fields decide equality, as the message has no other field.
      if (EndResult != other.EndResult) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // A message with EndResult = Unset and no unknown fields hashes to 1.
      if (EndResult != 0) hash ^= EndResult.GetHashCode();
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
      // Tag 8 again marks field 1 as a varint.
      if (EndResult != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) EndResult);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (EndResult != 0) {
        // Surrender (1) or DeclareVictory (2) each fit in one varint byte, so a set result adds 2.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) EndResult);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(DebugEndGame other) {
      if (other == null) {
        return;
      }
      // A source left at Unset keeps this message's current result.
      if (other.EndResult != 0) {
        EndResult = other.EndResult;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // Numbers not listed in EndResult pass the cast and are stored as they are.
            endResult_ = (global::SC2APIProtocol.DebugEndGame.Types.EndResult) input.ReadEnum();
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<DebugEndGame> _parser = new pb::MessageParser<DebugEndGame>(() => new DebugEndGame());

    #region Nested types
    /// <summary>Container for nested types declared in the DebugEndGame message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// Unset at 0 is the default; the other two members are the results that can be sent.
      /// </summary>
      public enum EndResult {
        [pbr::OriginalName("EndResult_UNSET")] Unset = 0,
        [pbr::OriginalName("Surrender")] Surrender = 1,
        [pbr::OriginalName("DeclareVictory")] DeclareVictory = 2,
      }

    }
    #endregion

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DebugSetUnitValue : pb::IMessage<DebugSetUnitValue> {
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<DebugSetUnitValue> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Position 13 in the descriptor's message list.
      get { return global::SC2APIProtocol.DebugReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DebugSetUnitValue() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DebugSetUnitValue(DebugSetUnitValue other) : this() {
      // Copies the stat kind, the amount and the unit tag by value, and clones the unknown fields.
      unitValue_ = other.unitValue_;
      value_ = other.value_;
      unitTag_ = other.unitTag_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DebugSetUnitValue Clone() {
      return new DebugSetUnitValue(this);
    }

    /// <summary>Field number for the "unit_value" field.</summary>
    public const int UnitValueFieldNumber = 1;
    /// <summary>
    /// Chooses which unit stat Value applies to; Unset (0) is not written.
    /// </summary>
    private global::SC2APIProtocol.DebugSetUnitValue.Types.UnitValue unitValue_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.DebugSetUnitValue.Types.UnitValue UnitValue {
      get { return unitValue_; }
      set {
        unitValue_ = value;
      }
    }

    /// <summary>Field number for the "value" field.</summary>
    public const int ValueFieldNumber = 2;
    private float value_;
    /// <summary>
    ///Value depends on what unit_value is set to, it's just the amount to increment a value by, so if unit health is at 10 and value is set to 5, it'll set unit health to 15
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float Value {
      get { return value_; }
      set {
        value_ = value;
      }
    }

    /// <summary>Field number for the "unit_tag" field.</summary>
    public const int UnitTagFieldNumber = 3;
    /// <summary>
    /// Zero is the proto3 default and is not serialized, so a tag of 0 leaves field 3 absent from
    /// the output.
    /// </summary>
    private ulong unitTag_;
    /// <summary>
    ///leave unit-tag empty to do this to all of your units
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ulong UnitTag {
      get { return unitTag_; }
      set {
        unitTag_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as DebugSetUnitValue);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(DebugSetUnitValue other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Checks the stat kind, then the amount by bit pattern, then the unit tag; the first
      // difference returns false.
      if (UnitValue != other.UnitValue) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Value, other.Value)) return false;
      if (UnitTag != other.UnitTag) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (UnitValue != 0) hash ^= UnitValue.GetHashCode();
      if (Value != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Value);
      // A zero unit tag adds nothing, matching the rule that zero fields are not written.
      if (UnitTag != 0UL) hash ^= UnitTag.GetHashCode();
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
      // Fields are written in field-number order, 1, 2 and 3, before any unknown fields.
      if (UnitValue != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) UnitValue);
      }
      if (Value != 0F) {
        // Tag 21 is field 2 as a fixed 32-bit value, (2 << 3) | 5.
        output.WriteRawTag(21);
        output.WriteFloat(Value);
      }
      if (UnitTag != 0UL) {
        // Tag 24 is field 3 as a varint, (3 << 3) | 0.
        output.WriteRawTag(24);
        output.WriteUInt64(UnitTag);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (UnitValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) UnitValue);
      }
      if (Value != 0F) {
        // Tag byte plus four float bytes, the same fixed cost as the score message.
        size += 1 + 4;
      }
      if (UnitTag != 0UL) {
        // Tag byte plus the varint length of the unit tag, from 1 to 10 bytes; a tag of 1000 adds
        // 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(UnitTag);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(DebugSetUnitValue other) {
      if (other == null) {
        return;
      }
      // Each field is taken from the source only when non-zero, so a partial merge keeps the other
      // values here.
      if (other.UnitValue != 0) {
        UnitValue = other.UnitValue;
      }
      if (other.Value != 0F) {
        Value = other.Value;
      }
      if (other.UnitTag != 0UL) {
        UnitTag = other.UnitTag;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag gives 0; a field that appears twice keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            unitValue_ = (global::SC2APIProtocol.DebugSetUnitValue.Types.UnitValue) input.ReadEnum();
            break;
          }
          case 21: {
            Value = input.ReadFloat();
            break;
          }
          case 24: {
            // Unit tags are unsigned varints, so the full 64-bit range is read without sign
            // handling.
            UnitTag = input.ReadUInt64();
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<DebugSetUnitValue> _parser = new pb::MessageParser<DebugSetUnitValue>(() => new DebugSetUnitValue());

    #region Nested types
    /// <summary>Container for nested types declared in the DebugSetUnitValue message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// Unset at 0 is the default and is never sent; Energy, Life and Shields are the stats that
      /// can be targeted.
      /// </summary>
      public enum UnitValue {
        [pbr::OriginalName("UnitValue_UNSET")] Unset = 0,
        [pbr::OriginalName("Energy")] Energy = 1,
        [pbr::OriginalName("Life")] Life = 2,
        [pbr::OriginalName("Shields")] Shields = 3,
      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
