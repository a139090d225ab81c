using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The store: asks the billing service, and grants a product only once it is paid.
/// </summary>
public class VelleZo : MonoBehaviour
{
	public delegate void OnBuyProductRespone(string productName);

	public void buyProducts(string productName, OnBuyProductRespone onRespone, UICashDisplay cashDisplay)
	{
		buyProducts(productName, onRespone, cashDisplay, null);
	}

	/// <summary>
	/// Paid: the product is granted, then onRespone is called with its name. Unpaid: nothing.
	/// </summary>
	public void buyProducts(string productName, OnBuyProductRespone onRespone, UICashDisplay cashDisplay, List<Equipment> equipments)
	{
		BillingSdk.Pay(productName, delegate(bool paid) {
			if (paid)
			{
				Grant(productName, equipments);
				onRespone(productName);
			}
		});
	}

	/// <summary>
	/// Coin packs in the amounts the shop shows, through the shop's GiveCoin; the double-EXP pack
	/// as a pref; an equipment bundle's shown items into storage.
	/// </summary>
	void Grant(string productName, List<Equipment> equipments)
	{
		switch (productName)
		{
			case "product_SmallcoinPackage":
				ProductManager.instance.SendMessage("GiveCoin", 50000);
				break;
			case "product_MiddlecoinPackage":
				ProductManager.instance.SendMessage("GiveCoin", 500000);
				break;
			case "product_BigcoinPackage":
				ProductManager.instance.SendMessage("GiveCoin", 1000000);
				break;
			case "product_DoubleEXPPackage":
				PlayerPrefs.SetInt("DoubleEXPPackage", 1);
				break;
			default:
				if (equipments != null)
				{
					SaveTrunk saveTrunk = SLWiz.GetSave();
					foreach (Equipment eq in equipments)
						if (eq != null)
							saveTrunk.AddEquipmentToStorage(eq.EqID(), eq.AdditionID());
				}
				break;
		}
	}
}
