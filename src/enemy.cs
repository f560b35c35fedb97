/*
 * Drives one zombie enemy in a Unity scene. On spawn it picks a random walk speed and raises it by
 * stage progress read from the game manager. Each physics step it chases, attacks or despawns
 * depending on its distance to the Player-tagged object. FixedUpdate is the hub: distance picks a
 * facing state through ChasePlayer, the state picks PatrolLeft or PatrolRight while grounded, and
 * gravity plus CharacterController.Move apply the result. ApplyDamageAtEnemy, called from outside
 * this class, lowers health and sets isDead. The next FixedUpdate turns that into a dying state
 * through dead, which starts the death coroutine once.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]public class enemy : MonoBehaviour{
	// Movement Config
	public Renderer headmatLeft;
	public Renderer headmatRight;
	public float moveSpeed;
	private float walkSpeed; // moveSpeed once the stage bonus is added, for walking
	/// <summary>
	/// Awake draws the base speed between minSpeed and maxSpeed; the stage bonuses in countzombie
	/// can push it above maxSpeed.
	/// </summary>
	public float maxSpeed = 60;
	public float minSpeed = 15;
	/// <summary>
	/// Replaces moveSpeed while the player is inside attackRange, whatever stage bonus walkSpeed
	/// carries.
	/// </summary>
	public float attackMoveSpeed = 65;
	public float jumpSpeed = 3;
	
	// Enemy Behaviour
	public EnemyState enemyState = EnemyState.moveLeft;
	/// <summary>
	/// Inside this distance the enemy runs; at 4.2 or closer FixedUpdate stops it to attack
	/// instead.
	/// </summary>
	public float attackRange = 7.0f;
	/// <summary>
	/// Beyond this distance FixedUpdate skips chase, attack and despawn, so the enemy keeps its
	/// last state and keeps patrolling that way.
	/// </summary>
	public float searchRange =50.0f;
	public float returnHomeRange =80.0f ;
	public Transform chaseTarget;
	public Transform homePosition;
	public float damage = 3;
	/// <summary>
	/// Lowered by ApplyDamageAtEnemy; once it is at or below zero with isDead set, FixedUpdate
	/// starts the death sequence.
	/// </summary>
	public float enemyHealth = 14;
	
	// bools
	public bool isRight; // used to check the for direction which the character is facing
	/// <summary>
	/// Set only by ApplyDamageAtEnemy here; it also stops this enemy from damaging the player.
	/// </summary>
	public bool isDead;
	private bool dying; // set once the death coroutine has started, so it starts only once
	
	// Blood Config
	public Transform[] gutPrefab = new Transform[1];
	public Transform[] gutspawnPoints = new Transform[1];
	
	/// <summary>
	/// Blood spawn points shared by both facings, chosen at random per hit.
	/// </summary>
	public Transform[] spawnPoints = new Transform[3];
	
	/// <summary>
	/// bloodPrefab is used while facing right and bloodPrefabLeft while facing left.
	/// </summary>
	public Transform[] bloodPrefab = new Transform[1];
	public Transform[] bloodPrefabLeft = new Transform[1];
	
	/// <summary>
	/// Put on the head renderer's material when a death coroutine starts.
	/// </summary>
	public Texture texture;
	
	/*
	 item pick up 
	 
	 */
	public Transform itemPrefabs;
	public Transform ammoPrefab;
	public Transform itemspawnPoints;
	//zombie sound
	public AudioClip zombieExplodes;
	

	//Private memeber data
	private Vector3 startPosition;	
	private float distanceToHome;
	private float distanceToTarget;
	private CharacterController controller;
	/// <summary>
	/// x is set by the patrol methods only while grounded; y builds up from gravity each step.
	/// </summary>
	private Vector3 velocity = Vector3.zero;
	private float gravity = 20.0f;
	/// <summary>
	/// Objects found by tag in Start and reused by FixedUpdate, countzombie and the death
	/// coroutines, so Start must run before them.
	/// </summary>
	GameObject go;
	GameObject zombieCounter;
	GameObject player;
	
	/// <summary>
	/// Start runs after Awake, so the stage bonus in countzombie adds on top of the random base
	/// speed. The tag lookups must come before countzombie, which reads go and zombieCounter.
	/// </summary>
	public virtual void Start(){
		//Get the character's starting position
		startPosition = transform.position;
		//Get the character controller used for movement and ground checks
		controller = (CharacterController)GetComponent(typeof(CharacterController));
		//game manager instance be accessed
		go = GameObject.FindWithTag("gameManager");
		//accessing the value 
		zombieCounter = GameObject.FindWithTag("zombieCounter");
		//accessing the player instance
		player = GameObject.FindWithTag("Player");
		
		countzombie();
		// Taken after countzombie so it keeps the stage bonus; FixedUpdate restores it whenever
		// the player leaves attackRange.
		walkSpeed = moveSpeed;
	}
	
	 /// <summary>
	 /// Base speed is uniform from minSpeed to maxSpeed, 15 to 60 by default. Above 45 the walk
	 /// clip plays at 0.75 and below 44 at 0.35; a draw from 44 to 45 leaves the clip's speed as it
	 /// was.
	 /// </summary>
	 virtual public void Awake(){
		//The moveSpeed changes each time the enemy is spawned, this can be changed to
		//account for the players current health/total health of the character
		moveSpeed = UnityEngine.Random.Range(minSpeed,maxSpeed);
		if(moveSpeed > 45 )
		animation["walk"].speed=0.75f;
		if(moveSpeed < 44)
	 	animation ["walk"].speed =0.35f;
	}
	
	public virtual void FixedUpdate(){
		//get the player onject from the scene 
		chaseTarget = GameObject.FindWithTag("Player").transform;
	
		//get the distance between player and target character (pretty obvious)
		distanceToTarget = Vector3.Distance(chaseTarget.transform.position,transform.position);
		
		//if the player is in range carry out an action
		if (distanceToTarget <= searchRange){
				// Inside attackRange the enemy runs at attackMoveSpeed. Between attackRange and
				// searchRange it walks at walkSpeed. Either way ChasePlayer sets the facing state
				// that the patrol switch below acts on.
				if (distanceToTarget <= attackRange){
					animation.CrossFade("run");	
					moveSpeed = attackMoveSpeed;
					ChasePlayer();
				}
			
				else{	
					animation.CrossFade ("walk");
					moveSpeed = walkSpeed;
					ChasePlayer();
				}
				
				
				// Checked after the speed choice so it overrides it. At distance 3, moveSpeed goes
				// to 65 and then to 0, which stops patrol movement and is also the flag the damage
				// block tests.
				if (distanceToTarget <= 4.2f){
					moveSpeed = 0;
					animation.CrossFade("zombieAttack",0.01f);
				}
			
				// Reachable only between 25 and searchRange, so an enemy more than 25 away
				// despawns without points. Destroy takes effect at the end of the frame, so the
				// counter decrement and the rest of this step still run.
				if(distanceToTarget >25){
					Destroy(gameObject);
					zombieCounter.GetComponent<ZombieCountScript>().m_numZombies--;
				}
				// deal some damage to the player 
				if (moveSpeed == 0 && !isDead){
					if (go.GetComponent<gameManager>().charSelected == 0 || go.GetComponent<gameManager>().charSelected == 1){
						if (go.GetComponent<gameManager>().isHandGunSelected){
							// Health of exactly zero still counts as alive here; only negative
							// health clears the hit flags on both walker components.
							if(player.GetComponent<playerlifebar>().health >= 0 ){
								player.GetComponent<PlayerWalker>().beingHit = true; 
								player.GetComponent<Walker>().beingHit = true;
								player.gameObject.SendMessage ("ApplyDamageAtPlayer", damage, SendMessageOptions.DontRequireReceiver);
							}
							else{
								player.GetComponent<PlayerWalker>().beingHit = false; 
								player.GetComponent<Walker>().beingHit = false;
								
							}
						}
					}
				}	
		}
		//check for any damage 
		if(enemyHealth <= 0 && isDead){
			// Runs every step while dead until the coroutine destroys the object. dead only sets
			// the state, and the switch below starts the coroutine once the body is grounded.
			dead();
			// Integer Random.Range excludes the top, so the drop threshold is 5 to 14 kills and is
			// drawn anew for each check.
			if(enemyHealth <= 0 && go.GetComponent<gameManager>().zombieskilled >= UnityEngine.Random.Range(5,15)){
				Instantiate(itemPrefabs,itemspawnPoints.position,itemspawnPoints.rotation);
				go.GetComponent<gameManager>().zombieskilled =0;
			}
			// A drop just above resets zombieskilled to 0, so this ammo check cannot pass in that
			// same step, because its threshold is at least 5.
			if(enemyHealth <= 0 && go.GetComponent<gameManager>().zombieskilled >= UnityEngine.Random.Range(5,15)){
				Instantiate(ammoPrefab,itemspawnPoints.position,itemspawnPoints.rotation);
				go.GetComponent<gameManager>().zombieskilled =0;
			}
		}
		
		//patrol state 
	
			if (controller.isGrounded){
				// On the ground the fall starts over, so gravity does not build up.
				velocity.y = 0;
				// The state is acted on only while grounded; in the air velocity.x keeps its last
				// value.
				switch (enemyState){
			
					case EnemyState.moveLeft:
						PatrolLeft();			
						break;
			
					case EnemyState.moveRight:
						PatrolRight();			
						break;
			
					// The dying flag stops the one-second coroutine from restarting on every step
					// while the state stays set.
					case EnemyState.enemyDieRight:
						if(!dying) StartCoroutine(DieRight());
						dying = true;
						break;
			
					case EnemyState.enemyDieLeft:
						if(!dying) StartCoroutine(DieLeft());
						dying = true;
						break;
				}
			}
	
		// Move scales velocity by deltaTime again, so the patrol x speed, already multiplied by
		// deltaTime, is scaled twice.
		velocity.y -= gravity * Time.deltaTime;
		controller.Move(velocity * Time.deltaTime);
	}
	
	/// <summary>
	/// Counts this spawn, then raises speed by stage progress. Progress values 1 to 10 add 5, 10,
	/// 20, 30, 45, 55, 65, 75, 85 or 95, and any other value adds nothing. Bonuses from several
	/// stages add up. For example, a base of 30 with Level7Progress 4 gives 60. Inside attackRange,
	/// FixedUpdate replaces this with attackMoveSpeed, and outside it brings it back.
	/// </summary>
	public virtual void countzombie(){
		// These counters go up on each spawn, and m_numZombies comes back down on despawn or
		// death.
		zombieCounter.GetComponent<ZombieCountScript>().m_numZombies++;
		zombieCounter.GetComponent<ZombieCountScript>().zbspawned++;
		zombieCounter.GetComponent<ZombieCountScript>().zbspawned1++;
		//  Increasing the speed of zombie as the level in increase
		//1) stage 6
		if(go.GetComponent<gameManager>().Level6Progress ==1)
			moveSpeed=moveSpeed+5;
		
		if(go.GetComponent<gameManager>().Level6Progress ==2)
			moveSpeed=moveSpeed+10;
		
		if(go.GetComponent<gameManager>().Level6Progress ==3)
			moveSpeed=moveSpeed+20;
		
		if(go.GetComponent<gameManager>().Level6Progress ==4)
			moveSpeed=moveSpeed+30;
		
		if(go.GetComponent<gameManager>().Level6Progress ==5)
			moveSpeed=moveSpeed+45;
		
		if(go.GetComponent<gameManager>().Level6Progress ==6)
			moveSpeed=moveSpeed+55;
		
		if(go.GetComponent<gameManager>().Level6Progress ==7)
			moveSpeed=moveSpeed+65;
		
		if(go.GetComponent<gameManager>().Level6Progress ==8)
			moveSpeed=moveSpeed+75;
		
		if(go.GetComponent<gameManager>().Level6Progress ==9)
			moveSpeed=moveSpeed+85;
		
		if(go.GetComponent<gameManager>().Level6Progress ==10)
			moveSpeed=moveSpeed+95;
		
// FOR STAGE 7
		if(go.GetComponent<gameManager>().Level7Progress ==1)
			moveSpeed=moveSpeed+5;
		
		if(go.GetComponent<gameManager>().Level7Progress ==2)
			moveSpeed=moveSpeed+10;
		
		if(go.GetComponent<gameManager>().Level7Progress ==3)
			moveSpeed=moveSpeed+20;
		
		if(go.GetComponent<gameManager>().Level7Progress ==4)
			moveSpeed=moveSpeed+30;
		
		if(go.GetComponent<gameManager>().Level7Progress ==5)
			moveSpeed=moveSpeed+45;
		
		if(go.GetComponent<gameManager>().Level7Progress ==6)
			moveSpeed=moveSpeed+55;
		
		if(go.GetComponent<gameManager>().Level7Progress ==7)
			moveSpeed=moveSpeed+65;
		
		if(go.GetComponent<gameManager>().Level7Progress ==8)
			moveSpeed=moveSpeed+75;
		if(go.GetComponent<gameManager>().Level7Progress ==9)
			moveSpeed=moveSpeed+85;
		if(go.GetComponent<gameManager>().Level7Progress ==10)
			moveSpeed=moveSpeed+95;
		
// FOR STAGE 8
		if(go.GetComponent<gameManager>().Level8Progress ==1)
			moveSpeed=moveSpeed+5;
		
		if(go.GetComponent<gameManager>().Level8Progress ==2)
			moveSpeed=moveSpeed+10;
		
		if(go.GetComponent<gameManager>().Level8Progress ==3)
			moveSpeed=moveSpeed+20;
		
		if(go.GetComponent<gameManager>().Level8Progress ==4)
			moveSpeed=moveSpeed+30;
		
		if(go.GetComponent<gameManager>().Level8Progress ==5)
			moveSpeed=moveSpeed+45;
		
		if(go.GetComponent<gameManager>().Level8Progress ==6)
			moveSpeed=moveSpeed+55;
		
		if(go.GetComponent<gameManager>().Level8Progress ==7)
			moveSpeed=moveSpeed+65;
		
		if(go.GetComponent<gameManager>().Level8Progress ==8)
			moveSpeed=moveSpeed+75;
		if(go.GetComponent<gameManager>().Level8Progress ==9)
			moveSpeed=moveSpeed+85;
		if(go.GetComponent<gameManager>().Level8Progress ==10)
			moveSpeed=moveSpeed+95;
		
// FOR STAGE 9		
		if(go.GetComponent<gameManager>().Level9Progress ==1)
			moveSpeed=moveSpeed+5;
		
		if(go.GetComponent<gameManager>().Level9Progress ==2)
			moveSpeed=moveSpeed+10;
		
		if(go.GetComponent<gameManager>().Level9Progress ==3)
			moveSpeed=moveSpeed+20;
		
		if(go.GetComponent<gameManager>().Level9Progress ==4)
			moveSpeed=moveSpeed+30;
		
		if(go.GetComponent<gameManager>().Level9Progress ==5)
			moveSpeed=moveSpeed+45;
		
		if(go.GetComponent<gameManager>().Level9Progress ==6)
			moveSpeed=moveSpeed+55;
		
		if(go.GetComponent<gameManager>().Level9Progress ==7)
			moveSpeed=moveSpeed+65;
		
		if(go.GetComponent<gameManager>().Level9Progress ==8)
			moveSpeed=moveSpeed+75;
		if(go.GetComponent<gameManager>().Level9Progress ==9)
			moveSpeed=moveSpeed+85;
		if(go.GetComponent<gameManager>().Level9Progress ==10)
			moveSpeed=moveSpeed+95;
		
// FOR STAGE 10		
		
		if(go.GetComponent<gameManager>().Level10Progress ==1)
			moveSpeed=moveSpeed+5;
		
		if(go.GetComponent<gameManager>().Level10Progress ==2)
			moveSpeed=moveSpeed+10;
		
		if(go.GetComponent<gameManager>().Level10Progress ==3)
			moveSpeed=moveSpeed+20;
		
		if(go.GetComponent<gameManager>().Level10Progress ==4)
			moveSpeed=moveSpeed+30;
		
		if(go.GetComponent<gameManager>().Level10Progress ==5)
			moveSpeed=moveSpeed+45;
		
		if(go.GetComponent<gameManager>().Level10Progress ==6)
			moveSpeed=moveSpeed+55;
		
		if(go.GetComponent<gameManager>().Level10Progress ==7)
			moveSpeed=moveSpeed+65;
		
		if(go.GetComponent<gameManager>().Level10Progress ==8)
			moveSpeed=moveSpeed+75;
		if(go.GetComponent<gameManager>().Level10Progress ==9)
			moveSpeed=moveSpeed+85;
		if(go.GetComponent<gameManager>().Level10Progress ==10)
			moveSpeed=moveSpeed+95;
		
// FOR STAGE 11		
		if(go.GetComponent<gameManager>().Level11Progress ==1)
			moveSpeed=moveSpeed+5;
		
		if(go.GetComponent<gameManager>().Level11Progress ==2)
			moveSpeed=moveSpeed+10;
		
		if(go.GetComponent<gameManager>().Level11Progress ==3)
			moveSpeed=moveSpeed+20;
		
		if(go.GetComponent<gameManager>().Level11Progress ==4)
			moveSpeed=moveSpeed+30;
		
		if(go.GetComponent<gameManager>().Level11Progress ==5)
			moveSpeed=moveSpeed+45;
		
		if(go.GetComponent<gameManager>().Level11Progress ==6)
			moveSpeed=moveSpeed+55;
		
		if(go.GetComponent<gameManager>().Level11Progress ==7)
			moveSpeed=moveSpeed+65;
		
		if(go.GetComponent<gameManager>().Level11Progress ==8)
			moveSpeed=moveSpeed+75;
		if(go.GetComponent<gameManager>().Level11Progress ==9)
			moveSpeed=moveSpeed+85;
		if(go.GetComponent<gameManager>().Level11Progress ==10)
			moveSpeed=moveSpeed+95;
	}
	
	/// <summary>
	/// velocity.x is moveSpeed times deltaTime times a fresh random factor from 1.1 to 3.0 each
	/// step. Example: moveSpeed 40, deltaTime 0.02 and factor 2 give 1.6, before Move scales it
	/// again. A negative x scale is flipped back to positive to face right.
	/// </summary>
	public virtual void PatrolRight(){
		velocity.x = moveSpeed * Time.deltaTime;
		velocity.x *=UnityEngine.Random.Range (1.1f,3.0f);
		isRight=true;
		
		//this is used to make the enemy turn around
		 
		 if(transform.localScale.x < 0){
			animation.CrossFade("walk");
			transform.localScale = new Vector3( transform.localScale.x * -1,transform.localScale.y ,transform.localScale.z);
		}
	}
	
	/// <summary>
	/// Mirror of PatrolRight: x velocity is negative, and a positive x scale is flipped to negative
	/// to face left.
	/// </summary>
	public virtual void PatrolLeft(){
		velocity.x = -moveSpeed * Time.deltaTime;
		velocity.x *= UnityEngine.Random.Range(1.1f,3.0f);
		isRight=false;
		
		//'same as previous call, be cognizant of which animtaion you want 'run', 'jump', etc
		if(transform.localScale.x >0){
			animation.CrossFade("walk");
			transform.localScale = new Vector3( transform.localScale.x * -1 ,transform.localScale.y,transform.localScale.z);
		}
	}
	
	/// <summary>
	/// Swaps the head texture, stops horizontal motion and clears the player's hit flags. It then
	/// stops collisions between this body and every object tagged Player or bullet.
	/// </summary>
	public virtual IEnumerator DieRight(){
		headmatRight = transform.Find("Head").renderer;
		headmatRight.material.mainTexture=texture;
		isRight = true;
		velocity.x = 0;
		
		animation.Play("die");
		
		animation.CrossFade("die");
		player.GetComponent<PlayerWalker>().beingHit = false;
		player.GetComponent<Walker>().beingHit = false;
		GameObject[] objects = GameObject.FindGameObjectsWithTag("Player");
		foreach(GameObject obj in objects){
			if(obj.GetComponent("Collider") && obj != gameObject){
				Physics.IgnoreCollision(collider, obj.collider);
			}
		}
		
		GameObject[] bullet = GameObject.FindGameObjectsWithTag("bullet");
		foreach(GameObject obj in bullet){
			if(obj.GetComponent("Collider") && obj != gameObject){
				Physics.IgnoreCollision(collider, obj.collider);
			}
		}
		
		// After one second of the die animation the body is moved out to x 2500 before it is
		// destroyed. Score, live count and total update after Destroy, which takes effect at the
		// end of the frame.
		yield return new WaitForSeconds(1);
		
		Vector3 position = transform.position;
		position.x = 2500;
		transform.position = position;
		yield return new WaitForSeconds(0.05f);
		
		Destroy(gameObject);
		go.GetComponent<gameManager>().givePoints();
		zombieCounter.GetComponent<ZombieCountScript>().m_numZombies--;
		go.GetComponent<gameManager>().m_numZombiesTotal++;
	}
	
	/// <summary>
	/// Same sequence as DieRight, except that isRight is set false and the left head renderer field
	/// is filled.
	/// </summary>
	public virtual IEnumerator DieLeft(){
		headmatLeft = transform.Find("Head").renderer;
		headmatLeft.material.mainTexture=texture;
		isRight = false;
		velocity.x = 0;
		
		animation.Play("die");
		
		animation.CrossFade("die");
		player.GetComponent<Walker>().beingHit = false;
	player.GetComponent<PlayerWalker>().beingHit = false;
		GameObject[] objects = GameObject.FindGameObjectsWithTag("Player");
		foreach(GameObject obj in objects){
			if(obj.GetComponent("Collider") && obj != gameObject){
				Physics.IgnoreCollision(collider, obj.collider);
			}
		}
		
		GameObject[] bullet = GameObject.FindGameObjectsWithTag("bullet");
		foreach(GameObject obj in bullet){
			if(obj.GetComponent("Collider") && obj != gameObject){
				Physics.IgnoreCollision(collider, obj.collider);
			}
		}
		
		yield return new WaitForSeconds(1);
		
		Vector3 position = transform.position;
		position.x = 2500;
		transform.position = position;
		yield return new WaitForSeconds(0.05f);
		
		Destroy(gameObject);
		go.GetComponent<gameManager>().givePoints();
		zombieCounter.GetComponent<ZombieCountScript>().m_numZombies--;
		
		go.GetComponent<gameManager>().m_numZombiesTotal++;
	}
	
	/// <summary>
	/// A 0.5 unit dead zone around the target's x leaves the state unchanged. Example: with the
	/// target at 10, an enemy at 9.7 keeps its state, and one at 9.4 turns right.
	/// </summary>
	public virtual void ChasePlayer(){
		
		if (transform.position.x <= chaseTarget.position.x - 0.5f) {
			enemyState = EnemyState.moveRight;
		}
		
		if (transform.position.x >= chaseTarget.position.x + 0.5f){
			enemyState = EnemyState.moveLeft;
		}
	}
	
	/// <summary>
	/// There is no dead zone here: at exactly the home x both tests pass and the later one wins,
	/// leaving moveLeft.
	/// </summary>
	public virtual void GoHome(){
		
		if (transform.position.x <= homePosition.position.x){
			enemyState = EnemyState.moveRight;
		}
		
		if (transform.position.x >= homePosition.position.x){
			enemyState = EnemyState.moveLeft;
		}
	}
	
	/// <summary>
	/// Only one branch runs, since neither branch changes isRight. Each hit subtracts damage,
	/// nudges the body 25 times deltaTime along its local x, and spawns a random blood prefab for
	/// the facing at a random spawn point. Integer Random.Range excludes the top, so indexes stay
	/// in range for non-empty arrays.
	/// </summary>
	public virtual void ApplyDamageAtEnemy(float damage){  
		// function which is called inside the player script . the damage value i.e a constant is passed through 
	
		
		if(isRight){
			enemyHealth = enemyHealth - damage;
			transform.Translate(25*Time.deltaTime,0,0);
			
			// code for spawning the blood effect
			int indexNumber = UnityEngine.Random.Range(0,bloodPrefab.Length);
			int posNumber = UnityEngine.Random.Range(0,spawnPoints.Length);
			
			Transform preBlood = bloodPrefab[indexNumber];
			Transform bloodPoint = spawnPoints[posNumber];
			Instantiate(preBlood,bloodPoint.position,bloodPoint.rotation);
			
			// Any hit that leaves health at or below zero sets isDead, replays the explosion clip
			// and spawns guts. This includes later hits while health stays at or below zero.
			if(enemyHealth <= 0){
				isDead = true;
				audio.clip = zombieExplodes;
				audio.Play();
				int gutIndexNumber = UnityEngine.Random.Range(0,gutPrefab.Length);
				int gutPosNumber = UnityEngine.Random.Range(0,gutspawnPoints.Length);
				Transform guts = gutPrefab[gutIndexNumber];
				Transform gutspos = gutspawnPoints[gutPosNumber];
				Instantiate(guts,gutspos.position,gutspos.rotation);
			}	
		}
		
		if(!isRight){
			enemyHealth = enemyHealth - damage;
			transform.Translate(-25*Time.deltaTime,0,0);
			
			int indexNumber = UnityEngine.Random.Range(0,bloodPrefabLeft.Length);
			int posNumber = UnityEngine.Random.Range(0,spawnPoints.Length);
			
			Transform preBlood = bloodPrefabLeft[indexNumber];
			Transform bloodPoint = spawnPoints[posNumber];
			Instantiate(preBlood,bloodPoint.position,bloodPoint.rotation);
			
			if(enemyHealth <= 0){
				isDead = true;
				audio.clip = zombieExplodes;
				audio.Play();
				int gutIndexNumber = UnityEngine.Random.Range(0,gutPrefab.Length);
				int gutPosNumber = UnityEngine.Random.Range(0,gutspawnPoints.Length);
				Transform guts = gutPrefab[gutIndexNumber];
				Transform gutspos = gutspawnPoints[gutPosNumber];
				Instantiate(guts,gutspos.position,gutspos.rotation);
			}
		}
	}
	/// <summary>
	/// The facing at the moment FixedUpdate calls this picks the death state, and so which
	/// coroutine runs.
	/// </summary>
	public virtual void dead(){
		if(isRight)
			enemyState = EnemyState.enemyDieRight;
		if(!isRight)
			enemyState = EnemyState.enemyDieLeft;
	}
}
