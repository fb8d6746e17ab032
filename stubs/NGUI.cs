// Stand-in for the NGUI user interface library: the widget values the game reads and sets.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public float alpha = 1;
}

public class UILabel : MonoBehaviour
{
	public float alpha = 1;
	public string text = "";
}

public class UISlider : MonoBehaviour
{
	public float sliderValue;
}

public class UIPanel : MonoBehaviour
{
	public Vector4 clipRange;
}
