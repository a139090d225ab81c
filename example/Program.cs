/*
 * Drives the built scene through the shop and the storage by calling Show on the scroll
 * components, running frames between steps and sending taps as messages. After each step it prints
 * labels, sprite names and save values. Every component it reads is found under the scroll objects
 * after Show, so each Frames.Run must come before the lookup that follows it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Walks a player through the shop and the storage: opens the shop, tries a coin pack, opens a
/// bundle and taps an item, closes the shop, opens the storage, equips and unequips an item,
/// switches a tab and swipes the page shut.
/// </summary>
public static class Program
{
	/// <summary>
	/// Qualified with System because the unqualified name Console refers to the scene's Console
	/// component class.
	/// </summary>
	static void Say(string line)
	{
		System.Console.WriteLine(line);
	}

	/// <summary>
	/// Lists the sprite names of the non-empty grids, adding "(can't wear)" to gray ones; an
	/// all-empty array gives an empty string.
	/// </summary>
	static string Shown(UIInvGrid[] grids)
	{
		List<string> ids = new List<string>();
		foreach (UIInvGrid grid in grids)
			if (grid.m_iconSprite.spriteName != "Empty")
				ids.Add(grid.m_iconSprite.spriteName + (grid.m_iconSprite.color.Equals(Color.gray) ? " (can't wear)" : string.Empty));
		return string.Join(", ", ids);
	}

	public static void Main()
	{
		GameScene scene = GameScene.Build();
		Frames.Run(0.1f);
		// SLWiz keeps one save object, so later reads of save see changes made by the shop and the
		// storage.
		SaveTrunk save = SLWiz.GetSave();

		Say("== Open the shop");
		scene.m_shop.Show(delegate { Say("shop closed"); });
		Frames.Run(1.5f);
		// The lookup needs the shop body to sit under the shop scroll by now, which is why the
		// frames run first.
		ProductManager shop = scene.m_shop.gameObject.GetComponentInChildren<ProductManager>();
		Say("coin packs: " + shop.smallcoinPackagePrice.text + " " + shop.smallcoinPackageDetail.text + ", " + shop.middlecoinPackagePrice.text + " " + shop.middlecoinPackageDetail.text + ", " + shop.bigcoinPackagePrice.text + " " + shop.bigcoinPackageDetail.text);
		Say("bundles: epic " + shop.epiceqPackagePrice.text + ", unique " + shop.uniqueeqPackagePrice.text + ", souvenir " + shop.souvenireqPackagePrice.text + "; double EXP " + shop.doubleEXPPackagePrice.text);

		Say("== Try the small coin pack");
		GameScene.Tap(shop, "buySmallcoinPackage");
		Say("cash in the save: " + save.m_cash);

		Say("== Open the epic bundle and tap an item");
		GameScene.Tap(shop, "buyEpiceqPackage");
		UIProductDetial detial = shop.m_uiProductDetial;
		Say("logo " + detial.buyProductLogo.spriteName + ", price " + detial.coinLable.text);
		List<string> names = new List<string>();
		foreach (UILabel label in detial.m_uiLableNmae)
			names.Add(label.text);
		Say("items: " + string.Join(", ", names));
		// The grid lies under productItem, so this tap only lands if opening the bundle activated
		// it.
		GameScene.Tap(detial.m_uiInvGrids[0], "OnGridPressed");
		UIItemDialog dialog = shop.gameObject.GetComponentInChildren<UIItemDialog>();
		Say("item dialog shows " + dialog.m_nameLabel.text);
		GameScene.Tap(dialog, "OnCloseButton");
		GameScene.Tap(shop, "CloseProduct");
		// activeSelf checks only the group's own flag, not its parents.
		Say("product group shown again: " + shop.productGroup.activeSelf);

		Say("== Close the shop");
		GameScene.Tap(shop.m_uishopbody, "OnCloseButton");
		Frames.Run(1.5f);

		Say("== Open the storage");
		scene.m_storage.Show(delegate { Say("storage closed"); });
		Frames.Run(1.7f);
		UIStorageBody storage = scene.m_storage.gameObject.GetComponentInChildren<UIStorageBody>();
		Say("tabs: " + storage.m_weaponTabLabel.text + " " + storage.m_armorTabLabel.text + " " + storage.m_trinketTabLabel.text);
		UIEquipmentUnit unit = storage.m_uiEquipmentUnit;
		Say(unit.m_characterNameLabel.text + " (level " + unit.DisplayingCharacter().m_level + ") wears " + Shown(unit.m_slots));
		Say("stored weapons: " + Shown(storage.m_uiInventory.m_invGrids));

		Say("== Equip the first stored weapon");
		GameScene.Tap(storage.m_uiInventory.m_invGrids[0], "OnGridPressed");
		// Looked up under the storage object, since the earlier dialog belongs to the shop.
		dialog = storage.gameObject.GetComponentInChildren<UIItemDialog>();
		Say("equip dialog: " + dialog.m_nameLabel.text + ", button \"" + dialog.m_functionButtonLabel.text + "\" shown: " + dialog.m_functionButton.activeSelf);
		// Passing the function button makes Tap skip the press when that button is hidden.
		GameScene.Tap(dialog, "OnFunctionButton", dialog.m_functionButton);
		Say(unit.m_characterNameLabel.text + " wears " + Shown(unit.m_slots) + "; stored weapons: " + Shown(storage.m_uiInventory.m_invGrids));

		Say("== Unequip the worn weapon");
		// Slot 0 is the weapon slot, matching the weapon equipped just before.
		GameScene.Tap(unit.m_slots[0], "OnGridPressed");
		dialog = storage.gameObject.GetComponentInChildren<UIItemDialog>();
		Say("unequip dialog: " + dialog.m_nameLabel.text + ", button \"" + dialog.m_functionButtonLabel.text + "\"");
		GameScene.Tap(dialog, "OnFunctionButton", dialog.m_functionButton);
		Say(unit.m_characterNameLabel.text + " wears " + Shown(unit.m_slots) + "; stored weapons: " + Shown(storage.m_uiInventory.m_invGrids));

		Say("== Switch to the armor tab");
		GameScene.Tap(storage.m_invTabs, "OnArmorTab");
		Say("stored armor: " + Shown(storage.m_uiInventory.m_invGrids));

		Say("== Swipe the page shut");
		// Five positions from -100 to 100 with the button held, then a release frame.
		GameScene.Swipe(-100f, 100f);
		Frames.Run(1.5f);
	}
}
