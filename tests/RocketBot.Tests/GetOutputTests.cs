using System;
using System.Linq;
using rlbot.flat;
using RLBotDotNet;
using Xunit;

// Each test plays ticks through Bot.GetOutput as the RLBot host does. The bot is car 0 of team 0
// (own goal at -Y); car 1 is the opponent. Pad 3 and 4 are team 0's back pads.
public class GetOutputTests
{
	static readonly FieldInfo Field = new FieldInfo(Enumerable.Range(0, 34).Select(i => new BoostPad(
		i == 3 || i == 4 ? new Vector3(i == 3 ? -3072 : 3072, -4096, 73) : new Vector3(0, i * 100 - 1700, 70), i == 3 || i == 4)).ToArray());

	readonly Bot.Bot bot = new Bot.Bot("RocketBot", 0, 0);

	static PlayerInfo Car(int team, float x, float y, float yaw, float speed, float boost, bool wheels = true, float pitch = 0, float roll = 0)
	{
		var velocity = new Vector3(speed * (float)Math.Cos(yaw), speed * (float)Math.Sin(yaw), 0);
		return new PlayerInfo(new Physics(new Vector3(x, y, 17), new Rotator(pitch, yaw, roll), velocity, new Vector3()), boost, false, wheels, team, team == 0 ? "RocketBot" : "Opponent");
	}

	static float Yaw(float x, float y, float toX, float toY) => (float)Math.Atan2(toY - y, toX - x);

	// The first tick's deltaTime is its whole time, so a car on wheels at time 1 has been on the ground 1 s.
	Controller Tick(float time, bool kickoff, float ballY, float ballVelY, PlayerInfo me, bool pad4 = true)
	{
		var packet = new GameTickPacket(new[] { me, Car(1, 0, 4500, -1.57f, 300, 50) },
			Enumerable.Range(0, 34).Select(i => new BoostPadState(i != 4 || pad4, 0)).ToArray(),
			new BallInfo(new Physics(new Vector3(0, ballY, 92.75f), new Rotator(), new Vector3(0, ballVelY, 0), new Vector3())),
			new GameInfo(time, 300, kickoff));
		bot.StartTick(Field, packet);
		return bot.GetOutput(packet);
	}

	[Theory]
	[InlineData(-2048, -2560, 0, 0, 1, 0, false, true)]       // slow: full throttle and boost
	[InlineData(-256, -3840, 0, 0, 1, -0.241f, false, true)]  // deep and off centre: small steer in
	[InlineData(-2048, -2560, 0, 1000, 0, -1, false, true)]   // 800 to 1500: speedflip starts
	[InlineData(-2048, -2560, 0.3f, 1700, 1, -1, false, true)] // above 1500: steer to the centre
	[InlineData(-360, -450, 0, 1700, 0, 0, true, false)]      // within 650 of the ball: flip
	public void Kickoff(float x, float y, float yawOff, float speed, float throttle, float steer, bool jump, bool boost)
	{
		var c = Tick(1, true, 0, 0, Car(0, x, y, Yaw(x, y, 0, 0) + yawOff, speed, 33));
		Assert.Equal((throttle, steer, jump, boost), (c.Throttle, (float)Math.Round(c.Steer, 3), c.Jump, c.Boost));
	}

	[Fact]
	public void RunningSequenceKeepsTheControlsUntilDone()
	{
		var yaw = Yaw(-2048, -2560, 0, 0);
		Tick(1, true, 0, 0, Car(0, -2048, -2560, yaw, 1000, 33));
		// A slow kickoff car would get full throttle; the speedflip keeps it: delay, then jump.
		var slow = Car(0, -2048, -2560, yaw, 0, 33);
		var delay = Tick(1.05f, true, 0, 0, slow);
		Assert.Equal((0f, -1f, false), (delay.Throttle, delay.Steer, delay.Jump));
		Assert.True(Tick(1.1f, true, 0, 0, slow).Steer == -1 && Tick(1.12f, true, 0, 0, slow).Jump);
		// Its steps last 0.97 s; each next step starts on the tick after the one before ends.
		var t = 1.12f;
		while (t < 3 && Tick(t += 0.05f, true, 0, 0, slow).Throttle == 0) { }
		Assert.InRange(t, 1.97f, 2.6f);
	}

	[Theory]
	[InlineData(3000, true, 0, 1, false, true)]   // beyond 1400 + speed: speedflip
	[InlineData(2200, true, 0, 0, true, false)]   // 950 + speed to 1400 + speed: flip
	[InlineData(1500, true, 1, 1, false, false)]  // nearer: drive at the pad
	[InlineData(3000, false, 1, 1, false, false)] // pad taken: heads for the post
	// The pad is dead ahead, so the steer's side is left to rounding; its size is checked.
	public void RetreatsToTheBackPadUnder80Boost(float dist, bool padActive, float throttle, float steer, bool jump, bool boost)
	{
		float x = 3072 - dist * 0.4472f, y = -4096 + dist * 0.8944f;
		var c = Tick(1, false, 2000, 0, Car(0, x, y, Yaw(x, y, 3072, -4096), 1000, 30), padActive);
		Assert.Equal((throttle, steer, jump, boost), (c.Throttle, Math.Abs(c.Steer), c.Jump, c.Boost));
		Assert.Equal(padActive, bot.Renderer.Drawn.Any(d => d.StartsWith("line3D Firebrick") && d.EndsWith("(3072, -4096, 73)")));
	}

	[Fact]
	public void RetreatsToThePostBrakesThenDefends()
	{
		var far = Tick(1, false, 2000, 0, Car(0, 3000, -4000, 3.14f, 1400, 100));
		Assert.Equal((1f, 1f), (far.Throttle, far.Steer));
		Assert.Contains("line3D Firebrick (3000, -4000, 17) -> (850, -5020, 0)", bot.Renderer.Drawn);
		// Within 250 + speed / 15 of the post target: brake against the forward speed.
		Assert.Equal(-1, Tick(1.1f, false, 2000, 0, Car(0, 1100, -4950, Yaw(1100, -4950, 850, -5020), 1200, 100)).Throttle);
		Tick(1.2f, false, 2000, 0, Car(0, 870, -5010, 1.57f, 400, 100));
		Assert.Contains(bot.Renderer.Drawn, d => d.StartsWith("text3D \"DEFENSE\""));
	}

	[Fact]
	public void DefenseHoldsWhileThePredictedBallIsFar()
	{
		Tick(1, false, 2000, 0, Car(0, 850, -5020, 1.57f, 0, 100)); // at the post: defense from now on
		var hold = Tick(1.1f, false, 2000, 0, Car(0, 850, -5020, 1.57f, 400, 100));
		Assert.Equal((-1f, false), (hold.Throttle, hold.Boost));
		// The ball is still over 5000 away, but 1.5 s ahead it is within 4000: attack now.
		var go = Tick(1.2f, false, 0, -1200, Car(0, 850, -5020, 1.57f, 400, 100));
		Assert.Equal(1, go.Throttle);
		Assert.Contains(bot.Renderer.Drawn, d => d.StartsWith("line3D DarkBlue (850, -5020, 17)"));
	}

	[Fact]
	public void AttacksBesideTheBallDodgesThenRetreats()
	{
		var c = Tick(1, false, -3000, 0, Car(0, 0, -4400, 1.5708f, 600, 100));
		Assert.Equal((1f, true), (c.Throttle, c.Boost));
		Assert.Contains("text3D \"ATTACK\" AliceBlue at (0, -4400, 117)", bot.Renderer.Drawn);
		// The target sits one ball radius off the ball, on the side away from the +Y goal.
		Assert.Contains("line3D DarkBlue (0, -4400, 17) -> (0, -3093, 94)", bot.Renderer.Drawn);
		Assert.Equal(1, Tick(1.1f, false, -3000, 0, Car(0, 100, -4400, 1.5708f, 600, 100)).Steer);
		// Within 400 of the ball: jump, then dodge forward.
		Assert.True(Tick(1.2f, false, -3000, 0, Car(0, 0, -3350, 1.5708f, 1500, 100)).Jump);
		var t = 1.2f;
		Controller d;
		while ((d = Tick(t += 0.05f, false, 2500, 0, Car(0, 0, -3000, 1.5708f, 1500, 100))).Pitch == 0 && t < 2) { }
		Assert.Equal((-1.0, 0.0, true), (Math.Round(d.Pitch, 1), Math.Round(d.Yaw, 1), d.Jump));
		while (t < 3 && !bot.Renderer.Drawn.Any(s => s.StartsWith("text3D \"RETREAT\"")))
			Tick(t += 0.05f, false, 2500, 0, Car(0, 0, -3000, 1.5708f, 1500, 100));
		Assert.InRange(t, 1.9f, 2.3f);
	}

	[Fact]
	public void PlaysWithoutAnOpponent()
	{
		var me = Car(0, 0, -4400, 1.5708f, 600, 100);
		var packet = new GameTickPacket(new[] { me }, Enumerable.Range(0, 34).Select(i => new BoostPadState(true, 0)).ToArray(),
			new BallInfo(new Physics(new Vector3(0, -3000, 92.75f), new Rotator(), new Vector3(), new Vector3())), new GameInfo(1, 300, false));
		bot.StartTick(Field, packet);
		var c = bot.GetOutput(packet);
		Assert.Equal((1f, true), (c.Throttle, c.Boost));
	}

	// A single jump rises 74.6 in its first 0.2 s, then to about 232 near 0.85 s.
	[Fact]
	public void JumpReadyGivesTheTimeToASingleJumpsHeight()
	{
		Assert.Equal(0.2, Math.Round(Bot.Util.JumpReady(74.61f, false), 2));
		Assert.InRange(Bot.Util.JumpReady(232, false), 0.8f, 0.9f);
	}

	[Fact]
	public void RecoversInTheAir()
	{
		var c = Tick(1, false, -3000, 0, Car(0, 0, -4400, 1.5708f, 600, 100, false, 0.6f, -0.4f));
		Assert.Equal((-0.0955, 0.0637), (Math.Round(c.Pitch, 4), Math.Round(c.Roll, 4)));
	}
}
