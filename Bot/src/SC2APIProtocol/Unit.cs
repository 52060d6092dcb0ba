/*
 * Holds one unit's state from a raw observation and converts it to and from the protobuf binary
 * format. Incoming bytes go through Parser, which builds an empty Unit and fills it with
 * MergeFrom(CodedInputStream); that loop dispatches on each complete tag and keeps tags it does
 * not know in _unknownFields. Outgoing, CalculateSize and WriteTo test the same conditions field
 * by field and must agree, because a nested unit is framed by its size before its bytes.
 * GetHashCode, CalculateSize, WriteTo and MergeFrom(Unit) skip a zero scalar, an Unset enum or a
 * null Pos, while Equals and the copy constructor take each field as it stands.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace SC2APIProtocol {
    /// <summary>
    /// Wire record for one unit in a raw observation. Follows proto3 rules: a scalar at its default
    /// (zero, false or an enum's Unset) is never written, so on the wire "absent" and "zero" cannot
    /// be told apart.
    /// </summary>
    public sealed class Unit : Google.Protobuf.IMessage<global::SC2APIProtocol.Unit> {
        /// <summary>
        /// Raw bytes of fields this type does not recognise. Stays null until one is read.
        /// </summary>
        private Google.Protobuf.UnknownFieldSet _unknownFields;
        /// <summary>
        /// The setter stores any value, including numbers the enum does not name. WriteTo sends
        /// whatever is stored as a plain varint and leaves out only Unset, so an unnamed value
        /// makes a round trip unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public DisplayType DisplayType {
            get { return displayType_; }
            set {
                displayType_ = value;
            }
        }
        /// <summary>
        /// Field numbers are the wire identity of each property. Changing one breaks compatibility
        /// with every peer that reads or writes this record.
        /// </summary>
        public const int DisplayTypeFieldNumber = 1;
        /// <summary>
        /// Same rule as DisplayType: any number is accepted. Parsing assigns alliance_ straight
        /// from the raw varint, so a value this enum lacks is kept as that number rather than
        /// dropped.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Alliance Alliance {
            get { return alliance_; }
            set {
                alliance_ = value;
            }
        }
        public const int AllianceFieldNumber = 2;
        /// <summary>
        /// Sent as an unsigned varint. A small tag takes one byte after the field tag, while one
        /// with its high bits set takes up to ten.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ulong Tag {
            get { return tag_; }
            set {
                tag_ = value;
            }
        }
        /// <summary>
        /// A tag of 0 is the default, so it is never written and reads back as "no unit".
        /// </summary>
        public const int TagFieldNumber = 3;
        private ulong tag_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint UnitType {
            get { return unitType_; }
            set {
                unitType_ = value;
            }
        }
        public const int UnitTypeFieldNumber = 4;
        private uint unitType_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Owner {
            get { return owner_; }
            set {
                owner_ = value;
            }
        }
        public const int OwnerFieldNumber = 5;
        private int owner_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Point Pos {
            get { return pos_; }
            set {
                pos_ = value;
            }
        }
        public const int PosFieldNumber = 6;
        private Point pos_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float Facing {
            get { return facing_; }
            set {
                facing_ = value;
            }
        }
        public const int FacingFieldNumber = 7;
        private float facing_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float Radius {
            get { return radius_; }
            set {
                radius_ = value;
            }
        }
        public const int RadiusFieldNumber = 8;
        private float radius_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float BuildProgress {
            get { return buildProgress_; }
            set {
                buildProgress_ = value;
            }
        }
        public const int BuildProgressFieldNumber = 9;
        private float buildProgress_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CloakState Cloak {
            get { return cloak_; }
            set {
                cloak_ = value;
            }
        }
        /// <summary>
        /// Field 10 with the varint wire type gives tag 10&lt;&lt;3|0 = 80, which is the value
        /// MergeFrom(CodedInputStream) matches for this field.
        /// </summary>
        public const int CloakFieldNumber = 10;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float DetectRange {
            get { return detectRange_; }
            set {
                detectRange_ = value;
            }
        }
        /// <summary>
        /// Numbered 31 although declared among the low-numbered fields. Its tag therefore takes two
        /// bytes, and it is written near the end of WriteTo.
        /// </summary>
        public const int DetectRangeFieldNumber = 31;
        private float detectRange_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float RadarRange {
            get { return radarRange_; }
            set {
                radarRange_ = value;
            }
        }
        public const int RadarRangeFieldNumber = 32;
        private float radarRange_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsSelected {
            get { return isSelected_; }
            set {
                isSelected_ = value;
            }
        }
        /// <summary>
        /// Fields 11 to 13 are bools with tags 88, 96 and 104. Each flag that is written costs two
        /// bytes, one for the tag and one for the value.
        /// </summary>
        public const int IsSelectedFieldNumber = 11;
        private bool isSelected_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsOnScreen {
            get { return isOnScreen_; }
            set {
                isOnScreen_ = value;
            }
        }
        public const int IsOnScreenFieldNumber = 12;
        private bool isOnScreen_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsBlip {
            get { return isBlip_; }
            set {
                isBlip_ = value;
            }
        }
        public const int IsBlipFieldNumber = 13;
        private bool isBlip_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsPowered {
            get { return isPowered_; }
            set {
                isPowered_ = value;
            }
        }
        /// <summary>
        /// Field 35, so WriteTo emits it after EngagedTargetTag (34) even though it is declared
        /// among the other flags. Its tag, 35&lt;&lt;3|0 = 280, goes out as the two bytes 152, 2.
        /// </summary>
        public const int IsPoweredFieldNumber = 35;
        private bool isPowered_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float Health {
            get { return health_; }
            set {
                health_ = value;
            }
        }
        /// <summary>
        /// Fields 14 and 15 are the last floats whose tag fits in one byte: 14&lt;&lt;3|5 = 117 and
        /// 15&lt;&lt;3|5 = 125. From Shield on, each float costs six bytes instead of five.
        /// </summary>
        public const int HealthFieldNumber = 14;
        private float health_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float HealthMax {
            get { return healthMax_; }
            set {
                healthMax_ = value;
            }
        }
        public const int HealthMaxFieldNumber = 15;
        private float healthMax_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float Shield {
            get { return shield_; }
            set {
                shield_ = value;
            }
        }
        public const int ShieldFieldNumber = 16;
        private float shield_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float ShieldMax {
            get { return shieldMax_; }
            set {
                shieldMax_ = value;
            }
        }
        /// <summary>
        /// Field 36, not next to Shield's 16. Its tag 36&lt;&lt;3|5 = 293 needs two bytes, so it is
        /// written near the end of WriteTo, after IsPowered.
        /// </summary>
        public const int ShieldMaxFieldNumber = 36;
        private float shieldMax_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float Energy {
            get { return energy_; }
            set {
                energy_ = value;
            }
        }
        public const int EnergyFieldNumber = 17;
        private float energy_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float EnergyMax {
            get { return energyMax_; }
            set {
                energyMax_ = value;
            }
        }
        /// <summary>
        /// Field 37, the highest number this type knows. Its tag 37&lt;&lt;3|5 = 301 is written as
        /// 173, 2, and it is the last known field WriteTo emits.
        /// </summary>
        public const int EnergyMaxFieldNumber = 37;
        private float energyMax_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int MineralContents {
            get { return mineralContents_; }
            set {
                mineralContents_ = value;
            }
        }
        public const int MineralContentsFieldNumber = 18;
        private int mineralContents_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int VespeneContents {
            get { return vespeneContents_; }
            set {
                vespeneContents_ = value;
            }
        }
        public const int VespeneContentsFieldNumber = 19;
        private int vespeneContents_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsFlying {
            get { return isFlying_; }
            set {
                isFlying_ = value;
            }
        }
        public const int IsFlyingFieldNumber = 20;
        private bool isFlying_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsBurrowed {
            get { return isBurrowed_; }
            set {
                isBurrowed_ = value;
            }
        }
        public const int IsBurrowedFieldNumber = 21;
        private bool isBurrowed_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<UnitOrder> Orders {
            get { return orders_; }
        }
        /// <summary>
        /// Each order is written as its own length-delimited record under tag 178. Message lists
        /// are never packed, so n orders produce n tags.
        /// </summary>
        public const int OrdersFieldNumber = 22;
        /// <summary>
        /// Readonly with no setter. Callers add to or clear this list in place, and copying or
        /// merging produces a separate list.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<UnitOrder> orders_ = new Google.Protobuf.Collections.RepeatedField<UnitOrder>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ulong AddOnTag {
            get { return addOnTag_; }
            set {
                addOnTag_ = value;
            }
        }
        public const int AddOnTagFieldNumber = 23;
        private ulong addOnTag_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<PassengerUnit> Passengers {
            get { return passengers_; }
        }
        public const int PassengersFieldNumber = 24;
        private readonly Google.Protobuf.Collections.RepeatedField<PassengerUnit> passengers_ = new Google.Protobuf.Collections.RepeatedField<PassengerUnit>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CargoSpaceTaken {
            get { return cargoSpaceTaken_; }
            set {
                cargoSpaceTaken_ = value;
            }
        }
        public const int CargoSpaceTakenFieldNumber = 25;
        private int cargoSpaceTaken_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CargoSpaceMax {
            get { return cargoSpaceMax_; }
            set {
                cargoSpaceMax_ = value;
            }
        }
        public const int CargoSpaceMaxFieldNumber = 26;
        private int cargoSpaceMax_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<uint> BuffIds {
            get { return buffIds_; }
        }
        public const int BuffIdsFieldNumber = 27;
        /// <summary>
        /// Same rule as orders_: readonly, and replaced only inside the copy constructor, where
        /// each list gets its own clone.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<uint> buffIds_ = new Google.Protobuf.Collections.RepeatedField<uint>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int AssignedHarvesters {
            get { return assignedHarvesters_; }
            set {
                assignedHarvesters_ = value;
            }
        }
        public const int AssignedHarvestersFieldNumber = 28;
        private int assignedHarvesters_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int IdealHarvesters {
            get { return idealHarvesters_; }
            set {
                idealHarvesters_ = value;
            }
        }
        public const int IdealHarvestersFieldNumber = 29;
        private int idealHarvesters_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float WeaponCooldown {
            get { return weaponCooldown_; }
            set {
                weaponCooldown_ = value;
            }
        }
        /// <summary>
        /// 30&lt;&lt;3|5 = 245, which is 128 or more, so this float needs the two tag bytes 245, 1
        /// even though its field number is below 32.
        /// </summary>
        public const int WeaponCooldownFieldNumber = 30;
        private float weaponCooldown_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ulong EngagedTargetTag {
            get { return engagedTargetTag_; }
            set {
                engagedTargetTag_ = value;
            }
        }
        public const int EngagedTargetTagFieldNumber = 34;
        private ulong engagedTargetTag_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<Unit> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<Unit> _parser = new Google.Protobuf.MessageParser<Unit>(() => new Unit());
        /// <summary>
        /// 178 is the complete tag for field 22, length-delimited: 22&lt;&lt;3|2.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<global::SC2APIProtocol.UnitOrder> _repeated_orders_codec
            = Google.Protobuf.FieldCodec.ForMessage(178, global::SC2APIProtocol.UnitOrder.Parser);
        /// <summary>
        /// 194 = 24&lt;&lt;3|2. As with orders, each passenger is framed as its own
        /// length-delimited record with its own tag.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<global::SC2APIProtocol.PassengerUnit> _repeated_passengers_codec
            = Google.Protobuf.FieldCodec.ForMessage(194, global::SC2APIProtocol.PassengerUnit.Parser);
        /// <summary>
        /// 218 = 27&lt;&lt;3|2. The length-delimited wire type is what makes this codec write the
        /// ids packed.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<uint> _repeated_buffIds_codec
            = Google.Protobuf.FieldCodec.ForUInt32(218);
        /// <summary>
        /// Static, so code can look at the message's field layout through reflection without
        /// holding an instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            // The index is this message's position among the message types described by
            // RawReflection. It must stay in step with that list.
            get { return global::SC2APIProtocol.RawReflection.Descriptor.MessageTypes[6]; }
        }

        /// <summary>
        /// Lets code that holds only an IMessage reach the same static descriptor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get { return Descriptor; }
        }

        /// <summary>
        /// Leaves each scalar at its zero default, enums at Unset, Pos null, unknown fields null
        /// and the three lists empty. That is the state MergeFrom(CodedInputStream) expects when it
        /// fills a fresh unit.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Unit() {
        }

        /// <summary>
        /// Deep copy: scalars are copied by value, Pos through its own Clone and each list through
        /// RepeatedField.Clone, so later edits to the copy's lists or point do not reach the
        /// source. Passing null throws a NullReferenceException, since other is dereferenced at
        /// once.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Unit(Unit other) : this() {
            displayType_ = other.displayType_;
            alliance_ = other.alliance_;
            tag_ = other.tag_;
            unitType_ = other.unitType_;
            owner_ = other.owner_;
            // A null Pos stays null, so the copy also omits field 6 when written.
            Pos = other.pos_ != null ? other.Pos.Clone() : null;
            facing_ = other.facing_;
            radius_ = other.radius_;
            buildProgress_ = other.buildProgress_;
            cloak_ = other.cloak_;
            detectRange_ = other.detectRange_;
            radarRange_ = other.radarRange_;
            isSelected_ = other.isSelected_;
            isOnScreen_ = other.isOnScreen_;
            isBlip_ = other.isBlip_;
            isPowered_ = other.isPowered_;
            health_ = other.health_;
            healthMax_ = other.healthMax_;
            shield_ = other.shield_;
            shieldMax_ = other.shieldMax_;
            energy_ = other.energy_;
            energyMax_ = other.energyMax_;
            mineralContents_ = other.mineralContents_;
            vespeneContents_ = other.vespeneContents_;
            isFlying_ = other.isFlying_;
            isBurrowed_ = other.isBurrowed_;
            // orders_ is readonly, but a constructor may still assign it. The empty list made by
            // the field initializer is replaced by the clone.
            orders_ = other.orders_.Clone();
            addOnTag_ = other.addOnTag_;
            passengers_ = other.passengers_.Clone();
            cargoSpaceTaken_ = other.cargoSpaceTaken_;
            cargoSpaceMax_ = other.cargoSpaceMax_;
            buffIds_ = other.buffIds_.Clone();
            assignedHarvesters_ = other.assignedHarvesters_;
            idealHarvesters_ = other.idealHarvesters_;
            weaponCooldown_ = other.weaponCooldown_;
            engagedTargetTag_ = other.engagedTargetTag_;
            // Unknown fields are cloned too, so a copy writes the same bytes as the source.
            _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }

        /// <summary>
        /// The same deep copy as the copy constructor, so the result compares Equal to this unit
        /// field for field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Unit Clone() {
            return new Unit(this);
        }

        /// <summary>
        /// Unset is the zero value and counts as absent when writing, hashing and merging.
        /// </summary>
        private DisplayType displayType_ = global::SC2APIProtocol.DisplayType.Unset;

        private Alliance alliance_ = global::SC2APIProtocol.Alliance.Unset;

        private CloakState cloak_ = CloakState.Unset;

        /// <summary>
        /// Any object that is not a Unit, including null, turns into null through the as cast and
        /// then compares unequal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as Unit);
        }

        /// <summary>
        /// Compares every field, including ones at their defaults, and returns at the first
        /// difference. The lists compare element by element in order, so the same orders in a
        /// different order make the units unequal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(Unit other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (DisplayType != other.DisplayType) return false;
            if (Alliance != other.Alliance) return false;
            if (Tag != other.Tag) return false;
            if (UnitType != other.UnitType) return false;
            if (Owner != other.Owner) return false;
            // object.Equals treats two null points as equal and a null point against a present one
            // as unequal. Otherwise it defers to Point's own Equals.
            if (!object.Equals(Pos, other.Pos)) return false;
            // Floats compare by bit pattern. Two NaNs with equal bits are equal, while 0.0 and
            // -0.0 are not.
            if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Facing, other.Facing)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Radius, other.Radius)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(BuildProgress, other.BuildProgress)) return false;
            if (Cloak != other.Cloak) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(DetectRange, other.DetectRange)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(RadarRange, other.RadarRange)) return false;
            if (IsSelected != other.IsSelected) return false;
            if (IsOnScreen != other.IsOnScreen) return false;
            if (IsBlip != other.IsBlip) return false;
            if (IsPowered != other.IsPowered) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Health, other.Health)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(HealthMax, other.HealthMax)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Shield, other.Shield)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(ShieldMax, other.ShieldMax)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Energy, other.Energy)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(EnergyMax, other.EnergyMax)) return false;
            if (MineralContents != other.MineralContents) return false;
            if (VespeneContents != other.VespeneContents) return false;
            if (IsFlying != other.IsFlying) return false;
            if (IsBurrowed != other.IsBurrowed) return false;
            if(!orders_.Equals(other.orders_)) return false;
            if (AddOnTag != other.AddOnTag) return false;
            if(!passengers_.Equals(other.passengers_)) return false;
            if (CargoSpaceTaken != other.CargoSpaceTaken) return false;
            if (CargoSpaceMax != other.CargoSpaceMax) return false;
            if(!buffIds_.Equals(other.buffIds_)) return false;
            if (AssignedHarvesters != other.AssignedHarvesters) return false;
            if (IdealHarvesters != other.IdealHarvesters) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(WeaponCooldown, other.WeaponCooldown)) return false;
            if (EngagedTargetTag != other.EngagedTargetTag) return false;
            // The static object.Equals overload copes with null sets, so two units that never read
            // an unknown field compare equal here.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            int hash = 1;
            if (DisplayType != global::SC2APIProtocol.DisplayType.Unset) hash ^= DisplayType.GetHashCode();
            if (Alliance != global::SC2APIProtocol.Alliance.Unset) hash ^= Alliance.GetHashCode();
            if (Tag != 0UL) hash ^= Tag.GetHashCode();
            if (UnitType != 0) hash ^= UnitType.GetHashCode();
            if (Owner != 0) hash ^= Owner.GetHashCode();
            if (pos_ != null) hash ^= Pos.GetHashCode();
            // The bitwise comparer's hash agrees with its Equals, so two NaNs with the same bits
            // hash alike.
            if (Facing != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Facing);
            if (Radius != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Radius);
            if (BuildProgress != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(BuildProgress);
            if (Cloak != global::SC2APIProtocol.CloakState.Unset) hash ^= Cloak.GetHashCode();
            if (DetectRange != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(DetectRange);
            if (RadarRange != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(RadarRange);
            if (IsSelected != false) hash ^= IsSelected.GetHashCode();
            if (IsOnScreen != false) hash ^= IsOnScreen.GetHashCode();
            if (IsBlip != false) hash ^= IsBlip.GetHashCode();
            if (IsPowered != false) hash ^= IsPowered.GetHashCode();
            if (Health != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Health);
            if (HealthMax != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(HealthMax);
            if (Shield != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Shield);
            if (ShieldMax != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(ShieldMax);
            if (Energy != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Energy);
            if (EnergyMax != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(EnergyMax);
            if (MineralContents != 0) hash ^= MineralContents.GetHashCode();
            if (VespeneContents != 0) hash ^= VespeneContents.GetHashCode();
            if (IsFlying != false) hash ^= IsFlying.GetHashCode();
            if (IsBurrowed != false) hash ^= IsBurrowed.GetHashCode();
            // Lists are always mixed in. An empty list contributes the same value every time, so
            // this does not break equality.
            hash ^= orders_.GetHashCode();
            if (AddOnTag != 0UL) hash ^= AddOnTag.GetHashCode();
            hash ^= passengers_.GetHashCode();
            if (CargoSpaceTaken != 0) hash ^= CargoSpaceTaken.GetHashCode();
            if (CargoSpaceMax != 0) hash ^= CargoSpaceMax.GetHashCode();
            hash ^= buffIds_.GetHashCode();
            if (AssignedHarvesters != 0) hash ^= AssignedHarvesters.GetHashCode();
            if (IdealHarvesters != 0) hash ^= IdealHarvesters.GetHashCode();
            if (WeaponCooldown != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(WeaponCooldown);
            if (EngagedTargetTag != 0UL) hash ^= EngagedTargetTag.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (DisplayType != global::SC2APIProtocol.DisplayType.Unset) {
                // Tag 8 = field 1 <<3 | wire type 0 (varint).
                output.WriteRawTag(8);
                output.WriteEnum((int) DisplayType);
            }
            if (Alliance != global::SC2APIProtocol.Alliance.Unset) {
                output.WriteRawTag(16);
                output.WriteEnum((int) Alliance);
            }
            if (Tag != 0UL) {
                // 24 = 3<<3|0. The value that follows is the tag as an unsigned varint.
                output.WriteRawTag(24);
                output.WriteUInt64(Tag);
            }
            if (UnitType != 0) {
                output.WriteRawTag(32);
                output.WriteUInt32(UnitType);
            }
            if (Owner != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(Owner);
            }
            if (pos_ != null) {
                // 50 = 6<<3|2. WriteMessage first writes the point's size as a varint, then the
                // point's own bytes.
                output.WriteRawTag(50);
                output.WriteMessage(Pos);
            }
            if (Facing != 0F) {
                // 61 = 7<<3|5, where wire type 5 is a fixed 32-bit value.
                output.WriteRawTag(61);
                output.WriteFloat(Facing);
            }
            if (Radius != 0F) {
                output.WriteRawTag(69);
                output.WriteFloat(Radius);
            }
            if (BuildProgress != 0F) {
                output.WriteRawTag(77);
                output.WriteFloat(BuildProgress);
            }
            if (Cloak != global::SC2APIProtocol.CloakState.Unset) {
                output.WriteRawTag(80);
                output.WriteEnum((int) Cloak);
            }
            if (IsSelected != false) {
                // 88 = 11<<3|0. Only true reaches this line, so WriteBool always writes the single
                // byte 1.
                output.WriteRawTag(88);
                output.WriteBool(IsSelected);
            }
            if (IsOnScreen != false) {
                output.WriteRawTag(96);
                output.WriteBool(IsOnScreen);
            }
            if (IsBlip != false) {
                output.WriteRawTag(104);
                output.WriteBool(IsBlip);
            }
            if (Health != 0F) {
                // 117 = 14<<3|5, still one byte because it is below 128.
                output.WriteRawTag(117);
                output.WriteFloat(Health);
            }
            if (HealthMax != 0F) {
                output.WriteRawTag(125);
                output.WriteFloat(HealthMax);
            }
            if (Shield != 0F) {
                // Field 16 is the first to need two tag bytes: 16<<3|5 = 133, written as the
                // varint 133, 1.
                output.WriteRawTag(133, 1);
                output.WriteFloat(Shield);
            }
            if (Energy != 0F) {
                output.WriteRawTag(141, 1);
                output.WriteFloat(Energy);
            }
            if (MineralContents != 0) {
                // 144, 1 is the varint of 18<<3|0 = 144. Its low seven bits are 16, which with the
                // continuation bit set give 144 again, and 144 >> 7 = 1.
                output.WriteRawTag(144, 1);
                output.WriteInt32(MineralContents);
            }
            if (VespeneContents != 0) {
                output.WriteRawTag(152, 1);
                output.WriteInt32(VespeneContents);
            }
            if (IsFlying != false) {
                output.WriteRawTag(160, 1);
                output.WriteBool(IsFlying);
            }
            if (IsBurrowed != false) {
                output.WriteRawTag(168, 1);
                output.WriteBool(IsBurrowed);
            }
            // An empty list writes nothing.
            orders_.WriteTo(output, _repeated_orders_codec);
            if (AddOnTag != 0UL) {
                // 184 = 23<<3|0. Its low seven bits, 56, plus the continuation bit make 184, and
                // 184 >> 7 = 1, hence the bytes 184, 1.
                output.WriteRawTag(184, 1);
                output.WriteUInt64(AddOnTag);
            }
            passengers_.WriteTo(output, _repeated_passengers_codec);
            if (CargoSpaceTaken != 0) {
                output.WriteRawTag(200, 1);
                output.WriteInt32(CargoSpaceTaken);
            }
            if (CargoSpaceMax != 0) {
                output.WriteRawTag(208, 1);
                output.WriteInt32(CargoSpaceMax);
            }
            // Packed: a non-empty list writes the tag bytes 218, 1, then the total byte length of
            // the ids, then the ids back to back as varints.
            buffIds_.WriteTo(output, _repeated_buffIds_codec);
            if (AssignedHarvesters != 0) {
                output.WriteRawTag(224, 1);
                output.WriteInt32(AssignedHarvesters);
            }
            if (IdealHarvesters != 0) {
                output.WriteRawTag(232, 1);
                output.WriteInt32(IdealHarvesters);
            }
            if (WeaponCooldown != 0F) {
                // 245, 1 is the varint of 30<<3|5 = 245.
                output.WriteRawTag(245, 1);
                output.WriteFloat(WeaponCooldown);
            }
            // Placed here, after WeaponCooldown (30), only because of its field number, 31.
            if (DetectRange != 0F) {
                output.WriteRawTag(253, 1);
                output.WriteFloat(DetectRange);
            }
            if (RadarRange != 0F) {
                // RadarRange is field 32, fixed32: 32<<3|5 = 261. As a varint that is 261 & 127 =
                // 5 with the continuation bit set, giving 133, then 261 >> 7 = 2.
                output.WriteRawTag(133, 2);
                output.WriteFloat(RadarRange);
            }
            if (EngagedTargetTag != 0UL) {
                // 144, 2 is 34<<3|0 = 272 split into 272 & 127 = 16 with the high bit set (144)
                // and 272 >> 7 = 2.
                output.WriteRawTag(144, 2);
                output.WriteUInt64(EngagedTargetTag);
            }
            if (IsPowered != false) {
                output.WriteRawTag(152, 2);
                output.WriteBool(IsPowered);
            }
            if (ShieldMax != 0F) {
                // 165, 2 encodes 293 = 36<<3|5: 293 & 127 = 37 plus the continuation bit is 165,
                // and 293 >> 7 = 2.
                output.WriteRawTag(165, 2);
                output.WriteFloat(ShieldMax);
            }
            if (EnergyMax != 0F) {
                output.WriteRawTag(173, 2);
                output.WriteFloat(EnergyMax);
            }
            // Unknown fields go last, after all known fields.
            if (_unknownFields != null) {
                _unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (DisplayType != global::SC2APIProtocol.DisplayType.Unset) {
                // ComputeEnumSize sizes the value as an int32, so a negative enum number would
                // cost ten bytes, just as a negative Owner does.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DisplayType);
            }
            if (Alliance != global::SC2APIProtocol.Alliance.Unset) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Alliance);
            }
            if (Tag != 0UL) {
                // ComputeUInt64Size returns 1 to 10. A tag of 1 costs one byte, and 2^32 needs 33
                // bits, so it costs five.
                size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Tag);
            }
            if (UnitType != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UnitType);
            }
            if (Owner != 0) {
                // A negative int32 is sign-extended to 64 bits on the wire. For example, an Owner
                // of -1 takes 10 bytes, not 1.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Owner);
            }
            if (pos_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Pos);
            }
            if (Facing != 0F) {
                // One tag byte plus four bytes of fixed32 float. A tag fits in one byte only while
                // field number <<3 | wire type stays below 128, which holds up to field 15.
                size += 1 + 4;
            }
            if (Radius != 0F) {
                size += 1 + 4;
            }
            if (BuildProgress != 0F) {
                size += 1 + 4;
            }
            if (Cloak != global::SC2APIProtocol.CloakState.Unset) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Cloak);
            }
            if (DetectRange != 0F) {
                // Fields 16 to 2047 need a two-byte tag. For example 31<<3|5 = 253, which is 128
                // or more.
                size += 2 + 4;
            }
            if (RadarRange != 0F) {
                size += 2 + 4;
            }
            if (IsSelected != false) {
                // A true bool encodes as one varint byte.
                size += 1 + 1;
            }
            if (IsOnScreen != false) {
                size += 1 + 1;
            }
            if (IsBlip != false) {
                size += 1 + 1;
            }
            if (IsPowered != false) {
                // Field 35 needs a two-byte tag even though the flag itself takes one byte, so the
                // total is 3.
                size += 2 + 1;
            }
            if (Health != 0F) {
                size += 1 + 4;
            }
            if (HealthMax != 0F) {
                size += 1 + 4;
            }
            if (Shield != 0F) {
                size += 2 + 4;
            }
            if (ShieldMax != 0F) {
                size += 2 + 4;
            }
            if (Energy != 0F) {
                size += 2 + 4;
            }
            if (EnergyMax != 0F) {
                size += 2 + 4;
            }
            if (MineralContents != 0) {
                // Field 18 needs two tag bytes. A value of 1800 is below 16384, so it adds a
                // two-byte varint, for 4 bytes in all.
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(MineralContents);
            }
            if (VespeneContents != 0) {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(VespeneContents);
            }
            if (IsFlying != false) {
                size += 2 + 1;
            }
            if (IsBurrowed != false) {
                size += 2 + 1;
            }
            // RepeatedField adds, for each order, two tag bytes, the length varint and the order's
            // own size. An empty list adds 0, matching WriteTo, which writes nothing for it.
            size += orders_.CalculateSize(_repeated_orders_codec);
            if (AddOnTag != 0UL) {
                size += 2 + pb::CodedOutputStream.ComputeUInt64Size(AddOnTag);
            }
            size += passengers_.CalculateSize(_repeated_passengers_codec);
            if (CargoSpaceTaken != 0) {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(CargoSpaceTaken);
            }
            if (CargoSpaceMax != 0) {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(CargoSpaceMax);
            }
            // For the packed ids this is two tag bytes, one length varint and the sum of the id
            // varints, or 0 when the list is empty.
            size += buffIds_.CalculateSize(_repeated_buffIds_codec);
            if (AssignedHarvesters != 0) {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(AssignedHarvesters);
            }
            if (IdealHarvesters != 0) {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(IdealHarvesters);
            }
            if (WeaponCooldown != 0F) {
                size += 2 + 4;
            }
            if (EngagedTargetTag != 0UL) {
                size += 2 + pb::CodedOutputStream.ComputeUInt64Size(EngagedTargetTag);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Unit other) {
            if (other == null) {
                return;
            }
            if (other.DisplayType != global::SC2APIProtocol.DisplayType.Unset) {
                DisplayType = other.DisplayType;
            }
            if (other.Alliance != global::SC2APIProtocol.Alliance.Unset) {
                Alliance = other.Alliance;
            }
            if (other.Tag != 0UL) {
                Tag = other.Tag;
            }
            if (other.UnitType != 0) {
                UnitType = other.UnitType;
            }
            if (other.Owner != 0) {
                Owner = other.Owner;
            }
            // Pos is merged field by field into any existing point, not swapped for other's
            // instance. This keeps other's point from being shared.
            if (other.pos_ != null) {
                if (pos_ == null) {
                    pos_ = new global::SC2APIProtocol.Point();
                }
                Pos.MergeFrom(other.Pos);
            }
            if (other.Facing != 0F) {
                Facing = other.Facing;
            }
            if (other.Radius != 0F) {
                Radius = other.Radius;
            }
            if (other.BuildProgress != 0F) {
                BuildProgress = other.BuildProgress;
            }
            if (other.Cloak != global::SC2APIProtocol.CloakState.Unset) {
                Cloak = other.Cloak;
            }
            if (other.DetectRange != 0F) {
                DetectRange = other.DetectRange;
            }
            if (other.RadarRange != 0F) {
                RadarRange = other.RadarRange;
            }
            if (other.IsSelected != false) {
                IsSelected = other.IsSelected;
            }
            if (other.IsOnScreen != false) {
                IsOnScreen = other.IsOnScreen;
            }
            if (other.IsBlip != false) {
                IsBlip = other.IsBlip;
            }
            if (other.IsPowered != false) {
                IsPowered = other.IsPowered;
            }
            if (other.Health != 0F) {
                Health = other.Health;
            }
            if (other.HealthMax != 0F) {
                HealthMax = other.HealthMax;
            }
            if (other.Shield != 0F) {
                Shield = other.Shield;
            }
            if (other.ShieldMax != 0F) {
                ShieldMax = other.ShieldMax;
            }
            if (other.Energy != 0F) {
                Energy = other.Energy;
            }
            if (other.EnergyMax != 0F) {
                EnergyMax = other.EnergyMax;
            }
            if (other.MineralContents != 0) {
                MineralContents = other.MineralContents;
            }
            if (other.VespeneContents != 0) {
                VespeneContents = other.VespeneContents;
            }
            if (other.IsFlying != false) {
                IsFlying = other.IsFlying;
            }
            if (other.IsBurrowed != false) {
                IsBurrowed = other.IsBurrowed;
            }
            // Appends, so merging the same unit twice doubles its orders, passengers and buff ids.
            orders_.Add(other.orders_);
            if (other.AddOnTag != 0UL) {
                AddOnTag = other.AddOnTag;
            }
            passengers_.Add(other.passengers_);
            if (other.CargoSpaceTaken != 0) {
                CargoSpaceTaken = other.CargoSpaceTaken;
            }
            if (other.CargoSpaceMax != 0) {
                CargoSpaceMax = other.CargoSpaceMax;
            }
            buffIds_.Add(other.buffIds_);
            if (other.AssignedHarvesters != 0) {
                AssignedHarvesters = other.AssignedHarvesters;
            }
            if (other.IdealHarvesters != 0) {
                IdealHarvesters = other.IdealHarvesters;
            }
            if (other.WeaponCooldown != 0F) {
                WeaponCooldown = other.WeaponCooldown;
            }
            if (other.EngagedTargetTag != 0UL) {
                EngagedTargetTag = other.EngagedTargetTag;
            }
            // Other's unknown fields are added to any this unit already holds. When both are null,
            // the result stays null.
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    // Tags not listed below, including fields newer than this type, are kept raw
                    // in _unknownFields and written back out by WriteTo. Data from a newer schema
                    // therefore survives a parse and write.
                    _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
                case 8: {
                    // The backing field is set directly from the raw number, so a value the enum
                    // does not define is kept as that number rather than rejected.
                    displayType_ = (global::SC2APIProtocol.DisplayType) input.ReadEnum();
                    break;
                }
                case 16: {
                    alliance_ = (global::SC2APIProtocol.Alliance) input.ReadEnum();
                    break;
                }
                case 24: {
                    Tag = input.ReadUInt64();
                    break;
                }
                case 32: {
                    UnitType = input.ReadUInt32();
                    break;
                }
                case 40: {
                    // ReadInt32 reads the varint and keeps its low 32 bits, so the ten-byte form
                    // of a negative Owner reads back as the same number.
                    Owner = input.ReadInt32();
                    break;
                }
                case 50: {
                    // An existing point is reused. If field 6 appears more than once, the later
                    // occurrence is merged into it, not substituted.
                    if (pos_ == null) {
                        pos_ = new global::SC2APIProtocol.Point();
                    }
                    input.ReadMessage(pos_);
                    break;
                }
                case 61: {
                    // ReadFloat takes four little-endian bytes, matching WriteFloat. There is no
                    // range check, so NaN or infinity is kept as read.
                    Facing = input.ReadFloat();
                    break;
                }
                case 69: {
                    Radius = input.ReadFloat();
                    break;
                }
                case 77: {
                    BuildProgress = input.ReadFloat();
                    break;
                }
                case 80: {
                    cloak_ = (global::SC2APIProtocol.CloakState) input.ReadEnum();
                    break;
                }
                case 88: {
                    IsSelected = input.ReadBool();
                    break;
                }
                case 96: {
                    IsOnScreen = input.ReadBool();
                    break;
                }
                case 104: {
                    IsBlip = input.ReadBool();
                    break;
                }
                case 117: {
                    Health = input.ReadFloat();
                    break;
                }
                case 125: {
                    HealthMax = input.ReadFloat();
                    break;
                }
                // ReadTag returns the decoded varint, not its raw bytes. So the two-byte tag
                // written as (133, 1) arrives here as the single value 133 = 16<<3|5.
                case 133: {
                    Shield = input.ReadFloat();
                    break;
                }
                case 141: {
                    Energy = input.ReadFloat();
                    break;
                }
                case 144: {
                    MineralContents = input.ReadInt32();
                    break;
                }
                case 152: {
                    VespeneContents = input.ReadInt32();
                    break;
                }
                case 160: {
                    // A bool reads as true for any non-zero varint, so a 2 from a peer also sets
                    // the flag.
                    IsFlying = input.ReadBool();
                    break;
                }
                case 168: {
                    IsBurrowed = input.ReadBool();
                    break;
                }
                case 178: {
                    // Tag 178 carries one order each time it appears. AddEntriesFrom reads it as a
                    // nested message and appends it, so repeated occurrences build up the list in
                    // arrival order.
                    orders_.AddEntriesFrom(input, _repeated_orders_codec);
                    break;
                }
                case 184: {
                    AddOnTag = input.ReadUInt64();
                    break;
                }
                case 194: {
                    passengers_.AddEntriesFrom(input, _repeated_passengers_codec);
                    break;
                }
                case 200: {
                    CargoSpaceTaken = input.ReadInt32();
                    break;
                }
                case 208: {
                    CargoSpaceMax = input.ReadInt32();
                    break;
                }
                // Field 27 is accepted both packed (218 = 27<<3|2, one length-prefixed run of
                // varints) and unpacked (216 = 27<<3|0, one varint per tag). A reader must take
                // either form even though the writer only emits the packed one.
                case 218:
                case 216: {
                    buffIds_.AddEntriesFrom(input, _repeated_buffIds_codec);
                    break;
                }
                case 224: {
                    AssignedHarvesters = input.ReadInt32();
                    break;
                }
                case 232: {
                    IdealHarvesters = input.ReadInt32();
                    break;
                }
                case 245: {
                    WeaponCooldown = input.ReadFloat();
                    break;
                }
                case 253: {
                    DetectRange = input.ReadFloat();
                    break;
                }
                case 261: {
                    RadarRange = input.ReadFloat();
                    break;
                }
                // 272 = 34<<3|0. There is no case for field 33, so a field 33 from a peer goes
                // through default into _unknownFields.
                case 272: {
                    EngagedTargetTag = input.ReadUInt64();
                    break;
                }
                case 280: {
                    IsPowered = input.ReadBool();
                    break;
                }
                // 293 = 36<<3|5, the value ReadTag yields for the bytes 165, 2.
                case 293: {
                    ShieldMax = input.ReadFloat();
                    break;
                }
                case 301: {
                    // 301 = 37<<3|5, the highest tag this switch knows. Any larger field goes
                    // through default.
                    EnergyMax = input.ReadFloat();
                    break;
                }
            }
            }
        }
    }
}
