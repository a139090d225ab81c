using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The character panel: one character at a time with the items it wears, next and previous to
/// change it, and the stored item it is being compared with.
/// </summary>
public class UIEquipmentUnit : MonoBehaviour {

	public delegate void OnDisplayingCharacterChangedDelegate();

	public UILabel		m_characterNameLabel;

	public UILabel		m_comparingLabel;

	/// <summary>
	/// The worn-item slots in EquipmentType order: weapon, armor, trinket.
	/// </summary>
	public UIInvGrid[]	m_slots;

	List<CharacterRecord> m_characterList;

	int					m_displayingIndex = 0;

	UIStorageBody.ShowEquipItemDialogDelegate m_onSlotPressDelegate;

	OnDisplayingCharacterChangedDelegate m_onDisplayingCharacterChanged;

	/// <summary>
	/// Keeps the character on display, so a refresh does not change it.
	/// </summary>
	public void Setup(List<CharacterRecord> characterList, UIStorageBody.ShowEquipItemDialogDelegate onSlotPressDelegate, OnDisplayingCharacterChangedDelegate onDisplayingCharacterChanged){

		m_characterList = characterList;
		m_onSlotPressDelegate = onSlotPressDelegate;
		m_onDisplayingCharacterChanged = onDisplayingCharacterChanged;

		Display();
	}

	public CharacterRecord DisplayingCharacter(){

		return m_characterList[m_displayingIndex];
	}

	public void SetComparingEquipment(Equipment eq){

		m_comparingLabel.text = eq.LocalizedName(GameDef.UsingLanguage);
	}

	public void UnSetComparingEquipment(){

		m_comparingLabel.text = string.Empty;
	}

	void Display(){

		m_characterNameLabel.text = DisplayingCharacter().m_name;

		for(int i = 0; i < m_slots.Length; i++){
			m_slots[i].SetDisplayingProductEquipment(DisplayingCharacter().Equiping((Equipment.EquipmentType)i), m_onSlotPressDelegate);
		}
	}

	void OnNextCharacter(){

		ChangeCharacter(1);
	}

	void OnPreviousCharacter(){

		ChangeCharacter(-1);
	}

	void ChangeCharacter(int step){

		m_displayingIndex = (m_displayingIndex + step + m_characterList.Count) % m_characterList.Count;

		Display();

		if(m_onDisplayingCharacterChanged != null){
			m_onDisplayingCharacterChanged();
		}
	}
}
