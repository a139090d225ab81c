/*
 * Holds the shop contents inside the scroll. Show grays out the double-experience product if it
 * was bought, then unlocks input after 0.4 s. The close button plays a sound, locks input and
 * hides the contents, and the cover animation then hands control back through Show's delegate.
 */
using UnityEngine;

public class UIShopBody : MonoBehaviour {

	Camp.OnUICloseDelegate   m_onUICloseDelegate = null;

	SaveTrunk			m_playerSaveTrunk;

	public UICashDisplay m_cashDisplay;
	
	public BoxCollider pro_doubleEXp;
	
	public GameObject blackmesh;

	bool 				m_enableOperation = false;

	// Use this for initialization
	public void Initialize () {

        	
	}

	public void Show(Camp.OnUICloseDelegate onUICloseDelegate,UICashDisplay cashDisplay){
		
		m_onUICloseDelegate = onUICloseDelegate;

		m_cashDisplay = cashDisplay;
		
		checkEnableProduct();

		animation.Play("HideScrollCover");
			
		Invoke("EnableOperation",0.4f);
	}
	
	public void checkEnableProduct(){
		
		int expflag = PlayerPrefs.GetInt("DoubleEXPPackage",0);
		
			// A stored flag of 1 disables the product's collider and shows the black mesh over it.
			// Any other value, including the default 0, leaves the product as it is.
			if(expflag==1){
			
				pro_doubleEXp.enabled=false;
			
				blackmesh.SetActive(true);
		}
		
	}
	
	public void Hide(){
			
		animation.Play("ShowScrollCover");
			
		Invoke("CallOnShopCloseDelegate",0.3f);
	}
	
	void EnableOperation(){
			
		m_enableOperation = true;
	}
	
	void DisableOperation(){
			
		m_enableOperation = false;
	}
	
	void OnCloseButton(){
			
		// Presses are ignored before EnableOperation runs, and after the first accepted press.
		if(m_enableOperation){
				
			SoundSpecific sSE = Hermes.GetSoundSpecific();
				
			Ekho.PlaySound(sSE.m_closeButtonPressSE);
				
			DisableOperation();
				
			Hide();
		}
	}
		
	void CallOnShopCloseDelegate(){
			
		if(m_onUICloseDelegate != null){
			m_onUICloseDelegate();
		}
	}
}
