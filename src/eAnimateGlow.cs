using UnityEngine;

public class eAnimateGlow : MonoBehaviour
{
	public float speed;

	// Update is called once per frame
	void Update()
	{
		// Cosine lies in -1 to 1, and NGUI clamps fillAmount to 0 to 1, so for half of each cycle
		// the sprite is hidden.
		gameObject.GetComponent<UISprite>().fillAmount = Mathf.Cos(Time.time * speed);
	}
}
