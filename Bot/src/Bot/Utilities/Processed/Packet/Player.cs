/*
 * Copies one car's flatbuffer PlayerInfo into plain fields, with its physics converted to the
 * processed Physics and its vectors.
 */
namespace Bot.Utilities.Processed.Packet
{
	using rlbot.flat;

	/// <summary>
	/// One car, read into Bot.Car through Update.
	/// </summary>
	public class Player
	{
		public Physics Physics;
		public float Boost;
		public bool IsSupersonic;
		public bool HasWheelContact;
		public int Team;
		public string Name;

		public Player(PlayerInfo playerInfo)
		{
			// Physics.Value throws when the player entry carries no physics table.
			this.Physics = new Physics(playerInfo.Physics.Value);
			this.Boost = playerInfo.Boost;
			this.IsSupersonic = playerInfo.IsSupersonic;
			this.HasWheelContact = playerInfo.HasWheelContact;
			this.Team = playerInfo.Team;
			this.Name = playerInfo.Name;
		}
	}
}
