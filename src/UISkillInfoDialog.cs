/*
 * Shows a skill's icon, level, description, properties and button caption in an expanding dialog.
 * Closing plays a sound and notifies the caller first. It then collapses the dialog and destroys
 * it 0.2 s later.
 */
using UnityEngine;

public class UISkillInfoDialog : MonoBehaviour {
	public delegate void OnCloseDelegate();
		
	OnCloseDelegate m_onCloseDelegate = null;
	
	public tk2dSprite 	m_iconSprite;
	
	public UILabel 		m_lvText;
	
	public UILabel 		m_descText;
	
	public UILabel		m_propertyText;
	
	public UILabel 		m_closeBtnText;
	
	public void Show(string iconSpriteName,string levelString,string descString,string propertyString,string buttonText,OnCloseDelegate onCloseDelegate){
		
		// Labels are switched to the current language's font before any text is assigned to them.
		LocalizeFontSwitcher.ScanAndReplaceAllLocalizedLabelInGameObjectByUsingLanguage(gameObject);
		
		m_onCloseDelegate = onCloseDelegate;
		
		m_iconSprite.SetSprite(iconSpriteName);
			
		m_lvText.text = levelString;
			
		m_descText.text = descString;
		
		m_propertyText.text = propertyString;
		
		m_closeBtnText.text = buttonText;
	
		animation.Play("ExpandDialog");
	}
	
	void OnCloseButton(){
			
		SoundSpecific sSE = Hermes.GetSoundSpecific();
			
		Ekho.PlaySound(sSE.m_closeWindowSE);
			
		if(m_onCloseDelegate != null){
			m_onCloseDelegate();
		}
			
		animation.Play("CollapseDialog");
			
		// The delay lets the collapse animation play before the object is destroyed.
		Invoke("Sucide",0.2f);
	}
	
	void Sucide(){
			
		Destroy(gameObject);
	}
}
