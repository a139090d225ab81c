/*
 * Deactivates its own GameObject in Start, so it begins hidden.
 */
using UnityEngine;

public class recoverBtn : MonoBehaviour
{

		void Start ()
		{
				gameObject.SetActive (false);
		}
}
