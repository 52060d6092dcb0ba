// Stands in for the RLBot framework's rlbot.flat data types (the game's tick packet, field info and
// ball prediction). Only the members the bot reads, plus constructors for the host that fills them.
namespace rlbot.flat
{
	public struct Vector3
	{
		public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }
		public float X { get; }
		public float Y { get; }
		public float Z { get; }
	}

	public struct Rotator
	{
		public Rotator(float pitch, float yaw, float roll) { Pitch = pitch; Yaw = yaw; Roll = roll; }
		public float Pitch { get; }
		public float Yaw { get; }
		public float Roll { get; }
	}

	public struct Physics
	{
		public Physics(Vector3 location, Rotator rotation, Vector3 velocity, Vector3 angularVelocity)
		{
			Location = location; Rotation = rotation; Velocity = velocity; AngularVelocity = angularVelocity;
		}
		/// <summary>
		/// The constructor fills all four, so none of these is ever null here, whereas in RLBot's
		/// FlatBuffers tables a field absent from the data reads as null.
		/// </summary>
		public Vector3? Location { get; }
		public Rotator? Rotation { get; }
		public Vector3? Velocity { get; }
		public Vector3? AngularVelocity { get; }
	}

	public struct BallInfo
	{
		public BallInfo(Physics physics) { Physics = physics; }
		public Physics? Physics { get; }
	}

	public struct PlayerInfo
	{
		public PlayerInfo(Physics physics, float boost, bool isSupersonic, bool hasWheelContact, int team, string name)
		{
			Physics = physics; Boost = boost; IsSupersonic = isSupersonic; HasWheelContact = hasWheelContact; Team = team; Name = name;
		}
		public Physics? Physics { get; }
		public float Boost { get; }
		public bool IsSupersonic { get; }
		public bool HasWheelContact { get; }
		public int Team { get; }
		public string Name { get; }
	}

	public struct BoostPadState
	{
		public BoostPadState(bool isActive, float timer) { IsActive = isActive; Timer = timer; }
		public bool IsActive { get; }
		public float Timer { get; }
	}

	public struct GameInfo
	{
		public GameInfo(float secondsElapsed, float gameTimeRemaining, bool isKickoffPause)
		{
			SecondsElapsed = secondsElapsed; GameTimeRemaining = gameTimeRemaining; IsKickoffPause = isKickoffPause;
		}
		public float SecondsElapsed { get; }
		public float GameTimeRemaining { get; }
		public bool IsKickoffPause { get; }
	}

	public struct GameTickPacket
	{
		private readonly PlayerInfo[] players;
		private readonly BoostPadState[] boostPadStates;

		public GameTickPacket(PlayerInfo[] players, BoostPadState[] boostPadStates, BallInfo ball, GameInfo gameInfo)
		{
			this.players = players; this.boostPadStates = boostPadStates; Ball = ball; GameInfo = gameInfo;
		}
		public PlayerInfo? Players(int j) { return players[j]; }
		public int PlayersLength { get { return players.Length; } }
		public BoostPadState? BoostPadStates(int j) { return boostPadStates[j]; }
		public int BoostPadStatesLength { get { return boostPadStates.Length; } }
		public BallInfo? Ball { get; }
		public GameInfo? GameInfo { get; }
	}

	public struct BoostPad
	{
		public BoostPad(Vector3 location, bool isFullBoost) { Location = location; IsFullBoost = isFullBoost; }
		public Vector3? Location { get; }
		public bool IsFullBoost { get; }
	}

	public struct FieldInfo
	{
		private readonly BoostPad[] boostPads;

		public FieldInfo(BoostPad[] boostPads) { this.boostPads = boostPads; }
		public BoostPad? BoostPads(int j) { return boostPads[j]; }
		public int BoostPadsLength { get { return boostPads.Length; } }
	}

	public struct PredictionSlice
	{
		public PredictionSlice(float gameSeconds, Physics physics) { GameSeconds = gameSeconds; Physics = physics; }
		public float GameSeconds { get; }
		public Physics? Physics { get; }
	}

	public struct BallPrediction
	{
		private readonly PredictionSlice[] slices;

		public BallPrediction(PredictionSlice[] slices) { this.slices = slices; }
		public PredictionSlice? Slices(int j) { return slices[j]; }
		public int SlicesLength { get { return slices.Length; } }
	}
}
