/*
 * Exercises the storage screen of a fresh GameScene: its scroll timings, moving equipment between
 * the storage grids and the current character's slots, refusing items a character may not wear,
 * tab switching held back by a tutorial, and closing by a right swipe. OpenStorage shows the
 * scroll and waits until the body is loaded and its tabs respond. Tests tell which item a grid or
 * slot holds by its icon sprite name. The Mouse helper feeds raw mouse input one frame at a time
 * to test UISwipeDetector directly.
 */
using UnityEngine;
using Xunit;

public class StorageTests
{
	static UIStorageBody OpenStorage(GameScene scene, Camp.OnUICloseDelegate onClose = null)
	{
		scene.m_storage.Show(onClose);
		// 1.7 seconds covers the 1.05-second body load and the later point at which the tabs start
		// responding and the tutorial finger shows.
		Play.Run(1.7f);
		return scene.m_storage.gameObject.GetComponentInChildren<UIStorageBody>();
	}

	static string Shown(UIInvGrid grid)
	{
		// The icon sprite name identifies the item in a grid or slot, and empty ones show "Empty".
		return grid.m_iconSprite.spriteName;
	}

	[Fact]
	public void StorageScroll_OpensLoadsTheBodyAndClosesOnItsTimings()
	{
		GameScene scene = Play.Fresh();
		int closed = 0;
		scene.m_storage.Show(delegate { closed++; });
		ShopTests.CheckScroll(scene.m_storage, () => scene.m_storage.gameObject.GetComponentInChildren<UIStorageBody>(true), ref closed);
	}

	[Fact]
	public void StoragePage_EquippingAndUnequippingMoveItemsBetweenStorageAndCharacter()
	{
		UIStorageBody body = OpenStorage(Play.Fresh());
		Assert.Equal("武器", body.m_weaponTabLabel.text);
		Assert.Equal("饰品", body.m_trinketTabLabel.text);
		Assert.Equal("Font_chs", body.m_armorTabLabel.font.name);
		UIEquipmentUnit unit = body.m_uiEquipmentUnit;
		UIInvGrid[] grids = body.m_uiInventory.m_invGrids;
		Assert.Equal("武僧", unit.m_characterNameLabel.text);
		Assert.Equal("0100104", Shown(unit.m_slots[0]));
		Assert.Equal(new[] { "0100204", "0100307", "Empty" }, new[] { Shown(grids[0]), Shown(grids[1]), Shown(grids[2]) });

		// Equipping from grid 0 swaps it with the worn weapon: the grids close up from the front,
		// and the old weapon "0100104" is added after "0100307".
		GameScene.Tap(grids[0], "OnGridPressed");
		UIItemDialog dialog = body.gameObject.GetComponentInChildren<UIItemDialog>();
		Assert.Equal(new Vector3(78f, 0f, -5f), dialog.transform.localPosition);
		Assert.True(dialog.m_functionButton.activeSelf);
		Assert.Equal("装备", dialog.m_functionButtonLabel.text);
		// While the dialog is open the unit shows a comparison label, which is cleared once the
		// item is equipped.
		Assert.Equal("玄铁刀", unit.m_comparingLabel.text);
		string printed = Play.Printed(() => GameScene.Tap(dialog, "OnFunctionButton", dialog.m_functionButton));
		Assert.Contains("[sound] se_equip", printed);
		Assert.Null(body.gameObject.GetComponentInChildren<UIItemDialog>());
		Assert.Equal("0100204", Shown(unit.m_slots[0]));
		Assert.Equal(new[] { "0100307", "0100104", "Empty" }, new[] { Shown(grids[0]), Shown(grids[1]), Shown(grids[2]) });
		Assert.Equal(string.Empty, unit.m_comparingLabel.text);

		// A slot dialog opens on the other side with an unequip label; using it leaves the slot
		// empty, unequips the character's weapon and puts the item at the end of storage, in grid
		// 2.
		GameScene.Tap(unit.m_slots[0], "OnGridPressed");
		dialog = body.gameObject.GetComponentInChildren<UIItemDialog>();
		Assert.Equal(new Vector3(-78.5f, 0f, -6f), dialog.transform.localPosition);
		Assert.Equal("卸下", dialog.m_functionButtonLabel.text);
		GameScene.Tap(dialog, "OnFunctionButton", dialog.m_functionButton);
		Assert.Equal("Empty", Shown(unit.m_slots[0]));
		Assert.False(SLWiz.GetSave().m_characterList[0].IsEquiping(Equipment.EquipmentType.Weapon));
		Assert.Equal("0100204", Shown(grids[2]));
	}

	[Fact]
	public void StoragePage_AnItemTheCharacterMayNotWearIsRefused_AndAnotherCharacterRefreshesTheDialog()
	{
		UIStorageBody body = OpenStorage(Play.Fresh());
		UIEquipmentUnit unit = body.m_uiEquipmentUnit;
		UIInvGrid[] grids = body.m_uiInventory.m_invGrids;
		// Grid 1 is greyed out for the first character, and its dialog hides the function button.
		Assert.Equal(Color.gray, grids[1].m_iconSprite.color);
		GameScene.Tap(grids[1], "OnGridPressed");
		UIItemDialog dialog = body.gameObject.GetComponentInChildren<UIItemDialog>();
		Assert.False(dialog.m_functionButton.activeSelf);

		// Calling EquipItem directly is still refused: it returns false and plays a warning, the
		// storage count stays 4 and the slot is unchanged.
		string printed = Play.Printed(() => Assert.False(body.EquipItem(dialog.DisplayingEquipment())));
		Assert.Contains("[sound] se_warn", printed);
		Assert.Equal(4, SLWiz.GetSave().m_storage.Count);
		Assert.Equal("0100104", Shown(unit.m_slots[0]));

		// Switching character refreshes the open dialog and the grey state. The second character
		// has an empty weapon slot and may wear the item, and switching back hides the button
		// again.
		GameScene.Tap(unit, "OnNextCharacter");
		Assert.Equal("游侠", unit.m_characterNameLabel.text);
		Assert.Equal("Empty", Shown(unit.m_slots[0]));
		Assert.True(dialog.m_functionButton.activeSelf);
		Assert.Equal(Color.white, grids[1].m_iconSprite.color);
		GameScene.Tap(unit, "OnPreviousCharacter");
		Assert.Equal("武僧", unit.m_characterNameLabel.text);
		Assert.False(dialog.m_functionButton.activeSelf);

		// Closing the dialog plays its sound and clears the comparison label.
		printed = Play.Printed(() => GameScene.Tap(dialog, "OnCloseButton"));
		Assert.Contains("[sound] se_close_tome", printed);
		Assert.Equal(string.Empty, unit.m_comparingLabel.text);
	}

	[Fact]
	public void StoragePage_TabsSwitchOnceEnabled_AndTheTutorialRunsOnce()
	{
		GameScene scene = Play.Fresh();
		scene.m_storage.Show(null);
		// Only 1.2 seconds pass, so the armor tap is ignored: grid 0 still shows the weapon tab's
		// first item, and the finger is hidden.
		Play.Run(1.2f);
		UIStorageBody body = scene.m_storage.gameObject.GetComponentInChildren<UIStorageBody>();
		UIInvGrid[] grids = body.m_uiInventory.m_invGrids;
		GameScene.Tap(body.m_invTabs, "OnArmorTab");
		Assert.Equal("0100204", Shown(grids[0]));
		Assert.False(TutorialFinger.s_current.m_finger.activeSelf);

		// At 1.7 seconds in total the finger shows and the tabs switch, with armor at index 1.
		Play.Run(0.5f);
		Assert.True(TutorialFinger.s_current.m_finger.activeSelf);
		GameScene.Tap(body.m_invTabs, "OnArmorTab");
		Assert.Equal(1, body.m_invTabs.CurrnetTabIndex());
		Assert.Equal(new[] { "0100404", "Empty" }, new[] { Shown(grids[0]), Shown(grids[1]) });
		GameScene.Tap(body.m_invTabs, "OnTrinketTab");
		Assert.Equal("0100807", Shown(grids[0]));

		// A scene from GameScene.Build rather than Play.Fresh opens storage without the finger, so
		// the tutorial runs only once.
		OpenStorage(GameScene.Build());
		Assert.False(TutorialFinger.s_current.m_finger.activeSelf);
	}

	[Fact]
	public void StoragePage_SwipingRightClosesItOnce()
	{
		int closed = 0;
		UIStorageBody body = OpenStorage(Play.Fresh(), delegate { closed++; });
		// A swipe from -100 to 100 plays the close sound exactly once and starts the close. The
		// 1.3-second wait covers the 1.25-second close sequence from CheckScroll, so the delegate
		// has run once.
		string printed = Play.Printed(() => GameScene.Swipe(-100f, 100f));
		Assert.Equal(1, Play.Count(printed, "se_close_button_press"));
		Assert.True(body.animation.IsPlaying("ShowScrollCover"));
		Play.Run(1.3f);
		Assert.Equal(1, closed);
	}

	static void Mouse(bool held, float worldX)
	{
		Input.SetMouseButton(held);
		// worldX is a pixel offset from the camera's centre, and the pointer stays at mid-height.
		Input.mousePosition = new Vector3(Camera.main.pixelWidth / 2f + worldX, Camera.main.pixelHeight / 2f, 0f);
		// Each call steps one frame of 1/32 second, so the detector sees each position in a
		// separate frame.
		Frames.Step(1f / 32f);
	}

	[Fact]
	public void Swipe_APressDraggedRightOnTheColliderCallsTheDelegate()
	{
		UISwipeDetector detector = OpenStorage(Play.Fresh()).m_swipeDector;
		int swiped = 0;
		detector.SetOnSwipeRightDelegate(delegate { swiped++; });
		// Dragging left to -30 fires nothing, and continuing to 20, right of the press point,
		// fires once while the button is still held.
		Mouse(true, 0f);
		Mouse(true, -30f);
		Assert.Equal(0, swiped);
		Mouse(true, 20f);
		Assert.Equal(1, swiped);
		Mouse(false, 20f);
		// After release, a new press at 40 with no drag fires nothing more.
		Mouse(true, 40f);
		Assert.Equal(1, swiped);
		Mouse(false, 40f);
	}
}
