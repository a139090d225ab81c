/*
 * Drives a shop screen. Start registers the static instance and fills fixed price and description
 * labels. The coin and double-experience purchase methods send "product_" plus a name, the
 * BuyproductRespone callback and the shop's cash display to buyProducts on
 * PersistentManager<VelleZo>.Instance. The equipment methods instead switch to a detail panel,
 * fill m_displayEquipments with ten randomly chosen pieces of one quality, and pass them to
 * m_uiProductDetial, with ShowBuyEquipItemDialog as the callback. GiveCoin and GiveEquipment write
 * rewards into the save data from SLWiz.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProductManager : MonoBehaviour
{
	public GameObject productGroup;		//物品项父节点，用来控制显示隐藏
	public GameObject productItem;		//物品详细说明父节点，用来控制显示隐藏
    public UIProductDetial m_uiProductDetial;   // 陈列窗口
	public UILabel smallcoinPackagePrice;	//小量金币物品价格
	public UILabel middlecoinPackagePrice;	//特惠数量金币物品价格
	public UILabel bigcoinPackagePrice;		//超值数量金币物品价格
	public UILabel epiceqPackagePrice;		//史诗装备物品价格
	public UILabel uniqueeqPackagePrice;	//异闻装备物品价格
	public UILabel souvenireqPackagePrice;	//纪念品装备物品价格
	public UILabel doubleEXPPackagePrice;	//双倍经验物品价格
	public UILabel smallcoinPackageDetail;	//小量金币物品描述
	public UILabel middlecoinPackageDetail;	//特惠数量金币物品描述
	public UILabel bigcoinPackageDetail;	//超值数量金币物品描述
	public static ProductManager instance;
    public UIShopBody m_uishopbody;
    private List<Equipment> m_displayEquipments;
    /// <summary>
    /// Reassigned each time a dialog opens, so it refers only to the latest dialog.
    /// </summary>
    private UIItemDialog m_showingBuyEquipmentDialog;


    /// <summary>
    /// Name of the current purchase; it is sent with a "product_" prefix.
    /// </summary>
    string m_product = string.Empty;//购买商品名
	string productid=string.Empty;
    void Start()
    {
        instance = this;
        m_displayEquipments = new List<Equipment>();
        // These prices and descriptions are fixed text set here.
        smallcoinPackagePrice.text = "￥6";
		middlecoinPackagePrice.text = "￥12";
		bigcoinPackagePrice.text = "￥20";
		epiceqPackagePrice.text = "￥8";
		uniqueeqPackagePrice.text = "￥20";
		souvenireqPackagePrice.text = "￥20";
		doubleEXPPackagePrice.text = "￥1";
		smallcoinPackageDetail.text = "50000金币";
		middlecoinPackageDetail.text = "500000金币";
		bigcoinPackageDetail.text = "1000000金币";
    }
    void buySmallcoinPackage()//购买小量金币物品
    {
		Debug.Log ("===========buySmallcoinPackage");
		m_product = "SmallcoinPackage";
		productid="com.vellezos.songjizhuan.xinshou";
        PersistentManager<VelleZo>.Instance.buyProducts("product_" + m_product, BuyproductRespone, m_uishopbody.m_cashDisplay);
    }
	void buyMiddlecoinPackage()//购买特惠数量金币物品
	{
		Debug.Log ("===========buyMiddlecoinPackage");
		m_product = "MiddlecoinPackage";
		productid="com.vellezos.songjizhuan.tehui";
        PersistentManager<VelleZo>.Instance.buyProducts("product_" + m_product, BuyproductRespone, m_uishopbody.m_cashDisplay);
	}
	void buyBigcoinPackage()//购买超值数量金币物品
	{
		Debug.Log ("===========buyBigcoinPackage");
		m_product = "BigcoinPackage";
		productid="com.vellezos.songjizhuan.chaozhi";
        PersistentManager<VelleZo>.Instance.buyProducts("product_" + m_product, BuyproductRespone, m_uishopbody.m_cashDisplay);
    }
	void buyEpiceqPackage()//购买史诗装备
	{
		Debug.Log ("--------show product detial--buyEpiceqPackage");
		// Hides the product list and shows the detail panel; CloseProduct reverses this.
		productGroup.SetActive (false);
		productItem.SetActive (true);
		// The type number (3, 5 or 6) picks the quality in randomEquipment and is also passed to
		// the detail panel.
		randomEquipment (3);
		//给窗口引用
		m_uiProductDetial.SetDisplayEquipments (m_displayEquipments, ShowBuyEquipItemDialog, 3, m_uishopbody.m_cashDisplay);
	}
	void buyUniqueeqPackage()//购买异闻装备
	{
		Debug.Log ("--------show product detial--buyUniqueeqPackage");
		productGroup.SetActive (false);
		productItem.SetActive (true);
		randomEquipment (5);
		//给窗口引用
		m_uiProductDetial.SetDisplayEquipments (m_displayEquipments, ShowBuyEquipItemDialog, 5, m_uishopbody.m_cashDisplay);
	}
	void buySouvenireqPackage()//购买纪念品装备
	{
		Debug.Log ("--------show product detial--buySouvenireqPackage");
		productGroup.SetActive (false);
		productItem.SetActive (true);
		randomEquipment (6);
		//给窗口引用
		m_uiProductDetial.SetDisplayEquipments (m_displayEquipments, ShowBuyEquipItemDialog, 6, m_uishopbody.m_cashDisplay);
	}
	void buyDoubleEXPPackage()//购买双倍经验
	{
		Debug.Log ("===========buyDoubleEXPPackage");
		m_product = "DoubleEXPPackage";
		productid="com.vellezos.songjizhuan.shuangbei";
        PersistentManager<VelleZo>.Instance.buyProducts("product_" + m_product, BuyproductRespone, m_uishopbody.m_cashDisplay);
	}
	/// <summary>
	/// Replaces the display list. Type 3 gives epic pieces, 5 gives unique and 6 gives souvenir,
	/// ten tries each; any other value leaves the list empty.
	/// </summary>
	public void randomEquipment(int type)//随机装备
	{
		m_displayEquipments.Clear ();
		string eqID = string.Empty;
		Equipment.EquipmentQuality quality = Equipment.EquipmentQuality.Epic;
		Equipment e = null;

		if(type==3)
		{
			quality = Equipment.EquipmentQuality.Epic;
			for (int i = 0; i < 10; i++) {	//随机生成10个史诗装备
				// Random.Range with int bounds excludes the upper bound, so the middle digit is 1
				// to 9; for example, a roll of 5 gives "0100504".
				eqID = "0100"+Random.Range(1,10)+"04";		//随机Equipment
				e = createEquipment (eqID, quality);
				if(e != null)
					m_displayEquipments.Add (e);
			}
		}
		else if(type==5)
		{
			quality = Equipment.EquipmentQuality.Unique;
			for (int i = 0; i < 10; i++) {	//随机生成10个异闻装备
				eqID = "0100"+Random.Range(1,10)+"07";		//随机Equipment
				// Unlike the epic branch, this adds the result even when createEquipment returns
				// null.
				m_displayEquipments.Add (createEquipment (eqID, quality));
			}
		}
		else if(type==6)
		{
			quality = Equipment.EquipmentQuality.Souvenir;
			for (int i = 0; i < 10; i++) {	//随机生成10个纪念品装备
				// Souvenir pieces use the same ID pattern as unique ones; only the quality
				// differs.
				eqID = "0100"+Random.Range(1,10)+"07";		//随机Equipment
				m_displayEquipments.Add (createEquipment (eqID, quality));
			}
		}
	}
    /// <summary>
    /// Looks up base data by ID, takes one addition entry with GrabOne from the list for the
    /// piece's type, indexed by its level and quality, and builds an Armor, Weapon or Trinket from
    /// the two. Returns null when the ID is unknown, no addition entry comes back, or the type is
    /// none of the three.
    /// </summary>
    Equipment createEquipment(string eqID, Equipment.EquipmentQuality quality)
    {
        EquipmentData eqData = null;
        AdditionData adData = null;
        Equipment display = null;

        eqData = Hermes.GetEquipmentData(eqID);
        if (eqData != null)
        {
			Debug.Log("==================eqData is not null"+eqData.m_ID+"          "+eqData.m_eqLevel);
            AdditionDataCollection addcollection = Hermes.GetAdditionDataCollection();
            switch (eqData.m_eqType)
            {
                case Equipment.EquipmentType.Armor:                   
                    // The quality's enum value is used directly as the index into m_LQDataList.
                    adData = addcollection.m_armorAdditionLDataList[eqData.m_eqLevel].m_LQDataList[(int)quality].GrabOne();
                    break;
                case Equipment.EquipmentType.Weapon:
                    adData = addcollection.m_weaponAdditionLDataList[eqData.m_eqLevel].m_LQDataList[(int)quality].GrabOne();
                    break;
                case Equipment.EquipmentType.Trinket:
                    adData = addcollection.m_trinketAdditionLDataList[eqData.m_eqLevel].m_LQDataList[(int)quality].GrabOne();
                    break;
            }
			Debug.Log("==================eqData is not null"+eqData.m_ID+"#"+(adData != null ? adData.m_ID.ToString() : "null"));
            if (adData == null)
            {
                Debug.LogWarning("[Warn] There is no addition data at " + eqData.m_eqLevel + " : " + quality + " : " + eqData.m_eqType);
            }
            else
            {
                Debug.Log("There is addition data at " + eqData.m_eqLevel + " : " + quality + " : " + eqData.m_eqType);
                // The casts need data of each m_eqType to be its matching subclass; otherwise they
                // throw InvalidCastException.
                switch (eqData.m_eqType)
                {
                    case Equipment.EquipmentType.Armor:
                        display = new Armor((ArmorData)eqData, (ArmorAdditionData)adData);
                        break;
                    case Equipment.EquipmentType.Weapon:
                        display = new Weapon((WeaponData)eqData, (WeaponAdditionData)adData);
                        break;
                    case Equipment.EquipmentType.Trinket:
                        display = new Trinket((TrinketData)eqData, (TrinketAdditionData)adData);
                        break;
                }
            }
            return display;
        }
        return null;
    }

    void ShowBuyEquipItemDialog(Equipment eq)
    {
        // Instantiates the shop item dialog prefab as a child of this object at a fixed local
        // position, then shows the piece and plays the open sound from the sound settings.
        GameObject itemDialog = (GameObject)Instantiate(Resources.Load(ResourcePath.ItemDialogShopObject));
        itemDialog.transform.parent = transform;
        itemDialog.transform.localPosition = new Vector3(78, 0, -5);
        m_showingBuyEquipmentDialog = itemDialog.GetComponent<UIItemDialog>();
        if (m_showingBuyEquipmentDialog != null)
        {
            m_showingBuyEquipmentDialog.ShowEquipment(eq);

            SoundSpecific ss = Hermes.GetSoundSpecific();
            Ekho.PlaySound(ss.m_openTomeSE);
        }
    }
    void CloseProduct()//关闭物品详情界面
    {
        productGroup.SetActive(true);
        productItem.SetActive(false);
    }
    /// <summary>
    /// Callback passed to buyProducts. The product name is only logged; the shop body then
    /// refreshes which products are enabled.
    /// </summary>
    public void BuyproductRespone(string productName)
    {
        Debug.Log("-----ProductManager--BuyproductRespone:" + productName);
        m_uishopbody.checkEnableProduct();
    }
    /// <summary>
    /// Adds the amount to the cash balance and to the lifetime cash-gained total, refreshes the
    /// display, and only then checks achievements so that the new totals count.
    /// </summary>
    void GiveCoin(int coincount)////////////金币给玩家，并在坑票处刷新显示
    {
        SaveTrunk saveTrunk = SLWiz.GetSave();
        saveTrunk.AddCash(coincount);
        saveTrunk.AddLiveTimeGainCash(coincount);
        m_uishopbody.m_cashDisplay.SetDisplayValue(saveTrunk.m_cash);

        AchievementChecker.CheckAchievement_025To028();
    }
    /// <summary>
    /// Builds each ID the same way as createEquipment, then stores the piece in save storage and
    /// records the returned storage index on it.
    /// </summary>
    void GiveEquipment(string[] eqID, Equipment.EquipmentQuality quality)//装备给玩家
    {
        for (int i = 0; i < eqID.Length;i++ )
        {
			Debug.Log("=================="+i);
            EquipmentData eqData = null;
            AdditionData adData = null;
            Equipment display = null;
            eqData = Hermes.GetEquipmentData(eqID[i]);
            if (eqData != null)
            {
                Debug.Log("==================eqData is not null" + eqData.m_ID + "          " + eqData.m_eqLevel);
                AdditionDataCollection addcollection = Hermes.GetAdditionDataCollection();
                switch (eqData.m_eqType)
                {
                    case Equipment.EquipmentType.Armor:
                        adData = addcollection.m_armorAdditionLDataList[eqData.m_eqLevel].m_LQDataList[(int)quality].GrabOne();
                        break;
                    case Equipment.EquipmentType.Weapon:
                        adData = addcollection.m_weaponAdditionLDataList[eqData.m_eqLevel].m_LQDataList[(int)quality].GrabOne();
                        break;
                    case Equipment.EquipmentType.Trinket:
                        adData = addcollection.m_trinketAdditionLDataList[eqData.m_eqLevel].m_LQDataList[(int)quality].GrabOne();
                        break;
                }
                Debug.Log("==================eqData is not null" + eqData.m_ID + "#" + (adData != null ? adData.m_ID.ToString() : "null"));
                if (adData == null)
                {
                    Debug.LogWarning("[Warn] There is no addition data at " + eqData.m_eqLevel + " : " + quality + " : " + eqData.m_eqType);
                }
                else
                {
                    Debug.Log("There is addition data at " + eqData.m_eqLevel + " : " + quality + " : " + eqData.m_eqType);
                    switch (eqData.m_eqType)
                    {
                        case Equipment.EquipmentType.Armor:
                            display = new Armor((ArmorData)eqData, (ArmorAdditionData)adData);
                            break;
                        case Equipment.EquipmentType.Weapon:
                            display = new Weapon((WeaponData)eqData, (WeaponAdditionData)adData);
                            break;
                        case Equipment.EquipmentType.Trinket:
                            display = new Trinket((TrinketData)eqData, (TrinketAdditionData)adData);
                            break;
                    }
                }

                SaveTrunk saveTrunk = SLWiz.GetSave();
                // display is null when the addition lookup failed or the type is none of the
                // three; nothing is stored for that ID.
                if (display != null)
                    display.m_indexInSave = saveTrunk.AddEquipmentToStorage(display.EqID(), display.AdditionID());
            }

        }    
    }
}
