/*
 * Protocol Buffers message classes for UI actions: ActionUI holds at most one of nine sub-action
 * messages in a single object slot tagged by a case enum, and ActionControlGroup carries an enum
 * action plus an unsigned group index. Each class deep-copies itself in its copy constructor and
 * compares and hashes only the active case or the non-default fields. WriteTo serializes the
 * message, and CalculateSize returns the exact byte count WriteTo will emit for the same state.
 * Parsing goes through the static Parser, which creates an empty instance and feeds it
 * MergeFrom(CodedInputStream); that method reads tags until zero and routes each one to a field or
 * to the unknown-field set, so unrecognized data survives a read and write round trip. Each
 * Descriptor is looked up by position in UiReflection's message list, so those positions must
 * match the order of messages there.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SC2APIProtocol {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ActionUI : pb::IMessage<ActionUI> {
    /// <summary>
    /// Holds wire fields whose tags this class does not handle; it stays null until such a field is
    /// read, and it is cloned, merged, compared, hashed, sized and written back together with the
    /// known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ActionUI> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 7 in the file descriptor's message list must be ActionUI; if the list order
      // changes, reflection-based code such as ToString would describe the wrong message type.
      get { return global::SC2APIProtocol.UiReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Together with action_ this forms the oneof: actionCase_ records which of the nine properties
    /// action_ belongs to, and None means action_ is null.
    /// </summary>
    private ActionOneofCase actionCase_ = ActionOneofCase.None;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActionUI() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActionUI(ActionUI other) : this() {
      // Only the active member is copied, and through Clone, so the new message shares no
      // sub-message object with the source; a source in case None leaves the copy empty.
      switch (other.ActionCase) {
        case ActionOneofCase.ControlGroup:
          ControlGroup = other.ControlGroup.Clone();
          break;
        case ActionOneofCase.SelectArmy:
          SelectArmy = other.SelectArmy.Clone();
          break;
        case ActionOneofCase.SelectWarpGates:
          SelectWarpGates = other.SelectWarpGates.Clone();
          break;
        case ActionOneofCase.SelectLarva:
          SelectLarva = other.SelectLarva.Clone();
          break;
        case ActionOneofCase.SelectIdleWorker:
          SelectIdleWorker = other.SelectIdleWorker.Clone();
          break;
        case ActionOneofCase.MultiPanel:
          MultiPanel = other.MultiPanel.Clone();
          break;
        case ActionOneofCase.CargoPanel:
          CargoPanel = other.CargoPanel.Clone();
          break;
        case ActionOneofCase.ProductionPanel:
          ProductionPanel = other.ProductionPanel.Clone();
          break;
        case ActionOneofCase.ToggleAutocast:
          ToggleAutocast = other.ToggleAutocast.Clone();
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActionUI Clone() {
      return new ActionUI(this);
    }

    /// <summary>Field number for the "control_group" field.</summary>
    public const int ControlGroupFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ActionControlGroup ControlGroup {
      // A different active case makes this getter return null instead of attempting a cast, so
      // reading ControlGroup after SelectArmy was set yields null and not an exception.
      get { return actionCase_ == ActionOneofCase.ControlGroup ? (global::SC2APIProtocol.ActionControlGroup) action_ : null; }
      set {
        // Assigning overwrites the shared slot, so setting this property discards any other active
        // member; assigning null moves the case to None even when another member was active, e.g.
        // with SelectArmy set, ControlGroup = null leaves SelectArmy reading null too.
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.ControlGroup;
      }
    }

    /// <summary>Field number for the "select_army" field.</summary>
    public const int SelectArmyFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ActionSelectArmy SelectArmy {
      get { return actionCase_ == ActionOneofCase.SelectArmy ? (global::SC2APIProtocol.ActionSelectArmy) action_ : null; }
      set {
        // Same rule as every other member: a non-null value makes SelectArmy the only active case,
        // and null clears whatever case was active.
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.SelectArmy;
      }
    }

    /// <summary>Field number for the "select_warp_gates" field.</summary>
    public const int SelectWarpGatesFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ActionSelectWarpGates SelectWarpGates {
      get { return actionCase_ == ActionOneofCase.SelectWarpGates ? (global::SC2APIProtocol.ActionSelectWarpGates) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.SelectWarpGates;
      }
    }

    /// <summary>Field number for the "select_larva" field.</summary>
    public const int SelectLarvaFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ActionSelectLarva SelectLarva {
      get { return actionCase_ == ActionOneofCase.SelectLarva ? (global::SC2APIProtocol.ActionSelectLarva) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.SelectLarva;
      }
    }

    /// <summary>Field number for the "select_idle_worker" field.</summary>
    public const int SelectIdleWorkerFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ActionSelectIdleWorker SelectIdleWorker {
      get { return actionCase_ == ActionOneofCase.SelectIdleWorker ? (global::SC2APIProtocol.ActionSelectIdleWorker) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.SelectIdleWorker;
      }
    }

    /// <summary>Field number for the "multi_panel" field.</summary>
    public const int MultiPanelFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ActionMultiPanel MultiPanel {
      get { return actionCase_ == ActionOneofCase.MultiPanel ? (global::SC2APIProtocol.ActionMultiPanel) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.MultiPanel;
      }
    }

    /// <summary>Field number for the "cargo_panel" field.</summary>
    public const int CargoPanelFieldNumber = 7;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ActionCargoPanelUnload CargoPanel {
      // The property and its oneof case are named CargoPanel while the stored type is
      // ActionCargoPanelUnload; the case name, not the type name, is what ActionCase reports.
      get { return actionCase_ == ActionOneofCase.CargoPanel ? (global::SC2APIProtocol.ActionCargoPanelUnload) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.CargoPanel;
      }
    }

    /// <summary>Field number for the "production_panel" field.</summary>
    public const int ProductionPanelFieldNumber = 8;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ActionProductionPanelRemoveFromQueue ProductionPanel {
      // Like the others, this getter checks actionCase_ before casting the shared slot, so a
      // mismatched case returns null.
      get { return actionCase_ == ActionOneofCase.ProductionPanel ? (global::SC2APIProtocol.ActionProductionPanelRemoveFromQueue) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.ProductionPanel;
      }
    }

    /// <summary>Field number for the "toggle_autocast" field.</summary>
    public const int ToggleAutocastFieldNumber = 9;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ActionToggleAutocast ToggleAutocast {
      get { return actionCase_ == ActionOneofCase.ToggleAutocast ? (global::SC2APIProtocol.ActionToggleAutocast) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.ToggleAutocast;
      }
    }

    /// <summary>
    /// Single storage slot shared by all nine properties; every typed getter casts it only after
    /// confirming actionCase_, which keeps the casts from failing.
    /// </summary>
    private object action_;
    /// <summary>Enum of possible cases for the "action" oneof.</summary>
    public enum ActionOneofCase {
      /// <summary>
      /// Each case value equals the matching field number constant above, e.g. SelectLarva = 4 =
      /// SelectLarvaFieldNumber; GetHashCode also folds this number into the hash.
      /// </summary>
      None = 0,
      ControlGroup = 1,
      SelectArmy = 2,
      SelectWarpGates = 3,
      SelectLarva = 4,
      SelectIdleWorker = 5,
      MultiPanel = 6,
      CargoPanel = 7,
      ProductionPanel = 8,
      ToggleAutocast = 9,
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActionOneofCase ActionCase {
      get { return actionCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearAction() {
      // Resets the case and the slot together, so all nine getters then return null and WriteTo
      // emits no action field.
      actionCase_ = ActionOneofCase.None;
      action_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns an object of any other type into null, which the typed overload then
      // reports as not equal.
      return Equals(other as ActionUI);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ActionUI other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Each check goes through the getters, so inactive members compare as null against null and
      // only the active member's own Equals can decide the result.
      if (!object.Equals(ControlGroup, other.ControlGroup)) return false;
      if (!object.Equals(SelectArmy, other.SelectArmy)) return false;
      if (!object.Equals(SelectWarpGates, other.SelectWarpGates)) return false;
      if (!object.Equals(SelectLarva, other.SelectLarva)) return false;
      if (!object.Equals(SelectIdleWorker, other.SelectIdleWorker)) return false;
      if (!object.Equals(MultiPanel, other.MultiPanel)) return false;
      if (!object.Equals(CargoPanel, other.CargoPanel)) return false;
      if (!object.Equals(ProductionPanel, other.ProductionPanel)) return false;
      if (!object.Equals(ToggleAutocast, other.ToggleAutocast)) return false;
      // After the members, the active cases must match and the unknown fields must compare equal
      // for the messages to be equal.
      if (ActionCase != other.ActionCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1, XORs in the active member's hash and then the case number, so equal messages
      // hash equally; e.g. a SelectArmy action gives 1 ^ hash(SelectArmy) ^ 2.
      int hash = 1;
      if (actionCase_ == ActionOneofCase.ControlGroup) hash ^= ControlGroup.GetHashCode();
      if (actionCase_ == ActionOneofCase.SelectArmy) hash ^= SelectArmy.GetHashCode();
      if (actionCase_ == ActionOneofCase.SelectWarpGates) hash ^= SelectWarpGates.GetHashCode();
      if (actionCase_ == ActionOneofCase.SelectLarva) hash ^= SelectLarva.GetHashCode();
      if (actionCase_ == ActionOneofCase.SelectIdleWorker) hash ^= SelectIdleWorker.GetHashCode();
      if (actionCase_ == ActionOneofCase.MultiPanel) hash ^= MultiPanel.GetHashCode();
      if (actionCase_ == ActionOneofCase.CargoPanel) hash ^= CargoPanel.GetHashCode();
      if (actionCase_ == ActionOneofCase.ProductionPanel) hash ^= ProductionPanel.GetHashCode();
      if (actionCase_ == ActionOneofCase.ToggleAutocast) hash ^= ToggleAutocast.GetHashCode();
      hash ^= (int) actionCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text through JsonFormatter for diagnostics.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags combine field number and wire type as number << 3 | type: field 1 with the
      // length-delimited type 2 gives 8 + 2 = 10, and fields 2 to 9 give 18, 26 and so on up to
      // 74. WriteMessage writes the length prefix and then the body.
      if (actionCase_ == ActionOneofCase.ControlGroup) {
        output.WriteRawTag(10);
        output.WriteMessage(ControlGroup);
      }
      if (actionCase_ == ActionOneofCase.SelectArmy) {
        output.WriteRawTag(18);
        output.WriteMessage(SelectArmy);
      }
      if (actionCase_ == ActionOneofCase.SelectWarpGates) {
        output.WriteRawTag(26);
        output.WriteMessage(SelectWarpGates);
      }
      if (actionCase_ == ActionOneofCase.SelectLarva) {
        output.WriteRawTag(34);
        output.WriteMessage(SelectLarva);
      }
      if (actionCase_ == ActionOneofCase.SelectIdleWorker) {
        output.WriteRawTag(42);
        output.WriteMessage(SelectIdleWorker);
      }
      if (actionCase_ == ActionOneofCase.MultiPanel) {
        output.WriteRawTag(50);
        output.WriteMessage(MultiPanel);
      }
      if (actionCase_ == ActionOneofCase.CargoPanel) {
        output.WriteRawTag(58);
        output.WriteMessage(CargoPanel);
      }
      if (actionCase_ == ActionOneofCase.ProductionPanel) {
        output.WriteRawTag(66);
        output.WriteMessage(ProductionPanel);
      }
      if (actionCase_ == ActionOneofCase.ToggleAutocast) {
        output.WriteRawTag(74);
        output.WriteMessage(ToggleAutocast);
      }
      // Unknown fields are written after the known field, so data this class could not interpret
      // is emitted again unchanged.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must stay in step with WriteTo, because the size of this message is used as its length
      // prefix when it is nested in another message.
      int size = 0;
      if (actionCase_ == ActionOneofCase.ControlGroup) {
        // The 1 counts the tag byte: tags 10 to 74 are below 128 and so fit in one varint byte,
        // and ComputeMessageSize already includes the nested length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ControlGroup);
      }
      if (actionCase_ == ActionOneofCase.SelectArmy) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SelectArmy);
      }
      if (actionCase_ == ActionOneofCase.SelectWarpGates) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SelectWarpGates);
      }
      if (actionCase_ == ActionOneofCase.SelectLarva) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SelectLarva);
      }
      if (actionCase_ == ActionOneofCase.SelectIdleWorker) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SelectIdleWorker);
      }
      if (actionCase_ == ActionOneofCase.MultiPanel) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MultiPanel);
      }
      if (actionCase_ == ActionOneofCase.CargoPanel) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CargoPanel);
      }
      if (actionCase_ == ActionOneofCase.ProductionPanel) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ProductionPanel);
      }
      if (actionCase_ == ActionOneofCase.ToggleAutocast) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ToggleAutocast);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ActionUI other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // An active case in other is merged into the same member here, which is first created empty
      // when absent; if this message held a different case, that getter returns null, so a fresh
      // member replaces it and the old member is dropped. A source in case None leaves the action
      // unchanged.
      switch (other.ActionCase) {
        case ActionOneofCase.ControlGroup:
          if (ControlGroup == null) {
            ControlGroup = new global::SC2APIProtocol.ActionControlGroup();
          }
          // Merging into an existing member combines fields by that sub-message's MergeFrom rather
          // than replacing the member outright.
          ControlGroup.MergeFrom(other.ControlGroup);
          break;
        case ActionOneofCase.SelectArmy:
          if (SelectArmy == null) {
            SelectArmy = new global::SC2APIProtocol.ActionSelectArmy();
          }
          SelectArmy.MergeFrom(other.SelectArmy);
          break;
        case ActionOneofCase.SelectWarpGates:
          if (SelectWarpGates == null) {
            SelectWarpGates = new global::SC2APIProtocol.ActionSelectWarpGates();
          }
          SelectWarpGates.MergeFrom(other.SelectWarpGates);
          break;
        case ActionOneofCase.SelectLarva:
          if (SelectLarva == null) {
            SelectLarva = new global::SC2APIProtocol.ActionSelectLarva();
          }
          SelectLarva.MergeFrom(other.SelectLarva);
          break;
        case ActionOneofCase.SelectIdleWorker:
          if (SelectIdleWorker == null) {
            SelectIdleWorker = new global::SC2APIProtocol.ActionSelectIdleWorker();
          }
          SelectIdleWorker.MergeFrom(other.SelectIdleWorker);
          break;
        case ActionOneofCase.MultiPanel:
          if (MultiPanel == null) {
            MultiPanel = new global::SC2APIProtocol.ActionMultiPanel();
          }
          MultiPanel.MergeFrom(other.MultiPanel);
          break;
        case ActionOneofCase.CargoPanel:
          if (CargoPanel == null) {
            CargoPanel = new global::SC2APIProtocol.ActionCargoPanelUnload();
          }
          CargoPanel.MergeFrom(other.CargoPanel);
          break;
        case ActionOneofCase.ProductionPanel:
          if (ProductionPanel == null) {
            ProductionPanel = new global::SC2APIProtocol.ActionProductionPanelRemoveFromQueue();
          }
          ProductionPanel.MergeFrom(other.ProductionPanel);
          break;
        case ActionOneofCase.ToggleAutocast:
          if (ToggleAutocast == null) {
            ToggleAutocast = new global::SC2APIProtocol.ActionToggleAutocast();
          }
          ToggleAutocast.MergeFrom(other.ToggleAutocast);
          break;
      }

      // Unknown fields from other are combined with the ones already held here.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; when called through
      // ReadMessage, the end of the length-limited nested message counts as the end.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed here lands in the unknown fields instead of causing an error,
            // including a known field number with an unexpected wire type, e.g. tag 8 for field 1
            // read as a varint.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // A fresh sub-message is built and, if ControlGroup is already the active case, the
            // current value is merged into it first, so repeated occurrences of field 1 in the
            // input merge rather than replace.
            global::SC2APIProtocol.ActionControlGroup subBuilder = new global::SC2APIProtocol.ActionControlGroup();
            if (actionCase_ == ActionOneofCase.ControlGroup) {
              subBuilder.MergeFrom(ControlGroup);
            }
            input.ReadMessage(subBuilder);
            // Assigning through the property sets the case, so a later different action field in
            // the same input replaces this one; input with field 1 followed by field 2 ends as
            // SelectArmy.
            ControlGroup = subBuilder;
            break;
          }
          case 18: {
            global::SC2APIProtocol.ActionSelectArmy subBuilder = new global::SC2APIProtocol.ActionSelectArmy();
            if (actionCase_ == ActionOneofCase.SelectArmy) {
              subBuilder.MergeFrom(SelectArmy);
            }
            input.ReadMessage(subBuilder);
            SelectArmy = subBuilder;
            break;
          }
          case 26: {
            global::SC2APIProtocol.ActionSelectWarpGates subBuilder = new global::SC2APIProtocol.ActionSelectWarpGates();
            if (actionCase_ == ActionOneofCase.SelectWarpGates) {
              subBuilder.MergeFrom(SelectWarpGates);
            }
            input.ReadMessage(subBuilder);
            SelectWarpGates = subBuilder;
            break;
          }
          case 34: {
            // Same pattern for field 4: an existing SelectLarva is folded in before the wire data
            // is read on top of it.
            global::SC2APIProtocol.ActionSelectLarva subBuilder = new global::SC2APIProtocol.ActionSelectLarva();
            if (actionCase_ == ActionOneofCase.SelectLarva) {
              subBuilder.MergeFrom(SelectLarva);
            }
            input.ReadMessage(subBuilder);
            SelectLarva = subBuilder;
            break;
          }
          case 42: {
            global::SC2APIProtocol.ActionSelectIdleWorker subBuilder = new global::SC2APIProtocol.ActionSelectIdleWorker();
            if (actionCase_ == ActionOneofCase.SelectIdleWorker) {
              subBuilder.MergeFrom(SelectIdleWorker);
            }
            input.ReadMessage(subBuilder);
            SelectIdleWorker = subBuilder;
            break;
          }
          case 50: {
            global::SC2APIProtocol.ActionMultiPanel subBuilder = new global::SC2APIProtocol.ActionMultiPanel();
            if (actionCase_ == ActionOneofCase.MultiPanel) {
              subBuilder.MergeFrom(MultiPanel);
            }
            input.ReadMessage(subBuilder);
            MultiPanel = subBuilder;
            break;
          }
          case 58: {
            global::SC2APIProtocol.ActionCargoPanelUnload subBuilder = new global::SC2APIProtocol.ActionCargoPanelUnload();
            if (actionCase_ == ActionOneofCase.CargoPanel) {
              subBuilder.MergeFrom(CargoPanel);
            }
            input.ReadMessage(subBuilder);
            CargoPanel = subBuilder;
            break;
          }
          case 66: {
            // Same pattern for field 8; the stored type is ActionProductionPanelRemoveFromQueue
            // under the ProductionPanel case.
            global::SC2APIProtocol.ActionProductionPanelRemoveFromQueue subBuilder = new global::SC2APIProtocol.ActionProductionPanelRemoveFromQueue();
            if (actionCase_ == ActionOneofCase.ProductionPanel) {
              subBuilder.MergeFrom(ProductionPanel);
            }
            input.ReadMessage(subBuilder);
            ProductionPanel = subBuilder;
            break;
          }
          case 74: {
            global::SC2APIProtocol.ActionToggleAutocast subBuilder = new global::SC2APIProtocol.ActionToggleAutocast();
            if (actionCase_ == ActionOneofCase.ToggleAutocast) {
              subBuilder.MergeFrom(ToggleAutocast);
            }
            input.ReadMessage(subBuilder);
            ToggleAutocast = subBuilder;
            break;
          }
        }
      }
    }

    /// <summary>
    /// The factory gives the shared Parser an empty instance to fill through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<ActionUI> _parser = new pb::MessageParser<ActionUI>(() => new ActionUI());
  }

  /// <summary>
  /// Message with an enum action and an unsigned index; both use zero defaults that are never
  /// written, so a field left at zero is absent on the wire.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ActionControlGroup : pb::IMessage<ActionControlGroup> {
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ActionControlGroup> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 8 in the same descriptor list must be ActionControlGroup.
      get { return global::SC2APIProtocol.UiReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActionControlGroup() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActionControlGroup(ActionControlGroup other) : this() {
      // Both fields are value types, so plain assignment copies them fully; only the unknown
      // fields need cloning.
      action_ = other.action_;
      controlGroupIndex_ = other.controlGroupIndex_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActionControlGroup Clone() {
      return new ActionControlGroup(this);
    }

    /// <summary>Field number for the "action" field.</summary>
    public const int ActionFieldNumber = 1;
    /// <summary>
    /// Starts at Unset, which is the zero value and therefore the value WriteTo omits.
    /// </summary>
    private global::SC2APIProtocol.ActionControlGroup.Types.ControlGroupAction action_ = global::SC2APIProtocol.ActionControlGroup.Types.ControlGroupAction.Unset;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SC2APIProtocol.ActionControlGroup.Types.ControlGroupAction Action {
      get { return action_; }
      set {
        action_ = value;
      }
    }

    /// <summary>Field number for the "control_group_index" field.</summary>
    public const int ControlGroupIndexFieldNumber = 2;
    /// <summary>
    /// Defaults to 0; since 0 is never written, an index of 0 and an index that was never set look
    /// the same after a round trip.
    /// </summary>
    private uint controlGroupIndex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ControlGroupIndex {
      get { return controlGroupIndex_; }
      set {
        controlGroupIndex_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ActionControlGroup);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ActionControlGroup other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Scalar fields compare directly; unknown fields must also match.
      if (Action != other.Action) return false;
      if (ControlGroupIndex != other.ControlGroupIndex) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default values are hashed, which stays consistent with Equals because two default
      // fields are equal.
      if (Action != global::SC2APIProtocol.ActionControlGroup.Types.ControlGroupAction.Unset) hash ^= Action.GetHashCode();
      if (ControlGroupIndex != 0) hash ^= ControlGroupIndex.GetHashCode();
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
      // Tag 8 is field 1 with the varint wire type 0 (1 << 3 | 0), and tag 16 below is field 2
      // with the same type; the enum is written as its integer value.
      if (Action != global::SC2APIProtocol.ActionControlGroup.Types.ControlGroupAction.Unset) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Action);
      }
      if (ControlGroupIndex != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(ControlGroupIndex);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Mirrors WriteTo: one tag byte plus the varint size of each non-default value, e.g. an
      // index of 300 needs two varint bytes, so that field adds 3.
      if (Action != global::SC2APIProtocol.ActionControlGroup.Types.ControlGroupAction.Unset) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Action);
      }
      if (ControlGroupIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ControlGroupIndex);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ActionControlGroup other) {
      if (other == null) {
        return;
      }
      // Default values in other are skipped, so an Unset action or a zero index never overwrites a
      // value already set here; merging cannot reset a field to its default.
      if (other.Action != global::SC2APIProtocol.ActionControlGroup.Types.ControlGroupAction.Unset) {
        Action = other.Action;
      }
      if (other.ControlGroupIndex != 0) {
        ControlGroupIndex = other.ControlGroupIndex;
      }
      // Unknown fields from other are added to those already held.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The integer read is cast without a range check, so a value outside the declared
            // members is kept as a plain number and written back unchanged; a later tag 8
            // overwrites an earlier one.
            action_ = (global::SC2APIProtocol.ActionControlGroup.Types.ControlGroupAction) input.ReadEnum();
            break;
          }
          case 16: {
            // As with the action, the last occurrence of tag 16 in the input wins.
            ControlGroupIndex = input.ReadUInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Supplies empty instances to Parser, which then fills them through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<ActionControlGroup> _parser = new pb::MessageParser<ActionControlGroup>(() => new ActionControlGroup());
    #region Nested types
    /// <summary>Container for nested types declared in the ActionControlGroup message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// Zero is Unset, the default that WriteTo omits; only the five nonzero values are ever
      /// serialized, each as a varint.
      /// </summary>
      public enum ControlGroupAction {
        [pbr::OriginalName("ControlGroupAction_UNSET")] Unset = 0,
        [pbr::OriginalName("Recall")] Recall = 1,
        [pbr::OriginalName("Set")] Set = 2,
        [pbr::OriginalName("Append")] Append = 3,
        [pbr::OriginalName("SetAndSteal")] SetAndSteal = 4,
        [pbr::OriginalName("AppendAndSteal")] AppendAndSteal = 5,
      }

    }
    #endregion

  }

}

#endregion Designer generated code
