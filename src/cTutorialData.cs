public static class cTutorialData
{
	public static bool IsTutorialStepInComplete(TutorialSteps step)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static void MarkTutorialStepComplete(TutorialSteps step)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static bool ShouldShowTutorial(TutorialSteps step)
	{
		throw new System.NotImplementedException("issue #3");
	}
}
