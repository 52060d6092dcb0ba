namespace Bot.Utilities.Processed.Packet
{
	using System;
	using System.Numerics;

	public class Orientation
	{
		public float Pitch;
		public float Roll;
		public float Yaw;
		public Vector3 Forward;
		public Vector3 Right;
		public Vector3 Up;

		/// <summary>
		/// A null rotator gives zero angles: Forward (1,0,0), Right (0,1,0), Up (0,0,1).
		/// </summary>
		public Orientation(rlbot.flat.Rotator? rotator)
		{
			if (rotator != null)
			{
				this.Pitch = rotator.Value.Pitch;
				this.Roll = rotator.Value.Roll;
				this.Yaw = rotator.Value.Yaw;
			}
			else 
			{ 
				this.Pitch = 0;
				this.Roll = 0;
				this.Yaw = 0;
			}

			// Angles in radians. The three vectors below form the car's rotation basis from yaw,
			// pitch and roll.
			float CP = (float)Math.Cos(Pitch);
			float SP = (float)Math.Sin(Pitch);
			float CY = (float)Math.Cos(Yaw);
			float SY = (float)Math.Sin(Yaw);
			float CR = (float)Math.Cos(Roll);
			float SR = (float)Math.Sin(Roll);

			this.Forward = new Vector3(
				CP * CY,
				CP * SY,
				SP
			);

			this.Right = new Vector3(
				CY * SP * SR - CR * SY,
				SY * SP * SR + CR * CY,
				-CP * SR
			);

			this.Up = new Vector3(
				-CR * CY * SP - SR * SY,
				-CR * SY * SP + SR * CY,
				CP * CR
			);
		}

		/// <summary>
		/// Converts the world direction to a local car direction. For example, North might be {0, 1, 0}, but if
		/// you're asking the car about north, it would be {1, 0, 0} if it were facing that way, since north is in
		/// front of it.
		/// </summary>
		public static Vector3 RelativeLocation(Vector3 start, Vector3 target, Orientation orientation)
		{
			// Projection onto the car's basis. A target 100 ahead gives (100, 0, 0). With a zero
			// start it rotates a direction, as Brake does.
			var direction = target - start;
			var x = Vector3.Dot(direction, orientation.Forward);
			var y = Vector3.Dot(direction, orientation.Right);
			var z = Vector3.Dot(direction, orientation.Up);
			return new Vector3(x, y, z);
		}
	}
}
