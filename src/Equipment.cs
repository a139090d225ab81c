/// <summary>
/// One piece of gear: its data and the addition rolled for it.
/// </summary>
public class Equipment
{
	public enum EquipmentType
	{
		Weapon,
		Armor,
		Trinket,
	}

	/// <summary>
	/// The numbers are the shop's tier numbers and index the addition tables.
	/// </summary>
	public enum EquipmentQuality
	{
		Epic = 3,
		Unique = 5,
		Souvenir = 6,
	}

	public EquipmentType m_eqType;
	public EquipmentData m_data;
	public AdditionData m_addition;
	/// <summary>
	/// The item's index in the save's storage, or -1 when it is not stored.
	/// </summary>
	public int m_indexInSave = -1;

	protected Equipment(EquipmentData data, AdditionData addition)
	{
		m_data = data;
		m_addition = addition;
		m_eqType = data.m_eqType;
	}

	public string EqID()
	{
		return m_data.m_ID;
	}

	public int AdditionID()
	{
		return m_addition.m_ID;
	}

	public string LocalizedName(GameDef.Language language)
	{
		return Hermes.InLanguage(m_data.m_names, language);
	}
}

public class Armor : Equipment
{
	public Armor(ArmorData data, ArmorAdditionData addition) : base(data, addition)
	{
	}
}

public class Weapon : Equipment
{
	public Weapon(WeaponData data, WeaponAdditionData addition) : base(data, addition)
	{
	}
}

public class Trinket : Equipment
{
	public Trinket(TrinketData data, TrinketAdditionData addition) : base(data, addition)
	{
	}
}
