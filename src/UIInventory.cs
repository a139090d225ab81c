using System.Collections.Generic;
using UnityEngine;

public class UIInventory : MonoBehaviour {

	public UIInvGrid[] m_invGrids;

	/// <summary>
	/// Fills the grids in order and empties the rest; items the character may not wear are greyed.
	/// </summary>
	public void SetDisplayEquipments(List<Equipment> equipments, UIStorageBody.ShowEquipItemDialogDelegate onGridPressDelegate, CharacterRecord character){

		for(int i = 0; i < m_invGrids.Length; i++){

			Equipment eq = i < equipments.Count ? equipments[i] : null;

			m_invGrids[i].SetDisplayingProductEquipment(eq, onGridPressDelegate);

			m_invGrids[i].m_iconSprite.color = (eq == null || character.IsLegalToEquip(eq)) ? Color.white : Color.gray;
		}
	}
}
