// Stand-in for NGUI, the interface kit that the scripts' labels, sprites, slider, panel and buttons
// come from. Nothing is drawn: the host reads the labels as text and sends a tapped object OnClick.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UISprite : MonoBehaviour {
	public string spriteName;
}

public class UISlider : MonoBehaviour {
	public float value;
}

public class UIPanel : MonoBehaviour {
	public Vector2 clipOffset;
}

/// <summary>When its object is tapped (NGUI's camera sends it OnClick), sends functionName to target.</summary>
public class UIButtonMessage : MonoBehaviour {
	public GameObject target;
	public string functionName;

	void OnClick () {
		target.SendMessage(functionName);
	}
}
