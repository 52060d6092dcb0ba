/*
 * Defines four wire messages: a join request, a pair of ports, a join response carrying a player
 * id or an error, and a restart request with no fields. A join request chooses either a race or an
 * observed player id, and also holds interface options, server and client port sets, and a shared
 * port. Callers fill each message through property setters. WriteTo and CalculateSize walk the
 * same fields in the same order, and MergeFrom either overlays another instance or reads tags from
 * a CodedInputStream until tag 0. A tag that a parser does not recognise is kept in _unknownFields
 * and written back after the known fields, so parsing and then writing keeps it. Equals and
 * GetHashCode look at the same fields, so equal messages hash alike.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SC2APIProtocol {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RequestJoinGame : pb::IMessage<RequestJoinGame> {
    /// <summary>
    /// Shared parser whose factory makes an empty message, which MergeFrom(CodedInputStream) then
    /// fills, so each parse starts from a fresh instance.
    /// </summary>
    private static readonly pb::MessageParser<RequestJoinGame> _parser = new pb::MessageParser<RequestJoinGame>(() => new RequestJoinGame());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in. The size, write and hash paths
    /// skip it while it is null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<RequestJoinGame> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this type's descriptor by its position in Sc2ApiReflection's message list, so the
      // index must stay aligned with that list.
      get { return global::SC2APIProtocol.Sc2ApiReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RequestJoinGame() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RequestJoinGame(RequestJoinGame other) : this() {
      // Only the active participation member is copied, and it goes through its setter so the copy
      // gets the same case. With None, neither branch runs and the copy keeps None from the field
      // initialiser.
      switch (other.ParticipationCase) {
        case ParticipationOneofCase.Race:
          Race = other.Race;
          break;
        case ParticipationOneofCase.ObservedPlayerId:
          ObservedPlayerId = other.ObservedPlayerId;
          break;
      }
      // A present sub-message goes through its Clone method, and a null stays null, so the copy
      // still reports the field as absent.
      Options = other.options_ != null ? other.Options.Clone() : null;
      ServerPorts = other.serverPorts_ != null ? other.ServerPorts.Clone() : null;
      // clientPorts_ is readonly, and the constructor may still assign it, replacing the empty
      // list from the initialiser with a clone of the source list.
      clientPorts_ = other.clientPorts_.Clone();
      sharedPort_ = other.sharedPort_;
      // Unknown fields are carried over, so a cloned message writes the same extra bytes as its
      // source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RequestJoinGame Clone() {
      return new RequestJoinGame(this);
    }

    /// <summary>Field number for the "race" field.</summary>
    public const int RaceFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.Race Race {
      // Reading Race while another case, or None, is active returns 0 instead of throwing. A 0
      // here therefore cannot tell "race 0 chosen" from "nothing chosen"; ParticipationCase can.
      get { return participationCase_ == ParticipationOneofCase.Race ? (global::SC2APIProtocol.Race) participation_ : 0; }
      set {
        // Race and ObservedPlayerId share participation_, so this setter discards any observed
        // player id. Whichever of the two setters is called last wins.
        participation_ = value;
        participationCase_ = ParticipationOneofCase.Race;
      }
    }

    /// <summary>Field number for the "observed_player_id" field.</summary>
    public const int ObservedPlayerIdFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ObservedPlayerId {
      // Returns 0 unless ObservedPlayerId is the active case, mirroring the Race getter.
      get { return participationCase_ == ParticipationOneofCase.ObservedPlayerId ? (uint) participation_ : 0; }
      set {
        participation_ = value;
        participationCase_ = ParticipationOneofCase.ObservedPlayerId;
      }
    }

    /// <summary>Field number for the "options" field.</summary>
    public const int OptionsFieldNumber = 3;
    /// <summary>
    /// Null means the options are absent: WriteTo then omits field 3, and both MergeFrom overloads
    /// create an instance only when needed.
    /// </summary>
    private global::SC2APIProtocol.InterfaceOptions options_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.InterfaceOptions Options {
      get { return options_; }
      set {
        options_ = value;
      }
    }

    /// <summary>Field number for the "server_ports" field.</summary>
    public const int ServerPortsFieldNumber = 4;
    /// <summary>
    /// Null means absent, handled the same way as options_.
    /// </summary>
    private global::SC2APIProtocol.PortSet serverPorts_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.PortSet ServerPorts {
      get { return serverPorts_; }
      set {
        serverPorts_ = value;
      }
    }

    /// <summary>Field number for the "client_ports" field.</summary>
    public const int ClientPortsFieldNumber = 5;
    /// <summary>
    /// The codec's tag is field 5 with wire type 2 (length-delimited): 5 &lt;&lt; 3 | 2 = 42. Each
    /// PortSet is written and read as its own tagged, length-prefixed entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::SC2APIProtocol.PortSet> _repeated_clientPorts_codec
        = pb::FieldCodec.ForMessage(42, global::SC2APIProtocol.PortSet.Parser);
    /// <summary>
    /// There is no setter and the list is never null: callers add, remove or clear entries in
    /// place.
    /// </summary>
    private readonly pbc::RepeatedField<global::SC2APIProtocol.PortSet> clientPorts_ = new pbc::RepeatedField<global::SC2APIProtocol.PortSet>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::SC2APIProtocol.PortSet> ClientPorts {
      get { return clientPorts_; }
    }

    /// <summary>Field number for the "shared_port" field.</summary>
    public const int SharedPortFieldNumber = 6;
    /// <summary>
    /// 0 counts as unset. WriteTo and CalculateSize skip it, and MergeFrom(other) does not copy a 0
    /// over a value already set.
    /// </summary>
    private int sharedPort_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int SharedPort {
      get { return sharedPort_; }
      set {
        sharedPort_ = value;
      }
    }

    /// <summary>
    /// Boxed value of the active participation member. It is read only through the Race and
    /// ObservedPlayerId getters, which check participationCase_ first.
    /// </summary>
    private object participation_;

    /// <summary>
    /// Enum of fields that make up the participation oneof in RequestJoinGame
    /// </summary>
    public enum ParticipationOneofCase {
      None = 0,
      Race = 1,
      ObservedPlayerId = 2,
    }
    /// <summary>
    /// Starts at None, so a new message has chosen neither a race nor an observed player.
    /// </summary>
    private ParticipationOneofCase participationCase_ = ParticipationOneofCase.None;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ParticipationOneofCase ParticipationCase {
      get { return participationCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearParticipation() {
      // Resets the case and the boxed value together, so both getters return 0 afterwards.
      participationCase_ = ParticipationOneofCase.None;
      participation_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // Anything that is not a RequestJoinGame becomes null through the as-cast, and the typed
      // overload then returns false.
      return Equals(other as RequestJoinGame);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RequestJoinGame other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // These two getters return 0 for an inactive case. A message with Race set to 0 and one with
      // nothing chosen pass both lines; the ParticipationCase comparison below tells them apart.
      if (Race != other.Race) return false;
      if (ObservedPlayerId != other.ObservedPlayerId) return false;
      // object.Equals treats two nulls as equal and a single null as unequal, so "absent" only
      // matches "absent".
      if (!object.Equals(Options, other.Options)) return false;
      if (!object.Equals(ServerPorts, other.ServerPorts)) return false;
      // RepeatedField equality compares entries pairwise in order, so the same ports in a
      // different order count as unequal.
      if(!clientPorts_.Equals(other.clientPorts_)) return false;
      if (SharedPort != other.SharedPort) return false;
      if (ParticipationCase != other.ParticipationCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // Only the active member contributes, and the case number is XORed in at the end. With all
      // other fields equal, Race 0 chosen and nothing chosen differ by the case value 1.
      if (participationCase_ == ParticipationOneofCase.Race) hash ^= Race.GetHashCode();
      if (participationCase_ == ParticipationOneofCase.ObservedPlayerId) hash ^= ObservedPlayerId.GetHashCode();
      if (options_ != null) hash ^= Options.GetHashCode();
      if (serverPorts_ != null) hash ^= ServerPorts.GetHashCode();
      hash ^= clientPorts_.GetHashCode();
      // A SharedPort of 0 adds nothing, matching how WriteTo and Equals treat 0 as unset.
      if (SharedPort != 0) hash ^= SharedPort.GetHashCode();
      hash ^= (int) participationCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Renders the message as diagnostic JSON, so logging a message shows its field values.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Field 1 is written whenever Race is the active case, even with value 0, so the choice
      // itself survives on the wire. Tag 8 is field 1 with wire type 0 (varint).
      if (participationCase_ == ParticipationOneofCase.Race) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Race);
      }
      if (participationCase_ == ParticipationOneofCase.ObservedPlayerId) {
        // Tag 16 is field 2 as a varint; it is written only when ObservedPlayerId is the active
        // case.
        output.WriteRawTag(16);
        output.WriteUInt32(ObservedPlayerId);
      }
      if (options_ != null) {
        // Tag 26 is field 3 with wire type 2. WriteMessage writes the sub-message's length before
        // its bytes.
        output.WriteRawTag(26);
        output.WriteMessage(Options);
      }
      if (serverPorts_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(ServerPorts);
      }
      // Writes one tag-42 entry per PortSet; an empty list writes nothing.
      clientPorts_.WriteTo(output, _repeated_clientPorts_codec);
      // Tag 48 is field 6 as a varint (6 << 3 | 0).
      if (SharedPort != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(SharedPort);
      }
      // Unknown fields are appended after all known fields, whatever their position in the input.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Mirrors WriteTo branch for branch, so the total equals the bytes written. Every tag here
      // fits in one byte, hence each 1 +. Example: SharedPort 5000 needs a two-byte varint, adding
      // 1 + 2 = 3. A negative int32 varint takes ten bytes.
      int size = 0;
      if (participationCase_ == ParticipationOneofCase.Race) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Race);
      }
      if (participationCase_ == ParticipationOneofCase.ObservedPlayerId) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ObservedPlayerId);
      }
      if (options_ != null) {
        // ComputeMessageSize includes the length prefix that WriteMessage emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Options);
      }
      if (serverPorts_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ServerPorts);
      }
      // The repeated field's size already counts one tag byte per entry, so no 1 + is added here.
      size += clientPorts_.CalculateSize(_repeated_clientPorts_codec);
      if (SharedPort != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SharedPort);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RequestJoinGame other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // A chosen member in other replaces ours, even when ours is the other member. If other has
      // None, ours is left untouched.
      switch (other.ParticipationCase) {
        case ParticipationOneofCase.Race:
          Race = other.Race;
          break;
        case ParticipationOneofCase.ObservedPlayerId:
          ObservedPlayerId = other.ObservedPlayerId;
          break;
      }

      // Sub-messages are merged field by field, not replaced. An empty instance is created first
      // so there is something to merge into.
      if (other.options_ != null) {
        if (options_ == null) {
          options_ = new global::SC2APIProtocol.InterfaceOptions();
        }
        Options.MergeFrom(other.Options);
      }
      if (other.serverPorts_ != null) {
        if (serverPorts_ == null) {
          serverPorts_ = new global::SC2APIProtocol.PortSet();
        }
        ServerPorts.MergeFrom(other.ServerPorts);
      }
      // Entries are appended, so merging a message with two client port sets into itself yields
      // four.
      clientPorts_.Add(other.clientPorts_);
      // A 0 in other cannot clear a shared port that is already set.
      if (other.SharedPort != 0) {
        SharedPort = other.SharedPort;
      }
      // Combines both unknown-field sets so neither side's extra bytes are lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0, which marks the end of the input or of the enclosing
      // length-limited sub-message.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Also receives a known field number arriving with an unexpected wire type. Field 6
            // sent length-delimited is tag 6 << 3 | 2 = 50, which is stored as unknown rather than
            // setting SharedPort.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // Stores the enum number as read, without checking it against Race's members; the Race
            // getter casts it back.
            participation_ = input.ReadEnum();
            participationCase_ = ParticipationOneofCase.Race;
            break;
          }
          case 16: {
            // Goes through the setter, so it also switches the active case. If fields 1 and 2 both
            // appear, the later one in the stream wins.
            ObservedPlayerId = input.ReadUInt32();
            break;
          }
          case 26: {
            // A repeated field 3 merges into the same instance instead of replacing it; field 4
            // below behaves the same way.
            if (options_ == null) {
              options_ = new global::SC2APIProtocol.InterfaceOptions();
            }
            input.ReadMessage(options_);
            break;
          }
          case 34: {
            if (serverPorts_ == null) {
              serverPorts_ = new global::SC2APIProtocol.PortSet();
            }
            input.ReadMessage(serverPorts_);
            break;
          }
          case 42: {
            // Reads one PortSet per tag-42 entry and appends it, so entries accumulate in stream
            // order.
            clientPorts_.AddEntriesFrom(input, _repeated_clientPorts_codec);
            break;
          }
          case 48: {
            // A later field 6 overwrites an earlier one.
            SharedPort = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PortSet : pb::IMessage<PortSet> {
    /// <summary>
    /// Shared parser for PortSet, reused by the client-ports codec above to read each list entry.
    /// </summary>
    private static readonly pb::MessageParser<PortSet> _parser = new pb::MessageParser<PortSet>(() => new PortSet());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<PortSet> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 in the same descriptor list; it must stay aligned with that list like the other
      // lookups.
      get { return global::SC2APIProtocol.Sc2ApiReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PortSet() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PortSet(PortSet other) : this() {
      // Both ports are plain ints, so copying the fields fully detaches the clone from its source.
      gamePort_ = other.gamePort_;
      basePort_ = other.basePort_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PortSet Clone() {
      return new PortSet(this);
    }

    /// <summary>Field number for the "game_port" field.</summary>
    public const int GamePortFieldNumber = 1;
    /// <summary>
    /// 0 counts as unset, here and in BasePort: neither is written, hashed or merged while 0.
    /// </summary>
    private int gamePort_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int GamePort {
      get { return gamePort_; }
      set {
        gamePort_ = value;
      }
    }

    /// <summary>Field number for the "base_port" field.</summary>
    public const int BasePortFieldNumber = 2;
    private int basePort_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int BasePort {
      get { return basePort_; }
      set {
        basePort_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as PortSet);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(PortSet other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares ports by value; unknown fields must match as well.
      if (GamePort != other.GamePort) return false;
      if (BasePort != other.BasePort) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // Skipping zero ports keeps the hash consistent with WriteTo, which also leaves them out.
      if (GamePort != 0) hash ^= GamePort.GetHashCode();
      if (BasePort != 0) hash ^= BasePort.GetHashCode();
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
      // Tags 8 and 16 are fields 1 and 2 as varints. A PortSet with both ports 0 and no unknown
      // fields writes zero bytes.
      if (GamePort != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(GamePort);
      }
      if (BasePort != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(BasePort);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (GamePort != 0) {
        // Example: a GamePort of 100 is below 128, so its varint takes one byte and the field
        // costs 1 + 1 = 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GamePort);
      }
      if (BasePort != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BasePort);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(PortSet other) {
      if (other == null) {
        return;
      }
      // A zero port in other leaves ours unchanged, so merging cannot reset a port to 0.
      if (other.GamePort != 0) {
        GamePort = other.GamePort;
      }
      if (other.BasePort != 0) {
        BasePort = other.BasePort;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Stops at tag 0, the end of this PortSet's length-limited bytes when read as a sub-message.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are kept so they are written back after both ports.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            GamePort = input.ReadInt32();
            break;
          }
          case 16: {
            BasePort = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ResponseJoinGame : pb::IMessage<ResponseJoinGame> {
    private static readonly pb::MessageParser<ResponseJoinGame> _parser = new pb::MessageParser<ResponseJoinGame>(() => new ResponseJoinGame());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResponseJoinGame> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 7 in the descriptor list, kept aligned like the others.
      get { return global::SC2APIProtocol.Sc2ApiReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResponseJoinGame() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResponseJoinGame(ResponseJoinGame other) : this() {
      // Strings are immutable, so sharing errorDetails_ between the two instances cannot leak
      // later edits.
      playerId_ = other.playerId_;
      error_ = other.error_;
      errorDetails_ = other.errorDetails_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResponseJoinGame Clone() {
      return new ResponseJoinGame(this);
    }

    /// <summary>Field number for the "player_id" field.</summary>
    public const int PlayerIdFieldNumber = 1;
    /// <summary>
    /// 0 counts as unset and is omitted from the wire, so a player id of 0 cannot be told apart
    /// from no id.
    /// </summary>
    private uint playerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint PlayerId {
      get { return playerId_; }
      set {
        playerId_ = value;
      }
    }

    /// <summary>Field number for the "error" field.</summary>
    public const int ErrorFieldNumber = 2;
    /// <summary>
    /// Starts at Unset (0), the value WriteTo omits, so a new response carries no error.
    /// </summary>
    private global::SC2APIProtocol.ResponseJoinGame.Types.Error error_ = global::SC2APIProtocol.ResponseJoinGame.Types.Error.Unset;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.ResponseJoinGame.Types.Error Error {
      get { return error_; }
      set {
        error_ = value;
      }
    }

    /// <summary>Field number for the "error_details" field.</summary>
    public const int ErrorDetailsFieldNumber = 3;
    /// <summary>
    /// Never null: it is initialised here and guarded by the setter, so the Length checks below
    /// need no null test.
    /// </summary>
    private string errorDetails_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ErrorDetails {
      get { return errorDetails_; }
      set {
        // CheckNotNull throws ArgumentNullException on null; assign "" to clear the details
        // instead.
        errorDetails_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ResponseJoinGame);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ResponseJoinGame other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PlayerId != other.PlayerId) return false;
      if (Error != other.Error) return false;
      // String inequality compares contents, not references.
      if (ErrorDetails != other.ErrorDetails) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (PlayerId != 0) hash ^= PlayerId.GetHashCode();
      // Each field contributes only when it differs from its default, matching what WriteTo emits.
      if (Error != global::SC2APIProtocol.ResponseJoinGame.Types.Error.Unset) hash ^= Error.GetHashCode();
      if (ErrorDetails.Length != 0) hash ^= ErrorDetails.GetHashCode();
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
      if (PlayerId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(PlayerId);
      }
      // Tag 16 is field 2 as a varint; Unset is never written.
      if (Error != global::SC2APIProtocol.ResponseJoinGame.Types.Error.Unset) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Error);
      }
      if (ErrorDetails.Length != 0) {
        output.WriteRawTag(26);
        // Tag 26 is field 3, length-delimited; WriteString writes the UTF-8 byte count and then
        // the bytes.
        output.WriteString(ErrorDetails);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (PlayerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PlayerId);
      }
      if (Error != global::SC2APIProtocol.ResponseJoinGame.Types.Error.Unset) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Error);
      }
      if (ErrorDetails.Length != 0) {
        // Example: "abc" costs 1 tag byte + 1 length byte + 3 UTF-8 bytes = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ErrorDetails);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ResponseJoinGame other) {
      if (other == null) {
        return;
      }
      if (other.PlayerId != 0) {
        PlayerId = other.PlayerId;
      }
      // Unset in other leaves our error as it was.
      if (other.Error != global::SC2APIProtocol.ResponseJoinGame.Types.Error.Unset) {
        Error = other.Error;
      }
      // An empty string in other does not clear our details.
      if (other.ErrorDetails.Length != 0) {
        ErrorDetails = other.ErrorDetails;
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
            PlayerId = input.ReadUInt32();
            break;
          }
          case 16: {
            // Assigns the field directly with a cast, so a number not listed in Error is kept as
            // is rather than rejected.
            error_ = (global::SC2APIProtocol.ResponseJoinGame.Types.Error) input.ReadEnum();
            break;
          }
          case 26: {
            // ReadString decodes the length-prefixed UTF-8 bytes, and the setter stores the
            // result.
            ErrorDetails = input.ReadString();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ResponseJoinGame message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// OriginalName gives the name each member has in the descriptor, which JSON output such as
      /// ToString uses. Unset = 0 is the default and is never written.
      /// </summary>
      public enum Error {
        [pbr::OriginalName("Error_UNSET")] Unset = 0,
        [pbr::OriginalName("MissingParticipation")] MissingParticipation = 1,
        [pbr::OriginalName("InvalidObservedPlayerId")] InvalidObservedPlayerId = 2,
        [pbr::OriginalName("MissingOptions")] MissingOptions = 3,
        [pbr::OriginalName("MissingPorts")] MissingPorts = 4,
        [pbr::OriginalName("GameFull")] GameFull = 5,
        [pbr::OriginalName("LaunchError")] LaunchError = 6,
        [pbr::OriginalName("FeatureUnsupported")] FeatureUnsupported = 7,
        [pbr::OriginalName("NoSpaceForUser")] NoSpaceForUser = 8,
        [pbr::OriginalName("MapDoesNotExist")] MapDoesNotExist = 9,
        [pbr::OriginalName("CannotOpenMap")] CannotOpenMap = 10,
        [pbr::OriginalName("ChecksumError")] ChecksumError = 11,
        [pbr::OriginalName("NetworkError")] NetworkError = 12,
        [pbr::OriginalName("OtherError")] OtherError = 13,
      }

    }
    #endregion

  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RequestRestartGame : pb::IMessage<RequestRestartGame> {
    /// <summary>
    /// Shared parser for a message that declares no fields; every tag it reads lands in
    /// _unknownFields.
    /// </summary>
    private static readonly pb::MessageParser<RequestRestartGame> _parser = new pb::MessageParser<RequestRestartGame>(() => new RequestRestartGame());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<RequestRestartGame> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SC2APIProtocol.Sc2ApiReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RequestRestartGame() {
    }

    /// <summary>
    /// The unknown fields are the only state to copy, since no fields are declared.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RequestRestartGame(RequestRestartGame other) : this() {
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RequestRestartGame Clone() {
      return new RequestRestartGame(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as RequestRestartGame);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RequestRestartGame other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Stays 1 for a message without unknown fields, so all such instances hash alike.
      int hash = 1;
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
      // Writes nothing unless unknown fields were read or merged in, so an ordinary instance
      // serializes to zero bytes.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Likewise 0 unless unknown fields are present.
      int size = 0;
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RequestRestartGame other) {
      if (other == null) {
        return;
      }
      // Merging only combines unknown fields; with none on either side, this message stays empty.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // With no declared fields, every tag takes the default branch and is stored as unknown.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
        }
      }
    }

  }

}

#endregion Designer generated code
