using UnityEngine;

/// <summary>
/// The finger that points the way in a tutorial; the page that holds it shows it through TutoHelper.
/// </summary>
public class TutorialFinger : MonoBehaviour {

	public enum Tutorial
	{
		OpenEquimentTuto,
	}

	public static TutorialFinger s_current;

	public GameObject m_finger;

	void Awake(){

		s_current = this;
	}

	public void Show(Tutorial tutorial){

		Debug.Log("Tutorial " + tutorial + ": finger shown");

		m_finger.SetActive(true);
	}
}
