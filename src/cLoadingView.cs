using UnityEngine;

/// <summary>
/// The loading overlay each screen's scene starts with; the screen hides it once it has opened.
/// </summary>
public static class cLoadingView
{
	public static void Hide()
	{
		GameObject loadingView = GameObject.Find("LoadingView");
		if (loadingView != null)
		{
			loadingView.SetActive(false);
		}
	}
}
