/*
 * Mirrors one player's physics, boost and contact state, refreshed from the packet by Update each
 * tick. It also keeps counters of continuous time on the ground and in the air.
 */
namespace Bot
{
	using System.Numerics;
	using Utilities.Processed.Packet;

	public class Car
	{
		public int index;
		public int team;
		public string name;
		public Vector3 pos;
		public Vector3 vel;
		public Vector3 angVel; // Local
		public Vector3 rot; // Local
		public Orientation ori;
		public float boost;
		public bool isSupersonic;
		public bool isGrounded;
		public float timeOnGround;
		public float timeInAir;
		public float speed;

		public Car(int index = -1, int team = -1, string name = "")
		{
			this.index = index;
			this.team = team;
			this.name = name;
		}

		public void Update(Player player, float dt)
		{
			pos = player.Physics.Location;
			vel = player.Physics.Velocity;
			angVel = player.Physics.AngularVelocity;
			rot = player.Physics.Rotation;
			ori = player.Physics.Orientation;
			boost = player.Boost;
			isSupersonic = player.IsSupersonic;
			isGrounded = player.HasWheelContact;
			// Each counter grows by dt while its condition holds and resets to 0 when it flips.
			// For example, three grounded ticks of 0.01 s give timeOnGround 0.03.
			timeOnGround = isGrounded ? timeOnGround + dt : 0;
			timeInAir = isGrounded ? 0 : timeInAir + dt;
			speed = vel.Length();
		}

		public float Dist(Vector3 target)
		{
			return (target - pos).Length();
		}
	}
}
