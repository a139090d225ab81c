/*
 * Shows a package of equipment and buys it according to its package type. SetDisplayEquipments
 * stores the equipment list, the item-dialog delegate, the package type and the cash display, then
 * calls DisplayPage. DisplayPage fills one grid and one name label per index, and picks the logo
 * and the coin text from the type. buyPackage reads the same stored type to choose the product
 * name it passes to the purchase call, with BuyproductRespone as the callback, so
 * SetDisplayEquipments must run first.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIProductDetial : MonoBehaviour {

    public UIInvGrid[] m_uiInvGrids;
    public UILabel[] m_uiLableNmae;
    public UILabel coinLable;
    public tk2dSprite buyProductLogo;

    string m_product = string.Empty;
    string productid = string.Empty;
    UICashDisplay m_cashDisplay;
    List<Equipment> m_displayEquipments = new List<Equipment>();
    UIStorageBody.ShowEquipItemDialogDelegate m_showEquipItemDialogDelegate;
    int packageType;

    /// <summary>
    /// Replaces all prior state on every call; the list is kept by reference, not copied.
    /// </summary>
    public void SetDisplayEquipments(List<Equipment> displayEquipments, UIStorageBody.ShowEquipItemDialogDelegate showEquipItemDialogDelegate,int type, UICashDisplay cashDisplay)
	{
		m_displayEquipments = displayEquipments;
		m_showEquipItemDialogDelegate = showEquipItemDialogDelegate;
        packageType = type;
        m_cashDisplay = cashDisplay;

        DisplayPage();
    }

 

    void DisplayPage()
    {
        // Type 0 keeps the current logo; type 5, for example, selects the sprite "packagelogo5".
        if(packageType!=0)
            buyProductLogo.SetSprite("packagelogo" + packageType);

        // The loop is bounded by the grid count, so both the list and m_uiLableNmae need at least
        // that many entries.
        for (int i = 0; i < m_uiInvGrids.Length; i++)
        {
            m_uiInvGrids[i].SetDisplayingProductEquipment(m_displayEquipments[i], m_showEquipItemDialogDelegate);
            m_uiLableNmae[i].text =m_displayEquipments[i].LocalizedName(GameDef.Language.chs);
        }
        // Types other than 3, 5 and 6 leave the coin label as it was.
        if (packageType == 3)
            coinLable.text = "20000金币";
        else if (packageType == 5)
            coinLable.text = "300000金币";
        else if (packageType == 6)
            coinLable.text = "200000金币";
    }

    void buyPackage()
    {
        if (packageType == 3)
        {
            Debug.Log("===========buyEpiceqPackage");
            m_product = "EpiceqPackage";
            productid = "com.vellezos.songjizhuan.jingdian";
            PersistentManager<VelleZo>.Instance.buyProducts("product_" + m_product, BuyproductRespone, m_cashDisplay,m_displayEquipments);
        }
        else if (packageType == 5)
        {
            Debug.Log("===========buyUniqueeqPackage");
            m_product = "UniqueeqPackage";
            productid = "com.vellezos.songjizhuan.shishi";
            PersistentManager<VelleZo>.Instance.buyProducts("product_" + m_product, BuyproductRespone, m_cashDisplay, m_displayEquipments);
        }
        else if (packageType == 6)
        {
            Debug.Log("===========buySouvenireqPackage");
            m_product = "SouvenireqPackage";
            productid = "com.vellezos.songjizhuan.chuanqi";
            PersistentManager<VelleZo>.Instance.buyProducts("product_" + m_product, BuyproductRespone, m_cashDisplay, m_displayEquipments);
        }   
    }

    void BuyproductRespone(string productName)
    {
        Debug.Log("-----UIProductDetial--BuyproductRespone:" + productName);
        // Only this product sets the flag, and only once; later calls keep it at 1.
        if (productName.Equals("product_SouvenireqPackage"))
        {
            if (PlayerPrefs.GetInt("SouvennirPush", 0) == 0)
                PlayerPrefs.SetInt("SouvennirPush", 1);
        }
    }

}
