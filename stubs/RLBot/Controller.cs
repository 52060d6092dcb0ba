// Stands in for the RLBot framework's RLBotDotNet.Controller: the inputs a bot returns each tick.
namespace RLBotDotNet
{
	public struct Controller
	{
		public float Throttle { get; set; }
		public float Steer { get; set; }
		public float Pitch { get; set; }
		public float Yaw { get; set; }
		public float Roll { get; set; }
		public bool Jump { get; set; }
		public bool Boost { get; set; }
	}
}
