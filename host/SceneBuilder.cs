// The scene of the game, built headless on the engine stand-in: what Unity would load from the scene file and the
// prefab assets. Only what the game's code looks up: the MainController object with its managers as children
// (GetComponentInChildren), the components that share an object (GetComponent), the children found by name
// (transform.Find), the canvas with its boards, the inspector fields, and the prefabs that the makers Instantiate.
// Art is missing: materials, sprites and fonts are blank and named.
using System;
using System.Reflection;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build is the one public entry; every other member is a step it calls or a helper, and _prefabs
/// is the only state they share, set near the top of Build before any Prefab or UIPrefab call needs
/// it.
/// </summary>
public static class SceneBuilder
{
	// prefab assets: active objects parked under an inactive holder, so nothing of them runs, and their copies
	// (which have no parent) come out active, as copies of Unity's prefab assets do
	private static Transform _prefabs;

	// a new scene: the engine is cleared, everything is built, then MainController wakes up (Awake → InitAll)
	public static MainController Build()
	{
		// as a new start of the app: no object, tween or static state of the game left from a scene before
		Engine.Clear();
		// Tweens left running from an earlier build would otherwise keep moving old objects or
		// call back into game code during this one.
		DOTween.KillAll();
		// Cleared so that nothing reaches the MainController of an earlier build through Instance
		// before the new one wakes at the end of Build.
		MainController.Instance = null;
		// Both names must be non-public static fields of Purchaser: for any other name GetField
		// gives null, the SetValue call then throws, and the build stops.
		foreach (string name in new[] { "m_StoreController", "m_StoreExtensionProvider" }) {
			typeof(Purchaser).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}

		// Made before anything else, because every Prefab and UIPrefab call below parents its
		// object under _prefabs.
		GameObject holder = new GameObject("Prefabs");
		holder.SetActive(false);
		_prefabs = holder.transform;

		// the root stays inactive while it is built, as a scene being loaded: no Awake before the end
		GameObject root = new GameObject("MainController");
		root.SetActive(false);
		// The canvas is a root of its own, not a child of the MainController object, so lookups in
		// the managers' children never reach the UI; MainController gets it only through the
		// canvas field set below.
		GameObject canvas = BuildCanvas();

		// Components added to objects under the inactive root get no Awake yet, so all the
		// managers exist before any of them wakes.
		BuildManagers(root.transform);

		// Added last, once every child and field it may look up exists; it stays asleep while root
		// is inactive.
		MainController main = root.AddComponent<MainController>();
		// Set before activation, since the Awake that activating root triggers may already need
		// the canvas.
		main.canvas = canvas;

		// The canvas wakes first, so the components of its boards have run their Awake before
		// MainController's Awake and InitAll at the next line.
		canvas.SetActive(true);
		root.SetActive(true);
		return main;
	}

	#region managers (children of the MainController object)

	/// <summary>
	/// Each call adds one child of root, in this order; that sibling order is the order in which
	/// GetComponentInChildren and transform.Find walk the children.
	/// </summary>
	private static void BuildManagers(Transform root)
	{
		// BuyDataManager and Purchaser share the one Buy object, so each reaches the other with
		// GetComponent.
		Child(root, "Buy").AddComponent<BuyDataManager>().gameObject.AddComponent<Purchaser>();
		Child(root, "Ads").AddComponent<AdsManager>();
		Child(root, "Ranking").AddComponent<RankingManager>();
		Child(root, "Notify").AddComponent<NotifyManager>();
		Child(root, "Social").AddComponent<SocialManager>();
		Child(root, "Save").AddComponent<SaveManager>();
		Child(root, "Analytics").AddComponent<AnalyticsDataManager>();
		Child(root, "Input").AddComponent<InputController>();
		Child(root, "Time").AddComponent<TimeManager>();
		// The material and color fields are filled here, before any Awake, as the inspector would
		// have them at load.
		BuildMaterials(Child(root, "Materials").AddComponent<MaterialManager>());
		BuildColors(Child(root, "UIColors").AddComponent<UIColorManager>());
		Child(root, "RateUs").AddComponent<RateUsManager>();

		// The three gifts stand in a row at x -12, 8 apart in z (-6, -14, -22); each trigger box
		// spans 1.5 either side, e.g. z -7.5 to -4.5 for the first, so no two boxes touch.
		BuildGift<TheaterController>(root, "Theater", new Vector3(-12f, 0f, -6f));
		BuildGift<BonusController>(root, "Bonus", new Vector3(-12f, 0f, -14f));
		BuildGift<SpGiftController>(root, "SpGift", new Vector3(-12f, 0f, -22f));

		Child(root, "Lang").AddComponent<LangManager>();
		BuildCamera(root);
		Child(root, "Indicator").AddComponent<IndicatorController>();
		BuildEnemyMaker(root);
		BuildCityMaker(root);
		BuildBulletMaker(root);
		BuildParticleMaker(root);
		BuildPowerObjectMaker(root);
		BuildMuzzleDataManager(root);
		Child(root, "HitTest").AddComponent<HitTestManager>();
		Child(root, "Items").AddComponent<ItemManager>();
		BuildPlayerMaker(root);
		BuildBackGround(root);
		BuildPursuer(root);
		BuildYardLine(root);
		BuildSoundMaker(root);
		GameObject light = Child(root, "Light");
		light.transform.eulerAngles = new Vector3(55f, -50f, 0f);
		light.AddComponent<LightController>();
		FontManager fonts = Child(root, "Fonts").AddComponent<FontManager>();
		// The three fonts are blank and carry only their names, like the materials and sprites.
		fonts.fontNumber = new Font("FontNumber");
		fonts.fontNumberAnim = new Font("FontNumberAnim");
		fonts.fontTextAnim = new Font("FontTextAnim");
	}

	private static void BuildMaterials(MaterialManager manager)
	{
		// Every public instance field of type Material gets a blank material named after the
		// field; array fields are not of that type and are skipped here.
		foreach (FieldInfo f in typeof(MaterialManager).GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			if (f.FieldType == typeof(Material)) {
				f.SetValue(manager, Mat(f.Name));
			}
		}
		// The woods array is not matched by the loop above, so its three entries are made by hand.
		manager.woods = new[] { Mat("wood1"), Mat("wood2"), Mat("wood3") };
	}

	private static void BuildColors(UIColorManager colors)
	{
		// Fixed values in place of the inspector's; every alpha is 1.
		colors.BLACK = new Color(0.15f, 0.15f, 0.15f, 1f);
		colors.WHITE = new Color(1f, 1f, 1f, 1f);
		colors.PINK = new Color(1f, 0.6f, 0.7f, 1f);
		colors.PINK_VIVIT = new Color(1f, 0.2f, 0.55f, 1f);
		colors.MAZENTA = new Color(0.9f, 0f, 0.6f, 1f);
		colors.BLUE = new Color(0.1f, 0.3f, 0.9f, 1f);
		colors.SKY = new Color(0.3f, 0.75f, 1f, 1f);
		colors.ORANGE = new Color(1f, 0.55f, 0f, 1f);
		colors.RED = new Color(0.9f, 0.1f, 0.1f, 1f);
		colors.PERPLE = new Color(0.55f, 0.2f, 0.8f, 1f);
	}

	// a gift in the yard: its controller, RewardObject, HitObject and trigger box; the model that turns in Contents,
	// and the label
	private static void BuildGift<T>(Transform root, string name, Vector3 pos) where T : MonoBehaviour
	{
		GameObject go = Child(root, name);
		go.transform.localPosition = pos;
		// Center y 1.5 and height 3 put the box from y 0 to y 3, standing on the ground.
		Box(go, new Vector3(0f, 1.5f, 0f), new Vector3(3f, 3f, 3f));
		go.AddComponent<HitObject>();
		go.AddComponent<RewardObject>();
		// The controller goes on after HitObject, RewardObject and the box, which share its object
		// for GetComponent.
		go.AddComponent<T>();
		GameObject contents = Child(go.transform, "Contents");
		// The model holder Contents/Rotate spins about y at speed 100.
		EnemyRotationAttachment rotate = Child(contents.transform, "Rotate").AddComponent<EnemyRotationAttachment>();
		rotate.dimension = DimensionType.Y;
		rotate.speed = 100f;
		GameObject text = Child(go.transform, "Text");
		// The label stands at y 4, just above the top of the box at y 3.
		text.transform.localPosition = new Vector3(0f, 4f, 0f);
		text.AddComponent<TextMesh>();
	}

	private static void BuildCamera(Transform root)
	{
		GameObject rig = Child(root, "PlayerCamera");
		GameObject child = Child(rig.transform, "Child");
		GameObject cam = Child(child.transform, "Camera");
		// The tag is what lets Camera.main find this camera.
		cam.tag = "MainCamera";
		// 24 up and 14 back, tilted 60 degrees down: the view axis (0, -0.87, 0.5) meets the
		// ground after 24 / 0.87 ≈ 27.7 units, at z ≈ -14 + 13.9 ≈ 0, about the rig's own origin.
		cam.transform.localPosition = new Vector3(0f, 24f, -14f);
		cam.transform.localEulerAngles = new Vector3(60f, 0f, 0f);
		cam.AddComponent<Camera>();
		// CameraController sits on the rig, two levels above the Camera, added once those children
		// exist.
		rig.AddComponent<CameraController>();
	}

	private static void BuildEnemyMaker(Transform root)
	{
		GameObject go = Child(root, "EnemyMaker");
		// Alive and Dead are made before the components, for the lookups of children by name.
		Child(go.transform, "Alive");
		Child(go.transform, "Dead");
		go.AddComponent<EnemyPositionManager>();
		// The data managers, the selector and the maker share this object, so they reach each
		// other with GetComponent.
		EnemyDataManager data = go.AddComponent<EnemyDataManager>();
		go.AddComponent<EnemyLevelDataManager>();
		go.AddComponent<EnemyTrainingLevelDataManager>();
		go.AddComponent<EnemyHardLevelDataManager>();
		go.AddComponent<BossLevelDataManager>();
		go.AddComponent<BossHardLevelDataManager>();
		go.AddComponent<EnemySelectManager>();
		go.AddComponent<EnemyMaker>();

		// every enemy prefab field ([SerializeField] protected GameObject go…)
		foreach (FieldInfo f in PrefabFields(typeof(EnemyDataManager))) {
			// Substring(2) drops the go prefix that PrefabFields requires: a field goApache gives
			// the prefab EnemyApache, and the suffix Apache is what is matched against
			// ShootingEnemies.
			f.SetValue(data, EnemyPrefab(f.Name.Substring(2)));
		}
	}

	// the enemies whose data has a muzzle (EnemyDataManager.SetEnemyData: …muzzleData = …)
	private static readonly string[] ShootingEnemies = {
		"HumvieFront", "HumvieRotate", "Apache", "TrooperWalk", "TrooperRun", "Canon", "CanonBarrier",
		"BearMissile", "SharkBig", "NessieBig", "Drone"
	};

	private static GameObject EnemyPrefab(string name)
	{
		// the hit box stands as high as the muzzles of the characters (y 2 to 5)
		GameObject go = Prefab("Enemy" + name);
		// Center y 3 and height 6 give a box from y 0 to y 6.
		Box(go, new Vector3(0f, 3f, 0f), new Vector3(3f, 6f, 3f));
		go.AddComponent<EnemyController>();

		// An exact, case-sensitive match; an enemy whose suffix is not in the list gets no Muzzles
		// child.
		if (Array.IndexOf(ShootingEnemies, name) >= 0) {
			// MuzzleController.SetParams looks for a RotateMuzzleController under its parent's parent (syncAngle)
			GameObject muzzles = Child(go.transform, "Muzzles");
			GameObject muzzle = Child(muzzles.transform, "Muzzle");
			// 3 up, in the middle of the box's height, and 1.5 forward, on its front face since
			// the box is 3 deep.
			muzzle.transform.localPosition = new Vector3(0f, 3f, 1.5f);
			muzzle.AddComponent<MuzzleController>();
			if (name == "Drone") {
				// Only the Drone gets a RotateMuzzle, a direct child of the enemy, which is the
				// muzzle's parent's parent.
				Child(go.transform, "RotateMuzzle").AddComponent<RotateMuzzleController>().speedY = 5f;
			}
		}
		if (name == "Canon") {
			GameObject canon = Child(go.transform, "CanonText");
			// The canon's labels sit 0.5 up and 3 behind the enemy's origin, with a text 4 to each
			// side and the two icons at the middle.
			canon.transform.localPosition = new Vector3(0f, 0.5f, -3f);
			canon.AddComponent<CanonTextController>();
			TextMeshChild(canon.transform, "TextL", new Vector3(-4f, 0f, 0f));
			TextMeshChild(canon.transform, "TextR", new Vector3(4f, 0f, 0f));
			Child(canon.transform, "SpriteIconL").AddComponent<SpriteRenderer>();
			Child(canon.transform, "SpriteIconR").AddComponent<SpriteRenderer>();
		}
		return go;
	}

	private static void BuildCityMaker(Transform root)
	{
		GameObject go = Child(root, "CityMaker");
		Child(go.transform, "Alive");
		Child(go.transform, "Dead");
		go.AddComponent<CityPositionManager>();
		CityMaker maker = go.AddComponent<CityMaker>();

		// a building grows by its scale: a box standing on the ground, twice as high as the building, so that the
		// characters' shots (y 2 to 5) meet the low ones too
		GameObject buil = Prefab("Building");
		// Center y 1 and height 2 give y 0 to 2 at scale 1; a building scaled 3 high spans y 0 to
		// 6 and so covers shots at y 2 to 5.
		Box(buil, new Vector3(0f, 1f, 0f), new Vector3(1f, 2f, 1f));
		buil.AddComponent<BuildingController>();
		maker.prefabBuil = buil;

		GameObject wood = Prefab("Wood");
		Box(wood, new Vector3(0f, 1f, 0f), new Vector3(1f, 2f, 1f));
		wood.AddComponent<WoodController>();
		// Nested children, giving the paths Stem/Mesh and Branch_0/Reaf under the wood.
		Child(Child(wood.transform, "Stem").transform, "Mesh");
		Child(Child(wood.transform, "Branch_0").transform, "Reaf");
		maker.prefabWood = wood;
	}

	private static void BuildBulletMaker(Transform root)
	{
		// Only the holders: the bullet prefabs are filled into MuzzleDataManager instead.
		GameObject go = Child(root, "BulletMaker");
		Child(go.transform, "Alive");
		Child(go.transform, "Dead");
		go.AddComponent<BulletMaker>();
	}

	private static void BuildMuzzleDataManager(Transform root)
	{
		MuzzleDataManager manager = Child(root, "Muzzles").AddComponent<MuzzleDataManager>();
		foreach (FieldInfo f in PrefabFields(typeof(MuzzleDataManager))) {
			// Bullet prefabs keep the bare suffix as their name: a field goX gives a prefab X,
			// whose Mesh child has a material also named X.
			f.SetValue(manager, BulletPrefab(f.Name.Substring(2)));
		}
	}

	private static GameObject BulletPrefab(string name)
	{
		GameObject go = Prefab(name);
		// A cube 0.6 on a side, centred on the bullet's origin.
		Box(go, Vector3.zero, new Vector3(0.6f, 0.6f, 0.6f));
		go.AddComponent<BulletController>();
		Mesh(go.transform, "Mesh", name);
		return go;
	}

	private static void BuildParticleMaker(Transform root)
	{
		ParticleMaker maker = Child(root, "ParticleMaker").AddComponent<ParticleMaker>();
		foreach (FieldInfo f in PrefabFields(typeof(ParticleMaker))) {
			// Each go field gives one prefab, named Particle plus the field's suffix, with a
			// material of that same name on its renderer.
			GameObject go = Prefab("Particle" + f.Name.Substring(2));
			go.AddComponent<ParticleSystem>();
			go.AddComponent<ParticleSystemRenderer>().sharedMaterial = Mat("Particle" + f.Name.Substring(2));
			go.AddComponent<ParticleController>();
			f.SetValue(maker, go);
		}
	}

	private static void BuildPowerObjectMaker(Transform root)
	{
		GameObject go = Child(root, "PowerObjectMaker");
		Child(go.transform, "Alive");
		Child(go.transform, "Dead");
		PowerObjectMaker maker = go.AddComponent<PowerObjectMaker>();
		maker.prefabCoin = PowerObjectPrefab("Coin");
		maker.prefabCoinBig = PowerObjectPrefab("CoinBig");
		maker.prefabItem = PowerObjectPrefab("Item");
	}

	private static GameObject PowerObjectPrefab(string name)
	{
		GameObject go = Prefab(name);
		// Center y 0.5 and size 1.5 give y -0.25 to 1.25.
		Box(go, new Vector3(0f, 0.5f, 0f), new Vector3(1.5f, 1.5f, 1.5f));
		go.AddComponent<PowerObjectController>();
		GameObject rotate = Child(go.transform, "RotateObj");
		EnemyRotationAttachment attach = rotate.AddComponent<EnemyRotationAttachment>();
		attach.dimension = DimensionType.Y;
		// Spins about y at 300, three times the speed of the gifts' models.
		attach.speed = 300f;
		Mesh(rotate.transform, "Mesh", name);
		Child(go.transform, "Particle").AddComponent<ParticleSystem>();
		return go;
	}

	private static void BuildPlayerMaker(Transform root)
	{
		GameObject go = Child(root, "PlayerMaker");
		// The Alive holder sits under Players, while the gacha holders are direct children of
		// PlayerMaker.
		GameObject players = Child(go.transform, "Players");
		Child(players.transform, "Alive");
		Child(go.transform, "PlayerGachas");
		Child(go.transform, "ItemGachas");
		Child(go.transform, "StoreGachas");
		Child(go.transform, "ModeGachas");

		// All these components share the PlayerMaker object; only those whose fields are filled
		// below are kept in locals.
		PlayerDataManager playerData = go.AddComponent<PlayerDataManager>();
		go.AddComponent<ModelPlayerMaker>();
		go.AddComponent<PlayerGachaMaker>();
		go.AddComponent<ItemGachaMaker>();
		go.AddComponent<StoreGachaMaker>();
		ModeGachaMaker modeMaker = go.AddComponent<ModeGachaMaker>();
		go.AddComponent<PlayerMuzzleDataManager>();
		PlayerGachaDataManager playerGachas = go.AddComponent<PlayerGachaDataManager>();
		ItemGachaDataManager itemGachas = go.AddComponent<ItemGachaDataManager>();
		StoreGachaDataManager storeGachas = go.AddComponent<StoreGachaDataManager>();
		go.AddComponent<GachaUnlockDataManager>();
		go.AddComponent<PlayerMaker>();

		// every character prefab field (goHuman1, goBear0 … goSpPenguin)
		foreach (FieldInfo f in PrefabFields(typeof(PlayerDataManager))) {
			// The same go prefix stripping: a field goHuman1 gives the prefab PlayerHuman1.
			f.SetValue(playerData, PlayerPrefab(f.Name.Substring(2)));
		}

		// These gacha slots are set directly by name, unlike the enemy and character slots found
		// through PrefabFields.
		playerGachas.goGacha1 = GachaPrefab("PlayerGacha");
		itemGachas.goGacha1 = GachaPrefab("ItemGacha");
		itemGachas.goGachaRare = GachaPrefab("ItemGachaRare");
		storeGachas.goGacha1 = GachaPrefab("StoreGacha");
		storeGachas.goGacha_SpChara = GachaPrefab("StoreGachaSpChara");

		// The mode machine is the common gacha prefab plus a Text at y 6, above the price at y 5,
		// a sprite, and a Cube mesh with material sky.
		GameObject mode = GachaPrefab("ModeGacha");
		TextMeshChild(mode.transform, "Text", new Vector3(0f, 6f, 0f));
		Child(mode.transform, "Sprite").AddComponent<SpriteRenderer>();
		Mesh(mode.transform, "Cube", "sky");
		modeMaker.gachaPrefab = mode;
	}

	private static GameObject PlayerPrefab(string name)
	{
		GameObject go = Prefab("Player" + name);
		// Center y 2 and height 4 give y 0 to 4.
		Box(go, new Vector3(0f, 2f, 0f), new Vector3(2f, 4f, 2f));
		go.AddComponent<PlayerController>();
		// the look, which the models in the gacha machines copy (ModelPlayerController)
		GameObject body = Child(go.transform, "Body");
		Mesh(body.transform, "Mesh", "player");

		// the lives shown over the character in the yard
		GameObject counter = Child(go.transform, "LifeCounter");
		// The counter sits at y 4, the top of the box; its text and sprite sit at the counter's
		// own origin.
		counter.transform.localPosition = new Vector3(0f, 4f, 0f);
		PlayerLifeCounter life = counter.AddComponent<PlayerLifeCounter>();
		life.textMesh = TextMeshChild(counter.transform, "Text", Vector3.zero);
		life.sprite = Child(counter.transform, "Sprite").AddComponent<SpriteRenderer>();
		return go;
	}

	// a gacha machine: its controller is added by its maker; the trigger rect, the price, the item icon
	private static GameObject GachaPrefab(string name)
	{
		GameObject go = Prefab(name);
		// A box 4 on each side from y 0 to 4; the price floats above it at y 5, 2 toward -z.
		Box(go, new Vector3(0f, 2f, 0f), new Vector3(4f, 4f, 4f));
		go.AddComponent<HitObject>();
		GameObject texts = Child(go.transform, "Texts");
		TextMeshChild(texts.transform, "TextPrice", new Vector3(0f, 5f, -2f));
		// StartsWith matches ItemGacha and ItemGachaRare alike; both get the icon at y 4, just
		// under the price.
		if (name.StartsWith("ItemGacha")) {
			GameObject icon = Child(go.transform, "SpriteIcon");
			icon.transform.localPosition = new Vector3(0f, 4f, -2f);
			icon.AddComponent<SpriteRenderer>();
		}
		return go;
	}

	// the stage: its scale is the stage's size (BGRect); the walls on both sides stop the bullets (COLLIDER_BG)
	private static void BuildBackGround(Transform root)
	{
		GameObject go = Child(root, "BackGround");
		go.transform.localScale = new Vector3(120f, 1f, 400f);
		foreach (float side in new[] { -0.5f, 0.5f }) {
			GameObject wall = Child(go.transform, side < 0f ? "WallL" : "WallR");
			wall.tag = "COLLIDER_BG";
			// The wall boxes live in the stage's scaled space: x ±0.5 puts them at ±60 in the
			// world, 0.05 wide becomes 6, depth 1 becomes 400, and center y 5 with height 10 spans
			// y 0 to 10.
			Box(wall, new Vector3(side, 5f, 0f), new Vector3(0.05f, 10f, 1f));
		}
		go.AddComponent<BackGroundController>();
	}

	private static void BuildPursuer(Transform root)
	{
		GameObject go = Child(root, "Pursuer");
		// the line that catches the character: as wide as the stage
		Box(go, new Vector3(0f, 1f, 0f), new Vector3(400f, 2f, 2f));
		PursuerController pursuer = go.AddComponent<PursuerController>();

		// The sprite is kept as a prefab under the holder and handed to the pursuer through
		// prefabSprite.
		GameObject sprite = Prefab("PursuerSprite");
		sprite.AddComponent<SpriteRenderer>();
		sprite.AddComponent<PursuerSpriteController>();
		pursuer.prefabSprite = sprite;
	}

	// the line before the gacha machines where a run begins, and its word
	private static void BuildYardLine(Transform root)
	{
		GameObject go = Child(root, "YardLine");
		Child(go.transform, "Line").AddComponent<SpriteRenderer>();
		TextMeshChild(go.transform, "Text", new Vector3(0f, 0.5f, -2f));
		go.AddComponent<YardLineController>();
	}

	private static void BuildSoundMaker(Transform root)
	{
		SoundMaker sound = Child(root, "Sound").AddComponent<SoundMaker>();
		// Every public instance field of type SeAudioData gets a new, empty one; fields of other
		// types are left as they are.
		foreach (FieldInfo f in typeof(SoundMaker).GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			if (f.FieldType == typeof(SeAudioData)) {
				f.SetValue(sound, new SeAudioData());
			}
		}
	}

	#endregion

	#region canvas

	/// <summary>
	/// Later siblings of a uGUI canvas are drawn over earlier ones, so the order of these calls is
	/// the stacking order, with DebugBord last and on top.
	/// </summary>
	private static GameObject BuildCanvas()
	{
		GameObject canvas = new GameObject("Canvas", typeof(RectTransform));
		// Inactive while built, so no board wakes before Build activates the canvas.
		canvas.SetActive(false);
		Transform c = canvas.transform;

		BuildStoreBord(c);
		BuildOutGame(c);
		BuildScore(c);
		BuildGuid(c);
		BuildIngameUI(c);
		BuildDialogBord(c);
		BuildTextMaker(c);

		DebugBord debug = UI(c, "DebugBord").AddComponent<DebugBord>();
		UIText(debug.transform, "Text");
		return canvas;
	}

	private static void BuildStoreBord(Transform canvas)
	{
		GameObject go = UI(canvas, "StoreBord");
		StoreBord bord = go.AddComponent<StoreBord>();
		GameObject contents = UI(go.transform, "Contents");
		UIText(contents.transform, "Text1");
		UIText(contents.transform, "Text2");
		GameObject buys = UI(contents.transform, "Buys");
		// The buy button's path under the canvas is StoreBord/Contents/Buys/Button, so the command
		// click Buys/Button reaches it; a bare Button would match many.
		UIText(UIButton(buys.transform).transform, "Text");
		UIButton(UI(contents.transform, "Returns").transform);
		bord.contents = contents;
	}

	private static void BuildOutGame(Transform canvas)
	{
		GameObject go = UI(canvas, "OutGame");
		OutGameController outGame = go.AddComponent<OutGameController>();
		// The board fields of OutGameController are found by name through SetField; a wrong name
		// throws MissingFieldException and stops the build.
		SetField(outGame, "_gameOverBord", BuildGameOverBord(go.transform));
		SetField(outGame, "_continueBord", BuildContinueBord(go.transform));
		SetField(outGame, "_titleBord", BuildTitleBord(go.transform));
	}

	private static GameOverBord BuildGameOverBord(Transform parent)
	{
		GameObject go = UI(parent, "GameOverBord");
		GameOverBord bord = go.AddComponent<GameOverBord>();
		// Blank sprites, each named after its field.
		bord.spriteAppStore = BlankSprite("AppStore");
		bord.spriteGooglePlay = BlankSprite("GooglePlay");
		bord.spriteAppliv = BlankSprite("Appliv");
		bord.spriteGameCast = BlankSprite("GameCast");
		bord.spriteShikiishi = BlankSprite("Shikiishi");
		Transform t = go.transform;

		UIText(t, "TextNewTop");
		UIText(t, "TextScore");
		UIText(t, "TextWave");
		GameObject titles = UI(t, "Titles");
		UIImage(titles.transform, "Camera");

		GameObject shares = UI(t, "Shares");
		UIText(shares.transform, "Text1");
		UIText(shares.transform, "Text2");
		GameObject coins = UI(shares.transform, "Coins");
		GameObject coinContents = UI(coins.transform, "Contents");
		UIImage(coinContents.transform, "ImgCoin");
		// The share button lies straight under Shares, at the path
		// OutGame/GameOverBord/Shares/Button.
		UIButton(shares.transform);
		GameObject pic = UI(shares.transform, "ResultPic");
		pic.AddComponent<ResultPicController>();
		UIImage(pic.transform, "ImgTex");

		UIButton(UI(t, "Skips").transform);

		GameObject rateUs = UI(t, "RateUs");
		UIText(rateUs.transform, "Text1");
		UIButton(rateUs.transform);

		GameObject unlock = UI(t, "UnlockMater");
		unlock.AddComponent<UnlockUIBord>();
		UIText(unlock.transform, "Text");
		UIText(unlock.transform, "Score");

		GameObject app = UI(t, "AppStore");
		UIImage(UIButton(app.transform).transform, "ImgBanner");

		GameObject speech = UI(t, "Speech");
		speech.AddComponent<SpeechController>();
		UIText(speech.transform, "Text");

		// the item counts of the result (ResultTextMaker.prefab)
		ResultTextMaker maker = go.AddComponent<ResultTextMaker>();
		// A UI prefab under the holder, with a RectTransform like every object made through UI.
		GameObject resultText = UIPrefab("ResultText");
		resultText.AddComponent<ResultTextController>();
		UIImage(resultText.transform, "Img");
		UIText(resultText.transform, "Number");
		maker.prefab = resultText;
		return bord;
	}

	private static ContinueBord BuildContinueBord(Transform parent)
	{
		GameObject go = UI(parent, "ContinueBord");
		ContinueBord bord = go.AddComponent<ContinueBord>();
		Transform t = go.transform;

		GameObject movies = UI(t, "Movies");
		UIText(movies.transform, "Text1");
		UIText(movies.transform, "Text2");
		UIButton(movies.transform);

		GameObject coins = UI(t, "Coins");
		UIText(coins.transform, "Text1");
		UIText(coins.transform, "Text2");
		GameObject imgs = UI(coins.transform, "Imgs");
		UIText(imgs.transform, "TextCoinCount");
		UIButton(coins.transform);

		// A Skips/Button exists here and in GameOverBord, so a click must name the board too, as
		// in ContinueBord/Skips/Button.
		UIButton(UI(t, "Skips").transform);
		return bord;
	}

	private static TitleBord BuildTitleBord(Transform parent)
	{
		GameObject go = UI(parent, "TitleBord");
		TitleBord bord = go.AddComponent<TitleBord>();
		UIImage(go.transform, "Img");
		UI(go.transform, "Titles");
		return bord;
	}

	// the score, the top score of the mode, the mode tag, the coins and their icon (the target of flying coins,
	// from the top right corner), and the score texts that pop up (AddScoreMaker.prefab)
	private static void BuildScore(Transform canvas)
	{
		GameObject go = UI(canvas, "Score");
		UIText(go.transform, "TextScore");
		UIText(go.transform, "TextTop");
		UIText(go.transform, "TextMode");
		UIText(go.transform, "TextCoin");
		Image coin = UIImage(go.transform, "ImgCoin");
		// Both anchors at (1, 1) pin the icon to the top right corner; the offset puts it 60 left
		// of and 60 below that corner.
		coin.rectTransform.anchorMin = new Vector2(1f, 1f);
		coin.rectTransform.anchorMax = new Vector2(1f, 1f);
		coin.rectTransform.anchoredPosition3D = new Vector3(-60f, -60f, 0f);

		AddScoreMaker addScore = UI(go.transform, "AddScore").AddComponent<AddScoreMaker>();
		GameObject prefab = UIPrefab("AddScoreText");
		prefab.AddComponent<AddScoreController>();
		UIImage(prefab.transform, "Icon");
		UIText(prefab.transform, "Text");
		addScore.prefab = prefab;

		// ScoreController goes on Score itself, once its children exist.
		go.AddComponent<ScoreController>();
	}

	private static void BuildGuid(Transform canvas)
	{
		GameObject go = UI(canvas, "Guid");
		UIText(go.transform, "Text");
		go.AddComponent<GuidController>();
	}

	// the menu between runs: each item a label and a button; the pause button of a run
	private static void BuildIngameUI(Transform canvas)
	{
		GameObject go = UI(canvas, "IngameUI");
		GameObject menus = UI(go.transform, "Menus");
		// Each item's button gets the path IngameUI/Menus/<item>/Button, e.g. click Sound/Button.
		foreach (string item in new[] { "Lang", "Sound", "Steering", "Reminders", "Reviews" }) {
			GameObject one = UI(menus.transform, item);
			UIText(one.transform, "Text");
			UIButton(one.transform);
		}
		GameObject restore = UI(menus.transform, "Restore");
		UIText(restore.transform, "Text1");
		UIText(restore.transform, "Text2");
		UIButton(restore.transform);
		UIButton(UI(menus.transform, "Leaderboard").transform);
		// The pause button is outside Menus, reached with click Pause/Button.
		UIButton(UI(go.transform, "Pause").transform);
		go.AddComponent<IngameUIController>();
	}

	private static void BuildDialogBord(Transform canvas)
	{
		GameObject go = UI(canvas, "DialogBord");
		DialogBord bord = go.AddComponent<DialogBord>();
		GameObject contents = UI(go.transform, "Contents");
		UIText(contents.transform, "Text");
		// Returns/Button exists here and in StoreBord; click DialogBord/Contents/Returns/Button
		// picks this one.
		UIButton(UI(contents.transform, "Returns").transform);
		bord.contents = contents;
	}

	// the words that come and go: the word, an item with its icon, the name of a new character
	private static void BuildTextMaker(Transform canvas)
	{
		GameObject go = UI(canvas, "TextMaker");
		UIText(go.transform, "TextWord");
		GameObject items = UI(go.transform, "Items");
		UIImage(items.transform, "Icon");
		UIText(items.transform, "Text");
		UIText(go.transform, "TextSP");
		go.AddComponent<TextMaker>();
	}

	#endregion

	#region helpers

	private static GameObject Child(Transform parent, string name)
	{
		GameObject go = new GameObject(name);
		// SetParent with false keeps the local values, so a new child sits at its parent's origin
		// with no turn and scale 1, the values the builders above offset from.
		go.transform.SetParent(parent, false);
		return go;
	}

	private static GameObject Prefab(string name)
	{
		return Child(_prefabs, name);
	}

	private static GameObject UI(Transform parent, string name)
	{
		// The RectTransform is given at creation, so the Text and Image added later sit on a UI
		// transform.
		GameObject go = new GameObject(name, typeof(RectTransform));
		go.transform.SetParent(parent, false);
		return go;
	}

	private static GameObject UIPrefab(string name)
	{
		return UI(_prefabs, name);
	}

	private static Text UIText(Transform parent, string name)
	{
		return UI(parent, name).AddComponent<Text>();
	}

	private static Image UIImage(Transform parent, string name)
	{
		return UI(parent, name).AddComponent<Image>();
	}

	// a button object named "Button" (Image + Button), as uGUI makes them
	private static Button UIButton(Transform parent)
	{
		// Every button is named Button; only the names of its parents tell buttons apart in a
		// click path.
		GameObject go = UI(parent, "Button");
		go.AddComponent<Image>();
		return go.AddComponent<Button>();
	}

	private static BoxCollider Box(GameObject go, Vector3 center, Vector3 size)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		// Center and size are local, so they grow with the object's scale, as with the buildings
		// and the stage walls.
		box.center = center;
		box.size = size;
		return box;
	}

	private static GameObject Mesh(Transform parent, string name, string material)
	{
		GameObject go = Child(parent, name);
		// Only a renderer with a named material; no mesh filter or mesh is added.
		go.AddComponent<MeshRenderer>().sharedMaterial = Mat(material);
		return go;
	}

	private static TextMesh TextMeshChild(Transform parent, string name, Vector3 pos)
	{
		GameObject go = Child(parent, name);
		go.transform.localPosition = pos;
		return go.AddComponent<TextMesh>();
	}

	private static Material Mat(string name)
	{
		// Standard shader, white color and black emission, so the blank materials differ only by
		// name.
		Material mat = new Material(Shader.Find("Standard"));
		mat.name = name;
		mat.SetColor("_Color", Color.white);
		mat.SetColor("_EmissionColor", Color.black);
		return mat;
	}

	private static Sprite BlankSprite(string name)
	{
		Texture2D tex = new Texture2D(4, 4);
		// The sprite covers the whole 4 by 4 texture, with its pivot at the bottom left corner.
		Sprite sprite = Sprite.Create(tex, new Rect(0f, 0f, 4f, 4f), Vector2.zero);
		sprite.name = name;
		return sprite;
	}

	// the GameObject fields named go… of a manager (its prefab slots in the inspector)
	private static FieldInfo[] PrefabFields(Type type)
	{
		var list = new System.Collections.Generic.List<FieldInfo>();
		// Public and non-public fields both, since slots may be protected; private fields declared
		// in a base class are not listed by GetFields.
		foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)) {
			// A case-sensitive test on type and name: only GameObject fields whose name starts
			// with go.
			if (f.FieldType == typeof(GameObject) && f.Name.StartsWith("go")) {
				list.Add(f);
			}
		}
		return list.ToArray();
	}

	// an inspector field that is not public ([SerializeField] protected)
	private static void SetField(object target, string name, object value)
	{
		// The walk up the base types finds private fields declared in a base class, which GetField
		// on the derived type does not return.
		for (Type t = target.GetType(); t != null; t = t.BaseType) {
			FieldInfo f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (f != null) {
				f.SetValue(target, value);
				return;
			}
		}
		// Reached only when no class in the chain has the field.
		throw new MissingFieldException(target.GetType().Name, name);
	}

	#endregion
}
