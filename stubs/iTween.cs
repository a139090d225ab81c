// Stand-in for iTween: AudioTo only. Fades a source's volume over "time" seconds (1 by default),
// then sends "oncomplete" to the target.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	AudioSource m_source;
	float m_from, m_to, m_time, m_elapsed;
	string m_onComplete;

	public static void AudioTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.m_source = (AudioSource)args["audiosource"];
		tween.m_from = tween.m_source.volume;
		tween.m_to = (float)args["volume"];
		tween.m_time = args.ContainsKey("time") ? (float)args["time"] : 1f;
		tween.m_onComplete = (string)args["oncomplete"];
	}

	void Update()
	{
		m_elapsed += Time.deltaTime;
		m_source.volume = Mathf.Lerp(m_from, m_to, m_elapsed / m_time);
		if (m_elapsed >= m_time)
		{
			Destroy(this);
			if (m_onComplete != null)
				gameObject.SendMessage(m_onComplete);
		}
	}
}
