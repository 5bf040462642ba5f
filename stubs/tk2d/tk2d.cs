// Stand-ins for the 2D Toolkit components the scripts use: text meshes and UI widgets. The host
// sets IsPressed while a button is held.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Color color = new Color(1f, 1f, 1f, 1f);
}

public class tk2dUIItem : MonoBehaviour
{
	public bool IsPressed { get; set; }
}

public class tk2dUIToggleButton : MonoBehaviour
{
	public bool IsOn { get; set; }
}

public class tk2dUIProgressBar : MonoBehaviour
{
	float value;

	public float Value { get { return value; } set { this.value = Mathf.Clamp01(value); } }
}
