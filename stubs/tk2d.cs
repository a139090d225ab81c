// Stand-in for 2D Toolkit (tk2d): the members the game's scripts call. Texts, fonts, colours and
// sprite names are kept; nothing is drawn.
using UnityEngine;

public class tk2dFontData : Object
{
}

public class tk2dSpriteCollectionData : Object
{
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = string.Empty;
	public tk2dFontData font;
	public Color color = Color.white;

	/// <summary>The text that the mesh shows, as of the last Commit.</summary>
	public string committedText { get; private set; }

	public void Commit()
	{
		committedText = text;
	}
}

public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;
	public string spriteName { get; private set; }

	public void SetSprite(string name)
	{
		spriteName = name;
	}
}

public class tk2dButton : MonoBehaviour
{
	public string buttonUpSprite;
	public string buttonDownSprite;

	/// <summary>Shows the up sprite on the button's own sprite.</summary>
	public void UpdateSpriteIds()
	{
		tk2dSprite sprite = GetComponent<tk2dSprite>();
		if (sprite != null)
			sprite.SetSprite(buttonUpSprite);
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public float ClipTimeSeconds { get; private set; }

	public virtual void LateUpdate()
	{
		UpdateAnimation(Time.deltaTime);
	}

	public void UpdateAnimation(float deltaTime)
	{
		ClipTimeSeconds += deltaTime;
	}
}
