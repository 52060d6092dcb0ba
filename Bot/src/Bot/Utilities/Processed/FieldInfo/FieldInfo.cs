namespace Bot.Utilities.Processed.FieldInfo
{
	/// <summary>
	/// The field's boost pads, in the order of the packet's BoostPadStates.
	/// </summary>
	public struct FieldInfo
	{
		public BoostPad[] BoostPads;

		public FieldInfo(rlbot.flat.FieldInfo fieldInfo)
		{
			this.BoostPads = new BoostPad[fieldInfo.BoostPadsLength];
			for (int i = 0; i < fieldInfo.BoostPadsLength; i++)
			{
				this.BoostPads[i] = new BoostPad(fieldInfo.BoostPads(i).Value);
			}
		}
	}
}
