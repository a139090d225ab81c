/*
 * Assembles the objects and prefabs the scripts need, then lets a driver act like a player. Build
 * creates the main camera and each UI object. It fills the inspector fields the components read by
 * pointing them at child objects made through Child, Add and Label. It also registers builder
 * methods for the shop body, storage body and item dialog prefabs under their resource paths. Tap
 * and Swipe are the input side: Tap sends a named message only to shown buttons, and Swipe feeds
 * mouse positions frame by frame, so Build must run first because Swipe reads the camera it sets.
 */
using UnityEngine;

/// <summary>
/// The engine's part, in place of its scene and prefab files: builds the scene's objects and the
/// four prefabs with the components and inspector fields that the scripts read, and delivers a
/// player's taps as messages, as tk2d buttons do.
/// </summary>
public class GameScene
{
	/// <summary>
	/// Filled only by Build; Program reaches the shop and the storage through m_shop and m_storage.
	/// </summary>
	public Ekho m_ekho;
	public Console m_console;
	public FPS m_fps;
	public UICashDisplay m_cashDisplay;
	public UIShop m_shop;
	public UIStorage m_storage;
	public UISouvenirPush m_souvenirPush;
	public UIVedioPush m_vedioPush;
	public UISkillButton m_skillButton;
	public UISkillInfoDialog m_skillInfoDialog;
	public recoverBtn m_recoverBtn;
	public CubeGizmo m_cubeGizmo;
	public tk2dUISpriteAnimator m_uiSpriteAnimator;

	public static GameScene Build()
	{
		Frames.Clear();
		GameScene scene = new GameScene();
		// Swipe converts world x to pixels with this camera, so Camera.main must be set before any
		// swipe.
		Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
		Camera.main.transform.position = new Vector3(0, 0, -10);

		GameObject sound = new GameObject("GlobalSoundManager");
		// The three audio sources are on the object before Ekho is added to it.
		for (int i = 0; i < 3; i++)
			sound.AddComponent<AudioSource>();
		scene.m_ekho = sound.AddComponent<Ekho>();

		GameObject console = new GameObject("Console");
		// Both children exist before the Console component is added.
		Add<tk2dTextMesh>(console, "ConsoleText");
		Add<Camera>(console, "ConsoleCamera");
		scene.m_console = console.AddComponent<Console>();

		scene.m_fps = new GameObject("FPS").AddComponent<FPS>();
		// The text mesh sits on the FPS object itself, not on a child.
		scene.m_fps.m_fpsSpriteText = scene.m_fps.gameObject.AddComponent<tk2dTextMesh>();

		scene.m_cashDisplay = new GameObject("CashDisplay").AddComponent<UICashDisplay>();
		// SetDisplayValue writes into this label, so it must be set before any cash is shown.
		scene.m_cashDisplay.m_cashLabel = Label(scene.m_cashDisplay.gameObject, "Cash");

		scene.m_shop = new GameObject("ShopScroll").AddComponent<UIShop>();
		scene.m_shop.gameObject.AddComponent<Animation>();
		// The shop and the souvenir push share one cash display, so an update from either shows in
		// the same label.
		scene.m_shop.m_cashDisplay = scene.m_cashDisplay;

		scene.m_storage = new GameObject("StorageScroll").AddComponent<UIStorage>();
		scene.m_storage.gameObject.AddComponent<Animation>();

		scene.m_souvenirPush = new GameObject("SouvenirPush").AddComponent<UISouvenirPush>();
		scene.m_souvenirPush.m_cashDisplay = scene.m_cashDisplay;
		// The product detail, with its ten grids and ten name labels, is built on a child named
		// ProductDetial.
		scene.m_souvenirPush.m_uiProductDetial = ProductDetial(Child(scene.m_souvenirPush.gameObject, "ProductDetial"));
		// Deactivated after wiring, so Tap treats this object and every child under it as not
		// shown until it is activated.
		scene.m_souvenirPush.gameObject.SetActive(false);

		scene.m_vedioPush = new GameObject("VedioPush").AddComponent<UIVedioPush>();

		GameObject skillButton = new GameObject("SkillButton");
		scene.m_skillButton = skillButton.AddComponent<UISkillButton>();
		scene.m_skillButton.m_ButtonSprite = skillButton.AddComponent<tk2dSprite>();
		scene.m_skillButton.m_button = skillButton.AddComponent<tk2dButton>();
		// The cooldown mask is a child sprite with its own Renderer, separate from the button's
		// sprite.
		scene.m_skillButton.m_cdMask = Add<tk2dSprite>(skillButton, "CDMask");
		scene.m_skillButton.m_cdMask.gameObject.AddComponent<Renderer>();

		GameObject skillInfo = new GameObject("SkillInfoDialog");
		skillInfo.AddComponent<Animation>();
		scene.m_skillInfoDialog = skillInfo.AddComponent<UISkillInfoDialog>();
		scene.m_skillInfoDialog.m_iconSprite = Add<tk2dSprite>(skillInfo, "Icon");
		scene.m_skillInfoDialog.m_lvText = Label(skillInfo, "Level");
		scene.m_skillInfoDialog.m_descText = Label(skillInfo, "Desc");
		scene.m_skillInfoDialog.m_propertyText = Label(skillInfo, "Property");
		scene.m_skillInfoDialog.m_closeBtnText = Label(skillInfo, "CloseText");

		scene.m_recoverBtn = new GameObject("RecoverButton").AddComponent<recoverBtn>();
		scene.m_cubeGizmo = new GameObject("SpawnPoint").AddComponent<CubeGizmo>();
		scene.m_uiSpriteAnimator = new GameObject("UIAnimator").AddComponent<tk2dUISpriteAnimator>();

		// The builder methods themselves are registered, not objects built from them.
		Resources.RegisterPrefab(ResourcePath.ShopBodyObject, ShopBody);
		Resources.RegisterPrefab(ResourcePath.StorageBodyObject, StorageBody);
		// Shop and tome item dialogs share one builder, so both paths give the same layout.
		Resources.RegisterPrefab(ResourcePath.ItemDialogShopObject, ItemDialog);
		Resources.RegisterPrefab(ResourcePath.ItemDialogTomeObject, ItemDialog);
		return scene;
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		// Setting the parent makes the child's activeInHierarchy follow the parent, which is what
		// Tap checks.
		go.transform.parent = parent.transform;
		return go;
	}

	static T Add<T>(GameObject parent, string name) where T : Component, new()
	{
		return Child(parent, name).AddComponent<T>();
	}

	static UILabel Label(GameObject parent, string name)
	{
		return Add<UILabel>(parent, name);
	}

	/// <summary>
	/// Names run from name+0 to name+(count-1), e.g. Grid0 to Grid9 for a count of 10. Each grid's
	/// icon sprite sits on the grid's own object, which is what Program's Shown reads.
	/// </summary>
	static UIInvGrid[] Grids(GameObject parent, string name, int count)
	{
		UIInvGrid[] grids = new UIInvGrid[count];
		for (int i = 0; i < count; i++)
		{
			grids[i] = Add<UIInvGrid>(parent, name + i);
			grids[i].m_iconSprite = grids[i].gameObject.AddComponent<tk2dSprite>();
		}
		return grids;
	}

	static UIProductDetial ProductDetial(GameObject go)
	{
		UIProductDetial detial = go.AddComponent<UIProductDetial>();
		// Ten grids, Grid0 to Grid9, and ten name labels, Name0 to Name9, all direct children of
		// go.
		detial.m_uiInvGrids = Grids(go, "Grid", 10);
		detial.m_uiLableNmae = new UILabel[10];
		for (int i = 0; i < 10; i++)
			detial.m_uiLableNmae[i] = Label(go, "Name" + i);
		detial.coinLable = Label(go, "Coin");
		detial.buyProductLogo = Add<tk2dSprite>(go, "Logo");
		return detial;
	}

	static GameObject ShopBody()
	{
		GameObject root = new GameObject("ShopBody");
		root.AddComponent<Animation>();
		UIShopBody body = root.AddComponent<UIShopBody>();
		body.pro_doubleEXp = Add<BoxCollider>(root, "DoubleEXPProduct");
		body.blackmesh = Child(root, "BlackMesh");
		body.blackmesh.SetActive(false);

		ProductManager manager = root.AddComponent<ProductManager>();
		manager.m_uishopbody = body;
		manager.productGroup = Child(root, "ProductGroup");
		manager.productItem = Child(root, "ProductItem");
		// The product item starts inactive and the product detail is built on it, so taps on the
		// detail's grids are skipped until productItem is activated.
		manager.productItem.SetActive(false);
		manager.m_uiProductDetial = ProductDetial(manager.productItem);
		GameObject group = manager.productGroup;
		// The price and detail labels are children of productGroup, so they are hidden whenever
		// the group is.
		manager.smallcoinPackagePrice = Label(group, "SmallPrice");
		manager.middlecoinPackagePrice = Label(group, "MiddlePrice");
		manager.bigcoinPackagePrice = Label(group, "BigPrice");
		manager.epiceqPackagePrice = Label(group, "EpicPrice");
		manager.uniqueeqPackagePrice = Label(group, "UniquePrice");
		manager.souvenireqPackagePrice = Label(group, "SouvenirPrice");
		manager.doubleEXPPackagePrice = Label(group, "DoubleEXPPrice");
		manager.smallcoinPackageDetail = Label(group, "SmallDetail");
		manager.middlecoinPackageDetail = Label(group, "MiddleDetail");
		manager.bigcoinPackageDetail = Label(group, "BigDetail");
		return root;
	}

	static GameObject StorageBody()
	{
		GameObject root = new GameObject("StorageBody");
		root.AddComponent<Animation>();
		UIStorageBody body = root.AddComponent<UIStorageBody>();
		body.m_uiInventory = Add<UIInventory>(root, "Inventory");
		// Eight inventory grids, Grid0 to Grid7, under the Inventory child.
		body.m_uiInventory.m_invGrids = Grids(body.m_uiInventory.gameObject, "Grid", 8);

		body.m_uiEquipmentUnit = Add<UIEquipmentUnit>(root, "EquipmentUnit");
		body.m_uiEquipmentUnit.m_characterNameLabel = Label(body.m_uiEquipmentUnit.gameObject, "Name");
		body.m_uiEquipmentUnit.m_comparingLabel = Label(body.m_uiEquipmentUnit.gameObject, "Comparing");
		// Three slots, indexed as weapon, armor and trinket, because UIEquipmentUnit.Display casts
		// each slot index to EquipmentType.
		body.m_uiEquipmentUnit.m_slots = Grids(body.m_uiEquipmentUnit.gameObject, "Slot", 3);

		body.m_invTabs = Add<UIInvTabs>(root, "Tabs");
		body.m_weaponTabLabel = Label(body.m_invTabs.gameObject, "WeaponTab");
		body.m_armorTabLabel = Label(body.m_invTabs.gameObject, "ArmorTab");
		body.m_trinketTabLabel = Label(body.m_invTabs.gameObject, "TrinketTab");

		body.m_swipeDector = Add<UISwipeDetector>(root, "SwipeArea");
		// A 400 by 300 collider marks the swipe area on the UISwipeDetector's object.
		body.m_swipeDector.gameObject.AddComponent<BoxCollider>().size = new Vector3(400, 300, 1);

		// TutoHelper reaches this finger through TutorialFinger.s_current, which TutorialFinger's
		// Awake sets.
		TutorialFinger finger = Add<TutorialFinger>(root, "TutorialFinger");
		finger.m_finger = Child(finger.gameObject, "Finger");
		// The finger stays hidden until TutorialFinger.Show activates it.
		finger.m_finger.SetActive(false);
		return root;
	}

	static GameObject ItemDialog()
	{
		GameObject root = new GameObject("ItemDialog");
		UIItemDialog dialog = root.AddComponent<UIItemDialog>();
		dialog.m_iconSprite = Add<tk2dSprite>(root, "Icon");
		dialog.m_nameLabel = Label(root, "Name");
		// The function button is a bare child object with its label under it; Program passes it to
		// Tap, so hiding it blocks the press.
		dialog.m_functionButton = Child(root, "FunctionButton");
		dialog.m_functionButtonLabel = Label(dialog.m_functionButton, "Text");
		return root;
	}

	/// <summary>
	/// A tap on a button that sends the message to the target; a button that is not shown takes no tap.
	/// </summary>
	public static void Tap(Component target, string message, GameObject button = null)
	{
		// Without a separate button, the target's own object is the one checked for being shown.
		button = button ?? target.gameObject;
		// The log line is written whether or not the message is sent.
		System.Console.WriteLine("> tap " + button.name + (button.activeInHierarchy ? string.Empty : " (not shown)"));
		if (button.activeInHierarchy)
			target.SendMessage(message);
	}

	/// <summary>
	/// A press dragged from one world x to another at the screen's middle height, a frame a step.
	/// </summary>
	public static void Swipe(float fromX, float toX)
	{
		Camera camera = Camera.main;
		Input.SetMouseButton(true);
		// The step is a quarter of the distance, so five positions are visited: for -100 to 100, x
		// is -100, -50, 0, 50 and 100. toX must be greater than fromX; when it is less, the loop
		// body never runs.
		for (float x = fromX; x <= toX; x += (toX - fromX) / 4f)
		{
			// An orthographic camera shows 2 × orthographicSize world units over its pixel height,
			// so pixelHeight / (2 × orthographicSize) is pixels per world unit. With the camera at
			// x 0, x = 0 lands at the screen centre; pixelHeight 600 and size 300 give one pixel
			// per unit, so x = -100 lands 100 pixels left of centre.
			Input.mousePosition = new Vector3(camera.pixelWidth / 2f + x * camera.pixelHeight / (2f * camera.orthographicSize), camera.pixelHeight / 2f, 0);
			Frames.Step(1f / 30f);
		}
		Input.SetMouseButton(false);
		// The release gets a frame of its own after the last held position.
		Frames.Step(1f / 30f);
	}
}
