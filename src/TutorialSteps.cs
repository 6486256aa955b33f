/// <summary>
/// Tutorial steps that can be marked done, valued 0 to 2 in order.
/// </summary>
public enum TutorialSteps
{
	tStepSecondQuestComplete,
	tStepUpgradeStarted,
	tStepUpgradeComplete
}
