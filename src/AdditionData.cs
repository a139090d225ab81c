using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class AdditionData
{
	[XmlAttribute("id")]
	public int m_ID;
	[XmlAttribute("lv")]
	public int m_level;
	[XmlAttribute("q")]
	public Equipment.EquipmentQuality m_quality;
}

public class ArmorAdditionData : AdditionData
{
}

public class WeaponAdditionData : AdditionData
{
}

public class TrinketAdditionData : AdditionData
{
}

/// <summary>
/// Root element of the addition file. After BuildLevelLists each type's list is indexed by level,
/// then by quality: m_weaponAdditionLDataList[level].m_LQDataList[(int)quality].
/// </summary>
[XmlRootAttribute("AD")]
public class AdditionDataCollection
{
	[XmlElement("Weapon", typeof(WeaponAdditionData)), XmlElement("Armor", typeof(ArmorAdditionData)), XmlElement("Trinket", typeof(TrinketAdditionData))]
	public List<AdditionData> m_all = new List<AdditionData>();
	[XmlIgnore]
	public List<AdditionLData> m_weaponAdditionLDataList = new List<AdditionLData>();
	[XmlIgnore]
	public List<AdditionLData> m_armorAdditionLDataList = new List<AdditionLData>();
	[XmlIgnore]
	public List<AdditionLData> m_trinketAdditionLDataList = new List<AdditionLData>();

	/// <summary>
	/// Each level list reaches the highest level given, and each quality list the highest quality
	/// given at that level; the entries in between are empty.
	/// </summary>
	public void BuildLevelLists()
	{
		foreach (AdditionData data in m_all)
		{
			List<AdditionLData> levels = data is WeaponAdditionData ? m_weaponAdditionLDataList : data is ArmorAdditionData ? m_armorAdditionLDataList : m_trinketAdditionLDataList;
			while (levels.Count <= data.m_level)
				levels.Add(new AdditionLData());
			List<AdditionLQData> qualities = levels[data.m_level].m_LQDataList;
			while (qualities.Count <= (int)data.m_quality)
				qualities.Add(new AdditionLQData());
			qualities[(int)data.m_quality].m_dataList.Add(data);
		}
	}

	public AdditionData Find(int id)
	{
		return m_all.Find(delegate(AdditionData data) { return data.m_ID == id; });
	}
}

public class AdditionLData
{
	public List<AdditionLQData> m_LQDataList = new List<AdditionLQData>();
}

public class AdditionLQData
{
	public List<AdditionData> m_dataList = new List<AdditionData>();

	/// <summary>
	/// One of the additions at random, or null when there is none.
	/// </summary>
	public AdditionData GrabOne()
	{
		if (m_dataList.Count == 0)
			return null;
		return m_dataList[Random.Range(0, m_dataList.Count)];
	}
}
