// Stands in for the RLBot framework's renderer. Nothing is drawn on a screen: each call is kept as
// a line of text in Drawn, so the host can print what the bot drew in a tick.
namespace RLBotDotNet
{
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.Numerics;

	public class Renderer
	{
		public List<string> Drawn { get; } = new List<string>();

		public void DrawString2D(string text, Color color, Vector2 upperLeft, int scaleX, int scaleY)
		{
			Drawn.Add($"text2D \"{text}\" {color.Name} at {Format(upperLeft.X, upperLeft.Y)}");
		}

		public void DrawString3D(string text, Color color, Vector3 upperLeft, int scaleX, int scaleY)
		{
			Drawn.Add($"text3D \"{text}\" {color.Name} at {Format(upperLeft.X, upperLeft.Y, upperLeft.Z)}");
		}

		public void DrawLine3D(Color color, Vector3 start, Vector3 end)
		{
			Drawn.Add($"line3D {color.Name} {Format(start.X, start.Y, start.Z)} -> {Format(end.X, end.Y, end.Z)}");
		}

		private static string Format(params float[] values)
		{
			var parts = new string[values.Length];
			for (int i = 0; i < values.Length; i++)
				parts[i] = values[i].ToString("0", CultureInfo.InvariantCulture);
			return "(" + string.Join(", ", parts) + ")";
		}
	}
}
