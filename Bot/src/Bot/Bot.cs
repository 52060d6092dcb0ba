/*
 * Picks the car's controls each tick from the game packet. On the first tick it builds a Car for
 * every player and a Boost for every pad. Each later tick refreshes them and derives goal and post
 * positions, mirrored by team through side. A running Sequence supplies output until it finishes.
 * Otherwise kickoff logic runs, or the persistent state field moves between retreating (0),
 * defending (1) and attacking (2), with flips started as Sequences. Renderer calls draw debug text
 * and lines.
 */
namespace Bot
{
	using RLBotDotNet;
	using GameTickPacket = rlbot.flat.GameTickPacket;
	using Utilities;
	using System.Collections.Generic;
	using System.Numerics;
	using Utilities.Processed.FieldInfo;
	using System;
	using Utilities.Processed.Packet;
	using System.Linq;
	using Utilities.Processed;
	using System.Drawing;

	class Bot : RLBotDotNet.Bot
	{
		public static readonly string[] STATE_STRINGS = { "RETREAT", "DEFENSE", "ATTACK", "GETBOOST", "DEMO"};
		/// <summary>
		/// Multi-tick maneuver; while it is set and not done, it supplies the output for every
		/// tick.
		/// </summary>
		Sequence activeSequence = null;
		/// <summary>
		/// Null until the first tick, so it also serves as the one-time setup flag for cars and
		/// pads.
		/// </summary>
		FieldInfo? fieldInfo = null;
		List<Boost> pads = new List<Boost>();
		List<Boost> activePads;
		/// <summary>
		/// Built once in player order, so cars[i] matches packet.Players[i] and cars[Index] is this
		/// bot.
		/// </summary>
		List<Car> cars;
		/// <summary>
		/// Persists across ticks and indexes STATE_STRINGS: 0 retreat, 1 defense, 2 attack.
		/// </summary>
		int state = 0;
		int side;
		/// <summary>
		/// Game seconds of the previous tick; because it starts at 0, the first deltaTime is the
		/// whole elapsed time.
		/// </summary>
		float _lastTime = 0;
		float deltaTime = 0;

		public Bot(string botName, int botTeam, int botIndex)
			: base(botName, botTeam, botIndex)
		{
			// Y positions are multiplied by side to mirror the field by team. Team 0 gets -1, so
			// ownGoalPos is (0, -5120, 0); any other team gets 1.
			side = Team == 0 ? -1 : 1;
		}

		Vector3 closestPost = new Vector3(0, 0, 0);
		Vector3 furthestPost = new Vector3(0, 0, 0);

		/// <summary>
		/// Set while the ball is ahead of the first opponent, so the bot drops back to retreat
		/// once, on the tick this stops being true.
		/// </summary>
		bool ballPastOpponent = false;

		public override Controller GetOutput(GameTickPacket gameTickPacket)
		{
			var controls = new Controller();

			Packet packet = new Packet(gameTickPacket);

			// Time and deltatime
			var gameTime = packet.GameInfo.SecondsElapsed;
			deltaTime = gameTime - _lastTime;
			_lastTime = gameTime;

			// Setup field info
			if (fieldInfo == null)
			{
				cars = new List<Car>();
				for (int i = 0; i < packet.Players.Length; i++)
				{
					cars.Add(new Car(i, packet.Players[i].Team, packet.Players[i].Name));
				}
				fieldInfo = GetFieldInfo();
				for (int id = 0; id < fieldInfo.Value.BoostPads.Length; id++)
				{
					pads.Add(new Boost(id, fieldInfo.Value.BoostPads[id].Location, fieldInfo.Value.BoostPads[id].IsFullBoost));
				}
			}

			// Update cars
			foreach (Car car in cars)
			{
				// Each car reads its own packet slot; its ground and air timers advance by this
				// deltaTime.
				car.Update(packet.Players[car.index], deltaTime);
			}
			// Bot car
			var botCar = cars[Index];
			// Teammates and opponents as separate lists
			var teammates = cars.Where(p => p.team == botCar.team && p.index != botCar.index).ToList();
			var opponents = cars.Where(p => p.team != botCar.team).ToList();

			// Update boostpad info
			foreach (Boost pad in pads)
			{
				pad.Update(packet.BoostPadStates[pad.index].IsActive, packet.BoostPadStates[pad.index].Timer);
				// Debug label over each pad: blue when available, red when taken.
				Renderer.DrawString3D(pad.index.ToString(), pad.isActive ? Color.Blue : Color.Red, pad.pos + new Vector3(0, 0, 50), 1, 1);
			}
			activePads = pads.Where(item => item.isActive == true).ToList();

			var ballPos = packet.Ball.Physics.Location;
			var ballVel = packet.Ball.Physics.Velocity;
			var ballAVel = packet.Ball.Physics.AngularVelocity;
			// With teams 0, NearestPlayer ranks every car, including this one and opponents; Item2
			// is the lowest estimated arrival time.
			var chaseTime = Util.NearestPlayer(cars, ballPos, Index, 0, 460).Item2;

			// For team 0 (side -1): own goal (0,-5120,0), posLpost (900,-5120,0), posRpost
			// (-900,-5120,0), opponent goal (0,5120,0).
			Vector3 ownGoalPos = new Vector3(0, 5120 * side, 0);
			Vector3 posLpost = new Vector3(900 * -side, 5120 * side, 0);
			Vector3 posRpost = new Vector3(900 * side, 5120 * side, 0);
			Vector3 opponentGoalPos = new Vector3(0, 5120 * -side, 0);
			Vector3 posRgoal = new Vector3(900 * side, 5120 * -side, 0);
			Vector3 posLgoal = new Vector3(900 * -side, 5120 * -side, 0);

			var leftPostDist = (posLpost - botCar.pos).Length();
			var rightPostDist = (posRpost - botCar.pos).Length();
			if (leftPostDist < rightPostDist)
				closestPost = posLpost;
			else
				closestPost = posRpost;
			if (leftPostDist > rightPostDist)
				furthestPost = posLpost;
			else
				furthestPost = posRpost;
			var botDistClosePost = (closestPost - botCar.pos).Length();
			var ballDist = (ballPos - botCar.pos).Length();
			var ownGoalDist = (ownGoalPos - botCar.pos).Length();

			BallPred ballprediction = new BallPred(GetBallPrediction());

			// Item1 is the first sampled time (0.05 s steps, capped at 5) at which the car's
			// current speed covers the distance to the ball's surface point; the attack aims at
			// the ball at that time.
			var intersecters = Util.IntersectTime(ballprediction, gameTime, opponentGoalPos, botCar.pos, botCar.speed, ballPos, true);

			var intersecter = intersecters.Item1;

			// A running sequence overrides everything below, including kickoff handling and state
			// changes; a finished one is cleared and this tick continues normally.
			if (activeSequence != null)
			{
				if (!activeSequence.done)
				{
					return activeSequence.Tick(gameTime);
				}
				else
				{
					activeSequence = null;
				}
			}

			// Debug readout of the time and final speed for reaching 2250 with boost from the
			// current speed and boost.
			var timeToSpeed = Util.TimeToReachSpeed(botCar.speed, 2250, true, botCar.boost);

			Renderer.DrawString2D(timeToSpeed.Item1.ToString(), Color.White, new Vector2(10, 450), 1, 1);
			Renderer.DrawString2D(timeToSpeed.Item2.ToString(), Color.White, new Vector2(10, 500), 1, 1);

			// Kickoff: full throttle and boost, a speedflip once moving, a centre approach, then a
			// flip into the ball.
			if (packet.GameInfo.IsKickoffPause)
			{
				if (state != 0)
				{
					state = 0;
				}
				// Between speeds 800 and 1500 a speedflip starts, turned by the car's X side
				// mirrored for the team; above 1500 the car steers for the field centre.
				if (activeSequence == null && botCar.speed > 800)
				{
					if (botCar.speed < 1500)
					{
						activeSequence = Sequences.Speedflip(Util.Sign(botCar.pos.X * side));
						return activeSequence.Tick(gameTime);
					}
					else
					{
						controls.Steer = Util.Steer(new Vector3(0, 0, 0), botCar.pos, botCar.ori);
					}
				}
				controls.Throttle = 1;
				controls.Boost = true;
				// Late in the approach, an off-centre car gets a counter-steer of about 0.24 that
				// replaces the centre steer. Example: side -1, X 100 gives -Sign(-100)/4.15 =
				// +0.24.
				if (Math.Abs(botCar.pos.Y) > 2850 && Math.Abs(botCar.pos.X) > 25) {
					controls.Steer = -Util.Sign(botCar.pos.X * side) / 4.15f;
				}
				if (ballDist < 650)
				{
					activeSequence = Sequences.Flip(-1, 0, 0.1f);
					return activeSequence.Tick(gameTime);
				}
				return controls;
			}

			// Only the first opponent is compared; with none, the ball never passes one.
			if (opponents.Count > 0 && ballPos.Y * side < opponents[0].pos.Y * side)
			{
				ballPastOpponent = true;
				state = 2;
			}
			else if (ballPastOpponent)
			{
				ballPastOpponent = false;
				state = 0;
			}
			// Attack when the ball is less than 2000 behind the bot along the team's Y. Example:
			// side 1, bot Y 0, ball Y -1500 gives 500 > 0, so attack.
			if (ballPos.Y * side + 2000 > botCar.pos.Y * side)
			{
				state = 2;
			}

			Renderer.DrawString3D(STATE_STRINGS[state], Color.AliceBlue, botCar.pos + new Vector3(0, 0, 100), 1, 1);

			if (state == 0)
			{
				if (!botCar.isGrounded)
				{
					controls.Yaw = Util.Steer(ownGoalPos, botCar.pos, botCar.ori);
				}
				// Cars outside the posts aim 100 units in from the goal line, and every car aims
				// 50 units inside the post. Example: side -1, closest post (900,-5120,0), car X
				// 1500 gives a target of (850,-5020,0).
				float post = Math.Abs(botCar.pos.X) > 900 ? 100 : 0;
				Vector3 targetRetreat = closestPost - new Vector3(50 * Util.Sign(closestPost.X), post * side, 0);
				var retreatDist = (targetRetreat - botCar.pos).Length();
				// Under 80 boost, heads for the back pad while it is active, else for the post.
				if (botCar.boost < 80)
				{
					Boost boost = Util.RetreatingBoost(activePads, botCar.pos.X, Team);
					if (boost != null)
					{
						controls.Throttle = 1;
						Vector3 boostRelativeLoc = Orientation.RelativeLocation(botCar.pos, boost.pos, botCar.ori);
						controls.Steer = boostRelativeLoc.Y > 0 ? 1 : -1;
						Renderer.DrawLine3D(Color.Firebrick, botCar.pos, boost.pos);
						Renderer.DrawString3D((boost.pos - botCar.pos).Length().ToString(), Color.White, botCar.pos + new Vector3(0, 0, 50), 1, 1);

						if (activeSequence == null)
						{
							// Flips only when the pad is nearly straight ahead (under 50
							// sideways), far away, on the ground for 0.2 s and below speed 2250.
							// At speed 1000 this gives a front flip between 1950 and 2400 away and
							// a speedflip beyond 2400.
							if (Math.Abs(boostRelativeLoc.Y) < 50)
							{
								if ((boost.pos - botCar.pos).Length() > 950 + botCar.speed && botCar.timeOnGround > 0.2f && botCar.speed < 2250)
								{
									if ((boost.pos - botCar.pos).Length() > 1400 + botCar.speed)
									{
										activeSequence = Sequences.Speedflip(Util.Sign(boostRelativeLoc.Y));
										return activeSequence.Tick(gameTime);
									}
									else
									{
										activeSequence = Sequences.Flip(-1f, 0 ,0.1f);
										return activeSequence.Tick(gameTime);
									}
								}
							}
						}
						// While the back pad is available, the post retreat below is skipped.
						return controls;
					}
				}
				if (retreatDist > 150)
				{
					// Close to the target, state switches to defense for later ticks, but the car
					// still drives this tick.
					if (retreatDist < 500)
						state = 1;
					Renderer.DrawLine3D(Color.Firebrick, botCar.pos, targetRetreat);
					// Full throttle until within 250 + speed/15 (350 at speed 1500), then Brake's
					// reverse throttle to shed forward speed.
					controls.Throttle = retreatDist > 250 + botCar.speed / 15 ? 1 : Util.Brake(botCar.vel, botCar.ori);
					controls.Steer = Util.Steer(targetRetreat, botCar.pos, botCar.ori);
					return controls;
				}
				// Within 150 of the target, controls stay neutral and the bot defends from the
				// next tick.
				state = 1;
				return controls;
			}

			// Shared by states 1 and 2: in the air, pitch and roll become -rot/(2π); for example,
			// a roll of π/2 gives -0.25.
			if (!botCar.isGrounded)
			{
				controls.Pitch = (float)(-botCar.rot.X / Math.PI / 2);
				controls.Roll = (float)(-botCar.rot.Z / Math.PI / 2);
			}
			if (state == 1)
			{
				// Defense brakes in place while the ball predicted 1.5 s ahead is over 4000 away;
				// otherwise it falls through to attack on this same tick.
				var ballAhead = ballprediction.PredictBall(gameTime + 1.5f);
				if ((ballAhead.pos - botCar.pos).Length() > 4000)
				{
					controls.Throttle = Util.Brake(botCar.vel, botCar.ori);
					return controls;
				}
				state = 2;
			}
			if (state == 2)
			{
				Slice hit = ballprediction.PredictBall(gameTime + intersecter);
				Vector3 hPos = hit != null ? hit.pos : ballPos;
				Vector3 hVel = hit != null ? hit.vel : ballVel;
				Vector3 target = hit != null ? hit.pos : ballPos;
				// Passed to JumpReady as its flag; true when some car, possibly this one, is
				// estimated to reach the ball within 1.5 s.
				bool chase = chaseTime <= 1.5;
				// Avoids dividing by zero when the target sits exactly at the opponent goal
				// centre.
				if (((target - opponentGoalPos).Length()) > 0)
				{
					// Push the target one ball radius (92.75) farther from the opponent goal, so contact
					// is on the goal side of the ball.
					target += ((target - opponentGoalPos) / (target - opponentGoalPos).Length()) * Util.BallRadius;
				}
				target = Util.MoveTargetForWalls(botCar.pos, target);
				// Drives forward when the ball moves away from its nearest surface, when JumpReady
				// is positive for the ball's height, or when the target is at or beyond the own
				// back wall; otherwise it reverses.
				if (Util.VelFromSurface(hPos, hVel) >= 0 || Util.JumpReady((hPos - Util.DistanceFromSurface(hPos)).Length(), chase) > 0 || target.Y * Util.Sign(opponentGoalPos.Y) <= -5120)
				{
					controls.Throttle = 1;
				}
				else
				{
					controls.Throttle = -1;
				}
				// Boosts only when aimed within about 0.02 rad (AtanSteer saturates at 0.2), below
				// speed 2290, and with the ball within 300 of a surface or leaving it.
				controls.Boost = Math.Abs(Util.AtanSteer(target, botCar.pos, botCar.ori)) <= 0.1f && botCar.speed < 2290 && ((hPos - Util.DistanceFromSurface(hPos)).Length() <= 300 || Util.VelFromSurface(hPos, hVel) >= 0);
				// Moving forward gives full-lock steer. Moving backward scales steer by the angle
				// between the nose and the reversed velocity, reaching full lock at 0.2 rad.
				if (Util.Angle(botCar.ori.Forward, botCar.vel) <= Math.PI / 2)
				{
					controls.Steer = Util.Steer(target, botCar.pos, botCar.ori);
				}
				else
				{
					controls.Steer = Util.Steer(target, botCar.pos, botCar.ori) * Util.Cap(Util.Angle(botCar.ori.Forward, -botCar.vel) * 5, 0, 1);
				}
				if (activeSequence == null)
				{
					// Within 400 of the ball the bot flips at it and returns to retreat
					// afterwards. Pitch is -x and yaw is y of the unit relative direction, so a
					// ball dead ahead (1,0,0) gives a front flip with pitch -1.
					if ((ballPos - botCar.pos).Length() < 400)
					{
						state = 0;
						Vector3 flipRelativeLoc = Util.Normalize(Orientation.RelativeLocation(botCar.pos, ballPos, botCar.ori));
						float pitch = Math.Abs(flipRelativeLoc.X) * -Util.Sign(flipRelativeLoc.X);
						float yaw = Math.Abs(flipRelativeLoc.Y) * Util.Sign(flipRelativeLoc.Y);
						activeSequence = Sequences.Flip(pitch, yaw);
						return activeSequence.Tick(gameTime);
					}
				}

				Renderer.DrawLine3D(Color.DarkBlue, botCar.pos, target);
				Renderer.DrawLine3D(Color.Blue, Util.DistanceFromSurface(target), target);
				return controls;
			}
			return controls;
		}
		/// <summary>
		/// Wraps the framework's field info in the processed FieldInfo type.
		/// </summary>
		internal FieldInfo GetFieldInfo()
		{
			return new FieldInfo(base.GetFieldInfo());
		}
	}
}
