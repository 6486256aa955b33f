using UnityEngine;

/// <summary>
/// The grand wheel screen.
/// </summary>
public static class cWheel
{
	/// <summary>
	/// True while the wheel spins.
	/// </summary>
	public static bool spinOn = false;

	private static pWheelReferences refs;

	public static void OnOpen(GameObject root)
	{
		refs = root.transform.Find("WheelReferences").GetComponent<pWheelReferences>();
		cLoadingView.Hide();
	}

	public static void HideDiamondDialog()
	{
		NGUITools.SetActive(refs.diamondDialog, false);
	}
}
