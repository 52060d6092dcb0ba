/*
 * Copies a flatbuffer ball prediction into plain Slice objects with System.Numerics vectors, one
 * per entry and in the same order, so PredictBall can find the slice for a game time by index
 * arithmetic alone.
 */
namespace Bot
{
	using rlbot.flat;
	using System.Numerics;
	using Vector3 = System.Numerics.Vector3;

	public class Slice
	{
		public float time;
		public Vector3 pos;
		public Vector3 vel;
		public Vector3 angVel;

		public Slice(PredictionSlice slice)
		{
			time = slice.GameSeconds;
			pos = new Vector3(slice.Physics.Value.Location.Value.X, 
				slice.Physics.Value.Location.Value.Y, 
				slice.Physics.Value.Location.Value.Z);
			vel = new Vector3(slice.Physics.Value.Velocity.Value.X,
				slice.Physics.Value.Velocity.Value.Y,
				slice.Physics.Value.Velocity.Value.Z);
			angVel = new Vector3(slice.Physics.Value.AngularVelocity.Value.X,
				slice.Physics.Value.AngularVelocity.Value.Y,
				slice.Physics.Value.AngularVelocity.Value.Z);
		}
	}

	public class BallPred
	{
		public Slice[] slices;

		public BallPred(BallPrediction ballPrediction)
		{
			// The array is sized once from SlicesLength, so slices[i] holds the copy of
			// ballPrediction.Slices(i).
			slices = new Slice[ballPrediction.SlicesLength];
			for (int i = 0; i < ballPrediction.SlicesLength; i++)
			{
				slices[i] = new Slice(ballPrediction.Slices(i).Value);
			}
		}

		/// <summary>
		/// Assumes slices 1/60 s apart starting at slices[0].time; 0.5 s ahead maps to index 30,
		/// truncated. Returns null out of range. An empty slice array throws here.
		/// </summary>
		public Slice PredictBall(float gameTime)
		{
			float lowestTime = slices[0].time;
			// The cast truncates toward zero, so a gameTime less than 1/60 s before the first
			// slice still maps to index 0 rather than null.
			int predictIndex = (int)((gameTime - lowestTime) * 60);
			if (predictIndex >= 0 && predictIndex < slices.Length)
			{
				return slices[predictIndex];
			}
			return null;
		}
	}
}
