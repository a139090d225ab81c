using UnityEngine;

/// <summary>
/// One T, on its own object, made on first use.
/// </summary>
public static class PersistentManager<T> where T : MonoBehaviour, new()
{
	static T s_instance;

	public static T Instance
	{
		get
		{
			if (s_instance == null)
				s_instance = new GameObject(typeof(T).Name).AddComponent<T>();
			return s_instance;
		}
	}
}
