/*
 * Drives the shop, bundle, souvenir-offer and video-reward screens of a fresh GameScene through
 * the Play harness. It checks labels, save data, player prefs and printed sound cues. Most tests
 * open the shop through OpenShop, which waits out the opening scroll so the ProductManager exists.
 * Purchases take effect only inside Play.Paid, and a tap outside it is expected to leave cash and
 * prefs unchanged. CheckScroll holds the shared open and close timing checks and is reused by
 * StorageTests for the storage scroll.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ShopTests
{
	static ProductManager OpenShop(GameScene scene)
	{
		// The shop is shown with no close callback, and 1.5 seconds passes the 1.05 seconds that
		// CheckScroll shows the body needs to load, so GetComponentInChildren finds the loaded
		// ProductManager.
		scene.m_shop.Show(null);
		Play.Run(1.5f);
		return scene.m_shop.gameObject.GetComponentInChildren<ProductManager>();
	}

	[Fact]
	public void ShopPage_StartWritesLabels_AndAnUnpaidCoinPackGrantsNothing()
	{
		ProductManager shop = OpenShop(Play.Fresh());
		Assert.Equal("￥6", shop.smallcoinPackagePrice.text);
		Assert.Equal("1000000金币", shop.bigcoinPackageDetail.text);
		Assert.Equal("￥1", shop.doubleEXPPackagePrice.text);

		// An unpaid tap only prints the unpaid message: cash stays at the fresh save's 1000, and
		// the cash label stays empty because nothing refreshed it.
		string printed = Play.Printed(() => GameScene.Tap(shop, "buyBigcoinPackage"));
		Assert.Contains("product_BigcoinPackage: unpaid", printed);
		Assert.Equal(1000, SLWiz.GetSave().m_cash);
		Assert.Equal(string.Empty, shop.m_uishopbody.m_cashDisplay.m_cashLabel.text);
	}

	[Fact]
	public void ShopPage_PaidCoinPacksAddTheirCoinsAndReachAchievementsOnce()
	{
		ProductManager shop = OpenShop(Play.Fresh());
		Play.Paid(() => {
			GameScene.Tap(shop, "buySmallcoinPackage");
			GameScene.Tap(shop, "buyMiddlecoinPackage");
			GameScene.Tap(shop, "buyBigcoinPackage");
		});
		SaveTrunk save = SLWiz.GetSave();
		// The fresh 1000 plus 1550000 from the three packs gives 1551000, while the live-time gain
		// counts only the purchased 1550000.
		Assert.Equal(1551000, save.m_cash);
		Assert.Equal(1550000, save.m_liveTimeGainCash);
		Assert.Equal("1551000", shop.m_uishopbody.m_cashDisplay.m_cashLabel.text);
		// Each pack reaches one achievement, in purchase order, with no repeats.
		Assert.Equal(new List<int> { 25, 26, 27 }, save.m_achievements);
	}

	[Fact]
	public void ShopPage_PaidDoubleEXPPackGreysItselfOut()
	{
		ProductManager shop = OpenShop(Play.Fresh());
		Assert.True(shop.m_uishopbody.pro_doubleEXp.enabled);
		Play.Paid(() => GameScene.Tap(shop, "buyDoubleEXPPackage"));
		// The double-EXP purchase is kept as a pref set to 1, and its button is disabled with the
		// black mesh shown over it.
		Assert.Equal(1, PlayerPrefs.GetInt("DoubleEXPPackage"));
		Assert.False(shop.m_uishopbody.pro_doubleEXp.enabled);
		Assert.True(shop.m_uishopbody.blackmesh.activeSelf);
	}

	/// <summary>
	/// Each case pairs a tap message with its bundle's tier, the suffix every shown icon name must
	/// end with, and the coin label text; the tier is also cast to the EquipmentQuality expected in
	/// the item dialog.
	/// </summary>
	[Theory]
	[InlineData("buyEpiceqPackage", 3, "04", "20000金币")]
	[InlineData("buyUniqueeqPackage", 5, "07", "300000金币")]
	[InlineData("buySouvenireqPackage", 6, "07", "200000金币")]
	public void Bundle_ShowsTenItemsOfItsTier_AndAnItemOpensTheShopItemDialog(string message, int tier, string level, string coins)
	{
		ProductManager shop = OpenShop(Play.Fresh());
		GameScene.Tap(shop, message);
		UIProductDetial detial = shop.m_uiProductDetial;
		// Opening a bundle swaps the product group for the single product view, and CloseProduct
		// swaps them back.
		Assert.False(shop.productGroup.activeSelf);
		Assert.True(shop.productItem.activeSelf);
		Assert.Equal("packagelogo" + tier, detial.buyProductLogo.spriteName);
		Assert.Equal(coins, detial.coinLable.text);
		for (int i = 0; i < 10; i++)
		{
			Assert.EndsWith(level, detial.m_uiInvGrids[i].m_iconSprite.spriteName);
			Assert.NotEqual(string.Empty, detial.m_uiLableNmae[i].text);
		}

		// Pressing the fifth grid opens an item dialog for that same item, with no function button
		// in this view.
		string printed = Play.Printed(() => GameScene.Tap(detial.m_uiInvGrids[4], "OnGridPressed"));
		Assert.Contains("[sound] se_open_tome", printed);
		UIItemDialog dialog = shop.gameObject.GetComponentInChildren<UIItemDialog>();
		Assert.Equal(detial.m_uiLableNmae[4].text, dialog.m_nameLabel.text);
		Assert.Equal((Equipment.EquipmentQuality)tier, dialog.DisplayingEquipment().m_addition.m_quality);
		Assert.False(dialog.m_functionButton.activeSelf);

		GameScene.Tap(shop, "CloseProduct");
		Assert.True(shop.productGroup.activeSelf);
		Assert.False(shop.productItem.activeSelf);
	}

	[Fact]
	public void Bundle_PaidPurchaseStoresTheShownItems_AndASouvenirBundleSetsItsPref()
	{
		ProductManager shop = OpenShop(Play.Fresh());
		GameScene.Tap(shop, "buySouvenireqPackage");
		// Icon names are captured before buying so the stored IDs can be compared in display
		// order.
		List<string> shown = new List<string>();
		foreach (UIInvGrid grid in shop.m_uiProductDetial.m_uiInvGrids)
			shown.Add(grid.m_iconSprite.spriteName);

		// The fresh save holds 4 stored items, and an unpaid buy adds none.
		GameScene.Tap(shop.m_uiProductDetial, "buyPackage");
		Assert.Equal(4, SLWiz.GetSave().m_storage.Count);
		Assert.Equal(0, PlayerPrefs.GetInt("SouvennirPush"));

		Play.Paid(() => GameScene.Tap(shop.m_uiProductDetial, "buyPackage"));
		List<SavedEquipment> stored = SLWiz.GetSave().m_storage;
		// Paid items are appended after the existing 4, so entries 4 to 13 must match the ten
		// shown icons in order.
		Assert.Equal(shown, stored.GetRange(4, 10).ConvertAll(s => s.m_eqID));
		Assert.Equal(1, PlayerPrefs.GetInt("SouvennirPush"));
	}

	/// <summary>Show, then the scroll steps on their timings, then the close on the same timings.</summary>
	internal static void CheckScroll(MonoBehaviour scroll, System.Func<MonoBehaviour> body, ref int closed)
	{
		Animation animation = scroll.animation;
		Assert.True(animation.IsPlaying("SlidInScroll"));
		// Times add up from Show: the scroll is still sliding in at 0.35s, opens with its sound by
		// 0.45s, still has no body at 0.95s, and by 1.05s has a loaded body hiding its cover.
		Play.Run(0.35f);
		Assert.True(animation.IsPlaying("SlidInScroll"));
		string printed = Play.Printed(() => Play.Run(0.1f));
		Assert.True(animation.IsPlaying("OpenScroll"));
		Assert.Contains("[sound] se_open_scroll", printed);
		Play.Run(0.5f);
		// The body is fetched through the delegate on each check because it is created late and
		// destroyed at the end, so a cached reference would go stale.
		Assert.Null(body());
		Play.Run(0.1f);
		Assert.True(body().animation.IsPlaying("HideScrollCover"));

		// A close tap while the cover is still hiding is ignored; after 0.7s more the tap is
		// accepted and plays its sound.
		GameScene.Tap(body(), "OnCloseButton");
		Assert.True(body().animation.IsPlaying("HideScrollCover"));
		Play.Run(0.7f);
		printed = Play.Printed(() => GameScene.Tap(body(), "OnCloseButton"));
		Assert.Contains("[sound] se_close_button_press", printed);
		Assert.True(body().animation.IsPlaying("ShowScrollCover"));
		// After the accepted close the scroll closes at 0.35s with the body deactivated, slides
		// out at 0.95s, and only at 1.25s calls the close delegate once and destroys the body.
		Play.Run(0.35f);
		Assert.True(animation.IsPlaying("CloseScroll"));
		Assert.False(body().gameObject.activeSelf);
		Play.Run(0.6f);
		Assert.True(animation.IsPlaying("SlidOutScroll"));
		Assert.Equal(0, closed);
		Play.Run(0.3f);
		Assert.Equal(1, closed);
		Assert.Null(body());
	}

	[Fact]
	public void ShopScroll_OpensLoadsTheBodyAndClosesOnItsTimings()
	{
		GameScene scene = Play.Fresh();
		int closed = 0;
		scene.m_shop.Show(delegate { closed++; });
		CheckScroll(scene.m_shop, () => scene.m_shop.gameObject.GetComponentInChildren<UIShopBody>(true), ref closed);

		// UIShopDisplay starts inactive, and Show activates it.
		UIShopDisplay display = new GameObject("ShopDisplay").AddComponent<UIShopDisplay>();
		Assert.False(display.gameObject.activeSelf);
		display.Show();
		Assert.True(display.gameObject.activeSelf);
	}

	[Fact]
	public void SouvenirOffer_ShowRollsTenSouvenirs_BuyGoesToTheStore_CloseHides()
	{
		GameScene scene = Play.Fresh();
		int closed = 0;
		scene.m_souvenirPush.show(delegate { closed++; });
		Assert.True(scene.m_souvenirPush.gameObject.activeSelf);
		// The offer uses the same logo as the tier-6 souvenir bundle case and fills all ten name
		// labels.
		Assert.Equal("packagelogo6", scene.m_souvenirPush.m_uiProductDetial.buyProductLogo.spriteName);
		Assert.All(scene.m_souvenirPush.m_uiProductDetial.m_uiLableNmae, label => Assert.NotEqual(string.Empty, label.text));

		// An unpaid buy leaves the offer open with the pref at 0; a paid one hides it, calls the
		// delegate once and sets the pref.
		GameScene.Tap(scene.m_souvenirPush, "buySouvenirPush");
		Assert.True(scene.m_souvenirPush.gameObject.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("SouvennirPush"));
		Play.Paid(() => GameScene.Tap(scene.m_souvenirPush, "buySouvenirPush"));
		Assert.False(scene.m_souvenirPush.gameObject.activeSelf);
		Assert.Equal(1, closed);
		Assert.Equal(1, PlayerPrefs.GetInt("SouvennirPush"));

		scene.m_souvenirPush.show(delegate { closed++; });
		// Closing by the button also calls the delegate, which brings the count to 2.
		GameScene.Tap(scene.m_souvenirPush, "oncloseclick");
		Assert.False(scene.m_souvenirPush.gameObject.activeSelf);
		Assert.Equal(2, closed);
	}

	[Fact]
	public void VideoReward_HiddenWhenTheSwitchIsOff_AndAPlayedVideoSetsTheBuff()
	{
		// A switch of "0" hides the reward. The variable is reset to null in finally so that later
		// scenes get the default, where the reward is visible.
		System.Environment.SetEnvironmentVariable("VIDEO_AD_SWITCH", "0");
		try { Assert.False(Play.Fresh().m_vedioPush.gameObject.activeSelf); }
		finally { System.Environment.SetEnvironmentVariable("VIDEO_AD_SWITCH", null); }

		GameScene scene = Play.Fresh();
		Assert.True(scene.m_vedioPush.gameObject.activeSelf);
		Assert.False(PersistentManager<AriesGame>.Instance.vedioExpBuff);
		// Tapping the video button hides the offer and sets the buff on the persistent game
		// instance.
		GameScene.Tap(scene.m_vedioPush, "vediobtnclick");
		Assert.False(scene.m_vedioPush.gameObject.activeSelf);
		Assert.True(PersistentManager<AriesGame>.Instance.vedioExpBuff);
	}
}
