using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// The player's save: cash, characters with what they wear, and the storage.
/// </summary>
[XmlRootAttribute("Save")]
public class SaveTrunk
{
	[XmlAttribute("cash")]
	public int m_cash;
	[XmlAttribute("liveTimeGainCash")]
	public int m_liveTimeGainCash;
	[XmlElement("Character")]
	public List<CharacterRecord> m_characterList = new List<CharacterRecord>();
	[XmlElement("Stored")]
	public List<SavedEquipment> m_storage = new List<SavedEquipment>();
	[XmlElement("Achievement")]
	public List<int> m_achievements = new List<int>();

	public void AddCash(int cash)
	{
		m_cash += cash;
	}

	public void AddLiveTimeGainCash(int cash)
	{
		m_liveTimeGainCash += cash;
	}

	/// <summary>
	/// Returns the stored item's index.
	/// </summary>
	public int AddEquipmentToStorage(string eqID, int additionID)
	{
		m_storage.Add(new SavedEquipment(eqID, additionID));
		return m_storage.Count - 1;
	}

	/// <summary>
	/// The items after it move down one index.
	/// </summary>
	public void DeleteEquipmentFromStorage(int index)
	{
		m_storage.RemoveAt(index);
	}

	public List<Equipment> ExtractEQListFrom(Equipment.EquipmentType type)
	{
		List<Equipment> list = new List<Equipment>();
		for (int i = 0; i < m_storage.Count; i++)
		{
			Equipment eq = m_storage[i].ToEquipment();
			if (eq.m_eqType == type)
			{
				eq.m_indexInSave = i;
				list.Add(eq);
			}
		}
		return list;
	}
}

/// <summary>
/// One item in the save, by item id and addition id.
/// </summary>
public class SavedEquipment
{
	[XmlAttribute("id")]
	public string m_eqID;
	[XmlAttribute("add")]
	public int m_additionID;

	public SavedEquipment()
	{
	}

	public SavedEquipment(string eqID, int additionID)
	{
		m_eqID = eqID;
		m_additionID = additionID;
	}

	public Equipment ToEquipment()
	{
		EquipmentData data = Hermes.GetEquipmentData(m_eqID);
		AdditionData addition = Hermes.GetAdditionDataCollection().Find(m_additionID);
		switch (data.m_eqType)
		{
			case Equipment.EquipmentType.Armor:
				return new Armor((ArmorData)data, (ArmorAdditionData)addition);
			case Equipment.EquipmentType.Weapon:
				return new Weapon((WeaponData)data, (WeaponAdditionData)addition);
			default:
				return new Trinket((TrinketData)data, (TrinketAdditionData)addition);
		}
	}
}

/// <summary>
/// A character in the save and the items it wears, at most one of each type.
/// </summary>
public class CharacterRecord
{
	[XmlAttribute("name")]
	public string m_name;
	[XmlAttribute("lv")]
	public int m_level;
	[XmlElement("Wear")]
	public List<SavedEquipment> m_wearing = new List<SavedEquipment>();

	/// <summary>
	/// A character may wear an item whose level is not above its own.
	/// </summary>
	public bool IsLegalToEquip(Equipment eq)
	{
		return eq.m_data.m_eqLevel <= m_level;
	}

	SavedEquipment Worn(Equipment.EquipmentType type)
	{
		return m_wearing.Find(delegate(SavedEquipment worn) { return Hermes.GetEquipmentData(worn.m_eqID).m_eqType == type; });
	}

	public bool IsEquiping(Equipment.EquipmentType type)
	{
		return Worn(type) != null;
	}

	/// <summary>
	/// The worn item of that type, or null.
	/// </summary>
	public Equipment Equiping(Equipment.EquipmentType type)
	{
		SavedEquipment worn = Worn(type);
		return worn != null ? worn.ToEquipment() : null;
	}

	public string EquipmentID(Equipment.EquipmentType type)
	{
		return Worn(type).m_eqID;
	}

	public int EquipmentAdditionID(Equipment.EquipmentType type)
	{
		return Worn(type).m_additionID;
	}

	public void RemoveEquipment(Equipment.EquipmentType type)
	{
		m_wearing.Remove(Worn(type));
	}

	public void SetEquipment(Equipment eq)
	{
		RemoveEquipment(eq.m_eqType);
		m_wearing.Add(new SavedEquipment(eq.EqID(), eq.AdditionID()));
	}
}
