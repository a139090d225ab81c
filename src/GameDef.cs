/// <summary>
/// Holds the language in use; chs is the only declared language.
/// </summary>
public static class GameDef
{
	public enum Language
	{
		chs,
	}

	public static Language UsingLanguage = Language.chs;
}
