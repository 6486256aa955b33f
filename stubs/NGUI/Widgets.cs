// Stand-in for NGUI: widgets, labels, sprites, buttons, the UI camera and NGUITools.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100;
	public int height = 100;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}

	/// <summary>Sizes the widget to its content; the stand-in has no atlas, so the size stays.</summary>
	public void MakePixelPerfect() { }
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
	public bool supportEncoding = true;
	public int maxLineCount;
	public int lineWidth;
}

public class UISprite : UIWidget
{
	public string spriteName = string.Empty;
	float fill = 1f;

	/// <summary>The part of the sprite drawn, kept within 0 to 1 as NGUI does.</summary>
	public float fillAmount
	{
		get { return fill; }
		set { fill = Mathf.Clamp01(value); }
	}
}

public class UICamera : MonoBehaviour
{
	public LayerMask eventReceiverMask = -1;
}

public class UIImageButton : MonoBehaviour
{
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
}

public class UIButtonScale : MonoBehaviour { }

public class UISpriteAnimation : MonoBehaviour
{
	public string namePrefix = string.Empty;
}

public class UIGrid : MonoBehaviour { }

/// <summary>Forwards a click on its object to functionName on target (its own object when none).</summary>
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		GameObject receiver = target != null ? target : gameObject;
		if (!string.IsNullOrEmpty(functionName))
			receiver.SendMessage(functionName, gameObject);
	}
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		if (go != null)
			go.SetActive(state);
	}

	public static void SetActiveSelf(GameObject go, bool state)
	{
		if (go != null)
			go.SetActive(state);
	}
}
