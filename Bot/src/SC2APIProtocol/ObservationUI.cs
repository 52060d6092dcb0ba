/*
 * Holds the UI part of an observation as a protocol-buffers message: a repeated list of control
 * groups plus at most one panel, chosen from single, multi, cargo and production panels. The panel
 * choice lives in one shared pair of fields, an object slot and a case marker. Every panel
 * property, Equals, GetHashCode, WriteTo, CalculateSize and both MergeFrom overloads read that
 * pair to find the active panel. Parsing enters through Parser or MergeFrom(CodedInputStream), and
 * WriteTo and CalculateSize produce and measure the same wire layout. Tags the class does not
 * recognise are kept and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SC2APIProtocol {

  public sealed class ObservationUI : pb::IMessage<ObservationUI> {
    /// <summary>
    /// The factory builds an empty message for each parse, so every Parser.ParseFrom call fills a
    /// fresh instance through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<ObservationUI> _parser = new pb::MessageParser<ObservationUI>(() => new ObservationUI());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in; each use either checks for null
    /// or hands it to the static UnknownFieldSet helpers.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ObservationUI> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 relies on ObservationUI being the first entry in the type table that UiReflection
      // registers; reordering that table would return another message's descriptor.
      get { return global::SC2APIProtocol.UiReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ObservationUI() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ObservationUI(ObservationUI other) : this() {
      // Groups and the active panel are cloned rather than shared, so edits to the copy do not
      // reach the original; only the panel named by other.PanelCase is copied.
      groups_ = other.groups_.Clone();
      switch (other.PanelCase) {
        case PanelOneofCase.Single:
          Single = other.Single.Clone();
          break;
        case PanelOneofCase.Multi:
          Multi = other.Multi.Clone();
          break;
        case PanelOneofCase.Cargo:
          Cargo = other.Cargo.Clone();
          break;
        case PanelOneofCase.Production:
          Production = other.Production.Clone();
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ObservationUI Clone() {
      return new ObservationUI(this);
    }

    /// <summary>Field number for the "groups" field.</summary>
    public const int GroupsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with the length-delimited wire type (1 &lt;&lt; 3 | 2 = 10), the same
    /// value MergeFrom(CodedInputStream) matches to read one control group.
    /// </summary>
    private static readonly pb::FieldCodec<global::SC2APIProtocol.ControlGroup> _repeated_groups_codec
        = pb::FieldCodec.ForMessage(10, global::SC2APIProtocol.ControlGroup.Parser);
    private readonly pbc::RepeatedField<global::SC2APIProtocol.ControlGroup> groups_ = new pbc::RepeatedField<global::SC2APIProtocol.ControlGroup>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::SC2APIProtocol.ControlGroup> Groups {
      get { return groups_; }
    }

    /// <summary>Field number for the "single" field.</summary>
    public const int SingleFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.SinglePanel Single {
      // Returns null whenever another panel is active, so reading Single after setting Multi gives
      // null rather than a failed cast.
      get { return panelCase_ == PanelOneofCase.Single ? (global::SC2APIProtocol.SinglePanel) panel_ : null; }
      set {
        panel_ = value;
        // Assigning null clears the whole oneof, not just this member: with Multi active, Single =
        // null sets PanelCase to None and drops the multi panel too.
        panelCase_ = value == null ? PanelOneofCase.None : PanelOneofCase.Single;
      }
    }

    /// <summary>Field number for the "multi" field.</summary>
    public const int MultiFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.MultiPanel Multi {
      get { return panelCase_ == PanelOneofCase.Multi ? (global::SC2APIProtocol.MultiPanel) panel_ : null; }
      set {
        panel_ = value;
        panelCase_ = value == null ? PanelOneofCase.None : PanelOneofCase.Multi;
      }
    }

    /// <summary>Field number for the "cargo" field.</summary>
    public const int CargoFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.CargoPanel Cargo {
      get { return panelCase_ == PanelOneofCase.Cargo ? (global::SC2APIProtocol.CargoPanel) panel_ : null; }
      set {
        panel_ = value;
        panelCase_ = value == null ? PanelOneofCase.None : PanelOneofCase.Cargo;
      }
    }

    /// <summary>Field number for the "production" field.</summary>
    public const int ProductionFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SC2APIProtocol.ProductionPanel Production {
      get { return panelCase_ == PanelOneofCase.Production ? (global::SC2APIProtocol.ProductionPanel) panel_ : null; }
      set {
        panel_ = value;
        panelCase_ = value == null ? PanelOneofCase.None : PanelOneofCase.Production;
      }
    }

    /// <summary>
    /// The runtime type of this object always matches panelCase_, since only the four setters and
    /// ClearPanel write either field; this is why the getters cast without checking.
    /// </summary>
    private object panel_;
    /// <summary>Enum of possible cases for the "panel" oneof.</summary>
    public enum PanelOneofCase {
      /// <summary>
      /// Each nonzero value equals its panel's field number, so (int) PanelCase gives the field
      /// number, and None (0) means no panel is set.
      /// </summary>
      None = 0,
      Single = 2,
      Multi = 3,
      Cargo = 4,
      Production = 5,
    }
    private PanelOneofCase panelCase_ = PanelOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PanelOneofCase PanelCase {
      get { return panelCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void ClearPanel() {
      panelCase_ = PanelOneofCase.None;
      panel_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ObservationUI);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ObservationUI other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality needs matching groups element by element, the same active case with an equal
      // panel, and equal unknown fields; inactive panels read as null on both sides, so their
      // comparisons pass.
      if(!groups_.Equals(other.groups_)) return false;
      if (!object.Equals(Single, other.Single)) return false;
      if (!object.Equals(Multi, other.Multi)) return false;
      if (!object.Equals(Cargo, other.Cargo)) return false;
      if (!object.Equals(Production, other.Production)) return false;
      if (PanelCase != other.PanelCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // XORs in only the active panel's hash plus the case number, so equal messages, which share
      // a case, always hash alike.
      int hash = 1;
      hash ^= groups_.GetHashCode();
      if (panelCase_ == PanelOneofCase.Single) hash ^= Single.GetHashCode();
      if (panelCase_ == PanelOneofCase.Multi) hash ^= Multi.GetHashCode();
      if (panelCase_ == PanelOneofCase.Cargo) hash ^= Cargo.GetHashCode();
      if (panelCase_ == PanelOneofCase.Production) hash ^= Production.GetHashCode();
      hash ^= (int) panelCase_;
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
      // Fields go out in ascending field-number order: groups, then the single active panel, then
      // any preserved unknown fields.
      groups_.WriteTo(output, _repeated_groups_codec);
      if (panelCase_ == PanelOneofCase.Single) {
        // 18 is field 2 with wire type 2 (2 << 3 | 2); the other panels use 26, 34 and 42 for
        // fields 3, 4 and 5. WriteMessage writes a length prefix before the panel bytes.
        output.WriteRawTag(18);
        output.WriteMessage(Single);
      }
      if (panelCase_ == PanelOneofCase.Multi) {
        output.WriteRawTag(26);
        output.WriteMessage(Multi);
      }
      if (panelCase_ == PanelOneofCase.Cargo) {
        output.WriteRawTag(34);
        output.WriteMessage(Cargo);
      }
      if (panelCase_ == PanelOneofCase.Production) {
        output.WriteRawTag(42);
        output.WriteMessage(Production);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      size += groups_.CalculateSize(_repeated_groups_codec);
      if (panelCase_ == PanelOneofCase.Single) {
        // The 1 counts the one-byte tag, since 18 to 42 all fit in a single varint byte;
        // ComputeMessageSize adds the length prefix and body, so a 5-byte panel costs 1 + 1 + 5 =
        // 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Single);
      }
      if (panelCase_ == PanelOneofCase.Multi) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Multi);
      }
      if (panelCase_ == PanelOneofCase.Cargo) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Cargo);
      }
      if (panelCase_ == PanelOneofCase.Production) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Production);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ObservationUI other) {
      if (other == null) {
        return;
      }
      // Appends the other message's groups after the existing ones; repeated fields are
      // concatenated, not replaced.
      groups_.Add(other.groups_);
      switch (other.PanelCase) {
        case PanelOneofCase.Single:
          // If another panel or none is active, the getter returns null and a new empty panel
          // takes over, switching the oneof to the other message's case; if the case matches, the
          // panels merge. With no panel in other, ours stays.
          if (Single == null) {
            Single = new global::SC2APIProtocol.SinglePanel();
          }
          Single.MergeFrom(other.Single);
          break;
        case PanelOneofCase.Multi:
          if (Multi == null) {
            Multi = new global::SC2APIProtocol.MultiPanel();
          }
          Multi.MergeFrom(other.Multi);
          break;
        case PanelOneofCase.Cargo:
          if (Cargo == null) {
            Cargo = new global::SC2APIProtocol.CargoPanel();
          }
          Cargo.MergeFrom(other.Cargo);
          break;
        case PanelOneofCase.Production:
          if (Production == null) {
            Production = new global::SC2APIProtocol.ProductionPanel();
          }
          Production.MergeFrom(other.Production);
          break;
      }

      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is exhausted, ending the loop; an empty input leaves this
      // instance unchanged.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unlisted tags are stored rather than dropped, so WriteTo can emit them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each occurrence of tag 10 appends one control group, so groups spread across the
            // input accumulate in read order.
            groups_.AddEntriesFrom(input, _repeated_groups_codec);
            break;
          }
          case 18: {
            global::SC2APIProtocol.SinglePanel subBuilder = new global::SC2APIProtocol.SinglePanel();
            // When the same panel is already active, its contents go into the fresh builder first,
            // so a repeated occurrence on the wire merges with the earlier one.
            if (panelCase_ == PanelOneofCase.Single) {
              subBuilder.MergeFrom(Single);
            }
            input.ReadMessage(subBuilder);
            // Assigning through the property also sets panelCase_, replacing any different panel
            // read earlier; across different panel tags the last one read wins.
            Single = subBuilder;
            break;
          }
          case 26: {
            global::SC2APIProtocol.MultiPanel subBuilder = new global::SC2APIProtocol.MultiPanel();
            if (panelCase_ == PanelOneofCase.Multi) {
              subBuilder.MergeFrom(Multi);
            }
            input.ReadMessage(subBuilder);
            Multi = subBuilder;
            break;
          }
          case 34: {
            global::SC2APIProtocol.CargoPanel subBuilder = new global::SC2APIProtocol.CargoPanel();
            if (panelCase_ == PanelOneofCase.Cargo) {
              subBuilder.MergeFrom(Cargo);
            }
            input.ReadMessage(subBuilder);
            Cargo = subBuilder;
            break;
          }
          case 42: {
            global::SC2APIProtocol.ProductionPanel subBuilder = new global::SC2APIProtocol.ProductionPanel();
            if (panelCase_ == PanelOneofCase.Production) {
              subBuilder.MergeFrom(Production);
            }
            input.ReadMessage(subBuilder);
            Production = subBuilder;
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
