#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SC2APIProtocol {

  #region Messages
  /// <summary>
  /// A message whose payload is exactly one sub-request or nothing: the choice lives in
  /// requestCase_ and the value in request_. IMessage&lt;Request&gt; lets library code parse,
  /// write, compare and format it through the members below.
  /// </summary>
  public sealed class Request : pb::IMessage<Request> {
    /// <summary>
    /// Fields read by MergeFrom(CodedInputStream) whose tags match no known member are kept here
    /// instead of being dropped. WriteTo writes them back out after the active member, and
    /// CalculateSize counts them. The field stays null until such a field arrives or one is copied
    /// or merged in, so the direct uses below check for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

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

    /// <summary>
    /// The active sub-request, typed as object because it may hold any of the 21 message types. It
    /// only has meaning together with requestCase_. Every getter casts it only after checking its
    /// own case, so a value stored under a different case is never returned through the wrong
    /// property.
    /// </summary>
    private object request_;
    /// <summary>Enum of possible cases for the "request" oneof.</summary>
    public enum RequestOneofCase {
      /// <summary>
      /// None means no sub-request is set. It is the starting case and the one restored by
      /// ClearRequest or by assigning null to any member property.
      /// </summary>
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
      /// <summary>
      /// Every other case's number equals its field number, so ObsAction is 21 although it is
      /// listed after Action. The cast (int) requestCase_ in GetHashCode therefore mixes in exactly
      /// that field number.
      /// </summary>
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
    /// <summary>
    /// Starts at None, so a newly built Request has no sub-request, writes only unknown fields
    /// (none at first), and has a calculated size of zero.
    /// </summary>
    private RequestOneofCase requestCase_ = RequestOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RequestOneofCase RequestCase {
      // Read-only from outside; only the member setters and ClearRequest change the case, and both
      // change request_ at the same time, which keeps the two fields consistent.
      get { return requestCase_; }
    }

    /// <summary>
    /// One shared parser whose factory creates an empty Request for each parse. The library then
    /// fills that instance through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Request> _parser = new pb::MessageParser<Request>(() => new Request());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Request> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns the message type at index 0 of the Sc2ApiReflection file descriptor. That index
      // ties this class to its position in the descriptor's message list.
      get { return global::SC2APIProtocol.Sc2ApiReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface implementation, so code holding a plain IMessage reaches the same
      // static descriptor.
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves request_ null, requestCase_ None and _unknownFields null, so the message starts
    /// empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Request() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Request(Request other) : this() {
      // Only the active member is carried over, and each branch goes through that member's Clone
      // rather than copying the reference. When other.RequestCase is None, no branch matches, and
      // the new instance keeps request_ null and the case None.
      switch (other.RequestCase) {
        case RequestOneofCase.CreateGame:
          // Assigning through the property rather than to request_ directly also sets requestCase_
          // to CreateGame, and every branch below works the same way.
          CreateGame = other.CreateGame.Clone();
          break;
        case RequestOneofCase.JoinGame:
          JoinGame = other.JoinGame.Clone();
          break;
        case RequestOneofCase.RestartGame:
          RestartGame = other.RestartGame.Clone();
          break;
        case RequestOneofCase.StartReplay:
          StartReplay = other.StartReplay.Clone();
          break;
        case RequestOneofCase.LeaveGame:
          LeaveGame = other.LeaveGame.Clone();
          break;
        case RequestOneofCase.QuickSave:
          QuickSave = other.QuickSave.Clone();
          break;
        case RequestOneofCase.QuickLoad:
          QuickLoad = other.QuickLoad.Clone();
          break;
        case RequestOneofCase.Quit:
          Quit = other.Quit.Clone();
          break;
        case RequestOneofCase.GameInfo:
          GameInfo = other.GameInfo.Clone();
          break;
        case RequestOneofCase.Observation:
          Observation = other.Observation.Clone();
          break;
        case RequestOneofCase.Action:
          Action = other.Action.Clone();
          break;
        case RequestOneofCase.ObsAction:
          ObsAction = other.ObsAction.Clone();
          break;
        case RequestOneofCase.Step:
          Step = other.Step.Clone();
          break;
        case RequestOneofCase.Data:
          Data = other.Data.Clone();
          break;
        case RequestOneofCase.Query:
          Query = other.Query.Clone();
          break;
        case RequestOneofCase.SaveReplay:
          SaveReplay = other.SaveReplay.Clone();
          break;
        case RequestOneofCase.ReplayInfo:
          ReplayInfo = other.ReplayInfo.Clone();
          break;
        case RequestOneofCase.AvailableMaps:
          AvailableMaps = other.AvailableMaps.Clone();
          break;
        case RequestOneofCase.SaveMap:
          SaveMap = other.SaveMap.Clone();
          break;
        case RequestOneofCase.Ping:
          Ping = other.Ping.Clone();
          break;
        case RequestOneofCase.Debug:
          Debug = other.Debug.Clone();
          break;
      }

      // Unknown fields are cloned as well, so the copy re-emits the unrecognised fields its source
      // held.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Request Clone() {
      // Delegates to the copy constructor, so Clone() and new Request(other) behave identically.
      return new Request(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestCreateGame CreateGame {
      // Returns null unless CreateGame is the active case, so reading a member never hits an
      // invalid cast even though request_ is untyped. Test RequestCase or check for null before
      // dereferencing the result.
      get { return requestCase_ == RequestOneofCase.CreateGame ? (global::SC2APIProtocol.RequestCreateGame) request_ : null; }
      set {
        // Any assignment replaces whatever member was active, because all members share request_.
        // Setting CreateGame while JoinGame is active discards the JoinGame value.
        request_ = value;
        // Assigning null clears the whole oneof, not just this member, because request_ is
        // overwritten unconditionally. With JoinGame active, CreateGame = null leaves request_
        // null and the case None.
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.CreateGame;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestJoinGame JoinGame {
      get { return requestCase_ == RequestOneofCase.JoinGame ? (global::SC2APIProtocol.RequestJoinGame) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.JoinGame;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestRestartGame RestartGame {
      get { return requestCase_ == RequestOneofCase.RestartGame ? (global::SC2APIProtocol.RequestRestartGame) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.RestartGame;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestStartReplay StartReplay {
      get { return requestCase_ == RequestOneofCase.StartReplay ? (global::SC2APIProtocol.RequestStartReplay) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.StartReplay;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestLeaveGame LeaveGame {
      get { return requestCase_ == RequestOneofCase.LeaveGame ? (global::SC2APIProtocol.RequestLeaveGame) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.LeaveGame;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestQuickSave QuickSave {
      get { return requestCase_ == RequestOneofCase.QuickSave ? (global::SC2APIProtocol.RequestQuickSave) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.QuickSave;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestQuickLoad QuickLoad {
      get { return requestCase_ == RequestOneofCase.QuickLoad ? (global::SC2APIProtocol.RequestQuickLoad) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.QuickLoad;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestQuit Quit {
      get { return requestCase_ == RequestOneofCase.Quit ? (global::SC2APIProtocol.RequestQuit) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Quit;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestGameInfo GameInfo {
      get { return requestCase_ == RequestOneofCase.GameInfo ? (global::SC2APIProtocol.RequestGameInfo) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GameInfo;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestObservation Observation {
      get { return requestCase_ == RequestOneofCase.Observation ? (global::SC2APIProtocol.RequestObservation) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Observation;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestAction Action {
      get { return requestCase_ == RequestOneofCase.Action ? (global::SC2APIProtocol.RequestAction) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Action;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestObserverAction ObsAction {
      // ObsAction holds a RequestObserverAction under case 21, so its tag takes two bytes on the
      // wire even though the property sits among the members with one-byte tags.
      get { return requestCase_ == RequestOneofCase.ObsAction ? (global::SC2APIProtocol.RequestObserverAction) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ObsAction;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestStep Step {
      get { return requestCase_ == RequestOneofCase.Step ? (global::SC2APIProtocol.RequestStep) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Step;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestData Data {
      get { return requestCase_ == RequestOneofCase.Data ? (global::SC2APIProtocol.RequestData) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Data;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestQuery Query {
      get { return requestCase_ == RequestOneofCase.Query ? (global::SC2APIProtocol.RequestQuery) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Query;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestSaveReplay SaveReplay {
      get { return requestCase_ == RequestOneofCase.SaveReplay ? (global::SC2APIProtocol.RequestSaveReplay) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.SaveReplay;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestReplayInfo ReplayInfo {
      get { return requestCase_ == RequestOneofCase.ReplayInfo ? (global::SC2APIProtocol.RequestReplayInfo) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ReplayInfo;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestAvailableMaps AvailableMaps {
      get { return requestCase_ == RequestOneofCase.AvailableMaps ? (global::SC2APIProtocol.RequestAvailableMaps) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AvailableMaps;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestSaveMap SaveMap {
      get { return requestCase_ == RequestOneofCase.SaveMap ? (global::SC2APIProtocol.RequestSaveMap) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.SaveMap;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestPing Ping {
      get { return requestCase_ == RequestOneofCase.Ping ? (global::SC2APIProtocol.RequestPing) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Ping;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.RequestDebug Debug {
      // Debug is the member with field number 20. Its getter and setter follow the same pattern as
      // every other member, so any change to that pattern has to be made to all 21 members
      // together.
      get { return requestCase_ == RequestOneofCase.Debug ? (global::SC2APIProtocol.RequestDebug) request_ : null; }
      set {
        request_ = value;
        requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Debug;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearRequest() {
      // Clears both halves of the oneof together. Afterwards every getter returns null, WriteTo
      // writes no member, and CalculateSize counts only unknown fields.
      requestCase_ = RequestOneofCase.None;
      request_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast yields null for a non-Request argument, and the typed overload returns false
      // on null. Comparing with another type therefore gives false rather than an exception.
      return Equals(other as Request);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Request other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance short-circuits to true without touching any member.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Inactive members read as null, so each line compares two nulls unless one side has that
      // case active. object.Equals treats two nulls as equal and otherwise defers to the member's
      // own Equals. Two requests pass these lines only when they hold the same kind of member and
      // those members compare equal.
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
      // Finally requires the same case, then compares the unknown field sets through the static
      // object.Equals, under which two null sets count as equal.
      if (RequestCase != other.RequestCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in the hash of the active member only, then the case number and the
      // unknown fields. Each member's line is guarded by its case, so null getters of inactive
      // members are never dereferenced.
      int hash = 1;
      if (requestCase_ == RequestOneofCase.CreateGame) hash ^= CreateGame.GetHashCode();
      if (requestCase_ == RequestOneofCase.JoinGame) hash ^= JoinGame.GetHashCode();
      if (requestCase_ == RequestOneofCase.RestartGame) hash ^= RestartGame.GetHashCode();
      if (requestCase_ == RequestOneofCase.StartReplay) hash ^= StartReplay.GetHashCode();
      if (requestCase_ == RequestOneofCase.LeaveGame) hash ^= LeaveGame.GetHashCode();
      if (requestCase_ == RequestOneofCase.QuickSave) hash ^= QuickSave.GetHashCode();
      if (requestCase_ == RequestOneofCase.QuickLoad) hash ^= QuickLoad.GetHashCode();
      if (requestCase_ == RequestOneofCase.Quit) hash ^= Quit.GetHashCode();
      if (requestCase_ == RequestOneofCase.GameInfo) hash ^= GameInfo.GetHashCode();
      if (requestCase_ == RequestOneofCase.Observation) hash ^= Observation.GetHashCode();
      if (requestCase_ == RequestOneofCase.Action) hash ^= Action.GetHashCode();
      if (requestCase_ == RequestOneofCase.ObsAction) hash ^= ObsAction.GetHashCode();
      if (requestCase_ == RequestOneofCase.Step) hash ^= Step.GetHashCode();
      if (requestCase_ == RequestOneofCase.Data) hash ^= Data.GetHashCode();
      if (requestCase_ == RequestOneofCase.Query) hash ^= Query.GetHashCode();
      if (requestCase_ == RequestOneofCase.SaveReplay) hash ^= SaveReplay.GetHashCode();
      if (requestCase_ == RequestOneofCase.ReplayInfo) hash ^= ReplayInfo.GetHashCode();
      if (requestCase_ == RequestOneofCase.AvailableMaps) hash ^= AvailableMaps.GetHashCode();
      if (requestCase_ == RequestOneofCase.SaveMap) hash ^= SaveMap.GetHashCode();
      if (requestCase_ == RequestOneofCase.Ping) hash ^= Ping.GetHashCode();
      if (requestCase_ == RequestOneofCase.Debug) hash ^= Debug.GetHashCode();
      // Mixing in the case separates requests by which member is set: a Quit request XORs in 8 and
      // a Ping request 19. An empty request with no unknown fields hashes to 1 ^ 0 = 1.
      hash ^= (int) requestCase_;
      // Unknown fields change the hash only when present, in line with Equals, which also compares
      // them.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text through the library's diagnostic formatter, which is
      // intended for logging and debugging output.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes at most one member, since only one case can be active. Each member is a
      // length-delimited field whose tag is the field number times 8 plus wire type 2. CreateGame
      // (field 1) writes tag 10, GameInfo (field 9) writes 74 and SaveReplay (field 15) writes
      // 122, the same values the stream-based MergeFrom switches on.
      if (requestCase_ == RequestOneofCase.CreateGame) {
        output.WriteRawTag(10);
        // WriteMessage writes the sub-message's length followed by its body, which is why
        // CalculateSize uses ComputeMessageSize for each member.
        output.WriteMessage(CreateGame);
      }
      if (requestCase_ == RequestOneofCase.JoinGame) {
        output.WriteRawTag(18);
        output.WriteMessage(JoinGame);
      }
      if (requestCase_ == RequestOneofCase.RestartGame) {
        output.WriteRawTag(26);
        output.WriteMessage(RestartGame);
      }
      if (requestCase_ == RequestOneofCase.StartReplay) {
        output.WriteRawTag(34);
        output.WriteMessage(StartReplay);
      }
      if (requestCase_ == RequestOneofCase.LeaveGame) {
        output.WriteRawTag(42);
        output.WriteMessage(LeaveGame);
      }
      if (requestCase_ == RequestOneofCase.QuickSave) {
        output.WriteRawTag(50);
        output.WriteMessage(QuickSave);
      }
      if (requestCase_ == RequestOneofCase.QuickLoad) {
        output.WriteRawTag(58);
        output.WriteMessage(QuickLoad);
      }
      if (requestCase_ == RequestOneofCase.Quit) {
        output.WriteRawTag(66);
        output.WriteMessage(Quit);
      }
      if (requestCase_ == RequestOneofCase.GameInfo) {
        output.WriteRawTag(74);
        output.WriteMessage(GameInfo);
      }
      if (requestCase_ == RequestOneofCase.Observation) {
        output.WriteRawTag(82);
        output.WriteMessage(Observation);
      }
      if (requestCase_ == RequestOneofCase.Action) {
        output.WriteRawTag(90);
        output.WriteMessage(Action);
      }
      if (requestCase_ == RequestOneofCase.Step) {
        output.WriteRawTag(98);
        output.WriteMessage(Step);
      }
      if (requestCase_ == RequestOneofCase.Data) {
        output.WriteRawTag(106);
        output.WriteMessage(Data);
      }
      if (requestCase_ == RequestOneofCase.Query) {
        output.WriteRawTag(114);
        output.WriteMessage(Query);
      }
      if (requestCase_ == RequestOneofCase.SaveReplay) {
        output.WriteRawTag(122);
        output.WriteMessage(SaveReplay);
      }
      if (requestCase_ == RequestOneofCase.ReplayInfo) {
        // From field 16 on, the tag value is 130 or more and needs two varint bytes. For 130 the
        // first byte is 130 because the low seven bits (2) carry the continuation bit 128, and the
        // second byte 1 holds 130 >> 7.
        output.WriteRawTag(130, 1);
        output.WriteMessage(ReplayInfo);
      }
      if (requestCase_ == RequestOneofCase.AvailableMaps) {
        output.WriteRawTag(138, 1);
        output.WriteMessage(AvailableMaps);
      }
      if (requestCase_ == RequestOneofCase.SaveMap) {
        output.WriteRawTag(146, 1);
        output.WriteMessage(SaveMap);
      }
      if (requestCase_ == RequestOneofCase.Ping) {
        output.WriteRawTag(154, 1);
        output.WriteMessage(Ping);
      }
      if (requestCase_ == RequestOneofCase.Debug) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(Debug);
      }
      // ObsAction is checked last because its field number, 21, is the highest; the checks follow
      // field-number order rather than declaration order. Its tag 21 * 8 + 2 = 170 goes out as the
      // bytes 170 and 1: low seven bits 42 plus the continuation bit, then 170 >> 7.
      if (requestCase_ == RequestOneofCase.ObsAction) {
        output.WriteRawTag(170, 1);
        output.WriteMessage(ObsAction);
      }
      // Unknown fields are written after the known member, so a round trip keeps them even if they
      // appeared before it in the input.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo check for check. It must return exactly the byte count WriteTo will
      // produce, because ComputeMessageSize and the length prefix of any message containing this
      // one rely on it.
      int size = 0;
      if (requestCase_ == RequestOneofCase.CreateGame) {
        // The leading 1 is the one-byte tag used for fields 1 to 15. ComputeMessageSize adds the
        // length prefix and the body, so a CreateGame with a 3-byte body counts 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreateGame);
      }
      if (requestCase_ == RequestOneofCase.JoinGame) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(JoinGame);
      }
      if (requestCase_ == RequestOneofCase.RestartGame) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RestartGame);
      }
      if (requestCase_ == RequestOneofCase.StartReplay) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(StartReplay);
      }
      if (requestCase_ == RequestOneofCase.LeaveGame) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LeaveGame);
      }
      if (requestCase_ == RequestOneofCase.QuickSave) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(QuickSave);
      }
      if (requestCase_ == RequestOneofCase.QuickLoad) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(QuickLoad);
      }
      if (requestCase_ == RequestOneofCase.Quit) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Quit);
      }
      if (requestCase_ == RequestOneofCase.GameInfo) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GameInfo);
      }
      if (requestCase_ == RequestOneofCase.Observation) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Observation);
      }
      if (requestCase_ == RequestOneofCase.Action) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Action);
      }
      if (requestCase_ == RequestOneofCase.ObsAction) {
        // ObsAction counts 2 tag bytes because its tag, 170, does not fit in one varint byte. This
        // check sits among the one-byte fields, but only one case can match, so the order has no
        // effect on the total.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ObsAction);
      }
      if (requestCase_ == RequestOneofCase.Step) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Step);
      }
      if (requestCase_ == RequestOneofCase.Data) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Data);
      }
      if (requestCase_ == RequestOneofCase.Query) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Query);
      }
      if (requestCase_ == RequestOneofCase.SaveReplay) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SaveReplay);
      }
      if (requestCase_ == RequestOneofCase.ReplayInfo) {
        // Fields 16 to 20 also need two tag bytes, matching the two-byte WriteRawTag calls in
        // WriteTo. A ReplayInfo with a 3-byte body counts 2 + 1 + 3 = 6.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ReplayInfo);
      }
      if (requestCase_ == RequestOneofCase.AvailableMaps) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AvailableMaps);
      }
      if (requestCase_ == RequestOneofCase.SaveMap) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SaveMap);
      }
      if (requestCase_ == RequestOneofCase.Ping) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Ping);
      }
      if (requestCase_ == RequestOneofCase.Debug) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Debug);
      }
      // Counted only when present, in step with WriteTo.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Request other) {
      // A null source is ignored rather than rejected, leaving this request unchanged.
      if (other == null) {
        return;
      }
      // Merges only the source's active member. When the source's case is None, no branch runs and
      // only the unknown fields are merged below.
      switch (other.RequestCase) {
        case RequestOneofCase.CreateGame:
          // The getter returns null both when nothing is set and when a different member is
          // active. In either case a fresh empty member is created, and the setter switches the
          // case, discarding any different active member. If the same member is already active,
          // its existing value is kept and merged into.
          if (CreateGame == null) {
            CreateGame = new global::SC2APIProtocol.RequestCreateGame();
          }
          // The source's member is merged into this request's own object rather than assigned by
          // reference.
          CreateGame.MergeFrom(other.CreateGame);
          break;
        case RequestOneofCase.JoinGame:
          if (JoinGame == null) {
            JoinGame = new global::SC2APIProtocol.RequestJoinGame();
          }
          JoinGame.MergeFrom(other.JoinGame);
          break;
        case RequestOneofCase.RestartGame:
          if (RestartGame == null) {
            RestartGame = new global::SC2APIProtocol.RequestRestartGame();
          }
          RestartGame.MergeFrom(other.RestartGame);
          break;
        case RequestOneofCase.StartReplay:
          if (StartReplay == null) {
            StartReplay = new global::SC2APIProtocol.RequestStartReplay();
          }
          StartReplay.MergeFrom(other.StartReplay);
          break;
        case RequestOneofCase.LeaveGame:
          if (LeaveGame == null) {
            LeaveGame = new global::SC2APIProtocol.RequestLeaveGame();
          }
          LeaveGame.MergeFrom(other.LeaveGame);
          break;
        case RequestOneofCase.QuickSave:
          if (QuickSave == null) {
            QuickSave = new global::SC2APIProtocol.RequestQuickSave();
          }
          QuickSave.MergeFrom(other.QuickSave);
          break;
        case RequestOneofCase.QuickLoad:
          if (QuickLoad == null) {
            QuickLoad = new global::SC2APIProtocol.RequestQuickLoad();
          }
          QuickLoad.MergeFrom(other.QuickLoad);
          break;
        case RequestOneofCase.Quit:
          if (Quit == null) {
            Quit = new global::SC2APIProtocol.RequestQuit();
          }
          Quit.MergeFrom(other.Quit);
          break;
        case RequestOneofCase.GameInfo:
          if (GameInfo == null) {
            GameInfo = new global::SC2APIProtocol.RequestGameInfo();
          }
          GameInfo.MergeFrom(other.GameInfo);
          break;
        case RequestOneofCase.Observation:
          if (Observation == null) {
            Observation = new global::SC2APIProtocol.RequestObservation();
          }
          Observation.MergeFrom(other.Observation);
          break;
        case RequestOneofCase.Action:
          if (Action == null) {
            Action = new global::SC2APIProtocol.RequestAction();
          }
          Action.MergeFrom(other.Action);
          break;
        case RequestOneofCase.ObsAction:
          // ObsAction follows the same create-then-merge rule. Its case sits between Action and
          // Step here, as in the enum, while WriteTo checks it last.
          if (ObsAction == null) {
            ObsAction = new global::SC2APIProtocol.RequestObserverAction();
          }
          ObsAction.MergeFrom(other.ObsAction);
          break;
        case RequestOneofCase.Step:
          if (Step == null) {
            Step = new global::SC2APIProtocol.RequestStep();
          }
          Step.MergeFrom(other.Step);
          break;
        case RequestOneofCase.Data:
          if (Data == null) {
            Data = new global::SC2APIProtocol.RequestData();
          }
          Data.MergeFrom(other.Data);
          break;
        case RequestOneofCase.Query:
          if (Query == null) {
            Query = new global::SC2APIProtocol.RequestQuery();
          }
          Query.MergeFrom(other.Query);
          break;
        case RequestOneofCase.SaveReplay:
          if (SaveReplay == null) {
            SaveReplay = new global::SC2APIProtocol.RequestSaveReplay();
          }
          SaveReplay.MergeFrom(other.SaveReplay);
          break;
        case RequestOneofCase.ReplayInfo:
          if (ReplayInfo == null) {
            ReplayInfo = new global::SC2APIProtocol.RequestReplayInfo();
          }
          ReplayInfo.MergeFrom(other.ReplayInfo);
          break;
        case RequestOneofCase.AvailableMaps:
          if (AvailableMaps == null) {
            AvailableMaps = new global::SC2APIProtocol.RequestAvailableMaps();
          }
          AvailableMaps.MergeFrom(other.AvailableMaps);
          break;
        case RequestOneofCase.SaveMap:
          if (SaveMap == null) {
            SaveMap = new global::SC2APIProtocol.RequestSaveMap();
          }
          SaveMap.MergeFrom(other.SaveMap);
          break;
        case RequestOneofCase.Ping:
          if (Ping == null) {
            Ping = new global::SC2APIProtocol.RequestPing();
          }
          Ping.MergeFrom(other.Ping);
          break;
        case RequestOneofCase.Debug:
          if (Debug == null) {
            Debug = new global::SC2APIProtocol.RequestDebug();
          }
          Debug.MergeFrom(other.Debug);
          break;
      }

      // Unknown fields from both sides are combined, so unrecognised fields survive a merge.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Each non-zero value is the
      // whole varint tag, so two-byte tags such as 130 for ReplayInfo arrive as one number and are
      // matched directly.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below is handed to UnknownFieldSet.MergeFieldFrom and kept in
            // _unknownFields. That includes a known field number arriving with a wire type other
            // than length-delimited, such as field 1 as a varint, tag 8.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // A fresh sub-message is built for every occurrence of the tag. The existing value is
            // copied in first only when CreateGame is already active, so a repeated field merges
            // into the earlier value while a different member replaces it. For input JoinGame,
            // CreateGame, CreateGame, the first CreateGame replaces JoinGame and the second merges
            // into it.
            RequestCreateGame subBuilder = new RequestCreateGame();
            if (requestCase_ == RequestOneofCase.CreateGame) {
              subBuilder.MergeFrom(CreateGame);
            }
            // ReadMessage reads the length prefix and parses that many bytes into subBuilder, so
            // the sub-message's fields are bounded by its own length.
            input.ReadMessage(subBuilder);
            // Assigning after the read is what makes this member active through the setter. If
            // ReadMessage throws, the assignment is skipped and the previous member stays in
            // place.
            CreateGame = subBuilder;
            break;
          }
          case 18: {
            RequestJoinGame subBuilder = new RequestJoinGame();
            if (requestCase_ == RequestOneofCase.JoinGame) {
              subBuilder.MergeFrom(JoinGame);
            }
            input.ReadMessage(subBuilder);
            JoinGame = subBuilder;
            break;
          }
          case 26: {
            RequestRestartGame subBuilder = new RequestRestartGame();
            if (requestCase_ == RequestOneofCase.RestartGame) {
              subBuilder.MergeFrom(RestartGame);
            }
            input.ReadMessage(subBuilder);
            RestartGame = subBuilder;
            break;
          }
          case 34: {
            RequestStartReplay subBuilder = new RequestStartReplay();
            if (requestCase_ == RequestOneofCase.StartReplay) {
              subBuilder.MergeFrom(StartReplay);
            }
            input.ReadMessage(subBuilder);
            StartReplay = subBuilder;
            break;
          }
          case 42: {
            RequestLeaveGame subBuilder = new RequestLeaveGame();
            if (requestCase_ == RequestOneofCase.LeaveGame) {
              subBuilder.MergeFrom(LeaveGame);
            }
            input.ReadMessage(subBuilder);
            LeaveGame = subBuilder;
            break;
          }
          case 50: {
            RequestQuickSave subBuilder = new RequestQuickSave();
            if (requestCase_ == RequestOneofCase.QuickSave) {
              subBuilder.MergeFrom(QuickSave);
            }
            input.ReadMessage(subBuilder);
            QuickSave = subBuilder;
            break;
          }
          case 58: {
            RequestQuickLoad subBuilder = new RequestQuickLoad();
            if (requestCase_ == RequestOneofCase.QuickLoad) {
              subBuilder.MergeFrom(QuickLoad);
            }
            input.ReadMessage(subBuilder);
            QuickLoad = subBuilder;
            break;
          }
          case 66: {
            RequestQuit subBuilder = new RequestQuit();
            if (requestCase_ == RequestOneofCase.Quit) {
              subBuilder.MergeFrom(Quit);
            }
            input.ReadMessage(subBuilder);
            Quit = subBuilder;
            break;
          }
          case 74: {
            RequestGameInfo subBuilder = new RequestGameInfo();
            if (requestCase_ == RequestOneofCase.GameInfo) {
              subBuilder.MergeFrom(GameInfo);
            }
            input.ReadMessage(subBuilder);
            GameInfo = subBuilder;
            break;
          }
          case 82: {
            RequestObservation subBuilder = new RequestObservation();
            if (requestCase_ == RequestOneofCase.Observation) {
              subBuilder.MergeFrom(Observation);
            }
            input.ReadMessage(subBuilder);
            Observation = subBuilder;
            break;
          }
          case 90: {
            RequestAction subBuilder = new RequestAction();
            if (requestCase_ == RequestOneofCase.Action) {
              subBuilder.MergeFrom(Action);
            }
            input.ReadMessage(subBuilder);
            Action = subBuilder;
            break;
          }
          case 98: {
            RequestStep subBuilder = new RequestStep();
            if (requestCase_ == RequestOneofCase.Step) {
              subBuilder.MergeFrom(Step);
            }
            input.ReadMessage(subBuilder);
            Step = subBuilder;
            break;
          }
          case 106: {
            RequestData subBuilder = new RequestData();
            if (requestCase_ == RequestOneofCase.Data) {
              subBuilder.MergeFrom(Data);
            }
            input.ReadMessage(subBuilder);
            Data = subBuilder;
            break;
          }
          case 114: {
            RequestQuery subBuilder = new RequestQuery();
            if (requestCase_ == RequestOneofCase.Query) {
              subBuilder.MergeFrom(Query);
            }
            input.ReadMessage(subBuilder);
            Query = subBuilder;
            break;
          }
          case 122: {
            RequestSaveReplay subBuilder = new RequestSaveReplay();
            if (requestCase_ == RequestOneofCase.SaveReplay) {
              subBuilder.MergeFrom(SaveReplay);
            }
            input.ReadMessage(subBuilder);
            SaveReplay = subBuilder;
            break;
          }
          // Tag 130 is field 16 with wire type 2. The bytes 130, 1 written by WriteTo decode back
          // to this single value.
          case 130: {
            RequestReplayInfo subBuilder = new RequestReplayInfo();
            if (requestCase_ == RequestOneofCase.ReplayInfo) {
              subBuilder.MergeFrom(ReplayInfo);
            }
            input.ReadMessage(subBuilder);
            ReplayInfo = subBuilder;
            break;
          }
          case 138: {
            RequestAvailableMaps subBuilder = new RequestAvailableMaps();
            if (requestCase_ == RequestOneofCase.AvailableMaps) {
              subBuilder.MergeFrom(AvailableMaps);
            }
            input.ReadMessage(subBuilder);
            AvailableMaps = subBuilder;
            break;
          }
          case 146: {
            RequestSaveMap subBuilder = new RequestSaveMap();
            if (requestCase_ == RequestOneofCase.SaveMap) {
              subBuilder.MergeFrom(SaveMap);
            }
            input.ReadMessage(subBuilder);
            SaveMap = subBuilder;
            break;
          }
          case 154: {
            RequestPing subBuilder = new RequestPing();
            if (requestCase_ == RequestOneofCase.Ping) {
              subBuilder.MergeFrom(Ping);
            }
            input.ReadMessage(subBuilder);
            Ping = subBuilder;
            break;
          }
          case 162: {
            RequestDebug subBuilder = new RequestDebug();
            if (requestCase_ == RequestOneofCase.Debug) {
              subBuilder.MergeFrom(Debug);
            }
            input.ReadMessage(subBuilder);
            Debug = subBuilder;
            break;
          }
          // Tag 170 is field 21, ObsAction, placed last to match WriteTo. The order of cases in a
          // switch does not affect which one matches.
          case 170: {
            RequestObserverAction subBuilder = new RequestObserverAction();
            if (requestCase_ == RequestOneofCase.ObsAction) {
              subBuilder.MergeFrom(ObsAction);
            }
            input.ReadMessage(subBuilder);
            ObsAction = subBuilder;
            break;
          }
        }
      }
    }

  }
  #endregion
}

#endregion Designer generated code
