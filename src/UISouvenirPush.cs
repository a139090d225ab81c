/*
 * Offers a souvenir equipment package. show builds ten random Souvenir-quality items, passes them
 * to the product detail view and activates the panel; tapping an item opens a shop item dialog.
 * The purchase goes through the game's buySouvenirPush call. Its response records a PlayerPrefs
 * flag for the package and closes the panel, which then runs the caller's close delegate.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class UISouvenirPush : MonoBehaviour
{
	public delegate void OnPushCloseDelegate();
	private OnPushCloseDelegate m_onPushCloseDelegate = null;
	
	public UICashDisplay m_cashDisplay;

	public UIProductDetial m_uiProductDetial;
	
	List<Equipment> m_displayEquipments = new List<Equipment>();
	private UIItemDialog m_showingBuyEquipmentDialog;
	
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void show(OnPushCloseDelegate onPushCloseDelegate)
	{

		m_onPushCloseDelegate = onPushCloseDelegate;
		randomEquipment();
		
		m_uiProductDetial.SetDisplayEquipments(m_displayEquipments, ShowBuyEquipItemDialog,6,m_cashDisplay);
		
		
		gameObject.SetActive(true);
	}
	
	public void hide()
	{
		gameObject.SetActive(false);
	}
	
	void oncloseclick()
	{
		gameObject.SetActive(false);
     
		if (m_onPushCloseDelegate != null)
		{
			m_onPushCloseDelegate();
		}
		
	}
	
	void buySouvenirPush()
	{
		
		Debug.Log("-------buySouvenirPush");
		
		PersistentManager<AriesGame>.Instance.buySouvenirPush("product_SouvenireqPackage",buyRespone);
		
	}
	
	private void buyRespone(String pname)
	{
		Debug.Log("-----UISouvenirPush--buyRespone:"+pname);
		//to record this player has bought souvenir push,will not send again after this
		if(pname.Equals("product_SouvenireqPackage")&&PlayerPrefs.GetInt("SouvennirPush",0)==0){
			PlayerPrefs.SetInt("SouvennirPush",1);
		}
		
		oncloseclick();
	
	}

	public void randomEquipment()
	{
		// Clearing first keeps repeated show calls from growing the list past ten.
		m_displayEquipments.Clear();
		string rareID = string.Empty;
		Equipment.EquipmentQuality quality = Equipment.EquipmentQuality.Souvenir;
		for(int i =0 ;i < 10; i ++)
		{
			// Random.Range with ints excludes the upper bound, so the middle digit is 1 to 9. For
			// example, 3 gives "0100307". The same ID can be drawn more than once.
			rareID = "0100" + UnityEngine.Random.Range(1,10) + "07";
			m_displayEquipments.Add(createEquipment(rareID,quality));
		}
		
	}
	
	
	/// <summary>
	/// Looks up the equipment data and takes one addition entry with GrabOne from the table for its
	/// type, level and quality. It then builds the matching Armor, Weapon or Trinket. It returns
	/// null for an unknown ID, for a missing addition entry, or for any other type, so the list can
	/// hold nulls.
	/// </summary>
	private Equipment createEquipment(string eqID, Equipment.EquipmentQuality quality)
	{
		EquipmentData eqData = null;
		AdditionData additData = null;
		Equipment equipment = null;
	
		eqData = Hermes.GetEquipmentData(eqID);
		if (eqData != null)
		{
			Debug.Log("==================eqData is not null" + eqData.m_ID +"          " + eqData.m_eqLevel);
			AdditionDataCollection additionDataCollection = Hermes.GetAdditionDataCollection();
			switch (eqData.m_eqType)
			{
			case Equipment.EquipmentType.Armor:
				// Tables are indexed first by the equipment level, then by the quality's enum
				// value.
				additData = additionDataCollection.m_armorAdditionLDataList[eqData.m_eqLevel].m_LQDataList[(int)quality].GrabOne();
				break;
			case Equipment.EquipmentType.Weapon:
				additData = additionDataCollection.m_weaponAdditionLDataList[eqData.m_eqLevel].m_LQDataList[(int)quality].GrabOne();
				break;
			case Equipment.EquipmentType.Trinket:
				additData = additionDataCollection.m_trinketAdditionLDataList[eqData.m_eqLevel].m_LQDataList[(int)quality].GrabOne();
				break;
			}
			if (additData != null)
			{
				Debug.Log("==================eqData is not null" + eqData.m_ID +"#" + additData.m_ID);
			}
			if (additData == null)
			{
				Debug.LogWarning("[Warn] There is no addition data at " + eqData.m_eqLevel + " : " + quality + " : " + eqData.m_eqType);
			}
			else
			{
				Debug.Log("There is addition data at " + eqData.m_eqLevel + " : " + quality + " : " + eqData.m_eqType);
				switch (eqData.m_eqType)
				{
				case Equipment.EquipmentType.Armor:
					equipment = new Armor((ArmorData)eqData, (ArmorAdditionData)additData);
					break;
				case Equipment.EquipmentType.Weapon:
					equipment = new Weapon((WeaponData)eqData, (WeaponAdditionData)additData);
					break;
				case Equipment.EquipmentType.Trinket:
					equipment = new Trinket((TrinketData)eqData, (TrinketAdditionData)additData);
					break;
				}
			}
			return equipment;
		}
		return null;
	}
	
	private void ShowBuyEquipItemDialog(Equipment eq)
	{
		// The dialog is parented to this panel at a fixed local offset.
		GameObject itemDialogGameObject = Instantiate(Resources.Load(ResourcePath.ItemDialogShopObject)) as GameObject;
		itemDialogGameObject.transform.parent = transform;
		itemDialogGameObject.transform.localPosition = new Vector3(78f, 0f, -5f);
		m_showingBuyEquipmentDialog = itemDialogGameObject.GetComponent<UIItemDialog>();
		if (m_showingBuyEquipmentDialog != null)
		{
			m_showingBuyEquipmentDialog.ShowEquipment(eq);
			SoundSpecific sSE = Hermes.GetSoundSpecific();
			Ekho.PlaySound(sSE.m_openTomeSE);
		}
	}
}
