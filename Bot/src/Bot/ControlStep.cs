/*
 * Holds a fixed Controller for a duration. A step's clock starts at its first Tick, and it reports
 * done once the elapsed time exceeds the duration. StepResult carries the controls and the flag
 * back to Sequence.
 */
namespace Bot
{
	using RLBotDotNet;

	public class StepResult
	{
		public Controller controls;
		public bool done;

		public StepResult(Controller controls, bool done)
		{
			this.controls = controls;
			this.done = done;
		}
	}

	public class ControlStep
	{
		private float duration;
		private Controller controls;
		private float startTime = -1;

		public ControlStep(float duration, Controller controls)
		{
			this.duration = duration;
			this.controls = controls;
			startTime = -1;
		}

		public StepResult Tick(float time)
		{
			// The -1 value marks a step that has not started yet.
			if (startTime == -1)
			{
				startTime = time;
			}
			bool done = false;
			if (time - startTime > duration)
			{
				done = true;
			}
			return new StepResult(controls, done);
		}
	}
}
