/*
 * Wraps a packet's ball info, converting its physics into a Physics object.
 */
namespace Bot.Utilities.Processed.Packet
{
	using rlbot.flat;

	public class Ball 
	{
		public Physics Physics;

		public Ball(BallInfo ballInfo)
		{
			this.Physics = new Physics(ballInfo.Physics.Value);
		}
	}
}
