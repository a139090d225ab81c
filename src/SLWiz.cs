/// <summary>
/// Holds the player's save; the first call starts a new one from Resources/Data/NewSave.
/// </summary>
public static class SLWiz
{
	static SaveTrunk s_save;

	public static SaveTrunk GetSave()
	{
		if (s_save == null)
			s_save = Hermes.LoadData<SaveTrunk>("Data/NewSave");
		return s_save;
	}
}
