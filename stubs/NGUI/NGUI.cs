// Stand-in for the NGUI widgets the scripts use (UILabel, UISprite, UIButton, UIToggle, UISlider):
// plain values that the host shows. NGUI buttons reach the scripts through SendMessage.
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
	public bool value;
}

public class UISlider : MonoBehaviour
{
	public float value;
}
