// Stand-in for NGUI: the label and the one helper the game's scripts call. Nothing is drawn.
using UnityEngine;

public class UIFont : Object
{
}

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
	public UIFont font;
}

public static class NGUITools
{
	/// <summary>A new empty child of the parent, at its position.</summary>
	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject();
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		return go;
	}
}
