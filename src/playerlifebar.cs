		/*
		 * Tracks the player's health, draws it as a bar, sprays blood while damage lands and runs
		 * the death sequence. ApplyDamageAtPlayer lowers health in proportion to frame time. On
		 * the call that ends health, it plays the death animation and calls playerdies. playerdies
		 * swaps the head texture, plays a sound, spawns guts and starts playerDied. It also
		 * disables the HUD controls, camera follow and enemy spawner. Health comes back from a
		 * saved preference when a level loads, or is reset by healLife.
		 */
		using System;
		using System.Collections;
		using UnityEngine;

		[System.Serializable]
		public class playerlifebar : MonoBehaviour
		{
			public Texture2D bgImage;

			public Texture2D fgImage;

			public float health = 10f;

			public float initialhealth = 10f;

			public GUIStyle guistyle;

			public Transform goPrefab;

			public Transform tittleSpawner;

			public Transform[] spawnPoints = new Transform[3];

			public Transform[] bloodPrefab = new Transform[3];

			public Transform gutPrefab;

			public Transform gutspawnPoints;

			public Texture headTexture;

			public Renderer headmat;

			public AudioClip headExplodes;

			private GameObject fadeIn;

			private GameObject controlRight;

			private GameObject controlLeft;

			private GameObject controlAttack;

			private GameObject cameraRig;

			private GameObject enemyHome;

			/// <summary>
			/// Earliest time the next blood spray may spawn; with fireRate 0.2 at most five sprays
			/// come per second.
			/// </summary>
			private float nextFire = 0;

			public float fireRate = 0.2f;

			public virtual void  Start()
			{
				fadeIn = GameObject.FindWithTag("fadeIn");
				controlRight = GameObject.FindWithTag("controlRight");
				controlLeft = GameObject.FindWithTag("controlLeft");
				controlAttack = GameObject.FindWithTag("controlAttack");
				cameraRig = GameObject.FindWithTag("camera");
				enemyHome = GameObject.FindWithTag("enemyHome");
				// Layer 1 lets the death clip override base-layer clips such as walking.
				this.animation["playerdies"].layer = 1;
			}
			
			public virtual void  OnLevelWasLoaded()
			{
				// A saved life value replaces the current health on each level load.
				if (PlayerPrefs.HasKey("SavedLife"))
					health = PlayerPrefs.GetFloat("SavedLife");
			}
			
			public virtual void  ApplyDamageAtPlayer(float damage)
			{
				// A dead player takes no more damage, so death starts only once.
				if (!(health > 0)) return;
				// Damage acts as a rate: 4 per call at 60 fps removes 1 health per second, so full
				// health of 10 lasts 10 seconds of contact.
				health = health - (damage * Time.deltaTime * 0.25f);
				// Death starts on the call that takes health to zero or below.
				if (!(health > 0))
				{
					this.animation.Play("playerdies");
					playerdies();
				}
				// Blood still spawns on the killing call when health lands exactly on zero, since
				// only negative values are excluded.
				if (!(health < 0) && Time.time > nextFire)
				{
					nextFire = Time.time + fireRate;
					// Integer Range leaves out its upper bound, so r and p index inside the
					// arrays.
					int r = UnityEngine.Random.Range(0, bloodPrefab.Length);
					int p = UnityEngine.Random.Range(0, spawnPoints.Length);
					var blood = bloodPrefab[r];
					var spawnPoint = spawnPoints[p];
					Instantiate(blood, spawnPoint.position, spawnPoint.rotation);
				}
			}
			
			public virtual void  healLife()
			{
				health = initialhealth;
			}
			
			public virtual void  OnGUI()
			{
				GUI.BeginGroup(new Rect(0, 0, 256, 40));
				GUI.Box(new Rect(0, 0, 256, 40), bgImage, guistyle);
				// The inner group clips the foreground to health × 25.5 pixels wide: 10 health
				// shows 255 of 256 pixels, 4 shows 102.
				GUI.BeginGroup(new Rect(0, 0, health * 25.5f, 256));
				GUI.Box(new Rect(0, 0, 256, 40), fgImage, guistyle);
				GUI.EndGroup();
				GUI.EndGroup();
			}
			
			public virtual void  playerdies()
			{
				headmat = transform.Find("Head").renderer;
				headmat.material.mainTexture = headTexture;
				audio.clip = headExplodes;
				audio.Play();
				Instantiate(gutPrefab, gutspawnPoints.position, gutPrefab.rotation);
				StartCoroutine(this.playerDied());
				// Called from ApplyDamageAtPlayer, health is already at or below zero here, so the
				// controls are disabled on that path.
				if (!(health > 0))
				{
					((hudControlRight) controlRight.GetComponent(typeof(hudControlRight))).enabled = false;
					((hudControlLeft) controlLeft.GetComponent(typeof(hudControlLeft))).enabled = false;
					((hudControlAttackButton) controlAttack.GetComponent(typeof(hudControlAttackButton))).enabled = false;
					((cameraFollow) cameraRig.GetComponent(typeof(cameraFollow))).enabled = false;
					((ramdomSpawn) enemyHome.GetComponent(typeof(ramdomSpawn))).enabled = false;
				}
			}
			
			public virtual IEnumerator playerDied()
			{
				// After death the title appears at 1 second, the fade starts at 3 and the menu
				// loads at 5.
				yield return new WaitForSeconds(1);
				Instantiate(goPrefab, tittleSpawner.position, goPrefab.rotation);
				yield return new WaitForSeconds(2);
				((fadeinTexture) fadeIn.GetComponent(typeof(fadeinTexture))).enabled = true;
				yield return new WaitForSeconds(2);
				Application.LoadLevel("mainMenu");
			}
		}
