/// <summary>
/// Only nests Mode, an enum with no members declared.
/// </summary>
public class SectionData
{
	public enum Mode
	{
	}
}
