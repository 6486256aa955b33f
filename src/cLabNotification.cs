using UnityEngine;

/// <summary>
/// Tells the player, on whichever screen shows the notification label, that a research started,
/// finished or was bought; the first finished research completes its tutorial step.
/// </summary>
public static class cLabNotification
{
	public static void ShowNotification(UpgradeType type, int upgradeId, int level, bool isStarted = false, bool isBought = false)
	{
		string name = cData.GetNameStringForId(upgradeId - 1, type);
		string text;
		if (isStarted)
		{
			text = "Research started: " + name + " level " + level;
		}
		else if (isBought)
		{
			text = name + " upgraded to level " + level;
		}
		else
		{
			text = "Research complete: " + name + " level " + level;
			cTutorialData.MarkTutorialStepComplete(TutorialSteps.tStepUpgradeComplete);
		}
		SetLabel("LabNotification", text);
	}

	/// <summary>
	/// The seconds left of the tutorial's research.
	/// </summary>
	public static void UpdateTutorialUpgradeTimer(int secondsLeft)
	{
		SetLabel("TutorialUpgradeTimer", secondsLeft + "s");
	}

	private static void SetLabel(string labelName, string text)
	{
		GameObject label = GameObject.Find(labelName);
		if (label != null)
		{
			label.GetComponent<UILabel>().text = text;
		}
	}
}
