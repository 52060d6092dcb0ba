/*
 * Wraps one flatbuffer boost pad as a plain location vector and a full-boost flag.
 */
namespace Bot.Utilities.Processed.FieldInfo
{
	using System.Numerics;

	public class BoostPad
	{
		public Vector3 Location;
		public bool IsFullBoost;

		public BoostPad(rlbot.flat.BoostPad boostPad)
		{
			this.Location = boostPad.Location.Value.ToVector3();
			this.IsFullBoost = boostPad.IsFullBoost;
		}
	}
}
