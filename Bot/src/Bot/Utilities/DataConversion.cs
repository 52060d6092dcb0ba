/*
 * Extension methods copy a flatbuffer Vector3 into a System.Numerics Vector3, or into a Vector2
 * that keeps only X and Y.
 */
namespace Bot.Utilities
{
	using System.Numerics;
	using Vector3 = System.Numerics.Vector3;
	using rlbot.flat;

	public static class DataConversion
	{
		public static Vector3 ToVector3(this rlbot.flat.Vector3 vector)
		{
			return new Vector3(vector.X, vector.Y, vector.Z);
		}

		public static Vector2 ToVector2(this rlbot.flat.Vector3 vector)
		{
			return new Vector2(vector.X, vector.Y);
		}
	}
}
