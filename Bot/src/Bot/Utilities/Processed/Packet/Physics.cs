namespace Bot.Utilities.Processed.Packet
{
	using System.Numerics;

	/// <summary>
	/// Rotation holds the angles as (Pitch, Yaw, Roll) in radians; Orientation is built from them.
	/// </summary>
	public class Physics
	{
		public Vector3 Location;
		public Vector3 Velocity;
		public Vector3 AngularVelocity;
		public Vector3 Rotation;
		public Orientation Orientation;

		public Physics(rlbot.flat.Physics physics)
		{
			this.Location = physics.Location.Value.ToVector3();
			this.Velocity = physics.Velocity.Value.ToVector3();
			this.AngularVelocity = physics.AngularVelocity.Value.ToVector3();
			this.Orientation = new Orientation(physics.Rotation);
			this.Rotation = new Vector3(Orientation.Pitch, Orientation.Yaw, Orientation.Roll);
		}
	}
}
