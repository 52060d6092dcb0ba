// Stands in for the RLBot framework's RLBotDotNet.Bot base class. The real framework reads the
// game; here the host hands in the field info and each tick's packet through StartTick.
namespace RLBotDotNet
{
	using rlbot.flat;

	public abstract class Bot
	{
		private FieldInfo fieldInfo;
		private GameTickPacket packet;

		protected Bot(string botName, int botTeam, int botIndex)
		{
			Name = botName;
			Team = botTeam;
			Index = botIndex;
		}

		public string Name { get; }
		public int Team { get; }
		public int Index { get; }
		public Renderer Renderer { get; } = new Renderer();

		public abstract Controller GetOutput(GameTickPacket gameTickPacket);

		/// <summary>
		/// The host's part before each GetOutput: what the game reports for this tick. Clears what was
		/// drawn in the tick before.
		/// </summary>
		public void StartTick(FieldInfo fieldInfo, GameTickPacket packet)
		{
			this.fieldInfo = fieldInfo;
			this.packet = packet;
			Renderer.Drawn.Clear();
		}

		protected FieldInfo GetFieldInfo()
		{
			return fieldInfo;
		}

		protected BallPrediction GetBallPrediction()
		{
			return BallPredictor.Predict(packet.Ball.Value.Physics.Value, packet.GameInfo.Value.SecondsElapsed);
		}
	}
}
