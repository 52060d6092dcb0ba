/*
 * Defines two protocol buffer messages that read themselves tag by tag from a CodedInputStream,
 * write themselves with WriteTo and report their encoded length with CalculateSize. These three
 * methods must skip the same fields at the same default values, or the length reported up front
 * will not match the bytes written. The request keeps its replay source in a single oneof slot, so
 * a path and raw bytes can never both be set. The player record holds two nested messages, which
 * are null when absent, and two integers. Tags that are not recognized are kept in _unknownFields
 * and written back out, so a read-then-write round trip keeps them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SC2APIProtocol {

  /// <summary>
  /// The replay source lives in replay_ as either a string or a ByteString, and replayCase_ records
  /// which one it is, so setting one property throws away the other.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RequestReplayInfo : pb::IMessage<RequestReplayInfo> {
    /// <summary>
    /// The factory gives the parser an empty instance, which it then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<RequestReplayInfo> _parser = new pb::MessageParser<RequestReplayInfo>(() => new RequestReplayInfo());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in, which is why every use below
    /// checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "replay_path" field.</summary>
    public const int ReplayPathFieldNumber = 1;
    /// <summary>Field number for the "replay_data" field.</summary>
    public const int ReplayDataFieldNumber = 2;

    /// <summary>
    /// Invariant: replay_ is null exactly when replayCase_ is None, which holds at construction and
    /// after ClearReplay.
    /// </summary>
    private ReplayOneofCase replayCase_ = ReplayOneofCase.None;
    private object replay_;
    /// <summary>
    /// Each member's value equals the field number of the oneof member it names, and None (0) means
    /// neither is set.
    /// </summary>
    public enum ReplayOneofCase {
      None = 0,
      ReplayPath = 1,
      ReplayData = 2,
    }

    /// <summary>Field number for the "download_data" field.</summary>
    public const int DownloadDataFieldNumber = 3;
    /// <summary>
    /// False is the proto3 default, so a false value is never written and costs no bytes.
    /// </summary>
    private bool downloadData_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<RequestReplayInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is found by its position in the reflection class's message list, so that
      // list and this index must stay in step.
      get { return global::SC2APIProtocol.Sc2ApiReflection.Descriptor.MessageTypes[35]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RequestReplayInfo() {
    }

    /// <summary>
    /// Copies through the public setters so replayCase_ is set again along with replay_, and
    /// strings and ByteStrings are immutable, so sharing the references is enough.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RequestReplayInfo(RequestReplayInfo other) : this() {
      downloadData_ = other.downloadData_;
      switch (other.ReplayCase) {
        case ReplayOneofCase.ReplayPath:
          ReplayPath = other.ReplayPath;
          break;
        case ReplayOneofCase.ReplayData:
          ReplayData = other.ReplayData;
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RequestReplayInfo Clone() {
      return new RequestReplayInfo(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ReplayPath {
      // Returns "" when the other case, or no case, is active, so an empty result can't tell an
      // unset path from an empty one; check ReplayCase for that.
      get { return replayCase_ == ReplayOneofCase.ReplayPath ? (string) replay_ : ""; }
      set {
        // A null value throws instead of clearing the field; use ClearReplay to clear it, and note
        // that assigning "" still selects ReplayPath and gets written as tag 10 with length 0.
        replay_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        replayCase_ = ReplayOneofCase.ReplayPath;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pb::ByteString ReplayData {
      // Returns ByteString.Empty rather than null when bytes are not the active case.
      get { return replayCase_ == ReplayOneofCase.ReplayData ? (pb::ByteString) replay_ : pb::ByteString.Empty; }
      set {
        replay_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        replayCase_ = ReplayOneofCase.ReplayData;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool DownloadData {
      get { return downloadData_; }
      set {
        downloadData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ReplayOneofCase ReplayCase {
      get { return replayCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearReplay() {
      // Resets both fields together to keep the None-means-null invariant.
      replayCase_ = ReplayOneofCase.None;
      replay_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as RequestReplayInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RequestReplayInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Both getters return defaults for the inactive case, so these two lines alone would treat
      // different sources as equal.
      if (ReplayPath != other.ReplayPath) return false;
      if (ReplayData != other.ReplayData) return false;
      if (DownloadData != other.DownloadData) return false;
      // Needed because a message with ReplayPath set to "" and an empty message both report "" and
      // Empty above, and differ only in their case.
      if (ReplayCase != other.ReplayCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // Only the active member feeds the hash, so an inactive member's default never disturbs it,
      // matching Equals.
      if (replayCase_ == ReplayOneofCase.ReplayPath) hash ^= ReplayPath.GetHashCode();
      if (replayCase_ == ReplayOneofCase.ReplayData) hash ^= ReplayData.GetHashCode();
      if (DownloadData != false) hash ^= DownloadData.GetHashCode();
      // Mixing in the case number makes ReplayPath "" hash as 1^""hash^1, unlike an unset
      // message's 1, in line with the case check in Equals.
      hash ^= (int) replayCase_;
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
      if (replayCase_ == ReplayOneofCase.ReplayPath) {
        // Tag 10 is field 1 shifted left by 3 with wire type 2 (length-delimited), so (1<<3)|2 =
        // 10.
        output.WriteRawTag(10);
        output.WriteString(ReplayPath);
      }
      if (replayCase_ == ReplayOneofCase.ReplayData) {
        // Tag 18 is (2<<3)|2, which makes field 2 length-delimited.
        output.WriteRawTag(18);
        output.WriteBytes(ReplayData);
      }
      if (DownloadData != false) {
        // Tag 24 is (3<<3)|0, which makes field 3 a varint.
        output.WriteRawTag(24);
        output.WriteBool(DownloadData);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (replayCase_ == ReplayOneofCase.ReplayPath) {
        // One tag byte plus the length prefix and the UTF-8 bytes, for example "a.SC2Replay" gives
        // 1 + 1 + 11 = 13.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ReplayPath);
      }
      if (replayCase_ == ReplayOneofCase.ReplayData) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(ReplayData);
      }
      if (DownloadData != false) {
        // One tag byte plus one varint byte, since a bool true encodes as the single byte 1.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RequestReplayInfo other) {
      if (other == null) {
        return;
      }
      // A false in other never overwrites, so merging a default message into one with DownloadData
      // true leaves it true.
      if (other.DownloadData != false) {
        DownloadData = other.DownloadData;
      }
      // The other message's source replaces ours only when it has one set, and a None case leaves
      // ours untouched.
      switch (other.ReplayCase) {
        case ReplayOneofCase.ReplayPath:
          ReplayPath = other.ReplayPath;
          break;
        case ReplayOneofCase.ReplayData:
          ReplayData = other.ReplayData;
          break;
      }

      // Appends other's unknown fields to ours rather than replacing them.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the stream, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Also catches a known field number sent with an unexpected wire type, since the match
            // is on the whole tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // If the stream holds both tag 10 and tag 18, whichever comes last decides the oneof
            // case.
            ReplayPath = input.ReadString();
            break;
          }
          case 18: {
            ReplayData = input.ReadBytes();
            break;
          }
          case 24: {
            DownloadData = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Nested messages are null when absent and the integers default to zero, and neither is written
  /// in that state.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PlayerInfoExtra : pb::IMessage<PlayerInfoExtra> {
    private static readonly pb::MessageParser<PlayerInfoExtra> _parser = new pb::MessageParser<PlayerInfoExtra>(() => new PlayerInfoExtra());
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "player_info" field.</summary>
    public const int PlayerInfoFieldNumber = 1;
    private global::SC2APIProtocol.PlayerInfo playerInfo_;

    /// <summary>Field number for the "player_result" field.</summary>
    public const int PlayerResultFieldNumber = 2;
    private global::SC2APIProtocol.PlayerResult playerResult_;

    /// <summary>Field number for the "player_mmr" field.</summary>
    public const int PlayerMmrFieldNumber = 3;
    private int playerMmr_;

    /// <summary>Field number for the "player_apm" field.</summary>
    public const int PlayerApmFieldNumber = 4;
    private int playerApm_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<PlayerInfoExtra> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SC2APIProtocol.Sc2ApiReflection.Descriptor.MessageTypes[36]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PlayerInfoExtra() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PlayerInfoExtra(PlayerInfoExtra other) : this() {
      // Nested messages are cloned so that changing the copy's PlayerInfo or PlayerResult leaves
      // the original as it was.
      PlayerInfo = other.playerInfo_ != null ? other.PlayerInfo.Clone() : null;
      PlayerResult = other.playerResult_ != null ? other.PlayerResult.Clone() : null;
      playerMmr_ = other.playerMmr_;
      playerApm_ = other.playerApm_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PlayerInfoExtra Clone() {
      return new PlayerInfoExtra(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.PlayerInfo PlayerInfo {
      get { return playerInfo_; }
      set {
        // Unlike the oneof setters, this accepts null, which marks the field absent.
        playerInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.PlayerResult PlayerResult {
      get { return playerResult_; }
      set {
        playerResult_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int PlayerMmr {
      get { return playerMmr_; }
      set {
        playerMmr_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int PlayerApm {
      get { return playerApm_; }
      set {
        playerApm_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as PlayerInfoExtra);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(PlayerInfoExtra other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles null on either side and otherwise defers to the nested message's own
      // Equals.
      if (!object.Equals(PlayerInfo, other.PlayerInfo)) return false;
      if (!object.Equals(PlayerResult, other.PlayerResult)) return false;
      if (PlayerMmr != other.PlayerMmr) return false;
      if (PlayerApm != other.PlayerApm) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (playerInfo_ != null) hash ^= PlayerInfo.GetHashCode();
      if (playerResult_ != null) hash ^= PlayerResult.GetHashCode();
      // Zero values are left out of the hash, just as they are left out of the encoding.
      if (PlayerMmr != 0) hash ^= PlayerMmr.GetHashCode();
      if (PlayerApm != 0) hash ^= PlayerApm.GetHashCode();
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
      if (playerInfo_ != null) {
        output.WriteRawTag(10);
        // WriteMessage writes the nested message's length and then its body, after tag (1<<3)|2 =
        // 10.
        output.WriteMessage(PlayerInfo);
      }
      if (playerResult_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(PlayerResult);
      }
      if (PlayerMmr != 0) {
        // Tag 24 is (3<<3)|0, a varint, and a negative value is sign-extended to a ten-byte
        // varint.
        output.WriteRawTag(24);
        output.WriteInt32(PlayerMmr);
      }
      if (PlayerApm != 0) {
        // Tag 32 is (4<<3)|0, a varint for field 4.
        output.WriteRawTag(32);
        output.WriteInt32(PlayerApm);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (playerInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerInfo);
      }
      if (playerResult_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerResult);
      }
      if (PlayerMmr != 0) {
        // For example PlayerMmr 3000 needs a two-byte varint (it is at least 128 and below 16384),
        // so the field costs 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerMmr);
      }
      if (PlayerApm != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerApm);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(PlayerInfoExtra other) {
      if (other == null) {
        return;
      }
      // Merges field by field instead of replacing, so subfields already set here and absent in
      // other survive.
      if (other.playerInfo_ != null) {
        if (playerInfo_ == null) {
          playerInfo_ = new global::SC2APIProtocol.PlayerInfo();
        }
        PlayerInfo.MergeFrom(other.PlayerInfo);
      }
      if (other.playerResult_ != null) {
        if (playerResult_ == null) {
          playerResult_ = new global::SC2APIProtocol.PlayerResult();
        }
        PlayerResult.MergeFrom(other.PlayerResult);
      }
      // A zero in other can't overwrite, so merging can never reset PlayerMmr to 0.
      if (other.PlayerMmr != 0) {
        PlayerMmr = other.PlayerMmr;
      }
      if (other.PlayerApm != 0) {
        PlayerApm = other.PlayerApm;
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
          case 10: {
            // A repeated field 1 in the stream merges into the existing instance instead of
            // replacing it, as protobuf requires for embedded messages.
            if (playerInfo_ == null) {
              playerInfo_ = new global::SC2APIProtocol.PlayerInfo();
            }
            input.ReadMessage(playerInfo_);
            break;
          }
          case 18: {
            if (playerResult_ == null) {
              playerResult_ = new global::SC2APIProtocol.PlayerResult();
            }
            input.ReadMessage(playerResult_);
            break;
          }
          case 24: {
            // A repeated scalar field keeps the last value read.
            PlayerMmr = input.ReadInt32();
            break;
          }
          case 32: {
            PlayerApm = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion
