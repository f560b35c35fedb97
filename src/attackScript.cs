/*
 * Fires the player's equipped weapon left or right. Start caches the player, its Walker and
 * PlayerWalker components and the tagged game manager, sets up the shootidle animation, and
 * re-textures the arm for one character. checkattack picks direction routines from the two facing
 * flags. Each routine checks the gameManager weapon flags and the static ammo counters, then plays
 * a sound, spawns and pushes a projectile, ejects a shell prefab, plays the recoil clip, spends
 * ammo and counts the shot. Each routine has a handgun/rifle block and a separate shotgun block.
 */
using UnityEngine;

public class attackScript : MonoBehaviour {
	
	public Transform projectileFire;
	public AudioClip[] soundShoot=new AudioClip[3];
	
	public Renderer weaponArm;
	
	/// <summary>
	/// Index 0 is the shell ejected for the shotgun and index 1 the one for rifle and handgun.
	/// Walker.checkLeft sets both to an x scale of -1.
	/// </summary>
	public Transform[] bulletShell=new Transform[2];
	public Transform bulletSpawner;
	
	/// <summary>
	/// The sign of x picks the routine: above zero for attackLeft, below zero for attackRight, and
	/// exactly zero for the two idle routines.
	/// </summary>
	private Vector3 velocity = Vector3.zero;
	private CharacterController controller;
	private Vector3 movement = Vector3.zero;
	private GameObject player;
	private GameObject bulletCounter;
	private GameObject go;
	public Transform ShotPoint;
	private Walker walker;
	private PlayerWalker playerWalker;
	// Use this for initialization
	void Start () 
	{
		controller=(CharacterController)GetComponent(typeof(CharacterController));
		movement=Vector3.zero;
		player=GameObject.FindWithTag("Player");
		bulletCounter=GameObject.FindWithTag("bulletCounter");
		go=GameObject.FindWithTag("gameManager");
		// Both components come from the player object. The left routines mostly test
		// Walker.IsRight and the right ones PlayerWalker.IsRight, so the two flags must agree for
		// only one direction to fire.
		walker=(Walker)player.transform.gameObject.GetComponent(typeof(Walker));
		playerWalker=(PlayerWalker)player.transform.gameObject.GetComponent(typeof(PlayerWalker));
		// Layer 1 with additive blending lets the recoil clip play on top of whatever clip is
		// running on layer 0 instead of replacing it.
		animation["shootidle"].layer=1;
		animation["shootidle"].blendMode=AnimationBlendMode.Additive;
		animation["shootidle"].speed=4.5f;
		// Rifle and shotgun run the recoil clip at 8 instead of 4.5, which is about 1.8 times as
		// fast.
		if(go.GetComponent<gameManager>().isRifleSelected ||
			go.GetComponent<gameManager>().isShotGunSelected)
			animation["shootidle"].speed=8;
		// This applies only to character 0. Weapon 2 takes blueweaponTextures[1] and weapon 3
		// takes [2], one index below the weapon number. Any other weapon keeps the arm's current
		// texture.
		if (go.GetComponent<gameManager>().charSelected == 0)
		{
			if (go.GetComponent<gameManager>().weaponSelected == 2)
			{
				weaponArm = player.transform.Find("Arm3").renderer;
				weaponArm.material.mainTexture = go.GetComponent<gameManager>().blueweaponTextures[1];
			}
			if (go.GetComponent<gameManager>().weaponSelected == 3)
			{
				weaponArm = player.transform.Find("Arm3").renderer;
				weaponArm.material.mainTexture = go.GetComponent<gameManager>().blueweaponTextures[2];
			}
		}
		
	}
	
/// <summary>
/// The four tests are independent ifs, not else branches. If Walker.IsRight is false while
/// PlayerWalker.IsRight is true, both idle routines run and two shots fire in one call.
/// </summary>
public virtual 	void checkattack(){
		
		// velocity is never assigned in this class and stays zero, so only the idle branches can
		// fire.
		//Left
		if(!walker.IsRight)
			attackLeft();
		//Right
		if(playerWalker.IsRight)
			attackRight();
		//LeftIdle
		if(!walker.IsRight && velocity.x==0)
			attackLeftIdle();
		//RightIdle
		if(playerWalker.IsRight && velocity.x==0)
			attackRightIdle();
	}
	
	/// <summary>
	/// Needs velocity.x above zero and a left facing. The first block needs the shotgun unselected
	/// and the second needs it selected, so at most one block fires per call.
	/// </summary>
	public virtual void attackLeft ()
	{
		//If Left
		if(velocity.x > 0 &&
			!walker.IsRight &&
			(go.GetComponent<gameManager>().isRifleSelected ? gameManager.rgbulletsrem : gameManager.bulletsrem)!=0 && !go.GetComponent<gameManager>().isShotGunSelected)
		{
			// The ammo check above reads rgbulletsrem when the rifle is selected and bulletsrem
			// otherwise, so an empty count for the current gun blocks the shot. These counters are
			// static on gameManager and shared by every instance.
			if(go.GetComponent<gameManager>().isHandGunSelected)
			{
				audio.clip=soundShoot[0];
				audio.Play();
			}
			if(go.GetComponent<gameManager>().isRifleSelected)
			{
				audio.clip=soundShoot[2];
				audio.Play();
			}
			Transform clone;
			clone=(Transform)Instantiate(projectileFire, ShotPoint.position, ShotPoint.rotation);
			// The clone is pushed along this object's local right axis with a force of 2500. The
			// right-facing routines use -2500 to send it the other way.
			clone.rigidbody.AddForce(transform.right*2500);
			if(go.GetComponent<gameManager>().isShotGunSelected 
				&& !go.GetComponent<gameManager>().isRifleSelected 
				&& !go.GetComponent<gameManager>().isHandGunSelected)
				Instantiate(bulletShell[0],bulletSpawner.position,bulletSpawner.rotation);
			// Rifle and handgun both eject bulletShell[1].
			if(!go.GetComponent<gameManager>().isShotGunSelected 
				&& go.GetComponent<gameManager>().isRifleSelected 
				&& !go.GetComponent<gameManager>().isHandGunSelected)
				Instantiate(bulletShell[1],bulletSpawner.position,bulletSpawner.rotation);
			if(!go.GetComponent<gameManager>().isShotGunSelected 
				&& !go.GetComponent<gameManager>().isRifleSelected 
				&& go.GetComponent<gameManager>().isHandGunSelected)
				Instantiate(bulletShell[1],bulletSpawner.position,bulletSpawner.rotation);
			// The 0.01 s crossfade brings in the additive recoil clip almost at once.
			animation.CrossFade("shootidle",0.01f);
			// Only the gun that fired spends ammo. For example, a handgun at bulletsrem 1 fires,
			// drops to 0, and the next call is blocked by the ammo check.
			if(go.GetComponent<gameManager>().isHandGunSelected)
				gameManager.bulletsrem--;
			if(go.GetComponent<gameManager>().isRifleSelected)
				gameManager.rgbulletsrem--;
			// timesShot counts every shot, whatever the weapon.
			go.GetComponent<gameManager>().timesShot=go.GetComponent<gameManager>().timesShot+1;
		}

		// Besides ammo, the shotgun block needs the audio source to be idle. A new blast cannot
		// fire until the previous sound ends, so the clip length sets the fire rate. This block
		// tests PlayerWalker.IsRight rather than Walker's flag.
		if(velocity.x > 0 &&
			!playerWalker.IsRight &&
			gameManager.sgbulletsrem!=0 &&
			go.GetComponent<gameManager>().isShotGunSelected && !audio.isPlaying)
		{
			audio.clip=soundShoot[1];
			audio.Play ();
			Transform clone;
			clone=(Transform)Instantiate(projectileFire, ShotPoint.position, ShotPoint.rotation);
			clone.rigidbody.AddForce(transform.right*2500);
			if(go.GetComponent<gameManager>().isShotGunSelected 
				&& !go.GetComponent<gameManager>().isRifleSelected 
				&& !go.GetComponent<gameManager>().isHandGunSelected)
				Instantiate(bulletShell[0],bulletSpawner.position,bulletSpawner.rotation);
			animation.CrossFade("shootidle",0.01f);
			// Each shotgun shot spends one from sgbulletsrem.
			gameManager.sgbulletsrem--;
			go.GetComponent<gameManager>().timesShot=go.GetComponent<gameManager>().timesShot+1;
		}	
	}
	
	/// <summary>
	/// Same steps as attackLeft, but needs velocity.x to equal zero, which is the standing case.
	/// </summary>
	public virtual void attackLeftIdle ()
	{
		//If Idle Left
		if(velocity.x == 0
			&& !walker.IsRight &&
			(go.GetComponent<gameManager>().isRifleSelected ? gameManager.rgbulletsrem : gameManager.bulletsrem)!=0 && !go.GetComponent<gameManager>().isShotGunSelected)
		{
			if(go.GetComponent<gameManager>().isHandGunSelected)
			{
				audio.clip=soundShoot[0];
				audio.Play();
			}
			if(go.GetComponent<gameManager>().isRifleSelected)
			{
				audio.clip=soundShoot[2];
				audio.Play();
			}
			Transform clone;
			clone=(Transform)Instantiate(projectileFire, ShotPoint.position, ShotPoint.rotation);
			clone.rigidbody.AddForce(transform.right*2500);
			if(go.GetComponent<gameManager>().isShotGunSelected 
				&& !go.GetComponent<gameManager>().isRifleSelected 
				&& !go.GetComponent<gameManager>().isHandGunSelected)
				Instantiate(bulletShell[0],bulletSpawner.position,bulletSpawner.rotation);
			if(!go.GetComponent<gameManager>().isShotGunSelected 
				&& go.GetComponent<gameManager>().isRifleSelected 
				&& !go.GetComponent<gameManager>().isHandGunSelected)
				Instantiate(bulletShell[1],bulletSpawner.position,bulletSpawner.rotation);
			if(!go.GetComponent<gameManager>().isShotGunSelected 
				&& !go.GetComponent<gameManager>().isRifleSelected 
				&& go.GetComponent<gameManager>().isHandGunSelected)
				Instantiate(bulletShell[1],bulletSpawner.position,bulletSpawner.rotation);
			animation.CrossFade("shootidle",0.01f);
			if(go.GetComponent<gameManager>().isHandGunSelected)
				gameManager.bulletsrem--;
			if(go.GetComponent<gameManager>().isRifleSelected)
				gameManager.rgbulletsrem--;
			go.GetComponent<gameManager>().timesShot=go.GetComponent<gameManager>().timesShot+1;
		}
		
		// Shares the isPlaying gate with the other shotgun blocks, since all of them use the same
		// audio source.
		if(velocity.x == 0 &&
			!playerWalker.IsRight &&
			gameManager.sgbulletsrem!=0 &&
			go.GetComponent<gameManager>().isShotGunSelected && !audio.isPlaying)
		{
			audio.clip=soundShoot[1];
			audio.Play ();
			Transform clone;
			clone=(Transform)Instantiate(projectileFire, ShotPoint.position, ShotPoint.rotation);
			clone.rigidbody.AddForce(transform.right*2500);
			if(go.GetComponent<gameManager>().isShotGunSelected 
				&& !go.GetComponent<gameManager>().isRifleSelected 
				&& !go.GetComponent<gameManager>().isHandGunSelected)
				Instantiate(bulletShell[0],bulletSpawner.position,bulletSpawner.rotation);
			animation.CrossFade("shootidle",0.01f);
			gameManager.sgbulletsrem--;
			go.GetComponent<gameManager>().timesShot=go.GetComponent<gameManager>().timesShot+1;
		}
		
	}
	
	/// <summary>
	/// Mirror of attackLeft: both blocks need velocity.x below zero and PlayerWalker.IsRight, and
	/// the projectile is pushed with -2500.
	/// </summary>
	public virtual void attackRight ()
	{
		//If Right
		if(velocity.x < 0 &&
			playerWalker.IsRight &&
			(go.GetComponent<gameManager>().isRifleSelected ? gameManager.rgbulletsrem : gameManager.bulletsrem)!=0 && !go.GetComponent<gameManager>().isShotGunSelected)
		{
			if(go.GetComponent<gameManager>().isHandGunSelected)
			{
				audio.clip=soundShoot[0];
				audio.Play();
			}
			if(go.GetComponent<gameManager>().isRifleSelected)
			{
				audio.clip=soundShoot[2];
				audio.Play();
			}
			Transform clone;
			clone=(Transform)Instantiate(projectileFire, ShotPoint.position, ShotPoint.rotation);
			clone.rigidbody.AddForce(transform.right*-2500);
			if(go.GetComponent<gameManager>().isShotGunSelected 
				&& !go.GetComponent<gameManager>().isRifleSelected 
				&& !go.GetComponent<gameManager>().isHandGunSelected)
				Instantiate(bulletShell[0],bulletSpawner.position,bulletSpawner.rotation);
			if(!go.GetComponent<gameManager>().isShotGunSelected 
				&& go.GetComponent<gameManager>().isRifleSelected 
				&& !go.GetComponent<gameManager>().isHandGunSelected)
				Instantiate(bulletShell[1],bulletSpawner.position,bulletSpawner.rotation);
			if(!go.GetComponent<gameManager>().isShotGunSelected 
				&& !go.GetComponent<gameManager>().isRifleSelected 
				&& go.GetComponent<gameManager>().isHandGunSelected)
				Instantiate(bulletShell[1],bulletSpawner.position,bulletSpawner.rotation);
			animation.CrossFade("shootidle",0.01f);
			if(go.GetComponent<gameManager>().isHandGunSelected)
				gameManager.bulletsrem--;
			if(go.GetComponent<gameManager>().isRifleSelected)
				gameManager.rgbulletsrem--;
			go.GetComponent<gameManager>().timesShot=go.GetComponent<gameManager>().timesShot+1;
		}
		
		// Shotgun blocks in every routine share this audio gate, so a shotgun shot in one
		// direction also delays shots in the other.
		if(velocity.x < 0 &&
			playerWalker.IsRight &&
			gameManager.sgbulletsrem!=0 &&
			go.GetComponent<gameManager>().isShotGunSelected && !audio.isPlaying)
		{
			audio.clip=soundShoot[1];
			audio.Play ();
			Transform clone;
			clone=(Transform)Instantiate(projectileFire, ShotPoint.position, ShotPoint.rotation);
			clone.rigidbody.AddForce(transform.right*-2500);
			if(go.GetComponent<gameManager>().isShotGunSelected 
				&& !go.GetComponent<gameManager>().isRifleSelected 
				&& !go.GetComponent<gameManager>().isHandGunSelected)
				Instantiate(bulletShell[0],bulletSpawner.position,bulletSpawner.rotation);
			animation.CrossFade("shootidle",0.01f);
			gameManager.sgbulletsrem--;
			go.GetComponent<gameManager>().timesShot=go.GetComponent<gameManager>().timesShot+1;
		}
	}
	
/// <summary>
/// Idle counterpart of attackRight: needs velocity.x at zero and PlayerWalker.IsRight, and both
/// blocks push with -2500.
/// </summary>
public virtual 	void attackRightIdle()
	{	
		//If Idle Right
		if(velocity.x == 0
			 && playerWalker.IsRight &&
			(go.GetComponent<gameManager>().isRifleSelected ? gameManager.rgbulletsrem : gameManager.bulletsrem)!=0 && !go.GetComponent<gameManager>().isShotGunSelected)
		{
			if(go.GetComponent<gameManager>().isHandGunSelected)
			{
				audio.clip=soundShoot[0];
				audio.Play();
			}
			if(go.GetComponent<gameManager>().isRifleSelected)
			{
				audio.clip=soundShoot[2];
				audio.Play();
			}
			Transform clone;
			clone=(Transform)Instantiate(projectileFire, ShotPoint.position, ShotPoint.rotation);
			clone.rigidbody.AddForce(transform.right*-2500);
			if(go.GetComponent<gameManager>().isShotGunSelected 
				&& !go.GetComponent<gameManager>().isRifleSelected 
				&& !go.GetComponent<gameManager>().isHandGunSelected)
				Instantiate(bulletShell[0],bulletSpawner.position,bulletSpawner.rotation);
			if(!go.GetComponent<gameManager>().isShotGunSelected 
				&& go.GetComponent<gameManager>().isRifleSelected 
				&& !go.GetComponent<gameManager>().isHandGunSelected)
				Instantiate(bulletShell[1],bulletSpawner.position,bulletSpawner.rotation);
			if(!go.GetComponent<gameManager>().isShotGunSelected 
				&& !go.GetComponent<gameManager>().isRifleSelected 
				&& go.GetComponent<gameManager>().isHandGunSelected)
				Instantiate(bulletShell[1],bulletSpawner.position,bulletSpawner.rotation);
			animation.CrossFade("shootidle",0.01f);
			if(go.GetComponent<gameManager>().isHandGunSelected)
				gameManager.bulletsrem--;
			if(go.GetComponent<gameManager>().isRifleSelected)
				gameManager.rgbulletsrem--;
			go.GetComponent<gameManager>().timesShot=go.GetComponent<gameManager>().timesShot+1;
		}
		
		if(velocity.x == 0 &&
			 playerWalker.IsRight &&
			gameManager.sgbulletsrem!=0 &&
			go.GetComponent<gameManager>().isShotGunSelected && !audio.isPlaying)
		{
			audio.clip=soundShoot[1];
			audio.Play ();
			Transform clone;
			clone=(Transform)Instantiate(projectileFire, ShotPoint.position, ShotPoint.rotation);
			clone.rigidbody.AddForce(transform.right*-2500);
			if(go.GetComponent<gameManager>().isShotGunSelected 
				&& !go.GetComponent<gameManager>().isRifleSelected 
				&& !go.GetComponent<gameManager>().isHandGunSelected)
				Instantiate(bulletShell[0],bulletSpawner.position,bulletSpawner.rotation);
			animation.CrossFade("shootidle",0.01f);
			gameManager.sgbulletsrem--;
			go.GetComponent<gameManager>().timesShot=go.GetComponent<gameManager>().timesShot+1;
		}
	}
}
