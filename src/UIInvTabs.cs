/*
 * Records the last accepted tab press in an index that starts at 0 and reports it to a single
 * delegate; a later SetOnTabSwitchDelegate replaces the earlier one, and a strip that is disabled,
 * as it is at first, ignores every press.
 */
using UnityEngine;

/// <summary>
/// The weapon, armor and trinket tabs (0, 1, 2). Presses switch tabs only while enabled.
/// </summary>
public class UIInvTabs : MonoBehaviour {

	public delegate void OnTabSwitchDelegate(int index);

	OnTabSwitchDelegate m_onTabSwitchDelegate = null;

	int		m_currentTabIndex = 0;

	bool	m_enable = false;

	public void SetOnTabSwitchDelegate(OnTabSwitchDelegate onTabSwitchDelegate){

		m_onTabSwitchDelegate = onTabSwitchDelegate;
	}

	public int CurrnetTabIndex(){

		return m_currentTabIndex;
	}

	public void SetEnable(bool b){

		m_enable = b;
	}

	void OnWeaponTab(){

		SwitchTab(0);
	}

	void OnArmorTab(){

		SwitchTab(1);
	}

	void OnTrinketTab(){

		SwitchTab(2);
	}

	void SwitchTab(int index){

		if(m_enable){

			m_currentTabIndex = index;

			if(m_onTabSwitchDelegate != null){
				m_onTabSwitchDelegate(index);
			}
		}
	}
}
