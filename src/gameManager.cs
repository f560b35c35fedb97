/*
 * A persistent singleton that holds score, money, ammo, selections and per-level counters across
 * scene loads. Awake keeps only the first instance. OnLevelWasLoaded spawns the player and camera
 * on scene 4, and OnGUI draws the score on most scenes. Public methods add points, money and
 * sounds. saveData copies the live values into the saved* fields and writes them to PlayerPrefs
 * under fixed keys.
 */
using UnityEngine;

[System.Serializable]
public class gameManager : MonoBehaviour {

	public int zombieskilled;
	public int playerMoney = 250;
	public GUIStyle guiStyle;
	[System.NonSerialized]
	public static int bulletsrem = 300;
	[System.NonSerialized]
	public static int sgbulletsrem = 300;
	[System.NonSerialized]
	public static int rgbulletsrem = 300;
    public string playerScoreTxt;
	public int playerScore;
	public AudioClip cashSound;
	public AudioClip ammoSound;
	public int weaponSelected;
	public Transform spawnPoint;
	public Transform[] playerPrefab = new Transform[6];
	public int charSelected;
	public Texture[] blueweaponTextures = new Texture[12];
	public bool isRifleSelected;
	public bool isShotGunSelected;
	public bool isHandGunSelected = true;
	public bool showScore = true;
	/// <summary>
	/// Defaults to 11, one of the values (6 to 11) for which StageSelectButton loads a scene.
	/// </summary>
	public int stageSelected = 11;
	public int savedLevel;
	public int savedScore;
	public int savedMoney;
	public int savedHGBullets;
	public int savedSGBullets;
	public int savedRGBullets;
	public int savedWeapon;
	public int savedCharacter;
	public int savedlvl6;
	public int savedlvl7;
	public int savedlvl8;
	public int savedlvl9;
	public int savedlvl10;
	public int savedlvl11;
	public int savedlvl12;
	public int savedlvl13;
	public int savedlvl14;
	public int savedlvl15;
	public int savedlvl16;
	public int savedlvl17;
	public int savedTimesShot;
	public int savedAmmoBought;
	public int savedfaBought;
	public int savedweaponsBought;
	public int savedZombiestotal;
	public int Level6Progress;
	public int Level7Progress;
	public int Level8Progress;
	public int Level9Progress;
	public int Level10Progress;
	public int Level11Progress;
	public int Level12Progress;
	public int Level13Progress;
	public int Level14Progress;
	public int Level15Progress;
	public int Level16Progress;
	public int Level17Progress;
	public int m_numZombiesTotal;
	public int ammoBought;
	public int faBought = 1;
	public int weaponsBought;
	public int timesShot;
	public string warningMsg;
	
	[System.NonSerialized]
	public static bool created;
	public bool playerDied;
	
	private Vector2 screenResolution;
	private GameObject go;
	private GameObject player;
	
    public void OnLevelWasLoaded ( int level  ){
		// Each load of scene 4 adds one to Level11Progress, including reloads.
		if (level == 4) Level11Progress++;
		// OnGUI recomputes showScore on every GUI pass from its own scene list (0, 1, 2, 5), so
		// this value holds only until then.
		switch (level) {
		case 0:
		case 1:
		case 2:
		case 3:
			showScore = false;
		break;
		default:
			showScore = true;
		break;
		}
		// Spawning happens only when charSelected is 0.
		if (charSelected == 0 && level == 4) loadCharacter();
	}

    public void Awake ()
    {
	   // The first instance sets the static flag and survives scene loads. Any later copy, such as
	   // one placed in a reloaded scene, destroys itself.
	   if (!created) {
	 	DontDestroyOnLoad(gameObject);
	 	created = true;
	   } else Destroy(gameObject);
	}


    public void Start ()
    {
        // Captured once, and Start runs once for this persistent instance, so the label position
        // keeps the resolution from the first scene.
        screenResolution = new Vector2(Screen.width, Screen.height);
		go = GameObject.FindWithTag("bulletCounter");
		player = GameObject.FindWithTag("Player");
	}

    public void givePoints ()
    {
		// The float sum is truncated: score 10 plus a roll of 4.7 gives 14. Most rolls add 1 to 5.
		playerScore = (int)(playerScore + Random.Range(1f, 6f));
		zombieskilled += 1;
	}

    public void OnGUI ()
    {
		if (Application.loadedLevel == 0 || Application.loadedLevel == 1 
		|| Application.loadedLevel == 2|| Application.loadedLevel == 5) 
		showScore = false; else showScore = true;
		if (showScore) {
			// The clamp keeps the score within the five-digit format; "00000" pads, so 42 shows as
			// "00042".
			if (playerScore > 99999) playerScore = 99999;
			playerScoreTxt = playerScore.ToString("00000");
			// With a 1100 x 1200 screen, x = 1000 - 250 = 750 and y = 100 - 50 = 50.
			GUI.Label(new Rect(screenResolution.x / 1.1f - 250, screenResolution.y / 12 - 50, 250, 50), playerScoreTxt, guiStyle);
		}
	}

    public void giveAmmo ()
    {
		audio.clip = ammoSound;
		audio.Play();
	}

    public void giveMoney ()
    {
		// Truncated like givePoints: 250 + 100.6 becomes 350.
		playerMoney = (int)(playerMoney + Random.Range(86f, 125f));
		audio.clip = cashSound;
		audio.Play();
	}

    public void loadCharacter ()
    {
			playerDied = false;
			// Only entries 0 (player) and 1 (camera) of playerPrefab are used here.
			var thePlayer = Instantiate(playerPrefab[0], spawnPoint.position, spawnPoint.rotation);
			thePlayer.name = "Player";
			var theCam = Instantiate(playerPrefab[1], spawnPoint.position, spawnPoint.rotation);
			theCam.name = "MainCamera";
	}

    public void Update ()
    {
		// On Android, the back button also reports KeyCode.Escape.
		if (Input.GetKeyDown(KeyCode.Escape)) Application.Quit();
	}

    public void saveData ()
    {
		warningMsg = "Messing these values will break your game";
		savedlvl6 = Level6Progress;
		savedlvl7 = Level7Progress;
		savedlvl8 = Level8Progress;
		savedlvl9 = Level9Progress;
		savedlvl10 = Level10Progress;
		savedlvl11 = Level11Progress;
		savedlvl12 = Level12Progress;
		savedlvl13 = Level13Progress;
		savedlvl14 = Level14Progress;
		savedlvl15 = Level15Progress;
		savedlvl16 = Level16Progress;
		savedlvl17 = Level17Progress;
		savedLevel = stageSelected;
		savedScore = playerScore;
		savedMoney = playerMoney;
		savedHGBullets = bulletsrem;
		savedSGBullets = sgbulletsrem;
		savedRGBullets = rgbulletsrem;
		savedCharacter = charSelected;
		savedWeapon = weaponSelected;
		// These statistics are saved only when the live count is at least the saved one, so a
		// saved value never drops: saved 40 and live 12 keeps 40.
		if (savedTimesShot <= timesShot) savedTimesShot = timesShot;
		if (savedAmmoBought <= ammoBought) savedAmmoBought = ammoBought;
		if (savedfaBought <= faBought) savedfaBought = faBought;
		if (savedweaponsBought <= weaponsBought) savedweaponsBought = weaponsBought;
		if (savedZombiestotal <= m_numZombiesTotal) savedZombiestotal = m_numZombiesTotal;
		// The values are set in PlayerPrefs but this method does not call PlayerPrefs.Save; Unity
		// writes them out on a normal quit.
		PlayerPrefs.SetString("Warning", warningMsg); PlayerPrefs.SetInt("Savedlvl6", savedlvl6);
		PlayerPrefs.SetInt("Savedlvl7", savedlvl7);
		PlayerPrefs.SetInt("Savedlvl8", savedlvl8);
		PlayerPrefs.SetInt("Savedlvl9", savedlvl9);
		PlayerPrefs.SetInt("Savedlvl10", savedlvl10);
		PlayerPrefs.SetInt("Savedlvl11", savedlvl11);
		PlayerPrefs.SetInt("Savedlvl12", savedlvl12);
		PlayerPrefs.SetInt("Savedlvl13", savedlvl13);
		PlayerPrefs.SetInt("Savedlvl14", savedlvl14);
		PlayerPrefs.SetInt("Savedlvl15", savedlvl15);
		PlayerPrefs.SetInt("Savedlvl16", savedlvl16);
		PlayerPrefs.SetInt("Savedlvl17", savedlvl17);
		PlayerPrefs.SetInt("SavedLevel", savedLevel);
		PlayerPrefs.SetInt("SavedScore", savedScore);
		PlayerPrefs.SetInt("SavedMoney", savedMoney);
		PlayerPrefs.SetInt("SavedHGBullets", savedHGBullets);
		PlayerPrefs.SetInt("SavedSGBullets", savedSGBullets);
		PlayerPrefs.SetInt("SavedRGBullets", savedRGBullets);
		PlayerPrefs.SetInt("SavedCharacter", savedCharacter);
		PlayerPrefs.SetInt("SavedWeapon", savedWeapon);
		PlayerPrefs.SetInt("M_numZombiesTotal", savedZombiestotal);
		PlayerPrefs.SetInt("AmmoBought", savedAmmoBought);
		PlayerPrefs.SetInt("FaBought", savedfaBought);
		PlayerPrefs.SetInt("WeaponsBought", savedweaponsBought);
		PlayerPrefs.SetInt("TimesShot", savedTimesShot);
	}
}
