/*
 * Shows the player's coins, bucks, gold bars and every prize held on the current table, as one
 * line of text on the debug label of the "PlayerEditor" object. When that object is not in the
 * scene, nothing happens.
 */
using UnityEngine;

/// <summary>
/// The debug panel's view of the player: balances and the current table's prizes.
/// </summary>
public static class cPlayerEditor
{
	public static void Refresh()
	{
		GameObject editor = GameObject.Find("PlayerEditor");
		if (editor == null)
		{
			return;
		}
		cMasterPrefs prefs = cMasterPrefs.Instance;
		string text = "Coins " + prefs.Coins + " Bucks " + prefs.Dollars + " Gold " + prefs.GoldBars + " Prizes";
		for (int prizeId = gConstants.kPrize1; prizeId <= gConstants.kPrize10; prizeId++)
		{
			for (int color = gConstants.kColorA; color <= gConstants.kColorC; color++)
			{
				int count = cPrizeData.GetCountForPrizeWithColor(prefs.TableId, prizeId, color);
				// Prizes with a zero count are skipped, so holding prize 3 in colour 1 twice adds
				// " 3_1:2" to the text.
				if (count > 0)
				{
					text += " " + prizeId + "_" + color + ":" + count;
				}
			}
		}
		editor.GetComponent<UILabel>().text = text;
	}
}
