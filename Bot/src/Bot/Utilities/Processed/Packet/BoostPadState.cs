/*
 * Copies one boost pad's timer and active flag out of the flatbuffer state.
 */
namespace Bot.Utilities.Processed.Packet
{
	using rlbot.flat;

	public class BoostPadState
	{
		public float Timer;
		public bool IsActive;

		public BoostPadState(rlbot.flat.BoostPadState boostPadState)
		{
			this.Timer = boostPadState.Timer;
			this.IsActive = boostPadState.IsActive;
		}
	}
}
