using System;

/// <summary>
/// An upgrade's level and research state (0 idle, 1 researching), with the research start time.
/// </summary>
public class mUpgradeState
{
	public int upgradelevel;
	public int slotState;
	public long researchStartTicks;

	public DateTime GetResearchTime()
	{
		return new DateTime(researchStartTicks);
	}
}
