// Stands in for the RLBot framework's ball prediction. The ball flies under gravity from its
// current position and velocity and bounces off the floor, the ceiling and the walls, losing part
// of its speed across each surface. Slices are 1/60 s apart over 6 s, the first at the tick's time.
namespace RLBotDotNet
{
	using System;
	using rlbot.flat;

	internal static class BallPredictor
	{
		private const float Gravity = 650, Radius = 92.75f, Restitution = 0.6f, Step = 1 / 60f;
		private const float SideWall = 4096, BackWall = 5120, Ceiling = 2044;
		private const int SliceCount = 360;

		public static BallPrediction Predict(Physics ball, float time)
		{
			var p = ball.Location.Value;
			var v = ball.Velocity.Value;
			float x = p.X, y = p.Y, z = p.Z, vx = v.X, vy = v.Y, vz = v.Z;
			var slices = new PredictionSlice[SliceCount];
			for (int i = 0; i < SliceCount; i++)
			{
				slices[i] = new PredictionSlice(time + i * Step, new Physics(new Vector3(x, y, z), ball.Rotation ?? new Rotator(), new Vector3(vx, vy, vz), ball.AngularVelocity.Value));
				vz -= Gravity * Step;
				x += vx * Step;
				y += vy * Step;
				z += vz * Step;
				Bounce(ref x, ref vx, -SideWall + Radius, SideWall - Radius);
				Bounce(ref y, ref vy, -BackWall + Radius, BackWall - Radius);
				Bounce(ref z, ref vz, Radius, Ceiling - Radius);
				// A ball that barely bounces off the floor rolls on it.
				if (z == Radius && Math.Abs(vz) < Gravity * Step * 2)
					vz = 0;
			}
			return new BallPrediction(slices);
		}

		private static void Bounce(ref float pos, ref float vel, float min, float max)
		{
			if (pos < min || pos > max)
			{
				pos = pos < min ? min : max;
				vel = -vel * Restitution;
			}
		}
	}
}
