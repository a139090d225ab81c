/*
 * Starts hidden in Awake; Show and Hide switch its GameObject on and off.
 */
using UnityEngine;

public class UIShopDisplay : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		Hide();
	}
	
	public void Show(){
			
		gameObject.SetActive(true);
	}
	
	public void Hide(){
			
		gameObject.SetActive(false);
	}
}
