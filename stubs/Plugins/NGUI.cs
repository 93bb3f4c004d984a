// Stand-in for NGUI: widgets, sliders, image buttons, button messages and tweens, from the game's calls.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color;
	public int depth;

	public void MakePixelPerfect()
	{
	}
}

public class UILabel : UIWidget
{
	public string text = "";
	public UIFont font;
}

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName = "";
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UIAtlas : MonoBehaviour
{
}

public class UIFont : MonoBehaviour
{
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
}

public class UISlider : MonoBehaviour
{
	/// Gets "OnSliderChange"; its own object when unset.
	public GameObject eventReceiver;
	float value = 1f;

	public float sliderValue
	{
		get { return value; }
		set
		{
			if (value == this.value)
				return;
			this.value = value;
			(eventReceiver != null ? eventReceiver : gameObject).SendMessage("OnSliderChange");
		}
	}
}

/// Shows normalSprite on its object's UISprite when it is enabled.
public class UIImageButton : MonoBehaviour
{
	public string normalSprite, hoverSprite, pressedSprite, disabledSprite;

	void OnEnable()
	{
		UISprite sprite = GetComponent<UISprite>();
		if (sprite != null && normalSprite != null)
			sprite.spriteName = normalSprite;
	}
}

/// Turns OnClick into its function name, sent to its target (its own object when unset).
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		if (enabled)
			(target != null ? target : gameObject).SendMessage(functionName);
	}
}

public static class NGUITools
{
	public static T AddWidget<T>(GameObject parent) where T : UIWidget
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}
}

/// Once played, waits delay, then moves its value from "from" to "to" over duration seconds,
/// disables itself and sends callWhenFinished to eventReceiver.
public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseOut }

	public Method method;
	public float delay;
	public float duration = 1f;
	public AnimationCurve animationCurve;
	public int tweenGroup;
	public GameObject eventReceiver;
	public string callWhenFinished;
	float elapsed;

	public void Reset()
	{
		elapsed = 0;
		Sample(0);
	}

	public void Play(bool forward)
	{
		enabled = forward;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		float factor = duration > 0 ? System.Math.Min(1f, (elapsed - delay) / duration) : 1f;
		Sample(method == Method.EaseOut ? 1 - (1 - factor) * (1 - factor) : factor);
		if (factor < 1f)
			return;
		elapsed = 0;
		enabled = false;
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
			eventReceiver.SendMessage(callWhenFinished);
	}

	protected abstract void Sample(float factor);

	protected static Vector3 Lerp(Vector3 from, Vector3 to, float factor)
	{
		return from + (to - from) * factor;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void Sample(float factor) { transform.localPosition = Lerp(from, to, factor); }
}

public class TweenRotation : UITweener
{
	public Vector3 from, to;
	protected override void Sample(float factor) { Vector3 v = Lerp(from, to, factor); transform.localRotation = Quaternion.Euler(v.x, v.y, v.z); }
}

public class TweenScale : UITweener
{
	public Vector3 from, to = new Vector3(1, 1, 1);
	protected override void Sample(float factor) { transform.localScale = Lerp(from, to, factor); }
}
