/// <summary>
/// Only nests LineType, an enum with no members declared.
/// </summary>
public class ChapterCollection
{
	public enum LineType
	{
	}
}
