// Stand-in for the NGUI user-interface plug-in: the widgets keep the values the game sets
// (text, colour, sprite, fill, slider value) so the host can show them; nothing is drawn.
using UnityEngine;

public class UIRect : MonoBehaviour
{
	public virtual float alpha { get; set; } = 1f;
}

public class UIWidget : UIRect
{
	public Color color = Color.white;
	public override float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
	public string text { get; set; } = "";
	public Font trueTypeFont { get; set; }
}

public class UIBasicSprite : UIWidget
{
	public float fillAmount { get; set; } = 1f;
}

public class UISprite : UIBasicSprite
{
	public string spriteName { get; set; }
}

public class UI2DSprite : UIBasicSprite { }

public class UITexture : UIBasicSprite
{
	public virtual Texture mainTexture { get; set; }
}

public class UIWidgetContainer : MonoBehaviour { }

public class UIProgressBar : UIWidgetContainer
{
	public float value { get; set; }
}

public class UISlider : UIProgressBar { }

public class UICamera : MonoBehaviour
{
	public enum ControlScheme { Mouse, Touch, Controller }
	/// <summary>Taps come from a touch screen; nothing is hovered.</summary>
	public static ControlScheme currentScheme { get { return ControlScheme.Touch; } }
	public static Camera currentCamera { get { return Camera.main; } }
	public static bool IsHighlighted(GameObject go) { return false; }
}
