using UnityEngine;

/// <summary>
/// Shows one item. Its function button hands the item to the function delegate and closes the
/// dialog when that returns true; its close button calls the close delegate and closes it.
/// </summary>
public class UIItemDialog : MonoBehaviour {

	public delegate bool OnFunctionDelegate(Equipment eq);

	public delegate void OnCloseDelegate();

	public tk2dSprite	m_iconSprite;

	public UILabel		m_nameLabel;

	public GameObject	m_functionButton;

	public UILabel		m_functionButtonLabel;

	Equipment			m_equipment = null;

	OnFunctionDelegate	m_onFunctionDelegate = null;

	OnCloseDelegate		m_onCloseDelegate = null;

	bool				m_stayOpen = false;

	public void ShowEquipment(Equipment eq){

		ShowEquipment(eq, null, null, string.Empty, false, true);
	}

	/// <summary>
	/// An empty function text hides the function button. With stayOpen the dialog stays after its
	/// function succeeds.
	/// </summary>
	public void ShowEquipment(Equipment eq, OnFunctionDelegate onFunctionDelegate, OnCloseDelegate onCloseDelegate, string functionText, bool stayOpen, bool showName){

		m_equipment = eq;
		m_onFunctionDelegate = onFunctionDelegate;
		m_onCloseDelegate = onCloseDelegate;
		m_stayOpen = stayOpen;

		m_iconSprite.SetSprite(eq.EqID());

		m_nameLabel.text = showName ? eq.LocalizedName(GameDef.UsingLanguage) : string.Empty;

		SetFunctionButtonDisplayText(functionText);

		SetFunctionButtonActive(!string.IsNullOrEmpty(functionText));
	}

	public Equipment DisplayingEquipment(){

		return m_equipment;
	}

	public void SetFunctionButtonActive(bool b){

		m_functionButton.SetActive(b);
	}

	public void SetFunctionButtonDisplayText(string text){

		m_functionButtonLabel.text = text;
	}

	void OnFunctionButton(){

		if(m_onFunctionDelegate != null && m_onFunctionDelegate(m_equipment) && !m_stayOpen){
			Destroy(gameObject);
		}
	}

	void OnCloseButton(){

		if(m_onCloseDelegate != null){
			m_onCloseDelegate();
		}

		Destroy(gameObject);
	}
}
