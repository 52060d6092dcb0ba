/*
 * Copies the elapsed seconds, remaining game time and kickoff-pause flag out of the flatbuffer
 * game info, once per tick.
 */
namespace Bot.Utilities.Processed.Packet
{
	public class GameInfo
	{
		public float SecondsElapsed;
		public float GameTimeRemaining;
		public bool IsKickoffPause;

		public GameInfo(rlbot.flat.GameInfo gameInfo)
		{
			this.SecondsElapsed = gameInfo.SecondsElapsed;
			this.GameTimeRemaining = gameInfo.GameTimeRemaining;
			this.IsKickoffPause = gameInfo.IsKickoffPause;
		}
	}
}
