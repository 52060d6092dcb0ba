// Does the RLBot framework's part for the Rocket League bot: reads a game-state file, creates the
// bot, hands it each tick's packet, and prints the controls it returns and what it drew.
//
// State file (whitespace separated; blank lines and lines starting with # are skipped):
//   pad X Y Z FULL                    the field's boost pads, in order (FULL: 1 big, 0 small)
//   tick TIME KICKOFF                 starts a tick: game seconds, 1 during a kickoff pause
//   ball X Y Z VX VY VZ
//   car TEAM X Y Z VX VY VZ PITCH YAW ROLL BOOST WHEELS NAME   one a car, in index order
//   pads FLAGS                        one 0/1 a pad, in pad order: active or not
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using rlbot.flat;

static class Program
{
	static int Main(string[] args)
	{
		if (args.Length < 1)
		{
			Console.Error.WriteLine("usage: RocketBotHost STATE-FILE [BOT-INDEX]");
			return 2;
		}
		int index = args.Length > 1 ? int.Parse(args[1]) : 0;
		var pads = new List<BoostPad>();
		var ticks = new List<List<string[]>>();
		foreach (var line in File.ReadAllLines(args[0]))
		{
			var f = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (f.Length == 0 || f[0].StartsWith("#"))
				continue;
			if (f[0] == "pad")
				pads.Add(new BoostPad(Vec(f, 1), f[4] == "1"));
			else if (f[0] == "tick")
				ticks.Add(new List<string[]> { f });
			else
				ticks[ticks.Count - 1].Add(f);
		}
		var field = new FieldInfo(pads.ToArray());

		RLBotDotNet.Bot bot = null;
		var drawnBefore = new HashSet<string>();
		foreach (var tick in ticks)
		{
			var cars = tick.Where(f => f[0] == "car").Select(f => new PlayerInfo(
				new Physics(Vec(f, 2), new Rotator(Num(f[8]), Num(f[9]), Num(f[10])), Vec(f, 5), new Vector3()),
				Num(f[11]), Speed(f) >= 2200, f[12] == "1", int.Parse(f[1]), f[13])).ToArray();
			var b = tick.Single(f => f[0] == "ball");
			var padFlags = tick.Single(f => f[0] == "pads")[1];
			var packet = new GameTickPacket(cars,
				padFlags.Select(c => new BoostPadState(c == '1', 0)).ToArray(),
				new BallInfo(new Physics(Vec(b, 1), new Rotator(), Vec(b, 4), new Vector3())),
				new GameInfo(Num(tick[0][1]), 300, tick[0][2] == "1"));

			// The framework creates the bot once it knows the bot's car.
			if (bot == null)
				bot = new Bot.Bot(cars[index].Name, cars[index].Team, index);
			bot.StartTick(field, packet);
			var c = bot.GetOutput(packet);

			Console.WriteLine($"t={tick[0][1],-5} {(tick[0][2] == "1" ? "kickoff " : "")}throttle {Out(c.Throttle)} steer {Out(c.Steer)} pitch {Out(c.Pitch)} yaw {Out(c.Yaw)} roll {Out(c.Roll)}{(c.Jump ? " JUMP" : "")}{(c.Boost ? " BOOST" : "")}");
			// Drawings already printed in the tick before are left out.
			foreach (var d in bot.Renderer.Drawn.Where(d => !drawnBefore.Contains(d)))
				Console.WriteLine("    drew " + d);
			drawnBefore = new HashSet<string>(bot.Renderer.Drawn);
		}
		return 0;
	}

	static float Num(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	static Vector3 Vec(string[] f, int i) => new Vector3(Num(f[i]), Num(f[i + 1]), Num(f[i + 2]));

	static float Speed(string[] car) => (float)Math.Sqrt(Num(car[5]) * Num(car[5]) + Num(car[6]) * Num(car[6]) + Num(car[7]) * Num(car[7]));

	static string Out(float value) => value.ToString("0.###", CultureInfo.InvariantCulture);
}
