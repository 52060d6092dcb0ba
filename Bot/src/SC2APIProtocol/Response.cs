/*
 * Holds one reply in the protocol buffer wire format: at most one payload chosen from twenty-one
 * message alternatives, plus a repeated list of error strings and a status enum. The payload lives
 * in a single object field, and a companion enum records which alternative it is. Each typed
 * property reads that field only when the enum matches, and each setter replaces whatever was
 * there. Parsing walks the incoming tags and stores each decoded sub-message through those same
 * setters. WriteTo and CalculateSize visit the fields in matching ways, and Clone, Equals and
 * GetHashCode follow the same fields so that instances compare by content.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SC2APIProtocol {
  /// <summary>
  /// Implements the library's message interface, so shared protobuf code (Parser, WriteTo,
  /// CalculateSize and both MergeFrom overloads) can build, size, serialise and combine instances
  /// without knowing the concrete fields.
  /// </summary>
  public sealed class Response : pb::IMessage<Response>
  {
    /// <summary>
    /// Collects any tag the parser does not recognise, including a known field number that arrives
    /// with an unexpected wire type. WriteTo writes these back out, so they survive a parse and
    /// re-serialise round trip. It stays null until the first such tag is seen.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Field 98. It is readonly, so callers can only change the list's contents; the copy
    /// constructor is the one place a different list is assigned.
    /// </summary>
    private readonly pbc::RepeatedField<string> error_ = new pbc::RepeatedField<string>();
    /// <summary>
    /// Starts at Status.Unset. A value equal to Unset is skipped by WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom(Response), so it behaves as "not present".
    /// </summary>
    private global::SC2APIProtocol.Status status_ = global::SC2APIProtocol.Status.Unset;
    /// <summary>
    /// Says which alternative response_ currently holds. Every setter and ClearResponse update it
    /// together with response_, so the two never disagree. None means no payload.
    /// </summary>
    private global::SC2APIProtocol.Response.ResponseOneofCase responseCase_ = global::SC2APIProtocol.Response.ResponseOneofCase.None;
    /// <summary>
    /// The one payload, typed as object. It is only read back through the property whose case
    /// matches responseCase_, and that property casts it to the concrete message type.
    /// </summary>
    private object response_;

    /// <summary>Field number for the "create_game" field.</summary>
    public const int CreateGameFieldNumber = 1;

    /// <summary>Field number for the "join_game" field.</summary>
    public const int JoinGameFieldNumber = 2;

    /// <summary>Field number for the "restart_game" field.</summary>
    public const int RestartGameFieldNumber = 3;

    /// <summary>Field number for the "start_replay" field.</summary>
    public const int StartReplayFieldNumber = 4;

    /// <summary>Field number for the "leave_game" field.</summary>
    public const int LeaveGameFieldNumber = 5;

    /// <summary>Field number for the "quick_save" field.</summary>
    public const int QuickSaveFieldNumber = 6;

    /// <summary>Field number for the "quick_load" field.</summary>
    public const int QuickLoadFieldNumber = 7;

    /// <summary>Field number for the "quit" field.</summary>
    public const int QuitFieldNumber = 8;

    /// <summary>Field number for the "game_info" field.</summary>
    public const int GameInfoFieldNumber = 9;

    /// <summary>Field number for the "observation" field.</summary>
    public const int ObservationFieldNumber = 10;

    /// <summary>Field number for the "action" field.</summary>
    public const int ActionFieldNumber = 11;

    /// <summary>Field number for the "obs_action" field.</summary>
    public const int ObsActionFieldNumber = 21;

    /// <summary>Field number for the "step" field.</summary>
    public const int StepFieldNumber = 12;

    /// <summary>Field number for the "data" field.</summary>
    public const int DataFieldNumber = 13;

    /// <summary>Field number for the "query" field.</summary>
    public const int QueryFieldNumber = 14;

    /// <summary>Field number for the "save_replay" field.</summary>
    public const int SaveReplayFieldNumber = 15;

    /// <summary>Field number for the "replay_info" field.</summary>
    public const int ReplayInfoFieldNumber = 16;

    /// <summary>Field number for the "available_maps" field.</summary>
    public const int AvailableMapsFieldNumber = 17;

    /// <summary>Field number for the "save_map" field.</summary>
    public const int SaveMapFieldNumber = 18;

    /// <summary>Field number for the "ping" field.</summary>
    public const int PingFieldNumber = 19;

    /// <summary>Field number for the "debug" field.</summary>
    public const int DebugFieldNumber = 20;

    /// <summary>Field number for the "error" field.</summary>
    public const int ErrorFieldNumber = 98;

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 99;

    /// <summary>
    /// Builds the codec used to both write and read the error strings. Its tag 786 is field 98
    /// shifted left three bits (784) plus wire type 2 for length-delimited data. It must stay equal
    /// to the case 786 label in MergeFrom(CodedInputStream), or errors would land in the unknown
    /// fields.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_error_codec
        = pb::FieldCodec.ForString(786);

    /// <summary>
    /// Leaves every field at its initial value: an empty error list, Status.Unset, no payload and
    /// no unknown fields. The static parser's factory calls this for each message it reads.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Response() {
    }

    /// <summary>
    /// Makes a deep copy. The error list and the active payload are cloned rather than shared, so
    /// later changes to either instance do not show through in the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Response(Response other) : this() {
      // Cloning the list means adding or removing errors on the copy leaves the source's list
      // untouched.
      error_ = other.error_.Clone();
      status_ = other.status_;
      // Only the single active alternative is copied. If other has no payload, no case matches and
      // the copy stays at None.
      switch (other.ResponseCase) {
        case ResponseOneofCase.CreateGame:
          // Assigning through the property also sets responseCase_, so the copy reports the same
          // ResponseCase as the source.
          CreateGame = other.CreateGame.Clone();
          break;
        case ResponseOneofCase.JoinGame:
          JoinGame = other.JoinGame.Clone();
          break;
        case ResponseOneofCase.RestartGame:
          RestartGame = other.RestartGame.Clone();
          break;
        case ResponseOneofCase.StartReplay:
          StartReplay = other.StartReplay.Clone();
          break;
        case ResponseOneofCase.LeaveGame:
          LeaveGame = other.LeaveGame.Clone();
          break;
        case ResponseOneofCase.QuickSave:
          QuickSave = other.QuickSave.Clone();
          break;
        case ResponseOneofCase.QuickLoad:
          QuickLoad = other.QuickLoad.Clone();
          break;
        case ResponseOneofCase.Quit:
          Quit = other.Quit.Clone();
          break;
        case ResponseOneofCase.GameInfo:
          GameInfo = other.GameInfo.Clone();
          break;
        case ResponseOneofCase.Observation:
          Observation = other.Observation.Clone();
          break;
        case ResponseOneofCase.Action:
          Action = other.Action.Clone();
          break;
        case ResponseOneofCase.ObsAction:
          ObsAction = other.ObsAction.Clone();
          break;
        case ResponseOneofCase.Step:
          Step = other.Step.Clone();
          break;
        case ResponseOneofCase.Data:
          Data = other.Data.Clone();
          break;
        case ResponseOneofCase.Query:
          Query = other.Query.Clone();
          break;
        case ResponseOneofCase.SaveReplay:
          SaveReplay = other.SaveReplay.Clone();
          break;
        case ResponseOneofCase.ReplayInfo:
          ReplayInfo = other.ReplayInfo.Clone();
          break;
        case ResponseOneofCase.AvailableMaps:
          AvailableMaps = other.AvailableMaps.Clone();
          break;
        case ResponseOneofCase.SaveMap:
          SaveMap = other.SaveMap.Clone();
          break;
        case ResponseOneofCase.Ping:
          Ping = other.Ping.Clone();
          break;
        case ResponseOneofCase.Debug:
          Debug = other.Debug.Clone();
          break;
      }

      // Unknown fields are carried across too, so the copy writes the same bytes as the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Response Clone() {
      // Delegates to the copy constructor, so the result is the same deep copy.
      return new Response(this);
    }

    /// <summary>
    /// Returns null whenever a different alternative is active, so null does not mean the reply is
    /// empty; check ResponseCase for that. Setting a non-null value discards any other alternative
    /// that was held. Setting null clears the payload and sets the case to None, even if a
    /// different alternative was active.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseCreateGame CreateGame {
      get { return responseCase_ == ResponseOneofCase.CreateGame ? (global::SC2APIProtocol.ResponseCreateGame) response_ : null; }
      set {
        // The value is stored before the case is switched. A null value therefore leaves response_
        // null, matching the None case chosen on the next line.
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.CreateGame;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseJoinGame JoinGame {
      get { return responseCase_ == ResponseOneofCase.JoinGame ? (global::SC2APIProtocol.ResponseJoinGame) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.JoinGame;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseRestartGame RestartGame {
      get { return responseCase_ == ResponseOneofCase.RestartGame ? (global::SC2APIProtocol.ResponseRestartGame) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.RestartGame;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseStartReplay StartReplay {
      get { return responseCase_ == ResponseOneofCase.StartReplay ? (global::SC2APIProtocol.ResponseStartReplay) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.StartReplay;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseLeaveGame LeaveGame {
      get { return responseCase_ == ResponseOneofCase.LeaveGame ? (global::SC2APIProtocol.ResponseLeaveGame) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.LeaveGame;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseQuickSave QuickSave {
      get { return responseCase_ == ResponseOneofCase.QuickSave ? (global::SC2APIProtocol.ResponseQuickSave) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.QuickSave;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseQuickLoad QuickLoad {
      get { return responseCase_ == ResponseOneofCase.QuickLoad ? (global::SC2APIProtocol.ResponseQuickLoad) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.QuickLoad;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseQuit Quit {
      get { return responseCase_ == ResponseOneofCase.Quit ? (global::SC2APIProtocol.ResponseQuit) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.Quit;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseGameInfo GameInfo {
      get { return responseCase_ == ResponseOneofCase.GameInfo ? (global::SC2APIProtocol.ResponseGameInfo) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.GameInfo;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseObservation Observation {
      get { return responseCase_ == ResponseOneofCase.Observation ? (global::SC2APIProtocol.ResponseObservation) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.Observation;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseAction Action {
      get { return responseCase_ == ResponseOneofCase.Action ? (global::SC2APIProtocol.ResponseAction) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.Action;
      }
    }

    /// <summary>
    /// The property is named ObsAction but its type is ResponseObserverAction, and its field number
    /// is 21 although it sits between Action (11) and Step (12).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseObserverAction ObsAction {
      get { return responseCase_ == ResponseOneofCase.ObsAction ? (global::SC2APIProtocol.ResponseObserverAction) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.ObsAction;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseStep Step {
      get { return responseCase_ == ResponseOneofCase.Step ? (global::SC2APIProtocol.ResponseStep) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.Step;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseData Data {
      get { return responseCase_ == ResponseOneofCase.Data ? (global::SC2APIProtocol.ResponseData) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.Data;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseQuery Query {
      get { return responseCase_ == ResponseOneofCase.Query ? (global::SC2APIProtocol.ResponseQuery) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.Query;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseSaveReplay SaveReplay {
      get { return responseCase_ == ResponseOneofCase.SaveReplay ? (global::SC2APIProtocol.ResponseSaveReplay) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.SaveReplay;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseReplayInfo ReplayInfo {
      get { return responseCase_ == ResponseOneofCase.ReplayInfo ? (global::SC2APIProtocol.ResponseReplayInfo) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.ReplayInfo;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseAvailableMaps AvailableMaps {
      get { return responseCase_ == ResponseOneofCase.AvailableMaps ? (global::SC2APIProtocol.ResponseAvailableMaps) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.AvailableMaps;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseSaveMap SaveMap {
      get { return responseCase_ == ResponseOneofCase.SaveMap ? (global::SC2APIProtocol.ResponseSaveMap) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.SaveMap;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponsePing Ping {
      get { return responseCase_ == ResponseOneofCase.Ping ? (global::SC2APIProtocol.ResponsePing) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.Ping;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ResponseDebug Debug {
      get { return responseCase_ == ResponseOneofCase.Debug ? (global::SC2APIProtocol.ResponseDebug) response_ : null; }
      set {
        response_ = value;
        responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.Debug;
      }
    }

    /// <summary>
    /// Has no setter, so callers edit the returned list in place: Add appends an error, Clear
    /// empties it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> Error {
      get { return error_; }
    }

    /// <summary>
    /// Accepts any enum value, including integers with no named member. Assigning Unset makes the
    /// field disappear from the serialised output.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.Status Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>
    /// A single shared parser. Its factory creates a fresh Response for each parse, so parsed
    /// messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<Response> _parser = new pb::MessageParser<Response>(() => new Response());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Response> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position among the message types held by Sc2ApiReflection.Descriptor. The
      // explicit interface property below returns this same object.
      get { return global::SC2APIProtocol.Sc2ApiReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Each value equals the wire field number of its alternative, which is why ObsAction is 21
    /// though listed after Action. GetHashCode folds this numeric value into the hash.
    /// </summary>
    public enum ResponseOneofCase {
      None = 0,
      CreateGame = 1,
      JoinGame = 2,
      RestartGame = 3,
      StartReplay = 4,
      LeaveGame = 5,
      QuickSave = 6,
      QuickLoad = 7,
      Quit = 8,
      GameInfo = 9,
      Observation = 10,
      Action = 11,
      ObsAction = 21,
      Step = 12,
      Data = 13,
      Query = 14,
      SaveReplay = 15,
      ReplayInfo = 16,
      AvailableMaps = 17,
      SaveMap = 18,
      Ping = 19,
      Debug = 20,
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResponseOneofCase ResponseCase {
      // Reports which alternative the single payload holds, or None. Use this rather than testing
      // the properties for null.
      get { return responseCase_; }
    }

    /// <summary>
    /// Resets the case and the payload together. Afterwards every alternative property returns null
    /// and no payload is written.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearResponse() {
      responseCase_ = ResponseOneofCase.None;
      response_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for a null argument or another type, and the typed overload then
      // returns false.
      return Equals(other as Response);
    }

    /// <summary>
    /// Compares by content: every alternative, the error list, the status, the case and the unknown
    /// fields must all match.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Response other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Inactive alternatives read as null on both sides, and object.Equals treats two nulls as
      // equal. In practice only the active payload is compared by its own Equals. A mismatch in
      // which alternative is set fails here, because one side is null.
      if (!object.Equals(CreateGame, other.CreateGame)) return false;
      if (!object.Equals(JoinGame, other.JoinGame)) return false;
      if (!object.Equals(RestartGame, other.RestartGame)) return false;
      if (!object.Equals(StartReplay, other.StartReplay)) return false;
      if (!object.Equals(LeaveGame, other.LeaveGame)) return false;
      if (!object.Equals(QuickSave, other.QuickSave)) return false;
      if (!object.Equals(QuickLoad, other.QuickLoad)) return false;
      if (!object.Equals(Quit, other.Quit)) return false;
      if (!object.Equals(GameInfo, other.GameInfo)) return false;
      if (!object.Equals(Observation, other.Observation)) return false;
      if (!object.Equals(Action, other.Action)) return false;
      if (!object.Equals(ObsAction, other.ObsAction)) return false;
      if (!object.Equals(Step, other.Step)) return false;
      if (!object.Equals(Data, other.Data)) return false;
      if (!object.Equals(Query, other.Query)) return false;
      if (!object.Equals(SaveReplay, other.SaveReplay)) return false;
      if (!object.Equals(ReplayInfo, other.ReplayInfo)) return false;
      if (!object.Equals(AvailableMaps, other.AvailableMaps)) return false;
      if (!object.Equals(SaveMap, other.SaveMap)) return false;
      if (!object.Equals(Ping, other.Ping)) return false;
      if (!object.Equals(Debug, other.Debug)) return false;
      // RepeatedField equality compares the strings element by element in order, so ["a","b"] and
      // ["b","a"] are not equal.
      if(!error_.Equals(other.error_)) return false;
      if (Status != other.Status) return false;
      // Also checked after the payload comparisons, so two instances must report the same
      // ResponseCase.
      if (ResponseCase != other.ResponseCase) return false;
      // The static Equals accepts null on either side. A message that never saw an unknown tag
      // therefore equals another one that also has none.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in each present part. Parts are skipped under the same rules Equals
      // and WriteTo use, so equal messages give equal hashes. For example, with no payload, Status
      // Unset and no unknown fields, the result is 1 ^ error_.GetHashCode().
      int hash = 1;
      // Only the active alternative is hashed; calling GetHashCode on an inactive property would
      // hit a null reference.
      if (responseCase_ == ResponseOneofCase.CreateGame) hash ^= CreateGame.GetHashCode();
      if (responseCase_ == ResponseOneofCase.JoinGame) hash ^= JoinGame.GetHashCode();
      if (responseCase_ == ResponseOneofCase.RestartGame) hash ^= RestartGame.GetHashCode();
      if (responseCase_ == ResponseOneofCase.StartReplay) hash ^= StartReplay.GetHashCode();
      if (responseCase_ == ResponseOneofCase.LeaveGame) hash ^= LeaveGame.GetHashCode();
      if (responseCase_ == ResponseOneofCase.QuickSave) hash ^= QuickSave.GetHashCode();
      if (responseCase_ == ResponseOneofCase.QuickLoad) hash ^= QuickLoad.GetHashCode();
      if (responseCase_ == ResponseOneofCase.Quit) hash ^= Quit.GetHashCode();
      if (responseCase_ == ResponseOneofCase.GameInfo) hash ^= GameInfo.GetHashCode();
      if (responseCase_ == ResponseOneofCase.Observation) hash ^= Observation.GetHashCode();
      if (responseCase_ == ResponseOneofCase.Action) hash ^= Action.GetHashCode();
      if (responseCase_ == ResponseOneofCase.ObsAction) hash ^= ObsAction.GetHashCode();
      if (responseCase_ == ResponseOneofCase.Step) hash ^= Step.GetHashCode();
      if (responseCase_ == ResponseOneofCase.Data) hash ^= Data.GetHashCode();
      if (responseCase_ == ResponseOneofCase.Query) hash ^= Query.GetHashCode();
      if (responseCase_ == ResponseOneofCase.SaveReplay) hash ^= SaveReplay.GetHashCode();
      if (responseCase_ == ResponseOneofCase.ReplayInfo) hash ^= ReplayInfo.GetHashCode();
      if (responseCase_ == ResponseOneofCase.AvailableMaps) hash ^= AvailableMaps.GetHashCode();
      if (responseCase_ == ResponseOneofCase.SaveMap) hash ^= SaveMap.GetHashCode();
      if (responseCase_ == ResponseOneofCase.Ping) hash ^= Ping.GetHashCode();
      if (responseCase_ == ResponseOneofCase.Debug) hash ^= Debug.GetHashCode();
      // The error list is always included, even when empty.
      hash ^= error_.GetHashCode();
      // Unset contributes nothing, so it matches the "not present" treatment in WriteTo.
      if (Status != global::SC2APIProtocol.Status.Unset) hash ^= Status.GetHashCode();
      // The case number is mixed in as well. A Step payload adds 12 here, and None adds 0.
      hash ^= (int) responseCase_;
      // Unknown fields are included only when at least one was collected.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text through the library's diagnostic formatter. It is intended for logging
      // and debugging, and parsing goes through Parser.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields as tag and value pairs. Because only one case can match, at most one payload
    /// is emitted. The payloads for fields 1 to 20 come first in ascending order, with ObsAction
    /// (21) after them. Then come the errors, the status and any unknown fields. CalculateSize must
    /// count exactly these bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (responseCase_ == ResponseOneofCase.CreateGame) {
        // A tag is the field number shifted left three bits, combined with wire type 2 for an
        // embedded message. For field 1 that gives 8 + 2 = 10, which fits in one byte because it
        // is below 128.
        output.WriteRawTag(10);
        // WriteMessage writes the sub-message's length followed by its body, so a reader can skip
        // or bound it.
        output.WriteMessage(CreateGame);
      }
      if (responseCase_ == ResponseOneofCase.JoinGame) {
        output.WriteRawTag(18);
        output.WriteMessage(JoinGame);
      }
      if (responseCase_ == ResponseOneofCase.RestartGame) {
        output.WriteRawTag(26);
        output.WriteMessage(RestartGame);
      }
      if (responseCase_ == ResponseOneofCase.StartReplay) {
        output.WriteRawTag(34);
        output.WriteMessage(StartReplay);
      }
      if (responseCase_ == ResponseOneofCase.LeaveGame) {
        output.WriteRawTag(42);
        output.WriteMessage(LeaveGame);
      }
      if (responseCase_ == ResponseOneofCase.QuickSave) {
        output.WriteRawTag(50);
        output.WriteMessage(QuickSave);
      }
      if (responseCase_ == ResponseOneofCase.QuickLoad) {
        output.WriteRawTag(58);
        output.WriteMessage(QuickLoad);
      }
      if (responseCase_ == ResponseOneofCase.Quit) {
        output.WriteRawTag(66);
        output.WriteMessage(Quit);
      }
      if (responseCase_ == ResponseOneofCase.GameInfo) {
        output.WriteRawTag(74);
        output.WriteMessage(GameInfo);
      }
      if (responseCase_ == ResponseOneofCase.Observation) {
        output.WriteRawTag(82);
        output.WriteMessage(Observation);
      }
      if (responseCase_ == ResponseOneofCase.Action) {
        output.WriteRawTag(90);
        output.WriteMessage(Action);
      }
      if (responseCase_ == ResponseOneofCase.Step) {
        // Field 12: 12 × 8 + 2 = 98. Any field up to 15 gives at most 122 and needs a single tag
        // byte.
        output.WriteRawTag(98);
        output.WriteMessage(Step);
      }
      if (responseCase_ == ResponseOneofCase.Data) {
        output.WriteRawTag(106);
        output.WriteMessage(Data);
      }
      if (responseCase_ == ResponseOneofCase.Query) {
        output.WriteRawTag(114);
        output.WriteMessage(Query);
      }
      if (responseCase_ == ResponseOneofCase.SaveReplay) {
        output.WriteRawTag(122);
        output.WriteMessage(SaveReplay);
      }
      if (responseCase_ == ResponseOneofCase.ReplayInfo) {
        // Field 16 gives 16 × 8 + 2 = 130, which no longer fits in one varint byte. The low seven
        // bits (2) go out with the continuation bit set (130), followed by 130 >> 7 = 1.
        output.WriteRawTag(130, 1);
        output.WriteMessage(ReplayInfo);
      }
      if (responseCase_ == ResponseOneofCase.AvailableMaps) {
        output.WriteRawTag(138, 1);
        output.WriteMessage(AvailableMaps);
      }
      if (responseCase_ == ResponseOneofCase.SaveMap) {
        output.WriteRawTag(146, 1);
        output.WriteMessage(SaveMap);
      }
      if (responseCase_ == ResponseOneofCase.Ping) {
        output.WriteRawTag(154, 1);
        output.WriteMessage(Ping);
      }
      if (responseCase_ == ResponseOneofCase.Debug) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(Debug);
      }
      if (responseCase_ == ResponseOneofCase.ObsAction) {
        // Field 21: 21 × 8 + 2 = 170, written as (42 | 128) = 170 then 1. It is emitted after
        // Debug even though the property is declared earlier.
        output.WriteRawTag(170, 1);
        output.WriteMessage(ObsAction);
      }
      // Writes each string with its own two-byte tag (786 splits into 146 then 6) followed by the
      // length and text. An empty list writes nothing.
      error_.WriteTo(output, _repeated_error_codec);
      // Skipped when Unset, so a reader that finds no status keeps its own default.
      if (Status != global::SC2APIProtocol.Status.Unset) {
        // Field 99 with wire type 0 (varint) gives 99 × 8 = 792. Encoded, that is (24 | 128) = 152
        // then 792 >> 7 = 6.
        output.WriteRawTag(152, 6);
        // The enum is written as its integer value, so values with no named member are also sent.
        output.WriteEnum((int) Status);
      }
      if (_unknownFields != null) {
        // Writes the collected unknown tags back after the known fields, so they round-trip.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Adds up the bytes WriteTo will produce. Each present field counts its tag bytes plus its
      // encoded value.
      int size = 0;
      if (responseCase_ == ResponseOneofCase.CreateGame) {
        // The 1 counts the single tag byte (10). ComputeMessageSize counts the sub-message's
        // length prefix and its body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreateGame);
      }
      if (responseCase_ == ResponseOneofCase.JoinGame) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(JoinGame);
      }
      if (responseCase_ == ResponseOneofCase.RestartGame) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RestartGame);
      }
      if (responseCase_ == ResponseOneofCase.StartReplay) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(StartReplay);
      }
      if (responseCase_ == ResponseOneofCase.LeaveGame) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LeaveGame);
      }
      if (responseCase_ == ResponseOneofCase.QuickSave) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(QuickSave);
      }
      if (responseCase_ == ResponseOneofCase.QuickLoad) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(QuickLoad);
      }
      if (responseCase_ == ResponseOneofCase.Quit) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Quit);
      }
      if (responseCase_ == ResponseOneofCase.GameInfo) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GameInfo);
      }
      if (responseCase_ == ResponseOneofCase.Observation) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Observation);
      }
      if (responseCase_ == ResponseOneofCase.Action) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Action);
      }
      if (responseCase_ == ResponseOneofCase.ObsAction) {
        // 2 tag bytes because field 21's tag, 170, needs two varint bytes. Fields 16 to 20 below
        // use 2 for the same reason.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ObsAction);
      }
      if (responseCase_ == ResponseOneofCase.Step) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Step);
      }
      if (responseCase_ == ResponseOneofCase.Data) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Data);
      }
      if (responseCase_ == ResponseOneofCase.Query) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Query);
      }
      if (responseCase_ == ResponseOneofCase.SaveReplay) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SaveReplay);
      }
      if (responseCase_ == ResponseOneofCase.ReplayInfo) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ReplayInfo);
      }
      if (responseCase_ == ResponseOneofCase.AvailableMaps) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AvailableMaps);
      }
      if (responseCase_ == ResponseOneofCase.SaveMap) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SaveMap);
      }
      if (responseCase_ == ResponseOneofCase.Ping) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Ping);
      }
      if (responseCase_ == ResponseOneofCase.Debug) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Debug);
      }
      // The codec counts, for every string, the two tag bytes, the length prefix and the encoded
      // text. An empty list adds 0.
      size += error_.CalculateSize(_repeated_error_codec);
      if (Status != global::SC2APIProtocol.Status.Unset) {
        // Two tag bytes for 792, plus the varint size of the enum's integer value.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (_unknownFields != null) {
        // Unknown fields add their own stored size, which matches what their WriteTo emits.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Response other) {
      // A null argument is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Appends rather than replaces. ["a"] merged with ["b"] gives ["a","b"], and merging the
      // same message twice duplicates its errors.
      error_.Add(other.error_);
      // An Unset status in other leaves the current status in place.
      if (other.Status != global::SC2APIProtocol.Status.Unset) {
        Status = other.Status;
      }
      // If other has no payload, nothing matches and this instance keeps its own. If other has
      // one, its case becomes this instance's case after the merge.
      switch (other.ResponseCase) {
        case ResponseOneofCase.CreateGame:
          // The getter returns null both when nothing is set and when a different alternative is
          // active. In the second case the new empty instance displaces that other alternative.
          if (CreateGame == null) {
            CreateGame = new global::SC2APIProtocol.ResponseCreateGame();
          }
          // other.CreateGame is non-null here because other's case matched. Its set fields are
          // merged into the instance now held here.
          CreateGame.MergeFrom(other.CreateGame);
          break;
        case ResponseOneofCase.JoinGame:
          if (JoinGame == null) {
            JoinGame = new global::SC2APIProtocol.ResponseJoinGame();
          }
          JoinGame.MergeFrom(other.JoinGame);
          break;
        case ResponseOneofCase.RestartGame:
          if (RestartGame == null) {
            RestartGame = new global::SC2APIProtocol.ResponseRestartGame();
          }
          RestartGame.MergeFrom(other.RestartGame);
          break;
        case ResponseOneofCase.StartReplay:
          if (StartReplay == null) {
            StartReplay = new global::SC2APIProtocol.ResponseStartReplay();
          }
          StartReplay.MergeFrom(other.StartReplay);
          break;
        case ResponseOneofCase.LeaveGame:
          if (LeaveGame == null) {
            LeaveGame = new global::SC2APIProtocol.ResponseLeaveGame();
          }
          LeaveGame.MergeFrom(other.LeaveGame);
          break;
        case ResponseOneofCase.QuickSave:
          if (QuickSave == null) {
            QuickSave = new global::SC2APIProtocol.ResponseQuickSave();
          }
          QuickSave.MergeFrom(other.QuickSave);
          break;
        case ResponseOneofCase.QuickLoad:
          if (QuickLoad == null) {
            QuickLoad = new global::SC2APIProtocol.ResponseQuickLoad();
          }
          QuickLoad.MergeFrom(other.QuickLoad);
          break;
        case ResponseOneofCase.Quit:
          if (Quit == null) {
            Quit = new global::SC2APIProtocol.ResponseQuit();
          }
          Quit.MergeFrom(other.Quit);
          break;
        case ResponseOneofCase.GameInfo:
          if (GameInfo == null) {
            GameInfo = new global::SC2APIProtocol.ResponseGameInfo();
          }
          GameInfo.MergeFrom(other.GameInfo);
          break;
        case ResponseOneofCase.Observation:
          if (Observation == null) {
            Observation = new global::SC2APIProtocol.ResponseObservation();
          }
          Observation.MergeFrom(other.Observation);
          break;
        case ResponseOneofCase.Action:
          if (Action == null) {
            Action = new global::SC2APIProtocol.ResponseAction();
          }
          Action.MergeFrom(other.Action);
          break;
        case ResponseOneofCase.ObsAction:
          if (ObsAction == null) {
            ObsAction = new global::SC2APIProtocol.ResponseObserverAction();
          }
          ObsAction.MergeFrom(other.ObsAction);
          break;
        case ResponseOneofCase.Step:
          if (Step == null) {
            Step = new global::SC2APIProtocol.ResponseStep();
          }
          Step.MergeFrom(other.Step);
          break;
        case ResponseOneofCase.Data:
          if (Data == null) {
            Data = new global::SC2APIProtocol.ResponseData();
          }
          Data.MergeFrom(other.Data);
          break;
        case ResponseOneofCase.Query:
          if (Query == null) {
            Query = new global::SC2APIProtocol.ResponseQuery();
          }
          Query.MergeFrom(other.Query);
          break;
        case ResponseOneofCase.SaveReplay:
          if (SaveReplay == null) {
            SaveReplay = new global::SC2APIProtocol.ResponseSaveReplay();
          }
          SaveReplay.MergeFrom(other.SaveReplay);
          break;
        case ResponseOneofCase.ReplayInfo:
          if (ReplayInfo == null) {
            ReplayInfo = new global::SC2APIProtocol.ResponseReplayInfo();
          }
          ReplayInfo.MergeFrom(other.ReplayInfo);
          break;
        case ResponseOneofCase.AvailableMaps:
          if (AvailableMaps == null) {
            AvailableMaps = new global::SC2APIProtocol.ResponseAvailableMaps();
          }
          AvailableMaps.MergeFrom(other.AvailableMaps);
          break;
        case ResponseOneofCase.SaveMap:
          if (SaveMap == null) {
            SaveMap = new global::SC2APIProtocol.ResponseSaveMap();
          }
          SaveMap.MergeFrom(other.SaveMap);
          break;
        case ResponseOneofCase.Ping:
          if (Ping == null) {
            Ping = new global::SC2APIProtocol.ResponsePing();
          }
          Ping.MergeFrom(other.Ping);
          break;
        case ResponseOneofCase.Debug:
          if (Debug == null) {
            Debug = new global::SC2APIProtocol.ResponseDebug();
          }
          Debug.MergeFrom(other.Debug);
          break;
      }

      // Keeps this instance's unknown fields and adds other's, so neither set is lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tag and value pairs from the stream and merges them into this instance. Fields already
    /// set before the call are kept unless the stream overrides them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is exhausted, which ends the loop. Each value read is the
      // decoded tag number, not its raw bytes.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Any tag without a case is stored rather than rejected, so fields this class does not
          // model are preserved and written back out.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // The sub-message is built in a fresh instance. The object already held is never
            // mutated, so other references to it do not see the change.
            global::SC2APIProtocol.ResponseCreateGame subBuilder = new global::SC2APIProtocol.ResponseCreateGame();
            // If the same alternative appeared earlier in the stream, its content is copied in
            // first, so repeated occurrences merge. If a different alternative was held, it is not
            // carried over and the last alternative read wins.
            if (responseCase_ == ResponseOneofCase.CreateGame) {
              subBuilder.MergeFrom(CreateGame);
            }
            // Reads the length-prefixed body into the builder. A length running past the end of
            // the input makes the library throw.
            input.ReadMessage(subBuilder);
            // Assigning through the property sets responseCase_ to CreateGame and replaces any
            // other alternative.
            CreateGame = subBuilder;
            break;
          }
          case 18: {
            global::SC2APIProtocol.ResponseJoinGame subBuilder = new global::SC2APIProtocol.ResponseJoinGame();
            if (responseCase_ == ResponseOneofCase.JoinGame) {
              subBuilder.MergeFrom(JoinGame);
            }
            input.ReadMessage(subBuilder);
            JoinGame = subBuilder;
            break;
          }
          case 26: {
            global::SC2APIProtocol.ResponseRestartGame subBuilder = new global::SC2APIProtocol.ResponseRestartGame();
            if (responseCase_ == ResponseOneofCase.RestartGame) {
              subBuilder.MergeFrom(RestartGame);
            }
            input.ReadMessage(subBuilder);
            RestartGame = subBuilder;
            break;
          }
          case 34: {
            global::SC2APIProtocol.ResponseStartReplay subBuilder = new global::SC2APIProtocol.ResponseStartReplay();
            if (responseCase_ == ResponseOneofCase.StartReplay) {
              subBuilder.MergeFrom(StartReplay);
            }
            input.ReadMessage(subBuilder);
            StartReplay = subBuilder;
            break;
          }
          case 42: {
            global::SC2APIProtocol.ResponseLeaveGame subBuilder = new global::SC2APIProtocol.ResponseLeaveGame();
            if (responseCase_ == ResponseOneofCase.LeaveGame) {
              subBuilder.MergeFrom(LeaveGame);
            }
            input.ReadMessage(subBuilder);
            LeaveGame = subBuilder;
            break;
          }
          case 50: {
            global::SC2APIProtocol.ResponseQuickSave subBuilder = new global::SC2APIProtocol.ResponseQuickSave();
            if (responseCase_ == ResponseOneofCase.QuickSave) {
              subBuilder.MergeFrom(QuickSave);
            }
            input.ReadMessage(subBuilder);
            QuickSave = subBuilder;
            break;
          }
          case 58: {
            global::SC2APIProtocol.ResponseQuickLoad subBuilder = new global::SC2APIProtocol.ResponseQuickLoad();
            if (responseCase_ == ResponseOneofCase.QuickLoad) {
              subBuilder.MergeFrom(QuickLoad);
            }
            input.ReadMessage(subBuilder);
            QuickLoad = subBuilder;
            break;
          }
          case 66: {
            global::SC2APIProtocol.ResponseQuit subBuilder = new global::SC2APIProtocol.ResponseQuit();
            if (responseCase_ == ResponseOneofCase.Quit) {
              subBuilder.MergeFrom(Quit);
            }
            input.ReadMessage(subBuilder);
            Quit = subBuilder;
            break;
          }
          case 74: {
            global::SC2APIProtocol.ResponseGameInfo subBuilder = new global::SC2APIProtocol.ResponseGameInfo();
            if (responseCase_ == ResponseOneofCase.GameInfo) {
              subBuilder.MergeFrom(GameInfo);
            }
            input.ReadMessage(subBuilder);
            GameInfo = subBuilder;
            break;
          }
          case 82: {
            global::SC2APIProtocol.ResponseObservation subBuilder = new global::SC2APIProtocol.ResponseObservation();
            if (responseCase_ == ResponseOneofCase.Observation) {
              subBuilder.MergeFrom(Observation);
            }
            input.ReadMessage(subBuilder);
            Observation = subBuilder;
            break;
          }
          case 90: {
            global::SC2APIProtocol.ResponseAction subBuilder = new global::SC2APIProtocol.ResponseAction();
            if (responseCase_ == ResponseOneofCase.Action) {
              subBuilder.MergeFrom(Action);
            }
            input.ReadMessage(subBuilder);
            Action = subBuilder;
            break;
          }
          case 98: {
            global::SC2APIProtocol.ResponseStep subBuilder = new global::SC2APIProtocol.ResponseStep();
            if (responseCase_ == ResponseOneofCase.Step) {
              subBuilder.MergeFrom(Step);
            }
            input.ReadMessage(subBuilder);
            Step = subBuilder;
            break;
          }
          case 106: {
            global::SC2APIProtocol.ResponseData subBuilder = new global::SC2APIProtocol.ResponseData();
            if (responseCase_ == ResponseOneofCase.Data) {
              subBuilder.MergeFrom(Data);
            }
            input.ReadMessage(subBuilder);
            Data = subBuilder;
            break;
          }
          case 114: {
            global::SC2APIProtocol.ResponseQuery subBuilder = new global::SC2APIProtocol.ResponseQuery();
            if (responseCase_ == ResponseOneofCase.Query) {
              subBuilder.MergeFrom(Query);
            }
            input.ReadMessage(subBuilder);
            Query = subBuilder;
            break;
          }
          case 122: {
            global::SC2APIProtocol.ResponseSaveReplay subBuilder = new global::SC2APIProtocol.ResponseSaveReplay();
            if (responseCase_ == ResponseOneofCase.SaveReplay) {
              subBuilder.MergeFrom(SaveReplay);
            }
            input.ReadMessage(subBuilder);
            SaveReplay = subBuilder;
            break;
          }
          // 130 is the decoded tag for field 16 with wire type 2 (16 × 8 + 2). It equals the first
          // raw byte WriteTo emits only because that byte's continuation bit adds exactly 128.
          case 130: {
            global::SC2APIProtocol.ResponseReplayInfo subBuilder = new global::SC2APIProtocol.ResponseReplayInfo();
            if (responseCase_ == ResponseOneofCase.ReplayInfo) {
              subBuilder.MergeFrom(ReplayInfo);
            }
            input.ReadMessage(subBuilder);
            ReplayInfo = subBuilder;
            break;
          }
          case 138: {
            global::SC2APIProtocol.ResponseAvailableMaps subBuilder = new global::SC2APIProtocol.ResponseAvailableMaps();
            if (responseCase_ == ResponseOneofCase.AvailableMaps) {
              subBuilder.MergeFrom(AvailableMaps);
            }
            input.ReadMessage(subBuilder);
            AvailableMaps = subBuilder;
            break;
          }
          case 146: {
            global::SC2APIProtocol.ResponseSaveMap subBuilder = new global::SC2APIProtocol.ResponseSaveMap();
            if (responseCase_ == ResponseOneofCase.SaveMap) {
              subBuilder.MergeFrom(SaveMap);
            }
            input.ReadMessage(subBuilder);
            SaveMap = subBuilder;
            break;
          }
          case 154: {
            global::SC2APIProtocol.ResponsePing subBuilder = new global::SC2APIProtocol.ResponsePing();
            if (responseCase_ == ResponseOneofCase.Ping) {
              subBuilder.MergeFrom(Ping);
            }
            input.ReadMessage(subBuilder);
            Ping = subBuilder;
            break;
          }
          case 162: {
            global::SC2APIProtocol.ResponseDebug subBuilder = new global::SC2APIProtocol.ResponseDebug();
            if (responseCase_ == ResponseOneofCase.Debug) {
              subBuilder.MergeFrom(Debug);
            }
            input.ReadMessage(subBuilder);
            Debug = subBuilder;
            break;
          }
          case 170: {
            // Decoded tag 170 is field 21 (21 × 8 + 2). It is handled like the others, and the
            // builder ends up in ObsAction.
            global::SC2APIProtocol.ResponseObserverAction subBuilder = new global::SC2APIProtocol.ResponseObserverAction();
            if (responseCase_ == ResponseOneofCase.ObsAction) {
              subBuilder.MergeFrom(ObsAction);
            }
            input.ReadMessage(subBuilder);
            ObsAction = subBuilder;
            break;
          }
          case 786: {
            // Appends every string carried by this tag. Errors from several occurrences in one
            // stream accumulate in order.
            error_.AddEntriesFrom(input, _repeated_error_codec);
            break;
          }
          case 792: {
            // Tag 792 is field 99 as a varint. The integer is cast without checking that it names
            // a member, so unrecognised numbers are kept as-is. A later occurrence overwrites an
            // earlier one.
            status_ = (global::SC2APIProtocol.Status) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
