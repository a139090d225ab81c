using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// Root element of the equipment file: one element per item, named after its type.
/// </summary>
[XmlRootAttribute("EQ")]
public class EquipmentDataList
{
	[XmlElement("Weapon", typeof(WeaponData)), XmlElement("Armor", typeof(ArmorData)), XmlElement("Trinket", typeof(TrinketData))]
	public List<EquipmentData> m_list = new List<EquipmentData>();
}

public class EquipmentData
{
	[XmlAttribute("id")]
	public string m_ID;
	[XmlAttribute("lv")]
	public int m_eqLevel;
	[XmlIgnore]
	public Equipment.EquipmentType m_eqType;
	/// <summary>
	/// The item's name in each language, one attribute per GameDef.Language, e.g. chs="...".
	/// </summary>
	[XmlAnyAttribute]
	public XmlAttribute[] m_names;
}

public class ArmorData : EquipmentData
{
	public ArmorData()
	{
		m_eqType = Equipment.EquipmentType.Armor;
	}
}

public class WeaponData : EquipmentData
{
	public WeaponData()
	{
		m_eqType = Equipment.EquipmentType.Weapon;
	}
}

public class TrinketData : EquipmentData
{
	public TrinketData()
	{
		m_eqType = Equipment.EquipmentType.Trinket;
	}
}
