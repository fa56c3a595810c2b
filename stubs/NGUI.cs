// Stand-in for NGUI: the widgets that MAinMenu switches, with only the members that it sets.
using UnityEngine;

public class UIButton : MonoBehaviour {
	public bool isEnabled = true;
}

public class UISprite : MonoBehaviour {
}

public class UIPanel : MonoBehaviour {
	public float alpha = 1;
}
