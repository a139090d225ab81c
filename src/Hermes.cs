using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Reads the game's data files under Resources/Data once, and answers look-ups from them.
/// </summary>
public static class Hermes
{
	public enum LocalizedStringCatType
	{
		General,
	}

	/// <summary>
	/// Root element of the strings file: &lt;s cat="General" k="key" chs="..."/&gt;.
	/// </summary>
	[XmlRootAttribute("LS")]
	public class LocalizedStringList
	{
		[XmlElement("s")]
		public List<LocalizedString> m_list = new List<LocalizedString>();
	}

	public class LocalizedString
	{
		[XmlAttribute("cat")]
		public LocalizedStringCatType m_cat;
		[XmlAttribute("k")]
		public string m_key;
		[XmlAnyAttribute]
		public XmlAttribute[] m_texts;
	}

	static EquipmentDataList s_equipmentDataList;
	static AdditionDataCollection s_additionDataCollection;
	static SoundSpecific s_soundSpecific;
	static LocalizedStringList s_localizedStringList;

	public static T LoadData<T>(string path)
	{
		TextAsset asset = (TextAsset)Resources.Load(path);
		return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(asset.text));
	}

	/// <summary>
	/// Null when no item has the id.
	/// </summary>
	public static EquipmentData GetEquipmentData(string eqID)
	{
		if (s_equipmentDataList == null)
			s_equipmentDataList = LoadData<EquipmentDataList>("Data/Equipment");
		return s_equipmentDataList.m_list.Find(delegate(EquipmentData data) { return data.m_ID == eqID; });
	}

	public static AdditionDataCollection GetAdditionDataCollection()
	{
		if (s_additionDataCollection == null)
		{
			s_additionDataCollection = LoadData<AdditionDataCollection>("Data/Addition");
			s_additionDataCollection.BuildLevelLists();
		}
		return s_additionDataCollection;
	}

	public static SoundSpecific GetSoundSpecific()
	{
		if (s_soundSpecific == null)
			s_soundSpecific = LoadData<SoundSpecific>("Data/SoundSpecific");
		return s_soundSpecific;
	}

	/// <summary>
	/// A key missing from the file comes back as the key itself.
	/// </summary>
	public static string GetLocalizedString(LocalizedStringCatType cat, GameDef.Language language, string key)
	{
		if (s_localizedStringList == null)
			s_localizedStringList = LoadData<LocalizedStringList>("Data/Strings");
		LocalizedString found = s_localizedStringList.m_list.Find(delegate(LocalizedString s) { return s.m_cat == cat && s.m_key == key; });
		return found != null ? InLanguage(found.m_texts, language) : key;
	}

	/// <summary>
	/// The text of the attribute named after the language, or an empty string.
	/// </summary>
	public static string InLanguage(XmlAttribute[] texts, GameDef.Language language)
	{
		foreach (XmlAttribute text in texts)
			if (text.Name == language.ToString())
				return text.Value;
		return string.Empty;
	}
}
