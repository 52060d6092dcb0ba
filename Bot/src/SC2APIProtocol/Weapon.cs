/*
 * Holds one weapon's stats as a protobuf message: target type, damage, a repeated list of damage
 * bonuses, attack count, range and speed. MergeFrom(CodedInputStream) reads fields by wire tag,
 * and WriteTo writes them back. CalculateSize adds up the same bytes that WriteTo emits. Both skip
 * scalars that are zero or Unset, so default values take no space on the wire. Tags the reader
 * does not recognise are kept in _unknownFields and written out again, so they survive a round
 * trip.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using System;
using System.Diagnostics;

namespace SC2APIProtocol
{
	public sealed class Weapon : IMessage<Weapon>, IMessage, IEquatable<Weapon>, IDeepCloneable<Weapon>
	{
		[DebuggerNonUserCode]
		public static class Types
		{
			/// <summary>
			/// Unset is 0, so it is treated as absent: WriteTo, CalculateSize and MergeFrom all
			/// skip it.
			/// </summary>
			public enum TargetType
			{
				[OriginalName("TargetType_UNSET")]
				Unset,
				[OriginalName("Ground")]
				Ground,
				[OriginalName("Air")]
				Air,
				[OriginalName("Any")]
				Any
			}
		}

		/// <summary>
		/// Stays null until an unrecognised tag is read or merged in, so every use checks for null
		/// first.
		/// </summary>
		private UnknownFieldSet _unknownFields;

		private static readonly MessageParser<Weapon> _parser = new MessageParser<Weapon>(() => new Weapon());

		public const int TypeFieldNumber = 1;

		private Weapon.Types.TargetType type_ = Weapon.Types.TargetType.Unset;

		public const int DamageFieldNumber = 2;

		private float damage_;

		/// <summary>
		/// Tag 26 is field number 3 shifted left three bits, plus wire type 2 (length-delimited):
		/// 3*8+2 = 26.
		/// </summary>
		private static readonly FieldCodec<DamageBonus> _repeated_damageBonus_codec = FieldCodec.ForMessage(26u, SC2APIProtocol.DamageBonus.Parser);

		private readonly RepeatedField<DamageBonus> damageBonus_ = new RepeatedField<DamageBonus>();

		public const int DamageBonusFieldNumber = 3;

		public const int AttacksFieldNumber = 4;

		private uint attacks_;

		public const int RangeFieldNumber = 5;

		private float range_;

		public const int SpeedFieldNumber = 6;

		private float speed_;

		[DebuggerNonUserCode]
		public static MessageParser<Weapon> Parser => _parser;

		[DebuggerNonUserCode]
		public static MessageDescriptor Descriptor => DataReflection.Descriptor.MessageTypes[2];

		[DebuggerNonUserCode]
		MessageDescriptor IMessage.Descriptor => Descriptor;

		[DebuggerNonUserCode]
		public Weapon()
		{
		}

		[DebuggerNonUserCode]
		public Weapon(Weapon other)
			: this()
		{
			type_ = other.type_;
			damage_ = other.damage_;
			// Clones the list so the copy has its own DamageBonus list and adding to one does not
			// change the other.
			damageBonus_ = other.damageBonus_.Clone();
			attacks_ = other.attacks_;
			range_ = other.range_;
			speed_ = other.speed_;
			_unknownFields = UnknownFieldSet.Clone(other._unknownFields);
		}

		[DebuggerNonUserCode]
		public Weapon Clone()
		{
			return new Weapon(this);
		}

		[DebuggerNonUserCode]
		public Weapon.Types.TargetType Type
		{
			get
			{
				return type_;
			}
			set
			{
				type_ = value;
			}
		}

		[DebuggerNonUserCode]
		public float Damage
		{
			get
			{
				return damage_;
			}
			set
			{
				damage_ = value;
			}
		}

		[DebuggerNonUserCode]
		public RepeatedField<DamageBonus> DamageBonus => damageBonus_;

		[DebuggerNonUserCode]
		public uint Attacks
		{
			get
			{
				return attacks_;
			}
			set
			{
				attacks_ = value;
			}
		}

		[DebuggerNonUserCode]
		public float Range
		{
			get
			{
				return range_;
			}
			set
			{
				range_ = value;
			}
		}

		[DebuggerNonUserCode]
		public float Speed
		{
			get
			{
				return speed_;
			}
			set
			{
				speed_ = value;
			}
		}

		[DebuggerNonUserCode]
		public override bool Equals(object other)
		{
			return Equals(other as Weapon);
		}

		[DebuggerNonUserCode]
		public bool Equals(Weapon other)
		{
			if (other == null)
			{
				return false;
			}
			if (other == this)
			{
				return true;
			}
			if (Type != other.Type)
			{
				return false;
			}
			// The floats are compared bitwise, so NaN equals a NaN with the same bits, while 0.0
			// and -0.0 count as different.
			if (!ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Damage, other.Damage))
			{
				return false;
			}
			if (!damageBonus_.Equals(other.damageBonus_))
			{
				return false;
			}
			if (Attacks != other.Attacks)
			{
				return false;
			}
			if (!ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Range, other.Range))
			{
				return false;
			}
			if (!ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Speed, other.Speed))
			{
				return false;
			}
			return object.Equals(_unknownFields, other._unknownFields);
		}

		[DebuggerNonUserCode]
		public override int GetHashCode()
		{
			int hash = 1;
			// Only fields that are not at their default are mixed into the hash, which starts at
			// 1.
			if (Type != 0)
			{
				hash ^= Type.GetHashCode();
			}
			if (Damage != 0f)
			{
				hash ^= ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Damage);
			}
			hash ^= damageBonus_.GetHashCode();
			if (Attacks != 0)
			{
				hash ^= Attacks.GetHashCode();
			}
			if (Range != 0f)
			{
				hash ^= ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Range);
			}
			if (Speed != 0f)
			{
				hash ^= ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Speed);
			}
			if (_unknownFields != null)
			{
				hash ^= _unknownFields.GetHashCode();
			}
			return hash;
		}

		[DebuggerNonUserCode]
		public override string ToString()
		{
			return JsonFormatter.ToDiagnosticString(this);
		}

		[DebuggerNonUserCode]
		public void WriteTo(CodedOutputStream output)
		{
			if (Type != 0)
			{
				// Tag 8 is field 1 with wire type 0 (varint): 1*8+0.
				output.WriteRawTag(8);
				output.WriteEnum((int)Type);
			}
			if (Damage != 0f)
			{
				// Tag 21 is field 2 with wire type 5 (fixed 32-bit): 2*8+5.
				output.WriteRawTag(21);
				output.WriteFloat(Damage);
			}
			damageBonus_.WriteTo(output, _repeated_damageBonus_codec);
			if (Attacks != 0)
			{
				// Tag 32 is field 4 as a varint: 4*8+0.
				output.WriteRawTag(32);
				output.WriteUInt32(Attacks);
			}
			if (Range != 0f)
			{
				// Tag 45 is field 5 with wire type 5: 5*8+5.
				output.WriteRawTag(45);
				output.WriteFloat(Range);
			}
			if (Speed != 0f)
			{
				// Tag 53 is field 6 with wire type 5: 6*8+5.
				output.WriteRawTag(53);
				output.WriteFloat(Speed);
			}
			if (_unknownFields != null)
			{
				_unknownFields.WriteTo(output);
			}
		}

		[DebuggerNonUserCode]
		public int CalculateSize()
		{
			int size = 0;
			if (Type != 0)
			{
				// One byte for tag 8, plus the varint length of the enum value.
				size += 1 + CodedOutputStream.ComputeEnumSize((int)Type);
			}
			if (Damage != 0f)
			{
				// One tag byte plus four bytes for the fixed-width float.
				size += 5;
			}
			size += damageBonus_.CalculateSize(_repeated_damageBonus_codec);
			if (Attacks != 0)
			{
				size += 1 + CodedOutputStream.ComputeUInt32Size(Attacks);
			}
			if (Range != 0f)
			{
				size += 5;
			}
			if (Speed != 0f)
			{
				size += 5;
			}
			if (_unknownFields != null)
			{
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[DebuggerNonUserCode]
		public void MergeFrom(Weapon other)
		{
			if (other != null)
			{
				// A zero or Unset value in other never overwrites this one, so a merge cannot
				// reset a field back to its default.
				if (other.Type != 0)
				{
					Type = other.Type;
				}
				if (other.Damage != 0f)
				{
					Damage = other.Damage;
				}
				// Bonuses are appended, not replaced: merging 2 bonuses into a message that
				// already has 1 leaves 3.
				damageBonus_.Add(other.damageBonus_);
				if (other.Attacks != 0)
				{
					Attacks = other.Attacks;
				}
				if (other.Range != 0f)
				{
					Range = other.Range;
				}
				if (other.Speed != 0f)
				{
					Speed = other.Speed;
				}
				_unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
			}
		}

		[DebuggerNonUserCode]
		public void MergeFrom(CodedInputStream input)
		{
			uint tag;
			// ReadTag returns 0 at the end of input, which ends the loop.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
				default:
					// Keeps unrecognised tags so that WriteTo can emit them again.
					_unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
					break;
				case 8u:
					// The raw number is cast without a range check, so values outside TargetType
					// are kept as they are.
					type_ = (Weapon.Types.TargetType)input.ReadEnum();
					break;
				case 21u:
					// If a tag repeats, each read overwrites the field, so the last value in the
					// stream wins.
					Damage = input.ReadFloat();
					break;
				case 26u:
					// Each tag-26 entry adds one DamageBonus to the list.
					damageBonus_.AddEntriesFrom(input, _repeated_damageBonus_codec);
					break;
				case 32u:
					Attacks = input.ReadUInt32();
					break;
				case 45u:
					Range = input.ReadFloat();
					break;
				case 53u:
					Speed = input.ReadFloat();
					break;
				}
			}
		}
	}
}
