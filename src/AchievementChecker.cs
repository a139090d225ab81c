using UnityEngine;

public static class AchievementChecker
{
	/// <summary>
	/// Coins gained over the save's lifetime that reach achievements 25, 26, 27 and 28.
	/// </summary>
	static readonly int[] s_liveTimeGainCashGoals = { 100000, 500000, 1000000, 5000000 };

	/// <summary>
	/// Marks each of achievements 25 to 28 reached, once, when the lifetime coins pass its goal.
	/// </summary>
	public static void CheckAchievement_025To028()
	{
		SaveTrunk saveTrunk = SLWiz.GetSave();
		for (int i = 0; i < s_liveTimeGainCashGoals.Length; i++)
		{
			int achievementID = 25 + i;
			if (saveTrunk.m_liveTimeGainCash >= s_liveTimeGainCashGoals[i] && !saveTrunk.m_achievements.Contains(achievementID))
			{
				saveTrunk.m_achievements.Add(achievementID);
				Debug.Log("Achievement " + achievementID + " reached");
			}
		}
	}
}
