/*
 * Binds a skill to a button. SetSkill builds the sprite names from the skill ID plus a suffix,
 * Drop resets everything to the Empty sprite and disables the button, and a press casts the bound
 * skill.
 */
using UnityEngine;

public class UISkillButton : MonoBehaviour {
	
	public tk2dButton 	m_button;
	
	public tk2dSprite 	m_ButtonSprite;
	
	public tk2dSprite	m_cdMask;

	Skill				m_skillRef;
	
	public void SetCD(float cd){
			
		// Writes cd to the mask material's _Cutoff property; SetSkill starts it at 1.0.
		m_cdMask.renderer.material.SetFloat("_Cutoff",cd);
	}

	public void SetSkill(Skill skill){
			
		m_skillRef = skill;
		
		// For an ID X, the button uses sprite Xa when up, Xb when down and Xm for the mask.
		m_ButtonSprite.SetSprite(skill.ID() + "a");
		
		m_button.buttonUpSprite = skill.ID() + "a";
		m_button.buttonDownSprite = skill.ID() + "b";
			
		m_button.UpdateSpriteIds();
			
		m_button.enabled = true;
			
		m_cdMask.SetSprite(skill.ID() + "m");
		m_cdMask.renderer.material.SetFloat("_Cutoff",1.0f);
	}
		
	public void Drop(){
			
		m_skillRef = null;
			
		m_ButtonSprite.SetSprite("Empty");
		
		m_button.buttonUpSprite = "Empty";
		m_button.buttonDownSprite = "Empty";
			
		m_button.UpdateSpriteIds();
			
		m_button.enabled = false;
			
		m_cdMask.SetSprite("Empty");
	}
	
	void OnButtonPressed(){
			
		// After Drop the reference is null, so a press does nothing.
		if(m_skillRef != null){
			m_skillRef.Cast();
		}
	}
	
	public void SetButtonEnable(bool b){
			
		m_button.enabled = b;
	}
	
	public void SetButtonColor(Color color){
			
		m_ButtonSprite.color = color;
	}
}
