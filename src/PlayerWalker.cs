		/*
		 * Moves a character right through its CharacterController and picks walk or idle
		 * animations. Start caches the controller and the object tagged Player. checkRight sets
		 * that player's Walker facing flag to true. It mirrors this object back to a positive x
		 * scale and resets the player's two bullet shell scales, then calls moveRight. moveRight
		 * steps right at a slower pace while beingHit is set.
		 */
		using System;
		using UnityEngine;

		[System.Serializable]
		public class PlayerWalker : MonoBehaviour
		{
			public bool IsRight = true;

			public Vector3 velocity = Vector3.zero;

			private CharacterController controller;

			public Vector3 movement = Vector3.zero;

			private GameObject player;

			public bool beingHit;

			public virtual void  Start()
			{
				controller = (CharacterController) GetComponent(typeof(CharacterController));
				movement = Vector3.zero;
				player = GameObject.FindWithTag("Player");
				
				this.animation["idle"].speed = 0.4F;
			}
			
			public virtual void  Update()
			{
				// Nothing in this class changes velocity, so idle plays only as far as other code
				// keeps this field at zero.
				if (velocity.x == 0)
					this.animation.CrossFade("idle");
			}
			
			public virtual void  checkRight()
			{
				((Walker) player.GetComponent(typeof(Walker))).IsRight = true;
				// The flip runs only when IsRight is already true and the x scale is negative.
				if (IsRight)
					if (!(this.transform.localScale.x >= 0))
					{
						this.transform.localScale = new Vector3(this.transform.localScale.x * -1, this.transform.localScale.y, this.transform.localScale.z);
						((attackScript) player.GetComponent(typeof(attackScript))).bulletShell[0].localScale = new Vector3(1, this.transform.localScale.y, this.transform.localScale.z);
						((attackScript) player.GetComponent(typeof(attackScript))).bulletShell[1].localScale = new Vector3(1, this.transform.localScale.y, this.transform.localScale.z);
					}
				this.moveRight();
			}
			
			public virtual void  moveRight()
			{
				// Speeds are units per second scaled by frame time: at 60 fps a call moves about
				// 0.033 units while hit, or 0.117 otherwise.
				if (beingHit)
				{
					movement = Vector3.right * Time.deltaTime * 2;
					this.animation.Play("walkgun");
					IsRight = true;
					controller.Move(movement);
				}
				else
				{
					movement = Vector3.right * Time.deltaTime * 7;
					this.animation.Play("walkgun");
					IsRight = true;
					controller.Move(movement);
				}
			}
		}
