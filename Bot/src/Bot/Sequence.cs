/*
 * Plays ControlSteps in order. Each Tick returns the current step's controls, even on the tick
 * that step finishes, and then advances. Done is set after the last step, or at once for an empty
 * list.
 */
namespace Bot
{
	using System;
	using System.Collections.Generic;
	using RLBotDotNet;

	public class Sequence
	{
		List<ControlStep> steps;
		int index;
		public bool done;

		public Sequence(List<ControlStep> steps)
		{
			this.steps = steps;
			this.index = 0;
			this.done = false;
		}

		public Controller Tick(float time)
		{
			while (index < steps.Count)
			{
				var result = steps[index].Tick(time);
				if (result == null || result.done)
				{
					index++;
					if (index >= steps.Count)
					{
						done = true;
					}
				}
				if (result != null)
					return result.controls;
			}
			done = true;
			return new Controller();
		}
	}
}
