		/*
		 * Shows an end sign and sends the game back to the main menu. While the sign is visible,
		 * it sets its own x scale to 1.5 whenever the Player's x scale is exactly 1.7 or -1.7.
		 * When the game manager's Level11Progress reads 2, endGame reveals the sign and later
		 * loads the menu.
		 */
		using System;
		using System.Collections;
		using UnityEngine;

		[System.Serializable]
		public class tySign : MonoBehaviour
		{
			public GameObject title;

			private GameObject go;

			private GameObject manager;

			public virtual void  Start()
			{
				go = GameObject.FindWithTag("Player");
				manager = GameObject.FindWithTag("gameManager");
			}
			
			public virtual void  Update()
			{
				if (this.gameObject.renderer.enabled)
				{
					// Exact float equality matches only scales set to precisely ±1.7, as
					// checkRight-style flips produce.
					if (go.transform.localScale.x == - 1.7F)
					{
						var scale = this.gameObject.transform.localScale;
						scale.x = 1.5F;
						this.gameObject.transform.localScale = scale;
					}
					if (go.transform.localScale.x == 1.7F)
					{
						var scale = this.gameObject.transform.localScale;
						scale.x = 1.5F;
						this.gameObject.transform.localScale = scale;
					}
				}
				// Every frame with Level11Progress at 2 starts another endGame coroutine, each loading the
				// menu after 27 seconds.
				if (((gameManager) manager.GetComponent(typeof(gameManager))).Level11Progress == 2)
				{
					StartCoroutine(this.endGame());
				}
			}
			
			public virtual IEnumerator endGame()
			{
				yield return new WaitForSeconds(25);
				// The renderer turns on only here, so the scale checks in Update start after 25
				// seconds.
				this.renderer.enabled = true;
				yield return new WaitForSeconds(2);
				Application.LoadLevel("mainMenu");
			}
		}
