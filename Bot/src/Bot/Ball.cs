/*
 * Declares an empty class with no fields or behavior.
 */
namespace Bot
{
	public class Ball
	{
		public Ball()
		{

		}
	}
}
