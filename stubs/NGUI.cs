// Stand-in for the NGUI widget kit: a label's text, a sprite's colour, a scroll bar's value and a
// position tween that slides its panel at once (no art, no drawing).
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UISprite : MonoBehaviour {
	public Color color = new Color (1f, 1f, 1f, 1f);
}

public class UIScrollBar : MonoBehaviour {
	public float value;
}

/// <summary>
/// Enabled means played forward: the panel stands at "to". Panels start disabled, at "from".
/// </summary>
public class TweenPosition : MonoBehaviour {
	public Vector3 from, to;

	public TweenPosition () {
		enabled = false;
	}

	public override bool enabled {
		get { return base.enabled; }
		set {
			base.enabled = value;
			if (value) {
				transform.localPosition = to;
			}
		}
	}

	public void PlayForward () {
		enabled = true;
	}

	public void PlayReverse () {
		enabled = false;
		transform.localPosition = from;
	}
}
