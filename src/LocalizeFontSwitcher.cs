using System.Collections.Generic;
using UnityEngine;

public static class LocalizeFontSwitcher
{
	/// <summary>
	/// Fonts are art that is not shipped: each language has a blank placeholder font named after it.
	/// </summary>
	static Dictionary<GameDef.Language, UIFont> s_fonts = new Dictionary<GameDef.Language, UIFont>();

	/// <summary>
	/// Gives every label under the object, hidden ones too, the font of GameDef.UsingLanguage.
	/// </summary>
	public static void ScanAndReplaceAllLocalizedLabelInGameObjectByUsingLanguage(GameObject go)
	{
		UIFont font;
		if (!s_fonts.TryGetValue(GameDef.UsingLanguage, out font))
		{
			font = new UIFont();
			font.name = "Font_" + GameDef.UsingLanguage;
			s_fonts[GameDef.UsingLanguage] = font;
		}

		foreach (UILabel label in go.GetComponentsInChildren<UILabel>(true))
			label.font = font;
	}
}
