using UnityEngine;

/// <summary>
/// One item grid. A press on a grid that shows an item hands the item to the delegate.
/// </summary>
public class UIInvGrid : MonoBehaviour {

	public tk2dSprite m_iconSprite;

	Equipment m_equipment = null;

	UIStorageBody.ShowEquipItemDialogDelegate m_onGridPressDelegate = null;

	/// <summary>
	/// A null item shows an empty grid.
	/// </summary>
	public void SetDisplayingProductEquipment(Equipment eq, UIStorageBody.ShowEquipItemDialogDelegate onGridPressDelegate){

		m_equipment = eq;
		m_onGridPressDelegate = onGridPressDelegate;

		m_iconSprite.SetSprite(eq != null ? eq.EqID() : "Empty");
	}

	void OnGridPressed(){

		if(m_equipment != null && m_onGridPressDelegate != null){
			m_onGridPressDelegate(m_equipment);
		}
	}
}
