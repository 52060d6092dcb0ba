/*
 * Builds flip maneuvers as timed step lists, with durations in game seconds. Speedflip steers
 * against dir, taps jump, releases it, and then jumps again with yaw dir and pitch -1. It then
 * holds pitch up for 0.6 s and yaws and rolls toward dir for 0.2 s, boosting throughout.
 */
namespace Bot
{
	using System.Collections.Generic;
	using RLBotDotNet;

	public static class Sequences
	{
		public static Sequence Speedflip(int dir = 1)
		{
			return new Sequence(new List<ControlStep>()
			{
				// Delay
				new ControlStep(0.0833333358168602f, new Controller() { Steer = -dir, Boost = true }),

				// Jump
				new ControlStep(0.0166666675359011f, new Controller() { Jump = true, Boost = true }),

				// Pause
				new ControlStep(0.05f, new Controller() { Jump = false, Boost = true }),

				// Speedflip
				new ControlStep(0.0166666675359011f, new Controller() { Yaw = dir, Jump = true, Pitch = -1, Boost = true }),
				new ControlStep(0.6f, new Controller() { Pitch = 1, Boost = true }),
				new ControlStep(0.2f, new Controller() { Yaw = dir, Roll = dir, Boost = true }),
			});
		}

		/// <summary>
		/// Holds jump for jumpDuration, releases it for 0.1 s, then presses jump with the given
		/// pitch and yaw for 0.5 s.
		/// </summary>
		public static Sequence Flip(float pitch = -1, float yaw = 0, float jumpDuration = 0.15f)
		{
			return new Sequence(new List<ControlStep>()
			{
				// Pitch and Yaw
				new ControlStep(jumpDuration, new Controller() { Jump = true }),
				new ControlStep(0.1f, new Controller() { Jump = false }),
				new ControlStep(0.5f, new Controller() { Jump = true, Pitch = pitch, Yaw = yaw }),
			});
		}
	}
}
