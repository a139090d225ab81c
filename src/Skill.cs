using UnityEngine;

/// <summary>
/// A skill with a cooldown. The battle code that its cast would start is not part of these scripts.
/// </summary>
public class Skill
{
	string m_id;
	float m_coolDown;
	float m_readyTime = 0f;

	public Skill(string id, float coolDown)
	{
		m_id = id;
		m_coolDown = coolDown;
	}

	public string ID()
	{
		return m_id;
	}

	/// <summary>
	/// Casts when ready and starts the cooldown; false while cooling down.
	/// </summary>
	public bool Cast()
	{
		if (Time.time < m_readyTime)
			return false;
		m_readyTime = Time.time + m_coolDown;
		Debug.Log("Cast skill " + m_id);
		return true;
	}
}
