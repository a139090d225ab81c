/*
 * Drives the storage screen: the displayed character's equipment slots, plus the stored items of
 * the selected tab, all read from and written to the player's save. Tapping a stored item opens an
 * equip dialog and marks that item for comparison; tapping a slot opens an unequip dialog.
 * Equipping or unequipping moves items between storage and the character, then redraws both views.
 * Initialize must run before Show. Show unlocks input and checks the equipment tutorial once the
 * cover animation has played.
 */
using UnityEngine;

public class UIStorageBody : MonoBehaviour {

	Camp.OnUICloseDelegate   m_onUICloseDelegate = null;

	SaveTrunk			m_playerSaveTrunk;

	bool 				m_enableOperation = false;

	public UIInventory	m_uiInventory;

	public UIEquipmentUnit	m_uiEquipmentUnit;
	
	public UIInvTabs	m_invTabs;

	public UILabel      m_weaponTabLabel;

	public UILabel      m_armorTabLabel;

	public UILabel      m_trinketTabLabel;

	private UIItemDialog m_showingEquipItemDialog;

	public UISwipeDetector m_swipeDector;

	public delegate void ShowEquipItemDialogDelegate(Equipment eq);

	public void Initialize () {

		LocalizeFontSwitcher.ScanAndReplaceAllLocalizedLabelInGameObjectByUsingLanguage(gameObject);

        m_weaponTabLabel.text = Hermes.GetLocalizedString(Hermes.LocalizedStringCatType.General,GameDef.UsingLanguage,"uitab_weapon");
        m_armorTabLabel.text = Hermes.GetLocalizedString(Hermes.LocalizedStringCatType.General,GameDef.UsingLanguage,"uitab_armor");
        m_trinketTabLabel.text = Hermes.GetLocalizedString(Hermes.LocalizedStringCatType.General,GameDef.UsingLanguage,"uitab_trinket");
			
		// Every later read and write uses this save, so the methods below need Initialize to have
		// run.
		m_playerSaveTrunk = SLWiz.GetSave();
			
		//equipmentunit data
			
		m_uiEquipmentUnit.Setup( m_playerSaveTrunk.m_characterList,ShowUnequipItemDialog,OnDisplayingCharacterChanged);

        // Weapons are listed first, matching tab index 0 in InvTabSwitch.
        m_uiInventory.SetDisplayEquipments(m_playerSaveTrunk.ExtractEQListFrom(Equipment.EquipmentType.Weapon),ShowEquipItemDialog,m_uiEquipmentUnit.DisplayingCharacter());
			
		m_invTabs.SetOnTabSwitchDelegate(InvTabSwitch);

        m_swipeDector.SetOnSwipeRightDelegate(OnCloseButton);
	}
	
	/// <summary>
	/// Redraws the current tab and re-runs the slots setup after the save has changed.
	/// </summary>
	public void RefreshDisplay(){

		InvTabSwitch(m_invTabs.CurrnetTabIndex());
		m_uiEquipmentUnit.Setup( m_playerSaveTrunk.m_characterList,ShowUnequipItemDialog,OnDisplayingCharacterChanged);
	}
	
	/// <summary>
	/// When another character is shown, the list is rebuilt for that character. An open equip
	/// dialog's button is then turned on or off by whether the new character may equip that
	/// dialog's item.
	/// </summary>
	void OnDisplayingCharacterChanged(){
			
		InvTabSwitch(m_invTabs.CurrnetTabIndex());

		if(m_showingEquipItemDialog != null){
			m_showingEquipItemDialog.SetFunctionButtonActive(m_uiEquipmentUnit.DisplayingCharacter().IsLegalToEquip(m_showingEquipItemDialog.DisplayingEquipment()));
		}
	}

    private void ShowEquipItemDialog(Equipment eq)
    {
        GameObject itemDialogGameObject = Instantiate(Resources.Load(ResourcePath.ItemDialogTomeObject)) as GameObject;
        itemDialogGameObject.transform.parent = transform;
        itemDialogGameObject.transform.localPosition = new Vector3(78f, 0f, -5f);

        NGUITools.AddChild(itemDialogGameObject);

        m_showingEquipItemDialog = itemDialogGameObject.GetComponent<UIItemDialog>();
			
			
        if (m_showingEquipItemDialog != null)
        {
            // The caption argument is the localized equip text if the displayed character may
            // equip eq, and empty otherwise. EquipItem and OnComparingItemClose are the dialog's
            // callbacks.
            m_showingEquipItemDialog.ShowEquipment(eq, EquipItem, OnComparingItemClose, m_uiEquipmentUnit.DisplayingCharacter().IsLegalToEquip(eq) ? Hermes.GetLocalizedString(Hermes.LocalizedStringCatType.General,GameDef.UsingLanguage,"equipment_equip") : string.Empty, false, true);
            m_showingEquipItemDialog.SetFunctionButtonDisplayText(Hermes.GetLocalizedString(Hermes.LocalizedStringCatType.General,GameDef.UsingLanguage,"equipment_equip"));
            SoundSpecific sSE = Hermes.GetSoundSpecific();
            Ekho.PlaySound(sSE.m_openTomeSE);
        }
        // Marks eq for comparison in the slots view; EquipItem and OnComparingItemClose clear it.
        m_uiEquipmentUnit.SetComparingEquipment(eq);
    }

    private void ShowUnequipItemDialog(Equipment eq)
    {
        GameObject itemDialogGameObject = Instantiate(Resources.Load(ResourcePath.ItemDialogTomeObject)) as GameObject;
        itemDialogGameObject.transform.parent = transform;
        itemDialogGameObject.transform.localPosition = new Vector3(-78.5f, 0f, -6f);

        NGUITools.AddChild(itemDialogGameObject);

        UIItemDialog itemDialog = itemDialogGameObject.GetComponent<UIItemDialog>();
        if (itemDialog != null)
        {
            itemDialog.ShowEquipment(eq, UnequipItem, OnUnequipItemDialogClose, Hermes.GetLocalizedString(Hermes.LocalizedStringCatType.General,GameDef.UsingLanguage,"equipment_unequip"), false, true);
            SoundSpecific sSE = Hermes.GetSoundSpecific();
            Ekho.PlaySound(sSE.m_openTomeSE);
        }
    }
		
	/// <summary>
	/// Returns false with a warning sound when the displayed character may not equip eq. Otherwise,
	/// any item already in that type's slot is written back to storage by its ID and addition ID
	/// and then removed. Next, eq goes into the slot, is deleted from storage and the views are
	/// redrawn. For example, equipping a weapon while another is held swaps the held one into
	/// storage.
	/// </summary>
	public bool EquipItem(Equipment eq)
	{
		SoundSpecific soundSFC = Hermes.GetSoundSpecific();
        if (m_uiEquipmentUnit.DisplayingCharacter().IsLegalToEquip(eq))
        {
            Ekho.PlaySound(soundSFC.m_equipSE);
            //if the slot is not empty, put equipment back to storage
            if (m_uiEquipmentUnit.DisplayingCharacter().IsEquiping(eq.m_eqType))
            {
                m_playerSaveTrunk.AddEquipmentToStorage(
                    m_uiEquipmentUnit.DisplayingCharacter().EquipmentID(eq.m_eqType),
                    m_uiEquipmentUnit.DisplayingCharacter().EquipmentAdditionID(eq.m_eqType));
                m_uiEquipmentUnit.DisplayingCharacter().RemoveEquipment(eq.m_eqType);
            }
            //add to equiping
            m_uiEquipmentUnit.DisplayingCharacter().SetEquipment(eq);
            //remove from storage
            m_playerSaveTrunk.DeleteEquipmentFromStorage(eq.m_indexInSave);
            m_uiEquipmentUnit.UnSetComparingEquipment();
            RefreshDisplay();
			
			return true;
        }
        else
        {
            Ekho.PlaySound(soundSFC.m_WarnSE);
			
			return false;
        }
	}
		
	public bool UnequipItem(Equipment eq)
	{
		// Works on the slot of eq's type. If the displayed character holds something there, it
		// goes back to storage and the slot is cleared; an empty slot returns false with no sound.
		if (m_uiEquipmentUnit.DisplayingCharacter().IsEquiping(eq.m_eqType))
		{
			SoundSpecific soundSFC = Hermes.GetSoundSpecific();
			Ekho.PlaySound(soundSFC.m_equipSE);
			m_playerSaveTrunk.AddEquipmentToStorage(
				m_uiEquipmentUnit.DisplayingCharacter().EquipmentID(eq.m_eqType),
				m_uiEquipmentUnit.DisplayingCharacter().EquipmentAdditionID(eq.m_eqType));
			m_uiEquipmentUnit.DisplayingCharacter().RemoveEquipment(eq.m_eqType);
			RefreshDisplay();
			return true;
		}
		return false;
	}

	public void InvTabSwitch(int index){
			
		SoundSpecific sSE = Hermes.GetSoundSpecific();
			
		Ekho.PlaySound(sSE.m_tabPressSE);
			
		// Tab 0 shows weapons, 1 armor and 2 trinkets; any other index only plays the sound.
		// RefreshDisplay and OnDisplayingCharacterChanged call this too, so they also play the tab
		// sound.
		switch(index){
                case 0:
                    m_uiInventory.SetDisplayEquipments(m_playerSaveTrunk.ExtractEQListFrom(Equipment.EquipmentType.Weapon), ShowEquipItemDialog, m_uiEquipmentUnit.DisplayingCharacter());
				break;
                case 1:
                    m_uiInventory.SetDisplayEquipments(m_playerSaveTrunk.ExtractEQListFrom(Equipment.EquipmentType.Armor), ShowEquipItemDialog, m_uiEquipmentUnit.DisplayingCharacter());
				break;
                case 2:
                    m_uiInventory.SetDisplayEquipments(m_playerSaveTrunk.ExtractEQListFrom(Equipment.EquipmentType.Trinket), ShowEquipItemDialog, m_uiEquipmentUnit.DisplayingCharacter());
				break;
		}
	}

    public void Show(Camp.OnUICloseDelegate onUICloseDelegate)
    {
			
        m_onUICloseDelegate = onUICloseDelegate;


        animation.Play("HideScrollCover");
			
        // Tabs and closing stay locked for 0.6 s while the cover animation plays.
        Invoke("EnableOperation", 0.6f);
    }

    public void Hide()
    {
        animation.Play("ShowScrollCover");
			
        Invoke("CallOnStorageCloseDelegate", 0.3f);
    }

	void CheckAndRunTuto(){
		TutoHelper.CheckAndRunTutorial(TutorialFinger.Tutorial.OpenEquimentTuto);
		 
	}
	
    void EnableOperation()
    {
		
        m_invTabs.SetEnable(true);

        m_enableOperation = true;

		CheckAndRunTuto();
    }

    void DisableOperation()
    {

        m_enableOperation = false;
    }

    void OnCloseButton()
    {

        // Both the close button and a right swipe call this, so the flag stops a close before
        // EnableOperation and a second close.
        if (m_enableOperation)
        {
            SoundSpecific sSE = Hermes.GetSoundSpecific();
            Ekho.PlaySound(sSE.m_closeButtonPressSE);
            DisableOperation();
            Hide();
        }
    }

    void CallOnStorageCloseDelegate()
    {

        if (m_onUICloseDelegate != null)
        {
            m_onUICloseDelegate();
        }
    }
	
    void OnComparingItemClose()
    {
        SoundSpecific sSE = Hermes.GetSoundSpecific();
        Ekho.PlaySound(sSE.m_closeTomeSE);
        m_uiEquipmentUnit.UnSetComparingEquipment();
        // Dropping the reference stops OnDisplayingCharacterChanged from updating a closed dialog.
        m_showingEquipItemDialog = null;
    }
		
    void OnUnequipItemDialogClose()
    {
        SoundSpecific sSE = Hermes.GetSoundSpecific();
        Ekho.PlaySound(sSE.m_closeTomeSE);
    }
}
