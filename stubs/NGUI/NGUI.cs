// Stand-in for NGUI, the widget kit: its widgets as plain state (nothing is drawn) and its event
// listener. The host fires the listener's delegates as NGUI's camera would on a touch.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}

public class UISlider : MonoBehaviour
{
	public float sliderValue;
	public int numberOfSteps;
}

public class UISprite : MonoBehaviour
{
	public string spriteName = string.Empty;
}

public class UITexture : MonoBehaviour
{
	public Texture mainTexture;
}

public class UIRoot : MonoBehaviour
{
	public int activeHeight = 720;
}

public class UIStretch : MonoBehaviour
{
	public Vector2 relativeSize = Vector2.one;
}

public class UIImageButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public class UIButton : MonoBehaviour
{
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);

	public VoidDelegate onClick;
	public BoolDelegate onPress;

	/// <summary>
	/// The object's listener, added when it has none.
	/// </summary>
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null)
			listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}
