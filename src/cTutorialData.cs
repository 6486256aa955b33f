/// <summary>
/// The tutorial steps the player has completed.
/// </summary>
public static class cTutorialData
{
	public static bool IsTutorialStepInComplete(TutorialSteps step)
	{
		return !cMasterPrefs.Instance.CompletedTutorialSteps.Contains(step);
	}

	public static void MarkTutorialStepComplete(TutorialSteps step)
	{
		if (IsTutorialStepInComplete(step))
		{
			cMasterPrefs.Instance.CompletedTutorialSteps.Add(step);
		}
	}

	/// <summary>
	/// A step's tutorial shows until the step is complete.
	/// </summary>
	public static bool ShouldShowTutorial(TutorialSteps step)
	{
		return IsTutorialStepInComplete(step);
	}
}
