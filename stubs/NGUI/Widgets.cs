/*
 * Stand-in for NGUI's widgets (not NGUI itself): they keep their values (sprite name, text, alpha, slider value, ...);
 * nothing is drawn. A click is the call of the handler that the button names, made by the host.
 */
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha { get; set; } = 1;
	public int depth { get; set; }
}

public class UISprite : UIWidget
{
	public string spriteName { get; set; }
	public float fillAmount { get; set; } = 1;
}

public class UILabel : UIWidget
{
	public string text { get; set; } = "";
	public int fontSize { get; set; } = 16;
}

public class UIPanel : MonoBehaviour { }

public class UIButton : MonoBehaviour
{
	public string normalSprite { get; set; }
}

public class UISlider : MonoBehaviour
{
	public float value { get; set; }
}

public class UIToggle : MonoBehaviour
{
	public bool value { get; set; }
}

public class UIInput : MonoBehaviour
{
	public string value { get; set; } = "";
}
