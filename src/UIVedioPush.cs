/*
 * Hides itself at start when the game's Shipin value is "0" or empty; vediobtnclick calls
 * showShipin tagged "shipinpush", and onVedioRetuen handles the returned string.
 */
using UnityEngine;

public class UIVedioPush : MonoBehaviour
{
		void Start ()
		{
				if (PersistentManager<AriesGame>.Instance.Shipin.Equals ("0") || PersistentManager<AriesGame>.Instance.Shipin.Equals (string.Empty)) {
						hide ();
				}
		}

		void Update ()
		{

		}

		void hide ()
		{
				gameObject.SetActive (false);
		}

		void show ()
		{
				gameObject.SetActive (true);
		}

		void vediobtnclick ()
		{
				PersistentManager<AriesGame>.Instance.showShipin (onVedioRetuen, "shipinpush");
		}

		private void onVedioRetuen (string result)
		{
				Debug.Log ("-----onVedioRetuen-----result" + result);
				// Only the exact string "true" hides the button and sets vedioExpBuff; any other
				// result leaves both unchanged.
				if (result.Equals ("true")) {
						gameObject.SetActive (false);
						PersistentManager<AriesGame>.Instance.vedioExpBuff = true;
				
				}
		}
}
