/*
 * Holds one boost pad's fixed index, position and size, plus its availability flag and timer,
 * which Update overwrites every tick.
 */
namespace Bot
{
	using System.Numerics;

	public class Boost
	{
		public int index;
		public Vector3 pos;
		public bool isBig;
		public bool isActive;
		public float timer;

		public Boost(int index, Vector3 pos, bool isBig)
		{
			this.index = index;
			this.pos = pos;
			this.isBig = isBig;
			isActive = false;
			timer = 0;
		}

		public void Update(bool isActive, float timer)
		{
			this.isActive = isActive;
			this.timer = timer;
		}
	}
}
