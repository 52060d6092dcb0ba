/*
 * Copies a flatbuffer GameTickPacket into plain objects, so later code reads arrays and fields
 * instead of the flatbuffer accessors.
 */
namespace Bot.Utilities.Processed.Packet
{
	using rlbot.flat;

	/// <summary>
	/// The tick packet as arrays: Players and BoostPadStates keep the packet's order.
	/// </summary>
	public class Packet
	{
		public GameInfo GameInfo;
		public Player[] Players;
		public BoostPadState[] BoostPadStates;
		public Ball Ball;

		/// <summary>
		/// Each .Value throws when the packet lacks that table, so a packet without game info, ball
		/// or any listed player or pad state can't be processed.
		/// </summary>
		public Packet(GameTickPacket packet)
		{
			this.GameInfo = new GameInfo(packet.GameInfo.Value);
			this.Players = new Player[packet.PlayersLength];
			for (int i = 0; i < packet.PlayersLength; i++)
			{
				this.Players[i] = new Player(packet.Players(i).Value);
			}
			this.BoostPadStates = new BoostPadState[packet.BoostPadStatesLength];
			for (int i = 0; i < packet.BoostPadStatesLength; i++)
			{
				this.BoostPadStates[i] = new BoostPadState(packet.BoostPadStates(i).Value);
			}
			this.Ball = new Ball(packet.Ball.Value);
		}
	}
}
