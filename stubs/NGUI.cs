// Stand-in for the NGUI add-on: UISprite, UILabel, UISlider hold what the scripts set; UIButton
// calls the handlers of its On Click list (wired by the scene) when pressed and released over its
// collider while enabled.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISlider : MonoBehaviour
{
	[SerializeField] float mValue;
	/// <summary>The bar's fill, kept within 0..1.</summary>
	public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

/// <summary>One entry of an On Click list: a method of a script, called by name.</summary>
public class EventDelegate
{
	public MonoBehaviour target;
	public string methodName;
	public EventDelegate(MonoBehaviour target, string methodName) { this.target = target; this.methodName = methodName; }
	public void Execute() { if (target) Player.Call(target, methodName); }
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
	public string normalSprite = "", hoverSprite = "";
	bool pressed;

	/// <summary>As NGUI: the button is enabled while its collider is.</summary>
	public bool isEnabled
	{
		get { var c = GetComponent<Collider>(); return enabled && (c == null || c.enabled); }
		set { var c = GetComponent<Collider>(); if (c != null) c.enabled = value; }
	}

	bool Over()
	{
		var c = GetComponent<Collider>();
		RaycastHit hit;
		return c != null && Camera.main != null && c.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 1000f);
	}

	void Update()
	{
		if (Input.GetMouseButtonDown(0)) pressed = isEnabled && Over();
		if (Input.GetMouseButtonUp(0))
		{
			bool click = pressed && isEnabled && Over();
			pressed = false;
			if (click)
				foreach (var d in new List<EventDelegate>(onClick)) d.Execute();
		}
	}
}
