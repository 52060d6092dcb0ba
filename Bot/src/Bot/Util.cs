/*
 * Static helpers for sign, clamping and vector math, and for steer, brake and flip values taken
 * from the car's local frame. Others estimate time to reach a speed, find boost pads, and project
 * points onto the floor or onto walls at |X| 4096 and |Y| 5120. The rest search the ball
 * prediction for a reachable time and rank players by estimated arrival time.
 */
namespace Bot
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
	using System.Numerics;
	using System.Security.Cryptography;
	using Utilities.Processed.Packet;
	using Utilities;
    using RLBotDotNet;
	using System.Runtime.CompilerServices;

	public static class Util
	{
		public static readonly int[] BACK_BOOST_IDS = { 3, 4, 29, 30 };
		public static readonly int[] MID_BOOST_IDS = { 15, 18 };
		public const float MaxThrottleSpeed = 1410f;
		public const float ThrottleAcceleration = 66.666f;
		public const float BoostAcceleration = 991.666f;
		public const float BallRadius = 92.75f;

		// Utility functions
		public static int Sign(float x)
		{
			// Zero counts as positive and returns 1.
			return x < 0.0f ? -1 : 1;
		}

		public static float Cap(float x, float min, float max)
		{
			return x <= min ? min : x >= max ? max : x;
		}

		/// <summary>
		/// Reciprocal of x; zero gives positive infinity.
		/// </summary>
		public static float SafeDiv(float x)
		{
			return x == 0 ? float.PositiveInfinity : 1 / x;
		}

		/// <summary>
		/// Uses the chord between unit vectors, |u1 - u2| = 2 sin(θ/2). For perpendicular vectors
		/// the chord is √2, so θ = 2·asin(0.707) = π/2.
		/// </summary>
		public static float Angle(Vector3 p1, Vector3 p2)
		{
			var unitDiff = p1 * Util.SafeDiv(p1.Length()) - p2 * Util.SafeDiv(p2.Length());
			var diff = unitDiff.Length();
			return 2 * (float)Math.Asin(diff / 2);
		}

		/// <summary>
		/// Negates X and Y, which is a half turn about the vertical axis.
		/// </summary>
		public static Vector3 InvertVec(Vector3 vec)
		{
			return vec * new Vector3(-1, -1, 1);
		}

		public static Vector3 InvertRot(Vector3 rot)
		{
			return rot + new Vector3(0, (float)Math.PI, 0);
		}

		/// <summary>
		/// A zero vector returns zero instead of dividing by zero.
		/// </summary>
		public static Vector3 Normalize(Vector3 vec)
		{
			var length = vec.Length();
			if (length != 0)
			{
				return new Vector3(vec.X / length, vec.Y / length, vec.Z / length);
			}
			return new Vector3(0, 0, 0);
		}

		/// <summary>
		/// Projects the unit direction onto the car's axes, then divides each atan2 angle by π so
		/// the results fall in -1..1.
		/// </summary>
		public static (float, float) CalculatePitchYaw(Vector3 carPosition, Vector3 targetPosition, Orientation carOrientation)
		{
			Vector3 directionToTarget = targetPosition - carPosition;
			directionToTarget = Vector3.Normalize(directionToTarget);
			Vector3 localDirection = new Vector3(
				Vector3.Dot(directionToTarget, carOrientation.Forward),
				Vector3.Dot(directionToTarget, carOrientation.Right),
				Vector3.Dot(directionToTarget, carOrientation.Up)
			);
			float yaw = (float)(Math.Atan2(localDirection.Y, localDirection.X) / Math.PI);
			float pitch = (float)(Math.Atan2(localDirection.Z, localDirection.X) / Math.PI);
			return (pitch, yaw);
		}

		/// <summary>
		/// Yaw angle times 5, capped to ±1, so steering saturates beyond 0.2 rad.
		/// </summary>
		public static float AtanSteer(Vector3 target, Vector3 carPos, Orientation carOri)
		{
			var loc = Orientation.RelativeLocation(carPos, target, carOri);
			var yaw = Math.Atan2(loc.Y, loc.X);
			return Cap((float)yaw * 5, -1.0f, 1.0f);
		}

		/// <summary>
		/// Forward local speed divided by 66.67, negated and capped. A forward speed of 30 gives
		/// -0.45, and 66.67 or more gives -1.
		/// </summary>
		public static float Brake(Vector3 carVel, Orientation carOri)
		{
			var vel = Orientation.RelativeLocation(new Vector3(0, 0, 0), carVel, carOri);
			return -Cap(vel.X / 66.67f, -1.0f, 1.0f);
		}

		/// <summary>
		/// Bang-bang: +1 when the target is to the right, otherwise -1, including dead ahead.
		/// </summary>
		public static float Steer(Vector3 target, Vector3 carPos, Orientation carOri)
		{
			var loc = Orientation.RelativeLocation(carPos, target, carOri);
			return loc.Y > 0 ? 1.0f : -1.0f;
		}

		/// <summary>
		/// First phase: up to min(final, 1410), accelerating with throttle (plus boost if the flag
		/// is set). Second phase: boost alone up to the final speed. Boost use counts one unit per
		/// second of boosting. Running out in phase one returns (-1,-1). Running out in phase two
		/// caps the speed. Example: 0 to 2250 with 100 boost takes 1410/1058.332 ≈ 1.33 s plus
		/// 840/1058.332 ≈ 0.79 s, about 2.13 s at 2250.
		/// </summary>
		public static (float, float) TimeToReachSpeed(float initialSpeed, float finalSpeed, bool useBoostThrottle, float boostAmount)
		{
			
			float throttleTime = 0;
			float boostTime = 0;

			if (initialSpeed < MaxThrottleSpeed)
			{
				float throttleAcceleration = useBoostThrottle ? ThrottleAcceleration + BoostAcceleration : ThrottleAcceleration;
				float throttleTargetSpeed = Math.Min(finalSpeed, MaxThrottleSpeed);

				throttleTime = (throttleTargetSpeed - initialSpeed) / throttleAcceleration;
				float boostUsed = useBoostThrottle ? throttleTime : 0;

				if (boostUsed > boostAmount)
				{
					return (-1, -1);
				}
				boostAmount -= boostUsed;
				initialSpeed = throttleTargetSpeed;
			}

			if (initialSpeed < finalSpeed)
			{
				float boostAcceleration = ThrottleAcceleration + BoostAcceleration;

				boostTime = (finalSpeed - initialSpeed) / boostAcceleration;
				float boostUsed = boostTime;

				if (boostUsed > boostAmount)
				{
					finalSpeed = initialSpeed + boostAmount * boostAcceleration;
					boostTime = boostAmount;
					boostAmount = 0;
				}
				else
				{
					boostAmount -= boostUsed;
				}
			}
			return (throttleTime + boostTime, finalSpeed);
		}

		/// <summary>
		/// Linear search; returns the first pad with that index, or null.
		/// </summary>
		public static Boost BoostContains(List<Boost> boosts, int id)
		{
			foreach (var boost in boosts)
			{
				if (boost.index == id)
					return boost;
			}
			return null;
		}

		public static Boost RetreatingBoost(List<Boost> activeBoosts, float carX, int team)
		{
			// Picks pad 4 (team 0) or 30 (other teams), or one less when the car's X is negative;
			// null if that pad is not active.
			var boostId = team == 0 ? 4 : 30;
			boostId -= carX < 0 ? 1 : 0;
			return BoostContains(activeBoosts, boostId);
		}

		// Ball functions
		public static Vector3 DistanceFromSurface(Vector3 pos)
		{
			// Returns the nearest point on the floor, a side wall or a back wall, not a distance;
			// ties keep the earlier check. Example: (4000,0,500) is 500 above the floor but 96
			// from the wall, so it gives (4096,0,500).
			float dist = float.PositiveInfinity;
			Vector3 nearPoint = pos;
			if (dist > pos.Z) { dist = pos.Z; nearPoint = new Vector3(pos.X, pos.Y, 0); }
			if (dist > 4096 - Math.Abs(pos.X)) { dist = 4096 - Math.Abs(pos.X); nearPoint = new Vector3(Sign(pos.X) * 4096, pos.Y, pos.Z); }
			if (dist > 5120 - Math.Abs(pos.Y)) { dist = 5120 - Math.Abs(pos.Y); nearPoint = new Vector3(pos.X, Sign(pos.Y) * 5120, pos.Z); }

			return nearPoint;
		}

		/// <summary>
		/// Samples 100 slices at 0.05 s steps up to 5 s and shifts each ball point one radius away
		/// from the target. The required average speed is distance·20/i, so 1000 away at t = 1
		/// needs 1000. minTime is the first time the car's speed suffices. bestTime is the time
		/// needing the least speed, with later times winning ties. Both default to 5.
		/// </summary>
		public static (float, float) IntersectTime(BallPred ballPrediction, float time, Vector3 target, Vector3 carPos, float carSpeed, Vector3 ballPos, bool surface)
		{
			float minTime = 5;
			float bestTime = 5;
			float minimum = float.PositiveInfinity;
			for (int i = 1; i < 101; i++)
			{
				var slice = ballPrediction.PredictBall(time + (i / 20f));
				var ballPred = slice != null ? slice.pos : ballPos;
				ballPred -= (target - ballPred) * SafeDiv((target - ballPred).Length()) * BallRadius;
				if (surface)
				{
					if ((DistanceFromSurface(ballPred) - DistanceFromSurface(carPos)).Length() * 20 / i <= carSpeed && minTime == 5)
						minTime = i / 20f;
					if ((DistanceFromSurface(ballPred) - DistanceFromSurface(carPos)).Length() * 20 / i <= minimum)
					{
						minimum = (DistanceFromSurface(ballPred) - DistanceFromSurface(carPos)).Length() * 20 / i;
						bestTime = i / 20f;
					}
				}
				else
				{
					if ((ballPred - carPos).Length() * 20 / i <= carSpeed && minTime == 5)
						minTime = i / 20f;
					if ((ballPred - carPos).Length() * 20 / i <= minimum)
					{
						minimum = (ballPred - carPos).Length() * 20 / i;
						bestTime = i / 20f;
					}
				}
			}
			return (minTime, bestTime);
		}

		/// <summary>
		/// Car on the floor, target on a wall: the target moves past its wall point by its height,
		/// so (4000,0,500) becomes (4500,0,500). Car on a wall at height 30 or more, target on the
		/// floor: the floor is laid onto the wall, so car wall X 4096 and target (3000,200,0) give
		/// (4096,200,-1096).
		/// </summary>
		public static Vector3 MoveTargetForWalls(Vector3 carPos, Vector3 target)
		{
			var carSurface = DistanceFromSurface(carPos);
			var targetSurface = DistanceFromSurface(target);
			Vector3 newTarget = new Vector3(target.X, target.Y, target.Z);
			if (carSurface.Z == 0 && targetSurface.Z > 0)
			{
				newTarget = newTarget + (targetSurface - target) * SafeDiv((targetSurface - target).Length()) * targetSurface.Z;
			}
			else if (carSurface.Z > 0 && targetSurface.Z == 0 && carPos.Z >= 30)
			{
				if (Math.Abs(carSurface.X) == 4096)
				{
					newTarget = new Vector3(carSurface.X, targetSurface.Y, -Math.Abs(targetSurface.X - carSurface.X));
				}
				else if (Math.Abs(carSurface.Y) == 5120)
				{
					newTarget = new Vector3(targetSurface.X, carSurface.Y, -Math.Abs(targetSurface.Y - carSurface.Y));
				}
			}
			return newTarget;
		}

		/// <summary>
		/// Velocity component pointing away from the nearest surface, checking the X, then Y, then
		/// Z offset; positive means moving away, and a point on the surface gives 0.
		/// </summary>
		public static float VelFromSurface(Vector3 pos, Vector3 vel)
		{
			var dist = pos - DistanceFromSurface(pos);
			if (dist.X != 0) return vel.X * Sign(dist.X);
			else if (dist.Y != 0) return vel.Y * Sign(dist.Y);
			else if (dist.Z != 0) return vel.Z * Sign(dist.Z);
			else return 0;
		}

		/// <summary>
		/// Piecewise in height h. Up to 74.6 it returns sqrt(h/405), so 40.5 gives about 0.316.
		/// Above that, a flag-specific square-root branch applies up to about 232 with the flag
		/// false or 758 with it true. Otherwise it returns 0.
		/// </summary>
		public static float JumpReady(float h, bool opponent)
		{
			if (h <= 74.6) return 0 + (float)Math.Sqrt(h / 405 + Math.Pow(0, 2));
			else if (h <= 494.8 - 325 * Math.Pow(292, 2) / Math.Pow(325, 2) && !opponent) return 292f / 325 - (float)Math.Sqrt(-h / 325 - 0.08984615384615384 + Math.Pow(292.0 / 325, 2));
			else if (h <= 1180 - 325 * Math.Pow(1, 2) - 97 && opponent) return 1 - (float)Math.Sqrt(-h / 325 + Math.Pow(1, 2) - 0);
			else return 0;
		}

        /// <summary>
        /// With teams 0, every car counts. With teams 1, only cars on mId's team count; with -1,
        /// only the others. The score is distance/(speed + speedOffset) plus sin(half the chord
        /// between the unit velocity and the unit ball position)·3/π, an extra of at most about
        /// 0.80. Example: 2000 away at speed 1000 with offset 460 gives about 1.37 before that
        /// term. With no match, it returns (null, +infinity).
        /// </summary>
        public static (Car, float) NearestPlayer(List<Car> cars, Vector3 ballPos, int mId, int teams, float speedOffset)
        {
            Car nearestCar = null;
            var nearestTime = float.PositiveInfinity;

            foreach (var car in cars)
            {
                if (car.team != -teams * cars[mId].team + (1 + teams) / 2 || teams == 0)
                {
                    var time = (float)((car.pos - ballPos).Length() / (car.vel.Length() + speedOffset) + Math.Sin((car.vel * Util.SafeDiv(car.vel.Length()) - ballPos * Util.SafeDiv(ballPos.Length())).Length() / 2f) * 3 / Math.PI);
                    if (time < nearestTime)
                    {
                        nearestTime = time;
                        nearestCar = car;
                    }
                }
            }

            return (nearestCar, nearestTime);
        }


	}
}
