using UnityEngine;

public static class TutoHelper
{
	/// <summary>
	/// Runs a tutorial the first time its finger is on screen, and marks it done in PlayerPrefs.
	/// </summary>
	public static void CheckAndRunTutorial(TutorialFinger.Tutorial tutorial)
	{
		string prefName = "Tuto_" + tutorial;
		if (PlayerPrefs.GetInt(prefName, 0) == 0 && TutorialFinger.s_current != null)
		{
			PlayerPrefs.SetInt(prefName, 1);
			TutorialFinger.s_current.Show(tutorial);
		}
	}
}
