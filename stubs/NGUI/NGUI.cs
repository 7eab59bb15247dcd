// Stand-in for the NGUI widgets the scripts use (UILabel, UISprite, UIButton, UIToggle, UISlider):
// plain values that the host shows; a toggle answers a click, a slider keeps to 0..1. NGUI buttons
// reach the scripts through SendMessage.
using System.Linq;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}

public class UISprite : MonoBehaviour
{
	public string spriteName = string.Empty;
}

public class UIButton : MonoBehaviour
{
	public string normalSprite = string.Empty;
	public string hoverSprite = string.Empty;
}

public class UIToggle : MonoBehaviour
{
	public int group;
	public bool value;

	// A click turns a grouped toggle on and the others of its group off; one in no group flips.
	void OnClick ()
	{
		if (group == 0) {
			value = !value;
			return;
		}
		foreach (UIToggle toggle in Engine.behaviours.OfType<UIToggle> ()) {
			if (toggle.group == group) {
				toggle.value = toggle == this;
			}
		}
	}
}

public class UISlider : MonoBehaviour
{
	float current;

	// Kept between 0 and 1.
	public float value { get { return current; } set { current = Mathf.Clamp01 (value); } }
}
