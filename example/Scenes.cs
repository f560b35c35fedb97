// The build list: each scene built from the scripts, with the values the editor's inspector would give
// them. Art and sounds are blank named placeholders; templates (prefabs) live in no scene.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The order of this list sets each scene's index: Engine.SetLevels stores it as given,
	/// Engine.Load finds a scene by name and throws ArgumentException for a name not listed, and
	/// Game.Status turns Application.loadedLevel back into a name by indexing this array.
	/// </summary>
	public static readonly (string name, System.Action build)[] BuildList =
	{
		("mainMenu", MainMenu), ("toonselection", ToonSelection), ("mapSelection", MapSelection), ("weapons", Weapons), ("level5blue", Level5Blue)
	};

	/// <summary>
	/// The parent is set before localPosition, so the position is relative to the parent when there
	/// is one; without a tag argument the object is "Untagged".
	/// </summary>
	static GameObject Make(string name, Vector3 at, Transform parent = null, string tag = "Untagged")
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.parent = parent;
		g.transform.localPosition = at;
		return g;
	}

	/// <summary>
	/// Each placeholder is a 1×1 texture whose only distinguishing trait is its name.
	/// </summary>
	static Texture2D Art(string name) { return new Texture2D(1, 1) { name = name }; }

	/// <summary>
	/// The names are numbered from zero, so Art("weapon", 4) gives weapon0 to weapon3; a count of 0
	/// gives an empty array.
	/// </summary>
	static Texture[] Art(string name, int count)
	{
		var all = new Texture[count];
		for (int i = 0; i < count; i++) all[i] = Art(name + i);
		return all;
	}

	/// <summary>
	/// The length in samples is seconds × 44100 truncated to an int, mono at 44100 Hz: 0.5 s gives
	/// 22050 samples and 120 s gives 5,292,000.
	/// </summary>
	static AudioClip Sound(string name, float seconds) { return AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false); }

	/// <summary>A touch button: a collider, a renderer and an AudioSource, nearer the camera than what lies behind it.</summary>
	static GameObject Button(string name, float x, float y, Transform parent = null, string tag = "Untagged", float scaleX = 1, float scaleZ = 1)
	{
		var g = Make(name, new Vector3(x, y, -5), parent, tag);
		g.transform.localScale = new Vector3(scaleX, 1, scaleZ);
		// Each collider extent is divided by the matching scale, so size × scale stays 3 on x and
		// 1 on z; for a tile at 0.72 the x size is about 4.17.
		g.AddComponent<Collider>().size = new Vector3(3 / scaleX, 3, 1 / scaleZ);
		g.AddComponent<Renderer>();
		g.AddComponent<AudioSource>();
		return g;
	}

	static void MainCamera(Transform parent)
	{
		// Placed at y 3 and z -10, behind the buttons at z -5 and the level's background at z 10.
		Make("Main Camera", new Vector3(0, 3, -10), parent, "MainCamera").AddComponent<Camera>().orthographicSize = 8;
	}

	/// <summary>
	/// Every scene builds its own manager, because Engine.Load removes the previous scene's unkept
	/// root objects; only the shop passes a starting amount other than 250.
	/// </summary>
	static void GameManager(int money = 250)
	{
		var g = Make("gameManager", Vector3.zero, null, "gameManager");
		g.AddComponent<AudioSource>();
		// Fields are assigned after AddComponent, and during a scene build Engine.Added wakes
		// nothing, so Awake sees these values once Load wakes the whole scene.
		var m = g.AddComponent<gameManager>();
		m.playerMoney = money;
		m.guiStyle = new GUIStyle();
		m.cashSound = Sound("cash", 0.5f);
		m.ammoSound = Sound("ammo", 0.5f);
		m.spawnPoint = Make("spawnPoint", Vector3.zero, g.transform).transform;
		// Turned about y, and the player and the camera rig spawn turned with it: transform.right then points
		// back, so attackScript's shots fly the way the player faces.
		m.spawnPoint.localRotation = Quaternion.Euler(0, 180, 0);
		// Slot 0 holds the player template and slot 1 the camera rig template.
		m.playerPrefab[0] = Player();
		m.playerPrefab[1] = Rig();
		m.blueweaponTextures = Art("blueWeapon", 12);
	}

	/// <summary>
	/// Everything made under t here belongs to the template, which stays out of the scene until
	/// instantiated.
	/// </summary>
	static Transform Player()
	{
		var p = Engine.Prefab("Player");
		p.tag = "Player";
		var t = p.transform;
		t.localScale = new Vector3(1.7f, 1, 1);
		p.AddComponent<CharacterController>().size = new Vector3(1, 3, 1);
		p.AddComponent<Animation>();
		p.AddComponent<AudioSource>();
		p.AddComponent<Renderer>();
		p.AddComponent<Walker>();
		p.AddComponent<PlayerWalker>();
		Make("Head", new Vector3(0, 1.2f, 0), t).AddComponent<Renderer>();
		Make("Arm3", new Vector3(-0.3f, 0.3f, 0), t).AddComponent<Renderer>();
		var attack = p.AddComponent<attackScript>();
		attack.projectileFire = Bullet();
		attack.soundShoot = new[] { Sound("handgunShot", 0.3f), Sound("shotgunShot", 0.6f), Sound("rifleShot", 0.2f) };
		attack.bulletShell = new[] { Shell("shotgunShell"), Shell("bulletShell") };
		// Both points lie on local -x, the side the existing note says the player faces once
		// spawned turned, so shots leave from in front of him.
		attack.ShotPoint = Make("ShotPoint", new Vector3(-1, 0.5f, 0), t).transform;
		attack.bulletSpawner = Make("bulletSpawner", new Vector3(-0.3f, 0.5f, 0), t).transform;
		var life = p.AddComponent<playerlifebar>();
		life.bgImage = Art("lifeBarBack");
		life.fgImage = Art("lifeBar");
		life.guistyle = new GUIStyle();
		// Passing false leaves the death title without destroyBlood, so it does not shrink away.
		life.goPrefab = Splash("gameOverTitle", false);
		life.tittleSpawner = Make("titleSpawner", new Vector3(0, 5, 1), t).transform;
		// Three blood points are stacked at y 0, 0.5 and 1 at z 0.5, each paired with its own
		// prefab, playerBlood0 to playerBlood2.
		for (int i = 0; i < 3; i++)
		{
			life.spawnPoints[i] = Make("bloodPoint" + i, new Vector3(0, 0.5f * i, 0.5f), t).transform;
			life.bloodPrefab[i] = Splash("playerBlood" + i, true);
		}
		life.gutPrefab = Splash("playerGuts", true);
		life.gutspawnPoints = Make("gutPoint", new Vector3(0, 1, 0.5f), t).transform;
		life.headTexture = Art("playerDeadHead");
		life.headExplodes = Sound("headExplodes", 1);
		return t;
	}

	/// <summary>
	/// A bullet is a Rigidbody with a 0.5 trigger cube, tagged "bullet" for scripts that look it up
	/// by tag.
	/// </summary>
	static Transform Bullet()
	{
		var b = Engine.Prefab("bullet");
		b.tag = "bullet";
		b.AddComponent<Renderer>();
		b.AddComponent<Rigidbody>();
		var c = b.AddComponent<Collider>();
		c.isTrigger = true;
		c.size = new Vector3(0.5f, 0.5f, 0.5f);
		b.AddComponent<blueShoot>();
		b.AddComponent<fixBullet>();
		return b.transform;
	}

	static Transform Shell(string name)
	{
		var s = Engine.Prefab(name);
		s.AddComponent<Renderer>();
		s.AddComponent<Animation>();
		s.AddComponent<randomAni>();
		s.AddComponent<destroyItems>();
		return s.transform;
	}

	/// <summary>Blood, guts or the death title: a renderer, and destroyBlood for what shrinks away.</summary>
	static Transform Splash(string name, bool shrinks)
	{
		var s = Engine.Prefab(name);
		s.AddComponent<Renderer>();
		if (shrinks) s.AddComponent<destroyBlood>();
		return s.transform;
	}

	/// <summary>
	/// Each call makes a separate trigger template that carries the pickup behaviour T, which is
	/// money, ammo or health in this file.
	/// </summary>
	static Transform Pickup<T>(string name) where T : MonoBehaviour
	{
		var p = Engine.Prefab(name);
		p.AddComponent<Renderer>();
		p.AddComponent<Collider>().isTrigger = true;
		p.AddComponent<T>();
		return p.transform;
	}

	/// <summary>
	/// The HUD buttons and weapon display are children of the turned view, so they stay in the same
	/// place relative to the camera as the rig moves.
	/// </summary>
	static Transform Rig()
	{
		var r = Engine.Prefab("cameraRig");
		r.tag = "camera";
		r.AddComponent<cameraFollow>();
		// The rig spawns turned (see GameManager); its view turns back so the camera and the HUD face the scene.
		var t = Make("view", Vector3.zero, r.transform).transform;
		t.localRotation = Quaternion.Euler(0, 180, 0);
		MainCamera(t);
		Button("leftButton", -11, -3, t, "controlLeft").AddComponent<hudControlLeft>();
		Button("rightButton", -7, -3, t, "controlRight").AddComponent<hudControlRight>();
		Button("attackButton", 11, -3, t, "controlAttack").AddComponent<hudControlAttackButton>();
		Button("pauseButton", 11, 9, t).AddComponent<PauseButton>();
		Button("exitGameHUD", 7, 9, t).AddComponent<exitGameHUD>();
		var hud = Make("weaponHUD", new Vector3(-11, 9, -5), t);
		hud.AddComponent<Renderer>();
		hud.AddComponent<weaponHUD>().weaponTexture = Art("weapon", 4);
		return r.transform;
	}

	/// <summary>
	/// Each call builds a fresh zombie template with its own splashes, points and ammo drop; item
	/// is the extra drop it carries.
	/// </summary>
	static Transform Zombie(Transform item)
	{
		var z = Engine.Prefab("zombie");
		z.tag = "enemy";
		var t = z.transform;
		z.AddComponent<CharacterController>().size = new Vector3(1, 3, 1);
		z.AddComponent<Animation>();
		z.AddComponent<AudioSource>();
		Make("Head", new Vector3(0, 1.2f, 0), t).AddComponent<Renderer>();
		var e = z.AddComponent<enemy>();
		e.gutPrefab[0] = Splash("zombieGuts", true);
		e.gutspawnPoints[0] = Make("gutPoint", new Vector3(0, 0.5f, -0.5f), t).transform;
		// Blood points sit at y 0, 0.5 and 1 at z -0.5, the side opposite the player's points at z
		// 0.5; only slot 0 of the gut and blood prefab arrays is filled.
		for (int i = 0; i < 3; i++) e.spawnPoints[i] = Make("bloodPoint" + i, new Vector3(0, 0.5f * i, -0.5f), t).transform;
		e.bloodPrefab[0] = Splash("zombieBlood", true);
		e.bloodPrefabLeft[0] = Splash("zombieBloodLeft", true);
		e.texture = Art("zombieDeadHead");
		e.itemPrefabs = item;
		e.ammoPrefab = Pickup<ammoScript>("ammoPack");
		// Beside the zombie, clear of its own box, on its far side from the player it faces: the player walks into the drop.
		e.itemspawnPoints = Make("itemPoint", new Vector3(-2, 0, 0), t).transform;
		e.zombieExplodes = Sound("zombieExplodes", 1);
		return t;
	}

	static void MainMenu()
	{
		GameManager();
		MainCamera(null);
		Button("newGameButton", 0, 3).AddComponent<newGameHUD>().soundSelection = Sound("select", 0.3f);
		Button("exitButton", 0, -2).AddComponent<exitButton>().soundSelection = Sound("select", 0.3f);
	}

	static void ToonSelection()
	{
		GameManager();
		MainCamera(null);
		Button("redButton", -7, 3).AddComponent<redbutton>().soundSelection = Sound("select", 0.3f);
		Button("greenButton", 7, 3).AddComponent<greensButton>().soundSelection = Sound("select", 0.3f);
		// The go button starts with blueselected set, and it has its own tag while the two hero
		// buttons stay "Untagged".
		var go = Button("goButton", 0, -3, null, "goButton").AddComponent<goButton>();
		go.blueselected = true;
		go.soundSelection = Sound("select", 0.3f);
		var bio = Make("bioText", new Vector3(0, 9, 0), null, "bioText");
		bio.AddComponent<Renderer>();
		var text = bio.AddComponent<bioText>();
		text.redBioTexture = Art("redBio");
		text.greenBioTexture = Art("greenBio");
	}

	static GameObject Tile(string name, float x, float y) { return Button(name, x, y, null, "Untagged", 0.72f, 0.72f); }

	/// <summary>
	/// Six stage tiles form a grid of three columns at x -8, 0 and 8 and two rows at y 7 and 2,
	/// with the select button below them at y -3.
	/// </summary>
	static void MapSelection()
	{
		GameManager();
		MainCamera(null);
		Tile("stageMZ00", -8, 7).AddComponent<stageMZ00>().equipSound = Sound("equip", 0.3f);
		Tile("stageCO01", 0, 7).AddComponent<stageCO01>().equipSound = Sound("equip", 0.3f);
		Tile("stagePE02", 8, 7).AddComponent<stagePE02>().equipSound = Sound("equip", 0.3f);
		Tile("stageSS03", -8, 2).AddComponent<stageSS03>().equipSound = Sound("equip", 0.3f);
		Tile("stageCY04", 0, 2).AddComponent<stageCY04>().equipSound = Sound("equip", 0.3f);
		Tile("stageSJ05", 8, 2).AddComponent<stageSJ05>().equipSound = Sound("equip", 0.3f);
		Button("stageSelectButton", 0, -3, null, "Untagged", 0.879f, 0.879f).AddComponent<StageSelectButton>().soundSelection = Sound("select", 0.3f);
	}

	/// <summary>
	/// Shop buttons share a row at y 6; with a scale of 1.7 by 0.7 their colliders are about 1.76
	/// by 3 by 1.43.
	/// </summary>
	static GameObject ShopButton(string name, float x) { return Button(name, x, 6, null, "Untagged", 1.7f, 0.7f); }

	/// <summary>Reached only from the editor, as the shop's own scene: its manager holds money to spend.</summary>
	static void Weapons()
	{
		GameManager(2500);
		MainCamera(null);
		ShopButton("weaponNumber00", -9).AddComponent<weaponNumber00>().cashSound = Sound("cash", 0.5f);
		ShopButton("weaponNumber01", -3).AddComponent<weaponNumber01>().cashSound = Sound("cash", 0.5f);
		var handgun = ShopButton("weaponNumber02", 3).AddComponent<weaponNumber02>();
		handgun.cashSound = Sound("cash", 0.5f);
		handgun.equipSound = Sound("equip", 0.3f);
		handgun.soldTexture = Art("sold02");
		var third = ShopButton("weaponNumber03", 9).AddComponent<weaponNumber03>();
		third.cashSound = Sound("cash", 0.5f);
		third.equipSound = Sound("equip", 0.3f);
		third.soldTexture = Art("sold03");
		// At a scale of 0.15 by 0.05 the collider becomes 20 by 3 by 20, so its scaled extent is
		// still 3 by 3 by 1.
		Button("goButtonWeapons", 9, -3, null, "Untagged", 0.15f, 0.05f).AddComponent<goButtonWeapons>().soundSelection = Sound("select", 0.3f);
		var hud = Make("weaponHUD", new Vector3(-9, -3, 0));
		hud.AddComponent<Renderer>();
		hud.AddComponent<weaponHUD>().weaponTexture = Art("weapon", 4);
		var money = Make("moneyCounter", Vector3.zero);
		money.AddComponent<GUITexture>();
		money.AddComponent<moneyCounter>().guiStyle = new GUIStyle();
	}

	/// <summary>
	/// This level builds no camera of its own; the only camera set up for it is inside the rig
	/// template held in the manager's playerPrefab slot 1.
	/// </summary>
	static void Level5Blue()
	{
		GameManager();
		var background = Make("background", new Vector3(0, 3, 10), null, "background");
		background.AddComponent<Renderer>();
		background.AddComponent<backgroundMover>();
		// In the camera's view, in front of the background; it moves along with the player.
		var sign = Make("thankYouSign", new Vector3(0, 5, 5), null, "tySign");
		sign.AddComponent<Renderer>().enabled = false;
		sign.AddComponent<tySign>();
		sign.AddComponent<backgroundMover>();
		var music = Make("backgroundMusic", Vector3.zero);
		// Two minutes of silent mono audio, 5,292,000 samples.
		music.AddComponent<AudioSource>().clip = Sound("stageMusic", 120);
		music.AddComponent<backgroundMusic>();
		Make("zombieCounter", Vector3.zero, null, "zombieCounter").AddComponent<ZombieCountScript>();
		var money = Pickup<moneyScript>("moneyPack");
		var home = Make("enemyHome", Vector3.zero, null, "enemyHome").transform;
		// The spawn points stay level with the player, ahead of him wherever he has walked.
		home.gameObject.AddComponent<cameraFollow>();
		var spawn = home.gameObject.AddComponent<ramdomSpawn>();
		// Relative to enemyHome, which tracks the player's x, zombies enter 12 and 15 units to his
		// right.
		spawn.spawnPoints = new[] { Make("spawnPoint0", new Vector3(12, 0, 0), home).transform, Make("spawnPoint1", new Vector3(15, 0, 0), home).transform };
		// ramdomSpawn takes GameObjects, while spawnMulti below takes Transforms.
		spawn.enemyPrefabs = new[] { Zombie(money).gameObject };
		var multi = Make("spawnMulti", Vector3.zero).AddComponent<spawnMulti>();
		multi.gameObject.AddComponent<cameraFollow>();
		multi.spawnPoints1[0] = Make("multiPoint", new Vector3(14, 0, 0), multi.transform).transform;
		// Two templates that differ only in their drop: a money pack or a health pack.
		multi.zombiePrefabs = new[] { Zombie(money), Zombie(Pickup<heallifeScript>("healthPack")) };
		var cars = Make("carSpawner", Vector3.zero).AddComponent<ramdomCarSpawner>();
		// The car starts at x -40 and its movecar2 target is x 40 at the same y 6 and z 5, a
		// crossing of 80 units.
		cars.spawnPoints = new[] { Make("carStart", new Vector3(-40, 6, 5), cars.transform).transform };
		var car = Engine.Prefab("car");
		car.AddComponent<Renderer>();
		car.AddComponent<movecar2>().pointB = new Vector3(40, 6, 5);
		cars.enemyPrefabs = new[] { car };
		var fade = Make("fadeIn", new Vector3(0, 3, -8), null, "fadeIn");
		fade.AddComponent<Renderer>();
		// Engine.Frame starts only enabled behaviours, so fadeinTexture's Start, which sets the
		// colour to clear, waits until it is enabled.
		fade.AddComponent<fadeinTexture>().enabled = false;
		// Only the tag matters here: the object gets no components beyond its transform.
		Make("bulletCounter", Vector3.zero, null, "bulletCounter");
	}
}
